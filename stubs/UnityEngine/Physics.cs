// Engine stand-in: physics queries (rays, line, sphere and capsule casts and overlaps) against the live colliders, layer masks and hit records.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }
	public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }
	public enum CollisionDetectionMode { Discrete = 0, Continuous = 1, ContinuousDynamic = 2, ContinuousSpeculative = 3 }
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	[Serializable]
	public partial struct LayerMask
	{
		int m_Mask;

		public int value { get { return m_Mask; } set { m_Mask = value; } }
		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
		public static implicit operator LayerMask(int intVal) { LayerMask m; m.m_Mask = intVal; return m; }
	}

	public partial struct RaycastHit
	{
		internal Vector3 m_Point, m_Normal;
		internal float m_Distance;
		internal Collider m_Collider;

		public Vector3 point { get { return m_Point; } set { m_Point = value; } }
		public Vector3 normal { get { return m_Normal; } set { m_Normal = value; } }
		public float distance { get { return m_Distance; } set { m_Distance = value; } }
		public Collider collider { get { return m_Collider; } }
		public Rigidbody rigidbody { get { return m_Collider != null ? m_Collider.attachedRigidbody : null; } }
		public Transform transform { get { Rigidbody rb = rigidbody; return rb != null ? rb.transform : m_Collider != null ? m_Collider.transform : null; } }
	}

	public partial struct ContactPoint
	{
		internal Vector3 m_Point, m_Normal;
		internal Collider m_This, m_Other;
		internal float m_Separation;
		public Vector3 point { get { return m_Point; } }
		public Vector3 normal { get { return m_Normal; } }
		public Collider thisCollider { get { return m_This; } }
		public Collider otherCollider { get { return m_Other; } }
	}

	public partial class Collision
	{
		internal ContactPoint[] m_Contacts;
		public Collider collider { get; internal set; }
		public Vector3 relativeVelocity { get; internal set; }
		public Vector3 impulse { get; internal set; }
		public ContactPoint[] contacts { get { return m_Contacts; } }
	}

	public static partial class Physics
	{
		public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = -5, AllLayers = -1;
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
		public static bool queriesHitTriggers { get; set; } = true;

		internal static readonly List<Collider> colliders = new List<Collider>();
		static readonly HashSet<long> ignoredPairs = new HashSet<long>();
		static readonly int[] ignoredLayers = new int[32];

		internal static void Register(Collider c) { colliders.Add(c); }
		internal static long PairKey(Component a, Component b)
		{
			int x = a.GetInstanceID(), y = b.GetInstanceID();
			return x < y ? ((long)x << 32) | (uint)y : ((long)y << 32) | (uint)x;
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2) { IgnoreCollision(collider1, collider2, true); }
		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
		{
			if (collider1 == null || collider2 == null) return;
			if (ignore) ignoredPairs.Add(PairKey(collider1, collider2)); else ignoredPairs.Remove(PairKey(collider1, collider2));
		}
		public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return (ignoredLayers[layer1 & 31] & (1 << layer2)) != 0; }
		internal static bool Collides(Collider a, Collider b)
		{
			return !GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer) && !ignoredPairs.Contains(PairKey(a, b));
		}

		// ---- queries ----
		static bool HitsTriggers(QueryTriggerInteraction q) { return q == QueryTriggerInteraction.Collide || (q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers); }

		internal static IEnumerable<Collider> Live(int layerMask, QueryTriggerInteraction q)
		{
			bool triggers = HitsTriggers(q);
			colliders.RemoveAll(c => c.destroyed);
			foreach (Collider c in colliders.ToArray())
				if (c.live && ((1 << c.gameObject.layer) & layerMask) != 0 && (triggers || !c.isTrigger)) yield return c;
		}

		// Hits of a ray (radius 0) or swept sphere, nearest first; a collider the cast starts in counts only for the *All sweeps (distance 0).
		static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float maxDistance, float radius, int layerMask, QueryTriggerInteraction q, bool startInside)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			if (direction.sqrMagnitude < 1e-12f) return hits;
			Vector3 d = direction.normalized;
			foreach (Collider c in Live(layerMask, q))
			{
				Shape s = c.WorldShape();
				float t; Vector3 n; bool inside;
				if (!s.Raycast(origin, d, radius, out t, out n, out inside) || t > maxDistance) continue;
				if (inside)
				{
					if (startInside) hits.Add(new RaycastHit { m_Point = Vector3.zero, m_Normal = -d, m_Distance = 0f, m_Collider = c });
					continue;
				}
				Vector3 p = origin + d * t;
				if (radius > 0f) p = s.ClosestPoint(p);
				hits.Add(new RaycastHit { m_Point = p, m_Normal = n, m_Distance = t, m_Collider = c });
			}
			hits.Sort((x, y) => x.m_Distance.CompareTo(y.m_Distance));
			return hits;
		}

		static bool First(List<RaycastHit> hits, out RaycastHit hitInfo)
		{
			hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
			return hits.Count > 0;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			RaycastHit hit;
			return Raycast(origin, direction, out hit, maxDistance, layerMask, queryTriggerInteraction);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			return First(Cast(origin, direction, maxDistance, 0f, layerMask, queryTriggerInteraction, false), out hitInfo);
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			// Hits come back sorted by distance, nearest first, because Cast sorts its list.
			// Unity's RaycastAll guarantees no order, so callers that take the first entry as
			// nearest behave that way only in this stub.
			return Cast(origin, direction, maxDistance, 0f, layerMask, queryTriggerInteraction, false).ToArray();
		}
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			return RaycastAll(ray.origin, ray.direction, maxDistance, layerMask, queryTriggerInteraction);
		}
		public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			RaycastHit hit;
			return Linecast(start, end, out hit, layerMask, queryTriggerInteraction);
		}
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			Vector3 d = end - start;
			return Raycast(start, d, out hitInfo, d.magnitude, layerMask, queryTriggerInteraction);
		}
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			return First(Cast(origin, direction, maxDistance, radius, layerMask, queryTriggerInteraction, false), out hitInfo);
		}
		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			return Cast(origin, direction, maxDistance, radius, layerMask, queryTriggerInteraction, true).ToArray();
		}

		static List<Collider> Overlap(Shape probe, int layerMask, QueryTriggerInteraction q, bool firstOnly)
		{
			List<Collider> found = new List<Collider>();
			foreach (Collider c in Live(layerMask, q))
			{
				Vector3 p, n;
				if (probe.Gap(c.WorldShape(), out p, out n) <= 0f) { found.Add(c); if (firstOnly) break; }
			}
			return found;
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			return Overlap(Shape.Sphere(position, radius), layerMask, queryTriggerInteraction, false).ToArray();
		}
		public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			return Overlap(Shape.Sphere(position, radius), layerMask, queryTriggerInteraction, true).Count > 0;
		}
		public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			return Overlap(Shape.Capsule(start, end, radius), layerMask, queryTriggerInteraction, true).Count > 0;
		}

		// Nearest non-trigger collider that moving's shape (sphere or capsule core) meets when swept by dir * distance; colliders it already overlaps, its own body's and ignored ones are skipped.
		internal static bool Sweep(Shape s, Vector3 dir, float distance, Collider moving, out RaycastHit hit)
		{
			hit = default(RaycastHit);
			hit.m_Distance = float.PositiveInfinity;
			Rigidbody body = moving.attachedRigidbody;
			foreach (Collider c in Live(AllLayers, QueryTriggerInteraction.Ignore))
			{
				if (c == moving || (body != null && c.attachedRigidbody == body) || !Collides(moving, c)) continue;
				Shape o = c.WorldShape();
				float t; Vector3 n;
				if (s.SweepTo(o, dir, distance, out t, out n) && t < hit.m_Distance) hit = new RaycastHit { m_Point = o.ClosestPoint(s.center + dir * t), m_Normal = n, m_Distance = t, m_Collider = c };
			}
			return hit.m_Collider != null;
		}
	}
}
