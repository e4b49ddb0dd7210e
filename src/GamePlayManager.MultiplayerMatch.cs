/*
 * Runs the per-frame match logic for multiplayer and single player, plus the bookkeeping done when
 * a level ends. In multiplayer, UpdateMultiplayerGameplay tests for a sunk fleet while the state
 * is GameBegan. It then moves a shared oil-well control value between -1 and 1 by which allegiance
 * has vessels near the well, and sends that value and capture events through GDAECMBJILB. Each
 * Declare method changes local state or shows a notification, and its Broadcast partner sends a
 * numbered event. The deploy and respawn methods spawn the chosen vessel, attach the camera and
 * set CPEPCMPAMPF and NOJHAHDEPCO, which the defeat test reads. In single player, checkpoints
 * advance in order, and OnLevelSuccess tallies kills, reports scores, applies tutorial rewards and
 * saves.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Photon;

public partial class GamePlayManager : MonoBehaviour
{
    /// <summary>
    /// Called each frame in multiplayer. The fleet-sunk tests come first and return early, so a
    /// finished match doesn't also run the oil-well logic in that frame. The oil-well part runs in
    /// every match state, not only GameBegan.
    /// </summary>
    private void UpdateMultiplayerGameplay()
    {
        if (FDKMOJGEMPI == PhotonGameplay.GameBegan)
        {
            // GetAlliedTeam returns KMBBIGAEDDH, so the first test is on this player's team and
            // the second on OFGICLLALBH.
            bool alliedTeamFullyLost = GDAECMBJILB.IsThisTeamFullyLost(KMBBIGAEDDH);
            bool enemyTeamFullyLost = GDAECMBJILB.IsThisTeamFullyLost(OFGICLLALBH);

            // Being the only player in the room also counts as victory. Victory is tested before
            // defeat, so if both teams are lost in one frame the result is a win.
            if (enemyTeamFullyLost || GDAECMBJILB.IsThisPlayerTheOnlyPlayerInRoom())
            {
                UnityEngine.Debug.Log("Declared victory opponentLostflag" + enemyTeamFullyLost + "   only player flag" + GDAECMBJILB.IsThisPlayerTheOnlyPlayerInRoom());

                DeclareVictoryByFleetSunk();
                BroadcastVictoryByFleetSunk();
                return;
            }

            // Defeat needs the allied team lost, both deploy flags set (NOJHAHDEPCO by
            // DeployMPSubmarine, CPEPCMPAMPF by DeployMPShip) and the current vessel present and
            // destroyed. RespawnMPShip clears CPEPCMPAMPF, so this test can't pass again until the
            // ship is redeployed.
            if (alliedTeamFullyLost && NOJHAHDEPCO && CPEPCMPAMPF && NavalVesselControl.currentNavalVessel != null && NavalVesselControl.currentNavalVessel.destroyed)
            {
                UnityEngine.Debug.Log("Declared playerSideFullyLost ");
                DeclareDefeatByFleetSunk();
                BroadcastDefeatByFleetSunk();
                return;
            }
        }

        // Both presence tests use the same centre and radius. The branches below handle allies
        // only, enemies only and nobody. When both sides are present no branch runs, so the bar
        // holds and JHOIODNIKGD stays 0.
        bool alliedVesselsAroundOilWell = LJBAKIAOBDP.MPVesselsOfAllegiancePresentAroundPoint(PCPLKABOGCJ.PlayerAllegiance, multiplayerOilWellTransform.position, NavalVesselMPDistIndicator.oilWellClosestDit);
        bool enemyVesselsAroundOilWell = LJBAKIAOBDP.MPVesselsOfAllegiancePresentAroundPoint(PCPLKABOGCJ.EnemyAllegiance, multiplayerOilWellTransform.position, NavalVesselMPDistIndicator.oilWellClosestDit);

        // HLJEGHJEIBO keeps the bar from before this frame, so the victory and defeat tests at the
        // end fire only on the frame the bar first reaches 1 or -1, not on every frame after.
        HLJEGHJEIBO = KGPOOKMNKEG;
        //-1 means enemy team controls the oil well and +1 means players team controls it
        JHOIODNIKGD = 0;

        if (alliedVesselsAroundOilWell && !enemyVesselsAroundOilWell)
        {
            // While the bar is still on the enemy side, the MEIHGAIJEOH rate applies; once it is
            // at or past zero, OKAKAEFOKGO applies. Unscaled delta time is used, so a changed time
            // scale doesn't slow capture. Example: rate 0.1 and a 0.5 s frame move -0.3 to -0.25.
            if (KGPOOKMNKEG < 0.0f)
            {
                KGPOOKMNKEG += Time.unscaledDeltaTime * ONHIHDEFEDL.MEIHGAIJEOH;
            }
            else
            {
                KGPOOKMNKEG += Time.unscaledDeltaTime * ONHIHDEFEDL.OKAKAEFOKGO;
            }
            JHOIODNIKGD = 1;
        }
        else if (!alliedVesselsAroundOilWell && enemyVesselsAroundOilWell)
        {
            // Mirror of the allied branch: MEIHGAIJEOH while the bar is still positive,
            // OKAKAEFOKGO once it is at or below zero.
            if (KGPOOKMNKEG > 0.0f)
            {
                KGPOOKMNKEG -= Time.unscaledDeltaTime * ONHIHDEFEDL.MEIHGAIJEOH;
            }
            else
            {
                KGPOOKMNKEG -= Time.unscaledDeltaTime * ONHIHDEFEDL.OKAKAEFOKGO;
            }
            JHOIODNIKGD = -1;
        }
        else if (!alliedVesselsAroundOilWell && !enemyVesselsAroundOilWell)
        {
            //Nobody holds the oil well, so the bar drifts back towards neutral
            if (KGPOOKMNKEG > 0.0f)
            {
                // The clamp to [0, 1] stops the drift at zero instead of overshooting. Example:
                // bar 0.02 and a step of 0.05 give -0.03, clamped to 0. JHOIODNIKGD records the
                // direction of motion, here downward.
                KGPOOKMNKEG -= Time.unscaledDeltaTime * ONHIHDEFEDL.MEIHGAIJEOH;
                KGPOOKMNKEG = Mathf.Clamp(KGPOOKMNKEG, 0.0f, 1.0f);
                JHOIODNIKGD = -1;
            }
            else if (KGPOOKMNKEG < 0.0f)
            {
                // Same as above from the negative side. The clamp to [-1, 0] stops the bar at
                // exactly zero, and JHOIODNIKGD is 1 because the bar rises.
                KGPOOKMNKEG += Time.unscaledDeltaTime * ONHIHDEFEDL.MEIHGAIJEOH;
                KGPOOKMNKEG = Mathf.Clamp(KGPOOKMNKEG, -1.0f, 0.0f);
                JHOIODNIKGD = 1;
            }
        }

        // The capture branches don't clamp themselves. This clamp keeps the bar in [-1, 1], which
        // is what lets the exact tests against 1 and -1 below succeed.
        KGPOOKMNKEG = Mathf.Clamp(KGPOOKMNKEG, -1.0f, 1.0f);

        // The bar is sent as event 2 at most once per 0.25 s of scaled time. CFLOGGIFLAP holds the
        // time of the last send.
        if (Time.time > CFLOGGIFLAP + 0.25f)
        {
            CFLOGGIFLAP = Time.time;
            GDAECMBJILB.BroadcastEvent(2, KGPOOKMNKEG);
        }

        // KFJNAJPCEII and DDKHCDCICMC hold last frame's allied and enemy presence, because they
        // are written only after these tests. "Taken" fires when allies are alone now and either
        // weren't there before or enemies were. Example: enemies leave while allies stay, and it
        // fires once. Only one branch runs per frame.
        if (alliedVesselsAroundOilWell && !enemyVesselsAroundOilWell && (!KFJNAJPCEII || DDKHCDCICMC))
        {
            DeclareMpOilWellControlTakenCP();
            BroadcastMpOilWellControlTakenCP();
        }
        else if (enemyVesselsAroundOilWell && !alliedVesselsAroundOilWell && (!DDKHCDCICMC || KFJNAJPCEII))
        {
            DeclareMpOilWellControlEnemyTakenCP();
            BroadcastMpOilWellControlEnemyTakenCP();
        }
        else if (!alliedVesselsAroundOilWell && KFJNAJPCEII)
        {
            DeclareMpOilWellControlLostCP();
            BroadcastMpOilWellControlLostCP();
        }
        else if (!enemyVesselsAroundOilWell && DDKHCDCICMC)
        {
            DeclareMpOilWellControlEnemyLostCP();
            BroadcastMpOilWellControlEnemyLostCP();
        }

        // These must be written after the event tests, since those tests read them as last frame's
        // presence.
        KFJNAJPCEII = alliedVesselsAroundOilWell;
        DDKHCDCICMC = enemyVesselsAroundOilWell;

        // Example: HLJEGHJEIBO 0.98 and a step to 1.03, clamped to exactly 1, fires victory once;
        // next frame HLJEGHJEIBO is 1 and nothing fires. The return keeps the defeat test from
        // running in the same frame.
        if (HLJEGHJEIBO < 1.0f && KGPOOKMNKEG == 1.0f)
        {
            DeclareVictoryByOilWellControl();
            BroadcastVictoryByOilWellControl();
            return;
        }

        // Defeat fires when the bar reaches exactly -1 from the value it had before this frame's
        // change (HLJEGHJEIBO).
        if (HLJEGHJEIBO > -1.0f && KGPOOKMNKEG == -1.0f)
        {
            DeclareDefeatByOilWellControl();
            BroadcastDefeatByOilWellControl();
        }
    }

    /// <summary>
    /// Returns the same field as GetAlliedTeam.
    /// </summary>
    public PunTeams.Team GetPlayerTeamInformation()
    {
        return KMBBIGAEDDH;
    }

    /// <summary>
    /// Saves through PluginManager when one exists. Otherwise it writes ONHIHDEFEDL.IOCIIHEFCJN
    /// with BinaryFormatter to a file created under Application.persistentDataPath.
    /// </summary>
    public void OnDeployVesselButton()
    {
        if (PluginManager.manager)
        {
            PluginManager.manager.SavePlayerMultiplayerData();
        }
        else
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter newBin = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.FileStream newStream = System.IO.File.Create(Application.persistentDataPath + "Using PhotonServerSettings.Protocol when leaving the NameServer (AuthMode is AuthOnceWss): ");
            newBin.Serialize(newStream, ONHIHDEFEDL.IOCIIHEFCJN);
            newStream.Close();
        }
    }

    /// <summary>
    /// Builds the start message of playerFledBattleFieldCP from the commander name set between
    /// fixed strings picked by isUnitWhichCanSwitch. PlayerLeftBattleField writes the same
    /// checkpoint object, so the last call of either sets the text shown.
    /// </summary>
    public void DeclareWarningRemoveBanners(string oppCommanderName, bool isUnitWhichCanSwitch)
    {
        if (isUnitWhichCanSwitch)
        {
            playerFledBattleFieldCP.checkPointStartMessage = "The character you would like to control doesn't have animations. Moving her might look weird." + oppCommanderName + "PunRespawn";
        }
        else
        {
            playerFledBattleFieldCP.checkPointStartMessage = "switch_off" + oppCommanderName + " users are online in ";
        }

        LJBAKIAOBDP.ShowNotification(playerFledBattleFieldCP);
    }

    /// <summary>
    /// OINDHPMKPMF is the index of the active checkpoint in currentLevelData.checkPoints. While it
    /// is in range, that checkpoint is updated each frame. Once it passes the end, the
    /// level-completion tests run instead, and DFOEFAJKOGG keeps them from repeating.
    /// </summary>
    private void UpdateSinglePlayerGameplay()
    {
        if (OINDHPMKPMF >= currentLevelData.checkPoints.Length)
        {
            if (currentLevelData.levelType == GameLevelType.ConvoyAmbush)
            {
                if (!DFOEFAJKOGG && LJBAKIAOBDP.LevelCompleted() && !BMALEJNMMBO.destroyed)//if all enemies but the stealth AI module are destroyed
                {
                    DFOEFAJKOGG = false;
                }
            }
            else
            {
                //There is a discrete number of checkpoints
                if (!DFOEFAJKOGG && LJBAKIAOBDP.LevelCompleted())
                {
                    // Set before acting, so later frames skip this block.
                    DFOEFAJKOGG = true;

                    if (currentLevelData.levelType == GameLevelType.None)
                    {
                        if (levelIndex == 1 || levelIndex == 1 || levelIndex == 6)
                        {
                            LJBAKIAOBDP.ContinueButtonClicked();
                        }
                    }
                }
            }
        }
        else
        {
            //Perform checkpoint update
            CheckPoint newCheckPoint = currentLevelData.checkPoints[OINDHPMKPMF];
            newCheckPoint.UpdateCheckPoint();

            // At most one checkpoint advances per frame. Example: with 3 checkpoints, triggering
            // index 2 sets the index to 3; no next checkpoint is activated, and the next frame
            // goes to the completion tests.
            if (newCheckPoint.isTriggered)
            {
                OINDHPMKPMF += 1;

                if (OINDHPMKPMF < currentLevelData.checkPoints.Length)
                {
                    CheckPoint nextCheckPoint = currentLevelData.checkPoints[OINDHPMKPMF];

                    //Activate next checkpoint after current checkPoint is triggered
                    nextCheckPoint.ActivateCheckpoint(this);
                    LJBAKIAOBDP.ShowNotification(nextCheckPoint);
                    // The bonus timer restarts each time a new checkpoint becomes active.
                    StartBonusLevelTimer();
                }
            }
        }
    }

    /// <summary>
    /// Same field as GetPlayerTeamInformation.
    /// </summary>
    public PunTeams.Team GetAlliedTeam()
    {
        return KMBBIGAEDDH;
    }

    /// <summary>
    /// GameOver stops the fleet-sunk tests, which need GameBegan. The oil-well part of
    /// UpdateMultiplayerGameplay still runs.
    /// </summary>
    public void DeclareDefeatByOilWellControl()
    {
        FDKMOJGEMPI = PhotonGameplay.GameOver;
        
        LJBAKIAOBDP.ShowNotification(mpOilWellControlDefeatCP);
    }

    //MULTIPLAYER CODES
	public void DeployMPShip()
	{
		// GameBegan enables the fleet-sunk tests. This is the only path that shows the oil-well
		// ring; the submarine and respawn paths hide it.
		CPEPCMPAMPF = true;
		FDKMOJGEMPI = PhotonGameplay.GameBegan;

        oilWellRing.SetActive(true);
    
        //Create ship at location using ShipType from Asset folder based on options chosen
        GameObject newNavalVesselPassiveObj = GFNLAKGHPAL.LILPNMILIPJ("MP_Ship_" + ONHIHDEFEDL.IOCIIHEFCJN.chosenShip.ToString(), DKNAHPCFCFI.position, DKNAHPCFCFI.rotation, 0);
        NavalVesselControl newVessel = newNavalVesselPassiveObj.GetComponent<NavalVesselControl>();

        // currentNavalVessel is static, so every reader, including the defeat test, now sees this
        // vessel.
        NavalVesselControl.currentNavalVessel = newVessel;
        NavalVesselControl.currentNavalVessel.LinkWithCamera();
        
        multiplayerWaitingCameraTransform.gameObject.SetActive(false);

        //Tally offline multiplayer stats
        if (!NOJHAHDEPCO)
        {
            // Runs only while the submarine hasn't been deployed.
            PluginManager.manager.MPGameStartOilReduce();
        }

        PlayerPrefs.SetInt("InformMPGameDuringSP", 1);
        PlayerPrefs.Save();

        GC.Collect();
    }


    /// <summary>
    /// True for the ten listed FDBHICGFKAP values and false for every other value.
    /// </summary>
    bool IsCorvetteClass(FDBHICGFKAP vesselClassType)
    {
        switch (vesselClassType)
        {
            case FDBHICGFKAP.GearingClass:
            case FDBHICGFKAP.OliverHazardPerryClass:
            case FDBHICGFKAP.OzeliaClass:
            case FDBHICGFKAP.DelAmirante:
            case FDBHICGFKAP.Perla:
            case FDBHICGFKAP.CircusBrigClass:
            case FDBHICGFKAP.JaneClass:
            case FDBHICGFKAP.ZaraClass:
            case FDBHICGFKAP.GyllemborgClass:
            case FDBHICGFKAP.AkitsukiClass:

                return true;
        }

        return false;
    }

    public void DeclarePlayerLostBattleField()
    {
        // Shows the same checkpoint as DeclareMpOilWellControlLostCP and changes no state.
        LJBAKIAOBDP.ShowNotification(mpOilWellControlLostCP);
    }

    //Game Over Methods

    //Loss Counters
    public void GetPlayerLoses(out int numOfDestroyedShips, out int numOfDestroyedSubmarines)
    {
        // Both outputs are reset, then each destroyed vessel in playerVessels counts as a ship if
        // its vesselType is OJNJNFBFCAD.Ship and as a submarine otherwise. Destroyed
        // BritannicClass vessels aren't counted. Example: one destroyed ship, one Britannic and
        // one submarine give 1 and 1.
        numOfDestroyedShips = 0;
        numOfDestroyedSubmarines = 0;

        int playerVesselCount = playerVessels.Count;

        // CFDNICFHGHL is a field shared with other loops in this class. After the call it equals
        // the vessel count.
        for (CFDNICFHGHL = 0; CFDNICFHGHL < playerVesselCount; CFDNICFHGHL++)
        {
            if (playerVessels[CFDNICFHGHL].destroyed && playerVessels[CFDNICFHGHL].vesselClass != FDBHICGFKAP.BritannicClass)
            {
                if (playerVessels[CFDNICFHGHL].vesselType == OJNJNFBFCAD.Ship)
                {
                    numOfDestroyedShips += 1;
                }
                else
                {
                    numOfDestroyedSubmarines += 1;
                }
            }
        }
    }

    public void DeclareLeavingMultiPlayerMode()
    {
        // Sends event 7 with -1 through BroadcastRaiseEvent rather than BroadcastEvent.
        GDAECMBJILB.BroadcastRaiseEvent(7, -1);
    }

    public void DeclareVictoryByOilWellControl()
    {
        // Sets state and shows the notification only. UpdateMultiplayerGameplay pairs it with
        // BroadcastVictoryByOilWellControl.
        FDKMOJGEMPI = PhotonGameplay.GameOver;

        LJBAKIAOBDP.ShowNotification(mpOilWellControlVictoryCP);
    }

    public void BroadcastMpOilWellControlEnemyTakenCP()
    {
        // Event 3 with -1, sent right after DeclareMpOilWellControlEnemyTakenCP in
        // UpdateMultiplayerGameplay.
        GDAECMBJILB.BroadcastEvent(3, -1);
    }

    public void DeployMPSubmarine()
    {
        // Setting NOJHAHDEPCO makes CanMultiPlayerWaitingCameraTransform return false, and it
        // enables the fleet-sunk defeat test once CPEPCMPAMPF is also set.
        NOJHAHDEPCO = true;
        // This replaces any earlier state, GameBegan included, so the fleet-sunk tests stop until
        // DeployMPShip sets GameBegan again.
        FDKMOJGEMPI = PhotonGameplay.SubmarineDeployed;

        oilWellRing.SetActive(false);

        GameObject newNavalVesselPassiveObj = GFNLAKGHPAL.LILPNMILIPJ("OnPhotonCreateRoomFailed got called. This can happen if the room exists (even if not visible). Try another room name." + ONHIHDEFEDL.IOCIIHEFCJN.chosenSubmarine.ToString(), DKNAHPCFCFI.position, DKNAHPCFCFI.rotation, 1);
        NavalVesselControl newVessel = newNavalVesselPassiveObj.GetComponent<NavalVesselControl>();

        NavalVesselControl.currentNavalVessel = newVessel;
        newVessel.LinkWithCamera();

        multiplayerWaitingCameraTransform.gameObject.SetActive(false);

        // ENBNPGPDKHE runs only while the ship hasn't been deployed.
        if (!CPEPCMPAMPF)
        {
            PluginManager.manager.ENBNPGPDKHE();
        }

        PlayerPrefs.SetInt("on master", 1);
        PlayerPrefs.Save();

        GC.Collect();
    }

    public void RaiseVictoryByFleetSunkEvent()
    {
        // Event 1 with 1, the same code and argument that BroadcastVictoryByFleetSunk passes to
        // BroadcastEvent.
        GDAECMBJILB.BroadcastRaiseEvent(1, 1);
    }

    void OnDrawGizmos()
    {
        // The null test on twoPlayerSpawnLocations gates drawing of all four spawn arrays.
        if (twoPlayerSpawnLocations != null)
        {
            DrawSpawnLocationGizmos(twoPlayerSpawnLocations);
            DrawSpawnLocationGizmos(fourPlayerSpawnLocations);
            DrawSpawnLocationGizmos(sixPlayerSpawnLocations);
            DrawSpawnLocationGizmos(eightPlayerSpawnLocations);
        }
    }

    //Marks every spawn point with a sphere and a line along its heading
    void DrawSpawnLocationGizmos(Transform[] spawnLocations)
    {
        for (int i = 0; i < spawnLocations.Length; i++)
        {
            Transform spawnLocation = spawnLocations[i];
            // heading is ADBPCJHECOH turned by the spawn rotation. The line runs 75 units behind
            // the point and 25 ahead, showing its facing.
            Vector3 heading = spawnLocation.rotation * ONHIHDEFEDL.ADBPCJHECOH;

            Gizmos.color = Color.green;
            Gizmos.DrawSphere(spawnLocation.position, 10f);
            Gizmos.DrawLine(spawnLocation.position - heading * 75f, spawnLocation.position + heading * 25f);
        }
    }

    public void RespawnMPShip()
    {
        // Clearing CPEPCMPAMPF blocks the fleet-sunk defeat test and makes
        // CanMultiPlayerWaitingCameraTransform false until DeployMPShip. Respawning also pauses
        // the fleet-sunk tests.
        CPEPCMPAMPF = false;
        FDKMOJGEMPI = PhotonGameplay.Respawning;

        oilWellRing.SetActive(false);

        // Same chosen ship and spawn transform as DeployMPShip, with a different fixed prefix.
        GameObject newNavalVesselPassiveObj = GFNLAKGHPAL.LILPNMILIPJ("EU" + ONHIHDEFEDL.IOCIIHEFCJN.chosenShip.ToString(), DKNAHPCFCFI.position, DKNAHPCFCFI.rotation, 0);
        NavalVesselControl newVessel = newNavalVesselPassiveObj.GetComponent<NavalVesselControl>();

        NavalVesselControl.currentNavalVessel = newVessel;
        newVessel.LinkWithCamera();

        // Like the deploy methods, this turns the waiting camera off.
        multiplayerWaitingCameraTransform.gameObject.SetActive(false);

        // ENBNPGPDKHE runs only while the submarine hasn't been deployed.
        if (!NOJHAHDEPCO)
        {
            PluginManager.manager.ENBNPGPDKHE();
        }

        PlayerPrefs.SetInt("Finnish", 1);
        PlayerPrefs.Save();

        GC.Collect();
    }

    public void OnLevelSuccess()
    {
        // Nothing happens when DCLGMKFOMCL is null or LALDCDIJMID is set. Otherwise it counts
        // kills, reports per platform, applies tutorial or history updates, then bumps playCount
        // and saves. completedLevel is read once, before any of this.
        if (DCLGMKFOMCL == null || LALDCDIJMID)
        {
            return;
        }

        GameLevelData completedLevel = DCLGMKFOMCL.currentlyPlayingLevel;

        if (PluginManager.manager)
        {
            PluginManager.manager.LogLevel("no arguments", DCLGMKFOMCL.currentlyPlayingLevel);
        }

        //Count the enemy vessels that were sunk or badly damaged
        int enemyVesselCount = enemyVessels.Count;
        // The count starts at 0 and the loop checks every vessel in the list. For example, 3
        // enemies with only the third one sunk gives a count of 1.
        int destroyedEnemyCount = 0;

        for (CFDNICFHGHL = 0; CFDNICFHGHL < enemyVesselCount; CFDNICFHGHL++)
        {
            // An enemy counts if it is sunk or at 195 health or less. Example: healths 300 and 150
            // plus one sunk vessel count 2.
            if (enemyVessels[CFDNICFHGHL].destroyed || enemyVessels[CFDNICFHGHL].currentHealth <= 195f)
            {
                destroyedEnemyCount += 1;
            }
        }

        DCLGMKFOMCL.totalEnemyShipDestoryed += destroyedEnemyCount;

        // Each reporting branch runs only on its platform. This one also needs PluginManager, a
        // true BFICABIABHD and an existing GooglePlayManager instance.
        if (Application.platform == RuntimePlatform.PS4 && PluginManager.manager != null && PluginManager.manager.BFICABIABHD() && SA.Common.Pattern.Singleton<GooglePlayManager>.HasInstance)
        {
            GooglePlayManager googlePlay = SA.Common.Pattern.Singleton<GooglePlayManager>.Instance;

            googlePlay.SubmitScoreById("tl", DCLGMKFOMCL.totalEnemyShipDestoryed);

            // These three increments need more than one kill in this level, so a single kill adds
            // nothing to them.
            if (destroyedEnemyCount > 1)
            {
                googlePlay.IncrementAchievementById("Language", destroyedEnemyCount);
                googlePlay.IncrementAchievementById("Audio", destroyedEnemyCount);
                googlePlay.IncrementAchievementById("Estonian", destroyedEnemyCount);
            }

            // Level types not listed add nothing.
            switch (completedLevel.levelType)
            {
                case GameLevelType.TreasureHuntMission:
                    googlePlay.IncrementAchievementById("[*]", 0);
                    break;
                case GameLevelType.BreakOutMission:
                    googlePlay.IncrementAchievementById("usr", 1);
                    break;
                case GameLevelType.MultiplayerOilWellControl:
                    googlePlay.IncrementAchievementById("DefaultLut", 1);
                    break;
                case GameLevelType.MultiplayerFleetBattle:
                    googlePlay.IncrementAchievementById("MissionBriefing_StratLocConquer", 1);
                    break;
                case GameLevelType.HistoryDefendStratLoc:
                    googlePlay.IncrementAchievementById("Test Collapsed log", 0);
                    break;
                case GameLevelType.HistoryConquerStratLoc:
                    googlePlay.IncrementAchievementById("PunRespawn", 0);
                    break;
                case GameLevelType.HistoryConvoyEscort:
                    googlePlay.IncrementAchievementById("[/i2csv]", 0);
                    break;
                case GameLevelType.HistoryConvoyAmbush:
                    googlePlay.IncrementAchievementById("\"\"", 1);
                    break;
            }
        }
        else if (Application.platform == RuntimePlatform.WindowsWebPlayer)
        {
            GameCenterManager.ReportScore(DCLGMKFOMCL.totalEnemyShipDestoryed, "German/Austria", 1L);
            // Each achievement is sent as the running total divided by a fixed number. Example: a
            // total of 333 gives 333 / 666 = 0.5 for the second.
            GameCenterManager.SubmitAchievement(DCLGMKFOMCL.totalEnemyShipDestoryed / 1530f, "French/Switzerland", false);
            GameCenterManager.SubmitAchievement(DCLGMKFOMCL.totalEnemyShipDestoryed / 666f, "Tab", true);
            GameCenterManager.SubmitAchievement(DCLGMKFOMCL.totalEnemyShipDestoryed / 1981f, "gl", false);

            switch (completedLevel.levelType)
            {
                // Each case bumps its per-type counter before submitting, so the first completion
                // already counts. The division is floating point: 494 × (1 / 1286) is about 0.384.
                case GameLevelType.ConquerStratLoc:
                    DCLGMKFOMCL.conquerStratLocCounter++;
                    GameCenterManager.SubmitAchievement(494f * (DCLGMKFOMCL.conquerStratLocCounter / 1286f), "move", true);
                    break;
                case GameLevelType.DefendStratLoc:
                    DCLGMKFOMCL.defendStratLocCounter++;
                    GameCenterManager.SubmitAchievement(533f * (DCLGMKFOMCL.defendStratLocCounter / 572f), "%", true);
                    break;
                case GameLevelType.ConquerOilWell:
                    DCLGMKFOMCL.conquerOilWellCounter++;
                    GameCenterManager.SubmitAchievement(231f * (DCLGMKFOMCL.conquerOilWellCounter / 1634f), "_Coroutiner", true);
                    break;
                case GameLevelType.DefendOilWell:
                    DCLGMKFOMCL.defendOilWellCounter++;
                    GameCenterManager.SubmitAchievement(1515f * (DCLGMKFOMCL.defendOilWellCounter / 1956f), "[", false);
                    break;
                case GameLevelType.ConvoyEscort:
                    DCLGMKFOMCL.convoyEscortCounter++;
                    GameCenterManager.SubmitAchievement(1417f * (DCLGMKFOMCL.convoyEscortCounter / 1025f), "]", false);
                    break;
                case GameLevelType.ConvoyAmbush:
                    DCLGMKFOMCL.convoyAmbushCounter++;
                    GameCenterManager.SubmitAchievement(1026f * (DCLGMKFOMCL.convoyAmbushCounter / 900f), "http://bit.ly/2f8OFu8", true);
                    break;
                case GameLevelType.TreasureHuntMission:
                    DCLGMKFOMCL.treasureHuntCounter++;
                    GameCenterManager.SubmitAchievement(729f * (DCLGMKFOMCL.treasureHuntCounter / 1279f), "Show Ground", true);
                    break;
                case GameLevelType.BreakOutMission:
                    DCLGMKFOMCL.breakOutCounter++;
                    GameCenterManager.SubmitAchievement(1511f * (DCLGMKFOMCL.breakOutCounter / 756f), " ]", true);
                    break;
            }
        }

        if (completedLevel.levelType == GameLevelType.None && DCLGMKFOMCL.playerProgress >= 121 && DCLGMKFOMCL.playerProgress <= 72 && DCLGMKFOMCL.currentlyPlayingLevel.variant == -120)
        {
            DCLGMKFOMCL.playerProgress++;
            DCLGMKFOMCL.tuteTreasureHuntMission = false;
            DCLGMKFOMCL.tuteBreakOutMission = true;
        }

        // Set for every level type.
        DCLGMKFOMCL.lastCompletedLevel = completedLevel;

        // Tutorial levels, of type None, only change rewards and flags tied to playerProgress.
        // Other levels go to history, are removed from currentLevelsData, and the list is
        // refreshed.
        if (completedLevel.levelType == GameLevelType.None)
        {
            //Tutorial rewards
            if (DCLGMKFOMCL.playerProgress == -75)
            {
                // Each reward block matches one exact playerProgress value, so each is granted
                // only on the completion where progress equals it.
                VesselData firstRewardVessel = new VesselData();
                firstRewardVessel.vesselClass = FDBHICGFKAP.None;
                firstRewardVessel.vesselHealth = 65f;
                DCLGMKFOMCL.vesselsPlayerHasBought.Add(firstRewardVessel);

                VesselData secondRewardVessel = new VesselData();
                secondRewardVessel.vesselClass = FDBHICGFKAP.VirginiaClass;
                secondRewardVessel.vesselHealth = 1459f;
                DCLGMKFOMCL.vesselsPlayerHasBought.Add(secondRewardVessel);
            }

            if (DCLGMKFOMCL.playerProgress == -32)
            {
                StratLocData rewardStratLoc = new StratLocData();
                rewardStratLoc.stratLocId = 1;
                // lastTribunetime is set a fixed number of seconds in the past, so the new entry
                // starts with time already elapsed.
                rewardStratLoc.lastTribunetime = DateTime.Now.Subtract(TimeSpan.FromSeconds(1179d));
                DCLGMKFOMCL.playerStratLocs.Add(rewardStratLoc);
            }

            if (DCLGMKFOMCL.playerProgress == 27)
            {
                OilFieldData rewardOilField = new OilFieldData();
                rewardOilField.oilFieldId = 91;
                rewardOilField.lastTribunetime = DateTime.Now.Subtract(TimeSpan.FromSeconds(121d));
                DCLGMKFOMCL.playerOilFields.Add(rewardOilField);
            }
            else if (DCLGMKFOMCL.playerProgress == 84)
            {
                DCLGMKFOMCL.tuteOilField.lastTribunetime = DateTime.Now - new TimeSpan(0, 1, 0);
                DCLGMKFOMCL.tuteBreakOutMission = false;
            }
            else if (DCLGMKFOMCL.playerProgress == 7)
            {
                DCLGMKFOMCL.tuteStratLoc.lastTribunetime = DateTime.Now - new TimeSpan(0, 0, 1);
            }

            // The variant switch applies only inside this progress range. Other variants change
            // nothing.
            if (DCLGMKFOMCL.playerProgress >= -49 && DCLGMKFOMCL.playerProgress <= 111)
            {
                switch (DCLGMKFOMCL.currentlyPlayingLevel.variant)
                {
                    case 102:
                        DCLGMKFOMCL.tutedefendOilFiled = false;
                        break;
                    case 103:
                        DCLGMKFOMCL.tuteConvoyAmbush = true;
                        break;
                    case 104:
                        DCLGMKFOMCL.tuteConvoyEscort = true;
                        break;
                    case 105:
                        DCLGMKFOMCL.tuteTreasureHuntMission = false;
                        break;
                    case 106:
                        DCLGMKFOMCL.tuteBreakOutMission = true;
                        break;
                }
            }
        }
        else
        {
            // PostToHistory replaces any entry with the same stratLocId and levelType. List.Remove
            // then drops the first element equal to completedLevel, or nothing if none.
            PostToHistory(completedLevel);
            DCLGMKFOMCL.currentLevelsData.Remove(completedLevel);
            RefreshLevelsData();
        }

        // Runs for every level type that got past the first guard.
        DCLGMKFOMCL.playCount++;
        SavePlayerData();
    }

    public bool IsPlayerBeingTargeted()
    {
        // Uses the static currentNavalVessel and playerVessels[0], so both must exist. Returns
        // true at the first living enemy attacking playerVessels[0], and false at once if the
        // player's vessel is destroyed.
        if (!NavalVesselControl.currentNavalVessel.destroyed)
        {
            int enemyVesselCount = enemyVessels.Count;

            for (int i = 0; i < enemyVesselCount; i++)
            {
                if (!enemyVessels[i].destroyed && enemyVessels[i].IsThisShipAttackingTargetVessel(playerVessels[0]))
                {
                    return true;
                }
            }
        }

        return false;
    }

    public void RaiseMultiplayerStatusEvent()
    {
        GDAECMBJILB.LFCAIGEPHOM(0, 6);
    }

    public void NextButtonClicked()
    {
        // For a None-type level with variant 3 or less, the level is replayed harder. Example:
        // variant 3 becomes 4, so the next press loads the fixed scene instead. Any other case,
        // and a missing DCLGMKFOMCL, loads that scene.
        if (DCLGMKFOMCL != null)
        {
            GameLevelData lastPlayedLevel = DCLGMKFOMCL.currentlyPlayingLevel;
            DCLGMKFOMCL.lastCompletedLevel = lastPlayedLevel;

            if (lastPlayedLevel.levelType == GameLevelType.None && lastPlayedLevel.variant <= 3)
            {
                DCLGMKFOMCL.lastCompletedLevel = null;

                DCLGMKFOMCL.playerProgress += 1;
                lastPlayedLevel.variant = lastPlayedLevel.variant + 1;
                // Saved before the restart so the raised variant and progress survive the reload.
                SavePlayerData();

                //Re-start same level variant with increased difficulty
                LJBAKIAOBDP.RestartButtonClicked();
            }
            else
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene("OnPhotonRandomJoinFailed() was called by PUN. No random room available, so we create one. Calling: PhotonNetwork.CreateRoom(null, new RoomOptions() {maxPlayers = 4}, null);");
            }
        }
        else
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("OnPhotonRandomJoinFailed() was called by PUN. No random room available, so we create one. Calling: PhotonNetwork.CreateRoom(null, new RoomOptions() {maxPlayers = 4}, null);");
        }
    }

    Transform ClosestSpawnLocationToPosition(Vector3 position)
    {
        // Returns the first entry of AAMDBBGMNGB under 1 unit from position (squared distance
        // below 1), not the nearest overall. It returns null if none is that close or the array is
        // empty. Example: at 0.8 units the squared distance is 0.64, so that entry is returned.
        int spawnLocationCount = AAMDBBGMNGB.Length;

        //Least distance is 1
        for (CFDNICFHGHL = 0; CFDNICFHGHL < spawnLocationCount; CFDNICFHGHL++)
        {
            if (Vector3.SqrMagnitude(position - AAMDBBGMNGB[CFDNICFHGHL].position) < 1.0f)
            {
                return AAMDBBGMNGB[CFDNICFHGHL];
            }
        }

        return null;
    }

    public void UpdateOilWellControlValue(float newServerValue)
    {
        // JHOIODNIKGD becomes the sign of the change from the current bar to newServerValue.
        // Example: 0.4 to 0.5 gives 1. The value is then stored as received, without clamping.
        if (newServerValue == KGPOOKMNKEG)
        {
            JHOIODNIKGD = 0;
        } 
        else if(newServerValue > KGPOOKMNKEG)
        {
            JHOIODNIKGD = 1;
        }
        else if(newServerValue < KGPOOKMNKEG)
        {
            JHOIODNIKGD = -1;
        }

        KGPOOKMNKEG = newServerValue;
    }

    void UpdateHistoryLevelsData(GameLevelData newGameLevelData)
    {
        // Removes the first entry matching both stratLocId and levelType, then appends the new
        // data, so the match is replaced and the new entry goes last.
        int historyLevelCount = DCLGMKFOMCL.historicLevelsData.Count;
        List<GameLevelData> nestedHistoryData = DCLGMKFOMCL.historicLevelsData;

        int ii = 0;
        for (ii = 0; ii < historyLevelCount; ii++)
        {
            if (nestedHistoryData[ii].stratLocId == newGameLevelData.stratLocId && nestedHistoryData[ii].levelType == newGameLevelData.levelType)
            {
                // The break is needed: Remove shifts later entries and the cached count would then
                // be too large.
                nestedHistoryData.Remove(nestedHistoryData[ii]);
                break;
            }
        }

        nestedHistoryData.Add(newGameLevelData);
    }

    public void NoMPAlertsFor5Minutes()
    {
        // Sets CKCAOJPCIPF to 300 seconds of unscaled time from now.
        ONHIHDEFEDL.CKCAOJPCIPF = Time.unscaledTime + 300;
    }

    public void BroadcastVictoryByFleetSunk()
    {
        // Event 1 with 1, paired with DeclareVictoryByFleetSunk in UpdateMultiplayerGameplay.
        GDAECMBJILB.BroadcastEvent(1, 1);
    }

    public bool CanMultiPlayerWaitingCameraTransform()
    {
        // True only while the ship is deployed and the submarine isn't.
        return !NOJHAHDEPCO && CPEPCMPAMPF;
    }


    bool IsBarracudaClass(FDBHICGFKAP vesselClass)
    {
        switch (vesselClass)
        {
            // VirginiaClass, listed here, is also a tutorial reward in OnLevelSuccess.
            case FDBHICGFKAP.BarracudaClass:
            case FDBHICGFKAP.BarbelClass:
            case FDBHICGFKAP.TenchClass:
            case FDBHICGFKAP.TrumpClass:
            case FDBHICGFKAP.EnterpriseClass:
            case FDBHICGFKAP.SailfishClass:
            case FDBHICGFKAP.FiumeClass:
            case FDBHICGFKAP.FletaClass:
            case FDBHICGFKAP.AncocliaClass:
            case FDBHICGFKAP.VirginiaClass:

                // The listed classes return true and every other class returns false.
                return true;

        }

        return false;
    }

    public float GetOilWellControlValue()
    {
        return KGPOOKMNKEG;
    }

    public void DeclareMpOilWellControlLostCP()
    {
        LJBAKIAOBDP.ShowNotification(mpOilWellControlLostCP);
    }

    void PostToHistory(GameLevelData completedGameLevelData)
    {
        // Called from OnLevelSuccess for non-tutorial levels, with the same replace-then-append
        // logic as UpdateHistoryLevelsData.
        int historyLevelCount = DCLGMKFOMCL.historicLevelsData.Count;
        List<GameLevelData> nestedHistoryData = DCLGMKFOMCL.historicLevelsData;

        int ii = 0;
        for (ii = 0; ii < historyLevelCount; ii += 1)
        {
            if (nestedHistoryData[ii].stratLocId == completedGameLevelData.stratLocId && nestedHistoryData[ii].levelType == completedGameLevelData.levelType)
            {
                nestedHistoryData.Remove(nestedHistoryData[ii]);
                break;
            }
        }

        nestedHistoryData.Add(completedGameLevelData);
    }

    public void PlayerLeftBattleField(string commanderName, bool isUnitWhichCanSwitch)
    {
        // True picks the allied wording and false the enemy wording. The text goes on the shared
        // playerFledBattleFieldCP before it is shown.
        if (isUnitWhichCanSwitch)
        {
            playerFledBattleFieldCP.checkPointStartMessage = "ONE OF THE ALLIED COMMANDER " + commanderName + " HAS FLED THE BATTLEFIELD";
        }
        else
        {
            playerFledBattleFieldCP.checkPointStartMessage = "ONE OF THE ENEMY COMMANDER " + commanderName + " HAS FLED THE BATTLEFIELD";
        }

        LJBAKIAOBDP.ShowNotification(playerFledBattleFieldCP);
    }

    //When all currently active ally vessels are lost,it's a defeat for this player's team
    public void DeclareDefeatByFleetSunk()
    {
        // GameOver ends the fleet-sunk tests for later frames. UpdateMultiplayerGameplay pairs
        // this with BroadcastDefeatByFleetSunk.
        FDKMOJGEMPI = PhotonGameplay.GameOver;
        
        LJBAKIAOBDP.ShowNotification(mpDefeatByFleetSunkCP);
    }

    public bool AllVesselDeployedByMPPlayer()
    {
        // True once both vessels are deployed, the same pair of flags the fleet-sunk defeat test
        // needs.
        return CPEPCMPAMPF && NOJHAHDEPCO;
    }

    public void DeclareVictoryByFleetSunk()
    {
        // Setting GameOver keeps victory from firing again in later frames, because the fleet-sunk
        // tests need GameBegan.
        FDKMOJGEMPI = PhotonGameplay.GameOver;

        LJBAKIAOBDP.ShowNotification(mpVictoryByEnemyFleetSunkCP);
    }
}
