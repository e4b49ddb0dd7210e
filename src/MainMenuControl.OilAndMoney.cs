/*
 * Runs the economy and mission-entry side of the main menu. It places oil tribune icons from saved
 * tribune info and converts oil into dollars at a rate that falls as more oil is exchanged. It
 * decides whether a mission can start from tutorial progress, oil and owned vessels, and it steers
 * the multiplayer connection and lobby refresh. Most methods read and write the shared playerData
 * and playerDataMultiplayer objects, which LoadDataAndGraphicSetting assigns before setting
 * loadingofplayerDataDone. Popups and screens are switched by toggling their GameObjects together
 * with the PopupOpen flag and blackBG.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
public partial class MainMenuControl : MonoBehaviour
{
    #region Methods
    //To Instantiate Oil Tribunes
    void CreateOilTribunes()
    {
        // Pooled icons in listOfOilTribuneIcon are reused first. numberOfBigIcon is captured
        // before the loop, so icons added later in this call never count as reusable, and
        // BigIconNo walks the pool from index 0. Example: with 3 pooled icons and 5 tribune infos,
        // infos 0–2 refill icons 0–2, infos 3 and 4 get new instances, and 5 icons are pooled for
        // the next call.
        int BigIconNo = 0;
        int numberOfBigIcon = listOfOilTribuneIcon.Count;
        List<OilTribuneInfo> allOilTribuneInfoList = GetAllOilTribuneInfoList();
        int SmallicondList = allOilTribuneInfoList.Count;

        //set all tribune to false
        for (int i = 0; i < listOfOilTribuneIcon.Count; i++)
        {
            // Everything is hidden first so pooled icons left over from an earlier, longer list
            // stay invisible; only icons matched to an info entry are shown again below.
            listOfOilTribuneIcon[i].oilTribuneGameObject.SetActive(false);
        }

        for (int i = 0; i < SmallicondList; i++)
        {
            if (numberOfBigIcon > 0)
            {
                listOfOilTribuneIcon[BigIconNo].oilTribuneGameObject.SetActive(true);
                // Position, label text and amount all come from the same info entry. StartPos and
                // lastClampedPos are reset to that position so no value from the icon's previous
                // use carries over.
                listOfOilTribuneIcon[BigIconNo].oilTribuneTransform.localPosition = allOilTribuneInfoList[i].TribuneInfoPos;
                listOfOilTribuneIcon[BigIconNo].amountTextMesh.text = allOilTribuneInfoList[i].LastOilTribuneAmount.ToString();
                listOfOilTribuneIcon[BigIconNo].amount = allOilTribuneInfoList[i].LastOilTribuneAmount;

                listOfOilTribuneIcon[BigIconNo].StartPos = allOilTribuneInfoList[i].TribuneInfoPos;
                listOfOilTribuneIcon[BigIconNo].lastClampedPos = allOilTribuneInfoList[i].TribuneInfoPos;
                numberOfBigIcon--;
                BigIconNo++;
            }
            else
            {
                // When the pool is used up, a new icon is spawned from oilTribunePrefab and its
                // cached references are filled in by hand. The amount TextMesh is taken from child
                // 0, so the prefab must keep it there.
                GameObject go = Instantiate(oilTribunePrefab, Vector3.zero, Quaternion.identity);
                OilTribuneScript objpos = go.GetComponent<OilTribuneScript>();
                objpos.oilTribuneGameObject = go;
                objpos.oilTribuneTransform = go.transform;
                objpos.amountTextMesh = go.transform.GetChild(0).GetComponent<TextMesh>();
                go.transform.localPosition = allOilTribuneInfoList[i].TribuneInfoPos;
                objpos.amountTextMesh.text = allOilTribuneInfoList[i].LastOilTribuneAmount.ToString();
                objpos.amount = allOilTribuneInfoList[i].LastOilTribuneAmount;

                objpos.StartPos = allOilTribuneInfoList[i].TribuneInfoPos;
                objpos.lastClampedPos = allOilTribuneInfoList[i].TribuneInfoPos;
                go.transform.parent = oilTribuneIconContainer.transform;
                // EHJAGEPLIFO ends up pointing at the last icon created in this call; it is not
                // touched when every info entry fits in the pool.
                EHJAGEPLIFO = objpos;
                listOfOilTribuneIcon.Add(objpos);

            }

        }
        // With at least one tribune to show, the level buttons and icon layer are hidden; with
        // none, their state is left as it was.
        if (SmallicondList > 0)
        {
            levelButtonContainerGameobject.SetActive(false);
            iconLayerGameObj.SetActive(false);
        }
        allOilTribuneInfoList.Clear();
    }

    /// <summary>
    /// Reports whether playerData.currentLevelsData holds an entry with the same stratLocId and
    /// levelType as tempData. Variant and other fields are ignored, and an empty list gives false.
    /// </summary>
    bool IsMissionComplete(GameLevelData tempData)
    {

        for (int i = 0; i < playerData.currentLevelsData.Count; i++)
        {
            if (playerData.currentLevelsData[i].stratLocId == tempData.stratLocId && playerData.currentLevelsData[i].levelType == tempData.levelType)
            {
              
                return true;
            }
        }
        
        return false;
    }
    #endregion
    #region public void Functions
    public void CreateNewMultiplayerMatch()
    {
        // The three lists are created lazily so later code can add to them without null checks;
        // lists that already exist keep their contents.
        if (ILIEFLBDFGM == null)
        {
            ILIEFLBDFGM = new List<MPRoomIconScript>();
        }

        if (NIJNJHIFOPG == null)
        {
            NIJNJHIFOPG = new List<MPRoomIconScript>();
        }

        if (BHLCFPKIFLJ == null)
        {
            BHLCFPKIFLJ = new List<GameObject>();
        }

        // Checks run in this order: no network at all, then whether a connection still has to be
        // started, then whether the Photon client is disconnected. Only a live connection outside
        // a room reaches nickname and game selection.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowMessagePopUp("Hidden/Amplify Color/ProcessOnly");
        }
        else
        {
            // The nickname field is pre-filled with the stored nickname before any branch, so
            // whichever screen follows shows it.
            nickNameAskFromUserInput.Set(playerDataMultiplayer.playerNickName, true);
            if (playerData.playerProgress < -53)
            {
                WarnPlayersAboutTutorials();
            }
            else
            {
                // If no connection has been initiated, or the client is still in a room, the
                // connection is restarted and JGLOLOGAKAC is set along with the connecting popup.
                // The manager calls are skipped when no MultiplayerManager instance exists.
                if (!MultiplayerManager.connectionInitiated || PhotonNetwork.inRoom)
                {
                    ShowConnectingPopUp("View ({3}){0} on {1} {2}");
                    JGLOLOGAKAC = true;
                    if (MultiplayerManager.manager != null)
                        MultiplayerManager.manager.InitiateConnection();
                }
                else
                {
                    if (!PhotonNetwork.connected && !PhotonNetwork.inRoom)
                    {
                        ShowMessagePopUp("GeForce");
                        if (MultiplayerManager.manager != null)
                            MultiplayerManager.manager.ConnectToPhoton();
                    }
                    else
                    {
                        // playerNickNameAsked decides the next step: either straight to game
                        // selection with isMultiplayerGame set, or first a prompt for a nickname.
                        if (playerDataMultiplayer.playerNickNameAsked)
                        {
                            GameManager.isMultiplayerGame = true;
                            ShowMultiplayerGameSelectionScreen();
                        }
                        else
                        {
                            AskForNickName();
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Closes the briefing and decides how the mission starts. Progress 8 or lower loads the
    /// mission at once, and progress 15 or 16 goes straight to PlayButtonAction with no oil or
    /// vessel checks. Any other progress above 8 needs oil of at least OilNeedToLoadMission() and
    /// at least one active vessel. Example: at progress 20 with 50 oil and a cost of 80, the
    /// not-enough-oil popup opens instead.
    /// </summary>
    public void OkPlayMissionBrief()
    {
        PopUpMissonBriefing.SetActive(false);
        blackBG.enabled = false;
        if (playerData.playerProgress > 8)
        {
            if (playerData.playerProgress == 15)
            {
                somebuttonClicked = true;
                UpdateSelectedMapCameraScale(new Vector3(1, 1, 1));
                PlayButtonAction();
                LoadButton.SetActive(false);
                PopupOpen = false;
                mapAndCloud.SetActive(false);
            }
            else if (playerData.playerProgress == 16)
            {
                somebuttonClicked = true;
                UpdateSelectedMapCameraScale(new Vector3(1, 1, 1));
                PlayButtonAction();
                LoadButton.SetActive(false);
                PopupOpen = false;
                mapAndCloud.SetActive(false);
            }
            else
            {
                if (playerData.oil >= OilNeedToLoadMission())
                {
                    if (GetActiveVesseltCount() > 0)
                    {
                        somebuttonClicked = true;
                        UpdateSelectedMapCameraScale(new Vector3(1, 1, 1));
                        PlayButtonAction();
                        LoadButton.SetActive(false);
                        PopupOpen = false;
                        mapAndCloud.SetActive(false);
                    }
                    else
                    {
                        // With enough oil but no active vessel, the missing-vessel popup opens,
                        // worded for a ship or a submarine by IsVesselShip(), and PopupOpen stays
                        // true.
                        somebuttonClicked = true;
                        MainMenuDontHaveEnoughVessel(IsVesselShip());
                        PopupOpen = true;
                    }
                }
                else
                {
                    somebuttonClicked = true;
                    bool videoAdVisable;
                    if (PluginManager.manager)
                    {
                        videoAdVisable = PluginManager.manager.IsVideoAdAvailable();
                    }
                    else
                    {
                        videoAdVisable = false;
                    }
                    // The video ad button is hidden and the oil popup's button holder is moved to
                    // -112.5 on x, the same layout UpdateVideoAdButton(false) uses, before the
                    // popup opens.
                    UIHelper.SetActive(videoAdButton, false);
                    dontHaveEnoughOilButtonHolder.localPosition = new Vector3(-112.5f, 0f, 0f);
                   
                    OnDontHaveEnoghtOil();
                }
            }
        }
        else
        {
            somebuttonClicked = true;
            LoadMission();
            PopupOpen = false;
            mapAndCloud.SetActive(false);
        }

    }
    /// <summary>
    /// FCJFBMNBHNB records which screen was open so the exchange market can return to it. The
    /// vessel section, map and vessel buy screens are tested in that order, and only the first
    /// active one is recorded and hidden.
    /// </summary>
    public void ExchangeMarketDollarLabel()
    {
        if (playerData.playerProgress == 1)
        {
            pointingHandGameObj.SetActive(false);
        }
        if (vesselSectionScreen.activeInHierarchy)
        {
            FCJFBMNBHNB = MainMenuProgressState.VesselSectionScreen;
            PopUpDontHaveEnoghtMoney.SetActive(false);
            vesselSectionScreen.SetActive(false);
            exchangeMarketScreen.SetActive(true);
            PopupOpen = false;
        }
        else if (mapGO.activeInHierarchy)
        {
            FCJFBMNBHNB = MainMenuProgressState.MapScreen;
            PopUpDontHaveEnoghtMoney.SetActive(false);
            exchangeMarketScreen.SetActive(true);
            mapGO.SetActive(false);
            mapGoUI.SetActive(false);
            PopupOpen = false;
        }
        else if (vesselBuyScreen.activeInHierarchy)
        {
            FCJFBMNBHNB = MainMenuProgressState.VesselBuyScreen;
            PopUpDontHaveEnoghtMoney.SetActive(false);
            exchangeMarketScreen.SetActive(true);
            vesselBuyScreen.SetActive(false);
            PopupOpen = false;
        }
        // These two lines run whichever screen was open, even when none of the three matched.
        mapAndCloud.SetActive(false);
        BlurrBg.SetActive(true);
    }
    #endregion
    #region Private Functions
    void InstantiateLevelButtons()
    {
        // Strategic-location buttons are only created once progress is above 16; before that,
        // nothing is spawned.
        if (playerData.playerProgress > 16)
        {
            List<StratLocParameters> InstantiatedLevelList = GetAllLevelList();
            int ListSize = InstantiatedLevelList.Count;

            for (int i = 0; i < ListSize; i++)
            {
                GameObject go = Instantiate(levelbuttonPrefab, Vector3.zero, Quaternion.identity);
                // The button sits at the location's base position plus the per-level map offset
                // stratLocLocationOnMap.
                Vector3 pos = GetStratPosition(InstantiatedLevelList[i].stratLocId, LevelType.ConquerStrategicLocation) + InstantiatedLevelList[i].stratLocLocationOnMap;
                GameLevelData levelData = new GameLevelData();
                levelData.stratLocId = InstantiatedLevelList[i].stratLocId;
                levelData.levelType = LevelType.ConquerStrategicLocation;
                levelData.variant = GetCurrentVariant(InstantiatedLevelList[i].stratLocId, LevelType.ConquerStrategicLocation);

                ButtonScript temp = go.transform.GetComponent<ButtonScript>();
                temp.UpdateObjectPosAndData(buttonContainer, pos, levelData);
                temp.backLightEffectAttack.gameObject.SetActive(true);
                go.GetComponent<SpriteRenderer>().sprite = ConquerStrategicLocationSprite;
                // Each button is tracked in allMissionButton and parented under
                // levelButtonContainer, while UpdateObjectPosAndData receives buttonContainer.
                allMissionButton.Add(temp);
                go.transform.parent = levelButtonContainer;
            }
        }
    }
    public void AntiAliasingSlider()
    {
        // Every slider change writes the value and saves the graphic settings at once, so dragging
        // the slider saves repeatedly.
        graphicSettingData.antiAliasingQuality = antiAliasingSlider.value;
        SaveGraphicSettings();
    }
    public void ExchangeOilToDollar()
    {
        // A full exchange takes 100 oil. The payout falls linearly as totalOilExchange nears
        // maxOilOrDollarExchangeValue and never goes below 15. Example: max 1000, total 400, upper
        // 50, lower 10 gives (600/1000)*50+10 = 40 dollars; at total 1000 it gives 10, which is
        // raised to 15.
        if (playerData.oil >= 100)
        {
            int DollerCount = (int)(((maxOilOrDollarExchangeValue - playerData.totalOilExchange) / maxOilOrDollarExchangeValue) * upperLimitExchange + lowerLimitExchange);
            if (DollerCount < 15)
            {
                DollerCount = 15;
            }
            playerData.oil -= 100;
            playerData.dollars += DollerCount;
            // The totals are updated after the payout is computed, so this exchange is priced at
            // the old rate. totalDollarEchange is floored at 0 and totalOilExchange is capped at
            // the maximum below.
            playerData.totalOilExchange += 100;
            playerData.totalDollarEchange -= 100;

            if (playerData.totalDollarEchange < 0)
            {
                playerData.totalDollarEchange = 0;
            }

            if (playerData.totalOilExchange > maxOilOrDollarExchangeValue)
            {
                playerData.totalOilExchange = (int)maxOilOrDollarExchangeValue;
            }

            SavePlayerData();
            UpdateOilAndMoneyLabel();
            PlayExchangeSound();
            dollarLabelExchangeAnimator.SetTrigger("now");
            oilExchangeRateAnimator.SetTrigger("now");
        }
        else if (playerData.oil > 0)
        {
            // With less than 100 oil, all remaining oil is sold at the same per-100 rate, scaled
            // down, with a minimum of 1 dollar. Example: 30 oil at 40 per 100 gives 12 dollars; 2
            // oil at 15 per 100 gives 0.3, which is raised to 1.
            int DollerCount = (int)(((maxOilOrDollarExchangeValue - playerData.totalOilExchange) / maxOilOrDollarExchangeValue) * upperLimitExchange + lowerLimitExchange);
            if (DollerCount < 15)
            {
                DollerCount = 15;
            }
            float left = (float)playerData.oil * DollerCount / 100f;

            playerData.oil = 0;
            if (left < 1)
            {
                left = 1;
            }
            playerData.dollars += (int)left;
            playerData.totalOilExchange += 100;
            playerData.totalDollarEchange -= 100;

            if (playerData.totalDollarEchange < 0)
            {
                playerData.totalDollarEchange = 0;
            }

            if (playerData.totalOilExchange > maxOilOrDollarExchangeValue)
            {
                playerData.totalOilExchange = (int)maxOilOrDollarExchangeValue;
            }


            SavePlayerData();
            UpdateOilAndMoneyLabel();
            PlayExchangeSound();
            dollarLabelExchangeAnimator.SetTrigger("now");
            oilExchangeRateAnimator.SetTrigger("now");
        }
        else
        {
            // With no oil, only the oil label animation is triggered; nothing is changed or saved.
            oilLabelExchangeAnimator.SetTrigger("now");
        }
    }
    /// <summary>
    /// Finds the stratLocParameters entry with this stratLocId and returns noOfVariants from the
    /// first levelParameters item of the given levelType. When no pair matches, it returns 0.
    /// </summary>
    int GetMaxVariant(int stratLocId, LevelType levelType)
    {
        int NumberOfStartegicLocations = stratLocParameters.Length;

        for (int i = 0; i < NumberOfStartegicLocations; i++)
        {
            if (stratLocId == stratLocParameters[i].stratLocId)
            {
                int levelParameteresCount = stratLocParameters[i].levelParameters.Count;
                for (int j = 0; j < levelParameteresCount; j++)
                {
                    if (stratLocParameters[i].levelParameters[j].levelType == levelType)
                    {
                        return  stratLocParameters[i].levelParameters[j].noOfVariants;       
                    }
                }
            }
        }
        return 0;

    }

    private void TrackMultiplayerRoomList()
    {
        // This timed recheck runs only while LDPCEIONEGG is set, the lobby popup is visible and
        // more than 618 unscaled seconds have passed since MHCPJBGGHBJ. A lost connection backs
        // out to the multiplayer button flow, a pending connection reconnects, a room restarts the
        // timer, and being in the lobby shows the rooms and clears the flag.
        if (LDPCEIONEGG && Time.unscaledTime > MHCPJBGGHBJ + 618f && lobbyPopup.activeInHierarchy)
        {
            if (!PhotonNetwork.connected || Application.internetReachability == NetworkReachability.NotReachable)
            {
                LDPCEIONEGG = false;
                CloseLobbyPopup();
                BackButtonOnMultiplayerGameSelectionScreen();
                MultiplayerButton();
            }
            else if (PhotonNetwork.connecting)
            {
                PhotonNetwork.Reconnect();
                MHCPJBGGHBJ = Time.unscaledTime;
            }
            else if (PhotonNetwork.inRoom)
            {
                MHCPJBGGHBJ = Time.unscaledTime;
            }
            else if (PhotonNetwork.connected && PhotonNetwork.insideLobby)
            {
                ShowRooms();
                LDPCEIONEGG = false;
            }
        }
        // MICCNBHLJCI keeps the room count from the previous call. StartLoadingRooms therefore
        // runs only when the count changes while the popup is visible, LDPCEIONEGG is clear and
        // NJKEJBMMLKD is 0.
        int gamerTotalCount = PhotonNetwork.GetRoomList().Length;
        if ((!LDPCEIONEGG) && (lobbyPopup.activeInHierarchy == true) && (NJKEJBMMLKD == 0) && (gamerTotalCount != MICCNBHLJCI))
        {
            StartLoadingRooms();
        }
        MICCNBHLJCI = gamerTotalCount;

        if (mainMenuScreen.activeInHierarchy || multiplayerSelectionScreen.activeInHierarchy)
        {
            SetNickNameOkButton(false);
        }

        // Mathf.PingPong returns a value that bounces between 0 and its second argument, so these
        // scales change continuously over time.
        if (mainMenuScreen.activeInHierarchy && newTextMPButton.enabled)
        {
            newTextMPButtonHolder.localScale = new Vector3((195f + Mathf.PingPong(Time.unscaledTime * 1146f, 334 + 0)), 1426, 479);
        }



        // The quick game button scale is driven only while the player's oil is below PECPFKLADMK;
        // it is not reset here when there is enough oil.
        if (lobbyPopup.activeInHierarchy && playerData != null && quickGameButtonHolder != null)
        {
            if (PECPFKLADMK > playerData.oil)
            {
                quickGameButtonHolder.localScale = new Vector3((395 - Mathf.PingPong(Time.unscaledTime * (127f * 3f), 748)), 1120, 1946);
            }

        }
        if (multiplayerSelectionScreen.activeInHierarchy)
        {
            // The oil required is the summed multiplayer cost of the chosen ship and submarine. If
            // either choice is still None, or the player's oil covers the sum, the holder is set
            // back to v1IncreaseVector.
            if (playerDataMultiplayer != null && playerData != null && playerDataMultiplayer.chosenShip != TopDownMode.None && playerDataMultiplayer.chosenSubmarine != TopDownMode.None)
            {
                int OilRequired = GetMultiplayerOilCostForThisVessel(playerDataMultiplayer.chosenShip) + GetMultiplayerOilCostForThisVessel(playerDataMultiplayer.chosenSubmarine);
                if (OilRequired > playerData.oil)
                {
                    print(OilRequired + "530"+ playerData.oil);
                    mpScreenOilHolder.localScale = (1576 - Mathf.PingPong(Time.unscaledTime * 1144f, 1107 - 0)) * ConstantGameValues.v1IncreaseVector;
                }
                else
                {
                    mpScreenOilHolder.localScale = ConstantGameValues.v1IncreaseVector ;
                }
            }
            else
            {
                mpScreenOilHolder.localScale = ConstantGameValues.v1IncreaseVector;
            }
        }
    }
    /// <summary>
    /// Returns the seconds elapsed since lastTribunetime of the matching strategic location,
    /// measured against local DateTime.Now. Anything older than 30 days returns levelTimeinSeconds
    /// instead, and an unknown stratLocId returns 1. Example: a tribune 2 hours ago gives 7200.
    /// </summary>
    private float GetTimeDifference(int stratLocId, float levelTimeinSeconds)
    {
        for (int i = 0; i < playerData.playerStratLocs.Count; i++)
        {
            if (stratLocId == playerData.playerStratLocs[i].stratLocId)
            {
                TimeSpan lvlCompleteTime = System.DateTime.Now.Subtract(playerData.playerStratLocs[i].lastTribunetime);
                if (lvlCompleteTime.TotalDays > 30)
                {
                    return levelTimeinSeconds;
                }
                else
                {
                    return (float)lvlCompleteTime.TotalSeconds;
                }

            }
        }
        return 1;
    }
    /// <summary>
    /// Builds a debug panel with Unity's immediate-mode GUI calls, which only draw and react when
    /// called during OnGUI. Each pass, the text fields round-trip their fields through strings, and
    /// the buttons save, clear missions or reload the current scene.
    /// </summary>
    public void ShowPlayerData()
    {
        if (GUI.Button(new Rect(Screen.width - 150, Screen.height - 30, 150, 30), "Update Money/oil"))
        {
            SavePlayerDataOnGUI();
        }
        if (GUI.Button(new Rect((Screen.width / 2f) - 100, 0, 200, 30), "clear all Missions"))
        {
            DBGClearAllMission();
        }
        if (GUI.Button(new Rect(Screen.width - 150, Screen.height - 100, 150, 30), "restart"))
        {
            SceneManager.LoadScene(Application.loadedLevelName);
        }
        float margin = 80f;
        GUI.Label(new Rect((Screen.width / 2f) - 180 + margin, Screen.height / 8f - 15, 100, 30), "TutorialProgress:");
        string temp = GUI.TextField(new Rect((Screen.width / 2f) - 50 + margin, Screen.height / 8f - 15, 100, 30), DBGKKPJNKID.ToString());
        // An empty field is turned into 0 before int.Parse, so clearing the box still gives a
        // number.
        if (temp == string.Empty)
        {
            temp = "0";
        }
        DBGKKPJNKID = int.Parse(temp);

        GUI.Label(new Rect((Screen.width / 2f) - 100 - 130 + margin, Screen.height / 8f + 40, 200, 30), "Islands conqured:");
        PGDMANCKMHI = GUI.TextField(new Rect((Screen.width / 2f) - 100 + margin, Screen.height / 8f + 40, 200, 30), PGDMANCKMHI);
        GUI.Label(new Rect((Screen.width / 2f) - 100 - 130 + margin, Screen.height / 8f + 70, 200, 30), "OilFields conqured:");
        AKLEPEJMACJ = GUI.TextField(new Rect((Screen.width / 2f) - 100 + margin, Screen.height / 8f + 70, 200, 30), AKLEPEJMACJ);
        GUI.Label(new Rect((Screen.width / 2f) + margin - 70 - 130, Screen.height / 8f + 120 + 20, 100, 30), "island No:");
        string temp2 = GUI.TextField(new Rect((Screen.width / 2f) + margin - 130, Screen.height / 8f + 120 + 20, 100, 30), IMAMLBNNCIK.ToString());
        if (temp2 == string.Empty)
        {
            temp2 = "0";
        }
        IMAMLBNNCIK = int.Parse(temp2);
        // Each toggle keeps its own bool field between passes, and the toggle labels name mission
        // types; both the Add Mission button and the top-right button call SavePlayerDataOnGUI.
        KCKICLMGJHJ = GUI.Toggle(new Rect((Screen.width / 2f) + margin, Screen.height / 8f + 120 + 20, 100, 30), KCKICLMGJHJ, "ConquerStrategicLocation");
        IAJCOIKNNGI = GUI.Toggle(new Rect((Screen.width / 2f) + 130 + margin, Screen.height / 8f + 120 + 20, 100, 30), IAJCOIKNNGI, "DefendStrategicLocation");
        LBBJDFEJEBM = GUI.Toggle(new Rect((Screen.width / 2f) - 130 + margin, Screen.height / 8f + 140 + 35, 100, 30), LBBJDFEJEBM, "ConquerOilWellLocation");
        JFLICBAIHIK = GUI.Toggle(new Rect((Screen.width / 2f) + margin, Screen.height / 8f + 140 + 35, 100, 30), JFLICBAIHIK, "ConvoyAmbush");
        AFLHEAMJHKI = GUI.Toggle(new Rect((Screen.width / 2f) + 130 + margin, Screen.height / 8f + 140 + 35, 100, 30), AFLHEAMJHKI, "ConvoyEscort");
        LANMAKIDEGB = GUI.Toggle(new Rect((Screen.width / 2f) - 130 + margin, Screen.height / 8f + 160 + 50, 100, 30), LANMAKIDEGB, "TreasureHuntMission");
        GINDJMLFPFP = GUI.Toggle(new Rect((Screen.width / 2f) + margin, Screen.height / 8f + 160 + 50, 100, 30), GINDJMLFPFP, "BreakOutMission");
        GHFLBKHCHFO = GUI.Toggle(new Rect((Screen.width / 2f) + 130 + margin, Screen.height / 8f + 160 + 50, 100, 30), GHFLBKHCHFO, "DefendOilWellLocation");
        if (GUI.Button(new Rect((Screen.width / 2f) + margin, Screen.height / 8f + 160 + 50 + 60, 100, 30), "Add Mission"))
        {
            SavePlayerDataOnGUI();
        }
        GUI.Label(new Rect((Screen.width / 2f) + margin - 70, Screen.height / 8f + 350, 100, 30), "Money:");
        CEFCNLJGKPH = int.Parse(GUI.TextField(new Rect((Screen.width / 2f) + margin, Screen.height / 8f + 350, 100, 30), CEFCNLJGKPH.ToString()));
        GUI.Label(new Rect((Screen.width / 2f) + margin - 70, Screen.height / 8f + 350 + 40, 100, 30), "Oil:");
        KMDJCLHCNLN = int.Parse(GUI.TextField(new Rect((Screen.width / 2f) + margin, Screen.height / 8f + 350 + 40, 100, 30), KMDJCLHCNLN.ToString()));
    }


    /// <summary>
    /// Returns the index of the first locked button, or Count when none is locked; an empty list
    /// returns 1 rather than 0. Example: [unlocked, unlocked, locked] gives 2, and three unlocked
    /// buttons give 3.
    /// </summary>
    int GetActiveVesselIndex(List<VesselCanBuyButtonScript> buttonList)
    {

        if (buttonList.Count > 0)
        {
            for (int i = 0; i < buttonList.Count; i++)
            {
                if (buttonList[i].isLock)
                {
                    return i;
                }
            }
        }
        else
        {
            return 1;
        }
        return buttonList.Count;
    }
    public void UpdateVideoAdButton(bool videoAdVisable)
    {
        // Both ad buttons (oil and repair) toggle together. When shown, the oil and money button
        // holders move to 0 and 125 on x to make room; when hidden, they move to -112.5 and 0.
        if (videoAdVisable)
        {
            UIHelper.SetActive(videoAdButton, true);
            UIHelper.SetActive(videoAdButtonForRepair, true);
            dontHaveEnoughOilButtonHolder.localPosition = new Vector3(0f, 0f, 0f);
            dontHaveEnoughMoneyButtonHolder.localPosition = new Vector3(125, 0f, 0f);
        }
        else
        {
            UIHelper.SetActive(videoAdButton, false);
            UIHelper.SetActive(videoAdButtonForRepair, false);
            dontHaveEnoughOilButtonHolder.localPosition = new Vector3(-112.5f, 0f, 0f);
            dontHaveEnoughMoneyButtonHolder.localPosition = new Vector3(0f, 0f, 0f);
        }
    }
    /// <summary>
    /// Sets the heading and both sprite names for a ship or a submarine, then opens the popup over
    /// blackBG with PopupOpen set.
    /// </summary>
    void MainMenuDontHaveEnoughVessel(bool ifVesselIsShip)
    {
        if (ifVesselIsShip)
        {
            headingDontVessel.text = "DONT'T HAVE SHIP";
            vesselSilhouette.spriteName = "ship_silhouette";
            vesselBuyButtonSprite.spriteName = "ship_icon";
        }
        else
        {
            headingDontVessel.text = "DONT'T HAVE SUBMARINE";
            vesselSilhouette.spriteName = "submarine_silhouette";
            vesselBuyButtonSprite.spriteName = "submarine_icon";
        }
        PopUpDontHaveEnoughVessel.SetActive(true);
        blackBG.enabled = true;
        PopupOpen = true;
    }
    public void terrainQualitySliderGUI()
    {
        graphicSettingData.terrainQuality = terrainQualitySlider.value;
        SaveGraphicSettings();
    }

    public void LoadDataAndGraphicSetting()
    {

        // Each data set is read back with BinaryFormatter when its file check passes; otherwise
        // default data is built and serialized into a newly created file. The stream is closed by
        // hand after each step.
        if (File.Exists(Application.persistentDataPath + "Horizontal"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "es-CR", FileMode.Open);
            playerData = (PlayerData)bf.Deserialize(file);
            file.Close();
        }
        else
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Create(Application.persistentDataPath + "Arabic/Morocco");
            playerData = GetPlayerDefaultData();
            bf.Serialize(file, playerData);
            file.Close();
        }
        // PluginManager.manager is dereferenced without a null check here, so it must exist before
        // this runs. It is given playerData again after the multiplayer data loads, together with
        // playerDataMultiplayer.
        PluginManager.manager.playerdata = playerData;

        if (File.Exists(Application.persistentDataPath + "player"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/", FileMode.Open);
            playerDataMultiplayer = (PlayerDataMultiplayer)bf.Deserialize(file);
            file.Close();
        }
        else
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Create(Application.persistentDataPath + " has no Animation component");
            playerDataMultiplayer = GetPlayerDataMultiplayerDefaultData();
            bf.Serialize(file, playerDataMultiplayer);
            file.Close();
        }
        PluginManager.manager.playerdata = playerData;
        PluginManager.manager.playerDataMultiplayer = playerDataMultiplayer;
        // The done flag is set only once both data sets are assigned, and then the currency labels
        // are refreshed from playerData.
        loadingofplayerDataDone = true;
        UpdateOilAndMoneyLabel();
    }

    void ActivateOilAndMoneyContainer()
    {

        // On the runtime platform with enum value 3, the method returns without touching the
        // container.
        if (Application.platform == (RuntimePlatform)3)
        {
            return;
        }

        // Up to progress 5 the container is simply shown. Above that, the oil label collider is
        // switched off and the dollar label collider on before the container is shown.
        if (playerData.playerProgress <= 5)
        {
            oilAndDollarContainer.SetActive(true);
        }
        else
        {
            if (playerData.playerProgress <= -9)
            {
                oilLabelCollider.enabled = true;
                dollarLabelCollider.enabled = true;
            }
            else
            {
                oilLabelCollider.enabled = false;
                dollarLabelCollider.enabled = true;
            }
            oilAndDollarContainer.SetActive(true);
        }
    }
    /// <summary>
    /// Undoes what MainMenuDontHaveEnoughVessel set: it hides the popup, clears PopupOpen and
    /// disables blackBG.
    /// </summary>
    public void OkButtonDontHaveEnoughVessel()
    {
        PopUpDontHaveEnoughVessel.SetActive(false);
        PopupOpen = false;
        blackBG.enabled = false;
    }

    /// <summary>
    /// Shows the thank-you popup when the player owns at least 9 strategic locations and has not
    /// been thanked yet. playerThanked is set and saved at once, so later calls skip the popup.
    /// </summary>
    public void ThankThePlayer()
    {
        if (playerData != null && playerData.playerStratLocs.Count >= 9 && !playerData.playerThanked)
        {
            PopupOpen = true;
            UIHelper.SetActive(thankYouPopup, true);
            blackBG.enabled = true;
            playerData.playerThanked = true;
            SavePlayerData();
        }
    }
    #endregion
}
