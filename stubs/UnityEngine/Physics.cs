// Stand-in for the Unity engine, not Unity: plain axis-aligned boxes, rays, spheres and one-step forces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;

		public bool isTrigger;

		/// <summary>
		/// The collider is an axis-aligned box the size of the transform's scale, centred on its
		/// position, and rotation is ignored. Unity colliders turn with the transform.
		/// </summary>
		internal Vector3 min => transform.position - transform.localScale / 2f;

		internal Vector3 max => transform.position + transform.localScale / 2f;
	}

	public class Collision
	{
		public Transform transform;
	}

	public struct RaycastHit
	{
		public Collider collider;

		public float distance;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public float mass = 1f;

		/// <summary>
		/// One physics step of the force; bodies are not moved by their velocity here.
		/// </summary>
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force / mass * Time.deltaTime;
		}

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = Vector3.Distance(transform.position, explosionPosition);
			// With a radius of zero nothing is pushed here. Unity applies the full force at any
			// distance in that case.
			if (distance > explosionRadius)
			{
				return;
			}
			Vector3 away = transform.position - (explosionPosition + Vector3.down * upwardsModifier);
			AddForce(away / away.magnitude * (explosionForce * (1f - distance / explosionRadius)));
		}
	}

	public static class Physics
	{
		internal static List<Collider> colliders => GameObject.all.Where(g => g.active && g.alive).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && c.alive).ToList();

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return colliders.Where(c => Vector3.Distance(position, new Vector3(Math.Clamp(position.x, c.min.x, c.max.x), Math.Clamp(position.y, c.min.y, c.max.y), Math.Clamp(position.z, c.min.z, c.max.z))) <= radius).ToArray();
		}

		/// <summary>
		/// A hit for each box the ray enters within maxDistance; a box that the ray starts inside is not hit.
		/// </summary>
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance)
		{
			direction = direction / direction.magnitude;
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider collider in colliders)
			{
				float enter = float.NegativeInfinity;
				float exit = float.PositiveInfinity;
				for (int axis = 0; axis < 3; axis++)
				{
					float low = (collider.min[axis] - origin[axis]) / direction[axis];
					float high = (collider.max[axis] - origin[axis]) / direction[axis];
					if (direction[axis] == 0f)
					{
						low = origin[axis] < collider.min[axis] || origin[axis] > collider.max[axis] ? float.PositiveInfinity : float.NegativeInfinity;
						high = -low;
					}
					enter = Math.Max(enter, Math.Min(low, high));
					exit = Math.Min(exit, Math.Max(low, high));
				}
				if (enter >= 0f && enter <= exit && enter <= maxDistance)
				{
					hits.Add(new RaycastHit { collider = collider, distance = enter });
				}
			}
			return hits.ToArray();
		}

		internal static bool Overlap(Collider a, Collider b)
		{
			for (int axis = 0; axis < 3; axis++)
			{
				if (a.max[axis] <= b.min[axis] || b.max[axis] <= a.min[axis])
				{
					return false;
				}
			}
			return true;
		}
	}
}
