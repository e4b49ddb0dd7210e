// Engine stand-in: lights, fog and ambient settings keep their state; a terrain answers heights from its height map.
using System;

namespace UnityEngine
{
	public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }
	public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }

	public partial class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public float intensity { get; set; } = 1f;
	}

	public static partial class RenderSettings
	{
		static RenderSettings() { Reset(); }
		// Back to a new scene's settings (EngineHost.Reset).
		internal static void Reset()
		{
			fog = false; fogStartDistance = 0f; skybox = null; sun = null;
			fogColor = new Color(0.5f, 0.5f, 0.5f, 1f); fogDensity = 0.01f; fogMode = FogMode.ExponentialSquared; fogEndDistance = 300f; ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f); ambientIntensity = 1f; reflectionIntensity = 1f; haloStrength = 0.5f; flareStrength = 1f;
		}
		public static bool fog { get; set; }
		public static Color fogColor { get; set; }
		public static float fogDensity { get; set; }
		public static FogMode fogMode { get; set; }
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; }
		public static Color ambientLight { get; set; }
		public static float ambientIntensity { get; set; }
		public static float reflectionIntensity { get; set; }
		public static float haloStrength { get; set; }
		public static float flareStrength { get; set; }
		public static Material skybox { get; set; }
		public static Light sun { get; set; }
	}

	// Heights are normalized 0..1, indexed [y, x] with y along the terrain's z, scaled by size.y.
	public partial class TerrainData : Object
	{
		int res = 33;
		float[] heights = new float[33 * 33];
		Vector3 terrainSize = new Vector3(1000f, 600f, 1000f);

		public Vector3 size { get { return terrainSize; } set { terrainSize = value; } }
		float At(int x, int y) { return heights[Mathf.Clamp(y, 0, res - 1) * res + Mathf.Clamp(x, 0, res - 1)]; }
		// Bilinear height at normalized coordinates, in world units above the terrain's base.
		public float GetInterpolatedHeight(float u, float v)
		{
			float fx = Mathf.Clamp01(u) * (res - 1), fy = Mathf.Clamp01(v) * (res - 1);
			int x0 = (int)fx, y0 = (int)fy;
			float tx = fx - x0, ty = fy - y0;
			return Mathf.Lerp(Mathf.Lerp(At(x0, y0), At(x0 + 1, y0), tx), Mathf.Lerp(At(x0, y0 + 1), At(x0 + 1, y0 + 1), tx), ty) * terrainSize.y;
		}
	}

	public partial class Terrain : Behaviour
	{
		public TerrainData terrainData { get; set; }
		public float basemapDistance { get; set; } = 1000f;
		public float heightmapPixelError { get; set; } = 5f;
		public Material materialTemplate { get; set; }
		// Height of the terrain surface under the world point, relative to the terrain's own position.
		public float SampleHeight(Vector3 worldPosition)
		{
			if (terrainData == null) return 0f;
			Vector3 local = worldPosition - transform.position, size = terrainData.size;
			return terrainData.GetInterpolatedHeight(size.x == 0f ? 0f : local.x / size.x, size.z == 0f ? 0f : local.z / size.z);
		}
	}

	public partial class Cloth : Component
	{
	}
}
