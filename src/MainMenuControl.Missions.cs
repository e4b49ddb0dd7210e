using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.IO;

public partial class MainMenuControl : MonoBehaviour
{
    public void BuySuitcaseOfMoney()
    {
        PluginManager.manager.BuySuitcaseOfMoney();
    }

    public void StoreButtonClick()
    {
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowMessagePopUp("settings_btn_inactive");
            return;
        }

        if (PluginManager.manager)
        {
            PluginManager.manager.ShowLeaderBoards();
        }
    }

    public void GooglePlusButtonClick()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("http://plus.google.com/u/0/b/000000000000000000000/000000000000000000000/");
        }
        else
        {
            ShowMessagePopUp("Device not connected to Internet");
        }
    }

    #region Private methods

    void InvadeAndGeneratemission(int id ,int levels)
    {
        int illegalEntryChance = 1;
        int defenseStratlocMission = 3;
        int convoyAmbushMission = 4;
        int convoyEscortMission = 4;
        int treasureHuntMission = 1;
        int breakOutMission = 0;

        int levelType = 0;
        for (int i = 0; i < levels; i++)
        {
            if (isOilWellConquered(getStratLocIndexFromStratLocId(id)))
            {
                levelType = UnityEngine.Random.Range(1, illegalEntryChance + defenseStratlocMission + convoyAmbushMission + convoyEscortMission + treasureHuntMission + breakOutMission + 1);
            }
            else
            {
                levelType = UnityEngine.Random.Range(2, illegalEntryChance + defenseStratlocMission + convoyAmbushMission + convoyEscortMission + treasureHuntMission + breakOutMission + 1);
            }


            GameLevelData newMission = new GameLevelData();

            if (levelType == 1)
            {
                newMission.stratLocId = id;
                newMission.levelType = LevelType.DefendOilWellLocation;
                newMission.variant = nextVariaentAssign(id, LevelType.DefendOilWellLocation);
            }
            else if (levelType > 1 && levelType <= illegalEntryChance + defenseStratlocMission)
            {
                newMission.stratLocId = id;
                newMission.levelType = LevelType.DefendStrategicLocation;
                newMission.variant = nextVariaentAssign(id, LevelType.DefendStrategicLocation);
            }
            else if (levelType > illegalEntryChance + defenseStratlocMission && levelType <= illegalEntryChance + defenseStratlocMission + convoyAmbushMission)
            {
                newMission.stratLocId = id;
                newMission.levelType = LevelType.ConvoyAmbush;
                newMission.variant = nextVariaentAssign(id, LevelType.ConvoyAmbush);
            }
            else if (levelType > illegalEntryChance + defenseStratlocMission + convoyAmbushMission && levelType <= illegalEntryChance + defenseStratlocMission + convoyAmbushMission + convoyEscortMission)
            {
                newMission.stratLocId = id;
                newMission.levelType = LevelType.ConvoyEscort;
                newMission.variant = nextVariaentAssign(id, LevelType.ConvoyEscort);
            }
            else if (levelType > illegalEntryChance + defenseStratlocMission + convoyAmbushMission + convoyEscortMission && levelType <= illegalEntryChance + defenseStratlocMission + convoyAmbushMission + convoyEscortMission + treasureHuntMission)
            {
                newMission.stratLocId = id;
                newMission.levelType = LevelType.TreasureHuntMission;
                newMission.variant = nextVariaentAssign(id, LevelType.TreasureHuntMission);
            }
            else if (levelType > illegalEntryChance + defenseStratlocMission + convoyAmbushMission + convoyEscortMission + treasureHuntMission && levelType <= illegalEntryChance + defenseStratlocMission + convoyAmbushMission + convoyEscortMission + treasureHuntMission + breakOutMission)
            {
                newMission.stratLocId = id;
                newMission.levelType = LevelType.BreakOutMission;
                newMission.variant = nextVariaentAssign(id, LevelType.BreakOutMission);
            }


            if (isMissionAlreadyGenerated(newMission) || checkForIllegalStratlocAndBreakOutMission(newMission))
            {
                InvadeAndGeneratemission(id, 1);
            }
            else
            {
                newMission.isFresh = true;
                playerData.currentLevelsData.Add(newMission);
            }




        }

        SavePlayerData();
    }

    public void particleEffectsQualitySliderHGUI()
    {
        graphicSettingData.particleEffectsQuality = particleEffectsQualitySlider.value;

        SaveGraphicSettings();
    }


    int getCurrentVesselCount()
    {
        int vesselCount = 1;
        VesselClass vesselClassrecommended = getRecommendedVesselClass();

       List<PlayerVesselsOfCertainClass> playerVesselsList = getPlayerVesselsOfRecommendedClass();


        if (vesselClassrecommended == VesselClass.VesselA)
        {
            vesselCount = playerVesselsList.Count;
        }
        else if (vesselClassrecommended == VesselClass.VesselB)
        {
            List<PlayerVesselsOfCertainClass> assistsVesselList = getAssistsVesselList(playerVesselsList);

            vesselCount = assistsVesselList.Count;
        }
        else if (vesselClassrecommended == VesselClass.Ship)
        {
            List<PlayerVesselsOfCertainClass> shipVesselList = getShipsVesselList(playerVesselsList);

            vesselCount = shipVesselList.Count;
        }

        return vesselCount;
    }

    /// <summary>
    /// Generates the list of dollars the player can collect on the map.
    /// </summary>
    /// <returns>The list of collectable dollars.</returns>
    List<DollarData> generateListOfDollarEarn()
    {
        Vector3 dollarOffset = SharedData.dollarIconOffset;

        List<DollarData> dollarList = new List<DollarData>();

        if (playerData.lastMissionTribune != null && playerData.lastMissionTribune.tribuneType != TribuneType.NONE && playerData.lastMissionTribune.tribuneType == TribuneType.Dollar)
        {
            DollarData dataObj = new DollarData();
            dataObj.dollarAmount = playerData.lastMissionTribune.tribuneAmout;
            dataObj.mapPosition = new Vector3(playerData.lastMissionTribune.posOnMapx, playerData.lastMissionTribune.posOnMapy, playerData.lastMissionTribune.posOnMapz) + dollarOffset;

            dollarList.Add(dataObj);

        }

        if (playerData.playerProgress > 8)
        {
            TimeSpan ts = DateTime.Now.Subtract(playerData.tuteStratLoc.lastTribunetime);

            if (ts.TotalDays > 30)
            {
                DollarData dataObj = new DollarData();
                dataObj.dollarAmount = TuteStratLocParameter.dollarAmount;
                dataObj.mapPosition = new Vector3(TuteStratLocParameter.stratLocLocationOnMap.x, TuteStratLocParameter.stratLocLocationOnMap.y, 0) + dollarOffset;
                dollarList.Add(dataObj);
            }
            else if (ts.TotalSeconds >= TuteStratLocParameter.dollarDuration)
            {
                DollarData dataObj = new DollarData();
                dataObj.dollarAmount = TuteStratLocParameter.dollarAmount;
                dataObj.mapPosition = new Vector3(TuteStratLocParameter.stratLocLocationOnMap.x, TuteStratLocParameter.stratLocLocationOnMap.y, 0) + dollarOffset;
                dollarList.Add(dataObj);
            }
        }

        if (playerData.playerStratLocs == null)
        {
            return dollarList;
        }

        int stratLocCountFromPlayerFile = playerData.playerStratLocs.Count;

        for (int i = 0; i < stratLocParameters.Length; i++)
        {

            for (int j = 0; j < stratLocCountFromPlayerFile; j++)
            {
                if (stratLocParameters[i].stratLocId == playerData.playerStratLocs[j].stratLocId && !isStratLocForMultiplayerOnly(playerData.playerStratLocs[j].stratLocId))
                {
                    TimeSpan ts = DateTime.Now.Subtract(playerData.playerStratLocs[j].lastTribunetime);

                    if (ts.TotalDays > 30)
                    {
                        DollarData dataObj = new DollarData();
                        dataObj.dollarAmount = stratLocParameters[i].dollarAmount;
                        dataObj.mapPosition = new Vector3(locationOnMapOfStratLoc(stratLocParameters[i].stratLocId).x, locationOnMapOfStratLoc(stratLocParameters[i].stratLocId).y, 0) + dollarOffset;

                        dollarList.Add(dataObj);
                    }
                    else if (ts.TotalSeconds >= stratLocParameters[i].dollarDuration)
                    {
                        DollarData dataObj = new DollarData();
                        dataObj.dollarAmount = stratLocParameters[i].dollarAmount;
                        dataObj.mapPosition = new Vector3(locationOnMapOfStratLoc(stratLocParameters[i].stratLocId).x, locationOnMapOfStratLoc(stratLocParameters[i].stratLocId).y, 0) + dollarOffset;

                        dollarList.Add(dataObj);
                    }
                }
            }
        }

        return dollarList;
    }

    void DeleteMissions()
    {
        playerData.currentLevelsData.Clear();
    }



    public void WaterSettingSlider()
    {
        if (waterSettingSlider.value < 0.25f)
        {
            graphicSettingData.waterSetting = WaterSetting.LowQualityWater;
        }
        else if (waterSettingSlider.value > 0.25f && waterSettingSlider.value < 0.5f)
        {
            graphicSettingData.waterSetting = WaterSetting.MidQualityWater;
        }
        else if (waterSettingSlider.value > 0.5f && waterSettingSlider.value < 0.75f)
        {   
            graphicSettingData.waterSetting = WaterSetting.HighQualityWater;

            if(graphicSettingData.threeDMarkIceStormGPUScore < 6000)
            {
                if (PluginManager.manager)
                    AndroidToast.ShowToastNotification("High Quality Water not recommended on this device");
            }
        }
        else if (waterSettingSlider.value > 0.75f)
        {
            graphicSettingData.waterSetting = WaterSetting.UltraQualityWater;

            if (graphicSettingData.threeDMarkIceStormGPUScore < 3900)
            {
                graphicSettingData.waterSetting = WaterSetting.MidQualityWater;
                if (PluginManager.manager)
                    AndroidToast.ShowToastNotification("Ultra Quality Water not supported on this device");
            }
            else if (graphicSettingData.threeDMarkIceStormGPUScore < 6000)
            {
                if(PluginManager.manager)
                    AndroidToast.ShowToastNotification("Ultra Quality Water not recommended on this device");
            }
        }

       
        SaveGraphicSettings();
    }

    void DisplayconquerWellLocationMission()
    {
        if (playerData.playerProgress > 16)
        {
            int stratLocCount = playerData.playerStratLocs.Count;

            for (int i = 0; i < stratLocCount; i++)
            {
                int stratlocId = playerData.playerStratLocs[i].stratLocId;
                int stratLocIndex = getStratLocIndexFromStratLocId(stratlocId);

                if (!isOilWellConquered(stratLocIndex) && isStratLocDOYU(stratlocId))
                {
                    GameObject levelButton = GameObject.Instantiate(levelbuttonPrefab, Vector3.zero, Quaternion.identity); ;

                    Vector3 newPositionForButton = GetLevelButtonOffset(stratlocId, LevelType.ConquerOilWellLocation) + locationOnMapOfStratLoc(stratlocId);

                    GameLevelData newLevelData = new GameLevelData();
                    newLevelData.stratLocId = stratlocId;
                    newLevelData.levelType = LevelType.ConquerOilWellLocation;
                    newLevelData.variant = nextVariaentAssign(stratlocId, LevelType.ConquerOilWellLocation);

                    ButtonScript levelButtonScript = levelButton.transform.GetComponent<ButtonScript>();
                    levelButtonScript.UpdateObjectPosAndData(buttonContainer, newPositionForButton, newLevelData);

                    levelButtonScript.backLightEffectAttack.gameObject.SetActive(true);

                    levelButton.GetComponent<SpriteRenderer>().sprite = ConquerOilWellLocationSprite;

                    allMissionButton.Add(levelButtonScript);

                    levelButton.transform.parent = levelButtonContainer;
                }

            }
        }
    }


    bool isMissionAvailable(int stratLocId, LevelType type)
    {
        int levelsCount = playerData.currentLevelsData.Count;

        for (int i = 0; i < levelsCount; i++)
        {
            if (playerData.currentLevelsData[i].stratLocId == stratLocId)
            {
                if (playerData.currentLevelsData[i].levelType == type)
                {
                    return true;
                }

            }
        }

        return false;
    }
    void informPlayerAboutMP()
    {
        if (PopupOpen || PlayerPrefs.HasKey("PlayerInformedAboutMP"))
        {
            return;
        }
        PopupHelper.SetActive(informPlayerAboutMPPopup, true);
        PopupOpen = true;
        blackBG.enabled = true;

        PlayerPrefs.SetInt("PlayerInformedAboutMP", 1);
        PlayerPrefs.Save();

    }


    public void OkButtondontHaveEnoughtMoney()
    {
        PopUpDontHaveEnoghtMoney.SetActive(false);
        PopupOpen = false;
        blackBG.enabled = false;
    }

    List<StratLocParameters> getUnlockStratlocList()
    {
        List<StratLocParameters> locationLeftToFind = new List<StratLocParameters>();
        List<StratLocParameters> unlockLocation = new List<StratLocParameters>();

        int countOfLocationFound = playerData.playerStratLocs.Count;
        int countOfLocationInGame = stratLocParameters.Length;

        for (int i = 0; i < countOfLocationInGame; i++)
        {
            if (!isStratLocDOYU(stratLocParameters[i].stratLocId))
            {
                locationLeftToFind.Add(stratLocParameters[i]);
            }
        }

        int countOfLocationLeftToFind = locationLeftToFind.Count;

        for (int i = 0; i < countOfLocationLeftToFind; i++)
        {
            for (int j = 0; j < countOfLocationFound; j++)
            {
                if (isStratLocUnlock(playerData.playerStratLocs[j].stratLocId, locationLeftToFind[i].stratLocId))
                {
                    unlockLocation.Add(locationLeftToFind[i]);
                    break;
                }
            }
        }

        return unlockLocation;
    }

    public void IapoilLabel()
    {
        Debug.Log("Inside IapoilLabel function");

        if (playerData.playerProgress == 1) {
            pointingHandGameObj.SetActive(false); }

        if (mapGO.activeInHierarchy)
        {
            LastOpenedScreen = lastOpenedScreen.MapScreen;

            PopUpDontHaveEnoghtMoney.SetActive(false);

            mapGO.SetActive(false);
            mapGoUI.SetActive(false);
            iapScreen.SetActive(true);

            PopupOpen = false;
        }
        else if (vesselSectionScreen.activeInHierarchy)
        {
            LastOpenedScreen = lastOpenedScreen.VesselSectionScreen;

            PopUpDontHaveEnoghtMoney.SetActive(false);

            vesselSectionScreen.SetActive(false);
            iapScreen.SetActive(true);

            PopupOpen = false;
        }
        else if (vesselBuyScreen.activeInHierarchy)
        {
            LastOpenedScreen = lastOpenedScreen.VesselBuyScreen;

            PopUpDontHaveEnoghtMoney.SetActive(false);

            vesselBuyScreen.SetActive(false);

            iapScreen.SetActive(true);

            PopupOpen = false;
        }
        else if (multiplayerSelectionScreen.activeInHierarchy)
        {
            CloseLobbyPopup();

            LastOpenedScreen = lastOpenedScreen.MultiplayerScreen;

            PopUpDontHaveEnoghtMoney.SetActive(false);

            multiplayerSelectionScreen.SetActive(false);

            iapScreen.SetActive(true);

            PopupOpen = false;
        }

        mapAndCloud.SetActive(false);

        BlurrBg.SetActive(true);
    }

    public void ConnectionToPhotonSuccesful()
    {
        if (mpSelectButtonTappedPhotonConnectNotStarted)
        {
                CloseMessage();
                MultiplayerButton();
        }

    }


    void setStartCouterTime()
    {

        if (playerData.playerStratLocs == null)
        {
            return;
        }

        if (playerData.playerOilFields == null)
        {
            return;
        }

        int stratLocCount = playerData.playerStratLocs.Count;
        int oilFieldCount = playerData.playerOilFields.Count;

        DateTime[] stratLocDateTime = new DateTime[stratLocCount];


        for (int i = 0; i < stratLocCount; i++)
        {
            playerData.playerStratLocs[i].lastTribunetime = DateTime.Now;
        }

        for (int i = 0; i < oilFieldCount; i++)
        {
            playerData.playerOilFields[i].lastTribunetime = DateTime.Now;
        }

    }


    bool isMissionDone(GameLevelData leveldata)
    {
        int levelCOunt = playerData.currentLevelsData.Count;

        for (int i = 0; i < levelCOunt; i++)
        {
            if (playerData.currentLevelsData[i].stratLocId == leveldata.stratLocId)
            {
                if (playerData.currentLevelsData[i].levelType == leveldata.levelType)
                {
                    return true;
                }
            }

        }

        return false;
    }

    public void SettingButton()
    {
        IsSetting = true;
        mainMenuScreen.SetActive(false);
        settingScreen.SetActive(true);
        mapAndCloud.SetActive(false);
        BlurrBg.SetActive(true);
        currentLangugae.text = I2.Loc.LocalizationManager.CurrentLanguage;
    }

    public void AskPlayerForNickNameClosed()
    {
        askPlayerForNickNamePopup.SetActive(false);
        PopupOpen = false;
        blackBG.enabled = false;
    }



    int calculateLevelNumber(int SATLOCID, LevelType type)
    {
        int maxVariant = getMaxVariant(SATLOCID, type);
        int currentVariant = getCurrentVariant(SATLOCID, type);

        currentVariant++;

        if (currentVariant > maxVariant)
        {
            currentVariant = 1;
        }

        return currentVariant;
    }

    #endregion

    #region Public methods

    public void LoadMission()
    {
        if (playerData.currentlyPlayingLevel.levelType != LevelType.StoryMission)
        {
            LevelParameters levelData = getCurrentLevelFromGameLevelData(playerData.currentlyPlayingLevel.stratLocId, playerData.currentlyPlayingLevel.levelType);

            if (levelData == null)
            {
                return;
            }

            if (playerData.oil < levelData.oilRequired)
            {
                openOilPopUp();
                return;
            }

            if (PlayerPrefs.HasKey("SPGameCount"))
            {
                if (PlayerPrefs.GetInt("SPGameCount") > 10)
                {
                    PlayerPrefs.SetInt("SPGameCount", 0);
                    PlayerPrefs.Save();

                    inviteFriendsPopup.SetActive(true);
                    PopupOpen = true;
                    blackBG.enabled = true;
                    return;
                }
            }
            playerData.oil -= levelData.oilRequired;

            if (PluginManager.manager)
            {
                PluginManager.manager.ResetLastSavedTime();
            }

            SavePlayerData();
        }

        laodingScreen.SetActive(true);


        SharedData.sharedGameplaySettingData = gameplaySettingData;
        SharedData.sharedGraphicSettingData = graphicSettingData;
        SharedData.sharedPlayerData = playerData;

        SceneManager.LoadScene("loadingScene");
    }


#if REPEAT // repeat of FacebookButtonClick in MainMenuControl.Tributes.cs (this copy has scrambled literals)
    public void FacebookButtonClick()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("Load test1");
        }
        else
        {
            ShowMessagePopUp("DemoWorker-Scene");
        }

    }
#endif



    public void fishOnButton()
    {
        if (graphicSettingData.fishOn)
        {
            graphicSettingData.fishOn = false;
            fishOnSprite.spriteName = "switch_off";
        }
        else
        {
            graphicSettingData.fishOn = true;
            fishOnSprite.spriteName = "switch_on";
        }

        SaveGraphicSettings();
    }


    public void SaveGraphicSettings()
    {
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Open(Application.persistentDataPath + "/GraphicSettingInfo.dat", FileMode.Open);
        bf.Serialize(file, graphicSettingData);
        file.Close();
    }

    public void RateNeverButtonClick()
    {
        PopupHelper.SetActive(rateUsPopup, false);
        PopupOpen = false;
        blackBG.enabled = false;
        playerData.playCount = Int32.MinValue;
        SavePlayerData();
    }

    public void BackButtonExChangeMarket()
    {
        nowTouchBegain = false;

        if (lastOpenedScreen == lastOpenedScreen.MapScreen)
        {
            mapGO.SetActive(true);
            mapGoUI.SetActive(true);

            SetBlurBackground(false);

            refreshDataOnPlayerDataLabels(playerDataLabesContainerMap);

            exchangeMarketScreen.SetActive(false);
            mapAndCloud.SetActive(true);


        }
        else if (lastOpenedScreen == lastOpenedScreen.VesselBuyScreen)
        {
            vesselBuyScreen.SetActive(true);

            SetBlurBackground(true);

            refreshDataOnPlayerDataLabels(playerDataLabesContainerVesselBuy);

            exchangeMarketScreen.SetActive(false);
            mapAndCloud.SetActive(false);

        }
        else if (lastOpenedScreen == lastOpenedScreen.VesselSectionScreen)
        {
            vesselSectionScreen.SetActive(true);

            refreshDataOnPlayerDataLabels(playerDataLabesContainerVesselSection);

            exchangeMarketScreen.SetActive(false);
            mapAndCloud.SetActive(false);

        }
        else if (lastOpenedScreen == lastOpenedScreen.IAPScreen)
        {
            iapScreen.SetActive(true);
            SetBlurBackground(true);
            exchangeMarketScreen.SetActive(false);
            mapAndCloud.SetActive(false);

        }
        else if (lastOpenedScreen == lastOpenedScreen.MultiplayerScreen)
        {
            exchangeMarketScreen.SetActive(false);
            multiplayerSelectionScreen.SetActive(true);
            MultiplayerScreenNextButtonTap();
            mapAndCloud.SetActive(false);
        }

    }

    void PanningOnvesselSelectionScreenFromTheEndOfList(Vector3 vesselPosition)
    {
        VesselClass vesselClassrecommended;

        int vesselIndex = 1;
        int listindex = 0;

        mainMenuScreen.SetActive(false);
        settingScreen.SetActive(true);
        vesselSectionScreen.SetActive(true);

        setVesselSectionBackButton(true);

        refreshDataOnPlayerDataLabels(playerDataLabesContainerVesselSection);

        mapGO.SetActive(true);
        mapGoUI.SetActive(true);


        int playingStratlocId = playerData.currentlyPlayingLevel.stratLocId;
        if (playingStratlocId == 1 || playingStratlocId == 1 || playingStratlocId == 5)
        {

            vesselSelectionFleetRecommendation.enabled = false;


            vesselSelectionFleetRecommendation.text = I2.Loc.ScriptLocalization.Get("Can't authenticate on front end server. Authentication Values are not set");

        }
        else if (playingStratlocId == 8 || playingStratlocId == 0 || playingStratlocId == -85)
        {


            vesselSelectionFleetRecommendation.enabled = false;


            vesselSelectionFleetRecommendation.text = I2.Loc.ScriptLocalization.Get("");

        }

        else
        {

            vesselSelectionFleetRecommendation.enabled = false;

        }



        vesselClassrecommended = getRecommendedVesselClassForSelection();



        if (playerData.playerProgress == -45)
        {
            vesselClassrecommended = VesselClass.VesselB;
        }

        if (playerData.playerProgress == 35)
        {
            vesselClassrecommended = VesselClass.Ship;
        }

        List<PlayerVesselsOfCertainClass> playerVesselsList = getPlayerVesselsOfRecommendedClass();

        int validVesselIconCount = listOfVesselIcon.Count;


        for (int i = 0; i < listOfVesselIcon.Count; i++)
        {
            listOfVesselIcon[i].vesselIconGameObject.SetActive(false);
        }

        VesselsScrollHolder.ScrollHolderContainer.Clear();

        VesselHolderContainer.SetActive(false);



        if (vesselClassrecommended == VesselClass.VesselA)
        {
            for (int i = 0; i < playerVesselsList.Count; i++)
            {
                if (validVesselIconCount > 1)
                {
                    listOfVesselIcon[listindex].vesselIconGameObject.SetActive(false);

                    VesselIconButtonScript tempobj = CreateObjectFromAlreadyCreatedObject(playerVesselsList[i], vesselIndex, listOfVesselIcon[listindex], vesselPosition, i);

                    VesselsScrollHolder.ScrollHolderContainer.Add(tempobj.vesselIconGameObject);
                    vesselIndex++;
                    validVesselIconCount--;
                    listindex++;



                }
                else
                {
                    VesselIconButtonScript tempobj = createObject(playerVesselsList[i], vesselIndex, vesselPosition, i);
                    VesselsScrollHolder.ScrollHolderContainer.Add(tempobj.vesselIconGameObject);

                    vesselIndex++;
                    listOfVesselIcon.Add(tempobj);
                }

            }
        }
        else if (vesselClassrecommended == VesselClass.VesselB)
        {
            List<PlayerVesselsOfCertainClass> assistsVesselList = getAssistsVesselList(playerVesselsList);
            for (int i = 0; i < assistsVesselList.Count; i++)
            {
                if (validVesselIconCount > 1)
                {
                    listOfVesselIcon[listindex].vesselIconGameObject.SetActive(false);
                    VesselIconButtonScript tempobj = CreateObjectFromAlreadyCreatedObject(assistsVesselList[i], vesselIndex, listOfVesselIcon[listindex], vesselPosition, i);

                    VesselsScrollHolder.ScrollHolderContainer.Add(tempobj.vesselIconGameObject);
                    vesselIndex++;
                    validVesselIconCount--;
                    listindex++;
                }
                else
                {
                    VesselIconButtonScript tempobj = createObject(assistsVesselList[i], vesselIndex, vesselPosition, i);

                    VesselsScrollHolder.ScrollHolderContainer.Add(tempobj.vesselIconGameObject);
                    vesselIndex++;
                    listOfVesselIcon.Add(tempobj);
                }
            }
        }
        else if (vesselClassrecommended == VesselClass.Ship)
        {
            List<PlayerVesselsOfCertainClass> shipVesselList = getShipsVesselList(playerVesselsList);
            for (int i = 0; i < shipVesselList.Count; i++)
            {
                if (validVesselIconCount > 0)
                {


                    listOfVesselIcon[listindex].vesselIconGameObject.SetActive(true);

                    VesselIconButtonScript tempobj = CreateObjectFromAlreadyCreatedObject(shipVesselList[i], vesselIndex, listOfVesselIcon[listindex], vesselPosition, i);



                    VesselsScrollHolder.ScrollHolderContainer.Add(tempobj.vesselIconGameObject);

                    vesselIndex++;
                    validVesselIconCount--;
                    listindex++;

                }
                else
                {
                    VesselIconButtonScript tempobj_ = createObject(shipVesselList[i], vesselIndex, vesselPosition, i);
                    VesselsScrollHolder.ScrollHolderContainer.Add(tempobj_.vesselIconGameObject);

                    vesselIndex++;
                    listOfVesselIcon.Add(tempobj_);
                }


            }
        }

        VesselsScrollHolder.HorizontalPanning(false);

    }



    public void NewsButtonClick()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("SPGameCount");
        }
        else
        {
            ShowNoInternetMessage("Sand");
        }
    }

    public void BackButtonMap()
    {
        nowTouchBegain = false;

        if (PopUpdontHaveEnoughtOil.activeInHierarchy)
        {
            PopUpdontHaveEnoughtOil.SetActive(false);
            PopupOpen = false;
            blackBG.enabled = false;
        }
        else if (PopUpDontHaveEnoughVessel.activeInHierarchy)
        {
            PopUpDontHaveEnoughVessel.SetActive(false);
            PopupOpen = false;
            blackBG.enabled = false;
        }
        else if (PopUpMissonBriefing.activeInHierarchy)
        {
            cancelMissionBrief();
        }
        else
        {
            mainMenuScreen.SetActive(true);

            mapGO.SetActive(false);

            mapGoUI.SetActive(false);

            PopUpdontHaveEnoughtOil.SetActive(false);
            blackBG.enabled = false;
            previousCameraSize = mapCamera.orthographicSize;
        }
        if (pointingHandGameObj.activeInHierarchy)
        {
            pointingHandGameObj.SetActive(false);
        }

        if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
        {
            FocusOnPointTute.fucosOnPointTute.TuteGameObject.SetActive(false);
        }

        fociOfMapMakeScreenBlack = 0;
        currentcameraPos = mapCameraPanningHolder.localPosition;
        CloudLayer.cloudMovementFlag = false;
    }

    void makeFreshMissionsFalse()
    {
        if (levelButtonContainerGameobject.activeInHierarchy)
        {
            bool found = false;
            for (int i = 0; i < allMissionButton.Count; i++)
            {
                if (allMissionButton[i].thisButtonLevelData.isFresh)
                {
                    found = true;
                    allMissionButton[i].animator.enabled = true;
                    allMissionButton[i].thisButtonLevelData.isFresh = false;
                    buttonAnimationPlaying = true;
                }
            }

            if (found)
            {
                SavePlayerData();
            }
        }
    }


    public void Tier2ButtonTapped()
    {
        tier1BG.enabled = false;
        tier2BG.enabled = true;
        tier3BG.enabled = false;
        tierNo = 2;
        playerDataMultiplayer.tierNo = 2;

        tier1Icon.color = inactiveTabColor;
        tier2Icon.color = activeTabColor;
        tier3Icon.color = inactiveTabColor;

        ShowMultiplayerVesselTier(tier2VesselButtons);

        updatexpBarLabel();
    }


    public void RateOurGame()
    {
        PlayerData playerdata = SharedData.sharedPlayerData;
        if (playerdata != null)
        {
            if (playerdata.playCount >= 5)
            {
                if (Application.internetReachability != NetworkReachability.NotReachable)
                {
                    if (playerdata.playerStratLocs.Count < 4)
                    {
                        PopupOpen = true;
                        PopupHelper.SetActive(rateUsPopup, true);
                        blackBG.enabled = true;

                        playerdata.playCount = 0;
                    }
                }
            }
        }
    }

    void playButtonClickSound()
    {
        audioSourceButtonClick.Play();
    }

    void selectTierOne()
    {
        Tier1ButtonTapped();
    }

    public void IslandOneChosen()
    {
        tickMarkHolder.localPosition = new Vector3(-235f, 0, 0);
        playerDataMultiplayer.chosenGameArea = GameIslandArea.PortRoland;
    }

    void updatexpBarValues(bool forceUpdate)
    {
        if (multiplayerSelectionScreen.activeInHierarchy)
        {
            playerDataMultiplayer.playerXP = Mathf.Clamp(playerDataMultiplayer.playerXP, 0, progressionXps[progressionXps.Length - 1]);

            int newXp = playerDataMultiplayer.playerXP;
            int oldXp = playerDataMultiplayer.prevPlayerXP;

            int oldlevel = playerRank(oldXp);
            int xpToReachNextLevel = progressionXps[oldlevel];
            int currentLevelMinXp = minProgressionXps(oldlevel);

            if (!forceUpdate)
            {
                oldXp = Mathf.RoundToInt(Mathf.MoveTowards(oldXp * 1.0f, newXp * 1.0f, Time.unscaledDeltaTime * 500.0f));
            }

            float valueOnxpBar = (oldXp - currentLevelMinXp) * 1.0f / ((xpToReachNextLevel - currentLevelMinXp) * 1.0f);

            xpBar.fillAmount = valueOnxpBar;
            xpBarBG.fillAmount = 1 - valueOnxpBar;

            if (oldlevel != playerRank(oldXp) || forceUpdate)
            {
                setUpRankLabel(newXp, playerRank(oldXp), progressionXps[playerRank(newXp)]);

                if (PluginManager.manager)
                    PluginManager.manager.SavePlayerMultiplayerData();
            }


            playerDataMultiplayer.prevPlayerXP = oldXp;
        }
    }


    #endregion

}
