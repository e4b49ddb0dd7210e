// Engine stand-in: 3D colliders (box, sphere, capsule, mesh by its bounds) and the character controller.
using System;
using System.Reflection;

namespace UnityEngine
{
	public enum CollisionFlags { None = 0, Sides = 1, CollidedSides = 1, Above = 2, CollidedAbove = 2, Below = 4, CollidedBelow = 4 }

	public partial class Collider : Component
	{
		bool enabledFlag = true;
		public Collider() { Physics.Register(this); }

		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; } }
		public bool isTrigger { get; set; }
		public float contactOffset { get; set; } = 0.01f;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentRef)
					foreach (Component c in t.gameObjectRef.components) if (c is Rigidbody && !c.destroyed) return (Rigidbody)c;
				return null;
			}
		}
		public Bounds bounds { get { return live ? WorldShape().bounds : new Bounds(); } }
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			float t; Vector3 n; bool inside;
			if (!live || !WorldShape().Raycast(ray.origin, ray.direction, 0f, out t, out n, out inside) || inside || t > maxDistance) return false;
			hitInfo = new RaycastHit { m_Point = ray.GetPoint(t), m_Normal = n, m_Distance = t, m_Collider = this };
			return true;
		}

		internal bool live { get { return !destroyed && enabledFlag && gameObjectRef != null && gameObjectRef.activeInHierarchy; } }
		// Without a shape of its own a collider is a unit box on its transform.
		internal virtual Shape WorldShape() { return UnitBox(Vector3.zero, Vector3.one); }
		internal Shape UnitBox(Vector3 center, Vector3 size)
		{
			Transform t = transform;
			Vector3 s = Vector3.Scale(size, t.lossyScale);
			return Shape.Box(t.TransformPoint(center), t.rotation, new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)) * 0.5f);
		}
		internal Shape CapsuleShape(Vector3 center, float radius, float height, int direction)
		{
			Transform t = transform;
			Vector3 s = t.lossyScale, axis = direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up;
			float r = 0f;
			for (int i = 0; i < 3; i++) if (i != direction) r = Mathf.Max(r, Mathf.Abs(s[i]));
			r *= radius;
			float half = Mathf.Max(0f, height * Mathf.Abs(s[direction]) * 0.5f - r);
			Vector3 c = t.TransformPoint(center), w = t.rotation * axis * half;
			return Shape.Capsule(c + w, c - w, r);
		}
	}

	public partial class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;
		internal override Shape WorldShape() { return UnitBox(center, size); }
	}

	public partial class SphereCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float radius { get; set; } = 0.5f;
		internal override Shape WorldShape()
		{
			Vector3 s = transform.lossyScale;
			return Shape.Sphere(transform.TransformPoint(center), radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)));
		}
	}

	public partial class CharacterController : Collider
	{
		public CharacterController() { PhysicsWorld.Hook(); }
		public Vector3 center { get; set; } = Vector3.zero;
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public float minMoveDistance { get; set; } = 0.001f;
		public Vector3 velocity { get; private set; }
		public bool isGrounded { get; private set; }
		public CollisionFlags collisionFlags { get; private set; }
		internal override Shape WorldShape() { return CapsuleShape(center, radius, height, 1); }

		// Sweeps the capsule along motion, stops at non-trigger colliders and slides along them (three passes).
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 start = transform.position;
			CollisionFlags flags = CollisionFlags.None;
			Vector3 left = motion;
			// Unlike Unity's controller, this Move has no step offset, slope limit or skin width
			// and sends no OnControllerColliderHit message. It only sweeps the capsule, stops it
			// 0.001 short of the hit, and slides the rest of the motion along the hit plane, for
			// up to three passes.
			for (int pass = 0; pass < 3 && left.magnitude > minMoveDistance; pass++)
			{
				Shape s = WorldShape();
				float dist = left.magnitude;
				Vector3 dir = left / dist;
				RaycastHit hit;
				if (!Physics.Sweep(s, dir, dist, this, out hit)) { transform.position += left; break; }
				transform.position += dir * Mathf.Max(0f, hit.distance - 0.001f);
				flags |= hit.normal.y > 0.7f ? CollisionFlags.Below : hit.normal.y < -0.7f ? CollisionFlags.Above : CollisionFlags.Sides;
				left = Vector3.ProjectOnPlane(dir * (dist - hit.distance), hit.normal);
			}
			collisionFlags = flags;
			isGrounded = (flags & CollisionFlags.Below) != 0;
			velocity = Time.deltaTime > 0f ? (transform.position - start) / Time.deltaTime : Vector3.zero;
			return flags;
		}
	}
}
