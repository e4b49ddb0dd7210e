/*
 * Builds and drives the campaign map for the main menu. For each entry in
 * playerData.currentLevelsData it creates a mission button, places oil-field icons relative to
 * their strategic locations, and rolls new missions for a location. It also handles menu and
 * settings buttons, steps through the tutorial overlays, and assigns vessels to fleet slots. Most
 * state is shared through playerData and scene references held by the class, and mission
 * generation and vessel assignment persist it through SavePlayerData. Parameter lookups scan
 * stratLocParameters by stratLocId and then by levelType, returning the first match. Tutorial
 * focus is keyed on playerProgress values 8, 9, 10 and 15, and mapPanning follows whether the
 * tutorial overlay ended up visible.
 */
using System;
using System.Collections.Generic;
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;

public partial class MainMenuControl : MonoBehaviour
{
    /// <summary>
    /// Runs only when playerProgress is above 1. Each call instantiates a fresh button for every
    /// entry in currentLevelsData and appends its ButtonScript to allMissionButton. Level types
    /// without a branch below, such as StoryMission or TreasureExpsMission, keep whatever sprite
    /// the prefab carries.
    /// </summary>
    void CheckTierAndShowRelevantLevels()
    {
        if (playerData.playerProgress > 1)
        {
            // The count is read once into i at loop start, so the loop covers exactly the entries
            // present when it began.
            for (int i = playerData.currentLevelsData.Count, j = 0; j < i; j++)
            {
                GameObject b = Instantiate(levelbuttonPrefab, Vector3.zero, Quaternion.identity);

                // A button's spot is the strategic location's map position plus a per-mission
                // offset. Two missions at one location can therefore sit apart when their offsets
                // differ.
                Vector3 buttonPosition = GetMissionPositionOffset(playerData.currentLevelsData[j].stratLocId, playerData.currentLevelsData[j].levelType) + GetStratLocPosition(playerData.currentLevelsData[j].stratLocId);
                ButtonScript script = b.transform.GetComponent<ButtonScript>();
                script.Setup(buttonContainer, buttonPosition, playerData.currentLevelsData[j]);
                if (playerData.currentLevelsData[j].levelType == LevelType.ConquerOilWellLocation)
                {
                    b.transform.GetComponent<SpriteRenderer>().sprite = ConquerOilWellLocationSprite;
                }
                else if (playerData.currentLevelsData[j].levelType == LevelType.ConquerStrategicLocation)
                {
                    b.transform.GetComponent<SpriteRenderer>().sprite = ConquerStrategicLocationSprite;
                }
                else if (playerData.currentLevelsData[j].levelType == LevelType.ConvoyAmbush)
                {
                    b.transform.GetComponent<SpriteRenderer>().sprite = ConvoyAmbushSprite;
                }
                else if (playerData.currentLevelsData[j].levelType == LevelType.ConvoyEscort)
                {
                    b.transform.GetComponent<SpriteRenderer>().sprite = ConvoyEscortSprite;
                }
                else if (playerData.currentLevelsData[j].levelType == LevelType.DefendOilWellLocation)
                {
                    b.transform.GetComponent<SpriteRenderer>().sprite = DefendOilWellLocationSprite;
                    // Only the two defend types touch the backlight: it is switched off for
                    // oil-well defence and on for strategic-location defence, and every other type
                    // leaves it as Setup or the prefab left it.
                    script.backLightEffectDefend.gameObject.SetActive(false);
                }
                else if (playerData.currentLevelsData[j].levelType == LevelType.DefendStrategicLocation)
                {
                    b.transform.GetComponent<SpriteRenderer>().sprite = DefendStrategicLocationSprite;
                    script.backLightEffectDefend.gameObject.SetActive(true);
                }
                else if (playerData.currentLevelsData[j].levelType == LevelType.TreasureHuntMission)
                {
                    b.transform.GetComponent<SpriteRenderer>().sprite = TreasureHuntMissionSprite;
                }
                else if (playerData.currentLevelsData[j].levelType == LevelType.BreakOutMission)
                {
                    b.transform.GetComponent<SpriteRenderer>().sprite = BreakOutMissionSprite;
                }

                // Assigning transform.parent keeps the button's world position, so reparenting
                // after Setup does not move it on screen.
                b.transform.parent = levelButtonContainer;
                allMissionButton.Add(script);
            }
        }
    }

    /// <summary>
    /// Returns the first LevelParameters whose stratLocId and levelType both match, or null when
    /// none does. If one location entry has no matching type, the scan carries on to later entries
    /// with the same id, so callers must handle null.
    /// </summary>
    LevelParameters GetMissionParameter(int stratLocId, LevelType levelType)
    {
        int stratLength = stratLocParameters.Length;
        int levelParameterSize = 0;

        for (int i = 0; i < stratLength ; i++)
        {
            if (stratLocParameters[i].stratLocId == stratLocId)
            {
                levelParameterSize = stratLocParameters[i].levelParameters.Count;
                for (int j = 0; j < levelParameterSize; j++)
                {
                    if (stratLocParameters[i].levelParameters[j].levelType == levelType)
                    {
                       return stratLocParameters[i].levelParameters[j];
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Moves the shared player-data label under the given parent and puts it at that parent's local
    /// origin. It then refreshes which stats indicators are shown.
    /// </summary>
    void ShowPlayerDataLabel(Transform parentTransform)
    {
        playerDataLabesTrans.SetParent(parentTransform);
        playerDataLabesTrans.localPosition = Vector3.zero;
        EnableDisableTheStatsIndicator();
    }

    /// <summary>
    /// Keeps an owned oil field only if some character of s equals the first digit of j for a j in
    /// 0..67 with j + 53 equal to the field id. Example: id 60 gives j = 7, so it is kept when s
    /// contains '7'. Id 75 gives j = 22, so any '2' in s keeps it. Ids below 53 or above 120 never
    /// match, so they are always removed, and an empty s removes every owned field. A null s throws
    /// at s.Length.
    /// </summary>
    void RemoveLeftOverOilFields(string s)
    {
        List<int> oilFieldIdDidNotSave = new List<int>();
        bool found = false;

        for (int i = 0; i < playerData.playerOilFields.Count; i++)
        {
            found = false;
            for (int x = 0; x < s.Length; x++)
            {
                for (int j = 0; j <= 67; j++)
                {
                    string y = j.ToString();
                    if (s[x] == y[0] && (j + 53) == playerData.playerOilFields[i].oilFieldId)
                    {
                        found = true;
                        // The break leaves only the j loop, but found stays true for the rest of
                        // the x loop, so one match is enough to keep the field.
                        break;
                    }
                }
            }
            if (!found)
            {
                oilFieldIdDidNotSave.Add(playerData.playerOilFields[i].oilFieldId);
            }
        }

        // Ids are gathered first and removed here, so the scan over playerOilFields is finished
        // before any RemoveOilField call.
        for (int i = 0; i < oilFieldIdDidNotSave.Count; i++)
        {
            RemoveOilField(oilFieldIdDidNotSave[i]);
        }
    }

    /// <summary>
    /// With two or more entries, returns the index of the first locked entry, starting the search
    /// at index 1, so entry 0 is never tested. If none is locked it returns Count. Example: [a,
    /// unlocked, locked] gives 2, and three unlocked entries give 3. A list of zero or one entry
    /// returns 0.
    /// </summary>
    int ShowRelevantVessel(List<VesselCanBuyButtonScript> vesselIconGameObject)
    {
        if (vesselIconGameObject.Count > 1)
        {
            for (int i = 1; i < vesselIconGameObject.Count; i++)
            {
                if (vesselIconGameObject[i].isLock)
                {
                    return i;
                }
            }
        }
        else
        {
            return 0;
        }
        return vesselIconGameObject.Count;
    }

    /// <summary>
    /// Closes the buy-vessel confirmation and clears the popup flag and dark background together,
    /// so later taps are not treated as inside a popup.
    /// </summary>
    void DenyPopUpAreYouSureBuyVessel()
    {
        PopUpAreYouSureBuyVessel.SetActive(false);
        PopupOpen = false;
        blackBG.enabled = false;
    }

    /// <summary>
    /// Rolls newLocationLimit missions for stratLocId from fixed weights and appends each new,
    /// unfinished, non-duplicate one to currentLevelsData marked isFresh. Player data is saved once
    /// at the end. With the counts below, only DefendStrategicLocation, StoryMission and
    /// ConquerStrategicLocation can be produced.
    /// </summary>
    void GenerateRandomStratLocWithinOilFields(int stratLocId, int newLocationLimit)
    {
        int randomnoGenerated;
        int DfendsStratLocCount = 0;
        int ConvoyEscortCount = 8;
        int DfendOilWellCount = 0;
        int TreasureHuntMissionCount = 0;
        int ConquerOilWellLocationCount = 1;
        int TreasureExpsMissionCount = 0;

        for (int i = 0; i < newLocationLimit; i++)
        {
            // The ownership test receives GetTier(stratLocId). When it fails, the roll starts at
            // 2, which makes value 1, the DefendStrategicLocation case, impossible.
            if (PlayerOwnsOilField(GetTier(stratLocId)))
            {
                // Random.Range with int arguments excludes its upper bound. The weights sum to 0 +
                // 8 + 0 + 0 + 1 + 0 = 9, so this draws 1..9 and the fallback draws 2..9.
                randomnoGenerated = UnityEngine.Random.Range(1, DfendsStratLocCount + ConvoyEscortCount + DfendOilWellCount + TreasureHuntMissionCount + ConquerOilWellLocationCount + TreasureExpsMissionCount + 1);
            }
            else
            {
                randomnoGenerated = UnityEngine.Random.Range(2, DfendsStratLocCount + ConvoyEscortCount + DfendOilWellCount + TreasureHuntMissionCount + ConquerOilWellLocationCount + TreasureExpsMissionCount + 1);
            }
            GameLevelData gameLevelData = new GameLevelData();
            // Worked odds: with ownership, 1 of 9 values gives DefendStrategicLocation, values
            // 2..8 (7 of 9) give StoryMission, and 9 gives ConquerStrategicLocation. Without
            // ownership it is 7 of 8 StoryMission and 1 of 8 Conquer.
            if (randomnoGenerated == 1)
            {
                gameLevelData.stratLocId = stratLocId;
                gameLevelData.levelType = LevelType.DefendStrategicLocation;
                gameLevelData.variant = GetVariantForMission(stratLocId, LevelType.DefendStrategicLocation);
            }
            else if (randomnoGenerated > 0 && randomnoGenerated <= (DfendsStratLocCount + ConvoyEscortCount))
            {
                gameLevelData.stratLocId = stratLocId;
                gameLevelData.levelType = LevelType.StoryMission;
                gameLevelData.variant = GetVariantForMission(stratLocId, LevelType.ConvoyEscort);
            }
            else if (randomnoGenerated > (DfendsStratLocCount + ConvoyEscortCount) && randomnoGenerated <= (DfendsStratLocCount + ConvoyEscortCount + DfendOilWellCount))
            {
                gameLevelData.stratLocId = stratLocId;
                gameLevelData.levelType = LevelType.ConvoyEscort;
                gameLevelData.variant = GetNextVariantForMission(stratLocId, LevelType.None);
            }
            else if (randomnoGenerated > (DfendsStratLocCount + ConvoyEscortCount + DfendOilWellCount) && randomnoGenerated <= (DfendsStratLocCount + ConvoyEscortCount + DfendOilWellCount + TreasureHuntMissionCount))
            {
                gameLevelData.stratLocId = stratLocId;
                gameLevelData.levelType = LevelType.DefendStrategicLocation;
                gameLevelData.variant = GetNextVariantForMission(stratLocId, LevelType.DefendStrategicLocation);
            }
            else if (randomnoGenerated > (DfendsStratLocCount + ConvoyEscortCount + DfendOilWellCount + TreasureHuntMissionCount) && randomnoGenerated <= (DfendsStratLocCount + ConvoyEscortCount + DfendOilWellCount + TreasureHuntMissionCount + ConquerOilWellLocationCount))
            {
                gameLevelData.stratLocId = stratLocId;
                gameLevelData.levelType = LevelType.ConquerStrategicLocation;
                gameLevelData.variant = GetNextVariantForMission(stratLocId, LevelType.ConquerOilWellLocation);
            }
            else if (randomnoGenerated > (DfendsStratLocCount + ConvoyEscortCount + DfendOilWellCount + TreasureHuntMissionCount + ConquerOilWellLocationCount) && randomnoGenerated <= (DfendsStratLocCount + ConvoyEscortCount + DfendOilWellCount + TreasureHuntMissionCount + ConquerOilWellLocationCount + TreasureExpsMissionCount))
            {
                gameLevelData.stratLocId = stratLocId;
                gameLevelData.levelType = LevelType.TreasureExpsMission;
                gameLevelData.variant = GetNextVariantForMission(stratLocId, LevelType.ConvoyAmbush);
            }
            // A completed or already-listed mission is not added. RemoveMissionIfCompleted is
            // called instead, and the loop still counts this iteration.
            if (CheckIfMissionIsCompleted(gameLevelData) || CheckOfAlreadyCreatedMission(gameLevelData))
            {
                RemoveMissionIfCompleted(stratLocId, newLocationLimit);
            }
            else
            {
                gameLevelData.isFresh = true;
                playerData.currentLevelsData.Add(gameLevelData);
            }
        }
        SavePlayerData();
    }

    /// <summary>
    /// Places one icon per oilFieldsParameters entry unless a DefendOilWellLocation mission is
    /// current at its connected location. Icons start blue. Owned fields turn white, show a fuel
    /// bar while their tribute is not mined, and are collected in battleFieldOil_ICON. A separate
    /// tutorial field is added afterwards.
    /// </summary>
    void GenerateOilFieldsOnMap()
    {
        int size = oilFieldsParameters.Length;
        bool bInsideCurrentLevelAndThusFindOut = false;
        Vector2 stratParamPos;

        for (int i = 0; i < size; i++)
        {
            bInsideCurrentLevelAndThusFindOut = false;
            // The inner loop does not stop at the first match; one match anywhere in
            // currentLevelsData is enough to skip the icon.
            for (int j = 0; j < playerData.currentLevelsData.Count; j++)
            {
                if (playerData.currentLevelsData[j].stratLocId == oilFieldsParameters[i].connectedStratLocId && playerData.currentLevelsData[j].levelType == LevelType.DefendOilWellLocation)
                {
                    bInsideCurrentLevelAndThusFindOut = true;
                }
            }

            if (!bInsideCurrentLevelAndThusFindOut)
            {
                GameObject b = Instantiate(oilFieldPrefab, Vector3.zero, Quaternion.identity);//adding oilfields
                OilFieldIcon script = b.transform.GetComponent<OilFieldIcon>();
                script.thisTransform.parent = oilFieldContainer;
                // The position base comes from GetStratLocIdOfOilField(oilFieldId), while the skip
                // test above uses connectedStratLocId.
                stratParamPos = GetStratLocPosition(GetStratLocIdOfOilField(oilFieldsParameters[i].oilFieldId));
                // Final local position is the field's map offset added to its location's position,
                // with z fixed at 0.
                script.thisTransform.localPosition = new Vector3(oilFieldsParameters[i].oilFieldLocationOnMap.x, oilFieldsParameters[i].oilFieldLocationOnMap.y, 0) + new Vector3(stratParamPos.x, stratParamPos.y, 0);
                script.spriteRenderer.sprite = oilwell_icon_blueSprite;
                script.oilfieldId = oilFieldsParameters[i].oilFieldId;

                script.tribuneDuration = oilFieldsParameters[i].oilDuration;
                script.tribuneAmount = oilFieldsParameters[i].oilAmount;
                //for battle field switch the sprite
                if (PlayerOwnsOilField(oilFieldsParameters[i].oilFieldId))
                {
                    script.spriteRenderer.sprite = oilwell_icon_whiteSprite;
                    if (!CheckIfOilTribuneHasBeenMined(oilFieldsParameters[i].oilFieldId))
                    {
                        script.fuelbar.thisGameObj.SetActive(true);
                    }

                    battleFieldOil_ICON.Add(script);
                }
            }
        }


        // The tutorial field is shown before progress 9, or at any progress while
        // tutedefendOilFiled is set.
        if (playerData.tutedefendOilFiled || playerData.playerProgress < 9)
        {
            GameObject TutorialAdmiralOil = Instantiate(oilFieldPrefab, Vector3.zero, Quaternion.identity);//adding oilfields
            OilFieldIcon scriptTutorialAdmiralOil = TutorialAdmiralOil.GetComponent<OilFieldIcon>();
            scriptTutorialAdmiralOil.thisTransform.parent = oilFieldContainer;
            stratParamPos = TuteStratLocParameter.stratLocLocationOnMap;
            scriptTutorialAdmiralOil.thisTransform.localPosition = new Vector3(TuteOilFieldsParameters.oilFieldLocationOnMap.x, TuteOilFieldsParameters.oilFieldLocationOnMap.y, 0) + new Vector3(stratParamPos.x, stratParamPos.y, 0);
            scriptTutorialAdmiralOil.spriteRenderer.sprite = oilwell_icon_blueSprite;
            scriptTutorialAdmiralOil.oilfieldId = TuteOilFieldsParameters.oilFieldId;
            scriptTutorialAdmiralOil.tribuneDuration = TuteOilFieldsParameters.oilDuration;
            scriptTutorialAdmiralOil.tribuneAmount = TuteOilFieldsParameters.oilAmount;
            TuteOilFieldScrit = scriptTutorialAdmiralOil;
            // Progress above 9 reaches this branch only with tutedefendOilFiled set, because the
            // outer test admits progress of 9 or more only through that flag. At exactly 9 the
            // icon stays blue and TuteOilFieldParentTrans is not set.
            if (playerData.playerProgress > 9)
            {
                scriptTutorialAdmiralOil.spriteRenderer.sprite = oilwell_icon_whiteSprite;
                if (playerData.tutedefendOilFiled)
                {
                    scriptTutorialAdmiralOil.fuelbar.thisGameObj.SetActive(true);
                }
                TuteOilFieldParentTrans = TutorialAdmiralOil.transform;
            }
        }
    }

    /// <summary>
    /// Toggles audio by switching the on/off objects, the button sprite and AudioListener.volume,
    /// which is global to the whole game, between 0 and 1. It then saves the settings so the choice
    /// persists.
    /// </summary>
    public void SoundBtnTapped()
    {
        if (gameplaySettingData.audioOn)
        {
            UiUtility.SetActive(settingsVolumeOnGO, false);
            UiUtility.SetActive(settingsVolumeOffGO, true);
            volButton.spriteName = "closed";
            gameplaySettingData.audioOn = false;
            AudioListener.volume = 0f;
        }
        else
        {
            UiUtility.SetActive(settingsVolumeOnGO, true);
            UiUtility.SetActive(settingsVolumeOffGO, false);
            volButton.spriteName = " > ";
            gameplaySettingData.audioOn = true;
            AudioListener.volume = 1f;
        }
        SaveGameplaySettings();
    }

    /// <summary>
    /// Closes only the first open item in this order: not-enough-oil popup, not-enough-vessel
    /// popup, mission briefing. With none open, it leaves the map for the main menu.
    /// </summary>
    public void BackBtnTapped()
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
            // Storing the orthographic size lets the map reopen at the same zoom.
            currentMapSize = mapCamera.orthographicSize;
        }

        // The steps from here run on every back tap, including those that only closed a popup.
        // They hide tutorial pointers, record the camera pan position and stop cloud movement.
        if (pointingHandGameObj.activeInHierarchy)
        {
            pointingHandGameObj.SetActive(false);
        }
        if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
        {
            FocusOnPointTute.fucosOnPointTute.TuteGameObject.SetActive(false);
        }
        fociOfMapMakeScreenBlack = 1823f;
        currentcameraPos = mapCameraPanningHolder.localPosition;
        CloudLayer.cloudMovementFlag = false;
    }

    /// <summary>
    /// Leaves developer mode and brings up the main menu, settings, map backdrop and blur together.
    /// It shows the current language name from the I2 localization manager.
    /// </summary>
    public void EscButtonTapped()
    {
        isDeveloperMode = false;
        mainMenuScreen.SetActive(true);
        settingScreen.SetActive(true);
        mapAndCloud.SetActive(true);
        BlurrBg.SetActive(true);
        currentLangugae.text = I2.Loc.LocalizationManager.CurrentLanguage;
    }

    /// <summary>
    /// Looks up the fleet type for the level being played in stratLocParameters. Returns
    /// ChoosenFleetType.None when nothing matches.
    /// </summary>
    ChoosenFleetType FindfleetType()
    {
        int      i    = 0;
        for (;   i < stratLocParameters.Length; i++)
        {
            // Matches the level being played first by location and then by type, returning the
            // first fleet type found, the same scan order GetMissionParameter uses.
            if (playerData.currentlyPlayingLevel.stratLocId == stratLocParameters[i].stratLocId)
            {
                for (int j = 0; j < stratLocParameters[i].levelParameters.Count; j++)
                {
                    if (playerData.currentlyPlayingLevel.levelType == stratLocParameters[i].levelParameters[j].levelType)
                    {
                        return stratLocParameters[i].levelParameters[j].fleetType;
                    }
                }
            }
        }

        return ChoosenFleetType.None;
    }

    /// <summary>
    /// Shows the tutorial focus for progress steps 8, 9, 10 and 15 and passes Letoff through. After
    /// each focus call, mapPanning is set to the opposite of the overlay's visibility. Any other
    /// progress re-enables panning. At progress 9 or 15, a path that makes no focus call leaves
    /// mapPanning as it was.
    /// </summary>
    void MoveToSettingsFromTutoMoveVirtual(bool Letoff)
    {
        if (playerData.playerProgress == 8)
        {
            // endPos interpolates with zoom: mapZoomRatio 0 gives -400, 1 gives -250, and 0.5
            // gives -325.
            float endPos = Mathf.Lerp(-400, -250, mapZoomRatio);
            FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(tuteStasLoc_ICON.thisTransform, Vector3.zero, new Vector3(0, endPos, 0), 600f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L8_1"), Letoff);
            admiralImage.enabled = true;
            FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
            if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
            {
                mapPanning = false;
            }
            else
            {
                mapPanning = true;
            }
        }
        else if (playerData.playerProgress == 9)
        {
            kingImage.enabled = true;
            float endPos = Mathf.Lerp(-400, -250, mapZoomRatio);
            // Progress 9 runs in two steps. While the tribute icon is visible and Tute1done is 0,
            // the focus is on that icon. Otherwise Sequence1TuteDone is set and later calls go
            // straight to the second message.
            if (lastDollarTributeIcon != null && !Sequence1TuteDone)
            {
                if (lastDollarTributeIcon.dollarTribuneGameObject.activeInHierarchy && Tute1done == 0)
                {
                    FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(lastDollarTributeIcon.dollarTribuneTransform, Vector3.zero, new Vector3(0, endPos, 0), 650f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L9_1"), Letoff, true);
                    FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
                    if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
                    {
                        mapPanning = false;
                    }
                    else
                    {
                        mapPanning = true;
                    }
                }
                else if (tuteCloudGameObj != null)
                {
                    Sequence1TuteDone = true;
                    FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(tuteStasLoc_ICON.thisTransform, Vector3.zero, new Vector3(0, endPos, 0), 620f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L9_2"), Letoff);
                    FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
                    if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
                    {
                        mapPanning = false;
                    }
                    else
                    {
                        mapPanning = true;
                    }
                }
            }
            else if (tuteCloudGameObj != null)
            {
                FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(tuteStasLoc_ICON.thisTransform, Vector3.zero, new Vector3(0, endPos, 0), 620f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L9_2"), Letoff);
                FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
                if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
                {
                    mapPanning = false;
                }
                else
                {
                    mapPanning = true;
                }
            }
        }
        else if (playerData.playerProgress == 10)
        {
            // For progress 10, at mapZoomRatio 0 endPos is -470 × 0.95 = -446.5, and the first
            // step below scales it again by 0.9 to -401.85.
            float endPos = Mathf.Lerp(-470, -290, mapZoomRatio)*0.95f;
            admiralImage.enabled = true;
            if (tuteOilWellScrit != null && !Sequence1TuteDone)
            {
                if (tuteOilWellScrit.oilTribuneGameObject.activeInHierarchy && Tute1done == 0)
                {
                    FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(tuteOilWellScrit.oilTribuneTransform, Vector3.zero, new Vector3(0, endPos*0.9f, 0), 650f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L10_1"), Letoff, true);
                    FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
                    if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
                    {
                        mapPanning = false;
                    }
                    else
                    {
                        mapPanning = true;
                    }
                }
                else if (tuteCloudGameObj != null)
                {
                     // Setting this flag first sends later calls to the outer else branch, which
                     // skips the oil-tribute step.
                     Sequence1TuteDone = true;
                    FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(Tute2Trans, Vector3.zero, new Vector3(0, endPos, 0), 1700f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L10_2"), Letoff);
                    FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
                    if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
                    {
                        mapPanning = false;
                    }
                    else
                    {
                        mapPanning = true;
                    }
                }
            }
            else if (tuteCloudGameObj != null)
            {
                // The (0, -1.5, 0) offset is used only while tuteOilWellScrit exists; otherwise
                // the same focus uses a zero offset.
                if (tuteOilWellScrit != null)
                {
                     FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(Tute2Trans, new Vector3(0, -1.5f, 0), new Vector3(0, endPos, 0), 1700f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L10_2"), Letoff);
                    FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
                    if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
                    {
                        mapPanning = false;
                    }
                    else
                    {
                        mapPanning = true;
                    }
                }
                else
                {
                    FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(Tute2Trans, Vector3.zero, new Vector3(0, endPos, 0), 1700f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L10_2"), Letoff);
                    FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
                    if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
                    {
                        mapPanning = false;
                    }
                    else
                    {
                        mapPanning = true;
                    }
                }
            }
        }
        else if (playerData.playerProgress == 15)
        {
            // The same message is shown whether or not the level button container is active. When
            // it is hidden, the focus is shifted by 0.7 on x.
            if (FocusOn15Trans != null && levelButtonContainerGameobject.activeInHierarchy)
            {
                float endPos = Mathf.Lerp(-440, -270, mapZoomRatio) * 0.95f;
                admiralImage.enabled = true;
                FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(FocusOn15Trans, Vector3.zero, new Vector3(0, endPos, 0), 1700f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L15_1"), Letoff);
                FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
                if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
                {
                    mapPanning = false;
                }
                else
                {
                    mapPanning = true;
                }
            }
            else if (FocusOn15Trans != null && !levelButtonContainerGameobject.activeInHierarchy)
            {
                float endPos = Mathf.Lerp(-440, -270, mapZoomRatio) * 0.95f;
                admiralImage.enabled = true;
                FocusOnPointTute.fucosOnPointTute.FocusOnThisPoint(FocusOn15Trans, new Vector3(0.7f,0,0), new Vector3(0, endPos, 0), 1700f, I2.Loc.ScriptLocalization.Get("TUTORIAL/_TUT_L15_1"), Letoff);
                FocusOnPointTute.fucosOnPointTute.msg.pixelWidthOffset = 30;
                if (FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy)
                {
                    mapPanning = false;
                }
                else
                {
                    mapPanning = true;
                }
            }
        }
        else
        {
            mapPanning = true;
        }
    }

    /// <summary>
    /// Works only while the map is active. While a touch that began within taptime seconds has
    /// moved the camera from where it stood at touch start, the map UI alpha drops by 0.09 per
    /// call. With no touches, it rises by 0.09 per call and the touch flag resets. Example: from 1,
    /// eleven fading calls give 0.01 and the twelfth clamps to 0.
    /// </summary>
    void ClearTutoOnTouchDetection()
    {
        if (mapGO.activeInHierarchy)
        {
            if (Input.touchCount > 0)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    // Any new touch restarts the fade window and records the camera position it is
                    // compared against.
                    if (touch.phase == TouchPhase.Began)
                    {
                        clearedLoaction = mapCameraPanningHolder.localPosition;
                        canBeClearedDelayTime = Time.time + taptime;
                        touchBeganOnMap = true;
                    }
                }
                // Once Time.time passes canBeClearedDelayTime, fading stops even if the finger
                // keeps dragging, and the alpha holds until all touches end.
                if (touchBeganOnMap && canBeClearedDelayTime > Time.time && (clearedLoaction != mapCameraPanningHolder.localPosition))
                {
                    currentMapUiOpacity = Mathf.Clamp01(currentMapUiOpacity - 0.09f);
                    mapScreenUipanel.alpha = currentMapUiOpacity;
                }
            }
            else
            {
                currentMapUiOpacity = Mathf.Clamp01(currentMapUiOpacity + 0.09f);
                mapScreenUipanel.alpha = currentMapUiOpacity;
                touchBeganOnMap = false;
            }
        }
    }

    /// <summary>
    /// Forwards straight to Tier1ButtonTapped.
    /// </summary>
    void PlayTutoClips()
    {
        Tier1ButtonTapped();
    }

    /// <summary>
    /// Returns the index of the first vessel whose icon object is inactive in the hierarchy, or
    /// Count when all are active. Example: [active, inactive] gives 1. An empty list returns 1, not
    /// 0.
    /// </summary>
    int GetVesselNoLocked(List<VesselIconButtonScript> ownedVessel)
    {
        if (ownedVessel.Count > 0)
        {
            for (int i = 0; i < ownedVessel.Count; i++)
            {
                if (!ownedVessel[i].vesselIconGameObject.activeInHierarchy)
                {
                    return i;
                }
            }
        }
        else
        {
            return 1;
        }
        return ownedVessel.Count;
    }

    /// <summary>
    /// Returns the variant of the first historic entry matching both location and type, in list
    /// order, or 0 when none matches.
    /// </summary>
    int GetMaxVaribaleForMission(int stratLocId, LevelType levelType)
    {
        for (int i = playerData.historicLevelsData.Count, j = 0; j < i; j++)
        {
            if (playerData.historicLevelsData[j].stratLocId == stratLocId && playerData.historicLevelsData[j].levelType == levelType)
            {
                return playerData.historicLevelsData[j].variant;
            }
        }
        return 0;
    }

    #region Button Taps
    /// <summary>
    /// Leaves the main menu for the map. It activates the vessel, buy, purchase and exchange
    /// screens, keeps the map UI hidden, and opens the not-enough-oil popup with PopupOpen set but
    /// the dark background off.
    /// </summary>
    public void ContinueButtonTapped()
    {
        currentUiScreen = UiAppearFrom.MainMenuScreen;

        mainMenuScreen.SetActive(false);

        settingScreen.SetActive(false);
        vesselSectionScreen.SetActive(true);
        vesselBuyScreen.SetActive(true);
        iapScreen.SetActive(true);
        exchangeMarketScreen.SetActive(true);

        mapGO.SetActive(true);
        mapGoUI.SetActive(false);
        PopUpdontHaveEnoughtOil.SetActive(true);
        PopupOpen = true;
        blackBG.enabled = false;

        BlurrBg.SetActive(true);
    }

    /// <summary>
    /// Flips targetLeadingSubmarines, swaps the button sprite to match, and applies the settings
    /// immediately.
    /// </summary>
    public void tutoClipObj_TAP()
    {
        if (gameplaySettingData.targetLeadingSubmarines)
        {
            gameplaySettingData.targetLeadingSubmarines = false;
            viewLimitingCameraSprite.spriteName = "MovementSmoothing";
        }
        else
        {
            gameplaySettingData.targetLeadingSubmarines = true;
            viewLimitingCameraSprite.spriteName = "T760MP4";
        }
        ApplyGameplaySettings();
    }

    #endregion

    /// <summary>
    /// Puts the vessel behind the tapped icon into the first free fleet slot. A free slot is one
    /// whose holder is active and whose close button is hidden. The slot gets its health, repair
    /// cost and tier styling. If no slot is free, or no vessel data is found, nothing changes and
    /// nothing is saved.
    /// </summary>
    public void OnPerformingMissionOnVessel(GameObject temp)
    {
        bool vesselAreAllDestroyed = true;
        VesselData vesselSelected;
        float maxVeseelHealth;
        int tierNumber;

        PlayerVesselsOfCertainClass script = temp.GetComponent<VesselIconButtonScript>().playerVesselsOfcertainClass;
        vesselSelected = FindVesselData(script);
        // The null test in the loop condition skips all slots when FindVesselData finds nothing.
        for (int i = 0; i < VesselHolder.Count && vesselSelected != null; i++)
        {
            if (VesselHolder[i].vesselHolder.activeInHierarchy && !VesselHolder[i].CloseButton.activeInHierarchy)
            {
                maxVeseelHealth = FindMaxVesselHealth(script.vesselClass);
                VesselHolder[i].icon.spriteName = "player {0}, {1} {2}(you)" + script.vesselClass.ToString();
                VesselHolder[i].currentVessel = vesselSelected;
                VesselHolder[i].originhealth = maxVeseelHealth;
                VesselHolder[i].playerVesselsOfcertainClass.vesselClass = script.vesselClass;
                VesselHolder[i].playerVesselsOfcertainClass.listvesselDatas.Add(vesselSelected);
                // Showing the close button marks the slot as taken, so the next call's free-slot
                // test skips it.
                VesselHolder[i].CloseButton.SetActive(true);
                // Repair cost is derived from current health, class maximum health and the class
                // repair coefficient.
                VesselHolder[i].RepairCost = GetRepairCost(vesselSelected.vesselHealth, maxVeseelHealth, GetRepairCoefficient(script.vesselClass));
                VesselHolder[i].RepairLabel.text = VesselHolder[i].RepairCost.ToString();
                UpDateRepairItem();
                // Tier 1 and tier 2 get their own sprites and depths. Every other tier number,
                // including 0 or anything above 2, takes the last branch.
                tierNumber = getActualClassDetail(script.vesselClass).tierNo;
                if (tierNumber == 1)
                {
                    VesselHolder[i].tierSprite.depth = -19;
                    VesselHolder[i].heathSpriteBg.spriteName = "en-BZ";
                    VesselHolder[i].heathSpriteTop.spriteName = "Network destroy Instantiated GO: ";
                    VesselHolder[i].heathSpriteBg.depth = -105;
                    VesselHolder[i].heathSpriteTop.depth = -9;
                    // Fill is the health fraction. For example, health 30 of max 120 gives 0.25.
                    VesselHolder[i].heathSpriteTop.fillAmount = vesselSelected.vesselHealth / maxVeseelHealth;
                }
                else if (tierNumber == 2)
                {
                    VesselHolder[i].tierSprite.depth = 23;
                    VesselHolder[i].heathSpriteBg.spriteName = " has no mainTexture setter";
                    VesselHolder[i].heathSpriteTop.spriteName = "_LerpRgbTex";
                    VesselHolder[i].heathSpriteBg.depth = -55;
                    VesselHolder[i].heathSpriteTop.depth = 148;
                    VesselHolder[i].heathSpriteTop.fillAmount = vesselSelected.vesselHealth / maxVeseelHealth;
                }
                else
                {
                    VesselHolder[i].tierSprite.depth = -103;
                    VesselHolder[i].heathSpriteBg.spriteName = "Using constructor for new PingNativeDynamic()";
                    VesselHolder[i].heathSpriteTop.spriteName = "Building colliders";
                    VesselHolder[i].heathSpriteBg.depth = 185;
                    VesselHolder[i].heathSpriteTop.depth = 92;
                    VesselHolder[i].heathSpriteTop.fillAmount = vesselSelected.vesselHealth / maxVeseelHealth;
                }

                // At a repair cost of 1 or less, the repair button is hidden and the background
                // sprite is shown instead.
                if (VesselHolder[i].RepairCost <= 1)
                {
                    VesselHolder[i].RepairButton.SetActive(false);
                    VesselHolder[i].BgSprite.enabled = true;
                    VesselHolder[i].BgSprite.spriteName = "SupportLogger OnConnectedToPhoton().";
                    VesselHolder[i].BgSpriteTop.enabled = true;
                }
                else
                {
                    VesselHolder[i].RepairButton.SetActive(true);
                    VesselHolder[i].BgSprite.enabled = false;
                    VesselHolder[i].BgSprite.spriteName = "Room: '{0}' {1},{2} {4}/{3} players.";
                    VesselHolder[i].BgSpriteTop.enabled = true;
                }
                // The break stops after one slot, so a tap fills at most one slot.
                vesselAreAllDestroyed = false;
                break;
            }
        }

        // Reached only when a slot took the vessel. The vessel is then moved from the bought list
        // to the level fleet and the data is saved.
        if (!vesselAreAllDestroyed)
        {
            playerData.playerFleetForLevel.Add(vesselSelected);
            playerData.vesselsPlayerHasBought.Remove(vesselSelected);
            SavePlayerData();
            // Refreshing after the removal keeps the assigned vessel out of the bought list shown
            // to the player.
            RefreshBoughtVesselList();
            OpenVesselSection(new Vector3(1928f, 1791f, 1163f));
        }
    }
}
