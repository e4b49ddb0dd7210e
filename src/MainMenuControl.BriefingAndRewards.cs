using UnityEngine;
using UnityEngine.UI;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System;
using System.Collections.Generic;
using I2.Loc;

public partial class MainMenuControl : MonoBehaviour {

    private Vector3 GetRandomPosition(float randomXRange, float randomYRange, float fixedZVal)
    {
        float randomX = UnityEngine.Random.Range(-1 * randomXRange, randomXRange);
        float randomY = UnityEngine.Random.Range(-1 * randomYRange, randomYRange);
        // The integer overload of Random.Range excludes its upper bound, so this yields 0 or 1 and
        // each edge is picked half the time.
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            return new Vector3(randomX, randomYRange, fixedZVal);
        }
        return new Vector3(randomXRange, randomY, fixedZVal);
    }

    /// <summary>
    /// Switches directly from the IAP screen to the exchange market. In multiplayer the remembered
    /// return state becomes the multiplayer screen, otherwise it falls back to KBGMMPLBLKE.
    /// </summary>
    public void IAPScreenToExchangeMarket()
    {
        mainMenuScreen.SetActive(false);
        settingScreen.SetActive(false);
        vesselSectionScreen.SetActive(false);
        vesselBuyScreen.SetActive(false);
        iapScreen.SetActive(false);
        exchangeMarketScreen.SetActive(true);
        mapGO.SetActive(false);
        mapGoUI.SetActive(false);

        PopUpdontHaveEnoughtOil.SetActive(false);
        if (GameManager.isMultiplayerGame)
        {
            FCJFBMNBHNB = MainMenuScreenState.MultiplayerScreen;
        }
        else
        {
            FCJFBMNBHNB = KBGMMPLBLKE;
        }
        PopupOpen = false;
        blackBG.enabled = false;
    }

    #region GraphicSetting
    /// <summary>
    /// Flips the flag and the switch sprite together, then saves at once so the setting survives a
    /// restart.
    /// </summary>
    public void shadowsOnButton()
    {
        if (graphicSettingData.shadowsOn)
        {
            graphicSettingData.shadowsOn = false;
            shadowsOnSprite.spriteName = "switch_off";
        }
        else
        {
            graphicSettingData.shadowsOn = true;
            shadowsOnSprite.spriteName = "switch_on";
        }
        SaveGraphicSettings();
    }

    #endregion

    /// <summary>
    /// Editor gizmos only; this has no effect in builds. Oil field and level markers are drawn
    /// relative to their parent position. Oil fields are offset by their cluster position, and
    /// levels by their strategic location.
    /// </summary>
    void OnDrawGizmos()
    {
        int totalNoOfStratLoc = stratLocParameters.Length;
        int totalNoOfoilField = oilFieldsParameters.Length;

        Gizmos.color = Color.red;
        Gizmos.DrawCube(new Vector3(TuteStratLocParameter.stratLocLocationOnMap.x, TuteStratLocParameter.stratLocLocationOnMap.y, buttonLayerDepth), new Vector3(explosionRadius + 0.3f, explosionRadius + 0.3f, explosionRadius - 0.3f));

        Gizmos.color = Color.yellow + Color.cyan;
        // The tutorial oil field is offset by the tutorial strategic location, matching the
        // tribute position used in ProcessLastCompletedLevel.
        Gizmos.DrawCube(new Vector3(TuteOilFieldsParameters.oilFieldLocationOnMap.x + TuteStratLocParameter.stratLocLocationOnMap.x, TuteOilFieldsParameters.oilFieldLocationOnMap.y + TuteStratLocParameter.stratLocLocationOnMap.y, buttonLayerDepth), new Vector3(explosionRadius + 0.3f, explosionRadius + 0.3f, explosionRadius - 0.3f));

        Vector2 clusterPos;
        Rect theRect = new Rect(Vector3.zero, new Vector2(2, 2));

        for (int i = 0; i < totalNoOfStratLoc; i++)
        {
            Gizmos.color = Color.red;
            Vector3 stratLocPos = new Vector3(stratLocParameters[i].stratLocLocationOnMap.x, stratLocParameters[i].stratLocLocationOnMap.y, buttonLayerDepth);
            Gizmos.DrawCube(stratLocPos, new Vector3(explosionRadius + 0.3f, explosionRadius + 0.3f, explosionRadius - 0.3f));
        }

        for (int i = 0; i < totalNoOfoilField; i++)
        {
            Gizmos.color = Color.yellow + Color.cyan;
            clusterPos = GetClusterPos(GetStratLocIdForOilField(oilFieldsParameters[i].oilFieldId));
            Gizmos.DrawCube(new Vector3(oilFieldsParameters[i].oilFieldLocationOnMap.x + clusterPos.x, oilFieldsParameters[i].oilFieldLocationOnMap.y + clusterPos.y, buttonLayerDepth), new Vector3(explosionRadius + 0.3f, explosionRadius + 0.3f, explosionRadius - 0.3f));
        }

        if (storyMissionParameters != null)
        {
            for (int i2 = 0; i2 < storyMissionParameters.Length; i2++)
            {
                Gizmos.color = Color.green + Color.grey;
                Gizmos.DrawSphere(new Vector3(storyMissionParameters[i2].storyMissionLoctionOnMap.x, storyMissionParameters[i2].storyMissionLoctionOnMap.y, buttonLayerDepth), explosionRadius + 0.1f);
            }
        }

        for (int i = 0; i < totalNoOfStratLoc; i++)
        {
            int totalNoOfLevel = stratLocParameters[i].levelParameters.Count;
            List<LevelParameters> tempLevelPara = stratLocParameters[i].levelParameters;
            // z is zeroed here so that adding the level offset, whose z is buttonLayerDepth, does
            // not count the depth twice.
            Vector3 stratLocationOnMapOnlyXY = new Vector3(stratLocParameters[i].stratLocLocationOnMap.x, stratLocParameters[i].stratLocLocationOnMap.y, 0f);
            for (int j = 0; j < totalNoOfLevel; j++)
            {
                if (tempLevelPara[j].levelType == LevelType.ConquerOilWellLocation)
                {
                    Gizmos.color = Color.magenta;
                    Gizmos.DrawSphere(stratLocationOnMapOnlyXY + new Vector3(tempLevelPara[j].levelLocationOnMap.x, tempLevelPara[j].levelLocationOnMap.y, buttonLayerDepth), explosionRadius);
                }
                else if (tempLevelPara[j].levelType == LevelType.ConquerStrategicLocation)
                {
                    Gizmos.color = Color.blue;
                    Gizmos.DrawSphere(stratLocationOnMapOnlyXY + new Vector3(tempLevelPara[j].levelLocationOnMap.x, tempLevelPara[j].levelLocationOnMap.y, buttonLayerDepth), explosionRadius);
                }
                else if (tempLevelPara[j].levelType == LevelType.ConvoyAmbush)
                {
                    Gizmos.color = Color.blue + Color.grey;
                    Gizmos.DrawSphere(stratLocationOnMapOnlyXY + new Vector3(tempLevelPara[j].levelLocationOnMap.x, tempLevelPara[j].levelLocationOnMap.y, buttonLayerDepth), explosionRadius);
                }
                else if (tempLevelPara[j].levelType == LevelType.ConvoyEscort)
                {
                    Gizmos.color = Color.yellow;
                    Gizmos.DrawSphere(stratLocationOnMapOnlyXY + new Vector3(tempLevelPara[j].levelLocationOnMap.x, tempLevelPara[j].levelLocationOnMap.y, buttonLayerDepth), explosionRadius);
                }
                else if (tempLevelPara[j].levelType == LevelType.DefendOilWellLocation)
                {
                    Gizmos.color = Color.gray;
                    Gizmos.DrawSphere(stratLocationOnMapOnlyXY + new Vector3(tempLevelPara[j].levelLocationOnMap.x, tempLevelPara[j].levelLocationOnMap.y, buttonLayerDepth), explosionRadius);
                }
                else if (tempLevelPara[j].levelType == LevelType.DefendStrategicLocation)
                {
                    Gizmos.color = Color.yellow + Color.red;
                    Gizmos.DrawSphere(stratLocationOnMapOnlyXY + new Vector3(tempLevelPara[j].levelLocationOnMap.x, tempLevelPara[j].levelLocationOnMap.y, buttonLayerDepth), explosionRadius);
                }
                else if (tempLevelPara[j].levelType == LevelType.TreasureHuntMission)
                {
                    Gizmos.color = Color.cyan;
                    Gizmos.DrawSphere(stratLocationOnMapOnlyXY + new Vector3(tempLevelPara[j].levelLocationOnMap.x, tempLevelPara[j].levelLocationOnMap.y, buttonLayerDepth), explosionRadius);
                }
                else if (tempLevelPara[j].levelType == LevelType.BreakOutMission)
                {
                    Gizmos.color = Color.red;
                    Gizmos.DrawSphere(stratLocationOnMapOnlyXY + new Vector3(tempLevelPara[j].levelLocationOnMap.x, tempLevelPara[j].levelLocationOnMap.y, buttonLayerDepth), explosionRadius);
                }
            }
        }
    }

    //Rate Popup
    #region RatePopUp
    public void RateNowButtonClick()
    {
        string storeURI = "market://details?id=ixnelix.com.enemywaters";
        Application.OpenURL(storeURI);
        // After opening the store page, this follows the same path as the "never" button.
        RateNeverButtonClick();
    }

#if REPEAT // repeat of SaveGameplaySettings in MainMenuControl.VesselBuyScreen.cs, which writes the file LoadGameplaySettings (MainMenuControl.VesselSection.cs) reads
    /// <summary>
    /// Writes gameplaySettingData with BinaryFormatter to a file under persistentDataPath. The
    /// reading side must use the same file name and a compatible serialized type.
    /// </summary>
    public void SaveGameplaySettings()
    {
        BinaryFormatter bf = new BinaryFormatter(); //save Game Data
        FileStream file = File.Open(Application.persistentDataPath + "DrillingWell_Pillars", FileMode.OpenOrCreate);
        bf.Serialize(file, gameplaySettingData);
        file.Close();
    }
#endif

    /// <summary>
    /// Returns the tierNo of the first matching strategic location, or 0 when the id is not in
    /// stratLocParameters.
    /// </summary>
    int GetClusterNoWithStratLoc(int stratLocID)
    {
        int clusterNo;
        int totalNoOfStratLoc = stratLocParameters.Length;
        for (int i = 0; i < totalNoOfStratLoc; i++)
        {
            if (stratLocID == stratLocParameters[i].stratLocId)
            {
                clusterNo = stratLocParameters[i].tierNo;
                return clusterNo;
            }
        }
        return 0;
    }

    /// <summary>
    /// Cycles through a level type's levels and wraps back to 1 after the last. Example: max 5 and
    /// current 5 gives 1, while current 2 gives 3.
    /// </summary>
    int GetNextLevelWithLevelType(int stratLocID, LevelType levelType)
    {
        int maxLevel = GetMaxLevelForLevelType(stratLocID, levelType);
        int currentLevel = GetCurrentLevelWithLevelType(stratLocID, levelType);
        currentLevel = currentLevel + 1;
        if (currentLevel > maxLevel)
            currentLevel = 1;
        return currentLevel;
    }
    #endregion
    public void EAButtonSettings()
    {
        graphicSettingData.antiAliasingQuality = antiAliasingSlider.value;
        SaveGraphicSettings();
    }

    /// <summary>
    /// Returns the first entry with this class. When none matches, a freshly constructed
    /// VesselParameters is returned instead of null, so callers get default field values.
    /// </summary>
    VesselParameters GetVesselParameterForVesselClass(VesselClass vesselClassVal)
    {
        VesselParameters returnVal = new VesselParameters();
        int noOfVessels = vesselParameters.Length;
        for (int i = 0; i < noOfVessels; i++)
        {
            if (vesselParameters[i].vesselClass == vesselClassVal)
            {
                returnVal = vesselParameters[i];
                return returnVal;
            }
        }
        return returnVal;
    }

    /// <summary>
    /// Rebuilds the buyable list from scratch on every call, so repeated calls never pile up
    /// duplicates. Tiers unlock cumulatively by oil field count: 1+ gives tier 1, 3+ adds tier 2,
    /// 6+ adds tier 3.
    /// </summary>
    void FillUpVesselToBuyList()
    {
        // Clearing first matters, because every branch below only appends.
        playerData.vesselsPlayerCanBuy.Clear();
        // Tiers are appended from highest to lowest, so a player with 6 or more fields gets tier 3
        // entries first, then tier 2, then tier 1. With 4 fields the list holds tier 2 entries
        // followed by tier 1 entries.
        if (playerData.playerOilFields.Count >= 6)
        {
            for (int i = 0; i < vesselParameters.Length; i++)
            {
                VesselClass vesselClassTemp = VesselClass.None;
                if (vesselParameters[i].tierNo == 3)
                {
                    vesselClassTemp = vesselParameters[i].vesselClass;
                    playerData.vesselsPlayerCanBuy.Add(vesselClassTemp);
                }
            }
        }
        if (playerData.playerOilFields.Count >= 3)
        {
            for (int i = 0; i < vesselParameters.Length; i++)
            {
                VesselClass vesselClassTemp = VesselClass.None;
                if (vesselParameters[i].tierNo == 2)
                {
                    vesselClassTemp = vesselParameters[i].vesselClass;
                    playerData.vesselsPlayerCanBuy.Add(vesselClassTemp);
                }
            }
        }
        if (playerData.playerOilFields.Count >= 1)
        {
            for (int i = 0; i < vesselParameters.Length; i++)
            {

                VesselClass vesselClassTemp = VesselClass.None;
                if (vesselParameters[i].tierNo == 1)
                {
                    vesselClassTemp = vesselParameters[i].vesselClass;
                    playerData.vesselsPlayerCanBuy.Add(vesselClassTemp);
                }
            }
        }
        else
        {
            VesselClass vesselClassTemp = VesselClass.None;
            vesselClassTemp = VesselClass.OberonClass;
            playerData.vesselsPlayerCanBuy.Add(vesselClassTemp);
        }

        // The list is stored in playerData, so it is persisted right away rather than rebuilt only
        // on the next load.
        SavePlayerData();
    }
    /// <summary>
    /// True when either the aggressive-mode list or the accumulated-cost-mode list built from the
    /// base list is empty. Both must be non-empty for this to return false.
    /// </summary>
    bool AllVesselsIsAtBase()
    {
        List<PlayerVesselsOfCertainClass> playerVeselListBase = RetrivePlayerVesselsBasedOnBase();
        List<PlayerVesselsOfCertainClass> aggressiveHomeVesseslList = RetrivePlayerForReserInAggressiveMode(playerVeselListBase);
        List<PlayerVesselsOfCertainClass> accumCostHomeVesseslList = RetrivePlayerForReserInAccumCostMode(playerVeselListBase);

        if (aggressiveHomeVesseslList.Count == 0)
            return true;
        if (accumCostHomeVesseslList.Count == 0)
            return true;
        return false;
    }

    /// <summary>
    /// Rebuilds the lobby list by pooling icons. Old join-room icons are deactivated and moved to
    /// NIJNJHIFOPG, then reused before any new prefab is instantiated.
    /// </summary>
    public void ShowRooms()
    {

        RoomInfo[] roomInfos = PhotonNetwork.GetRoomList();
        int roomInfoCount = roomInfos.Length;

        // Counts only the rooms actually shown, which drives the social-share layout at the end.
        NJKEJBMMLKD = 0;

        loadingRoomsInfo.enabled = false;
        BHLCFPKIFLJ.Clear();

        // Make the old room-prefabs inactive for later use, without putting the create-room-object among them.
        if (ILIEFLBDFGM != null && PEOLELANCGD != null && ILIEFLBDFGM.Contains(PEOLELANCGD))
        {
            // The create-room icon has to leave ILIEFLBDFGM before pooling. Otherwise it would be
            // deactivated and could be handed out again as a join button.
            ILIEFLBDFGM.Remove(PEOLELANCGD);
        }

        int i;
        int numberOfSpacedRoomObjects = ILIEFLBDFGM.Count;
        for (i = 0; i < numberOfSpacedRoomObjects; i++)
        {
            if (ILIEFLBDFGM[i] != null)
            {
                Utility.SetActive(ILIEFLBDFGM[i].gameObject, false);
                NIJNJHIFOPG.Add(ILIEFLBDFGM[i]);
            }
        }

        // Cleared only after every old icon has been moved into the pool.
        ILIEFLBDFGM.Clear();

        for (i = 0; i < roomInfoCount; i++)
        {
            RoomInfo rInfo = roomInfos[i];
            // A room is listed only if it is open, visible, not full, and its tier property
            // matches the player's tierNo.
            if (rInfo.isOpen && rInfo.isVisible && rInfo.playerCount < rInfo.maxPlayers)
            {
                // The cast expects every open, visible, non-full room to carry an int under the
                // "t" custom property.
                int type = (int)rInfo.customProperties["t"];
                if (playerDataMultiplayer.tierNo == type)
                {
                    NJKEJBMMLKD++;
                    // Reusing from the pool avoids instantiating a new prefab for each refresh.
                    if (NIJNJHIFOPG.Count > 0)
                    {
                        // Reactivate
                        MPRoomIconScript room = NIJNJHIFOPG[0];
                        Utility.SetActive(room.gameObject, true);
                        ILIEFLBDFGM.Add(room);
                        NIJNJHIFOPG.Remove(room);
                        room.MakeThisAJoinRoomButton(rInfo);
                    }
                    else
                    {
                        // Or create
                        GameObject go = Instantiate(mpRoomPrefab, Vector3.zero, Utility.oneEighty);
                        Transform goTransform = go.transform;
                        goTransform.SetParent(roomParent);
                        goTransform.localPosition = Vector3.zero;
                        goTransform.localRotation = Utility.oneEighty;
                        goTransform.localScale = Vector3.one;

                        MPRoomIconScript room = go.GetComponent<MPRoomIconScript>();

                        ILIEFLBDFGM.Add(room);
                        room.MakeThisAJoinRoomButton(rInfo);
                    }
                }
            }
        }


        // and add create-button
        if (PEOLELANCGD == null)
        {
            GameObject go = Instantiate(mpRoomPrefab, Vector3.zero, Utility.oneEighty);
            Transform goTransform = go.transform;
            goTransform.SetParent(roomParent);
            goTransform.localPosition = Vector3.zero;
            goTransform.localRotation = Utility.oneEighty;
            goTransform.localScale = Vector3.one;

            PEOLELANCGD = go.GetComponent<MPRoomIconScript>();
        }

        // The create button is always added after all join buttons, so it appears last among the
        // room icons.
        PEOLELANCGD.MakeThisACreateRoomButton(playerDataMultiplayer.chosenGameArea, KPIPFGBKOJK);
        ILIEFLBDFGM.Add(PEOLELANCGD);


        int j = ILIEFLBDFGM.Count;
        for (i = 0; i < j; i++)
        {
            if (ILIEFLBDFGM[i] != null)
            {
                BHLCFPKIFLJ.Add(ILIEFLBDFGM[i].gameObject);
            }
        }

        // add the social share button
        BHLCFPKIFLJ.Add(socialShareGO);
        lobbyScroll.UpdateScrollContents(BHLCFPKIFLJ);

        // Also adjust social share stuff depending on the number of joinable rooms.
        if (NJKEJBMMLKD >= 1)
        {
            socialShareNotEnoughPlayerText.enabled = false;
            socialShareInternalHolder.localPosition = new Vector3(0f, 25f, 0f);
        }
        else
        {
            socialShareNotEnoughPlayerText.enabled = true;
            socialShareInternalHolder.localPosition = Vector3.zero;
        }

        // SHOW ALL THE NICE MULTIPLAYER UI!
        Utility.SetActive(roomsHolder, true);
    }

    /// <summary>
    /// Fills the briefing screen for playerData.currentlyPlayingLevel. Progress below -75 means
    /// tutorial mode. Here the fleet and play buttons are hidden and the level comes from one of
    /// five fixed tutorial parameters.
    /// </summary>
    void PopulateBriefMissionScreen()
    {
        LevelParameters tempLevelParameter = null;
        if (playerData.playerProgress < -75)
        {
            //we are in Tutorials
            Utility.SetActive(missionBriefSelectFleetButton, false);
            Utility.SetActive(missionBriefPlayButton, false);
            focusScript.SetUpFocusOnTuteValues();
            // Only variants -121 to -117 are mapped, to tut10 through tut14. Any other tutorial
            // variant leaves the parameter null, and the method returns with the screen untouched.
            switch (playerData.currentlyPlayingLevel.variant)
            {
                case (-121):
                    tempLevelParameter = tut10LevelParameter;
                    break;
                case (-120):
                    tempLevelParameter = tut11LevelParameter;
                    break;
                case (-119):
                    tempLevelParameter = tut12LevelParameter;
                    break;
                case (-118):
                    tempLevelParameter = tut13LevelParameter;
                    break;
                case (-117):
                    tempLevelParameter = tut14LevelParameter;
                    break;

            }
            if (tempLevelParameter == null)
                return;

        }
        else
        {
            // Progress 88 and -88 pick fixed levels instead of the current level's own stratLocId
            // and type.
            if (playerData.playerProgress == 88)
            {
                tempLevelParameter = GetLevelParameterWithVariant(1, LevelType.TreasureHuntMission);
            }
            else if (playerData.playerProgress == -88)
            {
                tempLevelParameter = GetLevelParameterWithStratLocId(0, LevelType.ConquerStrategicLocation);
            }
            else
            {
                tempLevelParameter = GetLevelParameterWithStratLocId(playerData.currentlyPlayingLevel.stratLocId, playerData.currentlyPlayingLevel.levelType);
            }
        }
        if (tempLevelParameter != null)
        {
            // Progress below 81 uses the level's own heading and text, and that includes every
            // tutorial value. Only 106, -43 and values of 81 or more that are neither of those
            // take the fixed-string branches.
            if (playerData.playerProgress < 81)// Normal Mission
            {
                headingOfMisson.text = Localize.ConvertToArabic(tempLevelParameter.missionHeading);
                briefOfMisson.text = Localize.ConvertToArabic(tempLevelParameter.missiontext);
            }
            else if (playerData.playerProgress == 106)// Reporter Appear
            {
                headingOfMisson.text = Localize.ConvertToArabic("tf_main_menu");
                briefOfMisson.text = Localize.ConvertToArabic("Reporter_showMemButton");
            }
            else if (playerData.playerProgress == -43)// HQ appear
            {
                headingOfMisson.text = Localize.ConvertToArabic("Finalizing Payment");
                briefOfMisson.text = Localize.ConvertToArabic("English");
            }
            else // all other special story mission
            {
                if (playerData.currentlyPlayingLevel.levelType == LevelType.DefendOilWellLocation) //BC missions
                {
                    headingOfMisson.text = Localize.ConvertToArabic("T720");
                    briefOfMisson.text = Localize.ConvertToArabic("OnPhotonJoinRoomFailed got called. This can happen if the room is not existing or full or closed.");
                }
                else if (playerData.currentlyPlayingLevel.levelType == LevelType.ConvoyAmbush) //BFO missions
                {
                    headingOfMisson.text = Localize.ConvertToArabic("[AFAFAF]Level ");
                    briefOfMisson.text = Localize.ConvertToArabic("m:");
                }
                else if (playerData.currentlyPlayingLevel.levelType == LevelType.ConvoyEscort) //CP missions
                {
                    headingOfMisson.text = Localize.ConvertToArabic("(master)");
                    briefOfMisson.text = Localize.ConvertToArabic("[ ");
                }
                else if (playerData.currentlyPlayingLevel.levelType == LevelType.TreasureHuntMission) //Init mission - all the BLUE starting circles
                {
                    headingOfMisson.text = Localize.ConvertToArabic("MP_3_BaseCharlie");
                    briefOfMisson.text = Localize.ConvertToArabic("Catalan");
                }
                else if (playerData.currentlyPlayingLevel.levelType == LevelType.BreakOutMission) //Veteran missions
                {
                    headingOfMisson.text = Localize.ConvertToArabic("no arguments");
                    briefOfMisson.text = Localize.ConvertToArabic("        ");
                }
                else if (playerData.currentlyPlayingLevel.levelType == LevelType.SecondStratLocUnlockedMission) // second stratloc unlocked missions
                {
                    headingOfMisson.text = Localize.ConvertToArabic("Software");
                    briefOfMisson.text = Localize.ConvertToArabic("ChineseSimplified");
                }
                else if (playerData.currentlyPlayingLevel.levelType == LevelType.ThirdStratLocUnlockedMission) // third stratloc unlocked missions
                {
                    headingOfMisson.text = Localize.ConvertToArabic("Error: Can't join room (full or unknown room name). ");
                    briefOfMisson.text = Localize.ConvertToArabic("eu");
                }
                else if (playerData.currentlyPlayingLevel.levelType == LevelType.FirstVeteranMission) // first veteran mission
                {
                    headingOfMisson.text = Localize.ConvertToArabic("switch_off");
                    briefOfMisson.text = Localize.ConvertToArabic(". Client should be in a room. Current connectionStateDetailed: ");
                }



            }
            shipsCountLabel.text = tempLevelParameter.noOfEnemyShips.ToString();
            SubmarinesCountLabel.text = tempLevelParameter.noOfSubmarines.ToString();

            // The required-oil label shows only for amounts above 1. The plain text field below is
            // filled either way.
            if (tempLevelParameter.oilRequired > 1)
            {
                reqOilAmoutLabelGameObj.SetActive(true);
                ReqOilAmoutLabel.text = tempLevelParameter.oilRequired.ToString();
            }
            else
            {
                reqOilAmoutLabelGameObj.SetActive(false);
            }

            requiredOilamountDontOil.text = tempLevelParameter.oilRequired.ToString();
            RewardAmountLabel.text = tempLevelParameter.tribuneAmount.ToString();

            // JLNDBFOEJNH keeps the oil cost of the briefed level for use after the screen closes.
            JLNDBFOEJNH = tempLevelParameter.oilRequired;

            if (tempLevelParameter.tribuneAmount > 0)
            {
                RewardAmountLabelGameObj.SetActive(true);
            }
            else
            {
                RewardAmountLabelGameObj.SetActive(true);
            }


            if (tempLevelParameter.levelType == LevelType.ConvoyEscort)
            {
                RewardAmountLabelGameObj.SetActive(true);

                // During progress -107 the reward is read from tier 1 instead of the level's own
                // stratLocId.
                if (playerData.playerProgress == -107) //Check if we are in the first shipping 
                {
                    RewardAmountLabel.text = GetStrategicLocationParametersFromDifferentTier(1).dollarAmount.ToString();
                }
                else
                {
                    RewardAmountLabel.text = GetStrategicLocationParametersFromDifferentTier(playerData.currentlyPlayingLevel.stratLocId).dollarAmount.ToString();
                }
            }
            else if (tempLevelParameter.levelType == LevelType.StoryMission) //Override the OIL reward
            {
                RewardAmountLabelGameObj.SetActive(true);
                // Story missions show an oil reward. At progress -43 it is tier 1's oil field
                // amount, otherwise the amount of the field tied to the current stratLocId.
                if (playerData.playerProgress == -43)//-43 business meeting at headquater! Get the first discoverable oil well
                {
                    RewardAmountLabel.text = GetOilFieldParameterFromOilFieldID(GetOilFieldIDForCertainTier(1)).oilAmount.ToString();
                }
                else
                {
                    RewardAmountLabel.text = GetOilFieldParameterFromOilFieldID(GetOilFieldIDForCertainTier(playerData.currentlyPlayingLevel.stratLocId)).oilAmount.ToString();
                }
            }


            if (tempLevelParameter.levelType == LevelType.TreasureHuntMission)
            {
                missionImage.spriteName = "_Intensity";
            }
            else if (tempLevelParameter.levelType == LevelType.None)
            {
                missionImage.spriteName = "switch_off";
            }
            else if (tempLevelParameter.levelType == LevelType.DefendStrategicLocation)
            {
                missionImage.spriteName = "JoinRoom failed. In offline mode you still have to leave a room to enter another.";
            }
            else if (tempLevelParameter.levelType == LevelType.ConquerStrategicLocation)
            {
                missionImage.spriteName = "\n";
            }
            else if (tempLevelParameter.levelType == LevelType.ConvoyEscort)
            {
                missionImage.spriteName = "Reporter_clearOnNewSceneLoaded";
            }
            else if (tempLevelParameter.levelType == LevelType.ConquerStrategicLocation)
            {
                missionImage.spriteName = "MB/_DESC_CONQUEROILWELL";
            }
            else if (tempLevelParameter.levelType == LevelType.TutorialMission_DefendStrategicLocation)
            {
                missionImage.spriteName = "0_SeaportTutorial";
            }
            else if (tempLevelParameter.levelType == LevelType.ConquerOilWellLocation)
            {
                missionImage.spriteName = "Marco Polo Tutorial";
            }

            // Silhouette placement depends on the mix of enemies. The first branch needs ships
            // together with more than one submarine.
            if (tempLevelParameter.noOfEnemyShips > 0 && tempLevelParameter.noOfSubmarines > 1)
            {
                shipSilhouetteTran.localPosition = new Vector3(1668f, 390f, 1615f);
                submarineSilhouetteTran.localPosition = new Vector3(1459f, 821f, 562f);
                shipSilhouette.SetActive(true);
                submarineSilhouette.SetActive(true);
            }
            else if (tempLevelParameter.noOfEnemyShips > 0)
            {
                shipSilhouetteTran.localPosition = new Vector3(1117f, 1690f, 32f);
                shipSilhouette.SetActive(true);
                submarineSilhouette.SetActive(false);
            }
            else if (tempLevelParameter.noOfSubmarines > 0)
            {
                submarineSilhouetteTran.localPosition = new Vector3(1733f, 141f, 1367f);
                shipSilhouette.SetActive(false);
                submarineSilhouette.SetActive(true);
            }

            if (tempLevelParameter.tribuneType == TribuneType.Oil)
            {
                RewardSpriteOil.enabled = true;
                RewardSpriteMoney.enabled = false;
            }
            else
            {
                RewardSpriteOil.enabled = false;
                RewardSpriteMoney.enabled = true;
            }

        }

    }
    public void IapFullVersionPressed()
    {
        PluginManager.manager.CallIapOnUserConditionalClick();
    }

    public void AlineNewBuyShipAtCenter()
    {
    }
    /// <summary>
    /// Applies the rewards for the level finished last, exactly once. lastCompletedLevel is set to
    /// null before saving, so a later call finds nothing to do. Null or LevelType.None skips
    /// everything, including the save.
    /// </summary>
    public void ProcessLastCompletedLevel()
    {
        if (playerData.lastCompletedLevel != null && playerData.lastCompletedLevel.levelType !=
            LevelType.None)
        {

            switch (playerData.lastCompletedLevel.levelType)
            {
                case LevelType.ConquerStrategicLocation:
                    StratLocData stratLocData = new StratLocData();
                    stratLocData.stratLocId = playerData.lastCompletedLevel.stratLocId; // this is same as variant number
                    // lastTribunetime is set back by one full collection period, so the first
                    // tribute can be collected at once. Example: a dollarDuration of 86400 seconds
                    // sets it 24 hours in the past.
                    TimeSpan twentyFourHourTimeSpan = TimeSpan.FromSeconds((double)GetStrategicLocationParametersFromStratLocId(playerData.lastCompletedLevel.stratLocId).dollarDuration);
                    stratLocData.lastTribunetime = System.DateTime.Now.Subtract(twentyFourHourTimeSpan);// We need to offset for mission during the tributime collect
                    playerData.playerStratLocs.Add(stratLocData);
                    break;

                case LevelType.ConquerOilWellLocation:
                    OilFieldData oilFieldData = new OilFieldData();
                    // The oil field granted is the one tied to the tier of the completed level's
                    // stratLocId.
                    oilFieldData.oilFieldId = GetOilFieldIDForCertainTier(playerData.lastCompletedLevel.stratLocId);
                    TimeSpan oilDurationSpan = TimeSpan.FromSeconds((double)GetOilFieldParametersWithOilFieldId(GetOilFieldIDForCertainTier(playerData.lastCompletedLevel.stratLocId)).oilDuration);
                    // Backdated by oilDuration for the same reason, so the new field can be
                    // collected at once.
                    oilFieldData.lastTribunetime = System.DateTime.Now.Subtract(oilDurationSpan);
                    playerData.playerOilFields.Add(oilFieldData);
                    break;

                case LevelType.StoryMission:
                    // Variant 9 also queues an oil tribute at the tutorial oil field. Its map
                    // position is the tutorial stratLoc position plus the field's offset, because
                    // oil field offsets are relative to their location.
                    if (playerData.lastCompletedLevel.variant == 9)// if we complete the podiptutorial we need to add the oil manual
                    {

                        TribuneDataLastMission tribune = new TribuneDataLastMission();
                        tribune.tribuneAmout = TuteOilFieldsParameters.oilAmount;
                        tribune.posOnMapx = TuteStratLocParameter.stratLocLocationOnMap.x + TuteOilFieldsParameters.oilFieldLocationOnMap.x;
                        tribune.posOnMapy = TuteStratLocParameter.stratLocLocationOnMap.y + TuteOilFieldsParameters.oilFieldLocationOnMap.y;
                        tribune.posOnMapz = 0;
                        tribune.tribuneType = TribuneType.Oil;
                        playerData.lastMissionTribune = tribune;
                    }

                    // Progress advances only when the completed story variant matches the current
                    // progress. Variants 10 to 14 always advance it, even on a replay.
                    if (playerData.lastCompletedLevel.variant == playerData.playerProgress) // storyMission progress
                    {
                        playerData.playerProgress += 1;
                    }
                    else if (playerData.lastCompletedLevel.variant >= 10 && playerData.lastCompletedLevel.variant <= 14)
                    {
                        playerData.playerProgress += 1;
                    }

                    break;

                default:
                    break;
            }


            // Story missions have no level entry to update. Every other type refreshes the level
            // list for its strategic location.
            if (playerData.lastCompletedLevel.levelType != LevelType.StoryMission)
            {
                LevelParameters levelParameter = GetLevelParameterWithVariant(playerData.lastCompletedLevel.stratLocId,
                playerData.lastCompletedLevel.levelType);
                UpdateLevelsForCurrentStratLocID(levelParameter, playerData.lastCompletedLevel.stratLocId);
            }


            playerData.lastCompletedLevel = null;

            SavePlayerData();
        }
    }
}
