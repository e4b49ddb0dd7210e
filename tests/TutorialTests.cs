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

	static ButtonScript StoryButton(int variant) => Menu.mapGO.GetComponentsInChildren<ButtonScript>().Single(b => b.buttonType == ButtonType.Mission && b.thisButtonLevelData.variant == variant);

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
