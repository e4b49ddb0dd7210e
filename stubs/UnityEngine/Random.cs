// Engine stand-in: Random (seedable, repeatable; default seed 0), computed as Unity documents it.
using System;

namespace UnityEngine
{
	public static partial class Random
	{
		static int s_Seed;
		static System.Random s_Rng = new System.Random(0);

		public static void InitState(int seed)
		{
			s_Seed = seed;
			s_Rng = new System.Random(seed);
		}

		public static int seed
		{
			get { return s_Seed; }
			set { InitState(value); }
		}

		// 0..1, both ends included (23-bit resolution, as Unity's generator gives).
		public static float value { get { return s_Rng.Next(0, 0x800000) / 8388607f; } }

		public static float Range(float minInclusive, float maxInclusive)
		{
			float t = value;
			return minInclusive + (maxInclusive - minInclusive) * t;
		}

		public static int Range(int minInclusive, int maxExclusive)
		{
			if (minInclusive < maxExclusive)
				return (int)(minInclusive + s_Rng.NextInt64((long)maxExclusive - minInclusive));
			if (minInclusive > maxExclusive)
				return (int)(minInclusive - s_Rng.NextInt64((long)minInclusive - maxExclusive));
			return minInclusive;
		}

		public static Vector3 onUnitSphere
		{
			get
			{
				float z = Range(-1f, 1f);
				float a = Range(0f, 2f * Mathf.PI);
				float r = (float)Math.Sqrt(1f - z * z);
				return new Vector3(r * (float)Math.Cos(a), r * (float)Math.Sin(a), z);
			}
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v = onUnitSphere;
				return v * (float)Math.Pow(value, 1.0 / 3.0);
			}
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				float theta = Range(0f, 2f * Mathf.PI);
				float radius = (float)Math.Sqrt(value);
				return new Vector2(radius * (float)Math.Cos(theta), radius * (float)Math.Sin(theta));
			}
		}

		public static Quaternion rotation
		{
			get
			{
				Quaternion q = new Quaternion(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				return Quaternion.Normalize(q);
			}
		}

		public static Quaternion rotationUniform
		{
			get
			{
				float u1 = value;
				float u2 = value;
				float u3 = value;
				float u1Sqrt = (float)Math.Sqrt(u1);
				float u1M1Sqrt = (float)Math.Sqrt(1f - u1);
				float a2 = 2f * Mathf.PI * u2;
				float a3 = 2f * Mathf.PI * u3;
				return new Quaternion(u1M1Sqrt * (float)Math.Sin(a2), u1M1Sqrt * (float)Math.Cos(a2), u1Sqrt * (float)Math.Sin(a3), u1Sqrt * (float)Math.Cos(a3));
			}
		}
	}
}
