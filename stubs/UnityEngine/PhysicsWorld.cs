// Engine stand-in: the fixed-step simulation: integrates rigid bodies, stops them at what they hit, and sends the trigger and collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class PhysicsWorld
	{
		// A collider as the contact pass sees it this step (3D or 2D).
		internal struct Entry { public Component col, body; public Shape shape; public bool trigger, dynamic; public Vector3 velocity; public float offset; }
		class Contact { public Entry a, b; public Vector3 point, normal; public float gap; }

		static readonly List<Rigidbody> bodies = new List<Rigidbody>();
		static Dictionary<long, Contact> contacts3D = new Dictionary<long, Contact>(), contacts2D = new Dictionary<long, Contact>();

		static PhysicsWorld() { EngineHost.AfterFixedStep += Step; }
		internal static void Register(Rigidbody rb) { bodies.Add(rb); }
		internal static void Hook() { }

		static void Step()
		{
			float dt = Time.fixedDeltaTime;
			bodies.RemoveAll(b => b.destroyed);
			foreach (Rigidbody rb in bodies.ToArray()) if (rb.live) Integrate(rb, dt);
			Physics2D.Integrate(dt);
			contacts3D = Contacts(Entries3D(), contacts3D, "", (a, b) => Physics.Collides((Collider)a, (Collider)b));
			// 2D pairs only ever raise OnTrigger…2D messages, because Notify builds collision
			// messages for 3D pairs alone. Unity also sends OnCollisionEnter2D, OnCollisionStay2D
			// and OnCollisionExit2D between solid 2D colliders.
			contacts2D = Contacts(Physics2D.Entries(), contacts2D, "2D", (a, b) => !Physics.GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer));
		}

		static void Integrate(Rigidbody rb, float dt)
		{
			Transform t = rb.transform;
			if (rb.hasMovePos) { t.position = rb.movePos; rb.hasMovePos = false; }
			if (rb.hasMoveRot) { t.rotation = rb.moveRot; rb.hasMoveRot = false; }
			if (rb.isKinematic || rb.sleeping) { Clear(rb); rb.preResponse = rb.linear; return; }
			float m = rb.mass;
			Vector3 v = rb.linear + ((rb.useGravity ? Physics.gravity : Vector3.zero) + rb.force / m + rb.accel) * dt + rb.impulse / m + rb.dv;
			Vector3 w = rb.angular + rb.InverseInertia(rb.torque * dt + rb.torqueImpulse) + rb.angAccel * dt + rb.angDv;
			Clear(rb);
			v *= Mathf.Clamp01(1f - rb.drag * dt);
			w *= Mathf.Clamp01(1f - rb.angularDrag * dt);
			if (w.magnitude > rb.maxAngularVelocity) w = w.normalized * rb.maxAngularVelocity;
			RigidbodyConstraints k = rb.constraints;
			for (int i = 0; i < 3; i++)
			{
				if ((k & (RigidbodyConstraints)(2 << i)) != 0) v[i] = 0f;
				if ((k & (RigidbodyConstraints)(16 << i)) != 0) w[i] = 0f;
			}
			Vector3 move = v * dt;
			rb.preResponse = v;
			if (rb.detectCollisions && move.sqrMagnitude > 1e-14f)
			{
				// Each solid collider of the body sweeps its inner sphere (a capsule its own core), so a fast body cannot pass through what it meets.
				float dist = move.magnitude;
				Vector3 dir = move / dist;
				RaycastHit first = default(RaycastHit);
				first.m_Distance = float.PositiveInfinity;
				foreach (Collider c in rb.GetComponentsInChildren<Collider>())
				{
					if (c.isTrigger || !c.live || c.attachedRigidbody != rb) continue;
					Shape s = c.WorldShape();
					if (s.box) s = Shape.Sphere(s.a, s.innerRadius);
					RaycastHit hit;
					if (Physics.Sweep(s, dir, dist, c, out hit) && hit.m_Distance < first.m_Distance) first = hit;
				}
				if (first.m_Collider != null)
				{
					// Unity resolves contacts with impulses on both bodies, with bounce and
					// friction from physic materials. Here a hit only stops this body just short
					// of the first collider it meets and removes its velocity into the hit normal.
					// The body it meets is not pushed.
					move = dir * Mathf.Max(0f, first.m_Distance - 0.001f);
					float into = Vector3.Dot(v, first.m_Normal);
					if (into < 0f) v -= first.m_Normal * into;
				}
			}
			rb.linear = v; rb.angular = w;
			t.position += move;
			if (w.sqrMagnitude > 1e-14f)
			{
				Vector3 com = rb.worldCenterOfMass;
				t.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w.normalized) * t.rotation;
				t.position += com - rb.worldCenterOfMass;
			}
		}

		static void Clear(Rigidbody rb) { rb.force = rb.impulse = rb.accel = rb.dv = rb.torque = rb.torqueImpulse = rb.angAccel = rb.angDv = Vector3.zero; }

		static List<Entry> Entries3D()
		{
			List<Entry> list = new List<Entry>();
			Physics.colliders.RemoveAll(c => c.destroyed);
			foreach (Collider c in Physics.colliders.ToArray())
			{
				if (!c.live) continue;
				Rigidbody rb = c.attachedRigidbody;
				if (rb != null && !rb.detectCollisions) continue;
				// A character controller meets triggers like a kinematic body of its own.
				list.Add(new Entry { col = c, body = c is CharacterController ? (Component)c : rb, shape = c.WorldShape(), trigger = c.isTrigger, dynamic = rb != null && rb.dynamic, velocity = rb != null ? rb.preResponse : Vector3.zero, offset = c.contactOffset });
			}
			return list;
		}

		// Pairs where a body takes part (a moving one unless a trigger is involved) that touch now; Enter, Stay and Exit follow from the last step's pairs.
		static Dictionary<long, Contact> Contacts(List<Entry> entries, Dictionary<long, Contact> previous, string suffix, Func<Component, Component, bool> collides)
		{
			Dictionary<long, Contact> now = new Dictionary<long, Contact>();
			for (int i = 0; i < entries.Count; i++)
			{
				Entry a = entries[i];
				if (a.body == null) continue;
				for (int j = 0; j < entries.Count; j++)
				{
					Entry b = entries[j];
					if (i == j || (b.body != null && j < i) || a.body == b.body) continue;
					bool trigger = a.trigger || b.trigger;
					if (!trigger && !a.dynamic && !b.dynamic) continue;
					float reach = a.offset + b.offset;
					if ((a.shape.center - b.shape.center).magnitude > a.shape.boundRadius + b.shape.boundRadius + reach || !collides(a.col, b.col)) continue;
					Vector3 p, n;
					float gap = a.shape.Gap(b.shape, out p, out n);
					if (gap <= reach) now[Physics.PairKey(a.col, b.col)] = new Contact { a = a, b = b, point = p, normal = n, gap = gap };
				}
			}
			foreach (KeyValuePair<long, Contact> pair in now)
			{
				Contact old;
				bool stays = previous.TryGetValue(pair.Key, out old) && old.a.trigger == pair.Value.a.trigger && old.b.trigger == pair.Value.b.trigger;
				Notify(pair.Value, stays ? "Stay" : "Enter", suffix);
			}
			foreach (KeyValuePair<long, Contact> pair in previous)
				if (!now.ContainsKey(pair.Key) && Live(pair.Value.a.col) && Live(pair.Value.b.col)) Notify(pair.Value, "Exit", suffix);
			return now;
		}

		static bool Live(Component c) { return c is Collider ? ((Collider)c).live : ((Collider2D)c).live; }

		static void Notify(Contact c, string phase, string suffix)
		{
			if (c.a.trigger || c.b.trigger)
			{
				Send(c.a, "OnTrigger" + phase + suffix, c.b.col);
				Send(c.b, "OnTrigger" + phase + suffix, c.a.col);
			}
			else if (suffix == "")
			{
				Send(c.a, "OnCollision" + phase, MakeCollision(c.a, c.b, c.point, c.normal, c.gap));
				Send(c.b, "OnCollision" + phase, MakeCollision(c.b, c.a, c.point, -c.normal, c.gap));
			}
		}

		static Collision MakeCollision(Entry self, Entry other, Vector3 point, Vector3 normal, float gap)
		{
			ContactPoint cp = new ContactPoint { m_Point = point, m_Normal = normal, m_This = (Collider)self.col, m_Other = (Collider)other.col, m_Separation = gap };
			Rigidbody rb = self.body as Rigidbody;
			Vector3 rel = other.velocity - self.velocity;
			// The impulse is estimated as the relative speed along the normal times this body's
			// mass, or zero without a Rigidbody. Unity reports the impulse its solver applied. The
			// collision here also carries a single contact point, where Unity can report several.
			return new Collision { collider = (Collider)other.col, relativeVelocity = rel, impulse = normal * Mathf.Abs(Vector3.Dot(rel, normal)) * (rb != null ? rb.mass : 0f), m_Contacts = new[] { cp } };
		}

		// To the scripts on the collider's object, and on its body's object when the collider sits on a child (disabled scripts too, as in Unity).
		static void Send(Entry e, string message, object arg)
		{
			SendTo(e.col.gameObject, message, arg);
			if (e.body != null && e.body.gameObject != e.col.gameObject) SendTo(e.body.gameObject, message, arg);
		}

		static void SendTo(GameObject go, string message, object arg)
		{
			if (go == null) return;
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour && !c.destroyed) EngineHost.SendMessageTo(c, message, arg);
		}
	}
}
