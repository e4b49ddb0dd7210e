// GamePlayManager's level-flow state, its tutorial stage flags, the vessel prefab cache, and the other names the split files give them.
using UnityEngine;
using System.Collections.Generic;

public partial class GamePlayManager : MonoBehaviour {

	//the level's flow: index of the checkpoint being played, and the latch that handles completion once
	int checkPointIndex;
	bool levelCompleted;
	bool isMissionFailed;
	bool pausable;
	bool continueBtnClickable;
	bool activeObjectiveFailed;
	bool showTutorialPopup;
	//the level's start, armed by Awake and run on the first single-player frame
	bool levelStartPending;

	//tutorial stages of the story missions: each runs once, then its flag is cleared
	bool mustExecuteLevelInitiatedTasks = true;
	bool mustExecuteLevelFailedTasks;
	bool mustExecuteTaskStageOne = true;
	bool mustExecuteTaskStageTwo = true;
	bool mustExecuteTaskStageThree = true;
	bool mustExecuteTaskStageFour = true;
	bool mustExecuteTaskStageFive = true;
	bool mustExecuteTaskStageSix = true;
	bool mustExecuteTaskStageSeven = true;
	bool mustExecuteTaskStageEight = true;
	bool mustExecuteTaskStageNine = true;
	//start time of the running tutorial animation
	float localTime;
	//loop counter shared by several methods
	int globalCounter;
	//story level 10's failure checkpoint, found under the level root
	CheckPoint failureCheckPointTransform;

	//prefabs loaded for this level, in parallel with their classes, so each class loads once
	List<GameObject> vesselPrefabs;
	List<VesselClass> vesselClasses;

	//oil well control: last broadcast time, last frame's presence of allied and enemy vessels,
	//and the control value before this frame's change, which the result checks start from
	float CFLOGGIFLAP;
	bool KFJNAJPCEII;
	bool DDKHCDCICMC;
	float HLJEGHJEIBO;

	// The other parts use these names for the members above and for members declared in GamePlayManager.cs and .7.
	int OINDHPMKPMF { get { return checkPointIndex; } set { checkPointIndex = value; } }
	int checkPointsReached { get { return checkPointIndex; } set { checkPointIndex = value; } }
	int CFDNICFHGHL { get { return globalCounter; } set { globalCounter = value; } }
	bool DFOEFAJKOGG { get { return levelCompleted; } set { levelCompleted = value; } }
	// Awake (.AwakeSetup) sets these where PrepareLevelSetup (.LevelSetup) sets isMissionFailed … showTutorialPopup, in the same order.
	bool IIPNCDCEGCG { get { return isMissionFailed; } set { isMissionFailed = value; } }
	bool AKEGDKELHEF { get { return pausable; } set { pausable = value; } }
	bool DKAOCHOLNJK { get { return continueBtnClickable; } set { continueBtnClickable = value; } }
	bool HNIPAIKEBGJ { get { return activeObjectiveFailed; } set { activeObjectiveFailed = value; } }
	bool MBPAEANCMNH { get { return showTutorialPopup; } set { showTutorialPopup = value; } }
	List<GameObject> PHFINIBEGCF { get { return vesselPrefabs; } set { vesselPrefabs = value; } }
	List<VesselClass> GIBNCIIIFMM { get { return vesselClasses; } set { vesselClasses = value; } }
	GameManager levelManager { get { return gameManager; } set { gameManager = value; } }
	GameState gameState { get { return multiplayerPhase; } set { multiplayerPhase = value; } }
	// SetPlayerForMultiplayer (.LevelSetup) is UpdatePlayerPositionArray (.LevelCompletion) under other names.
	byte[] selectedClasses { get { return subMissileTargetPositions; } set { subMissileTargetPositions = value; } }
	bool IsVesselASubmarine(VesselClass vesselClass) { return IsSubmarineClass(vesselClass); }
	bool IsVesselClassSubmarine(VesselClass vesselClass) { return IsSubmarineClass(vesselClass); }
	// CommitLevelCompletion (.LevelCompletion) and OnLevelSuccess (.MultiplayerMatch) carry the fleet's damage back into the saved fleet before saving.
	void RefreshLevelsData() { UpdatePlayerVesselsHealthState(); }
	void FBDNGGFMNLE() { UpdatePlayerVesselsHealthState(); }
}
