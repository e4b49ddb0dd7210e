using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The touch device (the host's --touch): a mission steered and fought through the HUD's touch controls, the camera swipe and the double tap, each
// through the host's finger commands.
public class TouchTests : PlayerStage
{
	// A conquest mission at location 1 on the phone, entered as the menu leaves the player data (as MissionTests does).
	void StartMission(VesselClass vessel)
	{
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
		// The knob's finger slid off onto the sea and lifted there; a later swipe of that finger that ends on the track leaves the throttle.
		Run("finger 0 down " + At(Hud.enginePowerSlider.sliderHolder), "frames 1", "finger 0 move 400 340 5", "finger 0 up", "frames 1");
		Run("finger 0 down 640 500", "frames 1", "finger 0 move 80 200 10", "finger 0 up", "frames 10");
		Assert.Equal(1f, Hud.enginePowerSlider.GetValue(), 2);
		// Likewise the joystick's finger slid off its pad and lifted there: a later touch of that finger on the sea doesn't steer.
		Run("finger 1 down " + At(Hud.yawAndPitchJoystick.sliderHolder), "frames 1", "finger 1 move 900 160 5", "finger 1 up", "frames 10");
		Run("finger 1 down 640 500", "frames 5");
		Hud.GetYawAndPitchInput(out yaw, out pitch);
		Run("finger 1 up", "frames 1");
		Assert.Equal(0f, yaw, 2);
		NoErrors();
	}

	[Fact]
	public void TheSilentRunningButtonHoldsTheThrottleToHalf()
	{
		StartMission(VesselClass.TenchClass);
		Run("finger 0 down " + At(Hud.enginePowerSlider.sliderHolder), "frames 1", "finger 0 move 80 340 10", "finger 0 up", "frames 1");
		Run("tap " + At(Hud.silentRunButtonOnEngine.transform), "frames 5");
		Assert.True(Current.silentRunOn);
		// The slider goes back to half ahead: (0.5 + 0.25) / 1.25.
		Assert.Equal(0.6f, Hud.enginePowerSlider.GetValue(), 2);
		Run("tap " + At(Hud.silentRunButtonOnEngine.transform));
		Assert.False(Current.silentRunOn);
		NoErrors();
	}

	[Fact]
	public void TheBallastSliderFloodsTheTanksAndTheSubmarineDives()
	{
		StartMission(VesselClass.TenchClass);
		// With direct submarine control (a gameplay setting) the ballast slider is the buoyancy: at the top surfaced, at the bottom flooded.
		Hud.gamePlaySettings.directSubmarineControl = true;
		Transform knob = Hud.ballastTanksSlider.sliderHolder;
		Run("finger 0 down " + At(knob), "frames 1", "finger 0 move 200 100 10", "finger 0 up", "seconds 15");
		Assert.Equal(0f, Hud.ballastTanksSlider.GetValue(), 2);
		Assert.True(Current.transform.position.y < -5f);
		NoErrors();
	}

	[Fact]
	public void ASwipeOverTheSeaTurnsTheCamera()
	{
		StartMission(VesselClass.FlowerClass);
		float before = Camera.main.transform.eulerAngles.y;
		Assert.False(CameraControl.control.CheckIfCamMovedHorizontally());
		// A quarter of the screen's width to the right is a quarter turn.
		Run("finger 0 down 640 500", "frames 1", "finger 0 move 960 500 10", "seconds 2", "finger 0 up", "seconds 1");
		Assert.True(Mathf.Abs(Mathf.DeltaAngle(before, Camera.main.transform.eulerAngles.y)) > 30f);
		Assert.True(CameraControl.control.CheckIfCamMovedHorizontally());
		NoErrors();
	}

	[Fact]
	public void ADoubleTapOverTheSeaFiresTheSubmarinesTorpedo()
	{
		StartMission(VesselClass.TenchClass);
		// One tap is no shot; two within a second are.
		Run("tap 640 500", "seconds 1.5");
		Assert.Null(Object.FindObjectOfType<Torpedo>());
		Run("tap 640 500", "tap 640 500", "frames 2");
		Assert.NotNull(Object.FindObjectOfType<Torpedo>());
		NoErrors();
	}

	WaterSetting SavedWater()
	{
		using (FileStream f = File.OpenRead(Path.Combine(dataPath, "GraphicSettingInfo.dat"))) return ((GraphicsSettings)new BinaryFormatter().Deserialize(f)).waterSetting;
	}

	[Fact]
	public void AFingerMovesTheMenusGraphicsSlider()
	{
		Player.Boot(dataPath, true);
		Run("seconds 4", "click SettingButton", "click graphicSettingButton");
		MainMenuControl menu = Object.FindObjectOfType<MainMenuControl>();
		Vector3 p = menu.uiCamera.WorldToScreenPoint(menu.waterSettingSlider.transform.position);
		// A tap at the bar's left end, then a drag to its right end: each setting saved (ultra water on a device whose GPU scores 6000).
		menu.graphicSettingData.threeDMarkIceStormGPUScore = 6000;
		Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", p.x - 190f, p.y));
		Assert.Equal(WaterSetting.LowQualityWater, SavedWater());
		Run(string.Format(CultureInfo.InvariantCulture, "finger 0 down {0} {1}", p.x - 190f, p.y), "frames 1", string.Format(CultureInfo.InvariantCulture, "finger 0 move {0} {1} 10", p.x + 190f, p.y), "finger 0 up", "frames 1");
		Assert.Equal(WaterSetting.UltraQualityWater, SavedWater());
		NoErrors();
	}

	// The game's statics start over, as in a new process (as MultiplayerTests does).
	public override void Dispose()
	{
		base.Dispose();
		MultiplayerManager.connectionInitiated = false;
	}

	[Fact]
	public void ANicknameTypedOnTheKeyboardNamesThePhotonPlayer()
	{
		// A player past the tutorials, whom the multiplayer button asks for a nickname.
		Player.Boot(dataPath, true);
		Run("seconds 4");
		MainMenuControl menu = Object.FindObjectOfType<MainMenuControl>();
		menu.playerData.playerProgress = 17;
		menu.SavePlayerData();
		MultiplayerManager.connectionInitiated = false;
		Player.Boot(dataPath, true);
		Run("seconds 4", "click MultiplayerInformPopupClosed", "click MultiplayerButton", "seconds 1");
		menu = Object.FindObjectOfType<MainMenuControl>();
		Assert.True(menu.askPlayerForNickNamePopup.activeInHierarchy);
		// The input pressed, the name typed.
		Run("click nickNameAskFromUserInput", "type Ahab");
		Assert.Equal("Ahab", PhotonNetwork.playerName);
		Run("click AskPlayerForNickNameDone", "seconds 0.5");
		Assert.Equal("Ahab", menu.playerDataMultiplayer.playerNickName);
		NoErrors();
	}
}
