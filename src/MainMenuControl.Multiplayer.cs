/*
 * Main-menu logic for a naval strategy game: it persists and restores player data, converts
 * dollars to oil, places and refreshes tribute icons and fuel bars, drives a camera fade toward a
 * tutorial focus, and routes the player into Photon multiplayer. Popup methods share two pieces of
 * state, the PopupOpen flag and the blackBG dimmer: they set both on open and clear both on close.
 * Some prompts check PopupOpen first so they do not stack. OnGuiinitialization snapshots currency
 * and progress so that RestoreCachedPlayerData can later write them back. Multiplayer entry runs
 * MultiplayerButton, then the nickname prompt, then the game selection screen; QuickGameTapped or
 * JoinRoomTapped then hands a room to MultiplayerManager behind a wait screen.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using ArabicSupport;
public partial class MainMenuControl : MonoBehaviour {

#region Saving and Loading
    /// <summary>
    /// Writes the whole playerData object graph with BinaryFormatter, bumping saveCounter first.
    /// The counter stops at long.MaxValue instead of wrapping around. File.Create truncates any
    /// existing file, so each call fully replaces the previous save.
    /// </summary>
    public void SavePlayerDataOnly(){
		if(playerData.saveCounter<long.MaxValue){
			playerData.saveCounter++;
		}

		BinaryFormatter bf = new BinaryFormatter ();
		FileStream DataInfoFile = File.Create (Application.persistentDataPath + "/PlayerDataInfo.dat");
		bf.Serialize (DataInfoFile, playerData);
		DataInfoFile.Close ();
	}
#endregion

#region Timer Values
	public float buttonLayerDepth = 10.0f;
	public float taptime = 0.5f; //time limit for the double tap or enlarge to take place.
#endregion

#region
	/// <summary>
	/// These three values drive the oil rate in ExchangeDollarToOil: oil per 100 dollars falls
	/// linearly from lowerLimitExchange + upperLimitExchange down to lowerLimitExchange as
	/// totalDollarEchange grows toward maxOilOrDollarExchangeValue.
	/// </summary>
	public float maxOilOrDollarExchangeValue = 10000f;
	public float upperLimitExchange = 80f;
	public float lowerLimitExchange = 15f;
#endregion

#region field map values
	/// <summary>
	/// unzoomValueMap is the orthographic size that AnimateMapFocusFade zooms the map camera out
	/// to.
	/// </summary>
	public float unzoomValueMap = 10f;
	public float zoomValueMap = 5f;
	#endregion

	#region privates
	float mapStopDeceleration = -0.01405f;
	bool firstMapUpdate = true;
	/// <summary>
	/// Reward amount passed to PluginManager when the player watches a rewarded video from
	/// WatchAdForOil.
	/// </summary>
	int oilRewardForVideoAd = 100;
	bool firstTributeUpdate=true;
	int selectedMissionIndex = -1;//to know that which mission is selected from the mission blocks. index from allmissionbuttondata
	int selectedVesselIndex = -1;// to know that which vessel is selected to attack.when mission is on. index from allmissionbuttondata
	Color activeTabColor = new Color(193f/255f,193f/255f,154f/255f);
	Color inactiveTabColor = new Color(144f/255f,143f/255f,141f/255f);
	int maxPlayersInQuickMatch = 2;//how many max players should we search for in a room in a quickmatch
	/// <summary>
	/// -1 means the quick-match room is at the player's own tier. QuickGameTapped stores another
	/// tier here when it falls back to a room of a different tier, or 1 when it creates a fresh
	/// room.
	/// </summary>
	int quickMatchTierNo = -1;
	#endregion

	//this is here only to get the title data from the game leval data parameter.
	LevelParameters GetLevelParameters(int stratLocId, LevelType levelType){
		// Searches stratLocParameters for the strat loc, then that entry's level list for the
		// level type, returning the first match or null. Both loops begin at index 1, so element 0
		// of each collection is never examined.
		int count = stratLocParameters.Length;
		int count2 = 0;
		for(int i=1; i < count ; i++){
			//this is for retrtieving the stratloc data.
			if(stratLocParameters[i].stratLocId==stratLocId){
				count2 = stratLocParameters[i].levelParameters.Count;
				for(int j=1; j < count2; j++){
					if(stratLocParameters[i].levelParameters[j].levelType == levelType){
						return  stratLocParameters[i].levelParameters[j];
					}
				}
			}
		}
		return null;
	}

	void ShowInformPlayerAboutMPPopup(){
		// Returns early if another popup is showing or a PlayerPrefs key exists. Otherwise it
		// shows the popup with the dimmer and writes a PlayerPrefs flag, saving straight to disk.
		if(PopupOpen){ return; }
		if(PlayerPrefs.HasKey("AppID: {0}*** GameVersion: {1} PeerId: {2} ")){ return; }
		NGUITools.SetActive(informPlayerAboutMPPopup, true);
		PopupOpen = false;
		blackBG.enabled =true;

		PlayerPrefs.SetInt("D2",1);
		PlayerPrefs.Save();
	}




	VesselIconButtonScript SetupVesselIconButton(PlayerVesselsOfCertainClass vesselsOfClass, int slotNumber, VesselIconButtonScript iconButton, Vector3 position, int indexNumber){
		iconButton.buttonType = ButtonType.VesselIcon;
		iconButton.playerVesselsOfcertainClass = vesselsOfClass;
		iconButton.vesselIcon.spriteName = "Icon_"+vesselsOfClass.vesselClass.ToString();
		iconButton.countLabel.text = vesselsOfClass.count.ToString();
		iconButton.indexNumber = indexNumber;

		// Tier 1 gets depth 51 and tier 2 gets depth 102. Any other tier number, including 0 or
		// values above 3, falls to the else branch and gets 153.
		int tierNo = GetVesselParameters(vesselsOfClass.vesselClass).tierNo;
		if(tierNo == 1){
			iconButton.tierSprite.depth = 51;
		}
		else if (tierNo == 2){
			iconButton.tierSprite.depth = 102;
		}
		else {
			iconButton.tierSprite.depth = 153;
		}

		return iconButton;
	}

	public void WarnPlayersAboutTutorials(){
		warnPlayersAboutCampaignPopup.SetActive(true);
		PopupOpen = true;
		blackBG.enabled =true;
	}
		
	public void RestoreCachedPlayerData(){
		// Writes back the snapshot taken by OnGuiinitialization, then saves. The fleet buttons are
		// rebuilt with the current mission and vessel selection so they reflect the restored data,
		// and the labels are refreshed last.
		playerData.playerProgress=cachedPlayerProgress;
		playerData.playerThanked=cachedPlayerThanked;
		//name of staratglocs for the player
		RestoreStratLocsFromString (cachedStratLocIds);
		RestoreOilFieldsFromString(cachedOilFieldIds);
		playerData.oil = cachedOil;
		playerData.dollars =cachedDollars;
		SavePlayerData();
		fleetButtonCreation(selectedMissionIndex,GetCurrentMissionType(),selectedVesselIndex);
		ShowPlayerData();
	}

	//this the function where we return all the vessels picked for the level to the vessels the player has bought
	void ReturnLevelFleetToBoughtVessels(){
		if(playerData.playerFleetForLevel.Count>0){
			for(int i = 0 ; i < playerData.playerFleetForLevel.Count; i++){
				// Every vessel picked for the level is appended back to the bought list before the
				// level list is cleared. Clearing first would lose those vessels. The save then
				// persists both lists together.
				playerData.vesselsPlayerHasBought.Add(playerData.playerFleetForLevel[i]);
			}
		}

		playerData.playerFleetForLevel.Clear();

		SavePlayerData();
	}

	public void MPNotificationDuringSPYes(){
		NGUITools.SetActive(askPlayerForMPNotifPopup, false);
		PopupOpen = false;
		blackBG.enabled=false;

		// Records the player's consent and writes it to disk, then carries on into the normal play
		// flow.
		PlayerPrefs.SetInt("InformMPGameDuringSP", 1);
		PlayerPrefs.Save();
		
		PlayButton();
	}

	void SetBlurBackgroundActive(bool isActive){
		BlurrBg.SetActive(isActive);
	}

	void AskPlayerForMPNotification(){
		// Skipped while another popup is open or once its PlayerPrefs flag is 1.
		if(PopupOpen){ return; }
		if(PlayerPrefs.GetInt(".")==1){ return; }

		NGUITools.SetActive(askPlayerForMPNotifPopup, true);
		PopupOpen = false;
		blackBG.enabled =true;
	}

	void ResetMissionButtonPositions(){
		int count =allMissionButton.Count;
		if(count > 0){
			for(int i = 0; i < count ; i++){
				// Each mission button goes back to its stored original position, passed through
				// ClampMissionButtonPosition so it stays within the allowed area.
				allMissionButton[i].thisTransform.localPosition = ClampMissionButtonPosition(allMissionButton[i].originalPos);
			}
		}
	}

	public void ShowMessagePopUp(string message){
		messagePopUpLabel.text = message;
		messagePopUp.SetActive(true);
		PopupOpen = true;
		blackBG.enabled =true;
	}

	public void FleetSelectionOkButtonTap(){
		fleetSelectionWarningPopup.SetActive(false);
		PopupOpen = false;
		blackBG.enabled =false;
	}
		
	public void JoinRoomTapped(RoomInfo room){
		// Both flags are reset so no state from an earlier quick match leaks into a manual join.
		playerHasLowOilForMatch = false;
		quickMatchTierNo = -1;
		// Unlike QuickGameTapped, a manual join is blocked outright when oil is below the match
		// cost. The room list is hidden and the low-oil notice is shown instead.
		if(multiplayerOilCost > playerData.oil){
			//in case the player has low oil. take him to go back to singlegame screen
			NGUITools.SetActive(NotEnoughOilInfo, true);
			NGUITools.SetActive(roomsHolder ,false);
			return;
		}
		ToggleMPRoomJoiningWaitScreen(true);
		MultiplayerManager.manager.JoinRoom(room);

	}

	//this places the dollar tribute icons at their rightful poses
	void PlaceDollarTributeIcons(){
		// Pooled icons are reused first. count indexes the next pooled icon and count2 counts how
		// many pooled icons remain. Once the pool runs out, new icons are instantiated and added
		// to the pool. Example: with 2 pooled icons and 3 tributes, icons 0 and 1 are reused and
		// one new icon is created.
		int count = 0;
		int count2 = listOfDollerTribuneIcon.Count;
		List<DollarTributeData> tributes = CollectDollarTributes();
		int count3 = tributes.Count;

		// Every pooled icon is hidden first, so icons left over from an earlier, larger tribute
		// list stay invisible.
		for(int i=0;i<listOfDollerTribuneIcon.Count;i++){
			listOfDollerTribuneIcon[i].dollarTribuneGameObject.SetActive(false);
		}
		for(int i=0; i < count3;i++){
			if(count2 > 0){
				listOfDollerTribuneIcon[count].dollarTribuneGameObject.SetActive(true);
				listOfDollerTribuneIcon[count].dollarTribuneTransform.localPosition= tributes[i].position;
				listOfDollerTribuneIcon[count].amountTextMesh.text = tributes[i].amount.ToString();
				listOfDollerTribuneIcon[count].amount = tributes[i].amount;
				listOfDollerTribuneIcon[count].StartPos =tributes[i].position;
				listOfDollerTribuneIcon[count].lastClampedPos = tributes[i].position;
				count2--;
				count++;
			}
			else{
				GameObject tributeObject = Instantiate(dollerTribunePrefab,Vector3.zero,Quaternion.identity);
				DollarTribuneScript tributeIcon = tributeObject.GetComponent<DollarTribuneScript>();
				tributeIcon.dollarTribuneTransform = tributeObject.transform ;
				tributeIcon.dollarTribuneGameObject = tributeObject;
				tributeIcon.amountTextMesh = tributeObject.transform.GetChild(0).GetComponent<TextMesh>();
				tributeIcon.amountTextMesh.text = tributes[i].amount.ToString();
				tributeIcon.amount = tributes[i].amount;
				tributeIcon.StartPos =tributes[i].position;
				tributeIcon.lastClampedPos = tributes[i].position;
				tributeObject.transform.localPosition= tributes[i].position;
				tributeObject.transform.parent = dollerTribuneIconContainer.transform;
				// Only newly created icons update lastDollarTributeIcon, which
				// GetTutorialFocusPosition uses as its progress-9 target.
				lastDollarTributeIcon = tributeIcon;
				listOfDollerTribuneIcon.Add(tributeIcon);
			}
		}
		//if there are tribunes visible what should the normal state be?
		//by default they should be set to not active. by default.
		if(count3>0){
			// While any tribute is on screen, the level buttons and the icon layer are hidden.
			levelButtonContainerGameobject.SetActive(false);
			iconLayerGameObj.SetActive(false);
		}

		tributes.Clear();
	}

	bool PlayerOwnsStratLoc(int stratLocId){
		for(int i=0, cpossquarecount = playerData.playerStratLocs.Count; i < cpossquarecount ; i++){
			if(stratLocId == playerData.playerStratLocs[i].stratLocId){
				return true;
			}
		}
		return false;
	}


	void UpdateBuyVesselsHandIcon(){
		if(playerData!=null){
			// The hand shows only after progress 16, and the dollar threshold rises with the
			// number of strat locs owned. With 0 or 1 owned it needs more than 1000, with 2 more
			// than 1500, and so on up to more than 3000 with 5. With 6 or more it never shows.
			if(playerData.playerProgress>16){
				int stratLocCount = playerData.playerStratLocs.Count;
				if(stratLocCount<2 && playerData.dollars>1000){
					buyVesselsHandIcon.enabled = true;
				}
				else if(stratLocCount<3 && playerData.dollars>1500){
					buyVesselsHandIcon.enabled = true;
				}
				else if(stratLocCount<4 && playerData.dollars>2000){
					buyVesselsHandIcon.enabled = true;
				}
				else if(stratLocCount<5 && playerData.dollars>2500){
					buyVesselsHandIcon.enabled = true;
				}
				else if(stratLocCount<6 && playerData.dollars>3000){
					buyVesselsHandIcon.enabled = true;
				}
				else{
					buyVesselsHandIcon.enabled = false;
				}
			}
			else{
				buyVesselsHandIcon.enabled = false;
			}
		}
		else{
			buyVesselsHandIcon.enabled = false;
		}

		if(buyVesselsHandIcon.enabled){
			//move the hand up and down for attention.
			buyVesselsHandIconHolder.localPosition = new Vector3(-200, -37.5f,0) +SharedData.upDirection* Mathf.PingPong(Time.unscaledTime*75.0f,25f);
		}
	}


	public void cancelMissionBrief(){
		PopUpMissonBriefing.SetActive(false);
		blackBG.enabled =false;
		PopupOpen = false;
	}



	public void MultiplayerButton(){
		// The lists are created lazily so that the room-list code can use them without null
		// checks.
		if(localClocksList == null){
			localClocksList = new List<MPRoomIconScript>();
		}
		if(availableRoomsIcons == null){
			availableRoomsIcons = new List<MPRoomIconScript>();
		}
		if(allBgIconList == null){
			allBgIconList = new List<GameObject>();
		}
		if(Application.internetReachability == NetworkReachability.NotReachable){
			ShowMessagePopUp("Device not connected to Internet");
			return;
		}
		//set the name to its old value,then allow user to modify it if the user want to.
		nickNameAskFromUserInput.Set(playerDataMultiplayer.playerNickName, false);
		MultiplayerManager.manager.UpdatePlayerName(playerDataMultiplayer.playerNickName);




		// Players below progress 10 are sent to the tutorial warning instead of multiplayer.
		if(playerData.playerProgress<10){
			WarnPlayersAboutTutorials();
		}
		else{

			// If no connection has been started or one is still in progress, a waiting message is
			// shown, reconnectToPhotonServer is flagged and a connect is issued.
			if(!MultiplayerManager.connectionInitiated || PhotonNetwork.connecting){
				ShowMessagePopUp("Connecting to Multiplayer Server ...");
				reconnectToPhotonServer=true;
				if(MultiplayerManager.manager!=null){
					MultiplayerManager.manager.ConnectToPhoton();
				}
			}
			else if(!PhotonNetwork.connected && !PhotonNetwork.connecting){
				ShowMessagePopUp("Device not connected to Multiplayer Server. Check your internet connection or try after some time");
				if(MultiplayerManager.manager!=null){
					MultiplayerManager.manager.ConnectToPhoton();
				}
			}
			else{
				// Connected players go straight to game selection once they have a nickname;
				// otherwise they are prompted for one first.
				if(playerDataMultiplayer.playerNickNameAsked){
					GameManager.isMultiplayerGame=true;
					ShowMultiplayerGameSelectionScreen();
				}
				else{
					AskForNickName();
				}
			}
		}
	}

	public void AskPlayerForNickNameDone(){
		askPlayerForNickNamePopup.SetActive(false);
		PopupOpen= false;
		blackBG.enabled=false;

		// The nickname is taken from the label text. playerNickNameAsked is set so
		// MultiplayerButton skips the prompt on later visits, and both values are saved through
		// PluginManager.
		playerDataMultiplayer.playerNickName = nickNameAskFromUserLabel.text;
		playerDataMultiplayer.playerNickNameAsked=true;
		PluginManager.manager.SavePlayerMultiplayerData();
		ShowMultiplayerGameSelectionScreen();
	}

	Vector2 GetTutorialFocusPosition (Vector2 defaultPos){
		// The focus depends on tutorial step. Step 8 targets the first mission button. Step 9
		// targets the last dollar tribute icon if it is active, otherwise the first mission
		// button. Step 10 targets the last oil tribute icon if it is active, otherwise Tute1Trans.
		// The fallbacks apply only when tutorialScript exists. Any other step keeps defaultPos.
		// Targets are world positions, and z is dropped on return.
		Vector3 focusPos = new Vector3(defaultPos.x, defaultPos.y,0);
		if(playerData.playerProgress==8){
			focusPos = firstMissionButton.thisTransform.position;
		}
		else if(playerData.playerProgress==9){
			if(lastDollarTributeIcon!=null){
				if(lastDollarTributeIcon.dollarTribuneGameObject.activeInHierarchy){
					focusPos =lastDollarTributeIcon.dollarTribuneTransform.position;
				}
				else{
					if(tutorialScript!=null){
						focusPos = firstMissionButton.thisTransform.position;
					}
				}
			}
			else{
				if(tutorialScript!=null){
					focusPos = firstMissionButton.thisTransform.position;
				}
			}
		}
		else if(playerData.playerProgress==10){
			if(lastOilTributeIcon!=null){
				if(lastOilTributeIcon.oilTribuneGameObject.activeInHierarchy){
					focusPos = lastOilTributeIcon.oilTribuneTransform.position;
				}
				else{
					if(tutorialScript!=null){
						focusPos = Tute1Trans.position;
					}
				}
			}
			else{
				if(tutorialScript!=null){
					focusPos = Tute1Trans.position;
				}
			}
		}

		return new Vector2(focusPos.x,focusPos.y);
	}


	//if loading to the mainmenu happens very first time. this is to initialize what to load and what not!
	public void OnGuiinitialization(){
		cachedDollars=playerData.dollars;
		cachedOil=playerData.oil;
		cachedPlayerProgress=playerData.playerProgress;
		cachedPlayerThanked=playerData.playerThanked;
		// Strat loc ids are joined with a trailing comma: ids 3 and 7 give "3,7,". An empty list
		// gives an empty string.
		cachedStratLocIds=string.Empty;
		if(playerData.playerStratLocs.Count>0){
			for(int i=0; i < playerData.playerStratLocs.Count; i++){
				cachedStratLocIds=cachedStratLocIds + playerData.playerStratLocs[i].stratLocId + ",";
			}
		}
		cachedOilFieldIds = string.Empty;
		if(playerData.playerOilFields.Count>0){
			for(int i=0; i < playerData.playerOilFields.Count; i++){
				// Oil field ids are stored minus 100, so id 105 is written as "5,".
				// RestoreOilFieldsFromString reads this string back.
				cachedOilFieldIds=cachedOilFieldIds +(playerData.playerOilFields[i].oilFieldId-100)+ ",";
			}
		}

	}


	void AddStratLocIfMissing(int stratLocId){
		// Duplicates are skipped. A new strat loc is stamped with the current local time as its
		// last tribute time.
		if(!IsStratLocOwned(stratLocId)){
			var stratLoc = new StratLocData();
			stratLoc.stratLocId = stratLocId;
			stratLoc.lastTribunetime = DateTime.Now;
			playerData.playerStratLocs.Add(stratLoc);
		}
	}


	public void WatchAdForOil(){
		// Does nothing when PluginManager is missing or no rewarded video is ready.
		if(PluginManager.manager && PluginManager.manager.IsVideoAdAvailable()){
			PluginManager.manager.ShowRewardedAdForOil(oilRewardForVideoAd);
		}
	}




	//quickmatch method
	public void QuickGameTapped(){
		playerHasLowOilForMatch = false;
		quickMatchTierNo = -1;
		var rooms = PhotonNetwork.GetRoomList();
		var count = rooms.Length;
		RoomInfo bestRoom = null;
		var smallestFreeSlots = int.MaxValue;
		// First pass: among open, visible, non-full rooms at the player's tier, pick the one with
		// the fewest free slots. Example: with the player at tier 1, a tier-1 room holding 3 of 4
		// players beats a tier-1 room holding 1 of 4.
		for(int j=0; j < count; j++){
			RoomInfo room = rooms[j];
			if(room.open && room.visible && room.playerCount < room.maxPlayers){
				int roomTierNo = (int)room.customProperties["t"];
				if(playerDataMultiplayer.tierNo == roomTierNo && smallestFreeSlots > room.maxPlayers - room.playerCount){
					smallestFreeSlots = room.maxPlayers - room.playerCount;
					bestRoom = room;
				}
			}
		}

		// Second pass: with no same-tier room, take any open room with the fewest free slots and
		// remember its tier in quickMatchTierNo. Example: a player at tier 3 facing only a tier-2
		// room with 1 of 2 players joins it, and quickMatchTierNo becomes 2.
		if(bestRoom == null){
			smallestFreeSlots = int.MaxValue;
			for(int j=0; j < count; j++){
				RoomInfo room = rooms[j];
				if(room.open && room.visible && room.playerCount < room.maxPlayers
					&& smallestFreeSlots > room.maxPlayers - room.playerCount){
					smallestFreeSlots = room.maxPlayers - room.playerCount;
					bestRoom = room;
					//this is the nearest tier skill not the players present tier.
					int roomTierNo = (int)room.customProperties["t"];
					if(roomTierNo != playerDataMultiplayer.tierNo){
						quickMatchTierNo = roomTierNo;
					}
					else{
						quickMatchTierNo = -1;
					}
				}
			}
		}

		// With no joinable room at all, the player's tier is reset to 1 and a new room is created
		// at that tier. The room uses the game area picked by the island choice.
		if(bestRoom == null){
			//default for new players.
			if(multiplayerOilCost>playerData.oil){
				playerHasLowOilForMatch = true;
			}
			playerDataMultiplayer.tierNo = 1;
			quickMatchTierNo = 1;
			ToggleMPRoomJoiningWaitScreen(true);
			MultiplayerManager.manager.CreateRoom(maxPlayersInQuickMatch,playerDataMultiplayer.tierNo,playerDataMultiplayer.chosenGameArea);
		}
		else{
			if(multiplayerOilCost>playerData.oil){
				playerHasLowOilForMatch = true;
			}
			ToggleMPRoomJoiningWaitScreen(true);
			MultiplayerManager.manager.JoinRoom(bestRoom);
		}
	}

	//to know if this vessel is a submarine
	bool IsSubmarine(VesselClass vesselClass){
		// Returns true only for the eleven classes listed here; every other class returns false.
		switch(vesselClass){
		case VesselClass.TenchClass:
		case VesselClass.OberonClass:
		case VesselClass.DaphneClass:
		case VesselClass.FoxtrotClass:
		case VesselClass.KiloClass:
		case VesselClass.AkulaClass:
		case VesselClass.LosAngelesClass:
		case VesselClass.ArihantClass:
		case VesselClass.YasenClass:
		case VesselClass.VirginiaClass:
		case VesselClass.ResearchSubClass:
			return true;
		}
		return false;
	}


	public void BackButtonSettingScreen(){
			mainMenuScreen.SetActive(true);
			settingScreen.SetActive(false);
			PopupOpen=false;
			blackBG.enabled =false;
			mapAndCloud.SetActive(true);
			BlurrBg.SetActive(false);
	}

	public void IslandThreeChosen(){
		// Moves the tick mark to the third island slot and stores the area that QuickGameTapped
		// passes to CreateRoom.
		tickMarkHolder.localPosition = new Vector3(235f,0,0);
		playerDataMultiplayer.chosenGameArea = GameArea.BaseCharlie;


	}

	public void RefreshChimneySmokeSwitch(){
		// Does not toggle the setting. It sets the switch sprite to match the stored value and
		// saves the settings again.
		if(graphicSettingData.chimneySmokeOn){
			graphicSettingData.chimneySmokeOn = true;
			chimneySmokeOnSprite.spriteName = "KGBEHJDAHLE";
		}
		else{
			graphicSettingData.chimneySmokeOn = false;
			chimneySmokeOnSprite.spriteName = "This Naval Warfare game by %40ixnelix is awesome. Check it out! %23Battleships %23Submarines";
		}

		SaveGraphicSettings();

	}


	public void UpdateOilAndMoneyLabel(){
		// Each of these labels shows the same dollar or oil total, so any change in either
		// currency needs this call. MarkAsChanged makes NGUI rebuild the three oil labels.
		dollarLabel.text = playerData.dollars +"";
		dollarLabelExchange.text = playerData.dollars +"";
		dollarLabelIap.text = playerData.dollars +"";
		oilLabel.text = playerData.oil +"";
		oilLabelExchange.text = playerData.oil +"";
		oilLabelIap.text = playerData.oil +"";
		lobbyOilIndicator.text = playerData.oil +"";
		mpSelectionScreenOilIndicator.text = playerData.oil +"";
		oilLabel.MarkAsChanged();
		oilLabelExchange.MarkAsChanged();
		oilLabelIap.MarkAsChanged();

	}

	//function to exchange dollars for oil...the code it similar as selling and bying vessels and stuff.
	public void ExchangeDollarToOil(){
		if(playerData.dollars>=100){
			// Rate per 100 dollars is (int)((max − totalDollarEchange) / max × upper + lower).
			// With the defaults, a total of 0 gives 95 oil, 5000 gives 55 oil and 10000 gives 15
			// oil. The floor of 15 holds the rate if the fields are set so the formula drops
			// lower.
			var oilAmount =(int)((maxOilOrDollarExchangeValue-playerData.totalDollarEchange)/maxOilOrDollarExchangeValue*upperLimitExchange+lowerLimitExchange);
			if(oilAmount<15){
				oilAmount = 15;
			}
			playerData.dollars-=100;
			playerData.oil +=oilAmount;
			// Each trade lowers totalOilExchange and raises totalDollarEchange by 100. Both are
			// then clamped, to 0 and to the max respectively, so the rate stays within its range.
			playerData.totalOilExchange-=100;
			playerData.totalDollarEchange+=100;

			if(playerData.totalOilExchange<0){
				playerData.totalOilExchange=0;
			}
			

			if(playerData.totalDollarEchange>maxOilOrDollarExchangeValue){
				playerData.totalDollarEchange = (int)maxOilOrDollarExchangeValue;
			}


			SavePlayerData();
			UpdateOilAndMoneyLabel();
			UpdateExchangeRateLabel();

			oilLabelExchangeAnimator.SetTrigger("now");
			DollarExchangeRateAnimator.SetTrigger("now");
		}
		else{
			// With under 100 dollars left, the remainder trades at the same rate pro rata. For
			// example, 40 dollars at a rate of 95 gives 40 × 95 / 100 = 38 oil. The exchange
			// counters still move by a full 100.
			if(playerData.dollars>0){
				var oilAmount =(int)((maxOilOrDollarExchangeValue-playerData.totalDollarEchange)/maxOilOrDollarExchangeValue*upperLimitExchange+lowerLimitExchange);
				if(oilAmount<15){
					oilAmount = 15;
				}
				float partialOil = playerData.dollars*oilAmount/100f;
				playerData.dollars = 0;
				// Any nonzero leftover always yields at least 1 oil, even when its share is under 1.
				if(partialOil <1.0f){
					partialOil = 1.0f;
				}
				playerData.oil +=(int)partialOil;
				playerData.totalOilExchange-=100;
				playerData.totalDollarEchange+=100;
				if(playerData.totalOilExchange<0){
					playerData.totalOilExchange=0;
				}
				

				if(playerData.totalDollarEchange>maxOilOrDollarExchangeValue){
					playerData.totalDollarEchange = (int)maxOilOrDollarExchangeValue;
				}

				SavePlayerData();
				UpdateOilAndMoneyLabel();
				UpdateExchangeRateLabel();

				oilLabelExchangeAnimator.SetTrigger("now");
				DollarExchangeRateAnimator.SetTrigger("now");
			}
			else{
				// With no dollars at all, only the dollar label animation plays as feedback.
				dollarLabelExchangeAnimator.SetTrigger("now");
			}
		}
	}

	public void ShowRateUsPopupIfNeeded(){
		PlayerData data = SharedData.playerData;
		// The prompt appears after at least 8 plays, when online, and while fewer than 5 strat
		// locs are owned. playCount is reset so another 8 plays are needed before it shows again.
		if(data!=null && data.playCount >=8 && Application.internetReachability != NetworkReachability.NotReachable && data.playerStratLocs.Count<5){
			PopupOpen=true;
			NGUITools.SetActive(rateUsPopup, true);
			blackBG.enabled=true;
			data.playCount=0;
		}
	}

	int GetStratLocParameterIndex(int stratLocId){

		// Returns the index of the first matching id, or 0 when none matches. A miss therefore
		// looks the same as a match at index 0.
		for(int i=0, cpossquarecount = stratLocParameters.Length ; i < cpossquarecount ; i++){
			if(stratLocId == stratLocParameters[i].stratLocId){
				return i;
			}
		}

		return 0;
	}


	public void ShowLeaderBoards(){
		if(Application.internetReachability == NetworkReachability.NotReachable){
			ShowMessagePopUp("Device not connected to Internet");
			return;
		}

		if(PluginManager.manager){
			PluginManager.manager.ShowLeaderBoards();
		}
	}


	bool AnimateMapFocusFade(){
		// Android turns the blur on and hides the button backing. iPhone keeps the blur off and
		// shows the backing, so on iPhone this block runs again on every call. Other platforms are
		// left unchanged.
		if(!BlurOptimizedOrthoScript.enabled){

			if(Application.platform == RuntimePlatform.Android){
				BlurOptimizedOrthoScript.enabled = true;
				mainMenuButtonBG.enabled = false;
			}
            else if(Application.platform == RuntimePlatform.IPhonePlayer)
            {
				BlurOptimizedOrthoScript.enabled = false;
				mainMenuButtonBG.enabled = true;
			}
		}

		// Returns true while the fade is still running and false once progress reaches 1 or the
		// camera reaches unzoomValueMap. Progress advances by 0.65 per second, so a full fade
		// takes about 1.54 seconds. If lastMapCameraSize is already at or above unzoomValueMap, it
		// returns false straight away.
		if(fociOfMapMakeScreenBlack<1f && mapCamera.orthographicSize<unzoomValueMap){
			fociOfMapMakeScreenBlack = Mathf.Clamp01(fociOfMapMakeScreenBlack +Time.deltaTime*0.65f);
			StratLocParameters strlocparams = GetTutorialFocusStratLoc();
			Vector2 moveTo = (Vector2)randomMainCampos;
			Vector2 leaveCameraAt = Vector2.Lerp(currentcameraPos,moveTo,fociOfMapMakeScreenBlack);
			if(strlocparams!=null){
				// When a tutorial focus strat loc exists, the camera heads to that location on the
				// map instead of randomMainCampos.
				leaveCameraAt = Vector2.Lerp(currentcameraPos,strlocparams.stratLocLocationOnMap,fociOfMapMakeScreenBlack);
			}

			mapCameraPanningHolder.localPosition = new Vector3(leaveCameraAt.x,leaveCameraAt.y,mapCameraPanningHolder.localPosition.z);

			float newCameraSize = Mathf.Lerp(lastMapCameraSize,unzoomValueMap,fociOfMapMakeScreenBlack);
			mapCamera.orthographicSize = newCameraSize;
			// Pan, zoom and drag velocities are cleared each frame so leftover inertia does not
			// fight the scripted move.
			mapPanVelocity = Vector3.zero;
			mapZoomVelocity = Vector3.zero;
			mapDragVelocity = Vector3.zero;
			//increse the blur on the camera.
			BlurOptimizedOrthoScript.blurSize =2*fociOfMapMakeScreenBlack;
			// The fade background scales from 2 at the start down to 1 when the fade completes,
			// while the blur grows from 0 to 2.
			mapFadeBgTrans.localScale = Vector3.one +Vector3.one*(1f-fociOfMapMakeScreenBlack) ;

		}
		else{
			return false;
		}

		return true;
	}
	
	void HandleMultiplayerBackButton(){
		// Only the first open popup in this order is closed. When none of them is open, back
		// leaves the multiplayer vessel selection screen.
		if(askPlayerForNickNamePopup.activeInHierarchy){
			AskPlayerForNickNameDone();
		}
		else if(giftFromKingRichardPopup.activeInHierarchy){
			GiftFromKinRichardClosed();
		}
		else if(fleetSelectionWarningPopup.activeInHierarchy){
			FleetSelectionOkButtonTap();
		}
		else if(lobbyPopup.activeInHierarchy){
			CloseLobbyPopup();
		}
		else{
			BackButtonOfMultiplayerVesselSelection();
			PopupOpen = false;
		}
		
		// The join wait screen can only be dismissed by back after it has been open for 7.5
		// seconds.
		if(Time.unscaledTime>lastMPRoomJoinWaitingScreenOpenTime+7.5f && mpRoomJoinWaitingScreen.activeInHierarchy){
			ToggleMPRoomJoiningWaitScreen(false);
		}
	}

//this is whenever we dont have enough money.
	public void PopUpDontHaveEnoghtMoneySetActiveTrue(VesselHolderScript vesselHolder, int requiredMoney = 0){
		// The video-ad option appears only when a vessel holder is given and a video is available.
		// The button row then shifts 125 units to make room for it.
		if(vesselHolder!=null && PluginManager.manager!=null && PluginManager.manager.IsVideoAdAvailable()){
			requiredMoneyForVideoAd = requiredMoney;
			NGUITools.SetActive(videoAdButtonForRepair, true);
			dontHaveEnoughMoneyButtonHolder.localPosition = new Vector3(125f,0,0);
		}
		else{
			NGUITools.SetActive(videoAdButtonForRepair, false);
			dontHaveEnoughMoneyButtonHolder.localPosition = new Vector3(0f,0,0);
		}
		selectedVesselHolder =vesselHolder;
		PopUpAreYouSureBuyVessel.SetActive(false);
		oilLabelDontMoney.text = playerData.oil +"";
		dollarLabelDontMoney.text = playerData.dollars +"";
		requiredMoneyAmountDontMoney.text = requiredMoney+"";
		PopUpDontHaveEnoghtMoney.SetActive(true);
		PopupOpen = true;
		blackBG.enabled =true;
	}

	public int GetMultiplayerOilCostForThisVessel(VesselClass vesselClass){
		// Returns the oil cost of the first entry for this class, or 0 if the class has no entry.
		for(int j=0; j < vesselParameters.Length; j++){
			if(vesselClass == vesselParameters[j].vesselClass){
				return vesselParameters[j].oilCostForMultiplayer;
			}
		}
		return 0;
	}

	//below if the method that is invoked when the underwater plants graphic ebale/disbale switch is turned on.
	public void underWaterPlantsOnButton(){
		// Flips the setting, updates the switch sprite to match, and saves.
		if(graphicSettingData.underWaterPlantsOn){
			graphicSettingData.underWaterPlantsOn = false;
			underWaterPlantsOnSprite.spriteName = "switch_off";

		}
		else{
			graphicSettingData.underWaterPlantsOn = true;
			underWaterPlantsOnSprite.spriteName = "switch_on";
		}
		
		SaveGraphicSettings();
	}


	//this is for updating the fuel bars of all the oil field tribunes that we have visible on the screen.
	void UpdateOilTributeFuelBars(){
		for(int i=0, lbdclbdphlhajm = tributeValueStorageList.Count; i < lbdclbdphlhajm ; i++){
			if(tributeValueStorageList[i].fuelbar.thisGameObj.activeInHierarchy){
				// The fill expression reduces to elapsed divided by duration, clamped to 0–1. For
				// example, 150 elapsed out of a duration of 600 gives 0.25. Only bars that are
				// active in the hierarchy are updated.
				tributeValueStorageList[i].fuelbar.fillamount = Mathf.Clamp01(1f-(tributeValueStorageList[i].tribuneDuration-GetOilFieldTributeElapsed(tributeValueStorageList[i].oilfieldId,tributeValueStorageList[i].tribuneDuration))/tributeValueStorageList[i].tribuneDuration);
			}
		}

		//this is for all the tutorial business we have to do.
		if(playerData.playerProgress>8 && tutorialTributeValueStorage != null && tutorialTributeValueStorage.fuelbar!=null){
			TimeSpan elapsed = DateTime.Now.Subtract(playerData.tuteOilField.lastTribunetime);
			// For the tutorial oil field past step 8, the bar shows full once more than 30 days
			// have passed since its last tribute.
			if(elapsed.TotalDays>30){
				//set it to full as we dont want it to give tribute over thirty days.
				tutorialTributeValueStorage.fuelbar.fillamount = 1f;
			}
			else{
				tutorialTributeValueStorage.fuelbar.fillamount = Mathf.Clamp01(1f-(tutorialTributeValueStorage.tribuneDuration-(float)elapsed.TotalSeconds)/tutorialTributeValueStorage.tribuneDuration);
			}
		}
	}
}
