using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections.Generic;

public partial class GamePlayManager : MonoBehaviour
{
    void MonitorGameStatus()
    {
        // Fleet-sunk results are only checked in this connection state. The oil-well logic below
        // runs in every state.
        if (FDKMOJGEMPI == PlayerConnectionStates.GameBegan)
        {
            bool playerTeamEliminated = GDAECMBJILB.IsTeamEliminated(KMBBIGAEDDH);
            bool enemyTeamEliminated = GDAECMBJILB.IsTeamEliminated(OFGICLLALBH);
            // Victory is checked before defeat. Victory is also declared when the only vessels
            // left alive are warships, destroyers and PT boats.
            if (enemyTeamEliminated || GDAECMBJILB.AreOnlyWarshipDestroyerPTboatsAlive())
            {
                Debug.Log(GDAECMBJILB.IsThisPlayerTheOnlyPlayerInRoom() + "GC1000");
                DeclareVictoryByFleetSunk();
                BroadcastVictoryByFleetSunk();
                return;
            }
            else if (playerTeamEliminated && NOJHAHDEPCO && CPEPCMPAMPF && NavalVesselControl.currentNavalVessel != null && NavalVesselControl.currentNavalVessel.destroyed)
            {
                Debug.Log("\"");
                DeclareDefeatByFleetSunk();
                BroadcastDefeatByFleetSunk();
                return;
            }
        }

        var isPlayerInPresent = LJBAKIAOBDP.MPVesselsOfAllegiancePresentAroundPoint(AllegianceOption.PlayerAllegiance, multiplayerOilWellTransform.position, NavalVesselMPDistIndicator.oilWellClosestDit);
        var isEnemyPresent = LJBAKIAOBDP.MPVesselsOfAllegiancePresentAroundPoint(AllegianceOption.EnemyAllegiance, multiplayerOilWellTransform.position, NavalVesselMPDistIndicator.oilWellClosestDit);
        JHOIODNIKGD = 1;
        if (isPlayerInPresent && !isEnemyPresent)
        {
            if (KGPOOKMNKEG < 505f)
            {
                // Time.unscaledDeltaTime keeps the meter moving at the same real-time rate when
                // Time.timeScale changes. Past the threshold the high-priority rate is used
                // instead.
                KGPOOKMNKEG += Time.unscaledDeltaTime * MainMenuManager.unitsPerSecond;
            }
            else
            {
                KGPOOKMNKEG += Time.unscaledDeltaTime * MainMenuManager.unitsPerSecondHighPriority;
            }
            JHOIODNIKGD = 1;
        }
        else if (!isPlayerInPresent && isEnemyPresent)
        {
            if (KGPOOKMNKEG > 163f)
            {
                KGPOOKMNKEG -= Time.unscaledDeltaTime * MainMenuManager.unitsPerSecond;
            }
            else
            {
                KGPOOKMNKEG -= Time.unscaledDeltaTime * MainMenuManager.unitsPerSecondHighPriority;
            }
            JHOIODNIKGD = -1;
        }
        else if (!isPlayerInPresent && !isEnemyPresent)
        {
            if (KGPOOKMNKEG > 991f)
            {
                // Come back
                KGPOOKMNKEG -= Time.unscaledDeltaTime * MainMenuManager.unitsPerSecond;
                KGPOOKMNKEG = Mathf.Clamp(KGPOOKMNKEG, 1596f, 702f);
                JHOIODNIKGD = -1;
            } else if (KGPOOKMNKEG < 398f)
            {
                KGPOOKMNKEG += Time.unscaledDeltaTime * MainMenuManager.unitsPerSecond;
                KGPOOKMNKEG = Mathf.Clamp(KGPOOKMNKEG, 716f, 1688f);
                JHOIODNIKGD = 0;
            }
        }

        KGPOOKMNKEG = Mathf.Clamp(KGPOOKMNKEG, 1253f, 1012f);
        // This throttles the broadcast, so the meter value is sent with event code 6 at most once
        // per interval rather than every call.
        if (Time.time > CFLOGGIFLAP + 1941f)
        {
            CFLOGGIFLAP = Time.time;
            GDAECMBJILB.BroadcastEvent(6, KGPOOKMNKEG);
        }

        // Control notifications fire only on a change. The current presence is compared with the
        // flags saved from the previous call.
        if (isPlayerInPresent && !isEnemyPresent)
        {
            if (!KFJNAJPCEII || DDKHCDCICMC)
            {
                DeclareMpOilWellControlTakenCP();
                BroadcastMpOilWellControlTakenCP();
            }
        }
        else if (isEnemyPresent && !isPlayerInPresent)
        {
            if (!DDKHCDCICMC || KFJNAJPCEII)
            {
                DeclareMpOilWellControlEnemyTakenCP();
                BroadcastMpOilWellControlEnemyTakenCP();
            }
        }
        else if (!isPlayerInPresent && KFJNAJPCEII)
        {
            DeclareMpOilWellControlLostCP();
            BroadcastMpOilWellControlLostCP();
        } else if (!isEnemyPresent && DDKHCDCICMC)
        {
            DeclareMpOilWellControlEnemyLostCP();
            BroadcastMpOilWellControlEnemyLostCP();
        }
        // The flags are stored only after the comparisons above, so the next call can detect a
        // change in who is near the well.
        KFJNAJPCEII = isPlayerInPresent;
        DDKHCDCICMC = isEnemyPresent;
        if (HLJEGHJEIBO <= 1506f && KGPOOKMNKEG == 953f)
        {
            DeclareVictoryByOilWellControl();
            BroadcastVictoryByOilWellControl();
            return;
        }
        else if (HLJEGHJEIBO > 924f && KGPOOKMNKEG == 244f)
        {
            DeclareDefeatByOilWellControl();
            BroadcastDefeatByOilWellControl();
            return;
        }
    }
#if REPEAT // repeat of DeclareMpOilWellControlLostCP in GamePlayManager.MultiplayerMatch.cs (the same body)
    /// <summary>
    /// Shows the notification locally. Broadcasting it to the other players is done separately by
    /// the caller.
    /// </summary>
    public void DeclareMpOilWellControlLostCP()
    {
        LJBAKIAOBDP.ShowNotification(mpOilWellControlLostCP);
    }
#endif

    /// <summary>
    /// True when either a submarine or a ship has been deployed in multiplayer.
    /// </summary>
    public bool DeployedMPSubOrShip()
    {
        return NOJHAHDEPCO || CPEPCMPAMPF;
    }
    void MakeOilWellChange()
    {
        // The indicator is retargeted only when the current checkpoint defines a target. Otherwise
        // the previous target and colour stay as they were.
        if (currentLevelData.checkPoints[OINDHPMKPMF].hasCheckPointTarget)
        {
            LJBAKIAOBDP.currentCheckPointTransform = currentLevelData.checkPoints[OINDHPMKPMF].checkPointTarget;
            if (currentLevelData.checkPoints[OINDHPMKPMF].isTargetIndicatorRed)
            {
                // A red indicator is used for checkpoints flagged as red targets; all others get a
                // green indicator.
                LJBAKIAOBDP.hudTargetIndicator.assignedColor = new Color(0.75f, 0.15f, 0.15f, 0.9f);
            }
            else
            {
                LJBAKIAOBDP.hudTargetIndicator.assignedColor = new Color(0.14901961f, 0.9137255f, 0.14901961f, 0.9f);
            }
        }
    }

    void Awake()
    {      
        // Static game state is cleared before this instance registers itself as the manager, so
        // nothing from a previous mission carries over.
        GameManager.CleraGameStaticContent();
        manager = this;

        LALDCDIJMID = GameManager.isMultiplayerGame;
        if (LALDCDIJMID)
        {
            BDHBJCALBGJ = false;
            GDAECMBJILB = MultiplayerManager.manager;         
            FDKMOJGEMPI = PlayerConnectionStates.WaitingForMorePlayers;
            MultiplayerManager.manager.UpdateLevelLoadedPlayerCustomProperty(true);
            // GetInt returns 0 for a missing key, so the first multiplayer game stores 1.
            PlayerPrefs.SetInt("MPGameCount", PlayerPrefs.GetInt("MPGameCount") + 1);
            PlayerPrefs.Save();          
            // Multiplayer returns here, so none of the fleet, level-data or spawning steps below
            // run on this path.
            return;
        }
        else
        {
            GDAECMBJILB = MultiplayerManager.manager;
            BDHBJCALBGJ = PlayerPrefs.GetInt("InformMPGameDuringSP") == 1;
            // The first single-player game stores 0 and later games add 1, so this count is always
            // one lower than the number of games played.
            if (!PlayerPrefs.HasKey("SPGameCount"))
            {
                PlayerPrefs.SetInt("SPGameCount", 0);
                PlayerPrefs.Save();
            } else
            {
                PlayerPrefs.SetInt("SPGameCount", PlayerPrefs.GetInt("SPGameCount") + 1);
                PlayerPrefs.Save();
            }
        }

        // Cache and assign
        if (playerVessels == null)
        {
            playerVessels = new List<NavalVesselControl>();
        }
        else
        {
            playerVessels.Clear();
        }

        if (enemyVessels == null)
        {
            enemyVessels = new List<NavalVesselControl>();
        }
        else
        {
            enemyVessels.Clear();
        }

        // Remaining code in Awake() is designed to sort out inputs between
        // Unity editor and build environments.

        if (MainMenuManager.localPlayerData != null)
        {
            DCLGMKFOMCL = MainMenuManager.localPlayerData;                          

            vesselDataForLevel = DCLGMKFOMCL.playerFleetForLevel;
            levelType = DCLGMKFOMCL.currentlyPlayingLevel.levelType;
            levelIndex = DCLGMKFOMCL.currentlyPlayingLevel.variant;

            if (levelType != LevelType.StoryMission)
            {
                // Non-story variants are treated as one-based and become zero-based indices into
                // the mission arrays; for example, variant 3 selects element 2. Story missions
                // keep the variant and match it against storyMissionIds instead.
                levelIndex--;
            }

            // Presently, done irrespective of whether in editor mode or not.
            if (PluginManager.manager)
            {
                PluginManager.manager.LogLevel("LevelStart", DCLGMKFOMCL.currentlyPlayingLevel);
            }
        }

        DFOEFAJKOGG = false;
        IIPNCDCEGCG = true;
        AKEGDKELHEF = true;
        DKAOCHOLNJK = true;
        HNIPAIKEBGJ = true;
        MBPAEANCMNH = true;

        if (levelType == LevelType.StoryMission)
        {
            // Story missions replace the player's chosen fleet with a fixed one. The order of
            // entries matters because entry i spawns at playerFleetLocations[i].
            if (levelIndex == 1 || levelIndex == 2 || levelIndex == 3 || levelIndex == 4 || levelIndex == 9 || levelIndex == 14)
            {
                vesselDataForLevel = new List<VesselData>();
                VesselData flowerClassData = new VesselData(VesselClass.FlowerClass, 100);
                vesselDataForLevel.Add(flowerClassData);
            }
            else if (levelIndex == 5 || levelIndex == 7 || levelIndex == 11)
            {
                vesselDataForLevel = new List<VesselData>();
                VesselData tenchClassData = new VesselData(VesselClass.TenchClass, 100);
                VesselData flowerClassData = new VesselData(VesselClass.FlowerClass, 100);
                vesselDataForLevel.Add(tenchClassData);
                vesselDataForLevel.Add(flowerClassData);
            } else if (levelIndex == 6 || levelIndex == 8)
            {
                vesselDataForLevel = new List<VesselData>();
                VesselData flowerClassData = new VesselData(VesselClass.FlowerClass, 100);
                VesselData tenchClassData = new VesselData(VesselClass.TenchClass, 100);
                vesselDataForLevel.Add(flowerClassData);
                vesselDataForLevel.Add(tenchClassData);
            } else if (levelIndex == 10 || levelIndex == 13)
            {
                vesselDataForLevel = new List<VesselData>();
                VesselData tenchClassData = new VesselData(VesselClass.TenchClass, 100);
                vesselDataForLevel.Add(tenchClassData);
            } else if (levelIndex == 12)
            {
                vesselDataForLevel = new List<VesselData>();
                VesselData flowerClassData = new VesselData(VesselClass.FlowerClass, 100);
                VesselData tenchClassData = new VesselData(VesselClass.TenchClass, 100);
                // The health of -1 is not applied, because only positive health values overwrite
                // the spawned vessel's health.
                VesselData britannicClassData = new VesselData(VesselClass.BritannicClass, -1);
                vesselDataForLevel.Add(flowerClassData);
                vesselDataForLevel.Add(tenchClassData);
                vesselDataForLevel.Add(britannicClassData);
            } else if (levelIndex == 16)
            {
                // Any Oberon is taken to be in slot 1. Swapping the first two entries puts it in
                // slot 0, so it spawns at the first fleet location; a fleet of one stays as it is.
                if (vesselDataForLevel.Count > 1 && vesselDataForLevel[0].vesselClass != VesselClass.OberonClass)
                {
                    VesselData oberonData = vesselDataForLevel[0];
                    vesselDataForLevel[0] = vesselDataForLevel[1];
                    vesselDataForLevel[1] = oberonData;
                }
            }
        }

        switch (levelType)
        {
            case LevelType.ConquerStrategicLocation:
                currentLevelData = mainConquestMissions[levelIndex];
                break;
            case LevelType.DefendStrategicLocation:
                currentLevelData = mainDefenceMissions[levelIndex];
                break;
            case LevelType.ConquerOilWellLocation:
                currentLevelData = oilWellConquestMissions[levelIndex];
                break;
            case LevelType.DefendOilWellLocation:
                currentLevelData = oilWellDefendMissions[levelIndex];
                break;
            case LevelType.ConvoyAmbush:
                currentLevelData = convoyAmbushMissions[levelIndex];
                break;
            case LevelType.ConvoyEscort:
                currentLevelData = convoyEscortMissions[levelIndex];
                break;
            case LevelType.TreasureHuntMission:
                currentLevelData = treasureHuntMissions[levelIndex];
                break;
            case LevelType.BreakOutMission:
                currentLevelData = falseFlagMissions[levelIndex];
                break;
            
            case LevelType.StoryMission:
                // If no id in storyMissionIds matches, currentLevelData keeps whatever value it
                // already had.
                for (CFDNICFHGHL = 0; CFDNICFHGHL < storyMissionIds.Length; CFDNICFHGHL++)
                {
                    if (levelIndex == storyMissionIds[CFDNICFHGHL])
                    {
                        currentLevelData = storyMissions[CFDNICFHGHL];
                        break;
                    }                   
                }
                break;
        }
        Utility.ActivateGameObject(currentLevelData.transform.gameObject, true);

        // These two lists are parallel. GIBNCIIIFMM[j] is the vessel class whose loaded prefab is
        // PHFINIBEGCF[j], so each class is loaded from Resources only once per Awake. The player
        // and enemy loops share this cache.
        PHFINIBEGCF = new List<GameObject>();
        GIBNCIIIFMM = new List<VesselClass>();

        enemyVesselClasses = currentLevelData.enemyFleetVesselClasses;

        var length = vesselDataForLevel.Count;
        for (CFDNICFHGHL = 0; CFDNICFHGHL < length; CFDNICFHGHL++)
        {
            GameObject vesselPrefab = null;
            for (int j = 0, iCount = GIBNCIIIFMM.Count; j < iCount; j++)
            {
                if (GIBNCIIIFMM[j] == vesselDataForLevel[CFDNICFHGHL].vesselClass)
                {
                    vesselPrefab = PHFINIBEGCF[j];
                    break;
                }
            }

            if (vesselPrefab == null)
            {
                if (IsSubmarineClass(vesselDataForLevel[CFDNICFHGHL].vesselClass))
                {
                    // The resource path comes from the enum name, for example
                    // "Submarines/Submarine_TenchClass" or "Ships/Ship_FlowerClass". Renaming an
                    // enum member breaks the load.
                    vesselPrefab = Resources.Load<GameObject>("Submarines/Submarine_" + vesselDataForLevel[CFDNICFHGHL].vesselClass.ToString());
                }
                else
                {
                    vesselPrefab = Resources.Load<GameObject>("Ships/Ship_" + vesselDataForLevel[CFDNICFHGHL].vesselClass.ToString());
                }
                PHFINIBEGCF.Add(vesselPrefab);
                GIBNCIIIFMM.Add(vesselDataForLevel[CFDNICFHGHL].vesselClass);
            }

            // Instantiate the prefabs from cached assets
            var current = currentLevelData.playerFleetLocations[CFDNICFHGHL];

            var vesselGameObj = Instantiate(vesselPrefab, current.position, current.rotation);
            var vessel = vesselGameObj.GetComponent<NavalVesselControl>();
            playerVessels.Add(vessel);
            vessel.SnapToVesselDepth(current.position.y);

            vessel.allegiance = AllegianceOption.PlayerAllegiance;
            vessel.navalVesselData = vesselDataForLevel[CFDNICFHGHL];
            // A zero or negative health leaves the prefab's own starting health in place.
            if (vesselDataForLevel[CFDNICFHGHL].vesselHealth > 0f)
            {
                vessel.currentHealth = vesselDataForLevel[CFDNICFHGHL].vesselHealth;
            }
            
            vessel.creationPoint = current;
        }

        if (levelType == LevelType.ConvoyEscort)
        {
            var britannicVesselPrefab = Resources.Load<GameObject>("Ships/Ship_" + VesselClass.BritannicClass.ToString());
            var transfor = currentLevelData.gameObject.transform.FindChild("ConvoyEscortLocation").transform;
            var britannicGameObj = Instantiate(britannicVesselPrefab, transfor.position, transfor.rotation);
            var britannic = britannicGameObj.GetComponent<NavalVesselControl>();
            // The escorted Britannic is added after the fleet, so it is always the last entry in
            // playerVessels. It gets no navalVesselData.
            playerVessels.Add(britannic);
            britannic.SnapToVesselDepth(transfor.position.y);
            britannic.allegiance = AllegianceOption.PlayerAllegiance;
            britannic.creationPoint = transfor;
        }

        // enemyFleetLocations is indexed in parallel with enemyFleetVesselClasses and needs at
        // least as many entries.
        for (CFDNICFHGHL = 0; CFDNICFHGHL < currentLevelData.enemyFleetVesselClasses.Length; CFDNICFHGHL++)
        {
            GameObject vesselPrefab = null;
            for (int j = 0, iCount = GIBNCIIIFMM.Count; j < iCount; j++)
            {
                if (GIBNCIIIFMM[j] == enemyVesselClasses[CFDNICFHGHL])
                {
                    vesselPrefab = PHFINIBEGCF[j];
                    break;
                }
            }


            if (vesselPrefab == null)
            {
                if (IsSubmarineClass(enemyVesselClasses[CFDNICFHGHL]))
                {
                    vesselPrefab = Resources.Load<GameObject>("Submarines/Submarine_" + enemyVesselClasses[CFDNICFHGHL].ToString());
                }
                else
                {
                    vesselPrefab = Resources.Load<GameObject>("Ships/Ship_" + enemyVesselClasses[CFDNICFHGHL].ToString());
                }
                PHFINIBEGCF.Add(vesselPrefab);
                GIBNCIIIFMM.Add(enemyVesselClasses[CFDNICFHGHL]);
            }

            var vesselGameObj = Instantiate(vesselPrefab, currentLevelData.enemyFleetLocations[CFDNICFHGHL].position, currentLevelData.enemyFleetLocations[CFDNICFHGHL].rotation);
            var vessel = vesselGameObj.GetComponent<NavalVesselControl>();
            vessel.SnapToVesselDepth(currentLevelData.enemyFleetLocations[CFDNICFHGHL].position.y);

            vessel.creationPoint = currentLevelData.enemyFleetLocations[CFDNICFHGHL];
            enemyVessels.Add(vessel);
        }     

        // This runs after every vessel is spawned and before the strategic location is set up from
        // the enemy list.
        currentLevelData.CorrectDataIfWrong();

        UpdateEnemiesForEscort(currentLevelData, enemyVessels);
        Update_HUD_Layout_Target_Indicator();
        // A full collection is forced once loading is done, which frees the temporary lists and
        // load garbage before play starts.
        System.GC.Collect();
    }
}
