// Stand-in for the Unity engine (not Unity): the camera, rays and box colliders.
using System;

namespace UnityEngine
{
	// A box from its object's position and scale.
	public class Collider : Component
	{
		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			Vector3 a = transform.localScale;
			Vector3 b = other.transform.localScale;
			return Math.Abs(d.x) * 2 < Math.Abs(a.x) + Math.Abs(b.x)
				&& Math.Abs(d.y) * 2 < Math.Abs(a.y) + Math.Abs(b.y)
				&& Math.Abs(d.z) * 2 < Math.Abs(a.z) + Math.Abs(b.z);
		}
	}

	// What the engine hands to OnCollisionEnter.
	public class Collision
	{
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform;
		public float distance;
	}

	// Looks along +z with a vertical field of view of 60 degrees.
	public class Camera : Component
	{
		/// <summary>
		/// Field of view fixed at 60 degrees; Unity reads each camera's fieldOfView.
		/// </summary>
		static float focal { get { return Screen.height / 2 / (float)Math.Tan(Math.PI / 6); } }

		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.FindWithTag("MainCamera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 direction = new Vector3((position.x - Screen.width / 2) / focal, (position.y - Screen.height / 2) / focal, 1);
			return new Ray { origin = transform.position, direction = direction * (1 / direction.magnitude) };
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3(Screen.width / 2 + d.x / d.z * focal, Screen.height / 2 + d.y / d.z * focal, d.z);
		}
	}

	public static class Physics
	{
		// Hits the nearest active collider along the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (Collider collider in Engine.Live<Collider>())
			{
				float near = 0, far = float.PositiveInfinity;
				float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
				float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
				Vector3 p = collider.transform.position, s = collider.transform.localScale;
				float[] center = { p.x, p.y, p.z };
				float[] half = { Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2 };
				for (int axis = 0; axis < 3; axis++)
				{
					float t1 = (center[axis] - half[axis] - origin[axis]) / direction[axis];
					float t2 = (center[axis] + half[axis] - origin[axis]) / direction[axis];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				// A ray starting inside a box hits it at distance 0 here; Unity's Raycast skips
				// colliders containing the origin.
				if (near <= far && near < hitInfo.distance)
					hitInfo = new RaycastHit { collider = collider, transform = collider.transform, distance = near };
			}
			return hitInfo.collider != null;
		}
	}
}
