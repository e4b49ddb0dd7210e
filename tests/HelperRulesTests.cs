using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules of the game's own helpers where they can go wrong: the closest point on a vessel's axis, the square-root table, the graphics defaults.
public class HelperRulesTests : Stage
{
	static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 1e-4f, expected + " != " + actual);

	[Fact]
	public void ClosestPointOnAVesselsAxisRunsOnPastTheHullsEnds()
	{
		// a vessel at (10, 0, 20) heading along +x, its forward not of unit length
		Vector3 position = new Vector3(10f, 0f, 20f);
		Vector3 forward = new Vector3(5f, 0f, 0f);
		// beside the hull, ahead of the bow and behind the stern: straight across onto the axis line, never clamped to the hull
		Near(new Vector3(13f, 0f, 20f), MathDefaults.GetClosestPointOnInfiniteLine(position, forward, new Vector3(13f, -4f, 26f)));
		Near(new Vector3(250f, 0f, 20f), MathDefaults.OHGOPJEJILE(position, forward, new Vector3(250f, 7f, -3f)));
		Near(new Vector3(-90f, 0f, 20f), MathDefaults.Deviation(position, forward, new Vector3(-90f, 0f, 40f)));
		// a point on the vessel itself, and a vessel with no heading: its own position
		Near(position, MathDefaults.ShellTargetVector(position, Vector3.zero, new Vector3(3f, 3f, 3f)));
	}

	[Fact]
	public void SqrtHelperMatchesMathfSqrtInsideAndBeyondItsTable()
	{
		SqrtHelper helper = Make<SqrtHelper>("SqrtHelper");
		Assert.Same(helper, SqrtHelper.helper);
		float[] values = { 0f, 1e-4f, 0.25f, 0.7f, 1f, 1.5f, 2f, 99.5f, 1021.9f, 1022.5f, 1023f, 1024f, 4095.3f, 2.5e6f, 9.7e8f };
		foreach (float v in values)
			Assert.True(Mathf.Abs(helper.GetSqrt(v) - Mathf.Sqrt(v)) <= 1e-3f * Mathf.Sqrt(v) + 1e-6f, "sqrt " + v + ": " + helper.GetSqrt(v));
		Vector3 a = new Vector3(3f, -40f, 12f), b = new Vector3(-700f, 2f, 55f);
		Assert.Equal(Vector3.Distance(a, b), helper.Vector3Distance(b, a), 1);
		Assert.Equal(Vector3.Distance(a, b), helper.OBHFIBJAGJB(a, b), 1);
		Assert.Equal(Mathf.Sqrt(a.sqrMagnitude), helper.KMHFPLJIHFL(a.sqrMagnitude), 2);

		// a short table from the inspector is used as it is, and stays right far past its end
		SqrtHelper small = Make<SqrtHelper>("SmallTable");
		small.sqrtData = new SqrtData { sqrtNumberData = new List<float>() };
		for (int i = 0; i < 8; i++) small.sqrtData.sqrtNumberData.Add(Mathf.Sqrt(i));
		foreach (float v in new[] { 0.3f, 6.5f, 7f, 8f, 1e5f })
			Assert.True(Mathf.Abs(small.GetSqrt(v) - Mathf.Sqrt(v)) <= 1e-3f * Mathf.Sqrt(v), "small table sqrt " + v + ": " + small.GetSqrt(v));
		Assert.Equal(8, small.sqrtData.sqrtNumberData.Count);

		// once the scene's helper is gone, callers fall back to Unity's own
		Object.Destroy(small.gameObject);
		EngineHost.Frame();
		Assert.False(SqrtHelper.helper);
	}

	[Fact]
	public void GraphicsDefaultsFollowThePlatformUntilTheMenuHandsOverItsSettings()
	{
		GameData.graphicsSettings = null;
		// a mission scene started without the menu still reads settings: the desktop host plays with keyboard and mouse
		Assert.False(GraphicsManager.settings.isTouchDevice);
		Assert.Equal(WaterSetting.HighQualityWater, GraphicsManager.settings.waterSetting);
		Assert.Same(GraphicsManager.settings, DataManager.GraphicsOptions);

		EngineHost.Boot(dataPath, RuntimePlatform.Android);
		GameData.graphicsSettings = null;
		Assert.True(GraphicsManager.settings.isTouchDevice);
		Assert.Equal(WaterSetting.MidQualityWater, GraphicsManager.settings.waterSetting);

		// the menu's own settings are the ones gameplay and the loading scene read
		GraphicsSettings fromMenu = new GraphicsSettings { antiAliasingQuality = 0.3f, waterSetting = WaterSetting.UltraQualityWater };
		SharedData.sharedGraphicSettingData = fromMenu;
		Assert.Same(fromMenu, GraphicsManager.settings);
		Assert.Equal(0.3f, DataManager.GraphicsOptions.antiAliasingQuality);
	}
}
