using UnityEngine;
using System.Collections.Generic;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using UnityEngine.UI;
using Photon;

public partial class MainMenuControl : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Restores whichever screen opened the buy screen, which ButtonOpen records; any other value
	/// leaves the buy screen open.
	/// </summary>
	public void backToVesselSection(){
		if(ButtonOpen == Levels.VesselSectionScreen)
		{
			vesselSectionScreen.SetActive(true);
			SetBlurBackground(true);
			ShowPlayerDataLabel(playerDataLabesContainerVesselSection);
			vesselBuyScreen.SetActive(false);
			LoadButton.SetActive(false);
			SetMapPositionAccordingToTier(new Vector3(1,1,1));
			SetPlayerCurrentVessel ();
		}
		else if(ButtonOpen == Levels.MapScreen)
		{
			mapGO.SetActive(true);
			mapGoUI.SetActive (true);
			SetBlurBackground (false);
			ShowPlayerDataLabel(playerDataLabesContainerMap);
			vesselBuyScreen.SetActive(false);
			mapAndCloud.SetActive (true);
		}
	}

	/// <summary>
	/// Returns the index of the first threshold the XP is below. With progressionXps {100, 300,
	/// 600}, XP 50 gives 0, XP 250 gives 1, and XP 700 is past every entry so it clamps to the last
	/// index, 2.
	/// </summary>
	int GetCurrentLevelofPlayer(int playerXp ){
		int level =1;
		// The start value 1 is overwritten here, so the search always begins at index 0.
		level = 0;
		while(level < (progressionXps.Length)){
			if(playerXp < progressionXps[level]) {	
				return level;
			} else {
				level++;
			}
		}
		return progressionXps.Length - 1;
	}

	/// <summary>
	/// Fills the shop scroll list. Icons already made are reused first, and new ones are
	/// instantiated only when the pool runs out. The pool never shrinks, and only the icons added
	/// to ScrollHolderContainer this call get arranged.
	/// </summary>
	void SetAvailableListofVesselsPlayerCanBuy(Vector3 mapPosition)
	{
		bool isTutorialComplete = false;
		int numberOfVesselsAvailableToPlayerBasedOnProgress = vesselParameters.Length;
		int vesselIndex = 0;
		int numberOfCurrentlyActiveVesselsPlayerCanBuy = listOfVesselIconForCanBuy.Count;
		int vesselsPlayerCanBuy = playerData.vesselsPlayerCanBuy.Count;
		// The container is cleared so that pooled icons left over from a longer earlier list are
		// not arranged again.
		VesselsCanbuyScrollHolder.ScrollHolderContainer.Clear ();
		int indexForScroll = 0;
		// At progress 16 the locked entries are also filtered by level requirement. At other
		// progress values every unbought vessel is listed.
		if (playerData.playerProgress == 16) {
			isTutorialComplete = true;
		}
		// Vessels the player may buy now come first, unlocked, so their scroll indices come before
		// any locked entry.
		for (int i = 0; i < vesselsPlayerCanBuy; i++) {
			// This counter tracks how many pooled icons are still free. Once it reaches zero,
			// every later entry goes to the instantiate branch.
			if (numberOfCurrentlyActiveVesselsPlayerCanBuy > 0) {
				listOfVesselIconForCanBuy [vesselIndex].vesselClass = playerData.vesselsPlayerCanBuy [i];	
				listOfVesselIconForCanBuy [vesselIndex].vesselIcon.spriteName = "Icon_" + playerData.vesselsPlayerCanBuy [i];
				listOfVesselIconForCanBuy [vesselIndex].cost.text = GetVessel (playerData.vesselsPlayerCanBuy [i]).buyCost.ToString ();
				listOfVesselIconForCanBuy [vesselIndex].buttonType = ButtonType.buyVessel;
				listOfVesselIconForCanBuy [vesselIndex].lockSprite.enabled = false;
				listOfVesselIconForCanBuy [vesselIndex].isLock = false;
				listOfVesselIconForCanBuy [vesselIndex].UnlockSprite.enabled = true;
				listOfVesselIconForCanBuy [vesselIndex].index = indexForScroll;
				indexForScroll++;
				int vesselTier = GetVessel (playerData.vesselsPlayerCanBuy [i]).tierNo;
				// Tier sets sprite depth: tier 1 is 51, tier 2 is 102, and any other tier is 153.
				if (vesselTier == 1) {
					listOfVesselIconForCanBuy [vesselIndex].tierSprite.depth = 51;
				} else if (vesselTier == 2) {
					listOfVesselIconForCanBuy [vesselIndex].tierSprite.depth = 102;
				} else {
					listOfVesselIconForCanBuy [vesselIndex].tierSprite.depth = 153;
				}
				VesselsCanbuyScrollHolder.ScrollHolderContainer.Add(listOfVesselIconForCanBuy[vesselIndex].vesselCanBuyGameObject);
				numberOfCurrentlyActiveVesselsPlayerCanBuy--;
				vesselIndex++;
			} else {
				GameObject vesselIcon = Instantiate (vesselIconPlayerCanBuyPrefab, Vector3.zero, Quaternion.identity);
				VesselCanBuyButtonScript vesselCanBuyScript = vesselIcon.GetComponent<VesselCanBuyButtonScript>();
				vesselCanBuyScript.cost.text = GetVessel(playerData.vesselsPlayerCanBuy[i]).buyCost.ToString();
				vesselCanBuyScript.vesselIcon.spriteName = "Icon_"+playerData.vesselsPlayerCanBuy[i];
				vesselCanBuyScript.vesselClass = playerData.vesselsPlayerCanBuy [i];
				vesselCanBuyScript.buttonType  = ButtonType.buyVessel;
				vesselCanBuyScript.lockSprite.enabled = false;
				vesselCanBuyScript.isLock = false;
				vesselCanBuyScript.UnlockSprite.enabled = true;
				vesselCanBuyScript.index = indexForScroll;
				indexForScroll++;
				int vesselTier = GetVessel (playerData.vesselsPlayerCanBuy [i]).tierNo;
				if (vesselTier == 1) {
					vesselCanBuyScript.tierSprite.depth = 51;
				} else if (vesselTier == 2) {
					vesselCanBuyScript.tierSprite.depth = 102;
				} else {
					vesselCanBuyScript.tierSprite.depth = 153;
				}
				// The icon is parented to the container, then its scale is reset to one so it does
				// not inherit a world scale from instantiation.
				vesselIcon.transform.parent = vesselIconPlayerCanBuyContainer.transform;
				vesselIcon.transform.localScale   = Vector3.one;
				listOfVesselIconForCanBuy.Add (vesselCanBuyScript);
				VesselsCanbuyScrollHolder.ScrollHolderContainer.Add (vesselIcon);

			}
		}
		if(isTutorialComplete)
		{ 
			// Locked entries follow the buyable ones. indexForScroll keeps counting, so the two
			// groups share one index sequence.
			for (int i = 0; i < numberOfVesselsAvailableToPlayerBasedOnProgress; i++) {
				if(!IsVesselPlayerHasbought(vesselParameters[i].vesselClass) && IsLevelRequirementSatisfied(vesselParameters[i].vesselClass))
				{
					if (numberOfCurrentlyActiveVesselsPlayerCanBuy > 0) {
						listOfVesselIconForCanBuy [vesselIndex].vesselClass = vesselParameters [i].vesselClass;
						listOfVesselIconForCanBuy [vesselIndex].vesselIcon.spriteName = "Icon_" + vesselParameters [i].vesselClass.ToString ();
						listOfVesselIconForCanBuy [vesselIndex].cost.text = GetVessel (vesselParameters [i].vesselClass).buyCost.ToString ();
						listOfVesselIconForCanBuy [vesselIndex].buttonType = ButtonType.buyVessel;
						listOfVesselIconForCanBuy [vesselIndex].lockSprite.enabled = true;
						listOfVesselIconForCanBuy [vesselIndex].isLock = true;
						listOfVesselIconForCanBuy [vesselIndex].UnlockSprite.enabled = false;
						listOfVesselIconForCanBuy [vesselIndex].index = indexForScroll;
						indexForScroll++;
						int vesselTier = GetVessel (vesselParameters [i].vesselClass).tierNo;
						if (vesselTier == 1) {
							listOfVesselIconForCanBuy [vesselIndex].tierSprite.depth = 51;
						} else if (vesselTier == 2) {
							listOfVesselIconForCanBuy [vesselIndex].tierSprite.depth = 102;
						} else {
							listOfVesselIconForCanBuy [vesselIndex].tierSprite.depth = 153;
						}
						VesselsCanbuyScrollHolder.ScrollHolderContainer.Add(listOfVesselIconForCanBuy[vesselIndex].vesselCanBuyGameObject);
						numberOfCurrentlyActiveVesselsPlayerCanBuy--;
						vesselIndex++;
					} else {
						GameObject vesselIcon = Instantiate (vesselIconPlayerCanBuyPrefab, Vector3.zero, Quaternion.identity);
						VesselCanBuyButtonScript vesselCanBuyScript = vesselIcon.GetComponent<VesselCanBuyButtonScript> ();
						// Icons made here get their own GameObject and sprite references set
						// before use. Later reuse reads vesselCanBuyGameObject and vesselIcon from
						// them.
						vesselCanBuyScript.vesselCanBuyGameObject = vesselIcon;
						vesselCanBuyScript.vesselIcon = vesselIcon.transform.GetComponent<UISprite>();
						vesselCanBuyScript.cost.text = GetVessel (vesselParameters [i].vesselClass).buyCost.ToString ();
						vesselCanBuyScript.vesselIcon.spriteName = "Icon_" + vesselParameters [i].vesselClass.ToString ();
						vesselCanBuyScript.vesselClass = vesselParameters [i].vesselClass;
						vesselCanBuyScript.buttonType = ButtonType.buyVessel;
						vesselCanBuyScript.lockSprite.enabled = true;
						vesselCanBuyScript.isLock = true;
						vesselCanBuyScript.UnlockSprite.enabled = false;
						vesselCanBuyScript.index = indexForScroll;
						indexForScroll++;
						int vesselTier = GetVessel (vesselParameters [i].vesselClass).tierNo;
						if (vesselTier == 1) {
							vesselCanBuyScript.tierSprite.depth = 51;
						} else if (vesselTier == 2) {
							vesselCanBuyScript.tierSprite.depth = 102;
						} else {
							vesselCanBuyScript.tierSprite.depth = 153;
						}
						vesselIcon.transform.parent = vesselIconPlayerCanBuyContainer.transform;
						vesselIcon.transform.localScale = Vector3.one;
						listOfVesselIconForCanBuy.Add (vesselCanBuyScript);
						VesselsCanbuyScrollHolder.ScrollHolderContainer.Add(vesselIcon);
					}
				}
			}
		}
		else
		{
			for(int i = 0; i < numberOfVesselsAvailableToPlayerBasedOnProgress; i++){
				if(!IsVesselPlayerHasbought(vesselParameters[i].vesselClass))
				{
					if (numberOfCurrentlyActiveVesselsPlayerCanBuy > 0) {
						listOfVesselIconForCanBuy [vesselIndex].vesselClass = vesselParameters [i].vesselClass;
						listOfVesselIconForCanBuy [vesselIndex].vesselIcon.spriteName = "Icon_" + vesselParameters [i].vesselClass.ToString ();
						listOfVesselIconForCanBuy [vesselIndex].cost.text = GetVessel (vesselParameters [i].vesselClass).buyCost.ToString ();
						listOfVesselIconForCanBuy [vesselIndex].buttonType = ButtonType.buyVessel;
						listOfVesselIconForCanBuy [vesselIndex].lockSprite.enabled = true;
						listOfVesselIconForCanBuy [vesselIndex].isLock = true;
						listOfVesselIconForCanBuy [vesselIndex].UnlockSprite.enabled = false;
						listOfVesselIconForCanBuy [vesselIndex].index = indexForScroll;
						indexForScroll++;
						int vesselTier = GetVessel (vesselParameters [i].vesselClass).tierNo;
						if (vesselTier == 1) {
							listOfVesselIconForCanBuy [vesselIndex].tierSprite.depth = 51;
						} else if (vesselTier == 2) {
							listOfVesselIconForCanBuy [vesselIndex].tierSprite.depth = 102;
						} else {
							listOfVesselIconForCanBuy [vesselIndex].tierSprite.depth = 153;
						}
						VesselsCanbuyScrollHolder.ScrollHolderContainer.Add(listOfVesselIconForCanBuy[vesselIndex].vesselCanBuyGameObject);
						numberOfCurrentlyActiveVesselsPlayerCanBuy--;
						vesselIndex++;
					} else {
						GameObject vesselIcon = Instantiate (vesselIconPlayerCanBuyPrefab, Vector3.zero, Quaternion.identity);
						VesselCanBuyButtonScript vesselCanBuyScript = vesselIcon.GetComponent<VesselCanBuyButtonScript>();
						vesselCanBuyScript.vesselCanBuyGameObject = vesselIcon;
						vesselCanBuyScript.vesselIcon = vesselIcon.transform.GetComponent<UISprite>();
						vesselCanBuyScript.cost.text = GetVessel (vesselParameters [i].vesselClass).buyCost.ToString ();
						vesselCanBuyScript.vesselIcon.spriteName = "Icon_" + vesselParameters [i].vesselClass.ToString ();
						vesselCanBuyScript.vesselClass = vesselParameters [i].vesselClass;
						vesselCanBuyScript.buttonType = ButtonType.buyVessel;
						vesselCanBuyScript.lockSprite.enabled = true;
						vesselCanBuyScript.isLock = true;
						vesselCanBuyScript.UnlockSprite.enabled = false;
						vesselCanBuyScript.index = indexForScroll;
						indexForScroll++;
						int vesselTier = GetVessel (vesselParameters [i].vesselClass).tierNo;
						if (vesselTier == 1) {
							vesselCanBuyScript.tierSprite.depth = 51;
						} else if (vesselTier == 2) {
							vesselCanBuyScript.tierSprite.depth = 102;
						} else {
							vesselCanBuyScript.tierSprite.depth = 153;
						}
						vesselIcon.transform.parent = vesselIconPlayerCanBuyContainer.transform;
						vesselIcon.transform.localScale = Vector3.one;
						listOfVesselIconForCanBuy.Add (vesselCanBuyScript);
						VesselsCanbuyScrollHolder.ScrollHolderContainer.Add(vesselIcon);
					}
				}

			}
		}
		VesselsCanbuyScrollHolder.ArrangeObject (true);
	}

	/// <summary>
	/// Returns the XP threshold at which targetLevel starts. It is the inverse of
	/// GetCurrentLevelofPlayer: with {100, 300, 600}, target 2 gives 300. Target 0 or below gives
	/// 0.
	/// </summary>
	int GetMinimumLevelforTargetLevel(int targetLevel){
		if(targetLevel > 0) {	
			return progressionXps[targetLevel - 1];
		} else {
			return 0;
		}
	}
		
	/// <summary>
	/// Adding a field is idempotent because an existing id is left untouched. A new field's timer
	/// starts at the current local time.
	/// </summary>
	void SetupOilField(int id){
		if(!IsOilFieldExisting(id))
		{
			OilFieldData oilField = new OilFieldData();
			oilField.oilFieldId = id;
			oilField.lastTribunetime = System.DateTime.Now;
			playerData.playerOilFields.Add(oilField);
		}
	}
	/// <summary>
	/// The toggle is saved immediately, so the setting survives a restart without a separate save
	/// step.
	/// </summary>
	public void imageEffectsButton(){
		if (graphicSettingData.imageEffects) {
			graphicSettingData.imageEffects = false;
			imageEffectsSprite.spriteName = "switch_off";
		} else {
			graphicSettingData.imageEffects = true;
			imageEffectsSprite.spriteName = "switch_on";
		}
		SaveGraphicSettings ();
	}
#if REPEAT // repeat of ShareOnTwitter in MainMenuControl.Tributes.cs (this copy has scrambled literals)
	public void ShareOnTwitter()
	{
		string appLink = "]";
		appLink.Replace ("Polo", "Hole");
		Application.OpenURL("1.85" + appLink + "s" + appStoreLink); 
		InviteFriendsPopupClosed ();
	}
#endif
	/// <summary>
	/// The store link is URI-escaped before it is appended as the u query parameter.
	/// </summary>
	public void ShareOnFacebook()
	{
		string facebookLink = "https://www.facebook.com/sharer/sharer.php?u=" + System.Uri.EscapeUriString(appStoreLink);
		Application.OpenURL (facebookLink);
		InviteFriendsPopupClosed ();
	}

	//Load GamePlay Settings
#if REPEAT // repeat of LoadGameplaySettings in MainMenuControl.VesselSection.cs, which reads the file SaveGameplaySettings writes
	public void LoadGameplaySettings()  {
		if (File.Exists (Application.persistentDataPath +"fr")) {
			BinaryFormatter bf = new BinaryFormatter ();
			FileStream fs = File.Open (Application.persistentDataPath + "UnderWaterExplosionOnSurfaceEffect", FileMode.OpenOrCreate);
			gameplaySettingData = (GameplaySettings)bf.Deserialize (fs);
			fs.Close ();
		} else {
			BinaryFormatter bf = new BinaryFormatter ();
			FileStream fs = File.Create (Application.persistentDataPath + "( )-/\\");
			gameplaySettingData = GetDefaultGamePlaySettingsData ();
			bf.Serialize (fs, gameplaySettingData);
			fs.Close ();
		}
	}
#endif
	/// <summary>
	/// Each rate falls as more has been exchanged. The remaining share of
	/// maxOilOrDollarExchangeValue scales upperLimitExchange, and lowerLimitExchange is then added.
	/// </summary>
	void OilAndDollarToGoldExchangeRate(){

		float conValue = ((maxOilOrDollarExchangeValue - playerData.totalOilExchange) / maxOilOrDollarExchangeValue) * upperLimitExchange + lowerLimitExchange ;
		// The cast truncates toward zero. After that the result is never shown below 15, even when
		// the exchanged total passes the maximum and the formula goes negative.
		int conOut = (int)conValue;

		if(conOut < 15)
		{
			conOut = 15;
		}

		oilToDollarExchangeRate.text = conOut.ToString();

		conValue = ((maxOilOrDollarExchangeValue - playerData.totalDollarEchange) / maxOilOrDollarExchangeValue) * upperLimitExchange + lowerLimitExchange ;
		conOut = (int)conValue;

		if(conOut < 15)
		{
			conOut = 15;
		}

		dollarToOilExchangeRate.text = conOut.ToString()  ;

	}
	/// <summary>
	/// This is a linear scan over the player's fields. It returns true on the first matching id.
	/// </summary>
	bool IsOilFieldExisting(int oilId) {
		for (int i = 0; i < playerData.playerOilFields.Count; i++) {
			if (playerData.playerOilFields [i].oilFieldId == oilId)
				return true;
		}
		return false;
	}
	/// <summary>
	/// The search starts at index 1, so the entry at index 0 is never matched. An id that is not
	/// found returns 0.
	/// </summary>
	int GetTierorBaseFortargetId(int targetId){
		for (int i = stratLocParameters.Length, index = 1; index < i; index += 1) {
			if (targetId == stratLocParameters [index].stratLocId) {

				return stratLocParameters[index].tierNo;

			}
		}
		return 0;
	}
	/// <summary>
	/// The file must already exist, because FileMode.Open throws when it is missing.
	/// </summary>
	public void SaveGameplaySettings()
	{

		BinaryFormatter bf = new BinaryFormatter ();
		FileStream fs = File.Open(Application.persistentDataPath + "/GameplaySettingInfo.dat", FileMode.Open);
		bf.Serialize(fs, gameplaySettingData);
		fs.Close();

	}

	public void BackButtonOnMultiplayerGameSelectionScreen()
	{
		mainMenuScreen.SetActive (true);
		multiplayerSelectionScreen.SetActive (false);
		BlurrBg.SetActive (false);
		mapAndCloud.SetActive (true);
	}
	/// <summary>
	/// Clears currentlyPlayingLevel so that no level stays selected after leaving settings.
	/// </summary>
	public void BackToVesselSectionFromSetting()
	{
		mainMenuScreen.SetActive (false);
		settingScreen.SetActive (false);
		vesselSectionScreen.SetActive (true);
		vesselBuyScreen.SetActive (false);
		mapGO.SetActive (true);
		mapGoUI.SetActive (true);
		DefaultVesselSectionGUI();
		playerData.currentlyPlayingLevel = null;
		mapAndCloud.SetActive (false);
	}

	/// <summary>
	/// Polls the lobby state every frame. Unscaled time is used so the checks keep running when
	/// timeScale is zero.
	/// </summary>
	void LateUpdate()
	{
		// A room list request is re-checked after 2 seconds, and only while the lobby popup is
		// visible.
		if (waitingForRoomListCallbackReply && Time.unscaledTime > (lastTimeRequestedForRoomList + 2.0f) && lobbyPopup.activeInHierarchy) 
		{
			// If the master connection or internet is gone, the lobby is closed and the
			// multiplayer flow is started again from the selection screen.
			if(MultiplayerManager.isConnectedToPhotonMaster == false || Application.internetReachability == NetworkReachability.NotReachable)
			{
				waitingForRoomListCallbackReply =false;
				CloseLobbyPopup ();
				BackButtonOnMultiplayerGameSelectionScreen ();
				MultiplayerButton ();
			}
			else
			{
				// While reconnecting or connecting, the 2 second timer is restarted so the next
				// check waits for another full window.
				if (MultiplayerManager.isReconnecting) {
					MultiplayerManager.ReconnectToMultiplayerServer();
					lastTimeRequestedForRoomList = Time.unscaledTime;
				} 
				else if(MultiplayerManager.isConnecting )
				{
					lastTimeRequestedForRoomList = Time.unscaledTime;
				}
				else if(MultiplayerManager.isConnectedToPhotonMaster == true && MultiplayerManager.isInLobby)
				{
					ShowRooms();
					waitingForRoomListCallbackReply =false;
				}
			}
		}
		// The visible room count is compared with last frame's count. A change reloads the list,
		// but only when no request is pending and readyToCreateRoom is 0.
		int roomListCount = MultiplayerManager.GetVisibleRoomListCount ().Length;

		if(!waitingForRoomListCallbackReply && lobbyPopup.activeInHierarchy && readyToCreateRoom==0 &&roomListCount !=lastRoomListCount)
		{
			StartLoadingRooms();
		}
		// Updated every frame, so a change triggers one reload rather than one per frame.
		lastRoomListCount = roomListCount;

		if(mainMenuScreen.activeInHierarchy  || multiplayerSelectionScreen.activeInHierarchy)
		{
			SetAccountInfo(false);
		}
		if(mainMenuScreen.activeInHierarchy && newTextMPButton.enabled)
		{
			// PingPong(t*0.15, 0.05) moves from 0 to 0.05 and back, taking about a third of a
			// second each way. The button width therefore pulses between 1.0 and 1.05.
			newTextMPButtonHolder.localScale = new Vector3 (1f + Mathf.PingPong (Time.unscaledTime*0.15f, 0.05f), 1.0f, 1.0f);
		}
		// The quick game button pulses narrower, between 1.0 and 0.95, while the player's oil is
		// below the battle charge.
		if (lobbyPopup.activeInHierarchy && playerData != null && quickGameButtonHolder != null && currentBattleCharge > playerData.oil) 
		{
			quickGameButtonHolder.localScale = new Vector3 (1f - Mathf.PingPong (Time.unscaledTime*0.15f, 0.05f), 1.0f, 1.0f);
		}
		if(multiplayerSelectionScreen.activeInHierarchy)
		{
			// The oil pulse needs both a ship and a submarine chosen. A default VesselClass counts
			// as not chosen, and the holder returns to its original scale.
			if(playerDataMultiplayer!=null && playerData != null && playerDataMultiplayer.chosenShip!= default(VesselClass) && playerDataMultiplayer.chosenSubmarine!= default(VesselClass))
			{
				int totalCost = GetMultiplayerOilCostForThisVessel(playerDataMultiplayer.chosenShip)+GetMultiplayerOilCostForThisVessel(playerDataMultiplayer.chosenSubmarine);
				if(totalCost > playerData.oil)
				{
					print (totalCost + " "+playerData.oil);
					mpScreenOilHolder.localScale = (1f - Mathf.PingPong (Time.unscaledTime*0.15f, 0.05f)) * StaticMenuData.originalScaleMpScreenOilHolder;
				}
				else
				{
					mpScreenOilHolder.localScale = StaticMenuData.originalScaleMpScreenOilHolder;
				}
			}
			else
			{
				mpScreenOilHolder.localScale = StaticMenuData.originalScaleMpScreenOilHolder;
			}
		}
	}

	public void RepairVesselWithRewardedVideoClick(){
		if(selectedVesselHolder != null && PluginManager.manager != null)
		{
			PluginManager.manager.ShowRewardedAdForRepair();
		}	
	}



	/// <summary>
	/// Fills the owned-vessel list from pooled icons first, then new ones. When chosenVessel is
	/// given, the list is then scrolled to that vessel.
	/// </summary>
	void SetOwnedVessel(Vector3 mapPosition,VesselData chosenVessel = null)
	{


		// Each icon takes 256 plus 25.6 spacing, giving a stride of 281.6 pixels.
		float vesselIconWidth = 256;//pixel
		float vesselIconWidthSpacing = vesselIconWidth *0.1f;//pixel

		int numberOfCurrentlyActiveVesselsPlayerOwned = 0;
		float vesselIconPosx = 0f;
		float posXScrollButton = 2.0f * Mathf.Abs (defultAnchorTran.localPosition.x);
		int numberOfCurrentlyActiveVesselsPlayerHasBought = listOfVesselIconForHasbought.Count;

		List <PlayerVesselsOfCertainClass> playerVesselsOfCertainClass = new  List <PlayerVesselsOfCertainClass>();

		playerVesselsOfCertainClass = GetCountofPlayerOwnedVessels ();
		int numberOfVesselsPlayerHasBought = playerVesselsOfCertainClass.Count;

		VesselsHasBoughtScrollHolder.ScrollHolderContainer.Clear ();
		for (int i = 0; i < numberOfVesselsPlayerHasBought; i++) {
			if (numberOfCurrentlyActiveVesselsPlayerHasBought > 0) {
				listOfVesselIconForHasbought [numberOfCurrentlyActiveVesselsPlayerOwned].vesselIcon.spriteName = "Icon_" +playerVesselsOfCertainClass[i].vesselClass.ToString ();
				listOfVesselIconForHasbought[numberOfCurrentlyActiveVesselsPlayerOwned].coutLabel.text = playerVesselsOfCertainClass[i].count.ToString();
				listOfVesselIconForHasbought[numberOfCurrentlyActiveVesselsPlayerOwned].vesselClass = playerVesselsOfCertainClass [i].vesselClass;
				// Index i is the position in the grouped owned list, one entry per class, with its
				// count shown on the label.
				listOfVesselIconForHasbought[numberOfCurrentlyActiveVesselsPlayerOwned].index = i;


				int vesselTier = GetVessel (playerVesselsOfCertainClass[i].vesselClass).tierNo;
				if (vesselTier == 1) {
					listOfVesselIconForHasbought [numberOfCurrentlyActiveVesselsPlayerOwned].tierSprite.depth = 51;
				} else if (vesselTier == 2) {
					listOfVesselIconForHasbought [numberOfCurrentlyActiveVesselsPlayerOwned].tierSprite.depth = 102;
				} else {
					listOfVesselIconForHasbought [numberOfCurrentlyActiveVesselsPlayerOwned].tierSprite.depth = 153;
				}

				VesselsHasBoughtScrollHolder.ScrollHolderContainer.Add(listOfVesselIconForHasbought[numberOfCurrentlyActiveVesselsPlayerOwned].vesselHasBoughtGameObject);
				if (chosenVessel != null && chosenVessel.vesselClass == playerVesselsOfCertainClass[i].vesselClass)
				{
					vesselIconPosx = i;

				}
				numberOfCurrentlyActiveVesselsPlayerHasBought--;
				numberOfCurrentlyActiveVesselsPlayerOwned++;
			} else {
				GameObject vesselIcon = Instantiate (VesseIconPlayerHasBoughtPrefab, Vector3.zero , Quaternion.identity);
				VesselHasBoughtScript vesselCanOwnScript = vesselIcon.GetComponent<VesselHasBoughtScript>();
				vesselCanOwnScript.vesselHasBoughtGameObject  = vesselIcon;
				vesselCanOwnScript.index = i;
				vesselCanOwnScript.coutLabel.text = playerVesselsOfCertainClass[i].count.ToString();
				vesselCanOwnScript.vesselClass	= playerVesselsOfCertainClass[i].vesselClass;
				vesselCanOwnScript.vesselIcon.spriteName = "Icon_" +playerVesselsOfCertainClass[i].vesselClass.ToString();
				int vesselTier = GetVessel (playerVesselsOfCertainClass[i].vesselClass).tierNo;
				if (vesselTier == 1) {
					vesselCanOwnScript.tierSprite.depth = 51;
				} else if (vesselTier == 2) {
					vesselCanOwnScript.tierSprite.depth = 102;
				} else {
					vesselCanOwnScript.tierSprite.depth = 153;
				}
				vesselIcon.transform.parent = vesselIconPlayerHasBoughtContainer.transform;
				vesselIcon.transform.localScale   = Vector3.one;
				listOfVesselIconForHasbought.Add (vesselCanOwnScript);
				VesselsHasBoughtScrollHolder.ScrollHolderContainer.Add (vesselIcon);

			}
		}

		VesselsHasBoughtScrollHolder.ArrangeObject (true);

		if (chosenVessel != null) {
			// For the vessel at index 3 this gives -844.8 + posXScrollButton/4.
			Vector3 toGo = new Vector3 ((vesselIconWidth + vesselIconWidthSpacing) * -vesselIconPosx + posXScrollButton/4,0,0);
			// Total content width: childCount strides plus one extra spacing. With 5 children it
			// is 1433.6.
			float scrollLimit = VesselsScrollViewHasBoughtContainer.childCount*(vesselIconWidthSpacing + vesselIconWidth) + vesselIconWidthSpacing;
			// The position is clamped. A positive x snaps to the start, and an x past the right
			// end is held at the last position that still fills the view.
			if (toGo.x > 0) {
				VesselsScrollViewHasBoughtContainer.localPosition = Vector3.zero;
			} else if (toGo.x < -(scrollLimit -posXScrollButton) - vesselIconWidth ) {
				VesselsScrollViewHasBoughtContainer.localPosition = new Vector3 (-(scrollLimit- posXScrollButton) - vesselIconWidth, 0, 0);
			} else {
				VesselsScrollViewHasBoughtContainer.localPosition = toGo;
			}
		}
	}
		

	/// <summary>
	/// Setting playCount to 1 and saving resets the count used for rating prompts.
	/// </summary>
	public void RateUsOnclick() {
		
		NGUITools.SetActive (rateUsPopup, true);
		PopupOpen = false;

		blackBG.enabled =false;
		playerData.playCount = 1;
		SavePlayerData();
	}

	/// <summary>
	/// Returns the seconds elapsed since the field's last tribute time. Below 30 days this raw
	/// value is returned and is not limited by maxValue; beyond 30 days maxValue is returned. An id
	/// with no field returns 1.
	/// </summary>
	float CalculateOilFieldRichness(int oilFieldID , float maxValue)
	{
		for (int i = 0; i < playerData.playerOilFields.Count; i++) {
			if (oilFieldID == playerData.playerOilFields [i].oilFieldId) {

				TimeSpan ts = System.DateTime.Now.Subtract (playerData.playerOilFields [i].lastTribunetime);

				if (ts.TotalDays > 30) {
					return maxValue;
				}

				return (float)ts.TotalSeconds;
			}
		}
		return 1;
	}

	/// <summary>
	/// The order matters. Player data loads before anything reads playerData, and the exchange rate
	/// is computed before its GUI is set up.
	/// </summary>
	void Start()
	{
		// Checked before LoadPlayerData. The flag is cleared further down, after the restore
		// message has been shown.
		if (playerDataRestored && PluginManager.manager != null) {
			PluginManager.manager.AvoidSaveToCloudUsingTime ();
		}
		RateOurGame ();
		oilFieldIcons = new List<OilFieldIcon> ();
		stratLocIcon = gameObject.AddComponent<StratLocIcon> ();
		oilFieldIcon = gameObject.AddComponent<OilFieldIcon> ();
		oilLabelOriginalPos = new Vector3 (oilLabelPos.localPosition.x, oilLabelPos.localPosition.y, oilLabelPos.localPosition.z);
		dollarLabelOriginalPos = new Vector3 (dollarLabelPos.localPosition.x, dollarLabelPos.localPosition.y, dollarLabelPos.localPosition.z);
		mainMenuScreen.SetActive (true);
		settingScreen.SetActive (false);
		vesselSectionScreen.SetActive (false);
		vesselBuyScreen.SetActive (false);
		menuStartTime = Time.time;
		lastRefreshTime = Time.time;
		NGUITools.SetActive (mapGO, false);
		LoadPlayerData ();
		// Before progress 9 the tutorial location's dollar reward is set to 2000.
		if (playerData != null && playerData.playerProgress < 9) {
			TuteStratLocParameter.dollarAmount = 2000;
		}
		LoadGameplaySettings ();
		LoadGraphicSettings ();
		ProcessLastCompletedLevel ();
		InitializePlayerProgress ();
		MaintainRandomGeneratedLevelCount ();
		SetupStrategicLocations ();
		SetupOilFields ();
		SetupVessels ();
		SetupMapLevels ();
		FillUpVesselToBuyList ();
		SetupMainMenuGUI ();
		DefaultVesselSectionGUI ();
		DefaultSettingGUI ();
		OilAndDollarToGoldExchangeRate ();
		SetupExchangeGUI ();
		SetupTutorialState ();
		SetupMapPosition ();
		SetupMapEffects ();
		SetupPlayerLevelGUI ();
		SetupMultiplayerGUI ();
		UpdateOilAndMoneyLabel ();
		mapPanning = true;
		mapPanStartPosition = Vector3.zero;
		ones = true;
		Sequence1TuteDone = false;
		// A return from a multiplayer game reopens either the lobby or the mode selection. A
		// pending single-player level opens Play. Only the remaining case marks the menu ready.
		if (GameManager.isMultiplayerGame) {
			if (StaticMenuData.returnToMultiplayerLobby) {
				StaticMenuData.returnToMultiplayerLobby = false;
				ReturnToMultiplayerLobby ();
			} else {
				MultiplayerButton ();
			}
		} else if (StaticMenuData.levelToPlay != null) {
			PlayButton ();
		} else {
			isMainMenuReady = true;
		}
		// Progress 15 hides the buy button and points at fleet selection. Progress 16 locks shop
		// scrolling, and its text depends on whether at least 3 vessels are owned.
		if (playerData.playerProgress == 15) {
			buyShipButton.SetActive (false);
			NGUITools.SetActive (selectFleetTutorial, true);
			pointingHandAnimator.SetTrigger ("lowAmp");
			buyVesselTutorialText.text = I2.Loc.ScriptLocalization.Get ("TUTORIAL/_TUT_L15_2");
		} else if (playerData.playerProgress == 16) {
			VesselCanBuyScroll.enabled = false;
			NGUITools.SetActive (buyVesselTutorial, true);
			if (playerData.vesselsPlayerHasBought.Count >= 3) {
				buyVesselTutorialText.text = I2.Loc.ScriptLocalization.Get ("TUTORIAL/_TUT_L16_2");
			} else {
				buyVesselTutorialText.text = I2.Loc.ScriptLocalization.Get ("TUTORIAL/_TUT_L16_1");
			}
		} else if (playerData.playerProgress == 17 && PlayerPrefs.GetInt ("MPGameCount") == 0) {
			ShowMultiplayerTutorial ();
		}
		// The saved audio flag drives both the toggle visuals and the global AudioListener volume,
		// muting it fully at 0.
		if (gameplaySettingData.audioOn) {
			NGUITools.SetActive (settingsVolumeOnGO, true);
			NGUITools.SetActive (settingsVolumeOffGO, false);
			volButton.spriteName = "soundon_icon";
			AudioListener.volume = 1f;
		} else {
			NGUITools.SetActive (settingsVolumeOnGO, false);
			NGUITools.SetActive (settingsVolumeOffGO, true);
			volButton.spriteName = "soundoff_icon";
			AudioListener.volume = 0f;
		}
		if (playerDataRestored) {
			playerDataRestored = false;
			SettingButton ();
			playerSettingButton ();
			if (PluginManager.manager) {
				PluginManager.manager.InformPlayer ("Data Restoration", "Player Data Restored");
			}
		}
		playerSettingButton ();
		if (!PopupOpen) {
			ThankThePlayer ();
		}
		if (PlayerPrefs.HasKey ("LanguageDefaultedToEnglish") && PlayerPrefs.GetInt ("LanguageDefaultedToEnglish") == 1) {
			I2.Loc.LocalizationManager.CurrentLanguage = "English";
		}
		if (playerData != null && playerData.playerProgress > 9) {
			newTextMPButton.enabled = true;
		}
		// Written only on first run, so a value already stored is never reset to 0.
		if (!PlayerPrefs.HasKey ("InformMPGameDuringSP")) {
			PlayerPrefs.SetInt ("InformMPGameDuringSP", 0);
			PlayerPrefs.Save ();
		}
		// Play opens after a purchase only when no popup is open. The flag is consumed first so it
		// fires once.
		if (!PopupOpen && StaticMenuData.openPlayAfterPurchase) {
			StaticMenuData.openPlayAfterPurchase = false;
			PlayButton ();
			IapoilLabel ();
		}
	}
}
