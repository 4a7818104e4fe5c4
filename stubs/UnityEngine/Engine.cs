// Not one of Unity's classes: the stand-in's loop, playing the engine's part. It holds the build
// list, the host's scene builder, the scene's objects and the quit flag, and runs a frame: input
// edges, OnMouseDown, Start, Update, due Invokes, triggers, LateUpdate, due Destroys, then a
// pending LoadLevel. A message that throws is logged and the frame goes on, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Due
		{
			public Object target;
			public string method;
			public float time;
			public float rate;
		}

		public const float deltaTime = 0.02f;

		public static string[] levels = new string[0];
		public static Action<string> builder;
		public static bool quit;
		public static List<GameObject> objects = new List<GameObject>();

		internal static int level = -1;
		internal static int pending = -1;
		internal static bool loading;
		internal static List<Due> invokes = new List<Due>();
		internal static List<Due> destroys = new List<Due>();
		static long frames, levelFrames;
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static float time { get { return (float)(frames * (double)deltaTime); } }
		internal static float levelStart { get { return (float)(levelFrames * (double)deltaTime); } }

		public static string levelName { get { return level < 0 ? "" : levels[level]; } }

		/// <summary>
		/// An object kept out of the scene, for Instantiate to copy.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>
		/// Loads a level at once: every object not kept through DontDestroyOnLoad goes, the host
		/// builds the level's objects, and then they wake.
		/// </summary>
		public static void Load(int index)
		{
			foreach (GameObject go in objects.Where(go => !go.kept))
				go.destroyed = true;
			objects.RemoveAll(go => !go.kept);
			invokes.RemoveAll(due => due.target == null);
			destroys.RemoveAll(due => due.target == null);
			touching.Clear();
			level = index;
			pending = -1;
			levelFrames = frames;
			int first = objects.Count;
			loading = true;
			try
			{
				builder(levels[index]);
			}
			finally
			{
				loading = false;
			}
			foreach (GameObject go in objects.Skip(first).ToList())
				if (go.Live)
					Wake(go);
		}

		public static void Frame()
		{
			frames++;
			if (Input.GetMouseButtonDown(0) && Camera.main != null)
			{
				RaycastHit hit;
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity))
					Send(hit.collider.gameObject, "OnMouseDown");
			}
			foreach (MonoBehaviour part in Behaviours().Where(part => !part.started))
				if (part.gameObject.Live)
				{
					part.started = true;
					Send(part, "Start");
				}
			foreach (MonoBehaviour part in Behaviours().Where(part => part.started))
				Send(part, "Update");
			foreach (Due due in invokes.Where(due => due.time <= time + 1e-4f).ToList())
			{
				MonoBehaviour part = (MonoBehaviour)due.target;
				if (part == null)
					invokes.Remove(due);
				else if (part.gameObject.Live)
				{
					if (due.rate > 0)
						due.time += due.rate;
					else
						invokes.Remove(due);
					Send(part, due.method);
				}
			}
			Triggers();
			foreach (MonoBehaviour part in Behaviours().Where(part => part.started))
				Send(part, "LateUpdate");
			foreach (Due due in destroys.Where(due => due.time <= time + 1e-4f).ToList())
			{
				destroys.Remove(due);
				GameObject go = due.target as GameObject ?? ((Component)due.target).gameObject;
				go.destroyed = true;
				go.inScene = false;
				objects.Remove(go);
			}
			Input.EndFrame();
			if (pending >= 0)
				Load(pending);
		}

		/// <summary>
		/// Each pair of overlapping boxes, one a trigger, that did not overlap the frame before.
		/// </summary>
		static void Triggers()
		{
			List<BoxCollider> boxes = objects.Where(go => go.Live).Select(go => go.GetComponent<BoxCollider>()).Where(box => box != null).ToList();
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if ((boxes[i].isTrigger || boxes[j].isTrigger) && boxes[i].Overlaps(boxes[j]))
						now.Add((boxes[i], boxes[j]));
			foreach ((BoxCollider a, BoxCollider b) in now.Where(pair => !touching.Contains(pair)).ToList())
			{
				Send(a.gameObject, "OnTriggerEnter", b);
				Send(b.gameObject, "OnTriggerEnter", a);
			}
			touching = now;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(go => go.Live).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>
		/// A new object's behaviours get Awake once, then OnEnable.
		/// </summary>
		internal static void Wake(GameObject go)
		{
			foreach (Component part in go.components.ToList())
				Wake(part);
		}

		internal static void Wake(Component part)
		{
			MonoBehaviour behaviour = part as MonoBehaviour;
			if (behaviour == null)
				return;
			if (!behaviour.awake)
			{
				behaviour.awake = true;
				Send(behaviour, "Awake");
			}
			Send(behaviour, "OnEnable");
		}

		/// <summary>
		/// Puts an object made outside the scene into it, and wakes it.
		/// </summary>
		internal static void Enter(GameObject go)
		{
			objects.Add(go);
			go.inScene = true;
			if (go.Live)
				Wake(go);
		}

		static void Send(GameObject go, string message, params object[] args)
		{
			foreach (MonoBehaviour part in go.components.OfType<MonoBehaviour>().ToList())
				Send(part, message, args);
		}

		static void Send(MonoBehaviour part, string message, params object[] args)
		{
			if (!part.gameObject.Live)
				return;
			MethodInfo method;
			if (!methods.TryGetValue((part.GetType(), message), out method))
			{
				method = part.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(part.GetType(), message)] = method;
			}
			if (method == null)
				return;
			try
			{
				method.Invoke(part, method.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + part.GetType().Name + "." + message);
			}
		}
	}
}
