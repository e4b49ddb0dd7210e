// Engine stand-in: quality settings keep the chosen level; SystemInfo describes a plain desktop.
using System;

namespace UnityEngine
{
	public enum ShadowQuality { Disable = 0, HardOnly = 1, All = 2 }
	public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }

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
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Mathf.Clamp(index, 0, names.Length - 1); }
		public static void IncreaseLevel() { SetQualityLevel(level + 1); }
		public static void DecreaseLevel() { SetQualityLevel(level - 1); }
		public static void IncreaseLevel(bool applyExpensiveChanges) { IncreaseLevel(); }
		public static void DecreaseLevel(bool applyExpensiveChanges) { DecreaseLevel(); }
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
		public const string unsupportedIdentifier = "n/a";
		public static int systemMemorySize { get { return 16384; } }
		public static int graphicsMemorySize { get { return 4096; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static int processorFrequency { get { return 3000; } }
		public static string processorType { get { return "Host CPU"; } }
		public static string deviceModel { get { return "Host"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string deviceUniqueIdentifier { get { return "host-device"; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static string graphicsDeviceName { get { return "Host"; } }
		public static string graphicsDeviceVendor { get { return "Host"; } }
		public static string graphicsDeviceVersion { get { return "Host"; } }
		public static int graphicsShaderLevel { get { return 50; } }
		public static int maxTextureSize { get { return 16384; } }
		public static bool supportsImageEffects { get { return true; } }
		public static bool supportsRenderTextures { get { return true; } }
		public static bool supportsShadows { get { return true; } }
		public static bool supportsVibration { get { return false; } }
		public static bool supportsAccelerometer { get { return false; } }
		public static bool supportsGyroscope { get { return false; } }
		public static bool supportsLocationService { get { return false; } }
		public static int supportedRenderTargetCount { get { return 8; } }
		public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
		public static bool SupportsTextureFormat(TextureFormat format) { return true; }
	}
}
