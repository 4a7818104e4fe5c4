// A plain stand-in for the Unity engine's Object: names, the == that treats a destroyed object as
// null, Instantiate, Destroy and DontDestroyOnLoad.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal virtual bool IsGone { get { return false; } }

		static bool IsNull(Object o)
		{
			return (object)o == null || o.IsGone;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Copies a GameObject, with its components' field values, into the scene, active, at the
		/// given place; the copy's messages start as for any new object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)", false);
			copy.tag = source.tag;
			copy.layer = source.layer;
			foreach (Component part in source.components)
			{
				if (part is Transform)
					continue;
				Component made = copy.Add(part.GetType(), false);
				for (Type type = part.GetType(); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(made, field.GetValue(part));
				if (made is Renderer)
					((Renderer)made).material = new Material { color = ((Renderer)part).material.color };
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			Engine.Enter(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		/// <summary>
		/// The object goes at the end of the frame in which t seconds have passed.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Engine.destroys.Add(new Engine.Due { target = obj, time = Engine.time + t });
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}
	}
}
