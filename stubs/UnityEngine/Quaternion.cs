// Engine stand-in: Quaternion rotations (Euler in Unity's Z, X, Y order), computed as Unity documents it.
using System;

namespace UnityEngine
{
	[Serializable]
	public partial struct Quaternion : IEquatable<Quaternion>
	{
		public const float kEpsilon = 0.000001f;

		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public float this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return x;
					case 1: return y;
					case 2: return z;
					case 3: return w;
					default: throw new IndexOutOfRangeException("Invalid Quaternion index!");
				}
			}
			set
			{
				switch (index)
				{
					case 0: x = value; break;
					case 1: y = value; break;
					case 2: z = value; break;
					case 3: w = value; break;
					default: throw new IndexOutOfRangeException("Invalid Quaternion index!");
				}
			}
		}

		static readonly Quaternion identityQuaternion = new Quaternion(0f, 0f, 0f, 1f);
		public static Quaternion identity { get { return identityQuaternion; } }

		public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
		{
			return new Quaternion(
				lhs.w * rhs.x + lhs.x * rhs.w + lhs.y * rhs.z - lhs.z * rhs.y,
				lhs.w * rhs.y + lhs.y * rhs.w + lhs.z * rhs.x - lhs.x * rhs.z,
				lhs.w * rhs.z + lhs.z * rhs.w + lhs.x * rhs.y - lhs.y * rhs.x,
				lhs.w * rhs.w - lhs.x * rhs.x - lhs.y * rhs.y - lhs.z * rhs.z);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			float x = rotation.x * 2f;
			float y = rotation.y * 2f;
			float z = rotation.z * 2f;
			float xx = rotation.x * x;
			float yy = rotation.y * y;
			float zz = rotation.z * z;
			float xy = rotation.x * y;
			float xz = rotation.x * z;
			float yz = rotation.y * z;
			float wx = rotation.w * x;
			float wy = rotation.w * y;
			float wz = rotation.w * z;

			Vector3 res;
			res.x = (1f - (yy + zz)) * point.x + (xy - wz) * point.y + (xz + wy) * point.z;
			res.y = (xy + wz) * point.x + (1f - (xx + zz)) * point.y + (yz - wx) * point.z;
			res.z = (xz - wy) * point.x + (yz + wx) * point.y + (1f - (xx + yy)) * point.z;
			return res;
		}

		static bool IsEqualUsingDot(float dot) { return dot > 1f - kEpsilon; }

		public static bool operator ==(Quaternion lhs, Quaternion rhs) { return IsEqualUsingDot(Dot(lhs, rhs)); }
		public static bool operator !=(Quaternion lhs, Quaternion rhs) { return !(lhs == rhs); }

		public static float Dot(Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }

		public static float Angle(Quaternion a, Quaternion b)
		{
			float dot = Math.Min(Math.Abs(Dot(a, b)), 1f);
			return IsEqualUsingDot(dot) ? 0f : (float)Math.Acos(dot) * 2f * Mathf.Rad2Deg;
		}

		public static Quaternion Inverse(Quaternion rotation) { return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w); }

		public static Quaternion Normalize(Quaternion q)
		{
			float mag = (float)Math.Sqrt(Dot(q, q));
			if (mag < Mathf.Epsilon)
				return identity;
			return new Quaternion(q.x / mag, q.y / mag, q.z / mag, q.w / mag);
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float mag = axis.magnitude;
			if (mag > 0.000001f)
			{
				float half = angle * Mathf.Deg2Rad * 0.5f;
				float s = (float)Math.Sin(half) / mag;
				return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
			}
			return identity;
		}

		// Rotation about Z, then X, then Y (q = qY * qX * qZ), angles in degrees.
		public static Quaternion Euler(float x, float y, float z)
		{
			float hx = x * Mathf.Deg2Rad * 0.5f;
			float hy = y * Mathf.Deg2Rad * 0.5f;
			float hz = z * Mathf.Deg2Rad * 0.5f;
			float cX = (float)Math.Cos(hx), sX = (float)Math.Sin(hx);
			float cY = (float)Math.Cos(hy), sY = (float)Math.Sin(hy);
			float cZ = (float)Math.Cos(hz), sZ = (float)Math.Sin(hz);
			return new Quaternion(
				cY * sX * cZ + sY * cX * sZ,
				sY * cX * cZ - cY * sX * sZ,
				cY * cX * sZ - sY * sX * cZ,
				cY * cX * cZ + sY * sX * sZ);
		}

		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		public Vector3 eulerAngles
		{
			get { return MakePositive(ToEulerRad(this) * Mathf.Rad2Deg); }
			set { this = Euler(value); }
		}

		static Vector3 MakePositive(Vector3 euler)
		{
			const float negativeFlip = -0.0001f * Mathf.Rad2Deg;
			const float positiveFlip = 360f + negativeFlip;
			for (int i = 0; i < 3; i++)
			{
				if (euler[i] < negativeFlip)
					euler[i] += 360f;
				else if (euler[i] > positiveFlip)
					euler[i] -= 360f;
			}
			return euler;
		}

		// Rotation matrix R = Ry * Rx * Rz factored back into x, y, z radians (z = 0 at the poles).
		static Vector3 ToEulerRad(Quaternion q)
		{
			double qx = q.x, qy = q.y, qz = q.z, qw = q.w;
			double n = Math.Sqrt(qx * qx + qy * qy + qz * qz + qw * qw);
			if (n < Mathf.Epsilon)
				return Vector3.zero;
			qx /= n; qy /= n; qz /= n; qw /= n;
			double m00 = 1.0 - 2.0 * (qy * qy + qz * qz), m01 = 2.0 * (qx * qy - qw * qz), m02 = 2.0 * (qx * qz + qw * qy);
			double m10 = 2.0 * (qx * qy + qw * qz), m11 = 1.0 - 2.0 * (qx * qx + qz * qz), m12 = 2.0 * (qy * qz - qw * qx);
			double m22 = 1.0 - 2.0 * (qx * qx + qy * qy);

			double cosX = Math.Sqrt(m02 * m02 + m22 * m22);
			double ex, ey, ez;
			if (cosX > 1e-6)
			{
				ex = Math.Atan2(-m12, cosX);
				ey = Math.Atan2(m02, m22);
				ez = Math.Atan2(m10, m11);
			}
			else if (m12 < 0.0)
			{
				ex = Math.PI * 0.5;
				ey = Math.Atan2(m01, m00);
				ez = 0.0;
			}
			else
			{
				ex = -Math.PI * 0.5;
				ey = Math.Atan2(-m01, m00);
				ez = 0.0;
			}
			return new Vector3((float)ex + 0f, (float)ey + 0f, (float)ez + 0f);
		}

		// Shoemake's matrix -> quaternion, for the 3x3 rotation stored row by row in m[row, col].
		static Quaternion FromMatrix(float[,] m)
		{
			Quaternion q = new Quaternion();
			float trace = m[0, 0] + m[1, 1] + m[2, 2];
			if (trace > 0f)
			{
				float root = (float)Math.Sqrt(trace + 1f);
				q.w = 0.5f * root;
				root = 0.5f / root;
				q.x = (m[2, 1] - m[1, 2]) * root;
				q.y = (m[0, 2] - m[2, 0]) * root;
				q.z = (m[1, 0] - m[0, 1]) * root;
			}
			else
			{
				int i = 0;
				if (m[1, 1] > m[0, 0])
					i = 1;
				if (m[2, 2] > m[i, i])
					i = 2;
				int j = (i + 1) % 3;
				int k = (j + 1) % 3;
				float root = (float)Math.Sqrt(m[i, i] - m[j, j] - m[k, k] + 1f);
				q[i] = 0.5f * root;
				root = 0.5f / root;
				q.w = (m[k, j] - m[j, k]) * root;
				q[j] = (m[j, i] + m[i, j]) * root;
				q[k] = (m[k, i] + m[i, k]) * root;
			}
			return Normalize(q);
		}

		// Moeller-Hughes rotation matrix taking unit vector from onto unit vector to.
		static float[,] FromToMatrix(Vector3 from, Vector3 to)
		{
			float[,] m = new float[3, 3];
			Vector3 v = Vector3.Cross(from, to);
			float e = Vector3.Dot(from, to);
			float f = e < 0f ? -e : e;
			if (f > 1f - 0.000001f)
			{
				Vector3 ax = new Vector3(Math.Abs(from.x), Math.Abs(from.y), Math.Abs(from.z));
				Vector3 xv;
				if (ax.x < ax.y)
					xv = ax.x < ax.z ? new Vector3(1f, 0f, 0f) : new Vector3(0f, 0f, 1f);
				else
					xv = ax.y < ax.z ? new Vector3(0f, 1f, 0f) : new Vector3(0f, 0f, 1f);
				Vector3 u = xv - from;
				Vector3 w = xv - to;
				float c1 = 2f / Vector3.Dot(u, u);
				float c2 = 2f / Vector3.Dot(w, w);
				float c3 = c1 * c2 * Vector3.Dot(u, w);
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 3; j++)
						m[i, j] = -c1 * u[i] * u[j] - c2 * w[i] * w[j] + c3 * w[i] * u[j];
					m[i, i] += 1f;
				}
			}
			else
			{
				float h = 1f / (1f + e);
				float hvx = h * v.x;
				float hvz = h * v.z;
				float hvxy = hvx * v.y;
				float hvxz = hvx * v.z;
				float hvyz = hvz * v.y;
				m[0, 0] = e + hvx * v.x;
				m[0, 1] = hvxy - v.z;
				m[0, 2] = hvxz + v.y;
				m[1, 0] = hvxy + v.z;
				m[1, 1] = e + h * v.y * v.y;
				m[1, 2] = hvyz - v.x;
				m[2, 0] = hvxz - v.y;
				m[2, 1] = hvyz + v.x;
				m[2, 2] = e + hvz * v.z;
			}
			return m;
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 from = fromDirection.normalized;
			Vector3 to = toDirection.normalized;
			if (from.sqrMagnitude == 0f || to.sqrMagnitude == 0f)
				return identity;
			return FromMatrix(FromToMatrix(from, to));
		}

		public static Quaternion LookRotation(Vector3 forward) { return LookRotation(forward, Vector3.up); }

		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			float mag = forward.magnitude;
			if (mag < Vector3.kEpsilon)
			{
				Debug.Log("Look rotation viewing vector is zero");
				return identity;
			}
			Vector3 z = forward / mag;
			Vector3 x = Vector3.Cross(upwards, z);
			mag = x.magnitude;
			if (mag < Vector3.kEpsilon)
				return FromMatrix(FromToMatrix(Vector3.forward, z));
			x /= mag;
			Vector3 y = Vector3.Cross(z, x);
			float[,] m = new float[3, 3];
			for (int i = 0; i < 3; i++)
			{
				m[i, 0] = x[i];
				m[i, 1] = y[i];
				m[i, 2] = z[i];
			}
			return FromMatrix(m);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return SlerpUnclamped(a, b, Mathf.Clamp01(t)); }

		public static Quaternion SlerpUnclamped(Quaternion a, Quaternion b, float t)
		{
			float dot = Dot(a, b);
			if (dot < 0f)
			{
				dot = -dot;
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
			}
			if (dot < 0.95f)
			{
				float angle = (float)Math.Acos(dot);
				float sinadiv = 1f / (float)Math.Sin(angle);
				float sinat = (float)Math.Sin(angle * t);
				float sinaomt = (float)Math.Sin(angle * (1f - t));
				return new Quaternion(
					(a.x * sinaomt + b.x * sinat) * sinadiv,
					(a.y * sinaomt + b.y * sinat) * sinadiv,
					(a.z * sinaomt + b.z * sinat) * sinadiv,
					(a.w * sinaomt + b.w * sinat) * sinadiv);
			}
			return LerpUnclamped(a, b, t);
		}

		public static Quaternion LerpUnclamped(Quaternion a, Quaternion b, float t)
		{
			Quaternion r;
			if (Dot(a, b) < 0f)
				r = new Quaternion(a.x + t * (-b.x - a.x), a.y + t * (-b.y - a.y), a.z + t * (-b.z - a.z), a.w + t * (-b.w - a.w));
			else
				r = new Quaternion(a.x + t * (b.x - a.x), a.y + t * (b.y - a.y), a.z + t * (b.z - a.z), a.w + t * (b.w - a.w));
			return Normalize(r);
		}

		public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float angle = Angle(from, to);
			if (angle == 0f)
				return to;
			return SlerpUnclamped(from, to, Math.Min(1f, maxDegreesDelta / angle));
		}

		public override bool Equals(object other) { return other is Quaternion && Equals((Quaternion)other); }
		public bool Equals(Quaternion other) { return x == other.x && y == other.y && z == other.z && w == other.w; }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1); }

		public override string ToString() { return ToString("F1"); }

		public string ToString(string format)
		{
			return "(" + Mathf.FormatFloat(x, format) + ", " + Mathf.FormatFloat(y, format) + ", " + Mathf.FormatFloat(z, format) + ", " + Mathf.FormatFloat(w, format) + ")";
		}
	}
}
