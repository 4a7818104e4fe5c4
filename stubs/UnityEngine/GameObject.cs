// A plain stand-in for the Unity engine's GameObject: a named, tagged, layered holder of
// components, active or not, found by name or tag among the scene's active objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		internal bool kept;
		internal bool inScene;
		bool active = true;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = (Transform)Add(typeof(Transform), false);
			if (inScene)
				Engine.objects.Add(this);
			this.inScene = inScene;
		}

		internal override bool IsGone { get { return destroyed; } }

		public bool activeSelf { get { return active; } }

		internal bool Live { get { return active && !destroyed && inScene; } }

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			if (value && Live && !Engine.loading)
				Engine.Wake(this);
		}

		/// <summary>
		/// Adds a component, after those that its [RequireComponent] asks for and it lacks.
		/// </summary>
		public T AddComponent<T>() where T : Component
		{
			return (T)Add(typeof(T), Live && !Engine.loading);
		}

		internal Component Add(Type type, bool wake)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(need.requiredType.IsInstanceOfType))
					Add(need.requiredType, wake);
			Component part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			if (wake)
				Engine.Wake(part);
			return part;
		}

		public T GetComponent<T>()
		{
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(go => go.Live && go.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(go => go.Live && go.tag == tag).ToArray();
		}
	}
}
