// Stand-in for Unity's physics, camera and terrain: no physics engine, only plain geometry. Both colliders
// here are capsules around their object, upright in its frame; raycasts, CharacterController.Move (with
// triggers and the terrain's ground) and Terrain.SampleHeight are computed on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public float radius = 0.5f, height = 2;
		public Vector3 center;

		/// <summary>The capsule's axis, end to end, in the world.</summary>
		internal void Segment(out Vector3 a, out Vector3 b)
		{
			Vector3 middle = transform.position + transform.rotation * center;
			Vector3 half = transform.rotation * Vector3.up * Math.Max(0, height / 2 - radius);
			a = middle - half;
			b = middle + half;
		}

		internal static Vector3 Closest(Vector3 a, Vector3 b, Vector3 p)
		{
			Vector3 ab = b - a;
			float length = Vector3.Dot(ab, ab);
			return length == 0 ? a : a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / length);
		}

		/// <summary>Where the ray enters the capsule; a ray that starts inside does not hit it.</summary>
		internal bool Enter(Ray ray, out float distance)
		{
			Vector3 a, b;
			Segment(out a, out b);
			distance = float.MaxValue;
			if ((ray.origin - Closest(a, b, ray.origin)).magnitude <= radius) return false;
			Vector3 ba = b - a, oa = ray.origin - a, d = ray.direction;
			float baba = Vector3.Dot(ba, ba), bard = Vector3.Dot(ba, d), baoa = Vector3.Dot(ba, oa);
			float k2 = baba - bard * bard, k1 = baba * Vector3.Dot(oa, d) - baoa * bard;
			float k0 = baba * Vector3.Dot(oa, oa) - baoa * baoa - radius * radius * baba, h = k1 * k1 - k2 * k0;
			if (k2 > 1e-6f && h >= 0)
			{
				// The side of the cylinder, between the two ends.
				float t = (-k1 - Mathf.Sqrt(h)) / k2, along = baoa + t * bard;
				if (t >= 0 && along > 0 && along < baba) distance = t;
			}
			foreach (Vector3 end in new[] { a, b })
			{
				Vector3 oc = ray.origin - end;
				float near = Vector3.Dot(d, oc), s = near * near - Vector3.Dot(oc, oc) + radius * radius;
				if (s >= 0 && -near - Mathf.Sqrt(s) >= 0) distance = Math.Min(distance, -near - Mathf.Sqrt(s));
			}
			return distance < float.MaxValue;
		}

		/// <summary>Whether the two capsules overlap: their axes come closer than their radii.</summary>
		internal bool Overlaps(Collider other)
		{
			Vector3 p1, q1, p2, q2;
			Segment(out p1, out q1);
			other.Segment(out p2, out q2);
			Vector3 d1 = q1 - p1, d2 = q2 - p2, r = p1 - p2;
			float a = Vector3.Dot(d1, d1), e = Vector3.Dot(d2, d2), f = Vector3.Dot(d2, r), c = Vector3.Dot(d1, r), b = Vector3.Dot(d1, d2);
			float s = 0, t = 0;
			if (a > 0 && e > 0)
			{
				float denominator = a * e - b * b;
				s = denominator > 0 ? Mathf.Clamp01((b * f - c * e) / denominator) : 0;
				t = (b * s + f) / e;
				if (t < 0) { t = 0; s = Mathf.Clamp01(-c / a); }
				else if (t > 1) { t = 1; s = Mathf.Clamp01((b - c) / a); }
			}
			else if (a > 0) s = Mathf.Clamp01(-c / a);
			else if (e > 0) t = Mathf.Clamp01(f / e);
			return (p1 + d1 * s - (p2 + d2 * t)).magnitude <= radius + other.radius;
		}
	}

	public class CapsuleCollider : Collider { }

	public class CharacterController : Collider
	{
		readonly List<Collider> inside = new List<Collider>();

		/// <summary>Moves the transform; a downward move stops on the terrain, and entering a trigger sends OnTriggerEnter.</summary>
		public void Move(Vector3 motion)
		{
			transform.position += motion;
			Terrain terrain = Terrain.activeTerrain;
			if (terrain && motion.y < 0)
			{
				float ground = terrain.transform.position.y + terrain.SampleHeight(transform.position);
				float bottom = transform.position.y + center.y - height / 2;
				if (bottom < ground) transform.position += new Vector3(0, ground - bottom, 0);
			}
			foreach (GameObject go in Host.scene.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					Collider trigger = c as Collider;
					if (trigger == null || go == gameObject || !trigger.isTrigger) continue;
					bool overlaps = trigger.enabled && go.activeInHierarchy && Overlaps(trigger);
					if (overlaps && !inside.Contains(trigger)) gameObject.SendMessage("OnTriggerEnter", trigger, SendMessageOptions.DontRequireReceiver);
					inside.Remove(trigger);
					if (overlaps) inside.Add(trigger);
				}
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
		/// <summary>The nearest enabled collider on an active object in the mask that the ray enters within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (GameObject go in Host.scene)
				if (go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
					foreach (Component c in go.components)
					{
						Collider collider = c as Collider;
						float distance;
						if (collider != null && collider.enabled && collider.Enter(ray, out distance) && distance <= hitInfo.distance)
							hitInfo = new RaycastHit { collider = collider, distance = distance, point = ray.origin + ray.direction * distance };
					}
			return hitInfo.collider != null;
		}
	}

	public enum ForceMode { Impulse = 1 }
	public enum RigidbodyConstraints { None = 0 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public RigidbodyConstraints constraints;

		/// <summary>An impulse changes the velocity by force / mass.</summary>
		public void AddForce(Vector3 force, ForceMode mode) { velocity += force / mass; }
	}

	public class Camera : Behaviour
	{
		/// <summary>Vertical, in degrees.</summary>
		public float fieldOfView = 60;

		/// <summary>From the camera's position through the point, in pixels from the bottom-left.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x / Screen.width * 2 - 1) * tan * aspect, (position.y / Screen.height * 2 - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class TerrainData : Object
	{
		float[,] heights;

		public Vector3 size = new Vector3(1000, 600, 1000);
		public int heightmapResolution = 33;

		/// <summary>heights[y, x], each 0..1 of size.y, placed from the sample at (xBase, yBase).</summary>
		public void SetHeights(int xBase, int yBase, float[,] values)
		{
			if (heights == null) heights = new float[heightmapResolution, heightmapResolution];
			for (int y = 0; y < values.GetLength(0); y++)
				for (int x = 0; x < values.GetLength(1); x++)
					heights[yBase + y, xBase + x] = values[y, x];
		}

		/// <summary>The height between the four samples around (x, z), on the terrain's own axes.</summary>
		internal float Height(float x, float z)
		{
			if (heights == null) return 0;
			int last = heightmapResolution - 1;
			float gx = Mathf.Clamp(x / size.x * last, 0, last), gz = Mathf.Clamp(z / size.z * last, 0, last);
			int x0 = Math.Min((int)gx, last - 1), z0 = Math.Min((int)gz, last - 1);
			float near = Mathf.Lerp(heights[z0, x0], heights[z0, x0 + 1], gx - x0);
			float far = Mathf.Lerp(heights[z0 + 1, x0], heights[z0 + 1, x0 + 1], gx - x0);
			return Mathf.Lerp(near, far, gz - z0) * size.y;
		}
	}

	public class Terrain : Behaviour
	{
		public TerrainData terrainData = new TerrainData();

		public static Terrain activeTerrain { get { return (Terrain)Object.FindObjectOfType(typeof(Terrain)); } }

		/// <summary>Relative to the terrain's own position.</summary>
		public float SampleHeight(Vector3 worldPosition)
		{
			Vector3 local = worldPosition - transform.position;
			return terrainData.Height(local.x, local.z);
		}
	}
}
