// Engine stand-in: 2D physics (box and circle colliders in the XY plane, Rigidbody2D, Physics2D.Raycast), on the 3D geometry with boxes deep in Z.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode2D { Force = 0, Impulse = 1 }
	public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }

	public partial struct RaycastHit2D
	{
		internal Vector2 m_Point, m_Normal;
		internal float m_Distance, m_Fraction;
		internal Collider2D m_Collider;
		public Collider2D collider { get { return m_Collider; } }
	}

	public partial class Collider2D : Behaviour
	{
		public Collider2D() { Physics2D.colliders.Add(this); }
		public bool isTrigger { get; set; }
		public Vector2 offset { get; set; }
		public Rigidbody2D attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentRef)
					foreach (Component c in t.gameObjectRef.components) if (c is Rigidbody2D && !c.destroyed) return (Rigidbody2D)c;
				return null;
			}
		}
		public Bounds bounds { get { Bounds b = WorldShape().bounds; b.extents = new Vector3(b.extents.x, b.extents.y, 0f); return b; } }

		internal bool live { get { return !destroyed && enabled && gameObjectRef != null && gameObjectRef.activeInHierarchy; } }
		internal virtual Shape WorldShape() { return Flat(Vector2.one); }
		internal Shape Flat(Vector2 size)
		{
			Transform t = transform;
			Vector3 s = t.lossyScale, c = t.TransformPoint(offset);
			return Shape.Box(new Vector3(c.x, c.y, 0f), Quaternion.Euler(0f, 0f, t.eulerAngles.z), new Vector3(Mathf.Abs(size.x * s.x) * 0.5f, Mathf.Abs(size.y * s.y) * 0.5f, 1e5f));
		}
	}

	public partial class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;
		internal override Shape WorldShape() { return Flat(size); }
	}

	public partial class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
		internal override Shape WorldShape()
		{
			Transform t = transform;
			Vector3 s = t.lossyScale, c = t.TransformPoint(offset);
			return Shape.Sphere(new Vector3(c.x, c.y, 0f), radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)));
		}
	}

	public partial class Rigidbody2D : Component
	{
		float massValue = 1f;
		[NonSerialized] internal Vector2 linear, force, impulse, preResponse;
		[NonSerialized] internal float angular, torque, torqueImpulse;
		[NonSerialized] internal bool sleeping;

		public Rigidbody2D() { Physics2D.bodies.Add(this); }
		public Vector2 velocity { get { return linear; } set { linear = value; sleeping = false; } }
		public float mass { get { return massValue; } set { massValue = Mathf.Max(value, 1e-7f); } }
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public float gravityScale { get; set; } = 1f;
		public RigidbodyType2D bodyType { get; set; }
		public bool isKinematic { get { return bodyType == RigidbodyType2D.Kinematic; } set { bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; } }
		public bool simulated { get; set; } = true;
		public bool freezeRotation { get; set; }
		// Moment of inertia of the body's colliders' bounding rectangle.
		public float inertia
		{
			get
			{
				// This property has only a getter and is rebuilt on each read. Unity's
				// Rigidbody2D.inertia can be set and is derived from the collider shapes. With no
				// collider on the body, the bounding rectangle is the unit box at the body's
				// position, so a mass of 1 gives 1 * (1 + 1) / 12 ≈ 0.167.
				Bounds b = new Bounds(transform.position, Vector3.one);
				bool any = false;
				foreach (Collider2D c in GetComponentsInChildren<Collider2D>()) if (c.attachedRigidbody == this) { if (any) b.Encapsulate(c.bounds); else b = c.bounds; any = true; }
				return mass * (b.size.x * b.size.x + b.size.y * b.size.y) / 12f;
			}
		}

		public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force) { sleeping = false; if (mode == ForceMode2D.Force) force += f; else impulse += f; }

		internal bool live { get { return !destroyed && simulated && gameObjectRef != null && gameObjectRef.activeInHierarchy; } }
	}

	public static partial class Physics2D
	{
		public const int DefaultRaycastLayers = -5;
		public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);
		public static bool queriesHitTriggers { get; set; } = true;
		public static bool queriesStartInColliders { get; set; } = true;

		internal static readonly List<Collider2D> colliders = new List<Collider2D>();
		internal static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
		static Physics2D() { PhysicsWorld.Hook(); }

		static IEnumerable<Collider2D> Live(int layerMask)
		{
			colliders.RemoveAll(c => c.destroyed);
			foreach (Collider2D c in colliders.ToArray())
				if (c.live && ((1 << c.gameObject.layer) & layerMask) != 0 && (queriesHitTriggers || !c.isTrigger)) yield return c;
		}

		// Nearest collider along the ray; one the ray starts in is hit at fraction 0 while queriesStartInColliders.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
		{
			RaycastHit2D best = default(RaycastHit2D);
			if (direction.sqrMagnitude < 1e-12f) return best;
			Vector3 o = origin, d = ((Vector3)direction).normalized;
			float bestT = float.PositiveInfinity;
			foreach (Collider2D c in Live(layerMask))
			{
				float z = c.transform.position.z;
				if (z < minDepth || z > maxDepth) continue;
				float t; Vector3 n; bool inside;
				if (!c.WorldShape().Raycast(o, d, 0f, out t, out n, out inside) || t > distance || (inside && !queriesStartInColliders) || t >= bestT) continue;
				bestT = t;
				best = new RaycastHit2D { m_Point = o + d * t, m_Normal = inside ? -(Vector2)d : (Vector2)n, m_Distance = t, m_Fraction = float.IsPositiveInfinity(distance) ? t : t / distance, m_Collider = c };
			}
			return best;
		}

		internal static void Integrate(float dt)
		{
			bodies.RemoveAll(b => b.destroyed);
			foreach (Rigidbody2D rb in bodies.ToArray())
			{
				if (!rb.live || rb.bodyType != RigidbodyType2D.Dynamic || rb.sleeping) { rb.force = rb.impulse = Vector2.zero; rb.torque = rb.torqueImpulse = 0f; rb.preResponse = rb.linear; continue; }
				Vector2 v = rb.linear + (gravity * rb.gravityScale + rb.force / rb.mass) * dt + rb.impulse / rb.mass;
				float inertia = rb.inertia, w = rb.angular + (inertia > 0f ? (rb.torque * dt + rb.torqueImpulse) / inertia * Mathf.Rad2Deg : 0f);
				rb.force = rb.impulse = Vector2.zero; rb.torque = rb.torqueImpulse = 0f;
				v *= Mathf.Clamp01(1f - rb.drag * dt);
				w = rb.freezeRotation ? 0f : w * Mathf.Clamp01(1f - rb.angularDrag * dt);
				rb.preResponse = v;
				Vector3 move = (Vector3)(v * dt);
				float dist = move.magnitude, first = float.PositiveInfinity;
				Vector3 normal = Vector3.zero;
				if (dist > 1e-7f)
					foreach (Collider2D own in rb.GetComponentsInChildren<Collider2D>())
					{
						if (own.isTrigger || !own.live || own.attachedRigidbody != rb) continue;
						Shape s = own.WorldShape();
						// A moving box collider is swept as a circle whose radius is its smaller
						// half extent, so the corners of a box can pass into other colliders.
						// Unity's 2D physics collides the box itself.
						if (s.box) s = Shape.Sphere(s.a, Mathf.Min(s.h.x, s.h.y));
						foreach (Collider2D c in colliders.ToArray())
						{
							// Layer pairs are checked against the 3D layer matrix in Physics.
							// Unity keeps a separate 2D matrix behind
							// Physics2D.GetIgnoreLayerCollision.
							if (c.isTrigger || !c.live || c.attachedRigidbody == rb || Physics.GetIgnoreLayerCollision(own.gameObject.layer, c.gameObject.layer)) continue;
							float t; Vector3 n;
							if (s.SweepTo(c.WorldShape(), move / dist, dist, out t, out n) && t < first) { first = t; normal = n; }
						}
					}
				if (!float.IsPositiveInfinity(first))
				{
					move = move / dist * Mathf.Max(0f, first - 0.001f);
					float into = Vector2.Dot(v, normal);
					if (into < 0f) v -= (Vector2)normal * into;
				}
				rb.linear = v; rb.angular = w;
				rb.transform.position += move;
				if (w != 0f) rb.transform.Rotate(0f, 0f, w * dt, Space.World);
			}
		}

		internal static List<PhysicsWorld.Entry> Entries()
		{
			List<PhysicsWorld.Entry> list = new List<PhysicsWorld.Entry>();
			colliders.RemoveAll(c => c.destroyed);
			foreach (Collider2D c in colliders.ToArray())
			{
				if (!c.live) continue;
				Rigidbody2D rb = c.attachedRigidbody;
				if (rb != null && !rb.live) rb = null;
				list.Add(new PhysicsWorld.Entry { col = c, body = rb, shape = c.WorldShape(), trigger = c.isTrigger, dynamic = rb != null && rb.bodyType == RigidbodyType2D.Dynamic, velocity = rb != null ? (Vector3)rb.preResponse : Vector3.zero, offset = 0.01f });
			}
			return list;
		}
	}
}
