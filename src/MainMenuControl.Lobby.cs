// The menu's multiplayer lobby: the game selection screen, the chosen ship and submarine, the room list and its timers, and the start of a multiplayer game.
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class MainMenuControl : MonoBehaviour
{
	// The ship and the submarine the player picked for the multiplayer game.
	bool isShipChosen;
	bool isSubmarineChosen;
	bool isShipChosenForMultiplayer { get => isShipChosen; set => isShipChosen = value; }
	bool isSubmarineChosenForMultiplayer { get => isSubmarineChosen; set => isSubmarineChosen = value; }
	// Which of the two holders the vessel buttons fill.
	bool shipsSelected;
	bool submarinesSelected;
	// The lobby shows a chosen vessel by its icon sprite.
	string shipIconPathPrefix = "Icon_";
	int gameTypePageIndex;

	// A connection to Photon was asked for from the multiplayer button; its success reopens the multiplayer screen.
	bool mpSelectButtonTappedPhotonConnectNotStarted;
	bool JGLOLOGAKAC { get => mpSelectButtonTappedPhotonConnectNotStarted; set => mpSelectButtonTappedPhotonConnectNotStarted = value; }
	bool reconnectToPhotonServer { get => mpSelectButtonTappedPhotonConnectNotStarted; set => mpSelectButtonTappedPhotonConnectNotStarted = value; }
	bool photonRequestSent { get => mpSelectButtonTappedPhotonConnectNotStarted; set => mpSelectButtonTappedPhotonConnectNotStarted = value; }

	// The room list: asked for and not answered yet, when it was asked, how many rooms there were, how many were shown.
	bool waitingForRoomListCallbackReply;
	bool LDPCEIONEGG { get => waitingForRoomListCallbackReply; set => waitingForRoomListCallbackReply = value; }
	float lastTimeRequestedForRoomList;
	float MHCPJBGGHBJ { get => lastTimeRequestedForRoomList; set => lastTimeRequestedForRoomList = value; }
	int lastRoomListCount;
	int MICCNBHLJCI { get => lastRoomListCount; set => lastRoomListCount = value; }
	int readyToCreateRoom;
	int NJKEJBMMLKD { get => readyToCreateRoom; set => readyToCreateRoom = value; }
	// A room joined with less oil than its cost.
	bool playerHasLowOilForMatch;
	// When the join waiting screen opened.
	float mpRoomJoinWaitStartTime;
	float lastMPRoomJoinWaitingScreenOpenTime { get => mpRoomJoinWaitStartTime; set => mpRoomJoinWaitStartTime = value; }

	// The players a new room takes: two for each side of the game type shown (1 vs 1 ... 4 vs 4).
	int KPIPFGBKOJK => (gameTypePageIndex / 2 % 4 + 1) * 2;

	void SaveMultiplayerLevelType()
	{
		PluginManager.manager.SavePlayerMultiplayerData();
	}

	// The multiplayer screen's lists and popups at the start; its oil counter pulses around its own size.
	void SetupMultiplayerGUI()
	{
		if (mpRoomIcons == null)
		{
			mpRoomIcons = new System.Collections.Generic.List<MPRoomIconScript>();
		}
		if (mpRoomIconsPool == null)
		{
			mpRoomIconsPool = new System.Collections.Generic.List<MPRoomIconScript>();
		}
		if (mpRoomGameObjects == null)
		{
			mpRoomGameObjects = new System.Collections.Generic.List<GameObject>();
		}
		multiplayerSelectionScreen.SetActive(false);
		NGUITools.SetActive(lobbyPopup, false);
		NGUITools.SetActive(mpRoomJoinWaitingScreen, false);
		StaticMenuData.originalScaleMpScreenOilHolder = mpScreenOilHolder.localScale;
		ShowGameTypePage(0);
	}

	// The screen the multiplayer button leads to; a connection asked for on the way is now answered.
	public void ShowMultiplayerGameSelectionScreen()
	{
		mpSelectButtonTappedPhotonConnectNotStarted = false;
		mainMenuScreen.SetActive(false);
		multiplayerSelectionScreen.SetActive(true);
		BlurrBg.SetActive(true);
		mapAndCloud.SetActive(false);
		DeSelectVessel();
		Tier1ButtonTapped();
		UpdateOilAndMoneyLabel();
	}

	// Back from a multiplayer game: the screen opens with the vessels chosen before, and the lobby with it.
	void ReturnToMultiplayerLobby()
	{
		GameManager.isMultiplayerGame = true;
		VesselClass ship = playerDataMultiplayer.chosenShip, submarine = playerDataMultiplayer.chosenSubmarine;
		// The screen opens with its holders emptied: the vessels chosen before go back in.
		ShowMultiplayerGameSelectionScreen();
		if (ship != VesselClass.None) TappedOnMultiplayerVessel(ship);
		if (submarine != VesselClass.None) TappedOnMultiplayerVessel(submarine);
		MultiplayerScreenNextButtonTap();
	}

	// The game type pages, two indexes a page: 1 vs 1, 2 vs 2, 3 vs 3, 4 vs 4, then round again.
	void ShowGameTypePage(int pageIndex)
	{
		string[] gameTypes = { ONE_VS_ONE, TWO_VS_TWO, THREE_VS_THREE, FOUR_VS_FOUR };
		gameTypePageIndex = pageIndex % (gameTypes.Length * 2);
		gameTypeLabel.text = gameTypes[gameTypePageIndex / 2];
	}

	public void ShowMultiplayerConnectionError()
	{
		ShowMessagePopUp("Device not connected to Multiplayer Server. Check your internet connection or try after some time");
	}

	// Asks for the room list: the lobby says it is loading until the list is shown (TrackMultiplayerRoomList).
	public void StartLoadingRooms()
	{
		loadingRoomsInfo.enabled = true;
		waitingForRoomListCallbackReply = true;
		lastTimeRequestedForRoomList = Time.unscaledTime;
	}

	public void CloseLobbyPopup()
	{
		NGUITools.SetActive(lobbyPopup, false);
		waitingForRoomListCallbackReply = false;
		PopupOpen = false;
		blackBG.enabled = false;
	}

	// The room is joined: its area's scene loads through the loading scene, and the game's oil cost is handed to the plugins.
	public void StartMultiplayerGame(GameArea area)
	{
		GameManager.isMultiplayerGame = true;
		playerDataMultiplayer.chosenGameArea = area;
		if (PluginManager.manager)
		{
			PluginManager.manager.UpdateMPOilCost(totalOilCostAmount);
			PluginManager.manager.SavePlayerMultiplayerData();
		}
		LoadingSceneScript.multiplayerLoadingSceneName = area.ToString();
		laodingScreen.SetActive(true);
		SharedData.sharedGameplaySettingData = gameplaySettingData;
		SharedData.sharedGraphicSettingData = graphicSettingData;
		SharedData.sharedPlayerData = playerData;
		SceneManager.LoadScene("loadingScene");
	}

	// Its one caller, OpenPopUpAccordingly, fills the buy popup and then shows it with this.
	void showTickMarkMultiPlayer() { DisplayConfirmationOfVesselPopup(); }

	// The player emptied one of the two lobby holders: that kind of vessel is to be chosen again.
	public void VesselHolderRemovedVessel(MPVesselHolderScript holder)
	{
		if (holder == mpSelectedShipHolder)
		{
			isShipChosen = false;
			playerDataMultiplayer.chosenShip = VesselClass.None;
		}
		else if (holder == mpSelectedSubmarineHolder)
		{
			isSubmarineChosen = false;
			playerDataMultiplayer.chosenSubmarine = VesselClass.None;
		}
	}

	// In a game another player hosts, the host sets the vessels: both choices are cleared.
	public void NonhostedGameClearVesselHolders(MPVesselHolderScript holder)
	{
		isShipChosen = false;
		isSubmarineChosen = false;
		playerDataMultiplayer.chosenShip = VesselClass.None;
		playerDataMultiplayer.chosenSubmarine = VesselClass.None;
	}

	// A vessel's stats in the lobby, without the previous and next buttons of the fleet lists.
	public void ShowVesselOnlyInMPLobby(VesselClass vesselClass, VesselButtonType buttonType, int buttonIndex)
	{
		OpenVesselInfoPopup(vesselClass, buttonType, buttonIndex);
		perviousButtonInfo.SetActive(false);
		nextButtonInfo.SetActive(false);
	}
}
