/*
 * Runs the per-frame flow of a level, in single-player or in a networked Photon room. Update takes
 * one of two paths, chosen by isRoomSet. The multiplayer path moves battleState from joining,
 * through vessel selection, to play, then checks four end-of-match checkpoints every frame. The
 * single-player path calls the level, proximity, checkpoint and info updates in a fixed order.
 * Helpers set up AI roles for each level type before start, track whether the oil-well ring is
 * growing, and save multiplayer data. The gameOverSubmitted flag keeps the failure and completion
 * calls into GameManager from repeating once one of them succeeds.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
public partial class GamePlayManager : MonoBehaviour {
	
	/// <summary>
	/// levelIndex also picks the story branch in AiActivationBeforeGameStart, where only indices 5,
	/// 6, 7, 11 and 12 get extra setup.
	/// </summary>
	[Header("Testing Parameters")]
	public LevelType levelType;
	public int levelIndex;
	[SerializeField]
	public List<VesselData> vesselDataForLevel;
	
	private List<GameObject> extraPlayerGameObjects;
	private List<NavyBoatClass> classesForLevel;
	/// <summary>
	/// CheckPlayerDestroyed and AiActivationBeforeGameStart use this field as their loop counter,
	/// so those loops overwrite its value.
	/// </summary>
	private int numberOfSurfaceShipsDeployedToStart;

	private int indexOfPlayerSelectingVesselClass;
	private int numberOfPlayersInRoom;
	/// <summary>
	/// Set only after GameManager.LevelFailed or LevelCompleted returns true. While it is false,
	/// the end checks run again on every call.
	/// </summary>
	private bool gameOverSubmitted;
	
	[Header("Area Missions")]
	public int[] storyMissionIds;
	
	public LevelData[] storyMissions;
	public LevelData[] mainConquestMissions;
	public LevelData[] mainDefenceMissions;
	public LevelData[] oilWellConquestMissions;
	public LevelData[] oilWellDefendMissions;
	public LevelData[] convoyEscortMissions;
	public LevelData[] convoyAmbushMissions;
	public LevelData[] treasureHuntMissions;
	public LevelData[] falseFlagMissions;
	
	[Header("Multiplayer")]
	public Transform[] twoPlayerSpawnLocations;
	public Transform[] fourPlayerSpawnLocations;
	public Transform[] sixPlayerSpawnLocations;
	public Transform[] eightPlayerSpawnLocations;
	public Transform multiplayerOilWellTransform;
	public Transform multiplayerWaitingCameraTransform;
	private Transform[] possibleSpawnLocations;
	/// <summary>
	/// Its position and forward axis define the capsule that Update tests before respawning the
	/// local player.
	/// </summary>
	private Transform levelSpawnPointsTransform;
	//these vars are used for the oil well ring
	public GameObject oilWellRing;
	public Transform oilWellRingTransform;
	
	[Header("Multiplayer CheckPoints")]
	public CheckPoint mpLevelStartCP;
	public CheckPoint mpOilWellControlTakenCP;
	public CheckPoint mpOilWellControlEnemyTakenCP;
	public CheckPoint mpOilWellControlLostCP;
	public CheckPoint mpOilWellControlEnemyLostCP;
	public CheckPoint mpOilWellControlVictoryCP;
	public CheckPoint mpOilWellControlDefeatCP;
	public CheckPoint mpVictoryByEnemyFleetSunkCP;
	public CheckPoint mpDefeatByFleetSunkCP;
	public CheckPoint infoEnemyClosingIn;
	//info checkpoints
	//player fled the fight theater CheckPoint
	public CheckPoint playerFledBattleFieldCP;

	[Header("Static Gameplay Manager Parameters")]
	public NavyBoatClass[] playerVesselClasses;
	public NavyBoatClass[] enemyVesselClasses;
	
	//static instance for global access
	public static GamePlayManager manager;

	//reference to game manager to access ui functionalities
	private GameManager gameManager;
	//reference to camera control to access functions
	private CameraControl camControl;
	//reference to multiplayer manager
	private MultiplayerManager mpManager;
	//reference to current level data
	[HideInInspector]
	public LevelData currentLevelData;
	//list of player's vessels for the current level
	[HideInInspector]
	public List<NavalVesselControl> playerVessels;
	//list of enemy's vessels for the current level
	[HideInInspector]
	public List<NavalVesselControl> enemyVessels;

	/// <summary>
	/// Switches Update between the multiplayer and single-player paths. When it is set,
	/// CheckPlayerDestroyed returns at once.
	/// </summary>
	bool isRoomSet = false;
	float infoEnemyClosingInStartTime = 0f;
	CheckPoint secondPriority;

	PlayerData pdata { get { return playerData; } set { playerData = value; } } // the same field as playerData (GamePlayManager.MultiplayerDeploy.cs)
	VesselData vdata;
	
	NavalVesselControl convoyVessel;

	/// <summary>
	/// Update has branches for JoinRoom, FirstVesselSelection and GameBegan, and it sets GameOver
	/// itself. SecondVesselSelection and Leave get no per-frame handling here.
	/// </summary>
	enum MultiplayerBattleState {JoinRoom, FirstVesselSelection, SecondVesselSelection, GameBegan, GameOver, Leave};
	MultiplayerBattleState battleState;

	byte[] subMissileTargetPositions;
	bool refreshJoinedPlayerNames;
	bool shipDeployed;
	bool subDeployed;
	bool levelStartShown;
	/// <summary>
	/// lastOilWellRadius and growthDirection are kept only by UpdateGrowthDirection and read back
	/// through OilWellControlGrowthDirection.
	/// </summary>
	float lastOilWellRadius;
	int growthDirection;


	const string isLevelLoaded = "isLevelLoaded";
	float SubAimingTimer;
	int playerNumberForNoTeam;
	float scrollForWP;
	bool showChatInfo;
	bool isRoomLocked_;
	PunTeams.Team teamsTemp;
	PunTeams.Team teamsTemp2;
	bool spectatorModeShown;
	bool multiplayerPromptEnabled;
	float lastUpdateRemoteSent;

	bool instructionForSteering1 = true;
	bool instructionForSteering2 = true;
	bool instructionForSteering3 = true;
	bool instructionForSubAttack = true;
	bool instructionForShipTypeChange = true;
	bool instructionForShipAttack = true;
	bool instructionForShipControl = true;
	bool instructionForShipThrottle = true;
	bool instructionForShipWeapons = true;
	bool instructionForDeployedShipControl = true;
	/// <summary>
	/// Starts true, so the first Update makes the terrain scene the active scene, once.
	/// </summary>
	bool setActiveSceneNextFrame = true;
	// The other parts use obfuscated or reworded names for private members declared in this file
	// and in GamePlayManager.MultiplayerDeploy.cs; each line points such a name at its declared twin.
	PlayerData DCLGMKFOMCL { get { return playerData; } set { playerData = value; } }
	GameManager LJBAKIAOBDP { get { return gameManager; } set { gameManager = value; } }
	MultiplayerManager GDAECMBJILB { get { return mpManager; } set { mpManager = value; } }
	MultiplayerManager multiplayerManager { get { return mpManager; } set { mpManager = value; } }
	CameraControl CEKFGHHPAOD { get { return camControl; } set { camControl = value; } }
	CameraControl playerCamController { get { return camControl; } set { camControl = value; } }
	float KGPOOKMNKEG { get { return lastOilWellRadius; } set { lastOilWellRadius = value; } }
	int JHOIODNIKGD { get { return growthDirection; } set { growthDirection = value; } }
	PunTeams.Team KMBBIGAEDDH { get { return teamsTemp; } set { teamsTemp = value; } }
	PunTeams.Team OFGICLLALBH { get { return teamsTemp2; } set { teamsTemp2 = value; } }
	Transform DKNAHPCFCFI { get { return navalVesselSpawningPoint; } set { navalVesselSpawningPoint = value; } }
	PCHMHNOAFJK FDKMOJGEMPI { get { return multiplayerPhase; } set { multiplayerPhase = value; } }
	Transform[] AAMDBBGMNGB { get { return possibleSpawnLocations; } set { possibleSpawnLocations = value; } }
	Transform[] allVesselTransforms { get { return possibleSpawnLocations; } set { possibleSpawnLocations = value; } }
	bool BDHBJCALBGJ { get { return multiplayerPromptEnabled; } set { multiplayerPromptEnabled = value; } }
	bool isFirstPlay { get { return multiplayerPromptEnabled; } set { multiplayerPromptEnabled = value; } }
	float HKCPKOHFCHK { get { return lastUpdateRemoteSent; } set { lastUpdateRemoteSent = value; } }
	float lastMpCheckTime { get { return lastUpdateRemoteSent; } set { lastUpdateRemoteSent = value; } }
	bool NOJHAHDEPCO { get { return subDeployed; } set { subDeployed = value; } }
	bool CPEPCMPAMPF { get { return shipDeployed; } set { shipDeployed = value; } }
	bool LALDCDIJMID { get { return isRoomSet; } set { isRoomSet = value; } }
	bool isMultiplayerPlay { get { return isRoomSet; } set { isRoomSet = value; } }
	NavalVesselControl BMALEJNMMBO { get { return convoyVessel; } set { convoyVessel = value; } }
	NavalVesselControl ithakiEscortVessel { get { return convoyVessel; } set { convoyVessel = value; } }
	VesselData currentlyPlayingVessel { get { return vdata; } set { vdata = value; } }
	byte[] JKHHLPHIKML { get { return subMissileTargetPositions; } set { subMissileTargetPositions = value; } }
	/// <summary>
	/// These two methods just forward, to PostToHistory and to SavePlayerData.
	/// </summary>
	void DIIBLCBODGE(GameLevelData level) { PostToHistory(level); }
	void PDCAOCIIOBJ() { SavePlayerData(); }
	void EMOCNFGMKPI() { BroadcastMpOilWellControlEnemyTakenCP(); }
	void FNFBALKHCEL() { DeclareMpOilWellControlLostCP(); }
	void HILAFIKEAGJ() { DeclareMpOilWellControlEnemyLostCP(); }
	/// <summary>
	/// All four of these run MakeOilWellChange, so calling any of them has the same effect.
	/// </summary>
	void PNOMKELMHHI() { MakeOilWellChange(); }
	void LOLDAEMHHBH() { MakeOilWellChange(); }
	void StartBonusLevelTimer() { MakeOilWellChange(); }
	void UpdateCheckPointMarker() { MakeOilWellChange(); }

	public void ShowOilWellAvailabilitySelectionWarning()
	{
		gameManager.ShowNotification(mpOilWellControlTakenCP);

	}

	public void BroadcastDefeatByFleetSunk()
	{
		// Sends event 1 with argument -1 through the multiplayer manager. The receiving side
		// decides what these values mean.
		mpManager.BroadcastEvent(1, -1);
	}

	/// <summary>
	/// Pairs the enemy at position i with entry i of each per-enemy array in the level data. Every
	/// array is optional and may be shorter than the list; a missing entry leaves that vessel's
	/// value as it was. For example, with three enemies and two allegiances, the third enemy keeps
	/// its own allegiance.
	/// </summary>
	void UpdateEnemiesForEscort(LevelData _LevelData, List<NavalVesselControl> _EnemiesControls)
	{
		int length = _EnemiesControls.Count;
		for(int i=0 ; i<length ; i++)
		{
			if(_LevelData.enemyVesselPatrolPaths!=null && i < _LevelData.enemyVesselPatrolPaths.Length && _LevelData.enemyVesselPatrolPaths[i]!=null)
			{
				_EnemiesControls[i].patrolPath = _LevelData.enemyVesselPatrolPaths[i];
			}
			if(_LevelData.enemyVesselAllegiances!=null && i < _LevelData.enemyVesselAllegiances.Length)
			{
				_EnemiesControls[i].allegiance = _LevelData.enemyVesselAllegiances[i];
			}
			if(_LevelData.enemyVesselStances!=null && i < _LevelData.enemyVesselStances.Length)
			{
				_EnemiesControls[i].vesselStance = _LevelData.enemyVesselStances[i];
			}
			// Only an explicit false turns the vessel's GameObject off. A true entry does not turn
			// an inactive one on.
			if(_LevelData.enemyVesselStartingStates!=null && i < _LevelData.enemyVesselStartingStates.Length && !_LevelData.enemyVesselStartingStates[i])
			{
				_EnemiesControls[i].gameObject.SetActive(false);
			}
			// Wait times are applied only when the level's hasWaitTimes flag is set, even if the
			// array holds entries.
			if(_LevelData.hasWaitTimes && _LevelData.waitBeforePatrolTimes!=null &&  i < _LevelData.waitBeforePatrolTimes.Length )
			{
				_EnemiesControls[i].UpdatePatrollingWaitTime(_LevelData.waitBeforePatrolTimes[i]);
			}
		}
	}
	#region Oil Well
	public void BroadcastMpOilWellControlLostCP()
	{
		// Event 3 with argument 2 goes through the same broadcast channel as the fleet-sunk
		// defeat.
		mpManager.BroadcastEvent(3, 2);
	}	

	public PunTeams.Team GetLocalPlayerTeam()
	{
		return teamsTemp;
	}
	/// <summary>
	/// This checkpoint comes to this player when the oil well is lost to enemy control
	/// </summary>
	public void DeclareMpOilWellControlEnemyLostCP()
	{
		gameManager.ShowNotification(mpOilWellControlEnemyLostCP);
	}

	public int OilWellControlGrowthDirection()
	{
		//0 - no change
		//1 - growing
		//-1 - decreasing
		return growthDirection;
	}
	/// <summary>
	/// Compares the new radius with the last one using exact float equality, so any change at all
	/// counts. Example: last 10, new 12 gives 1 and stores 12. Calling again with 12 gives 0.
	/// </summary>
	public void UpdateGrowthDirection(float newRadius)
	{
		if(newRadius==lastOilWellRadius)
		{
			growthDirection = 0;
		}
		else if(newRadius>lastOilWellRadius)
		{
			growthDirection = 1;
		}
		else if(newRadius<lastOilWellRadius)
		{
			growthDirection = -1;
		}
		lastOilWellRadius = newRadius;

	}
	#endregion
	/// <summary>
	/// Single-player only. The loop returns as soon as one vessel is non-null and not broken apart.
	/// Failure is reached only when every entry is null or broken apart, and also when the list is
	/// empty.
	/// </summary>
	void CheckPlayerDestroyed()
	{
		if(isRoomSet) return;

		int playerLength = playerVessels.Count;
		for(numberOfSurfaceShipsDeployedToStart=0;numberOfSurfaceShipsDeployedToStart<playerLength;numberOfSurfaceShipsDeployedToStart++)
		{
			if(playerVessels[numberOfSurfaceShipsDeployedToStart]!=null && !playerVessels[numberOfSurfaceShipsDeployedToStart].brokenApart)
			{
				return;
			}
		}
		// The analytics event is sent and the flag set only if LevelFailed returns true. Otherwise
		// the next call tries again.
		if(!gameOverSubmitted && gameManager.LevelFailed())
		{
			if(PluginManager.manager)
			{
				PluginManager.manager.RecordGoogleAnalyticsEvent("LastGoogleUpdate_", pdata.currentlyPlayingLevel);
			}
			gameOverSubmitted = true;
		}
	}

	/// <summary>
	/// Changes the given checkpoint in place, turning it into a delayed full-screen message of the
	/// NAmongMVesselsDead type with a 139 wait time. Any other user of the same checkpoint sees
	/// these changes.
	/// </summary>
	void SetTimerForInfo(CheckPoint _CheckPoint)//will show the info after some time
	{
		_CheckPoint.checkPointType = CheckPointType.NAmongMVesselsDead;
		_CheckPoint.hasWaitTime = true;
		
		_CheckPoint.waitTime = 139;
		
		_CheckPoint.messageType = MessageType.FullScreenMessage;
		
	}

	#region Multiplayer PUN call backs

	public void SaveMultiplayerPlayerData()
	{
		// When a PluginManager exists, saving is left to it. Otherwise the data is written to a
		// local file.
		if(PluginManager.manager)
		{
			PluginManager.manager.SavePlayerMultiplayerData();
		}
		else
		{
			BinaryFormatter bf = new BinaryFormatter();
			// File.Create replaces any existing file at this path, so each save overwrites the
			// previous one completely.
			FileStream file = File.Create(Application.persistentDataPath + "/PlayerDataMultiplayerInfo.dat");
			bf.Serialize(file, DataManager.instance.mpData);
			file.Close();
		}
		
		
	}

	/// <summary>
	/// Assigns AI roles by level type before play starts. It first makes the first player vessel
	/// the current vessel, when there is one. The TreasureHuntMission branch relies on that
	/// assignment.
	/// </summary>
	void AiActivationBeforeGameStart()
	{
		int enemyLength = enemyVessels.Count;
		int playerLength = playerVessels.Count;
		if(playerVessels.Count > 0)
		{
			NavalVesselControl.currentNavalVessel = playerVessels[0];
		}
		switch(currentLevelData.levelType)
		{
			
			
		case LevelType.ConvoyAmbush:
			
			// In ConvoyAmbush the first enemy is the convoy: checkpoint 0 points a red indicator
			// at it, and every other enemy escorts it.
			currentLevelData.checkPoints[0].hasCheckPointTarget = true;
			currentLevelData.checkPoints[0].isTargetIndicatorRed = true;
			currentLevelData.checkPoints[0].checkPointTarget = enemyVessels[0].thisTransform;
			// A convoyHealth of 0 means the vessel keeps its own health values.
			if(currentLevelData.convoyHealth != 0)
			{
				enemyVessels[0].currentHealth = currentLevelData.convoyHealth;
				enemyVessels[0].health = currentLevelData.convoyHealth;
			}
			//only the convoy ship's dead needs to be destroyed for completing checkpoint
			for(numberOfSurfaceShipsDeployedToStart=1;numberOfSurfaceShipsDeployedToStart<enemyLength;numberOfSurfaceShipsDeployedToStart++)
			{
				enemyVessels[numberOfSurfaceShipsDeployedToStart].SetForEscorting(enemyVessels[0]);
			}
			
			break;
		case LevelType.ConvoyEscort:
			
			// In ConvoyEscort the last player vessel is the convoy and every earlier one escorts
			// it. For example, with four player vessels, index 3 is the convoy and indices 0 to 2
			// escort it.
			convoyVessel = playerVessels[playerVessels.Count-1];
			convoyVessel.allegiance = PlayerControl.PlayerProtectionAllegiance;
			convoyVessel.vesselStance = VesselStance.IgnoreAll;
			convoyVessel.maxSpeedSurfaced = 15;
			
			// The level's GameObject needs a direct child named EscortPath that carries a
			// PatrolPath.
			convoyVessel.patrolPath = currentLevelData.gameObject.transform.FindChild("EscortPath").GetComponent<PatrolPath>();
			if(currentLevelData.convoyHealth != 0)
			{
				convoyVessel.currentHealth = currentLevelData.convoyHealth;
				convoyVessel.health = currentLevelData.convoyHealth;
			}
			//For checkpoints, We need the convoy ship's dead for failing the checkpoint
			for(numberOfSurfaceShipsDeployedToStart=0;numberOfSurfaceShipsDeployedToStart<playerLength-1;numberOfSurfaceShipsDeployedToStart++)
			{
				playerVessels[numberOfSurfaceShipsDeployedToStart].SetForEscorting(convoyVessel);
			}
			
			break;
			
		case LevelType.TreasureHuntMission:
			Vector3 localPosition = NavalVesselControl.currentNavalVessel.thisTransform.position;
			// Keeps the vessel's height at or below submergedDepth - 1. For example, y = 5 with
			// submergedDepth = 3 becomes y = 2, and a lower y is left unchanged.
			NavalVesselControl.currentNavalVessel.thisTransform.position = new Vector3(localPosition.x, Mathf.Min(localPosition.y, NavalVesselControl.currentNavalVessel.submergedDepth-1), localPosition.z);//to resolve spawned below map
			break;
		case LevelType.StoryMission:
			// Story levels 5, 6 and 7 make the second player vessel a protected vessel that
			// ignores all. They need at least two player vessels.
			if (levelIndex == 5)
			{
				playerVessels[1].vesselStance = VesselStance.IgnoreAll;
				playerVessels[1].allegiance = PlayerControl.PlayerProtectionAllegiance;
			}
			else if(levelIndex == 6)
			{
				playerVessels[1].vesselStance = VesselStance.IgnoreAll;
				playerVessels[1].allegiance = PlayerControl.PlayerProtectionAllegiance;
			}
			else if(levelIndex == 7)
			{
				playerVessels[1].vesselStance = VesselStance.IgnoreAll;
				playerVessels[1].allegiance = PlayerControl.PlayerProtectionAllegiance;
			}
			else if(levelIndex == 11)
			{
				// Story level 11 repeats the ConvoyAmbush targeting and escort setup, without the
				// convoyHealth override.
				currentLevelData.checkPoints[0].hasCheckPointTarget = true;
				currentLevelData.checkPoints[0].isTargetIndicatorRed = true;
				currentLevelData.checkPoints[0].checkPointTarget = enemyVessels[0].thisTransform;
				//only the convoy ship's dead needs to be destroyed for completing checkpoint
				for(numberOfSurfaceShipsDeployedToStart=1;numberOfSurfaceShipsDeployedToStart<enemyLength;numberOfSurfaceShipsDeployedToStart++)
				{
					enemyVessels[numberOfSurfaceShipsDeployedToStart].SetForEscorting(enemyVessels[0]);
				}
			}
			else if(levelIndex == 12)
			{
				
				// Story level 12 repeats the ConvoyEscort setup for the last player vessel,
				// without the convoyHealth override.
				NavalVesselControl topPriorityVessel = playerVessels[playerVessels.Count-1];
				topPriorityVessel.allegiance = PlayerControl.PlayerProtectionAllegiance;
				topPriorityVessel.maxSpeedSurfaced = 15;
				
				topPriorityVessel.vesselStance = VesselStance.IgnoreAll;
				topPriorityVessel.patrolPath = currentLevelData.gameObject.transform.FindChild("EscortPath").GetComponent<PatrolPath>();
				
				//priority vessel's dead needs to be destroyed
				for(numberOfSurfaceShipsDeployedToStart=0;numberOfSurfaceShipsDeployedToStart<playerLength-1;numberOfSurfaceShipsDeployedToStart++)
				{
					playerVessels[numberOfSurfaceShipsDeployedToStart].SetForEscorting(topPriorityVessel);
				}
			}
			break;
		}
	}

	public void ShowOilWellControlEnemyLostEvent()	//This is Oil Well Control Enemy Lost Event
	{
		// Shows the same notification as DeclareMpOilWellControlEnemyLostCP.
		gameManager.ShowNotification(mpOilWellControlEnemyLostCP);
	}
		
	#endregion
	#region Unity CallBacks
	void Update()
	{
		if(setActiveSceneNextFrame)
		{
			setActiveSceneNextFrame = false;
			UnityEngine.SceneManagement.SceneManager.SetActiveScene(UnityEngine.SceneManagement.SceneManager.GetSceneByName(TerrainManager.manager.sceneName));
		}
		if(isRoomSet)
		{
			// Outside a room the whole multiplayer branch is skipped, including the ring update
			// and the end-checkpoint validation.
			if(!PhotonNetwork.inRoom) return;

			if(battleState == MultiplayerBattleState.JoinRoom)
			{
				//room is full and everyone has loaded the level
				if(PhotonNetwork.isMasterClient && PhotonNetwork.room.playerCount == PhotonNetwork.room.maxPlayers && MultiplayerManager.manager.GetNumberOfPlayersWhoHadLoadedLevel() == PhotonNetwork.room.maxPlayers)
				{
					PhotonNetwork.room.open = false;
					PhotonNetwork.room.visible = false;
					BeginVesselSelection();
				}
				// refreshJoinedPlayerNames is passed once and then cleared, so a requested full
				// refresh applies to a single frame.
				gameManager.UpdatePlayerNamesWhoJoined(PhotonNetwork.playerList, PhotonNetwork.room.maxPlayers, refreshJoinedPlayerNames);
				refreshJoinedPlayerNames = false;
				if(PhotonNetwork.isMasterClient)
				{
					GameManager.manager.UpdateMPGameType(PhotonNetwork.room.maxPlayers, PhotonNetwork.room.playerCount);
					if(gameManager.clientNoteText.enabled)
					{
						gameManager.clientNoteText.enabled = false;
					}
				}
				else if(!gameManager.clientNoteText.enabled)
				{
					gameManager.clientNoteText.enabled = true;
					if(PhotonNetwork.room.maxPlayers == 6)
					{
						gameManager.clientNoteText.text = "NOTE : THE HOST WILL HAVE THE CONTROL TO START A 2 vs 2 GAME";
					}
					else if(PhotonNetwork.room.maxPlayers == 4)
					{
						gameManager.clientNoteText.text = "NOTE : THE HOST WILL HAVE THE CONTROL TO START A 1 vs 1 GAME";
					}
				}
			}
			else if(battleState == MultiplayerBattleState.FirstVesselSelection)
			{
				if(PhotonNetwork.isMasterClient)
				{
					MasterClientUpdate();
				}
			}
			else if(battleState == MultiplayerBattleState.GameBegan)
			{
				//respawn with the remaining vessel when the spawn point is clear
				if(NavalVesselControl.currentNavalVessel!=null && NavalVesselControl.currentNavalVessel.destroyed && !Physics.CheckCapsule(levelSpawnPointsTransform.position - levelSpawnPointsTransform.forward*65, levelSpawnPointsTransform.position + levelSpawnPointsTransform.forward*65, 10))
				{
					if(shipDeployed && !subDeployed)
					{
						DeployMPSub();
					}
					if(subDeployed && !shipDeployed)
					{
						DeployMPShip();
					}
				}
				//both vessels used up, switch to spectator mode
				if(NavalVesselControl.currentNavalVessel!=null && NavalVesselControl.currentNavalVessel.destroyed && shipDeployed && subDeployed && !spectatorModeShown)
				{
					spectatorModeShown = true;
					gameManager.ToggleTutorialObjects(new int[]{1, 2, 4, 5, 6, 7, 8, 9, 10, 11, 12, 15}, false);
					UIUtilities.SetActive(gameManager.spectatorModeInfo, true);
					gameManager.spectatorModeTapToSwitchText.enabled = true;
					gameManager.spectatorModeOwnerViewText.enabled = false;
				}
				if(PhotonNetwork.isMasterClient)
				{
					MasterClientUpdate();
				}
				// The level-start notice waits until a current vessel exists, then shows once.
				if(NavalVesselControl.currentNavalVessel!=null && !levelStartShown)
				{
					levelStartShown = true;
					gameManager.ShowNotification(mpLevelStartCP);
				}
			}
			// Puts the ring just above or just below the surface, depending on which side of the
			// water the camera is on.
			oilWellRingTransform.position = new Vector3(oilWellRingTransform.position.x, CameraControl.control.isAboveWater ? 0.33f : -0.33f, oilWellRingTransform.position.z);
			mpVictoryByEnemyFleetSunkCP.ValidateCheckPoint();
			mpOilWellControlVictoryCP.ValidateCheckPoint();
			mpDefeatByFleetSunkCP.ValidateCheckPoint();
			mpOilWellControlDefeatCP.ValidateCheckPoint();
			// Defeat is checked before victory. If LevelFailed succeeds, the flag it sets blocks
			// the victory check in the same frame.
			if(!gameOverSubmitted && (mpDefeatByFleetSunkCP.isTriggered || mpOilWellControlDefeatCP.isTriggered))
			{
				if(gameManager.LevelFailed())
				{
					battleState = MultiplayerBattleState.GameOver;
					gameOverSubmitted = true;
				}
			}
			if(!gameOverSubmitted && (mpVictoryByEnemyFleetSunkCP.isTriggered || mpOilWellControlVictoryCP.isTriggered))
			{
				if(gameManager.LevelCompleted())
				{
					battleState = MultiplayerBattleState.GameOver;
					gameOverSubmitted = true;
				}
			}
		}
		else
		{
			// Single-player order: level state first, then the enemy proximity check, then
			// checkpoints, then info messages.
			UpdateSinglePlayerLevel();
			CheckEnemyClosingIn();
			UpdateCheckPoints();
			UpdateInfoMessages();
		}
	}
	#endregion

	#region Multiplayer Core

	/// <summary>
	/// Despite its name, this method offers the multiplayer join popup. The conditions are: the
	/// prompt is enabled, oil is above 1350, more than 301 unscaled seconds have passed since the
	/// last try, the current vessel's cantSpeak time has passed, and no popup needs interaction.
	/// Unscaled time keeps pauses and time-scale changes from affecting the interval.
	/// </summary>
	void OilWellGrowthCalculation()	
	{
		if(multiplayerPromptEnabled && pdata.oil>1350 && Time.unscaledTime > lastUpdateRemoteSent+301 && Time.unscaledTime > NavalVesselControl.currentNavalVessel.cantSpeak && gameManager.IsNoPopupInteractionRequired())
		{
			// The timestamp is taken before the status query. Any status other than 3, 1 or 8
			// shows nothing, but still waits out the full interval.
			lastUpdateRemoteSent = Time.unscaledTime;
			int _connectionStatus = mpManager.AnyMPGamesLiveToJoin();
			if(_connectionStatus==3)
			{
				gameManager.ShowMultiplayerJoinPopup(TextBank.textBank.PhotonMasterClientConnectingUnderProcess);
			}
			else if(_connectionStatus==1)
			{
				gameManager.ShowMultiplayerJoinPopup("ConnectToMaster() failed. Can only connect while in state 'Disconnected'. Current state: ");
			}
			else if(_connectionStatus==8)
			{
				gameManager.ShowMultiplayerJoinPopup("Not ready to send messages. Cannot confirm not-ready.");
			}
		}
	}

	#endregion


}
