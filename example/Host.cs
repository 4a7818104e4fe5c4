/*
 * The start: a console host that plays the engine's part. It loads level 0, reads one command a
 * line from standard input, runs the frames and prints the screen after each; it ends at the end
 * of input or when the game quits. Unity's log goes to standard error.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host
{
	const string Usage = "commands: key K | mouse X Y | press B | release B | click NAME | slide NAME V | wait S";

	static void Main()
	{
		Start();
		Console.Write(Screen());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine(e is ArgumentException ? e.Message : Usage);
			}
			if (!Engine.quit)
				Console.Write(Screen());
		}
	}

	public static void Start()
	{
		Engine.levels = Scenes.Levels;
		Engine.builder = Scenes.Build;
		Engine.quit = false;
		Engine.Load(0);
	}

	/// <summary>
	/// Runs one typed command and its frames.
	/// </summary>
	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = string.Join(" ", words.Skip(1));
		switch (words.Length == 0 ? "" : words[0])
		{
			case "key":
				KeyCode key = Enum.Parse<KeyCode>(words[1], true);
				Input.SetKey(key, true);
				Engine.Frame();
				Input.SetKey(key, false);
				break;
			case "mouse":
				Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
				Engine.Frame();
				break;
			case "press":
			case "release":
				Input.SetMouseButton(int.Parse(words[1]), words[0] == "press");
				Engine.Frame();
				break;
			case "click":
				Click(name);
				Engine.Frame();
				break;
			case "slide":
				name = string.Join(" ", words.Skip(1).SkipLast(1));
				Find(name).GetComponent<Slider>().value = Number(words[words.Length - 1]);
				Engine.Frame();
				break;
			case "wait":
				for (int i = (int)Math.Round(Number(words[1]) / Engine.deltaTime); i > 0 && !Engine.quit; i--)
					Engine.Frame();
				break;
			default:
				throw new FormatException();
		}
		// A level that has just loaded is shown after its first frame, as Unity draws it.
		if (Time.timeSinceLevelLoad == 0)
			Engine.Frame();
	}

	/// <summary>
	/// A click runs a Button's onClick while it is interactable, and every other click handler.
	/// </summary>
	static void Click(string name)
	{
		GameObject go = Find(name);
		Button button = go.GetComponent<Button>();
		if (button != null && button.interactable)
			button.onClick.Invoke();
		foreach (IPointerClickHandler handler in go.GetComponents<IPointerClickHandler>())
			handler.OnPointerClick(new PointerEventData());
	}

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			throw new ArgumentException("no active object " + name);
		return go;
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The level's name, then a line for each name of the active objects that show something.
	/// </summary>
	public static string Screen()
	{
		StringBuilder screen = new StringBuilder("== " + Engine.levelName + " ==\n");
		foreach (IGrouping<string, GameObject> group in Engine.objects.Where(go => go.activeSelf && Shows(go)).GroupBy(go => go.name))
		{
			string looks = string.Join(" |", group.Select(Describe).GroupBy(look => look).Select(look => look.Key + (look.Count() > 1 ? " (x" + look.Count() + ")" : "")));
			screen.AppendLine(group.Key + (group.Count() > 1 ? " x" + group.Count() : "") + ":" + looks);
		}
		return screen.ToString();
	}

	static bool Shows(GameObject go)
	{
		return Turn(go) != null || go.GetComponents<Component>().Any(part => !(part is MonoBehaviour || part is Transform));
	}

	static string Describe(GameObject go)
	{
		StringBuilder look = new StringBuilder();
		Renderer renderer = go.GetComponent<Renderer>();
		if (renderer != null || go.GetComponent<Collider>() != null)
		{
			look.Append(" at " + Vector(go.transform.position));
			Vector3 pixel = Camera.main == null ? Vector3.zero : Camera.main.WorldToScreenPoint(go.transform.position);
			if (pixel.z > 0)
				look.Append(" px (" + Math.Round(pixel.x) + ", " + Math.Round(pixel.y) + ")");
		}
		string turn = Turn(go);
		if (turn != null)
			look.Append(" rot " + turn);
		if (go.layer != 0)
			look.Append(" layer " + go.layer);
		Light light = go.GetComponent<Light>();
		Image image = go.GetComponent<Image>();
		if (renderer != null || light != null || image != null)
		{
			Color c = renderer != null ? renderer.material.color : light != null ? light.color : image.color;
			look.Append(" colour (" + Number(c.r) + ", " + Number(c.g) + ", " + Number(c.b) + ", " + Number(c.a) + ")");
		}
		if (go.GetComponent<Text>() != null)
			look.Append(" \"" + go.GetComponent<Text>().text.Replace("\n", " ") + "\"");
		if (go.GetComponent<Slider>() != null)
			look.Append(" value " + Number(go.GetComponent<Slider>().value));
		if (go.GetComponent<Button>() != null && !go.GetComponent<Button>().interactable)
			look.Append(" not interactable");
		return look.ToString();
	}

	/// <summary>
	/// The rotation in whole degrees, or null where it is not turned.
	/// </summary>
	static string Turn(GameObject go)
	{
		Vector3 angles = go.transform.eulerAngles;
		string turn = "(" + string.Join(", ", new[] { angles.x, angles.y, angles.z }.Select(angle => Math.Round(angle) % 360 + 0.0)) + ")";
		return turn == "(0, 0, 0)" ? null : turn;
	}

	static string Vector(Vector3 v)
	{
		return "(" + Number(v.x) + ", " + Number(v.y) + ", " + Number(v.z) + ")";
	}

	static string Number(float value)
	{
		return (Math.Round(value, 2) + 0.0).ToString(CultureInfo.InvariantCulture);
	}
}
