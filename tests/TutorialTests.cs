using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The story tutorial as a new player plays it: the first story mission from the map, its parts in place, back to the menu with the next
// story mission, and the menu's tutorial steps at progress 15 (the first fleet) and 16 (a third vessel bought).
public class TutorialTests : PlayerStage
{
	static MainMenuControl Menu => UnityEngine.Object.FindObjectOfType<MainMenuControl>();
	static GamePlayManager Level => GamePlayManager.manager;
	static string Scene => SceneManager.GetActiveScene().name;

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
	void PlayFirstStoryMission()
	{
		Player.Boot(dataPath);
		Run("seconds 4", "click PlayButton", "seconds 2", "tap LevelButton(Clone)", "seconds 4");
	}

	// A story part won through its last checkpoint (the enemies sunk by the game's own damage call); parts 1, 2 and 5 go on by themselves,
	// the others wait on the completed screen for its continue button.
	static void WinPart()
	{
		foreach (NavalVesselControl enemy in Level.enemyVessels) enemy.NavalVesselMajorCrash(enemy.health * 4f, null, enemy.transform.position, Vector3.up);
		Run("seconds 6");
		if (GameManager.manager != null && GameManager.manager.levelCompletedScreenGO.activeInHierarchy) Run("click ContinueButtonClicked", "seconds 4");
	}

	// A player whose saved data stands at that story progress, as the story missions before it leave it: from 14 on Tench and Flower given
	// and every tutorial mission type seen, from 16 on location 1 taken.
	void StartAtProgress(int progress)
	{
		Player.Boot(dataPath);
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
		Player.Boot(dataPath);
		Run("seconds 4", "click PlayButton", "seconds 2");
	}

	[Fact]
	public void TheFirstStoryMissionOpensAtTheTutorialSeaportWithItsFirstTutorialStep()
	{
		PlayFirstStoryMission();
		Assert.Equal("0_SeaportTutorial", Scene);
		Assert.Equal(1, Level.levelIndex);
		Assert.Same(Level.storyMissions[0], Level.currentLevelData);
		// The story's own fleet, whatever the player has (nothing yet): one Flower.
		Assert.Equal(new[] { VesselClass.FlowerClass }, Level.playerVessels.Select(v => v.vesselClass).ToArray());
		// The first step: the enemies' paths hidden, the tutorial's objects off, the engines notification slid in.
		Assert.False(CameraControl.control.deckGunPathGO.activeSelf);
		Assert.All(new[] { 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 15 }, i => Assert.False(GameManager.manager.tutorialObjects[i].activeSelf));
		Assert.True(GameManager.manager.IsSlidingNotificationFullyOn());
		Assert.Equal(GameManager.manager.slidingNotificationOnPosition, GameManager.manager.slidingNotificationHolder.localPosition);
		NoErrors();
	}

	[Fact]
	public void AWonStoryPartRaisesTheProgressAndTheNextPartLoadsInPlace()
	{
		PlayFirstStoryMission();
		WinPart();
		// Part 1 goes on by itself: the next variant in the same scene, the progress counted and saved.
		Assert.Equal("0_SeaportTutorial", Scene);
		Assert.Equal(2, Level.levelIndex);
		Assert.Equal(2, GameData.playerData.playerProgress);
		Assert.Equal(2, GameData.playerData.currentlyPlayingLevel.variant);
		Assert.Null(GameData.playerData.lastCompletedLevel);
		Assert.Equal(2, Saved().playerProgress);
		Assert.Equal(1, Saved().playCount);
		WinPart();
		// Part 3 waits on its completed screen; its continue button loads part 4.
		foreach (NavalVesselControl enemy in Level.enemyVessels) enemy.NavalVesselMajorCrash(enemy.health * 4f, null, enemy.transform.position, Vector3.up);
		Run("seconds 6");
		Assert.True(GameManager.manager.levelCompletedScreenGO.activeInHierarchy);
		Assert.Equal(3, Level.levelIndex);
		Assert.Equal(3, GameData.playerData.playerProgress);
		Run("click ContinueButtonClicked", "seconds 4");
		Assert.Equal("0_SeaportTutorial", Scene);
		Assert.Equal(4, Level.levelIndex);
		Assert.Equal(4, Saved().playerProgress);
		NoErrors();
	}

	// The rule the tutorial parts rest on: each part's level has the enemies its steps steer (part 3 three, part 4 a prop beside its target).
	[Fact]
	public void EachStoryPartHasTheEnemiesItsTutorialStepsSteer()
	{
		PlayFirstStoryMission();
		Assert.Equal(4, Level.enemyVessels.Count);
		WinPart();
		WinPart();
		Assert.Equal(3, Level.levelIndex);
		Assert.Equal(3, Level.enemyVessels.Count);
		WinPart();
		Assert.Equal(4, Level.levelIndex);
		// Part 4 makes its second enemy a prop that cannot be sunk; sinking the first wins it.
		NavalVesselControl prop = Level.enemyVessels[1];
		prop.NavalVesselMajorCrash(prop.health * 4f, null, prop.transform.position, Vector3.up);
		Assert.False(prop.destroyed);
		WinPart();
		Assert.Equal(5, Level.levelIndex);
		NoErrors();
	}

	[Fact]
	public void TheSeventhPartReturnsToTheMenuWithTheEighthStoryMissionOnTheMap()
	{
		PlayFirstStoryMission();
		for (int part = 1; part <= 7; part++)
		{
			Assert.Equal(part, Level.levelIndex);
			WinPart();
		}
		// Back in the menu, which counts the completed story mission: progress 8, saved.
		Assert.Equal("Menu", Scene);
		Assert.Equal(8, Menu.playerData.playerProgress);
		Assert.Null(Menu.playerData.lastCompletedLevel);
		Assert.Equal(8, Saved().playerProgress);
		// Seven games played: the menu asks for a rating first.
		Assert.True(Menu.rateUsPopup.activeInHierarchy);
		Run("click RateLaterButtonClick", "seconds 1", "click PlayButton", "seconds 2");
		// The map holds the next story mission, and the tutorial points at the strategic location.
		ButtonScript mission = StoryButton();
		Assert.Equal(8, mission.thisButtonLevelData.variant);
		Assert.True(FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy);
		Assert.Equal("Tap the strategic location to see your next mission.", FocusOnPointTute.fucosOnPointTute.msg.text);
		TapMap(mission);
		Run("seconds 3");
		Assert.Equal("0_SeaportTutorial", Scene);
		Assert.Equal(8, Level.levelIndex);
		NoErrors();
	}

	static ButtonScript StoryButton(int variant) => Menu.mapGO.GetComponentsInChildren<ButtonScript>().Single(b => b.buttonType == ButtonType.Mission && b.thisButtonLevelData.variant == variant);

	[Fact]
	public void FromTenTheTutorialMissionsAreBriefedAndPlayedWithTheStorysFleet()
	{
		StartAtProgress(10);
		// Four tutorial missions wait on the map (the break-out one comes once the others are done).
		Assert.Equal(new[] { 10, 11, 12, 13 }, Menu.mapGO.GetComponentsInChildren<ButtonScript>().Where(b => b.buttonType == ButtonType.Mission).Select(b => b.thisButtonLevelData.variant).OrderBy(v => v).ToArray());
		TapMap(StoryButton(11));
		// Their briefing plays the mission at once: the player has no fleet yet.
		Assert.True(Menu.PopUpMissonBriefing.activeInHierarchy);
		Assert.True(Menu.missionBriefPlayButton.activeInHierarchy);
		Assert.False(Menu.missionBriefSelectFleetButton.activeInHierarchy);
		Run("click MissionBriefPlayButtonClick", "seconds 4");
		Assert.Equal("0_SeaportTutorial", Scene);
		Assert.Equal(11, Level.levelIndex);
		Assert.Equal(new[] { VesselClass.TenchClass, VesselClass.FlowerClass }, Level.playerVessels.Select(v => v.vesselClass).ToArray());
		WinPart();
		// Back on the map: the ambush tutorial done, one step on, its mission gone.
		Assert.Equal("Menu", Scene);
		Assert.Equal(11, Menu.playerData.playerProgress);
		Assert.True(Saved().tuteConvoyAmbush);
		Run("click PlayButton", "seconds 2");
		Assert.Equal(new[] { 10, 12, 13 }, Menu.mapGO.GetComponentsInChildren<ButtonScript>().Where(b => b.buttonType == ButtonType.Mission).Select(b => b.thisButtonLevelData.variant).OrderBy(v => v).ToArray());
		// The treasure hunt (13) also counts for the break-out: two steps on.
		TapMap(StoryButton(13));
		Run("click MissionBriefPlayButtonClick", "seconds 4");
		Assert.Equal(13, Level.levelIndex);
		WinPart();
		Assert.Equal(13, Menu.playerData.playerProgress);
		Assert.True(Menu.playerData.tuteTreasureHuntMission && Menu.playerData.tuteBreakOutMission);
		NoErrors();
	}

	// Mission 8 makes the tutorial location's tribute due: back on the map at 9 the tutorial points at it, and a tap collects it.
	[Fact]
	public void AfterMissionEightTheTutorialLocationsTributeIsCollected()
	{
		StartAtProgress(8);
		TapMap(StoryButton());
		Run("seconds 3");
		Assert.Equal(8, Level.levelIndex);
		WinPart();
		Assert.Equal(9, Menu.playerData.playerProgress);
		Assert.True((DateTime.Now - Saved().tuteStratLoc.lastTribunetime).TotalMinutes > 59);
		Run("click PlayButton", "seconds 2");
		DollarTribuneScript tribute = UnityEngine.Object.FindObjectOfType<DollarTribuneScript>();
		Assert.NotNull(tribute);
		Assert.Equal("Your oil field earns money. Tap it to collect.", FocusOnPointTute.fucosOnPointTute.msg.text);
		int dollars = Menu.playerData.dollars;
		TapMap(tribute);
		Run("seconds 3");
		Assert.Equal(dollars + Menu.TuteStratLocParameter.dollarAmount, Menu.playerData.dollars);
		Assert.True((DateTime.Now - Menu.playerData.tuteStratLoc.lastTribunetime).TotalMinutes < 1);
		NoErrors();
	}

	// The oil well defence (10) finds its well's pillars by name and moves them to another layer.
	[Fact]
	public void TheOilWellDefenceMovesItsWellsPillarsToAnotherLayer()
	{
		StartAtProgress(10);
		TapMap(StoryButton(10));
		Run("click MissionBriefPlayButtonClick", "seconds 4");
		Assert.Equal(10, Level.levelIndex);
		Assert.Equal(11, GameObject.Find("DrillingWell_Pillars").layer);
		WinPart();
		Assert.Equal(11, Menu.playerData.playerProgress);
		Assert.True(Menu.playerData.tutedefendOilFiled);
		NoErrors();
	}

	[Fact]
	public void AtFifteenTheFirstFleetIsChosenWithTheBuyButtonHidden()
	{
		StartAtProgress(15);
		Assert.Equal("Tap here to buy a new vessel.", FocusOnPointTute.fucosOnPointTute.msg.text);
		ButtonScript mission = StoryButton();
		Assert.Equal(15, mission.thisButtonLevelData.variant);
		Assert.Equal(1, mission.thisButtonLevelData.stratLocId);
		TapMap(mission);
		Assert.True(Menu.PopUpMissonBriefing.activeInHierarchy);
		Assert.Equal("Conquer Strategic Location", Menu.headingOfMisson.text);
		Assert.False(Menu.missionBriefPlayButton.activeInHierarchy);
		Run("click OkPlayMissionBrief", "seconds 1");
		// The fleet screen, its buy button hidden, the tutorial pointing at the vessels to choose.
		Assert.True(Menu.vesselSectionScreen.activeInHierarchy);
		Assert.False(Menu.buyShipButton.activeInHierarchy);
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
		WinPart();
		// Won: location 1 is the player's and the progress is 16.
		Assert.Equal("Menu", Scene);
		Assert.Equal(16, Menu.playerData.playerProgress);
		Assert.Contains(Saved().playerStratLocs, s => s.stratLocId == 1);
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
		WinPart();
		// Won: oil field 101 is the player's, the story is over (progress 17) and the menu offers multiplayer.
		Assert.Equal("Menu", Scene);
		Assert.Equal(17, Menu.playerData.playerProgress);
		Assert.Contains(Saved().playerOilFields, o => o.oilFieldId == 101);
		Assert.True(Menu.informPlayerAboutMPPopup.activeInHierarchy);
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
}
