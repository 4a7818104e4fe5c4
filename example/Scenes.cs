/*
 * Builds each scene's plain objects in code, wired as the Inspector would, in the build list's
 * order; there are no scene files. The clip and the coins are blank placeholders.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The build list: an entry's position is its build index, so the host's Load(0) opens Intro,
	/// and Application.LoadLevel(name) finds a level through Array.IndexOf on this same array once
	/// Host has put it into Engine.levels.
	/// </summary>
	public static readonly string[] Levels = { "Intro", "Menu", "LevelSelect", "Level1", "Level2", "Level3", "Level4", "Level5", "Controles" };

	/// <summary>
	/// Engine.Load calls this while Engine.loading is true, so AddComponent and SetActive wake
	/// nothing here; fields set after AddComponent are therefore in place before Awake and
	/// OnEnable, which Load sends once the whole level exists.
	/// </summary>
	public static void Build(string level)
	{
		if (level == "Intro")
		{
			Fade();
			GameObject music = new GameObject("Music");
			music.AddComponent<AudioSource>();
			music.AddComponent<PermanentObject>();
		}
		else if (level == "Controles")
		{
			Fade();
		}
		else if (level == "Menu")
		{
			Menu();
		}
		else if (level == "LevelSelect")
		{
			LevelSelect();
		}
		else
		{
			// Every other name is a playable level, identified by its build index; for example,
			// "Level1" gives 3 and "Level5" gives 7. The same index is handed to the Retry button.
			Level(System.Array.IndexOf(Levels, level));
		}
	}

	static void Fade()
	{
		GameObject fade = new GameObject("Fade");
		fade.AddComponent<Image>().color = Color.black;
		// The SceneFadeInOut's Fade field points at the black Image on its own object.
		fade.AddComponent<SceneFadeInOut>().Fade = fade.GetComponent<Image>();
	}

	static void Menu()
	{
		MenuButtons menu = new GameObject("Menu").AddComponent<MenuButtons>();
		// StartScreen and SoundScreen start active; the other panels start inactive, so they get
		// no Start or Update and GameObject.Find cannot reach them until something calls
		// SetActive(true) on them outside a load, which wakes them.
		menu.StartScreen = Panel("StartScreen", true);
		menu.SettingsScreen = Panel("SettingsScreen", false);
		menu.SettingsScreen.AddComponent<TiltWindow>();
		menu.SoundScreen = Panel("SoundScreen", true);
		menu.ControlsScreen = Panel("ControlsScreen", false);
		menu.LoadingScreen = Panel("LoadingScreen", false);
		menu.Spawn = new GameObject("Spawn");
		menu.PlayButton = Button("PlayButton", () => menu.MenuSwitch("Play")).gameObject;
		menu.SettingsButton = Button("SettingsButton", () => menu.MenuSwitch("Settings")).gameObject;
		menu.QuitButton = Button("QuitButton", () => menu.MenuSwitch("Quit")).gameObject;
		// name is declared afresh on each pass of foreach, so each of the three buttons passes its
		// own name to MenuSwitch.
		foreach (string name in new[] { "Back", "Sound", "Controls" })
			Button(name, () => menu.MenuSwitch(name));

		// The prefab is not in Engine.objects, so it gets no messages and the host's screen never
		// lists it; the Spawner's CubeFalling only holds it as the template for copies.
		GameObject cube = Engine.Prefab("Cube");
		cube.AddComponent<Renderer>();
		cube.AddComponent<CubeFallingDestroy>();
		new GameObject("Spawner").AddComponent<CubeFalling>().Cube = cube;

		SoundControl sound = new GameObject("SoundControl").AddComponent<SoundControl>();
		// Both volumes are set before any Awake runs, because the menu is built during loading.
		sound.MusicVolume = 5;
		sound.SoundVolume = 5;
		sound.musicValue = Label("MusicValue");
		sound.soundValue = Label("SoundValue");
		Button("MusicUp", () => sound.MusicChange(1));
		Button("MusicDown", () => sound.MusicChange(-1));
		Button("SoundUp", () => sound.SoundChange(1));
		Button("SoundDown", () => sound.SoundChange(-1));

		GameObject light = new GameObject("Light");
		Light lt = light.AddComponent<Light>();
		// RandomLight and ChangeColor both sit on the object that holds this Light, and
		// RandomLight's lt field is that same Light.
		light.AddComponent<RandomLight>().lt = lt;
		ChangeColor change = light.AddComponent<ChangeColor>();
		// Each slider drives one ChangeColor setter and also its own "<name>Value" label, for
		// example "RedValue".
		Slider("Red", change.SetRed);
		Slider("Green", change.SetGreen);
		Slider("Blue", change.SetBlue);

		// Help starts shown. The button is a separate object, so it can still be found and clicked
		// after the toggler has hidden the Help panel.
		Button("HelpButton", Panel("Help", true).AddComponent<ActiveStateToggler>().ToggleActive);
	}

	static void LevelSelect()
	{
		SelectScreen select = new GameObject("LevelSelect").AddComponent<SelectScreen>();
		select.levelWindow = Panel("LevelWindow", false);
		select.levelName = Label("LevelName");
		select.GoldCoin1 = Panel("GoldCoin1", false);
		select.GoldCoin2 = Panel("GoldCoin2", false);
		select.GoldCoin3 = Panel("GoldCoin3", false);
		select.SilverCoin1 = Panel("SilverCoin1", false);
		select.SilverCoin2 = Panel("SilverCoin2", false);
		select.SilverCoin3 = Panel("SilverCoin3", false);
		select.startScreen = Panel("StartScreen", true);
		for (int i = 1; i <= 5; i++)
		{
			string level = "level" + i;
			// level is a fresh variable on each pass, so each lambda keeps its own string; i
			// itself is not captured. levelRequired runs from 0 for Level1 to 4 for Level5.
			Button("Level" + i, () => select.OnClick(level)).gameObject.AddComponent<LevelAvailable>().levelRequired = i - 1;
		}
		Button("Play", () => select.OnClick("play"));

		// This MenuButtons has only its LoadingScreen wired; the Back button uses it only for
		// ChangeScene("Menu").
		MenuButtons menu = new GameObject("Menu").AddComponent<MenuButtons>();
		menu.LoadingScreen = Panel("LoadingScreen", false);
		Button("Back", () => menu.ChangeScene("Menu"));
		GameObject quitGame = new GameObject("QuitGame");
		quitGame.AddComponent<Button>().onClick.AddListener(quitGame.AddComponent<ApplicationManager>().Quit);
	}

	static void Level(int index)
	{
		// The camera sits 10 units behind the origin, tagged as Unity's Camera.main looks for. The
		// engine casts mouse-down rays from Camera.main, and the host projects objects to pixels
		// through it.
		GameObject camera = Make("Main Camera", 0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<SoundManager>().cubeMove = new AudioClip { name = "cubeMove" };
		camera.AddComponent<RayCastFromMouse>();
		camera.AddComponent<RayCastFromCamera>();

		BoxRotation box = Make("Box", 0, 0, 0).AddComponent<BoxRotation>();
		box.speed = 5;
		box.gameObject.AddComponent<RayCastFromCube>();
		// The cubes refer to one of these two tagged boxes as their SeeThroughParent.
		GameObject front = Target("Front", 0, 0, 8);
		GameObject rear = Target("Rear", 0, 6, 8);

		GameObject player = Make("Player", 0, 2, 0);
		player.tag = "Player";
		player.AddComponent<Renderer>().material.color = Color.red;
		player.AddComponent<BoxCollider>();
		PlayerMovement movement = player.AddComponent<PlayerMovement>();
		movement.speed = 5;
		player.AddComponent<PlayerSwitch>().isSelected = true;
		player.AddComponent<ColorReturn>();

		// Four cubes refer to Rear and the one at (0, -2, 0) refers to Front. Cube returns its
		// object, so the last one can be tagged "obstacle".
		Cube(-4, 2, 0, rear);
		Cube(4, 2, 0, rear);
		Cube(-4, -2, 0, rear);
		Cube(0, -2, 0, front);
		Cube(4, -2, 0, rear).tag = "obstacle";

		GameObject exit = Make("Exit", 2, 2, 0);
		exit.layer = 2;
		// Being a trigger, this box gets OnTriggerEnter from Engine.Triggers on the first frame
		// that any other BoxCollider overlaps it, and not again while the overlap lasts.
		exit.AddComponent<BoxCollider>().isTrigger = true;
		Exit goal = exit.AddComponent<Exit>();
		goal.player = player;
		goal.required = 1;

		GameObject score = new GameObject("ScoreManager");
		Timer timer = score.AddComponent<Timer>();
		timer.minutesText = Label("Minutes");
		timer.secondesText = Label("Secondes");
		score.AddComponent<MoveCount>().textCount = Label("Moves");

		Retry retry = new GameObject("Retry").AddComponent<Retry>();
		// index is the level's build index from Build, for example 5 for Level3.
		retry.gameObject.AddComponent<Button>().onClick.AddListener(() => retry.OnClick(index));
		Quit quit = new GameObject("Quit").AddComponent<Quit>();
		quit.gameObject.AddComponent<Button>().onClick.AddListener(quit.OnClick);
		// The two arrays pair by position, so "Backward" sends "back".
		string[] names = { "Left", "Right", "Up", "Down", "Forward", "Backward" };
		string[] directions = { "left", "right", "up", "down", "forward", "back" };
		for (int i = 0; i < names.Length; i++)
		{
			string direction = directions[i];
			Button(names[i], () => movement.AndroidControl(direction)).gameObject.AddComponent<ButtonDisable>().countRequired = 1;
		}
		foreach (string direction in new[] { "up", "down", "left", "right" })
			Button("Rotate" + char.ToUpper(direction[0]) + direction.Substring(1), () => box.OnButtonPressed(direction));
	}

	static GameObject Make(string name, float x, float y, float z)
	{
		// The public constructor puts the object straight into Engine.objects, so it is part of
		// the level being built.
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Target(string name, float x, float y, float z)
	{
		GameObject target = Make(name, x, y, z);
		target.tag = "Target";
		target.AddComponent<SeeThrough>();
		target.AddComponent<BoxCollider>();
		return target;
	}

	static GameObject Cube(float x, float y, float z, GameObject seeThroughParent)
	{
		GameObject cube = Make("Cube", x, y, z);
		cube.AddComponent<Renderer>();
		cube.AddComponent<BoxCollider>();
		cube.AddComponent<CubeProjection>();
		cube.AddComponent<CubeTransparent>().SeeThroughParent = seeThroughParent;
		return cube;
	}

	static GameObject Panel(string name, bool active)
	{
		GameObject panel = new GameObject(name);
		panel.AddComponent<Image>();
		// An Image makes the host's screen list the panel. A panel made inactive here is skipped
		// by Load's wake pass and gets Awake only when it is first activated.
		panel.SetActive(active);
		return panel;
	}

	static Text Label(string name)
	{
		return new GameObject(name).AddComponent<Text>();
	}

	static Button Button(string name, UnityAction call)
	{
		// Returns the Button so callers can attach more components to its gameObject.
		Button button = new GameObject(name).AddComponent<Button>();
		button.onClick.AddListener(call);
		return button;
	}

	static void Slider(string name, UnityAction<float> call)
	{
		Slider slider = new GameObject(name).AddComponent<Slider>();
		slider.onValueChanged.AddListener(call);
		// Listeners run in the order they were added, so the level's own setter sees a change
		// before the label does.
		slider.onValueChanged.AddListener(new GameObject(name + "Value").AddComponent<ShowSliderValue>().UpdateLabel);
	}
}
