// Engine stand-in: Random (seedable, repeatable; default seed 0), computed as Unity documents it.
using System;

namespace UnityEngine
{
	public static partial class Random
	{
		static int s_Seed;
		/// <summary>
		/// Values come from System.Random, so a given seed yields other numbers than Unity's
		/// xorshift generator does.
		/// </summary>
		static System.Random s_Rng = new System.Random(0);

		public static void InitState(int seed)
		{
			s_Seed = seed;
			s_Rng = new System.Random(seed);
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
	}
}
