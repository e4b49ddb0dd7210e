// Engine stand-in: the geometry under the physics queries (rays, sweeps, overlaps of spheres, capsules and oriented boxes).
using System;

namespace UnityEngine
{
	// A collider in world space: a segment core (a..b, a point for a sphere) grown by r, or an oriented box (centre a, rotation q, half extents h).
	internal struct Shape
	{
		public bool box;
		public Vector3 a, b, h;
		public Quaternion q;
		public float r;

		public static Shape Sphere(Vector3 c, float r) { return new Shape { a = c, b = c, r = r, q = Quaternion.identity }; }
		public static Shape Capsule(Vector3 a, Vector3 b, float r) { return new Shape { a = a, b = b, r = r, q = Quaternion.identity }; }
		public static Shape Box(Vector3 c, Quaternion q, Vector3 h) { return new Shape { box = true, a = c, b = c, q = q, h = h }; }

		public Vector3 center { get { return (a + b) * 0.5f; } }
		public float boundRadius { get { return box ? h.magnitude : (a - b).magnitude * 0.5f + r; } }
		// Radius of the largest sphere around the centre that stays inside the shape.
		public float innerRadius { get { return box ? Mathf.Min(h.x, h.y, h.z) : r; } }

		public Bounds bounds
		{
			get
			{
				if (!box) { Bounds s = new Bounds(a, Vector3.one * (2f * r)); s.Encapsulate(new Bounds(b, Vector3.one * (2f * r))); return s; }
				Vector3 e = Vector3.zero;
				for (int i = 0; i < 3; i++) { Vector3 ax = Axis(i) * h[i]; e += new Vector3(Mathf.Abs(ax.x), Mathf.Abs(ax.y), Mathf.Abs(ax.z)); }
				return new Bounds(a, e * 2f);
			}
		}

		public Vector3 Axis(int i) { return q * (i == 0 ? Vector3.right : i == 1 ? Vector3.up : Vector3.forward); }

		// Nearest point of the core (segment or solid box) to p.
		public Vector3 CorePoint(Vector3 p)
		{
			if (!box) return Geo.OnSegment(a, b, p);
			Vector3 l = Quaternion.Inverse(q) * (p - a);
			return a + q * new Vector3(Mathf.Clamp(l.x, -h.x, h.x), Mathf.Clamp(l.y, -h.y, h.y), Mathf.Clamp(l.z, -h.z, h.z));
		}

		public Vector3 ClosestPoint(Vector3 p)
		{
			Vector3 c = CorePoint(p), d = p - c;
			return d.magnitude <= r ? p : c + d.normalized * r;
		}

		// First entry of the ray o + d t (d unit) into the shape grown by grow; inside when o already lies in it (t = 0).
		public bool Raycast(Vector3 o, Vector3 d, float grow, out float t, out Vector3 normal, out bool inside)
		{
			t = 0f; normal = -d; inside = false;
			if (box)
			{
				Quaternion iq = Quaternion.Inverse(q);
				Vector3 lo = iq * (o - a), ld = iq * d, e = h + Vector3.one * grow;
				float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
				int axis = -1;
				for (int i = 0; i < 3; i++)
				{
					if (Mathf.Abs(ld[i]) < 1e-9f) { if (Mathf.Abs(lo[i]) > e[i]) return false; continue; }
					float t1 = (-e[i] - lo[i]) / ld[i], t2 = (e[i] - lo[i]) / ld[i];
					if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
					if (t1 > tmin) { tmin = t1; axis = i; }
					if (t2 < tmax) tmax = t2;
					if (tmin > tmax) return false;
				}
				if (tmax < 0f) return false;
				if (tmin <= 0f || axis < 0) { inside = true; return true; }
				Vector3 n = Vector3.zero;
				n[axis] = -Mathf.Sign(ld[axis]);
				t = tmin; normal = q * n;
				return true;
			}
			float rr = r + grow;
			if ((o - Geo.OnSegment(a, b, o)).sqrMagnitude <= rr * rr) { inside = true; return true; }
			float best = float.PositiveInfinity;
			Geo.SphereEntry(o, d, a, rr, ref best);
			Geo.SphereEntry(o, d, b, rr, ref best);
			Vector3 ba = b - a, oa = o - a;
			float baba = Vector3.Dot(ba, ba), bard = Vector3.Dot(ba, d), baoa = Vector3.Dot(ba, oa);
			float A = baba - bard * bard;
			if (baba > 1e-12f && A > 1e-9f)
			{
				float B = baba * Vector3.Dot(d, oa) - baoa * bard, C = baba * Vector3.Dot(oa, oa) - baoa * baoa - rr * rr * baba, disc = B * B - A * C;
				if (disc >= 0f)
				{
					float tc = (-B - Mathf.Sqrt(disc)) / A, y = baoa + tc * bard;
					if (tc >= 0f && y > 0f && y < baba && tc < best) best = tc;
				}
			}
			if (float.IsPositiveInfinity(best)) return false;
			t = best;
			Vector3 p = o + d * t;
			normal = (p - Geo.OnSegment(a, b, p)).normalized;
			return true;
		}

		// Signed gap between two shapes (<= 0 when they touch or overlap), a contact point and the normal pointing from other to this.
		public float Gap(Shape other, out Vector3 point, out Vector3 normal)
		{
			if (box && other.box) return BoxGap(other, out point, out normal);
			if (box) { float g = other.Gap(this, out point, out normal); normal = -normal; return g; }
			Vector3 p, c;
			if (!other.box) Geo.SegmentSegment(a, b, other.a, other.b, out p, out c);
			else
			{
				// Alternating projections between the segment and the box converge on their nearest points.
				p = Geo.OnSegment(a, b, other.a);
				c = other.CorePoint(p);
				for (int i = 0; i < 8; i++) { p = Geo.OnSegment(a, b, c); c = other.CorePoint(p); }
			}
			Vector3 d = p - c;
			float dist = d.magnitude;
			normal = dist > 1e-6f ? d / dist : Geo.Dir(center - other.center);
			if (dist <= 1e-6f && other.box) { point = p; return -r; }
			point = (p - normal * r + c + normal * other.r) * 0.5f;
			return dist - r - other.r;
		}

		// Distance this sphere or capsule travels along dir (unit) before meeting o, within dist; false when it misses or already sinks into o.
		public bool SweepTo(Shape o, Vector3 dir, float dist, out float t, out Vector3 normal)
		{
			t = float.PositiveInfinity; normal = -dir;
			Vector3 p, n;
			if (Gap(o, out p, out n) < -0.005f) return false;
			foreach (Vector3 from in a == b ? new[] { a } : new[] { a, center, b })
			{
				float ti; bool inside;
				if (!o.Raycast(from, dir, r, out ti, out n, out inside)) continue;
				if (inside) { ti = 0f; n = -dir; }
				if (ti <= dist && ti < t) { t = ti; normal = n; }
			}
			return t <= dist;
		}

		float BoxGap(Shape o, out Vector3 point, out Vector3 normal)
		{
			Vector3 t = a - o.a;
			float best = float.NegativeInfinity;
			normal = Vector3.up;
			for (int i = 0; i < 15; i++)
			{
				Vector3 l = i < 3 ? Axis(i) : i < 6 ? o.Axis(i - 3) : Vector3.Cross(Axis((i - 6) / 3), o.Axis((i - 6) % 3));
				if (l.sqrMagnitude < 1e-8f) continue;
				l.Normalize();
				float ra = 0f, rb = 0f;
				for (int k = 0; k < 3; k++) { ra += h[k] * Mathf.Abs(Vector3.Dot(Axis(k), l)); rb += o.h[k] * Mathf.Abs(Vector3.Dot(o.Axis(k), l)); }
				float sep = Mathf.Abs(Vector3.Dot(t, l)) - ra - rb;
				if (sep > best) { best = sep; normal = Vector3.Dot(t, l) >= 0f ? l : -l; }
			}
			point = (CorePoint(o.a) + o.CorePoint(a)) * 0.5f;
			return best;
		}
	}

	internal static class Geo
	{
		public static Vector3 Dir(Vector3 v) { return v.sqrMagnitude > 1e-12f ? v.normalized : Vector3.up; }

		public static Vector3 OnSegment(Vector3 a, Vector3 b, Vector3 p)
		{
			Vector3 ab = b - a;
			float l = ab.sqrMagnitude;
			return l < 1e-12f ? a : a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / l);
		}

		public static void SphereEntry(Vector3 o, Vector3 d, Vector3 c, float r, ref float best)
		{
			Vector3 m = o - c;
			float b = Vector3.Dot(m, d), cc = Vector3.Dot(m, m) - r * r;
			if (cc > 0f && b > 0f) return;
			float disc = b * b - cc;
			if (disc < 0f) return;
			float t = -b - Mathf.Sqrt(disc);
			if (t >= 0f && t < best) best = t;
		}

		// Nearest points of segments p1..q1 and p2..q2.
		public static void SegmentSegment(Vector3 p1, Vector3 q1, Vector3 p2, Vector3 q2, out Vector3 c1, out Vector3 c2)
		{
			Vector3 d1 = q1 - p1, d2 = q2 - p2, r = p1 - p2;
			float a = Vector3.Dot(d1, d1), e = Vector3.Dot(d2, d2), f = Vector3.Dot(d2, r), s, t;
			if (a <= 1e-12f && e <= 1e-12f) { c1 = p1; c2 = p2; return; }
			if (a <= 1e-12f) { s = 0f; t = Mathf.Clamp01(f / e); }
			else
			{
				float c = Vector3.Dot(d1, r);
				if (e <= 1e-12f) { t = 0f; s = Mathf.Clamp01(-c / a); }
				else
				{
					float b = Vector3.Dot(d1, d2), denom = a * e - b * b;
					s = denom > 1e-12f ? Mathf.Clamp01((b * f - c * e) / denom) : 0f;
					t = (b * s + f) / e;
					if (t < 0f) { t = 0f; s = Mathf.Clamp01(-c / a); }
					else if (t > 1f) { t = 1f; s = Mathf.Clamp01((b - c) / a); }
				}
			}
			c1 = p1 + d1 * s; c2 = p2 + d2 * t;
		}
	}
}
