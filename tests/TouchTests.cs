using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The touch device (the host's --touch): a mission steered and fought through the HUD's touch controls, the camera swipe, the double tap and
// the tactical map, each through the host's finger commands.
public class TouchTests : PlayerStage
{
	// A conquest mission at location 1 on the phone, entered as the menu leaves the player data (as MissionTests does).
	void StartMission(VesselClass vessel)
	{
		GameData.graphicsSettings = null; // a new process: the device check chooses anew
		Player.Boot(dataPath, true);
		PlayerData player = new PlayerData
		{
			vesselsPlayerCanBuy = new List<VesselClass>(), vesselsPlayerHasBought = new List<VesselData>(), playerStratLocs = new List<StratLocData>(),
			playerOilFields = new List<OilFieldData>(), currentLevelsData = new List<GameLevelData>(), historicLevelsData = new List<GameLevelData>(),
			playerFleetForLevel = new List<VesselData> { new VesselData(vessel, 100f) }
		};
		player.currentlyPlayingLevel = new GameLevelData { stratLocId = 1, levelType = LevelType.ConquerStrategicLocation, variant = 1 };
		player.currentLevelsData.Add(player.currentlyPlayingLevel);
		GameData.playerData = player;
		SceneManager.LoadScene("loadingScene");
		Run("frames 2", "seconds 3");
		Assert.True(GraphicsManager.settings.isTouchDevice);
	}

	static NavalVesselControl Current { get { return NavalVesselControl.currentNavalVessel; } }
	static GameManager Hud { get { return GameManager.manager; } }

	// The screen point where the UI camera shows that object.
	static string At(Transform t)
	{
		Vector3 p = Hud.uiCamera.WorldToScreenPoint(t.position);
		return string.Format(CultureInfo.InvariantCulture, "{0:0} {1:0}", p.x, p.y);
	}

	[Fact]
	public void TheThrottleSliderAndTheJoystickSteerTheShip()
	{
		StartMission(VesselClass.FlowerClass);
		Vector3 start = Current.transform.position;
		// The throttle's knob pushed to the top, and the joystick held to the right.
		Run("finger 0 down " + At(Hud.enginePowerSlider.sliderHolder), "frames 1", "finger 0 move 80 340 10", "finger 0 up", "frames 1");
		Assert.Equal(1f, Hud.enginePowerSlider.GetValue(), 2);
		Run("finger 1 down " + At(Hud.yawAndPitchJoystick.sliderHolder), "frames 1", "finger 1 move 1220 160 5", "seconds 8");
		float yaw, pitch;
		Hud.GetYawAndPitchInput(out yaw, out pitch);
		Assert.Equal(1f, yaw, 2);
		Run("finger 1 up", "seconds 1");
		Assert.True(Current.speedInKnots > 5f);
		Assert.True(Vector3.Distance(start, Current.transform.position) > 20f);
		float heading = Current.transform.eulerAngles.y;
		Assert.InRange(heading, 5f, 180f);
		NoErrors();
	}
}
