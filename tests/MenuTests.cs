using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The main menu's jobs, each from the splash as a player does them: the host's click and tap, the game's own code, the data files and the saved data.
public class MenuTests : PlayerStage
{
	static MainMenuControl Menu => UnityEngine.Object.FindObjectOfType<MainMenuControl>();
	static PlayerData Data => Menu.playerData;

	// The splash, then the menu.
	void Start()
	{
		Player.Boot(dataPath);
		EngineHost.RunSeconds(4f);
	}

	// A player past the story missions (progress 17) who owns location 1 and its oil field 101, whose tributes came due an hour ago, and two vessels, one of them half damaged (or the ship alone); a treasure hunt and a breakout at location 1 if asked.
	void StartAsVeteran(int oil = 1000, int dollars = 1000, bool submarine = true, bool treasureHunt = false)
	{
		Start();
		Data.playerProgress = 17;
		Data.oil = oil;
		Data.dollars = dollars;
		Data.playerStratLocs.Add(new StratLocData { stratLocId = 1, lastTribunetime = DateTime.Now.AddHours(-2) });
		Data.playerOilFields.Add(new OilFieldData { oilFieldId = 101, lastTribunetime = DateTime.Now.AddHours(-2) });
		Data.vesselsPlayerHasBought.Add(new VesselData(VesselClass.FlowerClass, 0.5f));
		if (submarine) Data.vesselsPlayerHasBought.Add(new VesselData(VesselClass.TenchClass, 1f));
		if (treasureHunt) Data.currentLevelsData.Add(new GameLevelData { stratLocId = 1, levelType = LevelType.TreasureHuntMission, variant = 1 });
		if (treasureHunt) Data.currentLevelsData.Add(new GameLevelData { stratLocId = 1, levelType = LevelType.BreakOutMission, variant = 1 });
		Menu.SavePlayerData();
		Start();
		Run("click MultiplayerInformPopupClosed");
	}

	// A tap where the UI camera sees the collider (the menu's lists are read through the UI camera's ray).
	static void TapUI(Collider c)
	{
		Vector3 p = Menu.uiCamera.WorldToScreenPoint(c.bounds.center);
		Run($"tap {p.x.ToString(System.Globalization.CultureInfo.InvariantCulture)} {p.y.ToString(System.Globalization.CultureInfo.InvariantCulture)}", "seconds 0.5");
	}

	// A tap on a map icon through the map camera.
	static void TapMap(Component c)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(c.transform.position);
		Run($"tap {p.x.ToString(System.Globalization.CultureInfo.InvariantCulture)} {p.y.ToString(System.Globalization.CultureInfo.InvariantCulture)}", "seconds 0.5");
	}

	static ButtonScript MissionButton(LevelType type) => Menu.mapGO.GetComponentsInChildren<ButtonScript>().First(b => b.buttonType == ButtonType.Mission && b.thisButtonLevelData.levelType == type);
	// The buy list shows the vessels the player may buy, then the locked ones (a vessel not yet bought shows in both).
	static VesselCanBuyButtonScript BuyIcon(VesselClass c) => UnityEngine.Object.FindObjectsOfType<VesselCanBuyButtonScript>().Single(v => v.vesselClass == c && !v.isLock && v.gameObject.activeInHierarchy);
	static VesselIconButtonScript FleetIcon(VesselClass c) => UnityEngine.Object.FindObjectsOfType<VesselIconButtonScript>().First(i => i.playerVesselsOfcertainClass.vesselClass == c);

	PlayerData Saved()
	{
		using (FileStream f = File.OpenRead(Path.Combine(dataPath, "PlayerDataInfo.dat"))) return (PlayerData)new BinaryFormatter().Deserialize(f);
	}

	[Fact]
	public void PlayOpensTheMapAndATapOnTheStoryMissionLoadsItForFree()
	{
		Start();
		Run("click PlayButton", "seconds 2");
		Assert.True(Menu.mapGO.activeInHierarchy);
		Assert.False(Menu.mainMenuScreen.activeInHierarchy);
		Run("tap LevelButton(Clone)", "seconds 1");
		Assert.Equal("loadingScene", SceneManager.GetActiveScene().name);
		Assert.Equal(LevelType.StoryMission, SharedData.sharedPlayerData.currentlyPlayingLevel.levelType);
		Assert.Equal(1000, SharedData.sharedPlayerData.oil);
		NoErrors();
	}

	[Fact]
	public void AMissionsBriefingThenItsFleetThenStartPaysTheOilAndLoadsIt()
	{
		StartAsVeteran(treasureHunt: true);
		Run("click PlayButton", "seconds 2");
		// A breakout, the first level of its location's table, is briefed and takes ships only.
		TapMap(MissionButton(LevelType.BreakOutMission));
		Assert.Equal("Breakout", Menu.headingOfMisson.text);
		Run("click OkPlayMissionBrief", "seconds 1");
		Assert.Equal(VesselClass.FlowerClass, Assert.Single(UnityEngine.Object.FindObjectsOfType<VesselIconButtonScript>()).playerVesselsOfcertainClass.vesselClass);
		Run("click BackButtonOfVesselSelection", "seconds 1");
		ButtonScript mission = MissionButton(LevelType.TreasureHuntMission);
		LevelParameters level = Menu.stratLocParameters.Single(s => s.stratLocId == mission.thisButtonLevelData.stratLocId).levelParameters.Single(l => l.levelType == LevelType.TreasureHuntMission);
		TapMap(mission);
		Assert.True(Menu.PopUpMissonBriefing.activeInHierarchy);
		Assert.Equal("Treasure Hunt", Menu.headingOfMisson.text);
		Assert.Equal(level.oilRequired.ToString(), Menu.ReqOilAmoutLabel.text);

		Run("click cancelMissionBrief", "seconds 1");
		Assert.False(Menu.PopUpMissonBriefing.activeInHierarchy);
		TapMap(mission);
		Run("click OkPlayMissionBrief", "seconds 1");
		Assert.True(Menu.vesselSectionScreen.activeInHierarchy);
		// A treasure hunt takes submarines only: its fleet lists the Tench, not the Flower.
		Assert.Equal(VesselClass.TenchClass, Assert.Single(UnityEngine.Object.FindObjectsOfType<VesselIconButtonScript>()).playerVesselsOfcertainClass.vesselClass);
		// A vessel tapped fills a holder; a tap on the filled holder empties it.
		TapUI(FleetIcon(VesselClass.TenchClass).GetComponent<Collider>());
		Assert.Equal(VesselClass.TenchClass, Assert.Single(Data.playerFleetForLevel).vesselClass);
		VesselHolderScript holder = Menu.VesselHolder.First(h => h.CloseButton.activeInHierarchy);
		TapUI(holder.CloseButton.GetComponent<Collider>());
		Assert.Empty(Data.playerFleetForLevel);
		TapUI(FleetIcon(VesselClass.TenchClass).GetComponent<Collider>());
		Assert.Single(Data.playerFleetForLevel);

		Run("click StartMission", "seconds 1");
		Assert.Equal("loadingScene", SceneManager.GetActiveScene().name);
		Assert.Equal(1000 - level.oilRequired, SharedData.sharedPlayerData.oil);
		Assert.Equal(1000 - level.oilRequired, Saved().oil);
		Assert.Equal(LevelType.TreasureHuntMission, Saved().currentlyPlayingLevel.levelType);
		NoErrors();
	}

	[Fact]
	public void WithTooLittleOilTheBriefingOpensTheOilPopupWithoutAnAdToWatch()
	{
		StartAsVeteran(oil: 50);
		Run("click PlayButton", "seconds 2");
		TapMap(MissionButton(LevelType.ConquerStrategicLocation));
		Run("click OkPlayMissionBrief", "seconds 1");
		Assert.True(Menu.PopUpdontHaveEnoughtOil.activeInHierarchy);
		Assert.False(Menu.vesselSectionScreen.activeInHierarchy);
		Assert.False(Menu.videoAdButton.activeInHierarchy);
		Run("click OkButtonDontHaveEnoughtOil", "seconds 1");
		Assert.False(Menu.PopUpdontHaveEnoughtOil.activeInHierarchy);
		Assert.Equal(50, Data.oil);
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
		// The popup's exchange button opens the exchange, whose back button returns to the map.
		TapMap(MissionButton(LevelType.ConquerStrategicLocation));
		Run("click OkPlayMissionBrief", "seconds 1", "click ExchangeDontHaveEnoughtOil", "seconds 1");
		Assert.True(Menu.exchangeMarketScreen.activeInHierarchy);
		Run("click BackButtonExChangeMarket", "seconds 1");
		Assert.True(Menu.mapGO.activeInHierarchy);
		NoErrors();
	}

	[Fact]
	public void WithoutTheVesselsAMissionTakesTheBriefingSaysSoInsteadOfOpeningTheFleet()
	{
		StartAsVeteran(submarine: false, treasureHunt: true);
		Run("click PlayButton", "seconds 2");
		TapMap(MissionButton(LevelType.TreasureHuntMission));
		Run("click OkPlayMissionBrief", "seconds 1");
		Assert.True(Menu.PopUpDontHaveEnoughVessel.activeInHierarchy);
		Assert.Equal("DONT'T HAVE SUBMARINE", Menu.headingDontVessel.text);
		Assert.False(Menu.vesselSectionScreen.activeInHierarchy);
		Run("click OkButtonDontHaveEnoughVessel", "seconds 1");
		Assert.False(Menu.PopUpDontHaveEnoughVessel.activeInHierarchy);
		Assert.Equal(1000, Data.oil);
		// A mission that takes any vessel opens the fleet for the ship.
		TapMap(MissionButton(LevelType.ConquerStrategicLocation));
		Run("click OkPlayMissionBrief", "seconds 1");
		Assert.True(Menu.vesselSectionScreen.activeInHierarchy);
		NoErrors();
	}

	[Fact]
	public void BuyingAVesselPaysItsCostAndSavesItOwned()
	{
		Start();
		Run("click PlayButton", "seconds 2", "click BuyVesselsMap", "seconds 1");
		Assert.True(Menu.vesselBuyScreen.activeInHierarchy);
		Assert.False(Menu.mapGO.activeInHierarchy);
		VesselCanBuyButtonScript oberon = BuyIcon(VesselClass.OberonClass);
		TapUI(oberon.GetComponent<Collider>());
		Assert.True(Menu.PopUpAreYouSureBuyVessel.activeInHierarchy);
		Assert.Equal("Oberon", Menu.nameOfVesselSure.text);
		Run("click CancelBuy", "seconds 1");
		Assert.False(Menu.PopUpAreYouSureBuyVessel.activeInHierarchy);
		Assert.Equal(1000, Data.dollars);
		TapUI(BuyIcon(VesselClass.OberonClass).GetComponent<Collider>());
		Run("click ConfirmBuyVessel", "seconds 1");
		// Bought, the question closes with its dim background.
		Assert.False(Menu.PopUpAreYouSureBuyVessel.activeInHierarchy);
		Assert.False(Menu.blackBG.enabled);
		int cost = Menu.vesselParameters.Single(v => v.vesselClass == VesselClass.OberonClass).buyCost;
		Assert.Equal(1000 - cost, Data.dollars);
		Assert.Contains(Saved().vesselsPlayerHasBought, v => v.vesselClass == VesselClass.OberonClass);
		Assert.Equal(1000 - cost, Saved().dollars);
		Run("click backToVesselSection", "seconds 1");
		Assert.True(Menu.mapGO.activeInHierarchy);
		NoErrors();
	}

	[Fact]
	public void WithTooLittleMoneyTheBuyOpensTheMoneyPopupAndNothingIsBought()
	{
		StartAsVeteran(dollars: 300);
		Run("click PlayButton", "seconds 2", "click BuyVesselsMap", "seconds 1");
		TapUI(BuyIcon(VesselClass.OberonClass).GetComponent<Collider>());
		Run("click ConfirmBuyVessel", "seconds 1");
		Assert.True(Menu.PopUpDontHaveEnoghtMoney.activeInHierarchy);
		Assert.Equal(300, Data.dollars);
		Assert.DoesNotContain(Data.vesselsPlayerHasBought, v => v.vesselClass == VesselClass.OberonClass);
		Run("click OkButtondontHaveEnoughtMoney", "seconds 1");
		Assert.False(Menu.PopUpDontHaveEnoghtMoney.activeInHierarchy);
		NoErrors();
	}

	[Fact]
	public void RepairingADamagedVesselPaysItsCostAndRestoresItsHealth()
	{
		StartAsVeteran();
		Run("click PlayButton", "seconds 2");
		TapMap(MissionButton(LevelType.ConquerStrategicLocation));
		Run("click OkPlayMissionBrief", "seconds 1");
		TapUI(FleetIcon(VesselClass.FlowerClass).GetComponent<Collider>());
		VesselHolderScript holder = Menu.VesselHolder.First(h => h.CloseButton.activeInHierarchy);
		int cost = holder.RepairCost;
		Assert.True(cost > 0);
		Assert.True(holder.RepairButton.activeInHierarchy);
		// Emptied, the holder keeps no repair button (the vessel is back at base); filled again, it offers it.
		TapUI(holder.CloseButton.GetComponent<Collider>());
		Assert.Null(GameObject.Find("RepairVessel"));
		TapUI(FleetIcon(VesselClass.FlowerClass).GetComponent<Collider>());
		Run("click RepairVessel", "seconds 1");
		Assert.Equal(1000 - cost, Data.dollars);
		Assert.Equal(holder.originhealth, holder.currentVessel.vesselHealth);
		Assert.Equal(1000 - cost, Saved().dollars);
		Assert.False(holder.RepairButton.activeInHierarchy);
		NoErrors();
	}

	[Fact]
	public void ARepairTooDearOpensTheMoneyPopupWithoutTheAdButtonAndTheVesselInfoPagesThroughTheFleet()
	{
		StartAsVeteran(dollars: 10);
		Run("click PlayButton", "seconds 2");
		TapMap(MissionButton(LevelType.ConquerStrategicLocation));
		Run("click OkPlayMissionBrief", "seconds 1");
		// The fleet list's icon has its own info button.
		TapUI(FleetIcon(VesselClass.TenchClass).transform.Find("ShowInfo").GetComponent<Collider>());
		Assert.True(Menu.PopUpVesselInfo.activeInHierarchy);
		Assert.Equal("Tench", Menu.nameOfVesselinfo.text);
		Run("click OkButtonVesselInfo", "seconds 1");
		TapUI(FleetIcon(VesselClass.FlowerClass).GetComponent<Collider>());
		TapUI(FleetIcon(VesselClass.TenchClass).GetComponent<Collider>());
		Run("click RepairVessel", "seconds 1");
		Assert.True(Menu.PopUpDontHaveEnoghtMoney.activeInHierarchy);
		// No ad is ever ready, so the rewarded-ad repair is not offered.
		Assert.False(Menu.videoAdButtonForRepair.activeInHierarchy);
		Assert.Equal(10, Data.dollars);
		Run("click OkButtondontHaveEnoughtMoney", "seconds 1");

		Run("click ShowInfo", "seconds 1");
		Assert.True(Menu.PopUpVesselInfo.activeInHierarchy);
		Assert.Equal("Flower", Menu.nameOfVesselinfo.text);
		Run("click nextInfo", "seconds 1");
		Assert.Equal("Tench", Menu.nameOfVesselinfo.text);
		Run("click PerviousInfo", "seconds 1");
		Assert.Equal("Flower", Menu.nameOfVesselinfo.text);
		Run("click OkButtonVesselInfo", "seconds 1");
		Assert.False(Menu.PopUpVesselInfo.activeInHierarchy);
		// Back from the fleet: the vessels return to the bought list and the map shows again.
		Run("click BackButtonOfVesselSelection", "seconds 1");
		Assert.True(Menu.mapGO.activeInHierarchy);
		Assert.Empty(Data.playerFleetForLevel);
		Assert.Equal(2, Data.vesselsPlayerHasBought.Count);
		NoErrors();
	}

	[Fact]
	public void TheExchangeTradesOilAndDollarsAtTheRateThatFallsWithEachTradeToItsFloor()
	{
		Start();
		Run("click PlayButton", "seconds 2", "click ExchangeMarketDollarLabel", "seconds 1");
		Assert.True(Menu.exchangeMarketScreen.activeInHierarchy);
		Assert.Equal("95", Menu.dollarToOilExchangeRate.text);
		Run("click ExchangeDollarToOil", "click ExchangeDollarToOil");
		// 100 dollars give 95 oil, then (10000 - 100) / 10000 * 80 + 15 = 94.
		Assert.Equal(1000 + 95 + 94, Data.oil);
		Assert.Equal(800, Data.dollars);
		Assert.Equal("93", Menu.dollarToOilExchangeRate.text);
		Run("click ExchangeOilToDollar");
		Assert.Equal(800 + 95, Data.dollars);
		Assert.Equal(1000 + 95 + 94 - 100, Saved().oil);
		// After a lifetime of trades the rate stays at its floor of 15.
		Data.totalDollarEchange = 10000;
		Run("click ExchangeDollarToOil");
		Assert.Equal(1000 + 95 + 94 - 100 + 15, Data.oil);
		Assert.Equal("15", Menu.dollarToOilExchangeRate.text);
		// Under 100 left, the rest is traded at the rate: 50 oil at 95 give 47 dollars.
		Data.oil = 50;
		Run("click ExchangeOilToDollar");
		Assert.Equal(0, Data.oil);
		Assert.Equal(800 + 95 - 100 + 47, Data.dollars);
		// 50 dollars at 15 give 7 oil.
		Data.dollars = 50;
		Run("click ExchangeDollarToOil");
		Assert.Equal(7, Data.oil);
		// The oil shop opened from the exchange goes back to it.
		Run("click BuyOilUIEXChangeMArket", "seconds 1", "click BackButtonOilBuy", "seconds 1");
		Assert.True(Menu.exchangeMarketScreen.activeInHierarchy);
		Run("click BackButtonExChangeMarket", "seconds 1");
		Assert.True(Menu.mapGO.activeInHierarchy);
		NoErrors();
	}

	[Fact]
	public void AVeteransStartRollsRandomMissionsOfEveryWeightedTypeTheTreasureHuntAmongThem()
	{
		StartAsVeteran();
		// The start tops the one location the veteran holds up to two missions of different types; each new roll does the same.
		System.Collections.Generic.HashSet<LevelType> rolled = new System.Collections.Generic.HashSet<LevelType>();
		for (int i = 0; i < 40; i++)
		{
			Assert.Equal(2, Data.currentLevelsData.Select(l => l.levelType).Distinct().Count());
			rolled.UnionWith(Data.currentLevelsData.Select(l => l.levelType));
			Data.currentLevelsData.Clear();
			Menu.MaintainRandomGeneratedLevelCount();
		}
		// Its oil field held, the defence of the well is rolled too; a breakout weighs nothing.
		Assert.Equal(new[] { LevelType.DefendStrategicLocation, LevelType.DefendOilWellLocation, LevelType.ConvoyEscort, LevelType.ConvoyAmbush, LevelType.TreasureHuntMission }, rolled.OrderBy(t => t));
		NoErrors();
	}

	[Fact]
	public void ADueTributeIsCollectedByATapAndAnIconNotYetDueShowsItsCountdown()
	{
		StartAsVeteran();
		Run("click PlayButton", "seconds 2");
		// Location 1 pays 500 dollars an hour and its oil field 300 oil; both tributes wait on the map, and a tap on one collects all that are due.
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<OilTribuneScript>());
		DollarTribuneScript tribute = UnityEngine.Object.FindObjectOfType<DollarTribuneScript>();
		TapMap(tribute);
		Run("seconds 3");
		// The icons have flown to the counters and are gone.
		Assert.False(tribute.gameObject.activeInHierarchy);
		Assert.Null(UnityEngine.Object.FindObjectOfType<OilTribuneScript>());
		Assert.Equal(1500, Data.dollars);
		Assert.Equal(1300, Data.oil);
		Assert.Equal(1500, Saved().dollars);
		Assert.Equal(1300, Saved().oil);
		Assert.True((DateTime.Now - Data.playerStratLocs.Single(s => s.stratLocId == 1).lastTribunetime).TotalMinutes < 1);
		// An oil field not owned has no tribute to show; the tutorial location's (one icon) counts down to its own.
		TapMap(UnityEngine.Object.FindObjectsOfType<OilFieldIcon>().Single(o => o.oilfieldId == 102));
		Assert.False(IndicatorBar.indicatorBar.thisGameObj.activeInHierarchy);
		TapMap(UnityEngine.Object.FindObjectsOfType<StratLocIcon>().Single(i => i.stratlocid == 0 && i.transform.parent == Menu.stratLocContainer));
		Assert.True(IndicatorBar.indicatorBar.thisGameObj.activeInHierarchy);
		// The location's next tribute is an hour away: its icon shows the time left.
		StratLocIcon icon = Menu.listOfStratLocIcons.Single(i => i.stratlocid == 1);
		TapMap(icon.GetComponentInChildren<Collider>());
		Assert.True(IndicatorBar.indicatorBar.thisGameObj.activeInHierarchy);
		Assert.Equal("500", IndicatorBar.indicatorBar.amout.text);
		// Just under an hour is shown in hours and minutes.
		Assert.Equal("1h:0m", IndicatorBar.indicatorBar.timeLeft.text);
		Assert.Equal(1500, Data.dollars);
		NoErrors();
	}

	[Fact]
	public void SettingsAreSavedAndReadBackOnTheNextStartAndTheLanguageRetranslatesTheLabels()
	{
		Start();
		bool recoil = Menu.gameplaySettingData.deckGunFiringRecoil, shadows = Menu.graphicSettingData.shadowsOn;
		Run("click SettingButton", "seconds 1");
		Assert.True(Menu.settingScreen.activeInHierarchy);
		Run("click playerSettingButton", "click deckGunFiringRecoilButton", "click friendlyFireButton", "click graphicSettingButton", "click shadowsOnButton", "click SoundBtnTapped");
		bool friendlyFire = Menu.gameplaySettingData.friendlyFire;
		Assert.NotEqual(recoil, Menu.gameplaySettingData.deckGunFiringRecoil);
		Assert.False(Menu.gameplaySettingData.audioOn);
		Assert.Equal(0f, AudioListener.volume);
		Menu.terrainQualitySlider.value = 0.25f;
		Assert.Equal(0.25f, Menu.graphicSettingData.terrainQuality);

		UILabel title = GameObject.Find("settingsTitle").GetComponent<UILabel>();
		Assert.Equal("Settings", title.text);
		Run("click LanguageChangeRightButtonClick", "seconds 1");
		Assert.Equal("Spanish", I2.Loc.LocalizationManager.CurrentLanguage);
		Assert.Equal("Ajustes", title.text);
		Run("click LanguageChangeLeftButtonClick", "seconds 1");
		Assert.Equal("Settings", title.text);
		Run("click BackButtonSettingScreen", "seconds 1");
		Assert.True(Menu.mainMenuScreen.activeInHierarchy);

		Start();
		Assert.NotEqual(recoil, Menu.gameplaySettingData.deckGunFiringRecoil);
		Assert.Equal(friendlyFire, Menu.gameplaySettingData.friendlyFire);
		Assert.NotEqual(shadows, Menu.graphicSettingData.shadowsOn);
		Assert.Equal(0.25f, Menu.graphicSettingData.terrainQuality);
		Assert.False(Menu.gameplaySettingData.audioOn);
		Assert.Equal(0f, AudioListener.volume);
		Run("click SettingButton", "click SoundBtnTapped");
		Assert.True(Menu.gameplaySettingData.audioOn);
		Assert.Equal(1f, AudioListener.volume);
		NoErrors();
	}

	[Fact]
	public void UnpaidPurchasesGrantNothing()
	{
		Start();
		Run("click PlayButton", "seconds 2", "click IapoilLabel", "seconds 1");
		Assert.True(Menu.iapScreen.activeInHierarchy);
		Run("click BuyDrumsOfOil", "seconds 1", "click BuyTankerOfOil", "seconds 1", "click BuySuitcaseOfMoney", "seconds 1");
		Assert.Contains("Billing: purchase " + PluginManager.drumsOfOil + ": unpaid", log.ToString());
		Assert.Equal(1000, Data.oil);
		Assert.Equal(1000, Data.dollars);
		Run("click BackButtonOilBuy", "seconds 1");
		Assert.True(Menu.mapGO.activeInHierarchy);
		Assert.False(Menu.BlurrBg.activeInHierarchy);
		NoErrors();
	}

	// The paid path, which only a test's own call opens: a bought drum of oil is consumed and its oil granted and saved.
	[Fact]
	public void APaidDrumOfOilIsGrantedAndSaved()
	{
		Start();
		Run("click PlayButton", "seconds 2", "click IapoilLabel", "seconds 1");
		AndroidInAppPurchaseManager.TestPayNextPurchase(PluginManager.drumsOfOil);
		Run("click BuyDrumsOfOil", "seconds 1");
		Assert.Equal(6000, Data.oil);
		Assert.Equal(6000, Saved().oil);
		Run("click BuyDrumsOfOil", "seconds 1");
		Assert.Equal(6000, Data.oil);
		NoErrors();
	}

	[Fact]
	public void OnlineServicesTakeTheirNotSignedInPathsAndLinksOpen()
	{
		Start();
		// Without a network each asks for one.
		Run("network off", "click ShowLeaderBoards", "seconds 1");
		Assert.True(Menu.messagePopUp.activeInHierarchy);
		Assert.Equal("Device not connected to Internet", Menu.messagePopUpLabel.text);
		Run("click CloseMessage", "seconds 1");
		Assert.False(Menu.messagePopUp.activeInHierarchy);

		Run("network on", "click RestoreGameData", "seconds 1");
		Assert.Contains("AndroidToast: Login to Google Play Game Services to use Google Cloud Save Games", log.ToString());
		Run("click ShowLeaderBoards", "seconds 1", "click ShowAchievements", "seconds 1");
		// Restore, leaderboards and achievements each ask to sign in, which is cancelled.
		Assert.Equal(3, log.ToString().Split('\n').Count(l => l.StartsWith("GooglePlay: sign-in cancelled, not signed in")));
		Run("click TwitterButtonClick", "click GooglePlusButtonClick", "click FacebookButtonClick");
		Assert.Contains("Application.OpenURL: http://twitter.com/ExampleGameStudio", log.ToString());
		Assert.Equal(3, log.ToString().Split('\n').Count(l => l.StartsWith("Application.OpenURL")));
		Assert.Equal(1000, Data.oil);
		NoErrors();
	}

	[Fact]
	public void TheRateUsPopupsButtonsCloseItAndRestartOrStopItsCount()
	{
		Start();
		Run("click RateUsOnclick", "seconds 1");
		Assert.True(Menu.rateUsPopup.activeInHierarchy);
		Assert.Equal(1, Saved().playCount);
		Run("click RateLaterButtonClick", "seconds 1");
		Assert.False(Menu.rateUsPopup.activeInHierarchy);
		Assert.Equal(0, Saved().playCount);
		Run("click RateUsOnclick", "click RateNeverButtonClick", "seconds 1");
		Assert.False(Menu.rateUsPopup.activeInHierarchy);
		// never: the count is pushed as low as it goes, so it never reaches the popup's threshold
		Assert.Equal(int.MinValue, Saved().playCount);
		Run("click RateUsOnclick", "click RateNowButtonClick", "seconds 1");
		Assert.False(Menu.rateUsPopup.activeInHierarchy);
		Assert.Contains("Application.OpenURL: market://", log.ToString());
		NoErrors();
	}

	[Fact]
	public void BackAndHomeLeadToTheMainScreenAndItsBackKeyAsksBeforeQuitting()
	{
		Start();
		Run("click PlayButton", "seconds 2", "click HomeButton", "seconds 1");
		Assert.True(Menu.mainMenuScreen.activeInHierarchy);
		Assert.False(Menu.mapGO.activeInHierarchy);
		Run("click PlayButton", "seconds 2", "click BackButtonMap", "seconds 1");
		Assert.True(Menu.mainMenuScreen.activeInHierarchy);
		Run("click PlayButton", "seconds 2", "key Escape", "seconds 1");
		Assert.True(Menu.mainMenuScreen.activeInHierarchy);
		Run("click SettingButton", "seconds 1", "key Escape", "seconds 1");
		Assert.True(Menu.mainMenuScreen.activeInHierarchy);

		Run("key Escape", "seconds 1");
		Assert.True(Menu.PopUpQuit.activeInHierarchy);
		Run("click CancelQuitPopUp", "seconds 1");
		Assert.False(Menu.PopUpQuit.activeInHierarchy);
		Assert.False(Application.quitRequested);
		Run("key Escape", "seconds 1", "click QuitApplication");
		Assert.True(Application.quitRequested);
		NoErrors();
	}
}
