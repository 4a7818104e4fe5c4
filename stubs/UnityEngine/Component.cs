// A plain stand-in for the Unity engine's Component, Transform, MonoBehaviour and RequireComponent.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;

		internal override bool IsGone { get { return gameObject.destroyed; } }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		/// <summary>
		/// Unity 4's shortcut to the object's Renderer.
		/// </summary>
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// There are no parents, so the local rotation is the rotation.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }

		/// <summary>
		/// Turns about the object's own axes.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	/// <summary>
	/// Its messages (Awake, Start, Update, ...) are found by name and sent by the Engine.
	/// </summary>
	public class MonoBehaviour : Component
	{
		internal bool awake;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Due { target = this, method = methodName, time = Engine.time + time, rate = repeatRate });
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type requiredType;

		public RequireComponent(Type requiredComponent)
		{
			requiredType = requiredComponent;
		}
	}
}
