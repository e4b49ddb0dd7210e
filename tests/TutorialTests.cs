using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The story tutorial as a new player plays it on the phone (the host's --touch): the first story mission from the map through each of its
// steps to its completion and the next part in place, the steps of another kind (dive and surface, the vessel switch, the tactical map's
// path, silent running), and the menu's tutorial steps at progress 15 (the first fleet) and 16 (a third vessel bought).
public class TutorialTests : PlayerStage
{
	static MainMenuControl Menu => UnityEngine.Object.FindObjectOfType<MainMenuControl>();
	static GamePlayManager Level => GamePlayManager.manager;
	static string Scene => SceneManager.GetActiveScene().name;
	static GameManager Hud => GameManager.manager;
	// The index of the level's checkpoint being played, which the tutorial steps key on.
	static int Step => (int)typeof(GamePlayManager).GetField("checkPointIndex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Level);

	PlayerData Saved()
	{
		using (FileStream f = File.OpenRead(Path.Combine(dataPath, "PlayerDataInfo.dat"))) return (PlayerData)new BinaryFormatter().Deserialize(f);
	}

	static string At(Vector3 p) => p.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p.y.ToString(System.Globalization.CultureInfo.InvariantCulture);

	// A tap where the UI camera sees the collider (the menu's vessel lists), or where the map camera sees a map icon.
	static void TapUI(Component c) { Run("tap " + At(Menu.uiCamera.WorldToScreenPoint(c.GetComponent<Collider>().bounds.center)), "seconds 0.5"); }
	static void TapMap(Component c) { Run("tap " + At(Camera.main.WorldToScreenPoint(c.transform.position)), "seconds 1"); }

	static ButtonScript StoryButton() => Menu.mapGO.GetComponentsInChildren<ButtonScript>().Single(b => b.buttonType == ButtonType.Mission && b.thisButtonLevelData.levelType == LevelType.StoryMission);
	static VesselIconButtonScript FleetIcon(VesselClass c) => UnityEngine.Object.FindObjectsOfType<VesselIconButtonScript>().First(i => i.playerVesselsOfcertainClass.vesselClass == c);
	static VesselCanBuyButtonScript BuyIcon(VesselClass c) => UnityEngine.Object.FindObjectsOfType<VesselCanBuyButtonScript>().Single(v => v.vesselClass == c && !v.isLock && v.gameObject.activeInHierarchy);

	// The splash, the menu, the map and a tap on the story mission: up to progress 9 it loads at once; the loading scene's two seconds.
	void PlayFirstStoryMission(bool touch = false)
	{
		Player.Boot(dataPath, touch);
		Run("seconds 4", "click PlayButton", "seconds 2", "tap LevelButton(Clone)", "seconds 4");
	}

	// The touch device's gestures, as the README's story command file has them: a finger drawn across the sea (the camera's swipe), the
	// joystick's knob held up (dive) or down (surface), a volley of the torpedo and the deck gun, of the deck gun alone, of torpedoes.
	static void Swipe(int x0, int y0, int x1, int y1) { Run("finger 0 down " + x0 + " " + y0, "finger 0 move " + x1 + " " + y1 + " 20", "finger 0 up"); }
	static void Stick(int y, float seconds) { Run("finger 1 down 1120 160", "frames 1", "finger 1 move 1120 " + y + " 5", "seconds " + seconds, "finger 1 up"); }
	static void Fire(int volleys) { for (int i = 0; i < volleys; i++) Run("click FireTorpedoButtonClicked", "click FireDeckGunButtonClicked", "seconds 2", "click FireDeckGunButtonClicked", "seconds 2"); }
	static void Guns(int shots) { for (int i = 0; i < shots; i++) Run("click FireDeckGunButtonClicked", "seconds 2"); }
	static void Torpedoes(int shots) { for (int i = 0; i < shots; i++) Run("click FireTorpedoButtonClicked", "seconds 4"); }
	static void Throttle() { Run("finger 0 down 80 160", "frames 1", "finger 0 move 80 320 10", "finger 0 up"); }

	// A player whose saved data stands at that story progress, as the story missions before it leave it: from 14 on Tench and Flower given
	// and every tutorial mission type seen, from 16 on location 1 taken.
	void StartAtProgress(int progress, bool touch = false)
	{
		Player.Boot(dataPath, touch);
		Run("seconds 4");
		PlayerData data = Menu.playerData;
		data.playerProgress = progress;
		if (progress >= 14)
		{
			data.vesselsPlayerHasBought.Add(new VesselData(VesselClass.TenchClass, 100f));
			data.vesselsPlayerHasBought.Add(new VesselData(VesselClass.FlowerClass, 100f));
			data.tutedefendOilFiled = data.tuteConvoyAmbush = data.tuteConvoyEscort = data.tuteTreasureHuntMission = data.tuteBreakOutMission = true;
		}
		if (progress > 15) data.playerStratLocs.Add(new StratLocData { stratLocId = 1, lastTribunetime = DateTime.Now });
		Menu.SavePlayerData();
		Player.Boot(dataPath, touch);
		Run("seconds 4", "click PlayButton", "seconds 2");
	}

	static ButtonScript StoryButton(int variant) => Menu.mapGO.GetComponentsInChildren<ButtonScript>().Single(b => b.buttonType == ButtonType.Mission && b.thisButtonLevelData.variant == variant);

	[Fact]
	public void AtFifteenTheFirstFleetIsChosenWithTheBuyButtonHidden()
	{
		StartAtProgress(15);
		Assert.Equal("Tap here to start your next mission.", FocusOnPointTute.fucosOnPointTute.msg.text);
		ButtonScript mission = StoryButton();
		Assert.Equal(15, mission.thisButtonLevelData.variant);
		Assert.Equal(1, mission.thisButtonLevelData.stratLocId);
		// The tip's point is the mission's button: a tap there opens its briefing.
		TapMap(Menu.FocusOn15Trans);
		Assert.True(Menu.PopUpMissonBriefing.activeInHierarchy);
		Assert.Equal("Conquer Strategic Location", Menu.headingOfMisson.text);
		Assert.False(Menu.missionBriefPlayButton.activeInHierarchy);
		Run("click OkPlayMissionBrief", "seconds 1");
		// The fleet screen, its buy button hidden, the tutorial pointing at the vessels to choose.
		Assert.True(Menu.vesselSectionScreen.activeInHierarchy);
		Assert.False(Menu.buyShipButton.activeInHierarchy);
		Assert.Null(GameObject.Find("BuyVesselsVesseLSelection"));
		Assert.True(Menu.selectFleetTutorial.activeInHierarchy);
		Assert.Equal("Choose a vessel to add to your fleet.", Menu.buyVesselTutorialText.text);
		TapUI(FleetIcon(VesselClass.FlowerClass));
		Assert.Equal(VesselClass.FlowerClass, Assert.Single(Menu.playerData.playerFleetForLevel).vesselClass);
		// A story mission costs no oil.
		Run("click StartMission", "seconds 4");
		Assert.Equal("1_RunwaySingle", Scene);
		Assert.Equal(15, Level.levelIndex);
		Assert.Equal(new[] { VesselClass.FlowerClass }, Level.playerVessels.Select(v => v.vesselClass).ToArray());
		Assert.Equal(1000, GameData.playerData.oil);
		NoErrors();
	}

	[Fact]
	public void AtSixteenAThirdVesselIsBoughtAndLeadsTheFleet()
	{
		StartAtProgress(16);
		TapMap(StoryButton());
		Run("click OkPlayMissionBrief", "seconds 1");
		Assert.True(Menu.vesselSectionScreen.activeInHierarchy);
		Assert.True(Menu.buyShipButton.activeInHierarchy);
		Assert.Equal("Buy a submarine for your fleet.", Menu.buyVesselTutorialText.text);
		Run("click BuyVesselsVesseLSelection", "seconds 1");
		// The buy list stays put while the tutorial points at its first vessel.
		Assert.True(Menu.vesselBuyScreen.activeInHierarchy);
		Assert.True(Menu.buyVesselTutorial.activeInHierarchy);
		Assert.False(Menu.VesselCanBuyScroll.enabled);
		TapUI(BuyIcon(VesselClass.OberonClass));
		Run("click ConfirmBuyVessel", "seconds 1");
		int cost = Menu.vesselParameters.Single(v => v.vesselClass == VesselClass.OberonClass).buyCost;
		Assert.Equal(1000 - cost, Menu.playerData.dollars);
		Assert.Equal(new[] { VesselClass.TenchClass, VesselClass.FlowerClass, VesselClass.OberonClass }, Saved().vesselsPlayerHasBought.Select(v => v.vesselClass).ToArray());
		Run("click backToVesselSection", "seconds 1");
		Assert.True(Menu.vesselSectionScreen.activeInHierarchy);
		TapUI(FleetIcon(VesselClass.TenchClass));
		TapUI(FleetIcon(VesselClass.OberonClass));
		Assert.Equal(new[] { VesselClass.TenchClass, VesselClass.OberonClass }, Menu.playerData.playerFleetForLevel.Select(v => v.vesselClass).ToArray());
		Run("click StartMission", "seconds 4");
		// Mission 16 puts the new Oberon first.
		Assert.Equal("1_RunwaySingle", Scene);
		Assert.Equal(16, Level.levelIndex);
		Assert.Equal(new[] { VesselClass.OberonClass, VesselClass.TenchClass }, Level.playerVessels.Select(v => v.vesselClass).ToArray());
		NoErrors();
	}

	// Mission 16 moves an Oberon in the second slot to the first; a fleet of one vessel sails as it is.
	[Fact]
	public void AtSixteenAFleetOfOneSailsAsItIs()
	{
		StartAtProgress(16);
		TapMap(StoryButton());
		Run("click OkPlayMissionBrief", "seconds 1");
		TapUI(FleetIcon(VesselClass.TenchClass));
		Run("click StartMission", "seconds 4");
		Assert.Equal("1_RunwaySingle", Scene);
		Assert.Equal(new[] { VesselClass.TenchClass }, Level.playerVessels.Select(v => v.vesselClass).ToArray());
		NoErrors();
	}

	[Fact]
	public void TheFirstStoryMissionPlaysThroughEachOfItsStepsToItsCompletion()
	{
		PlayFirstStoryMission(true);
		// The story's own fleet (one Flower) at the tutorial seaport; the first step: the enemies' paths hidden, the tutorial's objects off,
		// the engines notification slid in.
		Assert.Equal("0_SeaportTutorial", Scene);
		Assert.Same(Level.storyMissions[0], Level.currentLevelData);
		Assert.Equal(new[] { VesselClass.FlowerClass }, Level.playerVessels.Select(v => v.vesselClass).ToArray());
		Assert.False(CameraControl.control.deckGunPathGO.activeSelf);
		Assert.All(new[] { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 15 }, i => Assert.False(Hud.tutorialObjects[i].activeSelf));
		Assert.True(Hud.IsSlidingNotificationFullyOn());
		Assert.Equal(Hud.slidingNotificationOnPosition, Hud.slidingNotificationHolder.localPosition);
		Run("seconds 5");
		// The camera step: the gesture shown, the enemies not yet there; a swipe across the sea turns the camera and ends it.
		Assert.Equal(2, Step);
		Assert.True(Hud.tutorialObjects[14].activeSelf);
		Assert.Equal("Swipe left or right to turn the camera.", Hud.notificationText.text);
		Assert.All(Level.enemyVessels, e => Assert.False(e.gameObject.activeSelf));
		Swipe(900, 400, 500, 400);
		Run("frames 2");
		Assert.Equal(3, Step);
		// The deck gun, with the enemies' paths shown; then the camera moved up or down and sideways.
		Assert.True(CameraControl.control.deckGunPathGO.activeSelf);
		Run("click FireDeckGunButtonClicked", "seconds 1");
		Assert.Equal(4, Step);
		Swipe(900, 400, 600, 250);
		Run("seconds 2");
		Assert.Equal(5, Step);
		Assert.False(Hud.tutorialObjects[14].activeSelf);
		// The last step, the objective: the four enemy ships come in; sunk, the part goes on by itself to the next.
		Run("seconds 12");
		Assert.Equal(8, Step);
		Assert.All(Level.enemyVessels, e => Assert.True(e.gameObject.activeSelf));
		Assert.Equal("Sink the enemy ships.", Hud.notificationText.text);
		Fire(12);
		Run("seconds 3");
		Assert.Equal("0_SeaportTutorial", Scene);
		Assert.Equal(2, Level.levelIndex);
		// Part 2's throttle step waits for the throttle, not a timer (past its old five seconds it stands); the knob up ends it.
		Run("seconds 25");
		Assert.Equal(7, Step);
		Throttle();
		Run("seconds 6");
		Assert.Equal(8, Step);
		NoErrors();
	}

	// Mission 5, the submarine's first: a torpedo, the camera turned, then the dive (the joystick's knob up), the camera under water, the
	// surfacing (the knob down), each ending its step.
	[Fact]
	public void TheFifthStoryMissionsSubmarineDivesAndSurfacesAtItsSteps()
	{
		StartAtProgress(5, true);
		Run("tap LevelButton(Clone)", "seconds 8");
		Assert.Equal(new[] { VesselClass.TenchClass, VesselClass.FlowerClass }, Level.playerVessels.Select(v => v.vesselClass).ToArray());
		Assert.Equal(2, Step);
		Run("click FireTorpedoButtonClicked", "frames 2");
		Swipe(900, 500, 500, 500);
		Run("seconds 5");
		Assert.Equal(5, Step);
		Assert.True(Hud.tutorialObjects[16].activeSelf);
		Stick(240, 8);
		Run("seconds 1");
		Swipe(640, 420, 640, 700);
		Run("seconds 7");
		Assert.False(CameraControl.control.isAboveWater);
		Assert.Equal(7, Step);
		Throttle();
		Run("seconds 6");
		Assert.Equal(8, Step);
		Stick(80, 10);
		Run("seconds 12");
		Assert.Equal(9, Step);
		NoErrors();
	}

	// Mission 6: the enemy from astern fires (sunk by the corvette's guns aimed astern), then the tutorial gives the submarine her entry in the
	// vessel list; a tap on it hands her the control, she dives out of sight and finds the other enemy.
	[Fact]
	public void TheSixthStoryMissionSwitchesToTheSubmarineAtItsStep()
	{
		StartAtProgress(6, true);
		Run("tap LevelButton(Clone)", "seconds 2.1");
		Swipe(1000, 500, 326, 285);
		Run("seconds 42");
		Guns(8);
		Run("seconds 2");
		Assert.Equal(7, Step);
		Assert.True(Level.enemyVessels[0].destroyed);
		Assert.True(Hud.tutorialObjects[16].activeSelf);
		NavalVesselControl tench = Level.playerVessels[1];
		Assert.Equal(VesselAllegiance.PlayerAllegiance, tench.allegiance);
		Run("tap " + At(Hud.uiCamera.WorldToScreenPoint(tench.navalVesselButton.transform.position)), "seconds 1");
		Assert.Same(tench, NavalVesselControl.currentNavalVessel);
		Assert.Equal(8, Step);
		Stick(240, 8);
		Run("seconds 20");
		Assert.True(tench.surfaceVisibility < 0.15f);
		// The camera went with the control.
		Assert.True(Vector2.Distance(new Vector2(CameraControl.control.cameraTransform.position.x, CameraControl.control.cameraTransform.position.z), new Vector2(tench.transform.position.x, tench.transform.position.z)) < 2f * tench.vesselLength);
		Assert.Equal(10, Step);
		NoErrors();
	}

	// Mission 8: the tactical map opened, the submarine's blip tapped and a path drawn from it towards the enemy, the map closed; she sails it.
	[Fact]
	public void TheEighthStoryMissionDrawsTheSubmarinesPathOnTheTacticalMap()
	{
		StartAtProgress(8, true);
		Run("tap LevelButton(Clone)", "seconds 8");
		Assert.Equal(2, Step);
		Run("tap 1210 380", "frames 10");
		Assert.True(Hud.mapScreenGO.activeSelf);
		NavalVesselControl tench = Level.playerVessels[1];
		Run("tap " + At(Hud.uiCamera.WorldToScreenPoint(tench.navalVesselBlip.transform.position)), "frames 10");
		Assert.Same(tench, Hud.mapManager.currentNavalVesselBlip.linkedNavalVessel);
		Run("finger 0 down 640 360", "frames 1", "finger 0 move 640 715 60", "frames 10", "finger 0 up", "frames 2");
		Assert.True(tench.userProvidedPath.Count > 50);
		Assert.Equal(2, Step);
		Run("tap 70 680", "seconds 2");
		Assert.False(Hud.mapScreenGO.activeSelf);
		Assert.Equal(3, Step);
		Vector3 at = tench.transform.position;
		Run("seconds 20");
		Assert.True(tench.transform.position.z - at.z > 50f);
		NoErrors();
	}

	// Mission 10 (the oil well's defence): detected before its step, it is lost and keeps saying so; played again, its well's pillars moved
	// to another layer, then silent running switched on by its button ends its step, and the pillars come back once the enemy ships are slow.
	[Fact]
	public void TheTenthStoryMissionRunsSilentAtItsStep()
	{
		StartAtProgress(10, true);
		TapMap(StoryButton(10));
		Run("click MissionBriefPlayButtonClick", "seconds 4");
		Assert.Equal(10, Level.levelIndex);
		Level.enemyVessels[0].thisRigidbody.position = Level.playerVessels[0].transform.position + Vector3.forward * 300f;
		Run("seconds 3");
		Assert.True(Hud.levelFailedScreenGO.activeSelf);
		Assert.Equal("You have been detected!", Hud.notificationText.text);
		Run("click RestartButtonClicked", "seconds 4");
		Assert.Equal(11, GameObject.Find("DrillingWell_Pillars").layer);
		Run("seconds 8");
		Assert.Equal(3, Step);
		Assert.False(Level.playerVessels[0].silentRunOn);
		Run("tap 80 420", "seconds 1");
		Assert.True(Level.playerVessels[0].silentRunOn);
		// The enemy ships stand still at the well (the second not yet there): the step after it passes too.
		Assert.True(Level.enemyVessels[0].speedInKnots < 5f);
		Assert.Equal(5, Step);
		Assert.Equal(9, GameObject.Find("DrillingWell_Pillars").layer);
		NoErrors();
	}

	// The whole story as the README's command file (tests/Story.txt) plays it from the splash on the phone: every story mission the map offers
	// won through its steps (fifteen levels completed: the seven parts of the first, 8, 9, the four tutorial missions, 15 and 16), no
	// Backspace, no error printed, and the story over at progress 17 with multiplayer offered.
	[Fact]
	public void TheStoryCommandFilePlaysEveryStoryMissionFromTheSplashToProgressSeventeen()
	{
		string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Story.txt"));
		Assert.DoesNotContain(lines, l => l.Contains("Backspace"));
		Player.Boot(dataPath, true);
		// Each block (after the file's first comment) starts at the progress the missions before it saved: the first mission's seven parts,
		// 8, 9, the tutorial missions 10 to 13, then 15 (the treasure hunt counts twice) and 16.
		int[] progress = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 15, 16 };
		int block = 0;
		foreach (string line in lines)
		{
			if (line.StartsWith("#"))
			{
				if (block > 1) Assert.Equal(progress[block - 1], Saved().playerProgress);
				block++;
			}
			else if (line.Trim().Length > 0) Run(line);
		}
		Assert.Equal(15, log.ToString().Split("Analytics: LevelComplete").Length - 1);
		Assert.Equal("Menu", Scene);
		Assert.Equal(17, Saved().playerProgress);
		// Mission 15 took location 1, mission 16 oil field 101.
		Assert.Contains(Saved().playerStratLocs, s => s.stratLocId == 1);
		Assert.Contains(Saved().playerOilFields, o => o.oilFieldId == 101);
		Assert.True(Menu.informPlayerAboutMPPopup.activeInHierarchy);
		NoErrors();
	}
}
