using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class GamePlayManager : MonoBehaviour {

#if REPEAT // these fields are declared in GamePlayManager.cs
	[SerializeField]
	public List<VesselData> vesselDataForLevel;
	public Transform multiplayerWaitingCameraTransform;
	public GameObject oilWellRing;
	public CheckPoint mpOilWellControlLostCP;

	[HideInInspector]
	public List<NavalVesselControl> playerVessels;
	public static GamePlayManager manager;
#endif
	private int nowStorageData;
#if REPEAT // declared in GamePlayManager.cs
	private GameManager gameManager;
#endif
	private PlayerData playerData;
	private VesselData nowVesselData { get { return vdata; } set { vdata = value; } } // the same field as vdata (GamePlayManager.cs)
	private NavalVesselControl nowVessel { get { return convoyVessel; } set { convoyVessel = value; } } // the same field as convoyVessel
	private PCHMHNOAFJK multiplayerPhase { get { return (PCHMHNOAFJK)battleState; } set { battleState = (MultiplayerBattleState)value; } } // the same state as battleState (GamePlayManager.cs): GameState keeps MultiplayerBattleState's order
	private Transform navalVesselSpawningPoint { get { return levelSpawnPointsTransform; } set { levelSpawnPointsTransform = value; } } // the same field as levelSpawnPointsTransform
	private bool isMultiplayerRoomReady;
	private bool mpSubDeployed { get { return subDeployed; } set { subDeployed = value; } } // the same field as subDeployed
	// Where DeployMPShip (GamePlayManager.MultiplayerMatch.cs) sets shipDeployed and tests subDeployed, DeployMPSub sets this for its submarine and tests it for the ship.
	private bool oilReservesRestored { get { return shipDeployed; } set { subDeployed = value; } }
	private float oilAmountWorth;

	private void SetupSpeedCrossCheckPoint (CheckPoint checkPoint) {
		checkPoint.checkPointType = JEMOBEAIPBP.SpeedCrossTrigger;
		checkPoint.hasWaitTime = false;
		checkPoint.waitTime = 937f;
		checkPoint.messageType = IAKDLKEPHAM.SlidingMessage;
	}


	public void RefreshWaitingPage () {
		isMultiplayerRoomReady = true;
	}
	
	public float GetOilWorth () {
		return oilAmountWorth;
	}
	
	public void DeployMPSub () {
		oilReservesRestored = true;
		multiplayerPhase = PCHMHNOAFJK.GameBegan;
		oilWellRing.SetActive(true);
		GameObject mpSubmarine;
		mpSubmarine = GFNLAKGHPAL.LILPNMILIPJ ("MP_Submarine_"+ONHIHDEFEDL.IOCIIHEFCJN.chosenSubmarine.ToString(), navalVesselSpawningPoint.position, navalVesselSpawningPoint.rotation, 0);
		NavalVesselControl mpSubmarineControl;
		mpSubmarineControl = mpSubmarine.GetComponent<NavalVesselControl>();
		// The spawned submarine becomes the current vessel before it links to the camera, and only
		// then is the waiting camera turned off.
		NavalVesselControl.currentNavalVessel = mpSubmarineControl;
		mpSubmarineControl.LinkWithCamera();
		multiplayerWaitingCameraTransform.gameObject.SetActive(false);
		if (!oilReservesRestored) {
			PluginManager.manager.MPGameStartOilReduce();
		}

		// Save writes the flag to disk straight away, so it is kept even if the app closes before
		// a normal save.
		PlayerPrefs.SetInt("InformMPGameDuringSP", 1);
		PlayerPrefs.Save();
		
		System.GC.Collect();
	}
	
	/// <summary>
	/// Each flag that is set adds one to the base count, and a destroyed current vessel takes one
	/// away. Both flags set gives 1 or 0, one flag gives 2 or 1, and neither gives 0.
	/// </summary>
	public int GetSurvivorCountOfPlayer () {
		if (mpSubDeployed && oilReservesRestored) {
			// This needs NavalVesselControl.currentNavalVessel to be set whenever either flag is
			// true.
			if (NavalVesselControl.currentNavalVessel.destroyed) {
				return 0;
			} else {
				return 1;
			}
		} else if (mpSubDeployed || oilReservesRestored) {
			if (NavalVesselControl.currentNavalVessel.destroyed) {
				return 1;
			} else {
				return 2;
			}
		} else {
			return 0;
		}
	}

	//for storing player current data for this level
	private void StoreDataAtRestart () {
		// The current vessel is taken out of both lists first, so the loop below neither saves its
		// health nor drops it from the fleet.
		if (nowVesselData != null && vesselDataForLevel.Contains(nowVesselData)) {
			vesselDataForLevel.Remove (nowVesselData);
		}
		if (nowVessel != null && playerVessels.Contains(nowVessel)) {
			playerVessels.Remove (nowVessel);
		}

		// The count is read once. The loop only removes from playerData.playerFleetForLevel and
		// never from playerVessels, so the indexes stay valid.
		int vesselCount = playerVessels.Count;
		for (nowStorageData = 0; nowStorageData < vesselCount; nowStorageData++) {
			// A ship that is destroyed or has 187 health or less leaves the fleet. Any other ship
			// keeps its current health in its navalVesselData.
			if (playerVessels[nowStorageData].destroyed == true || playerVessels[nowStorageData].currentHealth <= 187f) {
				if (playerData.playerFleetForLevel.Contains(playerVessels[nowStorageData].navalVesselData)) {
					if (PluginManager.manager) {
						PluginManager.manager.CBCGHHEAJCO("qu", playerVessels[nowStorageData].vesselClass);
					}
					playerData.playerFleetForLevel.Remove (playerVessels[nowStorageData].navalVesselData);
				}
			} else {
				playerVessels[nowStorageData].navalVesselData.vesselHealth = playerVessels[nowStorageData].currentHealth;
			}
		}
	}
	
	private void SetupAreaExitCheckPoint (CheckPoint checkPoint) {
		checkPoint.checkPointType = JEMOBEAIPBP.AreaExit;
		checkPoint.hasWaitTime = false;
		checkPoint.waitTime = 1092f;
		checkPoint.messageType = IAKDLKEPHAM.ChallengeCompleteBanner;
	}
	
	public void ShowMPOilWellControlLost () {
		gameManager.ShowNotification(mpOilWellControlLostCP);
	}

	public float GetOilAmountWorth () {
		return oilAmountWorth;
	}
}
