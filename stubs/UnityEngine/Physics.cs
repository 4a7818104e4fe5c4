// A plain stand-in for the Unity engine's physics and camera: axis-aligned box colliders, rays
// cast against them, and a perspective camera that turns screen pixels into rays and back.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	/// <summary>
	/// An axis-aligned box at the object's position, size times localScale; rotation is not taken in.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal Vector3 min { get { return transform.position - Half; } }
		internal Vector3 max { get { return transform.position + Half; } }

		Vector3 Half
		{
			get
			{
				Vector3 s = transform.localScale;
				return new Vector3(size.x * s.x, size.y * s.y, size.z * s.z) / 2;
			}
		}

		internal bool Overlaps(BoxCollider other)
		{
			Vector3 a = min, b = max, c = other.min, d = other.max;
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
		}

		/// <summary>
		/// How far along the ray it enters this box, or -1 where it misses or starts inside.
		/// </summary>
		internal float Enter(Ray ray)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			Vector3 lo = min, hi = max;
			for (int i = 0; i < 3; i++)
			{
				float o = Axis(ray.origin, i), d = Axis(ray.direction, i), l = Axis(lo, i), h = Axis(hi, i);
				if (Math.Abs(d) < 1e-9f)
				{
					if (o <= l || o >= h)
						return -1;
					continue;
				}
				float t1 = (l - o) / d, t2 = (h - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near >= 0 && near <= far ? near : -1;
		}

		static float Axis(Vector3 v, int i)
		{
			return i == 0 ? v.x : i == 1 ? v.y : v.z;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);
		}

		/// <summary>
		/// The nearest box that the ray enters within maxDistance, among active objects on the
		/// layers of the mask; a box that the ray starts inside is not reported.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			foreach (GameObject go in Engine.objects)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (!go.Live || box == null || (layerMask & 1 << go.layer) == 0)
					continue;
				float t = box.Enter(ray);
				if (t >= 0 && t <= maxDistance && t < hitInfo.distance)
					hitInfo = new RaycastHit { collider = box, point = ray.origin + ray.direction * t, distance = t };
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// A perspective camera looking along its forward axis, filling the Screen.
	/// </summary>
	public class Camera : Component
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		float Tan { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }

		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			float x = (position.x / Screen.width * 2 - 1) * Tan * Aspect;
			float y = (position.y / Screen.height * 2 - 1) * Tan;
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Quaternion r = transform.rotation;
			Vector3 p = new Quaternion(-r.x, -r.y, -r.z, r.w) * (position - transform.position);
			return new Vector3((p.x / (p.z * Tan * Aspect) + 1) / 2 * Screen.width, (p.y / (p.z * Tan) + 1) / 2 * Screen.height, p.z);
		}
	}
}
