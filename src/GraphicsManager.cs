// The graphics settings the game runs with (kept in GameData's one store) and the device check that chooses them.
using UnityEngine;

public static class GraphicsManager
{
	// Gameplay reads the settings without a null check, so a scene started without the menu gets the device's defaults.
	public static GraphicsSettings settings
	{
		get { if (GameData.graphicsSettings == null) BenchMark(false); return GameData.graphicsSettings; }
		set => GameData.graphicsSettings = value;
	}

	// Chooses settings for this device: touch controls on phones and tablets, full quality elsewhere, medium water and effects on touch devices.
	// The code never shows the benchmark's scores or what its flag changes; the flag is ignored.
	public static void BenchMark(bool flag)
	{
		bool touch = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
		GameData.graphicsSettings = new GraphicsSettings
		{
			isTouchDevice = touch,
			waterSetting = touch ? WaterSetting.MidQualityWater : WaterSetting.HighQualityWater,
			particleEffectsQuality = touch ? 0.5f : 1f,
			terrainQuality = touch ? 0.5f : 1f,
			antiAliasingQuality = touch ? 0.5f : 1f,
			hqNavalVessels = !touch,
			imageEffects = !touch,
			fishOn = true,
			underWaterPlantsOn = true,
			shadowsOn = !touch,
			chimneySmokeOn = true,
		};
	}
}
