// The Menu scene: MainMenuControl with its screens, labels, map, cameras, prefabs and data tables, and the menu's other scripts.
using UnityEngine;

public static class MenuScene
{
	// The UI lies apart from the map, so that the map camera's rays meet only map icons.
	static readonly Vector3 uiOrigin = new Vector3(10000f, 0f, 0f);

	// Each menu button, named after the MainMenuControl handler it calls, under the screen, popup or button object that shows it.
	static readonly string[][] buttons =
	{
		new[] { "mainMenuScreen", "PlayButton", "SettingButton", "MultiplayerButton", "RestoreGameData", "ShowLeaderBoards", "ShowAchievements", "StoreButtonClick", "FacebookButtonClick", "TwitterButtonClick", "GooglePlusButtonClick", "NewsButtonClick", "RateUsOnclick" },
		new[] { "mapGoUI", "BackButtonMap", "BuyVesselsMap", "HomeButton" },
		new[] { "PopUpMissonBriefing", "cancelMissionBrief" },
		new[] { "missionBriefSelectFleetButton", "OkPlayMissionBrief" },
		new[] { "missionBriefPlayButton", "MissionBriefPlayButtonClick" },
		new[] { "vesselSectionScreen", "BackButtonOfVesselSelection", "StartMission" },
		new[] { "buyShipButton", "BuyVesselsVesseLSelection" },
		new[] { "vesselBuyScreen", "backToVesselSection" },
		new[] { "yesSureButton", "ConfirmBuyVessel" },
		new[] { "PopUpAreYouSureBuyVessel", "CancelBuy" },
		new[] { "PopUpDontHaveEnoghtMoney", "OkButtondontHaveEnoughtMoney", "ExchangeMarketdontHaveEnoughtMoney" },
		new[] { "PopUpdontHaveEnoughtOil", "OkButtonDontHaveEnoughtOil", "ExchangeDontHaveEnoughtOil", "BuyOilDontHaveEnoughtOil" },
		new[] { "PopUpDontHaveEnoughVessel", "OkButtonDontHaveEnoughVessel" },
		new[] { "PopUpVesselInfo", "OkButtonVesselInfo" },
		new[] { "nextButtonInfo", "nextInfo" },
		new[] { "perviousButtonInfo", "PerviousInfo" },
		new[] { "exchangeMarketScreen", "ExchangeOilToDollar", "ExchangeDollarToOil", "BackButtonExChangeMarket", "BuyOilUIEXChangeMArket" },
		new[] { "iapScreen", "BuyDrumsOfOil", "BuyTankerOfOil", "BuySuitcaseOfMoney", "BackButtonOilBuy" },
		new[] { "settingScreen", "BackButtonSettingScreen", "playerSettingButton", "graphicSettingButton", "SoundBtnTapped", "LanguageChangeLeftButtonClick", "LanguageChangeRightButtonClick" },
		new[] { "playerSettingPanel", "deckGunFiringRecoilButton", "deckGunTargetSnappingButton", "friendlyFireButton", "InformPlayerAboutMPGameButton" },
		new[] { "graphicSettingPanel", "imageEffectsButton", "fishOnButton", "underWaterPlantsOnButton", "shadowsOnButton", "RefreshChimneySmokeSwitch" },
		new[] { "rateUsPopup", "RateNowButtonClick", "RateLaterButtonClick", "RateNeverButtonClick" },
		new[] { "PopUpQuit", "QuitApplication", "CancelQuitPopUp" },
		new[] { "messagePopUp", "CloseMessage" },
		new[] { "thankYouPopup", "ThankYouPopupClose" },
		new[] { "inviteFriendsPopup", "InviteFriendsPopupClosed" },
		new[] { "giftFromKingRichardPopup", "GiftFromKinRichardClosed" },
		new[] { "fleetSelectionWarningPopup", "FleetSelectionOkButtonTap" },
		new[] { "informPlayerAboutMPPopup", "MultiplayerInformPopupClosed" },
		new[] { "askPlayerForMPNotifPopup", "MPNotificationDuringSPYes", "CloseMultiplayerNotifPopupAndPlay" },
		new[] { "warnPlayersAboutCampaignPopup", "PlayerTutorialWarningClosed" },
		new[] { "videoAdButton", "WatchAdForOil" },
		new[] { "videoAdButtonForRepair", "RepairVesselWithRewardedVideoClick" },
		new[] { "askPlayerForNickNamePopup", "AskPlayerForNickNameDone", "AskPlayerForNickNameClosed" },
		new[] { "multiplayerSelectionScreen", "MultiplayerScreenNextButtonTap", "BackButtonOnMultiplayerGameSelectionScreen", "Tier1ButtonTapped", "Tier2ButtonTapped" },
		new[] { "areaSelectionHolder", "IslandOneChosen", "IslandTwoChosen", "IslandThreeChosen" },
		new[] { "lobbyPopup", "QuickGameTapped", "GameTypeRightArrowClick", "CloseLobbyPopup" },
	};

	// The map's own layers and containers, which move and show with it.
	static readonly string[] mapParts = { "iconLayerGameObj", "levelButtonContainerGameobject", "levelButtonContainer", "storyMissionContainer", "stratLocContainer", "oilFieldContainer", "oilTribuneIconContainer", "dollerTribuneIconContainer", "buttonContainer" };

	public static void Create()
	{
		Camera uiCamera = Build.UICamera("UI Camera");
		uiCamera.transform.position += uiOrigin;
		GameObject uiRoot = Build.Root("UI Root", Build.UILayer);
		uiRoot.transform.position = uiOrigin;
		uiRoot.AddComponent<UIRoot>();
		uiRoot.AddComponent<UIPanel>();

		GameObject mapHolder = Build.Root("MapCameraPanningHolder");
		Camera mapCamera = Build.Child<Camera>(mapHolder.transform, "Map Camera");
		mapCamera.transform.localPosition = new Vector3(0f, 0f, -10f);
		mapCamera.orthographic = true;
		mapCamera.orthographicSize = 12f;
		mapCamera.depth = -1f;
		mapCamera.tag = "MainCamera";
		GameObject map = Build.Root("MapScreen");

		MainMenuControl mmc = Build.Child<MainMenuControl>(uiRoot.transform, "MainMenuControl");
		Build.shared[typeof(MainMenuControl)] = mmc;
		Build.shared[typeof(UICamera)] = uiCamera.GetComponent<UICamera>();
		mmc.uiCamera = uiCamera;
		mmc.mapCamera = mapCamera;
		mmc.mapCameraPanningHolder = mapHolder.transform;
		mmc.mapGO = map;
		mmc.buttonLayerNumber = 1 << Build.UILayer;
		foreach (string part in mapParts)
		{
			System.Reflection.FieldInfo f = typeof(MainMenuControl).GetField(part);
			GameObject go = Build.Child(map.transform, part);
			f.SetValue(mmc, f.FieldType == typeof(Transform) ? (object)go.transform : go);
		}
		mmc.stratLocParameters = Data.StratLocs();
		mmc.TuteStratLocParameter = Data.TuteStratLoc();
		mmc.oilFieldsParameters = Data.OilFields();
		mmc.TuteOilFieldsParameters = Data.TuteOilField();
		mmc.vesselParameters = Data.Vessels();
		mmc.storyMissionParameters = Data.StoryMissions();
		mmc.tut10LevelParameter = Data.TuteLevel(10);
		mmc.tut11LevelParameter = Data.TuteLevel(11);
		mmc.tut12LevelParameter = Data.TuteLevel(12);
		mmc.tut13LevelParameter = Data.TuteLevel(13);
		mmc.tut14LevelParameter = Data.TuteLevel(14);
		mmc.progressionXps = Data.RankXps();
		mmc.progressionRanks = Data.RankNames();
		// The lobby's room list drags the first child of its first child.
		mmc.lobbyScroll = Build.Child<MPLobbyRoomScrollHolder>(mmc.transform, "lobbyScroll");
		Build.Child(Build.Child(mmc.lobbyScroll.transform, "Scroll").transform, "Strip");
		mmc.levelbuttonPrefab = Prefab<ButtonScript>("LevelButton", 0, true, (go, b) => b.thisTransform = go.transform);
		mmc.stratLocPerfab = Prefab<StratLocIcon>("StratLoc", 0, false, null);
		mmc.oilFieldPrefab = Prefab<OilFieldIcon>("OilField", 0, false, null);
		// An oil field's fuel bar is saved hidden: the menu shows it on the fields the player owns.
		mmc.oilFieldPrefab.GetComponent<OilFieldIcon>().fuelbar.thisGameObj.SetActive(false);
		mmc.oilTribunePrefab = Prefab<OilTribuneScript>("OilTribute", 0, true, (go, t) => { t.oilTribuneGameObject = go; t.oilTribuneTransform = go.transform; });
		mmc.dollerTribunePrefab = Prefab<DollarTribuneScript>("DollarTribute", 0, true, (go, t) => { t.dollarTribuneGameObject = go; t.dollarTribuneTransform = go.transform; });
		// The buy icon's root is its vessel sprite (the menu takes it with GetComponent); the other sprites are its children.
		mmc.vesselIconPlayerCanBuyPrefab = Prefab<VesselCanBuyButtonScript>("VesselCanBuy", Build.UILayer, true, (go, v) =>
		{
			v.vesselCanBuyGameObject = go;
			v.tierSprite = Build.Child<UISprite>(go.transform, "tierSprite");
			v.lockSprite = Build.Child<UISprite>(go.transform, "lockSprite");
			v.UnlockSprite = Build.Child<UISprite>(go.transform, "UnlockSprite");
			v.vesselIcon = go.AddComponent<UISprite>();
		});
		// The bought list's and the fleet list's icons each have an info button above the icon.
		mmc.VesseIconPlayerHasBoughtPrefab = Prefab<VesselHasBoughtScript>("VesselHasBought", Build.UILayer, true, (go, v) => { v.vesselHasBoughtGameObject = go; Build.Button(go.transform, v, "ShowInfo").transform.localPosition = new Vector3(0f, 80f, 0f); });
		mmc.VesselIcon = Prefab<VesselIconButtonScript>("VesselIcon", Build.UILayer, true, (go, v) => { v.vesselIconGameObject = go; Build.Button(go.transform, v, "ShowInfo").transform.localPosition = new Vector3(0f, 80f, 0f); });
		// A room icon: its join button, or (for the lobby's last icon) its create button, each a button named after the icon's handler.
		mmc.mpRoomPrefab = EngineHost.CreateAsset("MPRoom", go =>
		{
			go.layer = Build.UILayer;
			MPRoomIconScript room = go.AddComponent<MPRoomIconScript>();
			room.thisTransform = go.transform;
			room.joinRoomButtonCollider = (BoxCollider)Build.Button(go.transform, room, "JoinRoomTapped").GetComponent<Collider>();
			room.createRoomButton = Build.Button(go.transform, room, "CreateRoomTapped");
			room.createRoomButtonCollider = (BoxCollider)room.createRoomButton.GetComponent<Collider>();
			Build.Fill(room);
		});
		// The tributes fly to the counters along the designer's ease, over animationDuration.
		mmc.animationCurve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
		Build.lengths["topBottomScaleDownButtons"] = 10;
		// The Android and iOS players price the three oil packs.
		Build.lengths["oilCosts"] = 3;
		Build.Fill(mmc);
		Build.Fill(mmc.lobbyScroll);
		Multiplayer(mmc, uiCamera);
		// The tutorial's point at progress 10 (the camera goes there, the focus says "tap here"): amid the story missions 10-14 on the map.
		mmc.Tute2Trans.SetParent(mmc.levelButtonContainer, false);
		mmc.Tute2Trans.localPosition = new Vector3(0f, -8.5f, 0f);
		// The progress-15 tip's point ("tap here" to start the next mission): on story mission 15's button.
		mmc.FocusOn15Trans.SetParent(mmc.levelButtonContainer, false);
		mmc.FocusOn15Trans.localPosition = mmc.storyMissionParameters[14].storyMissionLoctionOnMap;
		// No map target is set in the scene: the map camera goes to the player's last location or next story mission.
		mmc.mapTargetTrans = null;
		// The fleet's holders in the vessel section (a tier-3 mission asks for four vessels), each with its repair button.
		for (int i = 0; i < 4; i++)
		{
			VesselHolderScript holder = Build.Child<VesselHolderScript>(mmc.VesselHolderContainer.transform, "VesselHolder" + i);
			holder.vesselHolder = holder.gameObject;
			holder.index = i;
			holder.buttonType = ButtonType.VesselHolder;
			Build.Fill(holder);
			// A tap on a filled holder's close button empties it; the repair button below it (with its cost) and the info button above show with it.
			holder.CloseButton.AddComponent<BoxCollider>().size = new Vector3(100f, 100f, 0f);
			holder.RepairButton.transform.SetParent(holder.CloseButton.transform, false);
			holder.RepairLabel.transform.SetParent(holder.RepairButton.transform, false);
			holder.RepairButton.transform.localPosition = new Vector3(0f, -80f, 0f);
			Build.Button(holder.RepairButton.transform, holder, "RepairVessel");
			Build.Button(holder.CloseButton.transform, holder, "ShowInfo").transform.localPosition = new Vector3(0f, 80f, 0f);
			mmc.VesselHolder.Add(holder);
		}
		// The oil and dollar counters travel with the map, vessel section and vessel buy screens; a tap on them opens the oil shop or the exchange.
		mmc.playerDataLabesContainerMap.SetParent(mmc.mapGoUI.transform, false);
		mmc.playerDataLabesContainerVesselSection.SetParent(mmc.vesselSectionScreen.transform, false);
		mmc.playerDataLabesContainerVesselBuy.SetParent(mmc.vesselBuyScreen.transform, false);
		mmc.playerDataLabesTrans.SetParent(mmc.playerDataLabesContainerMap, false);
		mmc.oilLabelCollider = LabelButton(mmc, mmc.oilLabel, "IapoilLabel");
		mmc.dollarLabelCollider = LabelButton(mmc, mmc.dollarLabel, "ExchangeMarketDollarLabel");
		// The vessel lists: each scroll holder's first grandchild is the strip that holds its icons.
		GameObject divider = EngineHost.CreateAsset("IconDivider", go => { IconDivider d = go.AddComponent<IconDivider>(); d.iconDivider = go; d.iconDividerTransform = go.transform; });
		foreach (ScrollHolder sh in new[] { mmc.VesselsCanbuyScrollHolder, mmc.VesselsHasBoughtScrollHolder, mmc.VesselsScrollHolder, mmc.VesselHolderScrollHolder }) sh.DividerPrefab = divider;
		mmc.mpScrollHolder.DividerPrefab = divider;
		Scroll(mmc.VesselsCanbuyScrollHolder, mmc.vesselBuyScreen, mmc.vesselIconPlayerCanBuyContainer.transform, 150f, uiCamera);
		Scroll(mmc.VesselsHasBoughtScrollHolder, mmc.vesselBuyScreen, mmc.vesselIconPlayerHasBoughtContainer.transform, -150f, uiCamera);
		Scroll(mmc.VesselHolderScrollHolder, mmc.vesselSectionScreen, mmc.VesselHolderContainer.transform, 150f, uiCamera);
		Scroll(mmc.VesselsScrollHolder, mmc.vesselSectionScreen, mmc.VesselUIGrid.transform, -150f, uiCamera);
		// Panels and buttons that show only with their screen or popup.
		string[][] under =
		{
			new[] { "settingScreen", "playerSettingPanel", "graphicSettingPanel" },
			new[] { "vesselSectionScreen", "buyShipButton" },
			new[] { "PopUpMissonBriefing", "missionBriefPlayButton", "missionBriefSelectFleetButton" },
			new[] { "PopUpAreYouSureBuyVessel", "yesSureButton" },
			new[] { "PopUpVesselInfo", "nextButtonInfo", "perviousButtonInfo" },
			new[] { "PopUpdontHaveEnoughtOil", "videoAdButton" },
			new[] { "PopUpDontHaveEnoghtMoney", "videoAdButtonForRepair" },
		};
		foreach (string[] row in under)
			for (int i = 1; i < row.Length; i++)
				((GameObject)typeof(MainMenuControl).GetField(row[i]).GetValue(mmc)).transform.SetParent(((GameObject)typeof(MainMenuControl).GetField(row[0]).GetValue(mmc)).transform, false);
		// The screens are saved hidden, but the main one; the map's own UI shows with the map.
		foreach (System.Reflection.FieldInfo f in typeof(MainMenuControl).GetFields())
			if (f.FieldType == typeof(GameObject) && f.Name.EndsWith("Screen") && f.Name != "mainMenuScreen") ((GameObject)f.GetValue(mmc)).SetActive(false);
		mmc.mapGoUI.SetActive(false);
		// The briefing offers the fleet selection; its play button (a tutorial mission's, no fleet) shows only when the code shows it.
		mmc.missionBriefPlayButton.SetActive(false);
		foreach (string[] row in buttons)
		{
			object parent = typeof(MainMenuControl).GetField(row[0]).GetValue(mmc);
			for (int i = 1; i < row.Length; i++) Build.Button(parent is GameObject ? ((GameObject)parent).transform : (Transform)parent, mmc, row[i]);
		}
		// The info popups' arrows: the vessel info popup's and the buy popup's.
		mmc.nextInfoButtons = new[] { mmc.nextButtonInfo, Build.Button(mmc.PopUpAreYouSureBuyVessel.transform, mmc, "nextInfo") };
		mmc.prevInfoButtons = new[] { mmc.perviousButtonInfo, Build.Button(mmc.PopUpAreYouSureBuyVessel.transform, mmc, "PerviousInfo") };
		// The graphics sliders save their setting as they move: four bars 400 pixels wide in rows above and below the panel's buttons, each with
		// its collider, so a finger or the mouse moves it.
		string[][] sliders = { new[] { "terrainQualitySlider", "terrainQualitySliderGUI" }, new[] { "particleEffectsQualitySlider", "particleEffectsQualitySliderHGUI" }, new[] { "waterSettingSlider", "WaterSettingSlider" }, new[] { "antiAliasingSlider", "AntiAliasingSlider" } };
		for (int i = 0; i < sliders.Length; i++)
		{
			string[] s = sliders[i];
			UISlider slider = (UISlider)typeof(MainMenuControl).GetField(s[0]).GetValue(mmc);
			slider.transform.SetParent(mmc.graphicSettingPanel.transform, false);
			slider.transform.localPosition = new Vector3(0f, i < 2 ? 280f - i * 80f : -120f - (i - 2) * 80f, 0f);
			slider.gameObject.AddComponent<BoxCollider>().size = new Vector3(400f, 40f, 0f);
			slider.foregroundWidget = Build.Child<UISprite>(slider.transform, "Foreground");
			slider.foregroundWidget.width = 400;
			slider.foregroundWidget.height = 40;
			slider.onChange.Add(new EventDelegate(mmc, s[1]));
		}
		// The settings screen's title, translated from the language source.
		Build.Child<UILabel>(mmc.settingScreen.transform, "settingsTitle").gameObject.AddComponent<I2.Loc.Localize>().mTerm = "SETTINGS/_TITLE";
		// The countdown popup of a map icon whose tribute is not yet due.
		Build.Fill(Build.Child<IndicatorBar>(map.transform, "IndicatorBar"));
		// The editor's table import (it runs when its updateValues is ticked in the editor).
		CSVReader reader = Build.Child<CSVReader>(mmc.transform, "CSVReader");
		reader.csvFile = Data.Table("Levels.csv");
		reader.mainMenuControl = mmc;
		Build.Wake();
	}

	// The multiplayer screens: the nickname popup's input, the ship and submarine lists by tier, the two chosen vessels, the lobby's room list.
	static void Multiplayer(MainMenuControl mmc, Camera uiCamera)
	{
		Transform screen = mmc.multiplayerSelectionScreen.transform;
		// Typing a nickname shows it on the input's label, which the popup's Done reads.
		mmc.nickNameAskFromUserInput.transform.SetParent(mmc.askPlayerForNickNamePopup.transform, false);
		mmc.nickNameAskFromUserInput.label = mmc.nickNameAskFromUserLabel;
		mmc.nickNameAskFromUserLabel.transform.SetParent(mmc.nickNameAskFromUserInput.transform, false);
		mmc.nickNameAskFromUserInput.onChange.Add(new EventDelegate(mmc, "PlayerNickNameOnSubmit"));
		mmc.nickNameAskFromUserInput.gameObject.AddComponent<BoxCollider>().size = new Vector3(400f, 60f, 0f);
		mmc.areaSelectionHolder.SetParent(screen, false);
		mmc.tickMarkHolder.SetParent(mmc.areaSelectionHolder, false);
		// The chosen ship and submarine above the list.
		mmc.mpSelectedShipHolder.transform.SetParent(screen, false);
		mmc.mpSelectedShipHolder.transform.localPosition = new Vector3(-150f, 150f, 0f);
		mmc.mpSelectedSubmarineHolder.transform.SetParent(screen, false);
		mmc.mpSelectedSubmarineHolder.transform.localPosition = new Vector3(150f, 150f, 0f);
		// The vessel list: one panel a tier and kind (all, ships, submarines) under the scroll's strip; the menu shows one and lays out its icons.
		MPScrollHolder scroll = mmc.mpScrollHolder;
		scroll.transform.SetParent(screen, false);
		scroll.transform.localPosition = new Vector3(0f, -150f, 0f);
		Transform scrollPanel = Build.Child(scroll.transform, "Panel").transform;
		scrollPanel.SetAsFirstSibling();
		Transform strip = Build.Child(scrollPanel, "Strip").transform;
		scroll.scroll = strip.gameObject;
		scroll.UICam = uiCamera;
		scroll.uiLayer = 1 << Build.UILayer;
		scroll.defaultAnchorTan.localPosition = new Vector3(-Screen.width / 2f, 0f, 0f);
		scroll.widthIcon = 150;
		System.Reflection.MethodInfo isSubmarine = typeof(MainMenuControl).GetMethod("IsSubmarine", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		foreach (int tier in new[] { 1, 2, 3 })
			foreach (string kind in new[] { "Vessel", "Ship", "Submarine" })
			{
				string list = "tier" + tier + kind + "Buttons";
				Transform panel = Build.Child(strip, list).transform;
				System.Collections.Generic.List<GameObject> icons = new System.Collections.Generic.List<GameObject>();
				foreach (VesselParameters v in mmc.vesselParameters)
				{
					bool submarine = (bool)isSubmarine.Invoke(mmc, new object[] { v.vesselClass });
					if (v.tierNo != tier || (kind == "Ship" && submarine) || (kind == "Submarine" && !submarine)) continue;
					GameObject go = Build.Child(panel, "MPVessel_" + v.vesselClass);
					go.AddComponent<BoxCollider>().size = new Vector3(100f, 100f, 0f);
					MPVesselIconButtonScript icon = go.AddComponent<MPVesselIconButtonScript>();
					icon.vesselClass = v.vesselClass;
					icon.vesselIconGameObject = go;
					icon.vesselIcon = go.AddComponent<UISprite>();
					Build.Fill(icon);
					icons.Add(go);
				}
				typeof(MainMenuControl).GetField(list).SetValue(mmc, icons);
			}
		// The lobby: its room list (the scroll's strip holds the room icons and the share button), the chosen vessels and the oil they cost.
		Transform lobby = mmc.lobbyPopup.transform;
		mmc.roomsHolder.transform.SetParent(lobby, false);
		mmc.NotEnoughOilInfo.transform.SetParent(lobby, false);
		mmc.lobbyScroll.transform.SetParent(mmc.roomsHolder.transform, false);
		mmc.lobbyScroll.UICam = uiCamera;
		mmc.lobbyScroll.uiLayer = 1 << Build.UILayer;
		mmc.lobbyScroll.defaultAnchorTan.localPosition = new Vector3(-Screen.width / 2f, 0f, 0f);
		mmc.lobbyScroll.widthIcon = 150;
		mmc.roomParent = mmc.lobbyScroll.transform.GetChild(0).GetChild(0);
		mmc.socialShareGO.transform.SetParent(mmc.roomParent, false);
		// Each label shows with its screen or popup.
		foreach (Component c in new Component[] { mmc.loadingRoomsInfo, mmc.lobbyOilIndicator, mmc.lobbyShipIcon, mmc.lobbyShipOilCost, mmc.lobbySubmarineIcon, mmc.lobbySubmarineOilCost, mmc.totalOilcost, mmc.gameTypeLabel })
			c.transform.SetParent(lobby, false);
		mmc.mpSelectionScreenOilIndicator.transform.SetParent(screen, false);
		mmc.messagePopUpLabel.transform.SetParent(mmc.messagePopUp.transform, false);
	}

	// A list that scrolls sideways on its screen at height y, as wide as the screen, its icons under the strip.
	static void Scroll(ScrollHolder holder, GameObject screen, Transform strip, float y, Camera uiCamera)
	{
		holder.transform.SetParent(screen.transform, false);
		holder.transform.localPosition = new Vector3(0f, y, 0f);
		Transform panel = Build.Child(holder.transform, "Panel").transform;
		panel.SetAsFirstSibling();
		strip.SetParent(panel, false);
		holder.scroll = strip.gameObject;
		holder.UICam = uiCamera;
		holder.uiLayer = 1 << Build.UILayer;
		holder.defaultAnchorTan.localPosition = new Vector3(-Screen.width / 2f, 0f, 0f);
		holder.widthIcon = 150;
	}

	// A counter and its collider under the player data labels, the collider's object a button named after its handler.
	static Collider LabelButton(MainMenuControl mmc, UILabel label, string method)
	{
		label.transform.SetParent(mmc.playerDataLabesTrans, false);
		return Build.Button(label.transform, mmc, method).GetComponent<Collider>();
	}

	// A prefab with its script, filled as the scene's objects are; the map's icons (layer 0) are tapped through the map camera, the lists' (UI layer) through the UI camera, on the root's collider or a child's.
	static GameObject Prefab<T>(string name, int layer, bool colliderOnRoot, System.Action<GameObject, T> links) where T : MonoBehaviour
	{
		return EngineHost.CreateAsset(name, go =>
		{
			go.layer = layer;
			T script = go.AddComponent<T>();
			go.AddComponent<SpriteRenderer>();
			BoxCollider box = (colliderOnRoot ? go : Build.Child(go.transform, "Collider")).AddComponent<BoxCollider>();
			// A list icon is a hundred UI pixels wide.
			if (layer == Build.UILayer) box.size = new Vector3(100f, 100f, 0f);
			if (links != null) links(go, script);
			Build.Fill(script);
		});
	}
}
