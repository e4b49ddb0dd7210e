// The strategic map of the main menu: its setup, locations, oil fields, missions, tributes, progress and rank, camera and tutorial.
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class MainMenuControl : MonoBehaviour
{
	#region Map state
	// Set once the tutorial is over, so the language tip may show a few seconds after the menu loads.
	bool tutorialSkipped;
	float timeSinceTapForSwipePopup;
	Vector3 firstPosMouseForPopup;
	float repeatAnimationsInX;
	bool tributeCollected;
	float tributeFoundAnimationTimer;
	bool isGoingToProgress;
	Touch toutchStarted;
	Vector3 toutchPosition;
	float timeMomentTouch;
	// 0 when the map opens, 1 once the camera has zoomed in on it.
	float slowlyMovingToObject;
	/// <summary>
	/// mapPanTimer reads and writes slowlyMovingToObject itself, so a value set under either name
	/// is the one CameraPanning tests against 1 before it lets a pinch zoom the map.
	/// </summary>
	float mapPanTimer { get { return slowlyMovingToObject; } set { slowlyMovingToObject = value; } }
	// 0 when the map is left, 1 once the menu has faded back over it.
	float fociOfMapMakeScreenBlack;
	float lastMapCameraSize;
	/// <summary>
	/// previousCameraSize and currentMapSize below both read and write lastMapCameraSize, so there
	/// is one stored map camera size. SetupMapPosition sets it to unzoomValueMap along with the
	/// camera.
	/// </summary>
	float previousCameraSize { get { return lastMapCameraSize; } set { lastMapCameraSize = value; } }
	float currentMapSize { get { return lastMapCameraSize; } set { lastMapCameraSize = value; } }
	/// <summary>
	/// mainTouch reads and writes the touch field, not a copy kept apart from it.
	/// </summary>
	Touch mainTouch { get { return touch; } set { touch = value; } }
	Touch mapPanTouchStart;
	Vector3 touchMapPositionStart;
	Vector3 touchMapPositionCurrent;
	Vector3 touchMapPositionEnded;
	Vector3 calculatedTouchMapPosition;
	Vector3 originalPosCamera { get { return MapCameraOrignalPos; } set { MapCameraOrignalPos = value; } }
	Vector3 positionChange;
	Vector3 mapCameraPanChecker;
	Vector3 mapPanStartPosition;
	float positiveX;
	float positiveY;
	Vector3 mapPanVelocity;
	Vector3 mapZoomVelocity;
	Vector3 mapDragVelocity;
	// 0 at the closest zoom, 1 when the map camera is fully out.
	float mapZoomRatio;
	float screenAspect;
	float aspectLerp;
	float wideScreenLerp;
	bool computeTouchScale = true;
	// World units per screen pixel of the map camera; negative, so the map follows the finger.
	float pixelToWorldScale;
	float panningCameraSpeed { get { return pixelToWorldScale; } set { pixelToWorldScale = value; } }
	Vector3 clearedLoaction;
	float canBeClearedDelayTime;
	bool touchBeganOnMap;
	float currentMapUiOpacity = 1f;
	#endregion

	#region Icons, tributes and tutorial
	/// <summary>
	/// oilFieldIcons, tributeValueStorageList and battleFieldOil_ICON all get and set
	/// oilFieldsRelatedToCurrentStratLoc. Assigning through any of them replaces the one list that
	/// ResetTribuneAnimation walks.
	/// </summary>
	List<OilFieldIcon> oilFieldIcons { get { return oilFieldsRelatedToCurrentStratLoc; } set { oilFieldsRelatedToCurrentStratLoc = value; } }
	List<OilFieldIcon> tributeValueStorageList { get { return oilFieldsRelatedToCurrentStratLoc; } set { oilFieldsRelatedToCurrentStratLoc = value; } }
	List<OilFieldIcon> battleFieldOil_ICON { get { return oilFieldsRelatedToCurrentStratLoc; } set { oilFieldsRelatedToCurrentStratLoc = value; } }
	/// <summary>
	/// stratLocIcon and tutorialStratLoc both hold currentStratLocIcon. SetupStrategicLocations
	/// assigns the tutorial location's icon through tutorialStratLoc, so stratLocIcon then returns
	/// that same icon.
	/// </summary>
	StratLocIcon stratLocIcon { get { return currentStratLocIcon; } set { currentStratLocIcon = value; } }
	StratLocIcon tutorialStratLoc { get { return currentStratLocIcon; } set { currentStratLocIcon = value; } }
	/// <summary>
	/// oilFieldIcon, tutorialTributeValueStorage and TuteOilFieldScrit are three names for
	/// currentOilField.
	/// </summary>
	OilFieldIcon oilFieldIcon { get { return currentOilField; } set { currentOilField = value; } }
	OilFieldIcon tutorialTributeValueStorage { get { return currentOilField; } set { currentOilField = value; } }
	OilFieldIcon TuteOilFieldScrit { get { return currentOilField; } set { currentOilField = value; } }
	Transform TuteOilFieldParentTrans { get { return Tute1Trans; } set { Tute1Trans = value; } }
	/// <summary>
	/// The three properties below it give currentStoryMissionButton other names; a write through
	/// any of them changes the button the others return.
	/// </summary>
	ButtonScript currentStoryMissionButton;
	ButtonScript firstMissionButton { get { return currentStoryMissionButton; } set { currentStoryMissionButton = value; } }
	ButtonScript tuteStasLoc_ICON { get { return currentStoryMissionButton; } set { currentStoryMissionButton = value; } }
	ButtonScript tutorialScript { get { return currentStoryMissionButton; } set { currentStoryMissionButton = value; } }
	DollarTribuneScript lastDollarTributeIcon;
	OilTribuneScript lastOilTributeIcon;
	/// <summary>
	/// tuteOilWellScrit and the property after it both read and write lastOilTributeIcon.
	/// </summary>
	OilTribuneScript tuteOilWellScrit { get { return lastOilTributeIcon; } set { lastOilTributeIcon = value; } }
	OilTribuneScript EHJAGEPLIFO { get { return lastOilTributeIcon; } set { lastOilTributeIcon = value; } }
	public GameObject tuteCloudGameObj;
	#endregion

	#region Missions, tiers and the debug panel
	// The oil cost of the briefed level.
	int requiredOilForMission;
	/// <summary>
	/// JLNDBFOEJNH gives requiredOilForMission a second name.
	/// </summary>
	int JLNDBFOEJNH { get { return requiredOilForMission; } set { requiredOilForMission = value; } }
	bool isBreakOutMissionSelected;
	bool isConquerOilWellSelected;
	bool isConquerStrategicSelected;
	bool isConvoyAmbushSelected;
	bool isConvoyEscortSelected;
	bool isDefendOilWellSelected;
	bool isDefendStrategicSelected;
	bool isStoryMissionSelected;
	bool isTreasureHuntSelected;
	/// <summary>
	/// These nine properties each wrap one selection flag above, in the same order: GINDJMLFPFP the
	/// break-out flag, down to LANMAKIDEGB the treasure-hunt flag.
	/// </summary>
	bool GINDJMLFPFP { get { return isBreakOutMissionSelected; } set { isBreakOutMissionSelected = value; } }
	bool LBBJDFEJEBM { get { return isConquerOilWellSelected; } set { isConquerOilWellSelected = value; } }
	bool KCKICLMGJHJ { get { return isConquerStrategicSelected; } set { isConquerStrategicSelected = value; } }
	bool JFLICBAIHIK { get { return isConvoyAmbushSelected; } set { isConvoyAmbushSelected = value; } }
	bool AFLHEAMJHKI { get { return isConvoyEscortSelected; } set { isConvoyEscortSelected = value; } }
	bool GHFLBKHCHFO { get { return isDefendOilWellSelected; } set { isDefendOilWellSelected = value; } }
	bool IAJCOIKNNGI { get { return isDefendStrategicSelected; } set { isDefendStrategicSelected = value; } }
	bool JJDLHEACDEB { get { return isStoryMissionSelected; } set { isStoryMissionSelected = value; } }
	bool LANMAKIDEGB { get { return isTreasureHuntSelected; } set { isTreasureHuntSelected = value; } }
	// The player's state as the debug panel edits it (OnGuiinitialization fills it, RestoreCachedPlayerData writes it back).
	int cachedPlayerProgress;
	string cachedStratLocIds;
	string cachedOilFieldIds;
	/// <summary>
	/// The first three wrap the cached fields just above, in order. The last three wrap
	/// cachedDollars, cachedOil and selectedMissionIndex, which are declared outside this file.
	/// </summary>
	int DBGKKPJNKID { get { return cachedPlayerProgress; } set { cachedPlayerProgress = value; } }
	string PGDMANCKMHI { get { return cachedStratLocIds; } set { cachedStratLocIds = value; } }
	string AKLEPEJMACJ { get { return cachedOilFieldIds; } set { cachedOilFieldIds = value; } }
	int CEFCNLJGKPH { get { return cachedDollars; } set { cachedDollars = value; } }
	int KMDJCLHCNLN { get { return cachedOil; } set { cachedOil = value; } }
	int IMAMLBNNCIK { get { return selectedMissionIndex; } set { selectedMissionIndex = value; } }
	// The multiplayer tier the player picked; it is kept in the saved multiplayer data.
	int tierNo { get { return playerDataMultiplayer.tierNo; } set { playerDataMultiplayer.tierNo = value; } }
	/// <summary>
	/// selectedTier and GOHEBJPAEHC go through tierNo, so a tier set under any of the three names
	/// is written into playerDataMultiplayer.
	/// </summary>
	int selectedTier { get { return tierNo; } set { tierNo = value; } }
	int GOHEBJPAEHC { get { return tierNo; } set { tierNo = value; } }
	#endregion

	#region Other names of declared methods
	/// <summary>
	/// Each method in this region makes a single call to another method, passing its arguments
	/// through unchanged (updatexpBarLabel supplies true), and returns whatever that call returns.
	/// Several names share one target; for example, both TranslatePosition-style clamps below lead
	/// to ClampCameraPosition.
	/// </summary>
	bool Tap(float touchTime, float releaseTime, Vector3 touchPos, Vector3 releasePos) { return IsDoubleTap(touchTime, releaseTime, touchPos, releasePos); }
	int playerRank(int xp) { return GetProgressionIndexForXp(xp); }
	int minProgressionXps(int level) { return GetMinimumLevelforTargetLevel(level); }
	void updatexpBarLabel() { updatexpBarValues(true); }
	void InitializePlayerProgress() { OnGuiinitialization(); }
	void SetupOilFields() { GenerateOilFieldsOnMap(); }
	void UpdateOilFields() { UpdateOilTributeFuelBars(); }
	void UpdateStratLocs() { UpdateFuelBarFunction(); }
	void StartAutoPanOfSloc(bool Letoff = false) { MoveToSettingsFromTutoMoveVirtual(Letoff); }
	void StartPanningColor() { AnimateMapFocusFade(); }
	Vector3 ClampTribunePosition(Vector3 pos) { return ClampCameraPosition(pos); }
	Vector3 ClampMissionButtonPosition(Vector3 pos) { return ClampCameraPosition(pos); }
	StratLocParameters FindPlayerSloc() { return GetLastOwnedStratLocParameters(); }
	StratLocParameters GetStrategicLocationParametersFromStratLocId(int stratLocId) { return GetStratLocParameters(stratLocId); }
	StratLocParameters GetStrategicLocationParametersFromDifferentTier(int stratLocId) { return GetStratLocParameters(stratLocId); }
	StratLocParameters FindStratParamsForThisLevel(int stratLocId) { return GetStratLocParameters(stratLocId); }
	OilFieldParameters GetOilFieldParameterFromOilFieldID(int oilFieldId) { return GetOilFieldParameters(oilFieldId); }
	OilFieldParameters GetOilFieldParametersWithOilFieldId(int oilFieldId) { return GetOilFieldParameters(oilFieldId); }
	LevelParameters GetLevelParameterWithStratLocId(int stratLocId, LevelType levelType) { return GetMissionParameter(stratLocId, levelType); }
	LevelParameters GetLevelParameterWithVariant(int stratLocId, LevelType levelType) { return GetMissionParameter(stratLocId, levelType); }
	LevelParameters getCurrentLevelFromGameLevelData(int stratLocId, LevelType levelType) { return GetMissionParameter(stratLocId, levelType); }
	int GetOilWellIdForStratLoc(int stratLocId) { return FindOilFieldIdForStratLoc(stratLocId); }
	int GetOilFieldIDForCertainTier(int stratLocId) { return FindOilFieldIdForStratLoc(stratLocId); }
	int getStratLocIndexFromStratLocId(int stratLocId) { return GetStratLocParameterIndex(stratLocId); }
	int GetTier(int stratLocId) { return GetClusterNoWithStratLoc(stratLocId); }
	int FindMaxLevelNumberThePlayerHasUnlocked() { return GetMaxStratLocXp(); }
	List<StratLocParameters> GetUnlockedStratLocsForRandomLevelGeneration(int tier) { return GetStratLocsOfTier(tier); }
	List<StratLocParameters> GetAllLevelList() { return getUnlockStratlocList(); }
	Vector2 GetClusterPos(int stratLocId) { return OnMapLocationOfThisStratLoc(stratLocId); }
	Vector2 GetStratLocPosition(int stratLocId) { return OnMapLocationOfThisStratLoc(stratLocId); }
	Vector2 GetStratLocLocation(int stratLocId) { return OnMapLocationOfThisStratLoc(stratLocId); }
	Vector2 GetOilFieldLocation(int oilFieldId) { return getPositionOfGeneratedIconOnMap(oilFieldId); }
	Vector2 GetMissionPositionOffset(int stratLocId, LevelType levelType) { return GetLevelButtonOffset(stratLocId, levelType); }
	Vector2 GetStratPosition(int stratLocId, LevelType levelType) { return GetLevelButtonOffset(stratLocId, levelType); }
	bool IsStratLocOwned(int stratLocId) { return PlayerOwnsStratLoc(stratLocId); }
	/// <summary>
	/// isStratLocDOYU and IsStratLocEligible both go through IsStratLocOwned, so here eligibility
	/// is the same test as ownership by PlayerOwnsStratLoc.
	/// </summary>
	bool isStratLocDOYU(int stratLocId) { return IsStratLocOwned(stratLocId); }
	bool IsStratLocEligible(int stratLocId) { return IsStratLocOwned(stratLocId); }
	bool IsStrategicLocationUnlocked(int stratLocId) { return PlayerHasUnlockedThisStratLoc(stratLocId); }
	bool isStratLocUnlock(int ownedStratLocId, int stratLocId) { return PlayerHasHisThisStratLocConnected(ownedStratLocId, stratLocId); }
	bool IsStratLocExcludedFromTribute(int stratLocId) { return isStratLocForMultiplayerOnly(stratLocId); }
	bool IPDIHLHBOBK(int stratLocId) { return isStratLocForMultiplayerOnly(stratLocId); }
	bool OGHNMDKGHHH(int oilFieldId) { return IsOilFieldExcludedFromTribute(oilFieldId); }
	/// <summary>
	/// Owning an oil field means its entry exists, as IsOilFieldExisting checks it.
	/// </summary>
	bool PlayerOwnsOilField(int oilFieldId) { return IsOilFieldExisting(oilFieldId); }
	void UnlockOilField(int oilFieldId) { AddDataInOilFieldsClass(oilFieldId); }
	void RestoreOilFieldsFromString(string oilFieldDigits) { AddOilFieldsFromDigits(oilFieldDigits); }
	float GetTimePassedSinceLastTribune(int stratLocId, float maxValue) { return GetTimeDifference(stratLocId, maxValue); }
	float GetOilFieldTributeElapsed(int oilFieldId, float maxValue) { return CalculateOilFieldRichness(oilFieldId, maxValue); }
	List<OilTribuneInfo> GetAllOilTribuneInfoList() { return GetPendingMapTributes(); }
	List<DollarTributeData> CollectDollarTributes() { return generateListOfDollarEarn(); }
	int GetMaxLevelForLevelType(int stratLocId, LevelType levelType) { return GetMaxVariant(stratLocId, levelType); }
	int GetCurrentLevelWithLevelType(int stratLocId, LevelType levelType) { return GetMaxVaribaleForMission(stratLocId, levelType); }
	int getCurrentVariant(int stratLocId, LevelType levelType) { return GetMaxVaribaleForMission(stratLocId, levelType); }
	int GetVariantForMission(int stratLocId, LevelType levelType) { return GetNextLevelWithLevelType(stratLocId, levelType); }
	int GetNextVariantForMission(int stratLocId, LevelType levelType) { return GetNextLevelWithLevelType(stratLocId, levelType); }
	int GetCurrentVariant(int stratLocId, LevelType levelType) { return GetNextLevelWithLevelType(stratLocId, levelType); }
	bool isMissionAlreadyGenerated(GameLevelData levelData) { return isMissionDone(levelData); }
	bool CheckOfAlreadyCreatedMission(GameLevelData levelData) { return isMissionDone(levelData); }
	bool CheckIfMissionIsCompleted(GameLevelData levelData) { return IsMissionComplete(levelData); }
	bool GetExistsCurrentLevel(int stratLocId, LevelType levelType) { return isMissionAvailable(stratLocId, levelType); }
	/// <summary>
	/// Generating a location's missions and removing its completed ones are the same call,
	/// InvadeAndGeneratemission, with the same two arguments.
	/// </summary>
	void GenerateAllRandomLevelForStratLocId(int stratLocId, int levels) { InvadeAndGeneratemission(stratLocId, levels); }
	void RemoveMissionIfCompleted(int stratLocId, int levels) { InvadeAndGeneratemission(stratLocId, levels); }
	void UpdateLevelsForCurrentStratLocID(LevelParameters levelParameters, int stratLocId) { SaveLastMissionTribune(levelParameters, stratLocId); }
	void CreateStoryMissionButtonsForMidProgress() { SpawnTutorialMissionButtons(); }
	void FillMissionBriefing() { UpdateAllMetaData(); }
	int OilNeedToLoadMission() { return CalculateOilRequiredToPlayStratLocLevel(); }
	LevelType GetCurrentMissionType() { return GetSelectedLevelType(); }
	void DBGClearAllMission() { DeleteMissions(); }
	/// <summary>
	/// Both camera-named methods open the vessel section at the given map position.
	/// </summary>
	void UpdateSelectedMapCameraScale(Vector3 vesselPosOnMap) { OpenVesselSection(vesselPosOnMap); }
	void SetMapPositionAccordingToTier(Vector3 vesselPosOnMap) { OpenVesselSection(vesselPosOnMap); }
	/// <summary>
	/// Both methods return the level's fleet to the bought vessels.
	/// </summary>
	void UpdateMapState() { ReturnLevelFleetToBoughtVessels(); }
	void UpdateVesselHoldersOnMapButton() { ReturnLevelFleetToBoughtVessels(); }
	void openOilPopUp() { OnDontHaveEnoghtOil(); }
	void listenWhenMoneyAndOilChanged() { UpdateOilAndMoneyLabel(); }
	#endregion

	#region Setup, called from Start
	/// <summary>
	/// Index 0 of stratLocParameters gets no icon in this loop. The tutorial location's icon is
	/// made after the loop from TuteStratLocParameter. It is kept in tutorialStratLoc, not in
	/// listOfStratLocIcons.
	/// </summary>
	void SetupStrategicLocations()
	{
		for (int i = 1; i < stratLocParameters.Length; i++)
		{
			// Every other location's icon is added to listOfStratLocIcons, white or blue according
			// to whether the player owns it.
			listOfStratLocIcons.Add(CreateStratLocIcon(stratLocParameters[i], IsStratLocOwned(stratLocParameters[i].stratLocId)));
		}
		// The tutorial location (the first) is the player's from story mission 8 on.
		tutorialStratLoc = CreateStratLocIcon(TuteStratLocParameter, playerData.playerProgress > 8);
	}

	/// <summary>
	/// The icon is spawned at the origin and then parented under stratLocContainer. The location's
	/// map x and y become its local position with z at 0, so the placement is relative to the
	/// container. The icon takes its tribute period and amount from the location's dollar settings.
	/// </summary>
	StratLocIcon CreateStratLocIcon(StratLocParameters stratLoc, bool owned)
	{
		GameObject go = Instantiate(stratLocPerfab, Vector3.zero, Quaternion.identity);
		StratLocIcon icon = go.GetComponent<StratLocIcon>();
		icon.thisTransfom.parent = stratLocContainer;
		icon.thisTransfom.localPosition = new Vector3(stratLoc.stratLocLocationOnMap.x, stratLoc.stratLocLocationOnMap.y, 0);
		icon.stratlocid = stratLoc.stratLocId;
		icon.tribuneDuration = stratLoc.dollarDuration;
		icon.tribuneAmount = stratLoc.dollarAmount;
		// Owned locations are white and show how far their next tribute is.
		icon.spriteRenderer.sprite = owned ? fort_icon_whiteSprite : fort_icon_blueSprite;
		// Unowned locations have their fuel bar hidden.
		icon.fuelbar.thisGameObj.SetActive(owned);
		return icon;
	}

	void SetupMapLevels()
	{
		CreateStoryMissionButton();
		SpawnButton();
		InstantiateLevelButtons();
		DisplayconquerWellLocationMission();
	}

	/// <summary>
	/// Progress 16 still counts as tutorial here, and 17 sets tutorialSkipped. That is the same
	/// split GetTutorialFocusStratLoc uses, where 16 still focuses the tutorial location and 17
	/// returns null.
	/// </summary>
	void SetupTutorialState()
	{
		admiralImage.enabled = false;
		kingImage.enabled = false;
		RefreshOilAndDollarContainer();
		tutorialSkipped = playerData.playerProgress > 16;
	}

	/// <summary>
	/// The camera size and lastMapCameraSize both start at unzoomValueMap. CameraPanning then
	/// computes a mapZoomRatio of 1, fully out, until the player pinches.
	/// </summary>
	void SetupMapPosition()
	{
		// The menu starts with the map camera fully out, behind the menu.
		ChangeMainMenuCamPos();
		currentcameraPos = randomMainCampos;
		mapCamera.orthographicSize = unzoomValueMap;
		lastMapCameraSize = unzoomValueMap;
	}

	void SetupMapEffects()
	{
		BlurOptimizedOrthoScript.blurSize = 2f;
		mapFadeBgTrans.localScale = Vector3.one;
		// Tributes that came due while the player was away wait on the map.
		CreateOilTribunes();
		PlaceDollarTributeIcons();
	}

	/// <summary>
	/// The rank index comes from the multiplayer XP. It indexes both progressionRanks, for the
	/// name, and progressionXps, for the XP shown as the target. Both arrays need an entry for
	/// every index GetProgressionIndexForXp can return.
	/// </summary>
	void SetupPlayerLevelGUI()
	{
		int rank = GetProgressionIndexForXp(playerDataMultiplayer.playerXP);
		setUpRankLabel(playerDataMultiplayer.playerXP, rank, progressionXps[rank]);
	}

	void setUpRankLabel(int xp, int rank, int nextRankXp)
	{
		playerRankLabel.text = progressionRanks[rank];
		// For example, 350 XP with progressionXps[rank] at 500 shows "350/500".
		playerXpOverNextLevelXp.text = xp + "/" + nextRankXp;
	}
	#endregion

	#region Locations, oil fields and missions
	// A location without single-player levels is played in multiplayer only and pays no tribute on the map.
	bool isStratLocForMultiplayerOnly(int stratLocId)
	{
		// IsStratLocExcludedFromTribute, IPDIHLHBOBK and IsOilFieldExcludedFromTribute all come
		// down to this test of an empty levelParameters list.
		return GetStratLocParameters(stratLocId).levelParameters.Count == 0;
	}

	/// <summary>
	/// An oil field is excluded from tribute when the location it is connected to is
	/// multiplayer-only.
	/// </summary>
	bool IsOilFieldExcludedFromTribute(int oilFieldId)
	{
		return isStratLocForMultiplayerOnly(GetStratLocIdForOilField(oilFieldId));
	}

	/// <summary>
	/// This takes an index into stratLocParameters, not a location id. The index is turned into the
	/// location's id, then into its oil field's id, and ownership of that field is what decides the
	/// result.
	/// </summary>
	bool isOilWellConquered(int stratLocIndex)
	{
		return PlayerOwnsOilField(FindOilFieldIdForStratLoc(stratLocParameters[stratLocIndex].stratLocId));
	}

	// True once the field's tribute is due: its icon then waits on the map instead of the fuel bar.
	bool CheckIfOilTribuneHasBeenMined(int oilFieldId)
	{
		OilFieldParameters oilField = GetOilFieldParameters(oilFieldId);
		// The elapsed time is asked for with oilDuration as its limit and then compared with that
		// same duration. For example, with a duration of 600, an elapsed time of 600 counts as
		// mined and 599 does not.
		return GetOilFieldTributeElapsed(oilFieldId, oilField.oilDuration) >= oilField.oilDuration;
	}

	// A location the player lost: it and its oil fields leave the player's data.
	void LockOilFieldsAccordingToStratLoc(int stratLocId)
	{
		// The list is walked backwards so that RemoveAt does not shift an unvisited entry into the
		// index just handled. Every entry with the id goes, duplicates included.
		for (int i = playerData.playerStratLocs.Count - 1; i >= 0; i--)
		{
			if (playerData.playerStratLocs[i].stratLocId == stratLocId)
			{
				playerData.playerStratLocs.RemoveAt(i);
			}
		}
		// Every oil field whose connectedStratLocId is the lost location is removed, not only the
		// first one found.
		for (int i = 0; i < oilFieldsParameters.Length; i++)
		{
			if (oilFieldsParameters[i].connectedStratLocId == stratLocId)
			{
				RemoveOilField(oilFieldsParameters[i].oilFieldId);
			}
		}
	}

	// Each digit names an owned location; the ones not named are taken away.
	void RestoreStratLocsFromString(string stratLocDigits)
	{
		// Each character is read on its own, and non-digits are skipped. Only ids 0 to 9 can be
		// named this way: "1,3" adds locations 1 and 3. The whole string then goes to
		// LockOilFieldsNotInRequest.
		for (int i = 0; i < stratLocDigits.Length; i++)
		{
			if (char.IsDigit(stratLocDigits[i]))
			{
				AddStratLocIfMissing(stratLocDigits[i] - '0');
			}
		}
		LockOilFieldsNotInRequest(stratLocDigits);
	}

	// Where a level's button sits, relative to its location.
	Vector2 GetLevelButtonOffset(int stratLocId, LevelType levelType)
	{
		LevelParameters level = GetMissionParameter(stratLocId, levelType);
		// A level with no parameters gets a zero offset, so its button sits on the location
		// itself.
		if (level == null)
		{
			return Vector2.zero;
		}
		return level.levelLocationOnMap;
	}

	// Break-out missions are never generated, nor missions at a location the tables do not hold.
	bool checkForIllegalStratlocAndBreakOutMission(GameLevelData mission)
	{
		// A true result rejects the mission, either because of its type or because its location id
		// has no parameters.
		return mission.levelType == LevelType.BreakOutMission || GetStratLocParameters(mission.stratLocId) == null;
	}

	StratLocParameters GetTutorialFocusStratLoc()
	{
		// From progress 17 on, callers get null and have no tutorial location to focus on.
		if (playerData.playerProgress <= 16)
		{
			return TuteStratLocParameter;
		}
		return null;
	}

	// Locked vessels are shown up to the highest tier of the locations the player owns (tier 1 at least).
	bool IsLevelRequirementSatisfied(VesselClass vesselClass)
	{
		// A player whose owned locations give 0 is treated as tier 1, so tier-1 vessels still
		// show. With 3, vessels up to tier 3 show.
		return GetVesselParameters(vesselClass).tierNo <= Mathf.Max(1, FindMaxLevelNumberThePlayerHasUnlocked());
	}

	// Flags are drawn 3:2 at the height of the flag sprite.
	int GetFlagWidth(EDAMNNOMICF flag)
	{
		// For example, a flag sprite 30 high is drawn 45 wide.
		return Mathf.RoundToInt(flaginfo.height * 1.5f);
	}

	/// <summary>
	/// Clearing PopupOpen lets CameraPanning zoom the map again.
	/// </summary>
	public void PlayerTutorialWarningClosed()
	{
		warnPlayersAboutCampaignPopup.SetActive(false);
		PopupOpen = false;
		blackBG.enabled = false;
	}
	#endregion

	#region Tributes
	/// <summary>
	/// startCountAnimation makes CollectTributes run once per animation. On that frame,
	/// animationStartTime takes the timer's current value. The icons are moved toward the labels on
	/// every call.
	/// </summary>
	void TributeAnimation()
	{
		// The first frame after a tribute was tapped collects every due tribute and starts the flight of the icons.
		if (!startCountAnimation)
		{
			CollectTributes();
			animationStartTime = tributeFoundAnimationTimer;
			startCountAnimation = true;
		}
		AnimateTribuneIconsToLabels();
	}

	void ResetTribuneAnimation()
	{
		// The loop covers every icon in the shared oil-field list, so each of them shows its fuel
		// bar again.
		tributeCollected = false;
		// The collected fields start a new period, so their fuel bars show again.
		for (int i = 0; i < oilFieldIcons.Count; i++)
		{
			oilFieldIcons[i].fuelbar.thisGameObj.SetActive(true);
		}
	}
	#endregion

	#region Map camera, progress and tutorial
	void UpdateProgress()
	{
		RefreshOilAndDollarContainer();
		makeFreshMissionsFalse();
	}

	void ProgressInMap()
	{
		ClearTutoOnTouchDetection();
		UpdateTribuneIconPositions();
		ResetMissionButtonPositions();
	}

	// Pinching zooms the map camera between zoomValueMap and unzoomValueMap; the zoom glides on after the fingers leave.
	void CameraPanning()
	{
		// Zooming needs the map to be active, the zoom-in toward it to be finished
		// (slowlyMovingToObject at 1), and no popup open.
		if (mapGO.activeInHierarchy && slowlyMovingToObject >= 1f && !PopupOpen)
		{
			if (Input.touchCount == 2)
			{
				Touch first = Input.GetTouch(0);
				Touch second = Input.GetTouch(1);
				// The distance the fingers had last frame comes from taking each finger's
				// deltaPosition off its current position.
				float previousDistance = ((first.position - first.deltaPosition) - (second.position - second.deltaPosition)).magnitude;
				// The pinch is positive when the fingers move apart.
				float pinch = (first.position - second.position).magnitude - previousDistance;
				// pixelToWorldScale is negative, so spreading the fingers lowers the orthographic
				// size and zooms in. For example, a pinch of 20 px at -0.01 gives -0.2 units for
				// this frame.
				mapZoomVelocity = new Vector3(0, 0, pinch * pixelToWorldScale);
				nowTouchBegain = false;
			}
			else
			{
				// Without two fingers, the last zoom step shrinks by a fifth each frame: -0.2,
				// then -0.16, then -0.128. This makes the glide die out.
				mapZoomVelocity *= 0.8f;
			}
			// The clamp keeps the size between zoomValueMap and unzoomValueMap however fast the
			// glide is.
			mapCamera.orthographicSize = Mathf.Clamp(mapCamera.orthographicSize + mapZoomVelocity.z, zoomValueMap, unzoomValueMap);
		}
		// This sits outside the check above, so the ratio follows the camera even while zooming is
		// blocked. For example, with zoomValueMap 3, unzoomValueMap 7 and a size of 5, the ratio
		// is 0.5.
		mapZoomRatio = Mathf.InverseLerp(zoomValueMap, unzoomValueMap, mapCamera.orthographicSize);
	}

	// A wider screen shows more of the map at its sides, so the camera stops further in from the x edges.
	Vector2 ClampForSafeArea(Vector2 pos)
	{
		// At aspectLerp 0 the x limit is 10. At 1 it is 10 minus zoomValueMap times 0.72216, which
		// with zoomValueMap 5 gives about 6.39. The y limit stays at 10 either way.
		float limitX = Mathf.Lerp(10f, 10f - zoomValueMap * (2.05556f - 1.3334f), aspectLerp);
		return new Vector2(Mathf.Clamp(pos.x, -limitX, limitX), Mathf.Clamp(pos.y, -10f, 10f));
	}

	bool CheckTutePointing()
	{
		// This is true while either the focus-on-point tutorial object or the pointing hand is
		// active in the hierarchy.
		return FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy || pointingHandGameObj.activeInHierarchy;
	}
	#endregion
}
