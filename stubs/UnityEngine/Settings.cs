// Engine stand-in: quality settings keep the chosen level; SystemInfo describes a plain desktop.
using System;

namespace UnityEngine
{
	public enum ShadowQuality { Disable = 0, HardOnly = 1, All = 2 }

	public static partial class QualitySettings
	{
		static int level;
		static QualitySettings() { Reset(); }
		// Back to the project's defaults (EngineHost.Reset).
		internal static void Reset()
		{
			level = 5; shadowDistance = 150f; shadows = ShadowQuality.All; shadowCascades = 4; antiAliasing = 0; vSyncCount = 1; pixelLightCount = 4; masterTextureLimit = 0; lodBias = 2f; maximumLODLevel = 0; softParticles = true; anisotropicFiltering = AnisotropicFiltering.Enable;
		}
		public static string[] names { get { return new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; } }
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
		/// <summary>
		/// Only stores the clamped level; the other settings keep their values, unlike Unity, which
		/// applies that level's settings.
		/// </summary>
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Mathf.Clamp(index, 0, names.Length - 1); }
		public static float shadowDistance { get; set; }
		public static ShadowQuality shadows { get; set; }
		public static int shadowCascades { get; set; }
		public static int antiAliasing { get; set; }
		public static int vSyncCount { get; set; }
		public static int pixelLightCount { get; set; }
		public static int masterTextureLimit { get; set; }
		public static float lodBias { get; set; }
		public static int maximumLODLevel { get; set; }
		public static bool softParticles { get; set; }
		public static AnisotropicFiltering anisotropicFiltering { get; set; }
	}

	public static partial class SystemInfo
	{
		public static int systemMemorySize { get { return 16384; } }
		public static int graphicsShaderLevel { get { return 50; } }
		public static bool supportsImageEffects { get { return true; } }
		/// <summary>
		/// Ignores the format and always answers true.
		/// </summary>
		public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
	}
}
