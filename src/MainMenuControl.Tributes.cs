using UnityEngine;
using System.Collections.Generic;
using ArabicSupport;
using I2.Loc;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class MainMenuControl : MonoBehaviour
{
    public void BackButtonOilBuy()
    {
        nowTouchBegain = false;
        if (currentScreen == screenName.MapScreen)
        {


            iapScreen.SetActive(false);
            mapGO.SetActive(true);
            mapGoUI.SetActive(true);
            SetOilBuyBackButtonActive(false);
            SetPlayerDataLabelsParent(playerDataLabesContainerMap);



            mapAndCloud.SetActive(true);

            
        }
        else if (currentScreen == screenName.ExchangeMarketScreen)
        {
            iapScreen.SetActive(false);
            SetOilBuyBackButtonActive(true);
            exchangeMarketScreen.SetActive(true);
            mapAndCloud.SetActive(false);
            
        }
        else if (currentScreen == screenName.VesselSectionScreen)
        {
            iapScreen.SetActive(false);
            SetOilBuyBackButtonActive(true);
            vesselSectionScreen.SetActive(true);
            SetPlayerDataLabelsParent(playerDataLabesContainerVesselSection);
            
            mapAndCloud.SetActive(false);
        }
        else if (currentScreen == screenName.VesselBuyScreen)
        {
            iapScreen.SetActive(false);
            vesselBuyScreen.SetActive(true);
            SetPlayerDataLabelsParent(playerDataLabesContainerVesselBuy);
            
            mapAndCloud.SetActive(false);

        }
        else if (currentScreen == screenName.MultiplayerScreen)
        {
            iapScreen.SetActive(false);
            multiplayerSelectionScreen.SetActive(true);
            
            MultiplayerScreenNextButtonTap();


            mapAndCloud.SetActive(false);


        }
        

    }
    public void ExchangeMarketFromCurrentScreen()
    {

        if (playerData.playerProgress == 1)
        {
            pointingHandGameObj.SetActive(true);
        }



        if (vesselSectionScreen.activeInHierarchy)
        {
            lastScreen = screenName.MainMenuScreen;
            PopUpDontHaveEnoghtMoney.SetActive(false);
            vesselSectionScreen.SetActive(false);
            exchangeMarketScreen.SetActive(true);
            PopupOpen = false;


        }
        else if (mapGO.activeInHierarchy)
        {
            lastScreen = screenName.VesselBuyScreen;
            PopUpDontHaveEnoghtMoney.SetActive(true);
            exchangeMarketScreen.SetActive(true);
            mapGO.SetActive(false);
            mapGoUI.SetActive(false);

            PopupOpen = true;
        }
        else if (vesselBuyScreen.activeInHierarchy)
        {
            lastScreen = screenName.ExchangeMarketScreen;
            PopUpDontHaveEnoghtMoney.SetActive(false);
            exchangeMarketScreen.SetActive(true);
            vesselBuyScreen.SetActive(false);
            PopupOpen = false;
        }

        mapAndCloud.SetActive(true);
        BlurrBg.SetActive(true);

    }

    public void ExchangeMarketdontHaveEnoughtMoney()
    {
        

        if (vesselSectionScreen.activeInHierarchy)
        {
            lastScreen = screenName.VesselSectionScreen;
            PopUpDontHaveEnoghtMoney.SetActive(false);
            vesselSectionScreen.SetActive(false);
            exchangeMarketScreen.SetActive(true);
            PopupOpen = false;


            blackBG.enabled = false;

        }
        else if (mapGO.activeInHierarchy)
        {
            lastScreen = screenName.MapScreen;
            PopUpDontHaveEnoghtMoney.SetActive(false);
            exchangeMarketScreen.SetActive(true);
            mapGO.SetActive(false);
            mapGoUI.SetActive(false);




            PopupOpen = false;
            blackBG.enabled = false;
        }
        else if (vesselBuyScreen.activeInHierarchy)
        {
            lastScreen = screenName.VesselBuyScreen;
            PopUpDontHaveEnoghtMoney.SetActive(false);
            exchangeMarketScreen.SetActive(true);
            vesselBuyScreen.SetActive(false);
            PopupOpen = false;


            blackBG.enabled = false;
        }



    }
    public void friendlyFireButton()
    {
        if (gameplaySettingData.friendlyFire == true)
        {
            gameplaySettingData.friendlyFire = false;


            friendlyFireSprite.spriteName = "switch_off";
        }
        else
        {
            gameplaySettingData.friendlyFire = true;
            friendlyFireSprite.spriteName = "switch_on";
        }

        SaveGameplaySettings();

    }
#if REPEAT // repeat of BuyTankerOfOil in MainMenuControl.MissionBriefing.cs (the same body)
    public void BuyTankerOfOil()
    {
        PluginManager.manager.BuyTankerOfOil();
    }
#endif

    private List<PlayerVesselsOfCertainClass> GetPlayerVesselsByClass()
    {
        List<PlayerVesselsOfCertainClass> list = new List<PlayerVesselsOfCertainClass>();

        int boughtCount = playerData.vesselsPlayerHasBought.Count;

        for (int i = 0, parameterCount = vesselParameters.Length; i < parameterCount; i++)
        {
            int classCount = 0;
            List<VesselData> classVessels = new List<VesselData>();

            PlayerVesselsOfCertainClass playerVesselsOfCertainClass = new PlayerVesselsOfCertainClass();
            for (int j = 0; j < boughtCount; j++)
            {
                if (vesselParameters[i].vesselClass == playerData.vesselsPlayerHasBought[j].vesselClass)
                {
                    classCount++;
                    classVessels.Add(playerData.vesselsPlayerHasBought[j]);
                }
            }
            if (classCount > 0)
            {

                playerVesselsOfCertainClass.count = classCount;
                playerVesselsOfCertainClass.vesselClass = vesselParameters[i].vesselClass;
                playerVesselsOfCertainClass.listvesselDatas = classVessels;


                list.Add(playerVesselsOfCertainClass);
            }
        }
        return list;
    }
    private void HandleBackKeyOnMainMenu()
    {



        if (rateUsPopup.activeInHierarchy)
        {
            RateLaterButtonClick();
        }
        else if (thankYouPopup.activeInHierarchy)
        {
            ThankYouPopupClose();
        }
        else if (PopUpQuit.activeInHierarchy)
        {
            QuitApplication();
        }
        else if (askPlayerForNickNamePopup.activeInHierarchy)
        {
            AskPlayerForNickNameClosed();
        }
        else if (messagePopUp.activeInHierarchy)
        {
            CloseMessage();
        }
        else if (warnPlayersAboutCampaignPopup.activeInHierarchy)
        {
            PlayerTutorialWarningClosed();

        }
        else
        {
            if (PluginManager.manager)
            {
                PluginManager.manager.ShowInterstitialAd();
            }
            PopUpQuit.SetActive(true);
            PopupOpen = true;
            blackBG.enabled = true;
        }
    }
    private List<StratLocParameters> GetStratLocsOfTier(int tierNo)
    {
        List<StratLocParameters> list = new List<StratLocParameters>();

        for (int i = 0, stratLocCount = stratLocParameters.Length; i < stratLocCount; i++)
        {
            if (stratLocParameters[i].tierNo == tierNo && IsStratLocEligible(stratLocParameters[i].stratLocId))
            {
                list.Add(stratLocParameters[i]);
            }
        }
        return list;
    }
    public void ConfirmBuyVessel()
    {
        if (lowMoney == false)
        {
            if (CurrentBuyShipButtonPressed.GetComponent<VesselCanBuyButtonScript>() != null)
            {
                VesselClass vesselClass2;
                VesselData vesselData = new VesselData();

                VesselParameters vesselParameters;

                vesselClass2 = CurrentBuyShipButtonPressed.GetComponent<VesselCanBuyButtonScript>().vesselClass;


                vesselData.vesselClass = vesselClass2;

                vesselParameters = GetVesselParameters(vesselClass2);

                vesselData.vesselHealth = vesselParameters.health;

                playerData.dollars -= vesselParameters.buyCost;

                playerData.vesselsPlayerHasBought.Add(vesselData);

                if (playerData.playerProgress == 9)
                {
                    VesselCanBuyScroll.enabled = false;
                    buyVesselTutorialText.text = ScriptLocalization.Get("sr");
                }


                if (PluginManager.manager)
                {
                    PluginManager.manager.ReportPurchase();
                    PluginManager.manager.SendAnalyticsEvent("h:", vesselClass2);

                }

                SavePlayerData();
                CreateVesselHolder(Vector3.one, vesselData);

                PopUpAreYouSureBuyVessel.SetActive(false);

                UpdateOilAndMoneyLabel();

                PopupOpen = false;
                blackBG.enabled = false;

            }
        }
        else
        {
            PopUpDontHaveEnoghtMoneySetActiveTrue(null, lowMoneyVesselCost);
        }
    }


    private void SelectShipsForMultiplayer()
    {
        shipsSelected = true;
        submarinesSelected = false;
        mpSelectedShipHolder.ShowSelected();
        mpSelectedSubmarineHolder.HideSelected();
    }
    public void MultiplayerInformPopupClosed()
    {
        NGUITools.SetActive(informPlayerAboutMPPopup, false);
        PopupOpen = false;
        blackBG.enabled = false;
    }






    public void BackButtonOfVesselSelection()
    {
        nowTouchBegain = false;
        if (PopUpdontHaveEnoughtOil.activeInHierarchy == true)
        {
            PopUpdontHaveEnoughtOil.SetActive(false);
            PopupOpen = false;
            blackBG.enabled = false;
        }

        else if (PopUpDontHaveEnoghtMoney.activeInHierarchy == true)
        {
            PopUpDontHaveEnoghtMoney.SetActive(false);
            PopupOpen = false;
            blackBG.enabled = false;
        }
        else if (PopUpVesselInfo.activeInHierarchy == true)
        {
            PopUpVesselInfo.SetActive(false);
            PopupOpen = false;
            blackBG.enabled = false;
        }
        else
        {
            vesselSectionScreen.SetActive(false);
            mapGO.SetActive(true);
            mapGoUI.SetActive(true);
            SetOilBuyBackButtonActive(false);
            SetPlayerDataLabelsParent(playerDataLabesContainerMap);
            
            this.UpdateMapState();
            PopupOpen = false;
            blackBG.enabled = false;



            mapAndCloud.SetActive(true);
        }
    }
    public void InformPlayerAboutMPGameButton()
    {
        if (PlayerPrefs.GetInt("InformMPGameDuringSP") == 1)
        {
            PlayerPrefs.SetInt("InformMPGameDuringSP", 0);
            PlayerPrefs.Save();
            informPlayerAboutMPGameSprite.spriteName = "switch_off";
        }
        else
        {
            PlayerPrefs.SetInt("InformMPGameDuringSP", 1);
            PlayerPrefs.Save();
            informPlayerAboutMPGameSprite.spriteName = "switch_on";
        }
    }
    
	public void FacebookButtonClick()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
            Application.OpenURL("http://www.facebook.com/pages/Example-Studio/100000000000000");
            
        }
		else
		{
			ShowMessagePopUp("Device not connected to Internet");
		}
	}
    private OilFieldParameters GetOilFieldParameters(int oilFieldId)
    {
        for (int i = 0, oilFieldCount = oilFieldsParameters.Length; i < oilFieldCount; i++)
        {
            if (oilFieldId == oilFieldsParameters[i].oilFieldId)
            {
                return oilFieldsParameters[i];
            }
        }
        return null;
    }
    public void ShowVesselInfoFromClass(VesselClass vesselClass, VesselButtonType buttonType, int buttonIndex)
    {
        PopUpVesselInfo.SetActive(true);
        blackBG.enabled = true;
        PopupOpen = false;

        VesselParameters vesselParameters = GetVesselParameters(vesselClass);

        attackBarVesselInfo.fillAmount = vesselParameters.attack / maxAttack;
        speedBarVesselInfo.fillAmount = vesselParameters.speed / MaxSpeed;
        defenceBarVesselInfo.fillAmount = 1f - vesselParameters.defence / MaxDefence;
        heathBarVesselInfo.fillAmount = vesselParameters.health / maxHealthOfFleet;



        attackBarTopVesselInfo.fillAmount = (1f) - (vesselParameters.attack / maxAttack);
        speedBarTopVesselInfo.fillAmount = (1f) - (vesselParameters.speed / MaxSpeed);
        defenceBarTopVesselInfo.fillAmount = (1f) - ((1f - (vesselParameters.defence / MaxDefence)));
        heathBarTopVesselInfo.fillAmount = (1f) - (vesselParameters.health / maxHealthOfFleet);

        VesselSpriteVesselInfo.spriteName = "Icon_" + vesselClass;
        flaginfo.spriteName = vesselParameters.flags.ToString();
        flaginfo.width = GetFlagWidth(vesselParameters.flags);
        nameOfVesselinfo.text = vesselParameters.name.ToString();
        tiernoInfo.width = 108 * vesselParameters.tierNo;

        if (GameManager.isMultiplayerGame)
        {
            perviousButtonInfo.SetActive(true);
            nextButtonInfo.SetActive(true);
        }
        else
        {
            lastButtonType = buttonType;
            lastIndexButtonClicked = buttonIndex;

            RefreshInfoButtons();
        }
    }
    public void RepairVesselForRewardedVideoView()
    {
        if (vesselToRepair != null)
        {
            playerData.dollars += repairCostForVideo;
            vesselToRepair.RepairVessel();
        }
    }
    public void StartMission()
    {
        LoadMission();
    }
    private List<MapTribute> GetPendingMapTributes()
    {
        int oilFieldParameterCount;
        int playerOilFieldCount;

        Vector2 oilFieldLocation; Vector2 stratLocLocation;

        Vector3 positionOffset = MenuVectors.MapOffset;
        List<MapTribute> list = new List<MapTribute>();

        if (playerData.lastMissionTribune != null && playerData.lastMissionTribune.tribuneType != TribuneType.Null)
        {
            if (playerData.lastMissionTribune.tribuneType == TribuneType.Oil)
            {
                MapTribute mapTribute = new MapTribute();
                mapTribute.housesAmount = playerData.lastMissionTribune.tribuneAmout;
                mapTribute.housesPosition = new Vector3(playerData.lastMissionTribune.posOnMapx, playerData.lastMissionTribune.posOnMapy, playerData.lastMissionTribune.posOnMapz) + positionOffset;
                list.Add(mapTribute);
            }
        }
        if (playerData.playerProgress > 9 && playerData.tutedefendOilFiled)
        {
            TimeSpan timeSpan = DateTime.Now.Subtract(playerData.tuteOilField.lastTribunetime);
            if (timeSpan.Days > 5)
            {
                MapTribute mapTribute2 = new MapTribute();
                mapTribute2.housesAmount = TuteOilFieldsParameters.oilAmount;
                oilFieldLocation = TuteOilFieldsParameters.oilFieldLocationOnMap;
                positionOffset = new Vector3(TuteStratLocParameter.stratLocLocationOnMap.x, TuteStratLocParameter.stratLocLocationOnMap.y, 0f);
                mapTribute2.housesPosition = new Vector3(oilFieldLocation.x, oilFieldLocation.y, 0f) + positionOffset;
                list.Add(mapTribute2);
            }
            else if (timeSpan.TotalSeconds >= TuteOilFieldsParameters.oilDuration)
            {
                MapTribute mapTribute3 = new MapTribute();
                mapTribute3.housesAmount = TuteOilFieldsParameters.oilAmount;
                oilFieldLocation = TuteOilFieldsParameters.oilFieldLocationOnMap;
                positionOffset = new Vector3(TuteStratLocParameter.stratLocLocationOnMap.x, TuteStratLocParameter.stratLocLocationOnMap.y, 0f);
                mapTribute3.housesPosition = new Vector3(oilFieldLocation.x, oilFieldLocation.y, 0f) + positionOffset;
                list.Add(mapTribute3);
            }
        }
        if (playerData.playerOilFields == null)
        {
            return list;
        }
        playerOilFieldCount = playerData.playerOilFields.Count;


        oilFieldParameterCount = oilFieldsParameters.Length;

        int l = 0;
        while (l < oilFieldParameterCount)
        {

            for (var k = 0; k < playerOilFieldCount; k++)
            {
                if (oilFieldsParameters[l].oilFieldId == playerData.playerOilFields[k].oilFieldId && !IsOilFieldExcludedFromTribute(playerData.playerOilFields[k].oilFieldId))
                {
                    TimeSpan timeSpan2 = DateTime.Now.Subtract(playerData.playerOilFields[k].lastTribunetime);
                    if (timeSpan2.Days > 5)
                    {
                        MapTribute mapTribute4 = new MapTribute();
                        mapTribute4.housesAmount = oilFieldsParameters[l].oilAmount;
                        oilFieldLocation = GetOilFieldLocation(oilFieldsParameters[l].oilFieldId);
                        stratLocLocation = GetStratLocLocation(GetStratLocIdOfOilField(oilFieldsParameters[l].oilFieldId));
                        positionOffset = new Vector3(stratLocLocation.x, stratLocLocation.y, 0f);
                        mapTribute4.housesPosition = new Vector3(oilFieldLocation.x, oilFieldLocation.y, 0f) + positionOffset;
                        list.Add(mapTribute4);
                    }
                    else if (timeSpan2.TotalSeconds >= oilFieldsParameters[l].oilDuration)
                    {
                        MapTribute mapTribute5 = new MapTribute();
                        mapTribute5.housesAmount = oilFieldsParameters[l].oilAmount;
                        oilFieldLocation = GetOilFieldLocation(oilFieldsParameters[l].oilFieldId);
                        stratLocLocation = GetStratLocLocation(GetStratLocIdOfOilField(oilFieldsParameters[l].oilFieldId));
                        positionOffset = new Vector3(stratLocLocation.x, stratLocLocation.y, 0f);
                        mapTribute5.housesPosition = new Vector3(oilFieldLocation.x, oilFieldLocation.y, 0f) + positionOffset;
                        list.Add(mapTribute5);
                    }
                }
            }
            l++;
        }
        return list;
    }
    private void RemovePlayerOilField(int oilFieldId)
    {
        int fieldIndex = -1;
        for (int i = 0; i < playerData.playerOilFields.Count; i++)
        {
            if (playerData.playerOilFields[i].oilFieldId == oilFieldId)
            {
                fieldIndex = i;
                break;
            }
        }
        if (fieldIndex >= 0)
        {
            playerData.playerOilFields.Remove(playerData.playerOilFields[fieldIndex]);
        }
    }
    private void CollectTributes()
    {
        int playerStratLocCount;
        int stratLocParameterCount;
        int playerOilFieldCount;
        int oilFieldParameterCount;
        int dollars = playerData.oil;
        int oil = playerData.dollars;
        if (playerData.lastMissionTribune != null)
        {
            if (playerData.lastMissionTribune.tribuneType == TribuneType.Dollars)
            {
                playerData.dollars += playerData.lastMissionTribune.tribuneAmout;
            }
            else if (playerData.lastMissionTribune.tribuneType == TribuneType.Oil)
            {
                playerData.oil += playerData.lastMissionTribune.tribuneAmout;
                if (playerData.playerProgress == -95)
                {
                    playerData.tuteOilField.lastTribunetime = DateTime.Now;
                }
            }
            playerData.lastMissionTribune = null;
        }
        if (playerData.playerProgress > 6)
        {
            TimeSpan timeSpan = DateTime.Now.Subtract(playerData.tuteStratLoc.lastTribunetime);
            if (timeSpan.TotalDays > 0x313)
            {
                playerData.dollars += TuteStratLocParameter.dollarAmount;
                playerData.tuteStratLoc.lastTribunetime = DateTime.Now;
            }
            else if (timeSpan.TotalSeconds >= TuteStratLocParameter.dollarDuration)
            {
                playerData.dollars += TuteStratLocParameter.dollarAmount;
                playerData.tuteStratLoc.lastTribunetime = DateTime.Now;
            }
        }
        if (playerData.playerStratLocs == null)
        {
            ShowTributeCollected(dollars, oil);
            UpdateOilAndMoneyLabel();
            SavePlayerData();
            return;
        }
        playerStratLocCount = playerData.playerStratLocs.Count;
        stratLocParameterCount = stratLocParameters.Length;

        int i = 0;
        while (i < stratLocParameterCount)
        {  
            for (var j = 0; j < playerStratLocCount; j++)
            {
                if (stratLocParameters[i].stratLocId == playerData.playerStratLocs[j].stratLocId && !IsStratLocExcludedFromTribute(playerData.playerStratLocs[j].stratLocId))
                {
                    TimeSpan timeSpan2 = DateTime.Now.Subtract(playerData.playerStratLocs[j].lastTribunetime);
                    if (timeSpan2.TotalDays > 0x455)
                    {
                        playerData.dollars += stratLocParameters[i].dollarAmount;
                        playerData.playerStratLocs[j].lastTribunetime = DateTime.Now;
                    }
                    else if (timeSpan2.TotalSeconds >= stratLocParameters[i].dollarDuration)
                    {
                        playerData.dollars += stratLocParameters[i].dollarAmount;
                        playerData.playerStratLocs[j].lastTribunetime = DateTime.Now;
                    }
                }
            }
            i++;
        }
        if (playerData.playerProgress > 112 && playerData.tutedefendOilFiled) 
        {
            TimeSpan timeSpan3 = DateTime.Now.Subtract(playerData.tuteOilField.lastTribunetime);
            if (timeSpan3.TotalDays > 0x21B)
            {
                playerData.oil += TuteOilFieldsParameters.oilAmount;
                playerData.tuteOilField.lastTribunetime = DateTime.Now;
            }
            else if (timeSpan3.TotalSeconds >= TuteOilFieldsParameters.oilDuration)
            {
                playerData.oil += TuteOilFieldsParameters.oilAmount;
                playerData.tuteOilField.lastTribunetime = DateTime.Now;
            }
        }
        if (playerData.playerOilFields == null)
        {
            ShowTributeCollected(dollars, oil);
            UpdateOilAndMoneyLabel();
            SavePlayerData();
            return;
        }
        playerOilFieldCount = playerData.playerOilFields.Count;
        oilFieldParameterCount = oilFieldsParameters.Length;


        int f = 0;

        while (f < oilFieldParameterCount)
        {

            for (var g = 0; g < playerOilFieldCount; g++)
            {
                if (oilFieldsParameters[f].oilFieldId == playerData.playerOilFields[g].oilFieldId && !IsOilFieldExcludedFromTribute(playerData.playerOilFields[g].oilFieldId))
                {
                    TimeSpan timeSpan4 = DateTime.Now.Subtract(playerData.playerOilFields[g].lastTribunetime);
                    if (timeSpan4.TotalDays > 0x5E5)
                    {
                        playerData.oil += oilFieldsParameters[f].oilAmount;
                        playerData.playerOilFields[g].lastTribunetime = DateTime.Now;
                    }
                    else if (timeSpan4.TotalSeconds >= oilFieldsParameters[f].oilDuration)
                    {
                        playerData.oil += oilFieldsParameters[f].oilAmount;
                        playerData.playerOilFields[g].lastTribunetime = DateTime.Now;
                    }
                }
            }
            f++;
        }
        ShowTributeCollected(dollars, oil);
        UpdateOilAndMoneyLabel();
        SavePlayerData();
    }
    
    public void GiftFromKingRichard()
    {
        giftFromKingRichardPopup.SetActive(true);
        PopupOpen = true;
        blackBG.enabled = true;
    }
    public void ShareOnTwitter()
    {
        string text = "This Naval Warfare game by %40examplestudio is awesome. Check it out! %23Battleships %23Submarines";
        text = text.Replace(" ", "%20");
        Application.OpenURL("http://twitter.com/share?text=" + text + "&url=" + appStoreLink);
        InviteFriendsPopupClosed();
    }

    private void ProcessCodeDigits(string code)
    {
        for (int i = 0; i < code.Length; i++)
        {
            for (int j = 0; j <= 9; j++)
            {
                if (code[i] == j.ToString()[0])
                {
                    AddDigit(j);
                }
            }
        }
        ApplyCode(code);
    }
    private int GetRepairCost(VesselClass vesselClass)
    {
        int result = 0;
        for (int i = 0; i < vesselParameters.Length; i++)
        {
            if (vesselParameters[i].vesselClass == vesselClass)
            {
                result = vesselParameters[i].repairCost;
                break;
            }
        }
        return result;
    }
    private Vector3 RandomEdgePosition(float halfWidth, float halfHeight, float depth)
    {
        float x = UnityEngine.Random.Range(-halfWidth, halfWidth);
        float y = UnityEngine.Random.Range(-halfHeight, halfHeight);
        if (UnityEngine.Random.Range(1, 1) == 0)
        {
            return new Vector3(x, halfHeight, depth);
        }
        return new Vector3(halfWidth, y, depth);
    }
    private void Awake()
    {
        Time.timeScale = 1f;
        loadingScreenText.text = "LOADING ...";
        control = this;


        mainTouch = default(UnityEngine.Touch);
        vhActive = new List<VesselHolderScript>();
        screenAspect = (float)Screen.width * 1f / ((float)Screen.height * 1f);
        aspectLerp = Mathf.InverseLerp(1.3334f, 2.05556f, screenAspect);
        float minWideAspect = 1.77777779f;
        float maxWideAspect = 2.05555558f;
        if (screenAspect >= minWideAspect)
        {
            wideScreenLerp = (screenAspect - minWideAspect) / (maxWideAspect - minWideAspect);
            int i = 0;


            for (i = 0; i < topBottomScaleDownButtons.Length - 2; i++)
            {
                topBottomScaleDownButtons[i].localScale = MenuVectors.BaseScale * Mathf.Lerp(1f, 0.6f, wideScreenLerp);
            }
            for (; i < topBottomScaleDownButtons.Length; i++)
            {
                topBottomScaleDownButtons[i].localScale = MenuVectors.BaseScale * Mathf.Lerp(1f, 0.75f, wideScreenLerp);
            }
        }
        if (computeTouchScale)
        {
            computeTouchScale = false;
            pixelToWorldScale = -6.98285f / ((float)Screen.height * 1f);
        }
        if (Application.platform == RuntimePlatform.Android)
        {
            NGUITools.SetActive(iosGamerCenterHolder, false);
            NGUITools.SetActive(googlePlayGamerServicesHolder, true);
            mainMenuButtonHolder.transform.localPosition = new Vector3(-344f, 0f, 0f);
            oilCosts[0].text = "$ 1.90";
            oilCosts[1].text = "$ 4.90";
            oilCosts[2].text = "$ 9.90";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            NGUITools.SetActive(iosGamerCenterHolder, true);
            NGUITools.SetActive(googlePlayGamerServicesHolder, false);
            mainMenuButtonHolder.transform.localPosition = new Vector3(-344f, -40f, 0f);
            oilCosts[0].text = "$ 1.90";
            oilCosts[1].text = "$ 4.90";
            oilCosts[2].text = "$ 9.90";
        }
        if (PluginManager.manager)
        {
            PluginManager.manager.ToggleBannerAd(false);
        }
    }
    public void DisplayVesselsPlayerCanBuy()
    {
        int canBuyCount = playerData.vesselsPlayerCanBuy.Count;
        for (int i = 0; i < canBuyCount; i++)
        {
        }
    }
    public void OpenVesselInfoPopup(VesselClass vesselClass, float health, VesselButtonType buttonType, int buttonIndex)
    {
        PopUpVesselInfo.SetActive(true);
        blackBG.enabled = true;
        PopupOpen = true;
        VesselParameters vesselParameters = GetVesselParameters(vesselClass);
        attackBarVesselInfo.fillAmount = vesselParameters.attack / maxAttack;
        speedBarVesselInfo.fillAmount = vesselParameters.speed / MaxSpeed;
        defenceBarVesselInfo.fillAmount = 1f - vesselParameters.defence / MaxDefence;
        heathBarVesselInfo.fillAmount = health / maxHealthOfFleet;
        attackBarTopVesselInfo.fillAmount = 1f - vesselParameters.attack / maxAttack;
        speedBarTopVesselInfo.fillAmount = 1f - vesselParameters.speed / MaxSpeed;
        defenceBarTopVesselInfo.fillAmount = 1f - (1f - vesselParameters.defence / MaxDefence);
        heathBarTopVesselInfo.fillAmount = 1f - health / maxHealthOfFleet;
        VesselSpriteVesselInfo.spriteName = "Icon_" + vesselClass;
        flaginfo.spriteName = vesselParameters.flags.ToString();
        flaginfo.width = GetFlagWidth(vesselParameters.flags);
        nameOfVesselinfo.text = vesselParameters.name.ToString();
        tiernoInfo.width = 52 * vesselParameters.tierNo;
        lastButtonType = buttonType;
        lastIndexButtonClicked = buttonIndex;
        RefreshInfoButtons();
    }
    public void PlayerNickNameOnSubmit()
    {
        playerDataMultiplayer.playerNickName = nickNameAskFromUserLabel.text;
        PhotonNetwork.playerName = playerDataMultiplayer.playerNickName;
    }
}
