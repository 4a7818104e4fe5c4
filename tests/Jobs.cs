/*
 * One short test a job of shared/jobs.md: each loads the example's scene through the build list
 * and Application.LoadLevel, and plays it with the host's typed commands.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test drives a scene through Load, Find and Play and then asserts on what the host and
/// Engine hold afterwards. Game state such as VariableKeeper, MoveCount and Engine.levelName is
/// static and shared by all tests, which is why several tests set it before loading and why the
/// assembly attribute above stops the tests from running in parallel.
/// </summary>
public class Jobs
{
	/// <summary>
	/// Loads a level as the game does, at the end of a frame, and runs its first frame.
	/// </summary>
	public static void Load(string level)
	{
		// Host.Start comes first, so every level is loaded into a host that has just been started.
		// Two frames are run because the load requested here takes effect only at the end of the
		// first frame, so only the second frame runs the new level.
		Host.Start();
		Application.LoadLevel(level);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>
	/// Wraps GameObject.Find so that Rules can call it unqualified through using static. The tests
	/// compare its result with null to see whether a screen, panel or window is present.
	/// </summary>
	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	/// <summary>
	/// Commands are handed to the host one at a time and in the given order, so a wait that is
	/// typed after a click runs after that click.
	/// </summary>
	public static void Play(params string[] commands)
	{
		foreach (string command in commands)
			Host.Command(command);
	}

	[Fact]
	public void J01FadeInAndOut()
	{
		Load("Intro");
		// After 3 seconds the Fade image must be fully transparent, and 5 seconds later the intro
		// must have gone to Menu by itself. Controles must then move on to Level1 within 8 seconds
		// without any input.
		Play("wait 3");
		Assert.Equal(0, Find("Fade").GetComponent<Image>().color.a);
		Play("wait 5");
		Assert.Equal("Menu", Engine.levelName);
		Load("Controles");
		Play("wait 8");
		Assert.Equal("Level1", Engine.levelName);
	}

	[Fact]
	public void J02MusicStays()
	{
		// No level is loaded here, so play starts wherever Host.Start leaves it and reaches
		// Controles only through the clicks. The Music object must still be found after these
		// level changes.
		Host.Start();
		Play("wait 8", "click PlayButton", "click Level1", "click Play");
		Assert.Equal("Controles", Engine.levelName);
		Assert.NotNull(Find("Music"));
	}

	[Fact]
	public void J03MainMenu()
	{
		Load("Menu");
		Play("click SettingsButton");
		// Each check is a pair, so that opening one screen is shown to remove the other instead of
		// stacking on top of it.
		Assert.True(Find("SettingsScreen") != null && Find("StartScreen") == null);
		Play("click Back");
		Assert.True(Find("SettingsScreen") == null && Find("StartScreen") != null);
		Play("click Controls");
		Assert.True(Find("ControlsScreen") != null && Find("SoundScreen") == null);
		Play("click Sound");
		Assert.True(Find("ControlsScreen") == null && Find("SoundScreen") != null);
		Play("click QuitButton");
		Assert.True(Engine.quit);
		// MenuSwitch is called directly rather than through a click. The loading screen must
		// appear at once, while the change to LevelSelect happens only on the next Frame.
		Find("Menu").GetComponent<MenuButtons>().MenuSwitch("Play");
		Assert.NotNull(Find("LoadingScreen"));
		Engine.Frame();
		Assert.Equal("LevelSelect", Engine.levelName);
		Play("click Back");
		Assert.Equal("Menu", Engine.levelName);
	}

	[Fact]
	public void J04FallingCubes()
	{
		// stopInstantiate is static, so it is reset here in case another test in the same run has
		// left spawning stopped.
		CubeFalling.stopInstantiate = false;
		Load("Menu");
		Play("wait 0.9");
		// Clones are found by the name that the Object stub's Instantiate gives them: the
		// original's name followed by (Clone).
		GameObject[] cubes = Engine.objects.Where(go => go.name == "Cube(Clone)").ToArray();
		Assert.Equal(18, cubes.Length);
		Assert.All(cubes, cube => Assert.True(cube.transform.position.y == 30 && cube.transform.position.z == 20 && cube.transform.position.x >= -20 && cube.transform.position.x <= 19));
		Play("wait 3.1");
		// Through the stub's ==, a destroyed object compares equal to null, so this checks that
		// every cube from the first batch is gone by 4 seconds in total.
		Assert.All(cubes, cube => Assert.True(cube == null));
		// Opening settings must keep new cubes from appearing for 4 seconds. Going back must bring
		// a fresh batch of 18 within one second.
		Play("click SettingsButton", "wait 4");
		Assert.DoesNotContain(Engine.objects, go => go.name == "Cube(Clone)");
		Play("click Back", "wait 1");
		Assert.Equal(18, Engine.objects.Count(go => go.name == "Cube(Clone)"));
	}

	[Fact]
	public void J05Volume()
	{
		Load("Menu");
		Play("click MusicUp");
		Assert.Equal("6", Find("MusicValue").GetComponent<Text>().text);
		Play("click SoundDown");
		Assert.Equal("4", Find("SoundValue").GetComponent<Text>().text);
	}

	[Fact]
	public void J06ColourSliders()
	{
		Load("Menu");
		// slide sets the Green slider's value, and in the Slider stub that runs onValueChanged.
		// The light's green channel must take the value unchanged, while the label shows it
		// rounded to a whole percent: 0.456 becomes 46%.
		Play("slide Green 0.456");
		Assert.Equal(0.456f, Find("Light").GetComponent<Light>().color.g);
		Assert.Equal("46%", Find("GreenValue").GetComponent<Text>().text);
		// The light is cleared first so that the alpha check means something: clicking Light must
		// set a colour whose alpha is 1.
		Find("Light").GetComponent<Light>().color = Color.clear;
		Play("click Light");
		Assert.Equal(1, Find("Light").GetComponent<Light>().color.a);
	}

	[Fact]
	public void J07RandomLight()
	{
		Load("Menu");
		// Whichever colour is picked, the light's colour after loading Menu must be one of these
		// six.
		Color[] colours = { Color.yellow, Color.blue, Color.red, Color.white, Color.green, Color.cyan };
		Assert.Contains(Find("Light").GetComponent<Light>().color, colours);
	}

	[Fact]
	public void J08TiltingPanel()
	{
		Load("Menu");
		Play("click SettingsButton", "mouse 800 600", "wait 3");
		Vector3 tilt = Find("SettingsScreen").transform.eulerAngles;
		Assert.Equal(357, tilt.x, 1);
		Assert.Equal(5, tilt.y, 1);
	}

	[Fact]
	public void J09HelpPanel()
	{
		Load("Menu");
		// The first click hides Help, so Help starts out shown, and the second click shows it
		// again.
		Play("click HelpButton");
		Assert.Null(Find("Help"));
		Play("click HelpButton");
		Assert.NotNull(Find("Help"));
	}

	[Fact]
	public void J10Quit()
	{
		Load("LevelSelect");
		Play("click QuitGame");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void J11LevelSelect()
	{
		// Progression 1 is needed for the Level2 button to work; J12 shows that it is not
		// interactable at 0.
		VariableKeeper.progression = 1;
		Load("LevelSelect");
		Play("click Level1");
		Assert.Equal("Open the box", Find("LevelName").GetComponent<Text>().text);
		Assert.NotNull(Find("LevelWindow"));
		// Pressing and then releasing 1 must close the level window that the Level1 click opened.
		Play("press 1", "release 1");
		Assert.Null(Find("LevelWindow"));
		Play("click Level2", "click Play");
		Assert.Equal("Level2", Engine.levelName);
	}

	[Fact]
	public void J12LockedLevels()
	{
		VariableKeeper.progression = 0;
		Load("LevelSelect");
		// With no progression, Level2's button is not interactable, and clicking it by name must
		// open no window.
		Assert.False(Find("Level2").GetComponent<Button>().interactable);
		Play("click Level2");
		Assert.Null(Find("LevelWindow"));
	}

	[Fact]
	public void J13MoveACube()
	{
		// Standard error is redirected to a StringWriter so that the test can search what gets
		// written there, here for cubeMove.
		StringWriter log = new StringWriter();
		Console.SetError(log);
		Load("Level1");
		Play("key Q");
		Assert.False(Find("Left").GetComponent<Button>().interactable);
		Play("wait 2");
		float x = Find("Player").transform.position.x;
		// Two seconds after a single Q, the player must have stopped inside this x range with
		// exactly one move counted.
		Assert.InRange(x, -2.95f, -2.75f);
		Assert.Equal(1, MoveCount.count);
		Assert.Contains("cubeMove", log.ToString());
		Play("click Right", "wait 0.5");
		Assert.True(Find("Player").transform.position.x > x);
		Assert.Equal(2, MoveCount.count);
		// After a fresh load, the player must not be moving one second after the Q that follows S.
		Load("Level1");
		Play("key S", "wait 2", "key Q", "wait 1");
		Assert.False(PlayerMovement.isMoving);
	}

	[Fact]
	public void J14PickACube()
	{
		StringWriter log = new StringWriter();
		Console.SetError(log);
		Load("Level1");
		GameObject player = Find("Player");
		// A second player copy, also tagged Player, is placed elsewhere. The click at 400 404 must
		// select only the original, and no NullReferenceException may be written while that click
		// is handled.
		GameObject other = (GameObject)UnityEngine.Object.Instantiate(player, new Vector3(0, 5, 0), Quaternion.identity);
		other.tag = "Player";
		Play("mouse 400 404", "press 0", "release 0");
		Assert.True(player.GetComponent<PlayerSwitch>().isSelected);
		Assert.False(other.GetComponent<PlayerSwitch>().isSelected);
		Assert.DoesNotContain("NullReferenceException", log.ToString());
	}

	[Fact]
	public void J15WinALevel()
	{
		// Progression and the Level1 medals are static, so they are cleared first. Pressing D must
		// reach the exit within 2 seconds, return to LevelSelect, raise progression to 1 and award
		// both medals.
		VariableKeeper.progression = 0;
		VariableKeeper.level1Timer = VariableKeeper.level1Moves = false;
		Load("Level1");
		Play("key D", "wait 2");
		Assert.Equal("LevelSelect", Engine.levelName);
		Assert.Equal(1, VariableKeeper.progression);
		Assert.True(VariableKeeper.level1Timer && VariableKeeper.level1Moves);
	}

	[Fact]
	public void J16ClockAndMoves()
	{
		Load("Level1");
		// One move and 61 seconds must read as 01 minutes and 01 seconds, and the labels' spacing
		// and newline must match exactly.
		Play("key Q", "wait 61");
		Assert.Equal("01 :", Find("Minutes").GetComponent<Text>().text);
		Assert.Equal("01", Find("Secondes").GetComponent<Text>().text);
		Assert.Equal("Moves : \n1", Find("Moves").GetComponent<Text>().text);
	}

	[Fact]
	public void J17TurnTheBox()
	{
		Load("Level1");
		Play("key RightArrow", "wait 2");
		Assert.Equal(90, Find("Box").transform.eulerAngles.y, 0);
		// With isMoving forced to true, the second turn must be ignored, so y stays at 90.
		// RotateUp's handler, invoked directly, must set x to 90 at once, and waiting afterwards
		// must not change it.
		PlayerMovement.isMoving = true;
		Play("key RightArrow", "wait 2");
		Assert.Equal(90, Find("Box").transform.eulerAngles.y, 0);
		Find("RotateUp").GetComponent<Button>().onClick.Invoke();
		Assert.Equal(90, Find("Box").transform.eulerAngles.x, 0);
		Play("wait 2");
		Assert.Equal(90, Find("Box").transform.eulerAngles.x, 0);
	}

	[Fact]
	public void J18SeeThrough()
	{
		Load("Level1");
		// On load, Front is on layer 8 and Rear on layer 0. Of the untagged Cubes, in the order
		// FindGameObjectsWithTag returns them, only the last is on layer 8 and fully transparent.
		Assert.Equal(8, Find("Front").layer);
		Assert.Equal(0, Find("Rear").layer);
		GameObject[] cubes = GameObject.FindGameObjectsWithTag("Untagged").Where(go => go.name == "Cube").ToArray();
		Assert.Equal(new[] { 0, 0, 0, 8 }, cubes.Select(cube => cube.layer));
		Assert.Equal(new[] { 1f, 1, 1, 0 }, cubes.Select(cube => cube.GetComponent<Renderer>().material.color.a));
		Assert.Equal(Color.magenta, GameObject.FindGameObjectsWithTag("obstacle")[0].GetComponent<Renderer>().material.color);
		// After the camera is turned and one frame is run, Front and Rear must swap layers. Viewed
		// from the side, both must be on layer 0.
		Find("Main Camera").transform.rotation = Quaternion.Euler(-18.4f, 0, 0);
		Engine.Frame();
		Assert.Equal((0, 8), (Find("Front").layer, Find("Rear").layer));
		Find("Main Camera").transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Frame();
		Assert.Equal((0, 0), (Find("Front").layer, Find("Rear").layer));
	}

	[Fact]
	public void J19Projection()
	{
		Load("Level1");
		// Holding the button down at 192 404 must turn the player black within 0.1 seconds, and
		// releasing it must turn the player red.
		Play("mouse 192 404", "press 0", "wait 0.1");
		Assert.Equal(Color.black, Find("Player").GetComponent<Renderer>().material.color);
		Play("release 0", "wait 0.1");
		Assert.Equal(Color.red, Find("Player").GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void J20RetryAndLeave()
	{
		Load("Level3");
		// Retry after one move must reload Level3 with the move count at 0 and the level clock at
		// 0.02, checked to three places.
		Play("key Q", "wait 2", "click Retry");
		Assert.Equal("Level3", Engine.levelName);
		Assert.Equal(0, MoveCount.count);
		Assert.Equal(0.02f, Time.timeSinceLevelLoad, 3);
		Play("click Quit");
		Assert.Equal("LevelSelect", Engine.levelName);
	}

	[Fact]
	public void J21DebugRay()
	{
		Load("Level1");
		// After one click on RotateRight, the box's ray must start at x 10 and match the box's y
		// angle to three places.
		Play("click RotateRight");
		RayCastFromCube ray = Find("Box").GetComponent<RayCastFromCube>();
		Assert.Equal(10, ray.position.x);
		Assert.Equal(Find("Box").transform.eulerAngles.y, ray.rotation.eulerAngles.y, 3);
	}
}
