// A plain stand-in for the Unity engine's Input, KeyCode, Time, Screen, Application and Debug.
// Input is what the host says is held; Debug.Log writes to standard error, as Unity's log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Q, D, Z, S, E, W, UpArrow, DownArrow, LeftArrow, RightArrow }

	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		static readonly HashSet<int> buttons = new HashSet<int>(), buttonsDown = new HashSet<int>(), buttonsUp = new HashSet<int>();

		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButton(int button) { return buttons.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return buttonsDown.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return buttonsUp.Contains(button); }

		/// <summary>
		/// The host holds or lets go of a key; it goes down or up in the next frame.
		/// </summary>
		public static void SetKey(KeyCode key, bool held)
		{
			if (held && keys.Add(key))
				keysDown.Add(key);
			else if (!held)
				keys.Remove(key);
		}

		public static void SetMouseButton(int button, bool held)
		{
			if (held && buttons.Add(button))
				buttonsDown.Add(button);
			else if (!held && buttons.Remove(button))
				buttonsUp.Add(button);
		}

		/// <summary>
		/// The edges last one frame.
		/// </summary>
		internal static void EndFrame()
		{
			keysDown.Clear();
			buttonsDown.Clear();
			buttonsUp.Clear();
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.deltaTime; } }

		public static float timeSinceLevelLoad { get { return Engine.time - Engine.levelStart; } }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.level; } }

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Array.IndexOf(Engine.levels, name));
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void DrawLine(Vector3 start, Vector3 end)
		{
		}

		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}
	}
}
