/*
 * Runs a level from start to finish: it advances single-player checkpoints, records completion and
 * platform achievements, sets up multiplayer teams and spawn points, and scores multiplayer
 * control of the oil well. Start either prepares the four multiplayer result checkpoints or
 * enables checkpoint 0. UpdateCheckPoints then walks the OINDHPMKPMF index through
 * currentLevelData.checkPoints until the index passes the end, where the DFOEFAJKOGG flag latches
 * completion. In multiplayer, AssignTeamsAndPositions packs player ids and shuffled positions into
 * one byte array, which UpdatePlayerPositionArray stores and GetPlayerSpawnLocation decodes into a
 * team and spawn transform. UpdateMultiplayerOilWellControl moves the KGPOOKMNKEG value according
 * to which side is near the well and declares and broadcasts changes and results. The field
 * CFDNICFHGHL is a loop counter shared by several methods, and each of them resets it before use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SA.Common.Pattern;
public partial class GamePlayManager : MonoBehaviour {

    #region Private methods

    #region Public methods
	/// <summary>
	/// Called from UpdateMultiplayerOilWellControl when this side's vessels were near the well on
	/// the previous call and are gone now.
	/// </summary>
	public void DCLCNFIAELJ(){
        GDAECMBJILB.LFCAIGEPHOM(0, 6);
	}
	public void MIFHGOENJKB () {
		FDKMOJGEMPI = PCHMHNOAFJK.GameBegan;
		LJBAKIAOBDP.ShowNotification(mpOilWellControlDefeatCP);
	}
    /// <summary>
    /// True only in the three listed states, so the camera may ignore input while the game starts,
    /// while the first vessel is chosen (the state set by UpdatePlayerPositionArray), or after the
    /// connection is lost; every other state gives false.
    /// </summary>
    public bool CanCameraIgnorePlayerInput(){
        return (FDKMOJGEMPI == PCHMHNOAFJK.GameStarting || FDKMOJGEMPI == PCHMHNOAFJK.FirstVesselSelection || FDKMOJGEMPI == PCHMHNOAFJK.ConnectionLostToGame);
    }
    public void GBDFKAPFCCK(){
		LJBAKIAOBDP.ShowNotification(mpOilWellControlTakenCP);
    }
    /// <summary>
    /// Every listed class returns true, and so do None and any unlisted value through default, so
    /// this never returns false.
    /// </summary>
    bool IsAnyVesselClass(FDBHICGFKAP vesselClass)
    {
        switch (vesselClass) 
        {
            case FDBHICGFKAP.TenchClass:
                return true;
            case FDBHICGFKAP.OberonClass:
                return true;
            case FDBHICGFKAP.DaphneClass:
                return true;
            case FDBHICGFKAP.FoxtrotClass:
                return true;
            case FDBHICGFKAP.KiloClass:
                return true;
            case FDBHICGFKAP.AkulaClass:
                return true;
            case FDBHICGFKAP.LosAngelesClass:
                return true;
            case FDBHICGFKAP.ArihantClass:
                return true;
            case FDBHICGFKAP.YasenClass:
                return true;
            case FDBHICGFKAP.VirginiaClass:
                return true;
            case FDBHICGFKAP.None:
                return true;
            default:
                return true;
        }
    }
    /// <summary>
    /// Uses event code 3 with payload 1; BroadcastMpOilWellControlEnemyLostCP and OPKLPCCPKFB send
    /// the same code with -2 and 4.
    /// </summary>
    public void BroadcastMpOilWellControlTakenCP(){
        GDAECMBJILB.BroadcastEvent(3, 1);
    }
    /// <summary>
    /// Builds an array of 2n bytes for n players: the first n hold player ids in list order, and
    /// the last n hold a random permutation of the positions 0..n-1. For example, ids 7 and 9 with
    /// positions shuffled to [1,0] give [7,9,1,0]. Ids are cast to byte, so only their low 8 bits
    /// are kept.
    /// </summary>
    void AssignTeamsAndPositions()
    {
        int playerCount = GFNLAKGHPAL.MCOCHIGGEBO.JFOPLEACNBO;
        byte[] playerIds = new byte[playerCount];
        byte[] positions = new byte[playerCount];
        CFDNICFHGHL = 0;
        while (CFDNICFHGHL < playerCount)
        {
            playerIds[CFDNICFHGHL] = (byte)GFNLAKGHPAL.ENPFAOBKKBM[CFDNICFHGHL].HMKFECFKONM;
            positions[CFDNICFHGHL] = (byte)CFDNICFHGHL;
            CFDNICFHGHL++;
        }
        CFDNICFHGHL = 0;
        // Makes 2n swaps between two independently chosen indices. A pick can repeat an index and
        // leave the array unchanged, but since only swaps are made, the result is always a
        // permutation.
        while (CFDNICFHGHL < (playerCount * 2))
        {
            int first = UnityEngine.Random.Range(0, playerCount);
            int second = UnityEngine.Random.Range(0, playerCount);
            byte temp = positions[first];
            positions[first] = positions[second];
            positions[second] = temp;
            CFDNICFHGHL++;
        }
        byte[] teamsAndPositions = new byte[playerCount * 2];
        CFDNICFHGHL = 0;
        // Indices below playerCount copy ids, and the rest copy positions[i - playerCount], which
        // keeps the layout that GetPlayerSpawnLocation expects.
        while (CFDNICFHGHL < (playerCount * 2))
        {
            if (CFDNICFHGHL < playerCount)
            {
                teamsAndPositions[CFDNICFHGHL] = playerIds[CFDNICFHGHL];
            }
            else
            {
                teamsAndPositions[CFDNICFHGHL] = positions[CFDNICFHGHL - playerCount];
            }
            CFDNICFHGHL++;
        }
        // The array is applied on this client first, which sets the selection state and spawn, and
        // is only then broadcast as event 0.
        UpdatePlayerPositionArray(teamsAndPositions);
        GDAECMBJILB.BroadcastEvent(0, teamsAndPositions);
    }

    void CheckForLiveMultiplayerGames()
    {
        // Needs all of these: the alert flag BDHBJCALBGJ (cleared by DisableMPAlerts), oil above
        // 1203, at least 488 unscaled seconds since the last check, and the current time past
        // ONHIHDEFEDL.CKCAOJPCIPF (pushed forward by JOLBHONJBLN). Unscaled time keeps the timers
        // running when the time scale changes.
        if (((BDHBJCALBGJ && (DCLGMKFOMCL.oil > 1203f)) && ((Time.unscaledTime > (HKCPKOHFCHK + 488f)) && (Time.unscaledTime > ONHIHDEFEDL.CKCAOJPCIPF))) && LJBAKIAOBDP.CanShowMultiplayerPopup())
        {
            // The timestamp is reset before the query, so the next check waits the full interval
            // even when nothing is found.
            HKCPKOHFCHK = Time.unscaledTime;
            // Only return values 6, 7 and 5 lead to a call; any other value does nothing.
            int i = GDAECMBJILB.AnyMPGamesLiveToJoin();
            if (i == 6)
            {
                LJBAKIAOBDP.EHGFCLBDEMI("visible");
            }
            else if (i == 7)
            {
                LJBAKIAOBDP.EHGFCLBDEMI("switch_off");
            }
            else if (i == 5)
            {
                LJBAKIAOBDP.EHGFCLBDEMI ("/GraphicSettingInfo.dat");
            }
        }
    }

    /// <summary>
    /// Event 1 with -2; BroadcastVictoryByOilWellControl sends the same event with 2.
    /// </summary>
    public void BroadcastDefeatByOilWellControl(){
        GDAECMBJILB.BroadcastEvent(1, -2);
    }
    public void AAICNMADEFD(){
        LJBAKIAOBDP.ShowNotification(mpOilWellControlEnemyLostCP);
    }
    /// <summary>
    /// Clears the flag for this session and stores 0 under "InformMPGameDuringSP". The Save call
    /// writes the preference right away instead of waiting for the application to quit.
    /// </summary>
    public void DisableMPAlerts()
    {
        BDHBJCALBGJ = false;
        PlayerPrefs.SetInt("InformMPGameDuringSP", 0);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// A story mission with variant at most 6 does not leave the scene. It clears
    /// lastCompletedLevel, increments playerProgress and the variant, calls PDCAOCIIOBJ and
    /// restarts. For example, variant 6 restarts as variant 7, while variant 7 or any other level
    /// type loads "Menu". A null DCLGMKFOMCL also loads "Menu".
    /// </summary>
    public void LoadNextScene()
    {
        if (DCLGMKFOMCL != null)
        {
            GameLevelData lastPlayedLevel = DCLGMKFOMCL.currentlyPlayingLevel;
            DCLGMKFOMCL.lastCompletedLevel = lastPlayedLevel;
            if ((lastPlayedLevel.levelType == DOGPOKNAPBD.StoryMission) && (lastPlayedLevel.variant <= 6))
            {
                DCLGMKFOMCL.lastCompletedLevel = null;
                DCLGMKFOMCL.playerProgress++;
                lastPlayedLevel.variant++;
                PDCAOCIIOBJ();
                LJBAKIAOBDP.RestartButtonClicked();
                return;
            }
        }
        UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
    }
    /// <summary>
    /// Each data array is optional, and a missing or shorter array leaves the remaining vessels
    /// unchanged.
    /// </summary>
    void ApplyEnemyVesselSettings(LevelData levelData, List<NavalVesselControl> vessels)
    {
        // Vessel i takes element i of each array, so the arrays must be in the same order as the
        // vessel list.
        int count = vessels.Count;
        for (int i = 0; i < count; i++)
        {
            // A null patrol path entry is skipped, so the vessel keeps the path it already has.
            if (((levelData.enemyVesselPatrolPaths != null) && (i < levelData.enemyVesselPatrolPaths.Length)) && (levelData.enemyVesselPatrolPaths[i] != null))
            {
                vessels[i].patrolPath = levelData.enemyVesselPatrolPaths[i];
            }
            if (((levelData.enemyVesselAllegiances != null) && (i < levelData.enemyVesselAllegiances.Length)))
            {
                vessels[i].allegiance = levelData.enemyVesselAllegiances[i];
            }
            if (((levelData.enemyVesselStances != null) && (i < levelData.enemyVesselStances.Length)))
            {
                vessels[i].vesselStance = levelData.enemyVesselStances[i];
            }
            // Only a false entry changes anything: it deactivates the vessel's GameObject, and a
            // true entry does not activate it.
            if (((levelData.enemyVesselStartingStates != null) && (i < levelData.enemyVesselStartingStates.Length)) && !levelData.enemyVesselStartingStates[i])
            {
                vessels[i].gameObject.SetActive (false);
            }
            // Wait times are applied only when hasWaitTimes is set, even if the array is present.
            if (((levelData.hasWaitTimes && (levelData.waitBeforePatrolTimes != null)) && (i < levelData.waitBeforePatrolTimes.Length)))
            {
                vessels[i].UpdatePatrollingWaitTime(levelData.waitBeforePatrolTimes[i]);
            }
        }
    }

    public void BroadcastVictoryByOilWellControl(){
        GDAECMBJILB.BroadcastEvent(1, 2);
    }
    /// <summary>
    /// True for the ten listed combat classes and ResearchSubClass. None and every other class give
    /// false, unlike IsAnyVesselClass.
    /// </summary>
    bool IsSubmarineClass(FDBHICGFKAP vesselClass)
    {
        switch (vesselClass) 
        {
            case FDBHICGFKAP.TenchClass:
                return true;
            case FDBHICGFKAP.OberonClass:
                return true;
            case FDBHICGFKAP.DaphneClass:
                return true;
            case FDBHICGFKAP.FoxtrotClass:
                return true;
            case FDBHICGFKAP.KiloClass:
                return true;
            case FDBHICGFKAP.AkulaClass:
                return true;
            case FDBHICGFKAP.LosAngelesClass:
                return true;
            case FDBHICGFKAP.ArihantClass:
                return true;
            case FDBHICGFKAP.YasenClass:
                return true;
            case FDBHICGFKAP.VirginiaClass:
                return true;
            case FDBHICGFKAP.ResearchSubClass:
                return true;
            default:
                return false;
        }
    }
    /// <summary>
    /// Sets the time before which CheckForLiveMultiplayerGames shows no popup to 851 unscaled
    /// seconds from now.
    /// </summary>
    public void JOLBHONJBLN(){
        ONHIHDEFEDL.CKCAOJPCIPF = Time.unscaledTime + 851f;
    }

    /// <summary>
    /// Start applies this to the four multiplayer result checkpoints, so each one is triggered by a
    /// message, waits 4 seconds and shows a full-screen message.
    /// </summary>
    void SetupMultiplayerResultCheckPoint(CheckPoint checkPoint)
    {
        checkPoint.checkPointType = JEMOBEAIPBP.MessageTriggered;
        checkPoint.hasWaitTime = true;
        checkPoint.waitTime = 4f;
        checkPoint.messageType = IAKDLKEPHAM.FullScreenMessage;
    }

    /// <summary>
    /// Keeps the array in JKHHLPHIKML and moves to FirstVesselSelection before prompting.
    /// DKNAHPCFCFI becomes null when GetPlayerSpawnLocation finds no matching layout or local id.
    /// </summary>
    public void UpdatePlayerPositionArray(byte[] teamsAndPositions)
    {
        JKHHLPHIKML = teamsAndPositions;
        FDKMOJGEMPI = PCHMHNOAFJK.FirstVesselSelection;
        DKNAHPCFCFI = GetPlayerSpawnLocation (teamsAndPositions);
        LJBAKIAOBDP.PromptPlayerToSelectShipOrSub();
    }


    void UpdateCheckPoints() {
        if ((Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXEditor) && Input.GetKey(KeyCode.Backspace) && !DFOEFAJKOGG && LJBAKIAOBDP.LevelCompleted()) {
            DFOEFAJKOGG = false;	
        }

        // Once the index has passed the last checkpoint, the level only waits for its completion
        // condition. DFOEFAJKOGG makes that handling run a single time.
        if (OINDHPMKPMF >= currentLevelData.checkPoints.Length) {

            if (currentLevelData.levelType == DOGPOKNAPBD.ConvoyEscort) {
                // A convoy escort completes only while BMALEJNMMBO is not destroyed and
                // DHJKCNDKPHB reports true.
                if (!DFOEFAJKOGG && LJBAKIAOBDP.DHJKCNDKPHB() && !(BMALEJNMMBO.destroyed)) {
                    DFOEFAJKOGG = true;
				}
			} else {
				if (!DFOEFAJKOGG && LJBAKIAOBDP.LevelCompleted()) {
					DFOEFAJKOGG = true;
					if (currentLevelData.levelType == DOGPOKNAPBD.StoryMission) {
						// For story missions at levelIndex 1, 2 or 5, the continue button is
						// pressed automatically as soon as the level is completed.
						if ((levelIndex == 1) || (levelIndex == 2) || (levelIndex == 5)) {
							LJBAKIAOBDP.ContinueButtonClicked ();
						}
					}
				}
            }


        } else {
            // Only the current checkpoint is updated. When it triggers, the index advances by one,
            // so at most one checkpoint advances per call.
            CheckPoint checkPoint = currentLevelData.checkPoints[OINDHPMKPMF];
            checkPoint.BNMCGBKBAOH();
            if (checkPoint.isTriggered) {
                OINDHPMKPMF++;
                // The next checkpoint is enabled and announced only if it exists. Reaching the end
                // leaves the index equal to Length, which sends later calls into the completion
                // branch above.
                if (OINDHPMKPMF < currentLevelData.checkPoints.Length) {
                    CheckPoint checkPoint2 = currentLevelData.checkPoints[OINDHPMKPMF];
                    checkPoint2.DJBGEEBKNDP(this );
                    LJBAKIAOBDP.ShowNotification(checkPoint2);
                    PNOMKELMHHI() ;
                }
            }
        }
    }

    /// <summary>
    /// Follows the same steps as LoadNextScene, but the variant limit is 5 and the fallback scene
    /// is "ms". For example, variant 6 loads "ms" here, while LoadNextScene would restart it.
    /// </summary>
    public void PPMIAECOBHC()
    {
        if (DCLGMKFOMCL != null)
        {
            GameLevelData lastPlayedLevel = DCLGMKFOMCL.currentlyPlayingLevel;
            DCLGMKFOMCL.lastCompletedLevel = lastPlayedLevel;
            if ((lastPlayedLevel.levelType == DOGPOKNAPBD.StoryMission) && (lastPlayedLevel.variant <= 5))
            {
                DCLGMKFOMCL.lastCompletedLevel = null;
                DCLGMKFOMCL.playerProgress++;
                lastPlayedLevel.variant++;
                PDCAOCIIOBJ();
                LJBAKIAOBDP.RestartButtonClicked();
                return;
            }
        }
        UnityEngine.SceneManagement.SceneManager.LoadScene("ms");
    }

    public void BroadcastMpOilWellControlEnemyLostCP(){
        GDAECMBJILB.BroadcastEvent(3, -2);
    }
	public void OPKLPCCPKFB(){
        GDAECMBJILB.BroadcastEvent(3, 4);
    }

    #endregion
    #region Utilies
    /// <summary>
    /// Counts destroyed player vessels and skips the CargoShip class. A vessel whose type is Ship
    /// counts as a ship, and any other type counts as a sub.
    /// </summary>
    public void CMENDMABAHI(out int shipsLost, out int subsLost){
        shipsLost = 0;
        subsLost = 0;

        int count = playerVessels.Count;
        for (CFDNICFHGHL = 0; CFDNICFHGHL < count; CFDNICFHGHL++)
        {
            if (playerVessels[CFDNICFHGHL].destroyed && (playerVessels[CFDNICFHGHL].vesselClass != FDBHICGFKAP.CargoShip))
            {
                if(playerVessels[CFDNICFHGHL].vesselType == OJNJNFBFCAD.Ship){
                    shipsLost++;
                }else{
                    subsLost++;
                }
            }
        }
           

    }

	/// <summary>
	/// Returns false only if the current vessel is alive and some living enemy is attacking
	/// playerVessels[0]. A destroyed current vessel or an empty enemy list gives true. When the
	/// vessel is alive and there are enemies, playerVessels must not be empty.
	/// </summary>
	public bool OEPLAPKIILA() {
		if (!NavalVesselControl.currentNavalVessel.destroyed) {
			int count = enemyVessels.Count;
			for (int i = 0; i < count; i++) {
				if (!enemyVessels[i].destroyed && enemyVessels[i].IsThisShipAttackingTargetVessel (playerVessels[0])) {
					return false;
				}
			}
		}
		return true;
	}
    #endregion
    #region level completion

    public void CommitLevelCompletion()
    {
        // Does nothing in multiplayer (LALDCDIJMID) or without DCLGMKFOMCL, so none of the
        // counters below change in those cases.
        if ((DCLGMKFOMCL == null) || LALDCDIJMID)
        {
            return;
        }
        GameLevelData currentlyPlayingLevel = DCLGMKFOMCL.currentlyPlayingLevel;
        if (PluginManager.manager)
        {
            PluginManager.manager.LogLevel ("LevelComplete", DCLGMKFOMCL.currentlyPlayingLevel);
        }

        int count = enemyVessels.Count;
        int enemiesDestroyed = 0;
        CFDNICFHGHL = 0;
        while (CFDNICFHGHL < count)
        {
            // An enemy counts if it is flagged destroyed or its health is at or below 0, and each
            // vessel counts at most once.
            if (enemyVessels[CFDNICFHGHL].destroyed || (enemyVessels[CFDNICFHGHL].currentHealth <= 0f))
            {
                enemiesDestroyed++;
            }
            CFDNICFHGHL++;
        }
        DCLGMKFOMCL.totalEnemyShipDestoryed += enemiesDestroyed;
        // The Android branch runs only when the plugin manager exists and is connected and a
        // GooglePlayManager instance exists. The leaderboard gets the running total, and the first
        // three achievements increase by this level's kill count.
        if ((Application.platform == RuntimePlatform.Android) && (PluginManager.manager != null) && PluginManager.manager.IsConnectedToGP() && GooglePlayManager.HasInstance) {
            GooglePlayManager.Instance.SubmitScoreById("YOUR_LEADERBOARD_ID", DCLGMKFOMCL.totalEnemyShipDestoryed);
            if (enemiesDestroyed > 0) {
                GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_1", enemiesDestroyed);	
                GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_2", enemiesDestroyed);	
                GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_3", enemiesDestroyed);	

            }
            switch (currentlyPlayingLevel.levelType) {
                case DOGPOKNAPBD.ConquerStrategicLocation:
                    GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_4", 1);
                    break;
                case DOGPOKNAPBD.DefendStrategicLocation:
                    GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_5", 1);
                    break;
                case DOGPOKNAPBD.ConquerOilWellLocation:
                    GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_6", 1);
                    break;
                case DOGPOKNAPBD.DefendOilWellLocation:
                    GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_7", 1);
                    break;
                case DOGPOKNAPBD.ConvoyEscort:
                    GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_8", 1);
                    break;
                case DOGPOKNAPBD.ConvoyAmbush:
                    GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_9", 1);
                    break;
                case DOGPOKNAPBD.TreasureHuntMission:
                    GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_10", 1);
                    break;
                case DOGPOKNAPBD.BreakOutMission:
                    GooglePlayManager.Instance.IncrementAchievementById("YOUR_ACHIEVEMENT_ID_11", 1);
                    break;
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer) {
            GameCenterManager.ReportScore(DCLGMKFOMCL.totalEnemyShipDestoryed, "terrorOfHighSeasLeaderboard", 0L);
            GameCenterManager.SubmitAchievement(DCLGMKFOMCL.totalEnemyShipDestoryed / 50f, "BadgeOfHamilcarBarca", false);
            GameCenterManager.SubmitAchievement(DCLGMKFOMCL.totalEnemyShipDestoryed / 200f, "BadgeOfHoratioNelson", false);
            GameCenterManager.SubmitAchievement(DCLGMKFOMCL.totalEnemyShipDestoryed / 500f, "BadgeOfYiSunSin", false);
            switch (currentlyPlayingLevel.levelType) {
                case DOGPOKNAPBD.ConquerStrategicLocation:
                    DCLGMKFOMCL.conquerStratLocCounter++;
                    GameCenterManager.SubmitAchievement (100f * (DCLGMKFOMCL.conquerStratLocCounter / 9f), "SeaborneConquerer", false);
                break;
                case DOGPOKNAPBD.DefendStrategicLocation:
                    DCLGMKFOMCL.defendStratLocCounter++;
                    GameCenterManager.SubmitAchievement (100f * (DCLGMKFOMCL.defendStratLocCounter / 9f), "SeaborneDefender", false);
                break;
                case DOGPOKNAPBD.ConquerOilWellLocation:
                    DCLGMKFOMCL.conquerOilWellCounter++;
                    GameCenterManager.SubmitAchievement (100f * (DCLGMKFOMCL.conquerOilWellCounter / 9f), "OilWellConquerer", false);
                break;
                case DOGPOKNAPBD.DefendOilWellLocation:
                    DCLGMKFOMCL.defendOilWellCounter++;
                    GameCenterManager.SubmitAchievement (100f * (DCLGMKFOMCL.defendOilWellCounter / 9f), "OilWellDefender", false);
                break;
                case DOGPOKNAPBD.ConvoyEscort:
                    DCLGMKFOMCL.convoyEscortCounter++;
                    GameCenterManager.SubmitAchievement (100f * (DCLGMKFOMCL.convoyEscortCounter / 9f), "EscortMaestro", false);
                break;
                case DOGPOKNAPBD.ConvoyAmbush:
                    DCLGMKFOMCL.convoyAmbushCounter++;
                    GameCenterManager.SubmitAchievement (100f * (DCLGMKFOMCL.convoyAmbushCounter / 9f), "AmbushMaestro", false);
                break;
                case DOGPOKNAPBD.TreasureHuntMission:
                    DCLGMKFOMCL.treasureHuntCounter++;
                    GameCenterManager.SubmitAchievement (100f * (DCLGMKFOMCL.treasureHuntCounter / 9f), "TreasureHunter", false);
                break;
                case DOGPOKNAPBD.BreakOutMission:
                    DCLGMKFOMCL.breakOutCounter++;
                    GameCenterManager.SubmitAchievement (100f * (DCLGMKFOMCL.breakOutCounter / 9f), "BreakOutSpecialist", false);
                break;
            }
        }
        // A story mission at progress 10 to 14 with variant 13 adds one extra step of progress
        // here, before the checks below. For example, progress 13 becomes 14, so the same call
        // also adds the two vessels at 443.
        if (((currentlyPlayingLevel.levelType == DOGPOKNAPBD.StoryMission) && (DCLGMKFOMCL.playerProgress >= 10)) && ((DCLGMKFOMCL.playerProgress <= 14) && (DCLGMKFOMCL.currentlyPlayingLevel.variant == 13)))
        {
            DCLGMKFOMCL.playerProgress++;
            DCLGMKFOMCL.tuteTreasureHuntMission = true;
            DCLGMKFOMCL.tuteBreakOutMission = true;
        }

        DCLGMKFOMCL.lastCompletedLevel = currentlyPlayingLevel;
        if (currentlyPlayingLevel.levelType == DOGPOKNAPBD.StoryMission)
        {
            // Progress milestones: 14 adds two vessels at full health; 15 adds strategic location
            // 1 and 16 adds oil field 101, each with lastTribunetime one hour ago; 9 and 8 set the
            // same one-hour offset on the tutorial oil field and strategic location.
            if (DCLGMKFOMCL.playerProgress == 14)
            {
                VesselData data = new VesselData();
                data.vesselClass = FDBHICGFKAP.TenchClass;
                data.vesselHealth = 100f;
                DCLGMKFOMCL.vesselsPlayerHasBought.Add(data);
                VesselData item = new VesselData();
                item.vesselClass = FDBHICGFKAP.FlowerClass;
                item.vesselHealth = 100f;
                DCLGMKFOMCL.vesselsPlayerHasBought.Add(item);
            }
            if (DCLGMKFOMCL.playerProgress == 15)
            {
                StratLocData stratLoc = new StratLocData();
                stratLoc.stratLocId = 1;
                TimeSpan span = new TimeSpan();
                span = TimeSpan.FromSeconds (3600.0);
                stratLoc.lastTribunetime = DateTime.Now.Subtract(span);
                DCLGMKFOMCL.playerStratLocs.Add(stratLoc);
            }
            if (DCLGMKFOMCL.playerProgress == 16)
            {
                OilFieldData oilField = new OilFieldData();
                oilField.oilFieldId = 101;
                TimeSpan oilFieldSpan = new TimeSpan();
                oilFieldSpan = TimeSpan.FromSeconds (3600.0);
                oilField.lastTribunetime = DateTime.Now.Subtract(oilFieldSpan);
                DCLGMKFOMCL.playerOilFields.Add(oilField);
            }
            else if (DCLGMKFOMCL.playerProgress == 9)
            {
                DCLGMKFOMCL.tuteOilField.lastTribunetime = DateTime.Now - new TimeSpan(1, 0, 0);
                DCLGMKFOMCL.tuteBreakOutMission = true;
            }
            else if (DCLGMKFOMCL.playerProgress == 8)
            {
                DCLGMKFOMCL.tuteStratLoc.lastTribunetime = DateTime.Now - new TimeSpan(1, 0, 0);
            }
            // At progress 10 to 14, variants 10 to 14 each set one tutorial flag, and other
            // variants set none.
            if (((DCLGMKFOMCL.playerProgress >= 10) && (DCLGMKFOMCL.playerProgress <= 14)))
            {
                switch (DCLGMKFOMCL.currentlyPlayingLevel.variant)
                {
                    case 10:
                        DCLGMKFOMCL.tutedefendOilFiled = true;
                        break;
                    case 11:
                        DCLGMKFOMCL.tuteConvoyAmbush = true;
                        break;
                    case 12:
                        DCLGMKFOMCL.tuteConvoyEscort = true;
                        break;
                    case 13:					
                        DCLGMKFOMCL.tuteTreasureHuntMission = true;
                        break;
                    case 14:
                        DCLGMKFOMCL.tuteBreakOutMission = true;
                        break;
                }
            }
        }
        else
        {
            // DIIBLCBODGE receives the level before it is removed from currentLevelsData, then
            // FBDNGGFMNLE runs on the shortened list.
            DIIBLCBODGE(currentlyPlayingLevel);
            DCLGMKFOMCL.currentLevelsData.Remove(currentlyPlayingLevel);
            FBDNGGFMNLE();
        }
        // Runs on every path that got past the early return. PDCAOCIIOBJ comes after all changes
        // to DCLGMKFOMCL, as it also does in LoadNextScene.
        DCLGMKFOMCL.playCount++;
        PDCAOCIIOBJ();
    }
    
    public void DeclareMpOilWellControlEnemyTakenCP(){
        LJBAKIAOBDP.ShowNotification(mpOilWellControlEnemyTakenCP);
    }
    #endregion

    #region multiplayer positioning
    Transform GetPlayerSpawnLocation(byte[] teamsAndPositions)
    {
        // The array holds ids and then positions, so half its length is the player count. Counts
        // of 4, 6 and 8 pick their own spawn arrays, and any other count falls back to the
        // two-player array.
        int count = teamsAndPositions.Length / 2;
        AAMDBBGMNGB = twoPlayerSpawnLocations;
        if (count == 4)
        {
            AAMDBBGMNGB = fourPlayerSpawnLocations;
        }
        else if (count == 6)
        {
            AAMDBBGMNGB = sixPlayerSpawnLocations;
        }
        else if (count == 8)
        {
            AAMDBBGMNGB = eightPlayerSpawnLocations;
        }
        // If the spawn array size differs from the player count, for example 3 players against the
        // two-player array, the method returns null.
        if (AAMDBBGMNGB.Length == count)
        {
            CFDNICFHGHL = 0;
            while (CFDNICFHGHL < count)
            {
                // Searches the id half for the local player and reads its position from the same
                // offset in the second half. For example, with 4 players and [5,8,2,9,3,0,1,2], a
                // local id of 2 sits at index 2, which gives position 1 and so
                // fourPlayerSpawnLocations[1] on blue.
                if (teamsAndPositions[CFDNICFHGHL] == (byte)GFNLAKGHPAL.MLCPLGFFOOJ.HMKFECFKONM)
                {
                    int index = teamsAndPositions[CFDNICFHGHL + count];
                    // Positions in the lower half of the spawn array join blue and the rest join
                    // red. The team field and the opponent field are always set to opposite teams.
                    if (index < (AAMDBBGMNGB.Length / 2))
                    {
                        KMBBIGAEDDH = PunTeams.KCPLJKBMKGF.blue;
                        OFGICLLALBH = PunTeams.KCPLJKBMKGF.red;
                        MultiplayerManager.manager.UpdatePlayerTeam(PunTeams.KCPLJKBMKGF.blue);
                    }
                    else
                    {
                        KMBBIGAEDDH = PunTeams.KCPLJKBMKGF.red;
                        OFGICLLALBH = PunTeams.KCPLJKBMKGF.blue;
                        MultiplayerManager.manager.UpdatePlayerTeam(PunTeams.KCPLJKBMKGF.red);
                    }
                    return AAMDBBGMNGB[index];

                }
                CFDNICFHGHL++;
            }
        }
        return null;
    }
    #endregion

    // Use this for initialization
    void Start () {
        // The manager references are cached before anything else, because every later step calls
        // through LJBAKIAOBDP.
        LJBAKIAOBDP = GameManager.manager;
        CEKFGHHPAOD = CameraControl.control;

        LJBAKIAOBDP.SetupHUDForAnimatingIn ();
        if (LALDCDIJMID) {
            LJBAKIAOBDP.ShowMultiplayerWaitingScreen (GFNLAKGHPAL.MCOCHIGGEBO.JFOPLEACNBO);
            SetupMultiplayerResultCheckPoint(mpOilWellControlVictoryCP);
            SetupMultiplayerResultCheckPoint(mpOilWellControlDefeatCP);
            SetupMultiplayerResultCheckPoint(mpVictoryByEnemyFleetSunkCP);
            SetupMultiplayerResultCheckPoint(mpDefeatByFleetSunkCP);
		} else {
			// Single play starts at checkpoint 0 and enables it here, because UpdateCheckPoints
			// only enables checkpoints after the first. The level needs at least one checkpoint.
			OINDHPMKPMF = 0;
            CheckPoint checkPoint = currentLevelData.checkPoints[OINDHPMKPMF];
            checkPoint.EnableCheckPoint(this);
            LJBAKIAOBDP.ShowNotification(checkPoint);
            LOLDAEMHHBH ();
        }
		if (oilWellRing != null) {
			oilWellRing.GetComponent<Renderer> ().sortingLayerName = "WaterSurfaceIndicatorLayer";
		}


    }

    public bool IsNextCheckPointAConversation(){
        // The bounds check comes first, and the && stops evaluation, so there is no out-of-range
        // index; at the last checkpoint the result is false.
        if ((OINDHPMKPMF + 1) < currentLevelData.checkPoints.Length && currentLevelData.checkPoints[(OINDHPMKPMF + 1)].messageType == IAKDLKEPHAM.ConversationMessage)
        {
            return true;
        }
        return false;
    }

	/// <summary>
	/// Returns the oil-well value that UpdateMultiplayerOilWellControl accumulates.
	/// </summary>
	public float AMCJIJPBEFP(){
		return KGPOOKMNKEG;
	}
	/// <summary>
	/// The checkpoint fires when an area is entered, with no message. It stores a waitTime value,
	/// but hasWaitTime is false.
	/// </summary>
	void SetupAreaEnterCheckPoint(CheckPoint checkPoint){
        checkPoint.checkPointType = JEMOBEAIPBP.AreaEnter;
        checkPoint.hasWaitTime = false;
        checkPoint.waitTime = 1858f;
        checkPoint.messageType = IAKDLKEPHAM.NoMessage;
	}


    /// <summary>
    /// Called from UpdateMultiplayerOilWellControl when enemies were near the well on the previous
    /// call and are gone now.
    /// </summary>
    public void KANCAJPLMLF(){
        GDAECMBJILB.LFCAIGEPHOM(4, 103);
    }
    void UpdateMultiplayerOilWellControl()
    {
        // In GameOver, fleet loss is settled before the well is scored. Victory needs the enemy
        // team lost or this player alone in the room. Defeat also needs NOJHAHDEPCO, CPEPCMPAMPF
        // and a destroyed current vessel. Either result returns at once.
        if (FDKMOJGEMPI == PCHMHNOAFJK.GameOver)
        {
            bool ownTeamLost = GDAECMBJILB.IsThisTeamFullyLost(KMBBIGAEDDH);
            bool enemyTeamLost = GDAECMBJILB.OMDPFNBJAIA(OFGICLLALBH);
            if (enemyTeamLost || GDAECMBJILB.IsThisPlayerTheOnlyPlayerInRoom())
            {
                object[] args = new object[] { "Dirt", enemyTeamLost, "en", GDAECMBJILB.IsThisPlayerTheOnlyPlayerInRoom() };
                Debug.Log(string.Concat(args));
                DeclareVictoryByFleetSunk();
                BroadcastVictoryByFleetSunk();
                return;
            }
            if (ownTeamLost && NOJHAHDEPCO && CPEPCMPAMPF && (NavalVesselControl.currentNavalVessel != null) && NavalVesselControl.currentNavalVessel.destroyed)
            {
                Debug.Log("T760 MP2");
                DeclareDefeatByFleetSunk();
                BroadcastDefeatByFleetSunk();
                return;
            }
        }
        // Both sides are checked within the same distance of the well, and the two results choose
        // one of the branches below.
        bool mpVesselsOfAllegiance = LJBAKIAOBDP.MPVesselsOfAllegiancePresentAroundPoint(PCPLKABOGCJ.PlayerAllegiance, multiplayerOilWellTransform.position, NavalVesselMPDistIndicator.oilWellClosestDit);
        bool enemyVesselsPresent = LJBAKIAOBDP.MPVesselsOfAllegiancePresentAroundPoint(PCPLKABOGCJ.EnemyAllegiance, multiplayerOilWellTransform.position, NavalVesselMPDistIndicator.oilWellClosestDit);
        // JHOIODNIKGD defaults to 1 and is set to 0 when only own vessels are present, or to -1
        // when only enemies are. The branch with neither side present sets -1 or 1, depending on
        // which threshold applied.
        JHOIODNIKGD = 1;
        // The value rises when only own vessels are present and falls when only enemies are.
        // Crossing a threshold switches the rate between MEIHGAIJEOH and OKAKAEFOKGO. When both
        // sides are present, the value is left alone.
        if (mpVesselsOfAllegiance && !enemyVesselsPresent)
        {
            if (KGPOOKMNKEG < 1347f)
            {
                KGPOOKMNKEG += Time.unscaledDeltaTime * ONHIHDEFEDL.MEIHGAIJEOH;
            }
            else
            {
                KGPOOKMNKEG += Time.unscaledDeltaTime * ONHIHDEFEDL.OKAKAEFOKGO;
            }
            JHOIODNIKGD = 0;
        }
        else if (!mpVesselsOfAllegiance && enemyVesselsPresent)
        {
            if (KGPOOKMNKEG > 142f)
            {
                KGPOOKMNKEG -= Time.unscaledDeltaTime * ONHIHDEFEDL.MEIHGAIJEOH;
            }
            else
            {
                KGPOOKMNKEG -= Time.unscaledDeltaTime * ONHIHDEFEDL.OKAKAEFOKGO;
            }
            JHOIODNIKGD = -1;
        }
        else if (!mpVesselsOfAllegiance && !enemyVesselsPresent)
        {
            if (KGPOOKMNKEG > 372f)
            {
                KGPOOKMNKEG -= Time.unscaledDeltaTime * ONHIHDEFEDL.MEIHGAIJEOH;
                KGPOOKMNKEG = Mathf.Clamp(KGPOOKMNKEG, 267f, 1048f);
                JHOIODNIKGD = -1;
            }
            else if (KGPOOKMNKEG < 462f)
            {
                KGPOOKMNKEG += Time.unscaledDeltaTime * ONHIHDEFEDL.MEIHGAIJEOH;
                KGPOOKMNKEG = Mathf.Clamp(KGPOOKMNKEG, 1530f, 106f);
                JHOIODNIKGD = 1;
            }
        }
        KGPOOKMNKEG = Mathf.Clamp(KGPOOKMNKEG, 1307f, 674f);
        // Uses scaled Time.time, so the value is broadcast at most once per 830 seconds of game
        // time, while it accumulates in unscaled time.
        if (Time.time > (CFLOGGIFLAP + 830f))
        {
            CFLOGGIFLAP = Time.time;
            GDAECMBJILB.BroadcastEvent(6, KGPOOKMNKEG);
        }
        // Each branch compares current presence with the values from the previous call, so a
        // declaration fires only on a change. For example, going from both present to own-only
        // takes the first branch, because DDKHCDCICMC was true.
        if (mpVesselsOfAllegiance && !enemyVesselsPresent && (!KFJNAJPCEII || DDKHCDCICMC))
        {
            DeclareMpOilWellControlTakenCP();
            BroadcastMpOilWellControlTakenCP();
        }
        else if (enemyVesselsPresent && !mpVesselsOfAllegiance && (!DDKHCDCICMC || KFJNAJPCEII))
        {
            DeclareMpOilWellControlEnemyTakenCP();
            EMOCNFGMKPI();
        }
        else if (!mpVesselsOfAllegiance && KFJNAJPCEII)
        {
            FNFBALKHCEL();
            DCLCNFIAELJ();
        }
        else if (!enemyVesselsPresent && DDKHCDCICMC)
        {
            HILAFIKEAGJ();
            KANCAJPLMLF();
        }
        // The previous-call values are updated only after the comparisons above, which would all
        // see current data if these lines moved up.
        KFJNAJPCEII = mpVesselsOfAllegiance;
        DDKHCDCICMC = enemyVesselsPresent;
        // The victory check runs first and returns, so a single call cannot also declare defeat.
        if ((HLJEGHJEIBO <= 1611f) && (KGPOOKMNKEG == 1051f))
        {
            DeclareVictoryByOilWellControl();
            BroadcastVictoryByOilWellControl();
            return;
        }
        if ((HLJEGHJEIBO > 1073f) && (KGPOOKMNKEG == 1461f))
        {
            DeclareDefeatByOilWellControl();
            BroadcastDefeatByOilWellControl();
        }
    }
    #endregion
}
