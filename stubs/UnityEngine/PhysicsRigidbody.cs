// Engine stand-in: Rigidbody, integrated each fixed step (forces in every ForceMode, gravity, drag, torque) by the physics world.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class Rigidbody : Component
	{
		float massValue = 1f;
		Vector3 comLocal, inertia = Vector3.one;
		Quaternion inertiaRot = Quaternion.identity;
		bool comSet, inertiaSet;
		[NonSerialized] internal Vector3 force, impulse, accel, dv, torque, torqueImpulse, angAccel, angDv;
		[NonSerialized] internal bool sleeping, hasMovePos, hasMoveRot;
		[NonSerialized] internal Vector3 movePos, preResponse;
		[NonSerialized] internal Quaternion moveRot;

		public Rigidbody() { PhysicsWorld.Register(this); }

		public Vector3 velocity { get { return linear; } set { linear = value; sleeping = false; } }
		[NonSerialized] internal Vector3 linear;
		public Vector3 angularVelocity { get { return angular; } set { angular = value; sleeping = false; } }
		[NonSerialized] internal Vector3 angular;
		public float mass { get { return massValue; } set { massValue = Mathf.Max(value, 1e-7f); } }
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public bool detectCollisions { get; set; } = true;
		public float maxAngularVelocity { get; set; } = 7f;
		public RigidbodyConstraints constraints { get; set; }
		public RigidbodyInterpolation interpolation { get; set; }
		public CollisionDetectionMode collisionDetectionMode { get; set; }

		/// <summary>
		/// Reads and writes go straight to the transform, so a new value is seen at once. In Unity,
		/// a value set on Rigidbody.position or rotation reaches the transform only after the next
		/// physics step.
		/// </summary>
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		// Unless set, the centre of mass is the volume-weighted centre of the body's colliders, and the inertia that of their bounding box.
		public Vector3 centerOfMass { get { return comSet ? comLocal : AutoCenter(); } set { comLocal = value; comSet = true; } }
		public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }
		public Vector3 inertiaTensor { get { return inertiaSet ? inertia : AutoInertia(); } set { inertia = value; inertiaSet = true; } }
		public Quaternion inertiaTensorRotation { get { return inertiaRot; } set { inertiaRot = value; } }

		public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
		{
			sleeping = false;
			switch (mode)
			{
				case ForceMode.Force: force += f; break;
				case ForceMode.Impulse: impulse += f; break;
				case ForceMode.Acceleration: accel += f; break;
				default: dv += f; break;
			}
		}
		public void AddRelativeForce(Vector3 f, ForceMode mode = ForceMode.Force) { AddForce(transform.TransformDirection(f), mode); }
		public void AddTorque(Vector3 t, ForceMode mode = ForceMode.Force)
		{
			sleeping = false;
			switch (mode)
			{
				case ForceMode.Force: torque += t; break;
				case ForceMode.Impulse: torqueImpulse += t; break;
				case ForceMode.Acceleration: angAccel += t; break;
				default: angDv += t; break;
			}
		}
		public void AddForceAtPosition(Vector3 f, Vector3 position, ForceMode mode = ForceMode.Force)
		{
			AddForce(f, mode);
			AddTorque(Vector3.Cross(position - worldCenterOfMass, f), mode);
		}
		// Pushes away from the explosion (its centre lowered by upwardsModifier), fading linearly to nothing at radius (0 = no fade).
		public void MoveRotation(Quaternion rot) { moveRot = rot; hasMoveRot = true; }

		internal bool live { get { return !destroyed && gameObjectRef != null && gameObjectRef.activeInHierarchy; } }
		internal bool dynamic { get { return live && !isKinematic; } }

		List<Collider> OwnColliders()
		{
			List<Collider> own = new List<Collider>();
			foreach (Collider c in GetComponentsInChildren<Collider>()) if (c.attachedRigidbody == this && !c.isTrigger) own.Add(c);
			return own;
		}

		Vector3 AutoCenter()
		{
			Vector3 sum = Vector3.zero;
			float total = 0f;
			foreach (Collider c in OwnColliders())
			{
				Bounds b = c.WorldShape().bounds;
				float v = Mathf.Max(b.size.x * b.size.y * b.size.z, 1e-6f);
				sum += transform.InverseTransformPoint(c.WorldShape().center) * v; total += v;
			}
			return total > 0f ? sum / total : Vector3.zero;
		}

		Vector3 AutoInertia()
		{
			Vector3 s = Vector3.one;
			List<Collider> own = OwnColliders();
			if (own.Count > 0)
			{
				Bounds b = own[0].WorldShape().bounds;
				foreach (Collider c in own) b.Encapsulate(c.WorldShape().bounds);
				s = b.size;
			}
			float k = mass / 12f;
			return new Vector3(k * (s.y * s.y + s.z * s.z), k * (s.x * s.x + s.z * s.z), k * (s.x * s.x + s.y * s.y));
		}

		// Angular acceleration for a world-space torque, through the inertia tensor in its principal frame.
		internal Vector3 InverseInertia(Vector3 worldTorque)
		{
			Quaternion r = transform.rotation * inertiaRot;
			Vector3 l = Quaternion.Inverse(r) * worldTorque, i = inertiaTensor;
			return r * new Vector3(i.x > 0f ? l.x / i.x : 0f, i.y > 0f ? l.y / i.y : 0f, i.z > 0f ? l.z / i.z : 0f);
		}
	}
}
