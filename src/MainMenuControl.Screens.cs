// The menu's setup, its screens and popups, the oil and dollar labels and their count, the exchange, settings, and the debug panel's values.
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public partial class MainMenuControl : MonoBehaviour
{
	#region setup
	// A new player's data: starting oil and dollars, the first story mission (story ids start at 1), no vessels yet (story mission 14 gives the first two), empty map progress.
	public PlayerData GetPlayerDefaultData()
	{
		PlayerData data = new PlayerData();
		data.oil = 1000;
		data.dollars = 1000;
		data.playerProgress = 1;
		data.vesselsPlayerCanBuy = new List<VesselClass>();
		data.vesselsPlayerHasBought = new List<VesselData>();
		data.playerStratLocs = new List<StratLocData>();
		data.playerOilFields = new List<OilFieldData>();
		data.currentLevelsData = new List<GameLevelData>();
		data.historicLevelsData = new List<GameLevelData>();
		data.playerFleetForLevel = new List<VesselData>();
		// The tutorial's location and oil field pay from story mission 8 on; their first period starts with the player.
		data.tuteStratLoc = new StratLocData { stratLocId = TuteStratLocParameter.stratLocId, lastTribunetime = System.DateTime.Now };
		data.tuteOilField = new OilFieldData { oilFieldId = TuteOilFieldsParameters.oilFieldId, lastTribunetime = System.DateTime.Now };
		return data;
	}

	public void LoadGraphicSettings()
	{
		if (File.Exists(Application.persistentDataPath + "/GraphicSettingInfo.dat"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/GraphicSettingInfo.dat", FileMode.Open);
			graphicSettingData = (GraphicsSettings)bf.Deserialize(file);
			file.Close();
		}
		else
		{
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Create(Application.persistentDataPath + "/GraphicSettingInfo.dat");
			graphicSettingData = GetDefaultGraphicSettingsData();
			bf.Serialize(file, graphicSettingData);
			file.Close();
		}
		GraphicsManager.settings = graphicSettingData;
	}

	// The gameplay settings the missions read, and the sound on or off.
	void ApplyGameplaySettings()
	{
		GameData.gameplaySettings = gameplaySettingData;
		AudioListener.volume = gameplaySettingData.audioOn ? 1f : 0f;
	}

	// The largest attack, speed, defence and health of all classes, which the info bars are drawn against; and the classes the player may buy.
	void SetupVessels()
	{
		for (int i = 0; i < vesselParameters.Length; i++)
		{
			maxAttack = Mathf.Max(maxAttack, vesselParameters[i].attack);
			MaxSpeed = Mathf.Max(MaxSpeed, vesselParameters[i].speed);
			MaxDefence = Mathf.Max(MaxDefence, vesselParameters[i].defence);
			maxHealthOfFleet = Mathf.Max(maxHealthOfFleet, vesselParameters[i].health);
		}
		FillUpVesselToBuyList();
	}

	// The main menu opens with its quit, thank-you and invite popups closed (the rate-us popup may already be up); the sign-in holder of the platform's service is shown.
	void SetupMainMenuGUI()
	{
		BlurrBg.SetActive(false);
		PopUpQuit.SetActive(false);
		NGUITools.SetActive(thankYouPopup, false);
		inviteFriendsPopup.SetActive(false);
		SetAccountInfo(false);
		currentScreen = MenuScreen.MainMenuScreen;
		LastOpenedScreen = MenuScreen.MainMenuScreen;
	}

	void SetupExchangeGUI()
	{
		exchangeMarketScreen.SetActive(false);
		iapScreen.SetActive(false);
		oilLabelExchange.text = playerData.oil.ToString();
		dollarLabelExchange.text = playerData.dollars.ToString();
	}
	#endregion

	#region screens and popups
	// The screen the IAP screen returns to (written as currentScreen, iapBackScreen, iapPreviousScreen, currentUiScreen):
	// the one the oil counter opened it from (IapoilLabel writes LastOpenedScreen), or the exchange, the screen shown when its buy button opens it.
	MenuScreen currentScreen { get => exchangeMarketScreen.activeInHierarchy ? MenuScreen.ExchangeMarketScreen : LastOpenedScreen; set => LastOpenedScreen = value; }
	MenuScreen iapBackScreen { get => currentScreen; set => currentScreen = value; }
	MenuScreen iapPreviousScreen { get => currentScreen; set => currentScreen = value; }
	MenuScreen KBGMMPLBLKE { get => LastOpenedScreen; set => LastOpenedScreen = value; }
	MenuScreen currentUiScreen { get => currentScreen; set => currentScreen = value; }
	// The screen the exchange market returns to.
	MenuScreen lastScreen { get => lastOpenedScreen; set => lastOpenedScreen = value; }
	MenuScreen goForThisScreen { get => lastOpenedScreen; set => lastOpenedScreen = value; }
	MenuScreen FCJFBMNBHNB { get => lastOpenedScreen; set => lastOpenedScreen = value; }

	bool isMainMenuReady;
	float menuStartTime;
	float lastRefreshTime;
	bool IsSetting;
	bool isDeveloperMode;
	bool isPlayerSettingPanelOpen;
	bool playerSettingOpen { get => isPlayerSettingPanelOpen; set => isPlayerSettingPanelOpen = value; }
	bool isMessagePopUpOpen;
	// Set when the scene reloads itself over restored data (RefreshScene); the new menu then shows the restore message.
	static bool isRefreshingScene;
	static bool playerDataRestored { get => isRefreshingScene; set => isRefreshingScene = value; }
	List<string> availableLanguages;
	bool showEnglishRecommendedToast = true;
	// The game's store page, shared on social networks.
	public string appStoreLink;
	// The top and bottom buttons shrink as it rises from 0 to 1 (MainMenuController.Update reads it).
	float timerConnectionToPhoton;

	void ShowLocalizedMessagePopUp(string term)
	{
		ShowMessagePopUp(I2.Loc.ScriptLocalization.Get(term));
		isMessagePopUpOpen = true;
	}
	void ShowNoInternetMessage(string term) { ShowLocalizedMessagePopUp(term); }
	void ShowConnectingPopUp(string message) { ShowMessagePopUp(message); }
	void OnDontHaveEnoghtOil() { ShowDontHaveEnoughOilText(); }
	void OnPlayClicked() { OpenMissionBriefingOrLoadMission(); }
	void ClickButtonEffect() { playButtonClickSound(); }
	void BackButtonMainScreen() { HandleBackKeyOnMainMenu(); }
	void BackButtonVesselBuy() { backToVesselSection(); }
	void ShowMultiplayerTutorial() { ShowInformPlayerAboutMPPopup(); }

	public void ThankYouPopupClose()
	{
		NGUITools.SetActive(thankYouPopup, false);
		PopupOpen = false;
		blackBG.enabled = false;
	}

	public void InviteFriendsPopupClosed()
	{
		inviteFriendsPopup.SetActive(false);
		PopupOpen = false;
		blackBG.enabled = false;
	}

	// The sign-in holders: shown when asked, else only on the platform whose service they stand for.
	void SetAccountInfo(bool show)
	{
		googlePlayGamerServicesHolder.SetActive(show || Application.platform == RuntimePlatform.Android);
		iosGamerCenterHolder.SetActive(show || Application.platform == RuntimePlatform.IPhonePlayer);
	}
	void SetNickNameOkButton(bool show) { SetAccountInfo(show); }

	// The blurred background stands behind the IAP screen's return to the exchange and the vessel screens, not the map.
	void SetOilBuyBackButtonActive(bool active) { SetBlurBackground(active); }

	// The settings gear turns slowly while the main menu shows.
	void AnimateSettingButton()
	{
		if (mainMenuScreen.activeInHierarchy)
		{
			settingButtonTrans.localRotation = Quaternion.Euler(0f, 0f, -Time.unscaledTime * 30f);
		}
	}

	// The map's animations when no tribute is being collected: the buy hand, the tribute icons and fuel bars, and the fresh mission buttons' animation time.
	void Animations()
	{
		UpdateBuyVesselsHandIcon();
		if (mapGO.activeInHierarchy)
		{
			UpdateTribuneIconPositions();
			UpdateFuelBarFunction();
		}
		if (buttonAnimationPlaying)
		{
			buttonAnimationTimer += Time.deltaTime;
			if (buttonAnimationTimer >= animationDuration)
			{
				buttonAnimationTimer = 0f;
				buttonAnimationPlaying = false;
			}
		}
	}

	// Fresh mission buttons start their animation.
	void UpdateButtons() { makeFreshMissionsFalse(); }
	void UpdateButtons(List<GameObject> buttons) { ShowMultiplayerVesselTier(buttons); }
	void ShowVesselButtons(List<GameObject> buttons) { ShowMultiplayerVesselTier(buttons); }

	void IconText() { UpdateOilTributeFuelBars(); }

	// The video-ad buttons beside the oil and dollar prices show only while an ad can be watched.
	void UpdatePriceButtons()
	{
		UpdateVideoAdButton(PluginManager.manager != null && PluginManager.manager.IsVideoAdAvailable());
	}
	#endregion

	#region oil and dollars
	void UpdatePlayerDataLabels(Transform parent) { ShowPlayerDataLabel(parent); }
	void MovePlayerDataLabelsTo(Transform parent) { ShowPlayerDataLabel(parent); }
	void SetPlayerDataLabelsParent(Transform parent) { ShowPlayerDataLabel(parent); }

	// The oil and dollar counters show their current values, and open the exchange only where it is not already open.
	void EnableDisableTheStatsIndicator()
	{
		bool exchangeShown = exchangeMarketScreen.activeInHierarchy || iapScreen.activeInHierarchy;
		oilLabelCollider.enabled = !exchangeShown;
		dollarLabelCollider.enabled = !exchangeShown;
		UpdateOilAndMoneyLabel();
	}

	// The labels' resting places, taken at the start.
	Vector3 oilLabelOriginalPos;
	Vector3 dollarLabelOriginalPos;
	// The tribute icons' flight to the labels: when it began and whether it runs.
	float animationStartTime;
	bool startCountAnimation;

	// Where a UI label sits on the map, for the tribute icons to fly to.
	Vector3 LabelPosToWorldPos(Transform label)
	{
		Vector3 screenPos = uiCamera.WorldToScreenPoint(label.position);
		Vector3 worldPos = mapCamera.ScreenToWorldPoint(screenPos);
		worldPos.z = oilTribuneIconContainer.position.z;
		return worldPos;
	}

	// The count ends on the player's total.
	void FinishDollarCount()
	{
		dollarLabel.text = playerData.dollars.ToString();
	}
	void FinishOilCount()
	{
		oilLabel.text = playerData.oil.ToString();
	}

	void UpdateExchangeRateLabel() { OilAndDollarToGoldExchangeRate(); }

	void PlayExchangeSound()
	{
		tributeSoundEffect.Play();
	}

	// What OnGuiinitialization keeps for RestoreCachedPlayerData.
	int cachedDollars;
	int cachedOil;
	bool cachedPlayerThanked;
	#endregion

	#region debug panel
	// The debug panel's "Update Money/oil" and "Add Mission" write its values (the cached* fields and mission flags) into the player data.
	void SavePlayerDataOnGUI() { RestoreCachedPlayerData(); }
	// Adds a mission of the ticked type on the chosen island.
	void fleetButtonCreation(int stratLocId, LevelType levelType, int variantIndex) { InitiateSingleLevelSelect(stratLocId, levelType, variantIndex); }

	// ProcessCodeDigits reads a code of owned islands: each digit's island is added, then the oil fields of islands not in the code are locked.
	void AddDigit(int stratLocId) { AddStratLocIfMissing(stratLocId); }
	void ApplyCode(string code) { LockOilFieldsNotInRequest(code); }
	#endregion
}
