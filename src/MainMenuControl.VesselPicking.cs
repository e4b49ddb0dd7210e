/*
 * Drives the main menu's mission, vessel, language, settings and multiplayer selection screens by
 * switching screens and popups, reading and changing the shared playerData, and saving it. Map
 * setup builds the current story mission button from playerProgress, and oil fields are synced
 * from a digit string. In the vessel flow, a tapped icon moves a bought vessel into the level
 * fleet and fills the first free holder, and the buy screen remembers which screen opened it. The
 * multiplayer flow needs both a ship and a submarine chosen before the lobby opens. Most popups
 * set PopupOpen and blackBG together, and their close handlers reset both.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using FENDEVEL;
using IXSATOR;
using Dravivia;
using UnityEngine.Advertisements;
public partial class MainMenuControl : MonoBehaviour
{
	/// <summary>
	/// Builds at most one button, for the story mission whose id equals playerProgress. Up to
	/// progress 16 the button is always made and tracked as currentStoryMissionButton, except
	/// progress 10 to 14, which hands off to the mid-progress builder. Above 16 the button appears
	/// only when its strategic location is unlocked, and it is not added to allMissionButton.
	/// </summary>
	void CreateStoryMissionButton()
	{
		for(int a = storyMissionParameters.Length, i=0; i<a; i++)
		{
			if(playerData.playerProgress == storyMissionParameters[i].storyMissionId)
			{
				if(playerData.playerProgress <= 16)
				{
					if(playerData.playerProgress >= 10 && playerData.playerProgress <= 14)
					{
						// Return rather than break, so the single-button code below is skipped
						// entirely for this progress range.
						CreateStoryMissionButtonsForMidProgress();
						return;			
					}
					GameObject gameButton=Instantiate(levelbuttonPrefab,Vector3.zero,Quaternion.identity);
					ButtonScript script=gameButton.transform.GetComponent<ButtonScript>(); 
					GameLevelData levelDataForStoryMission=new GameLevelData();
					levelDataForStoryMission.stratLocId=storyMissionParameters[i].connectedStratLocId;
					levelDataForStoryMission.levelType=LevelType.StoryMission;
					levelDataForStoryMission.variant=storyMissionParameters[i].storyMissionId;
					script.UpdateObjectPosAndData(levelButtonContainer,storyMissionParameters[i].storyMissionLoctionOnMap, levelDataForStoryMission);
					gameButton.transform.GetComponent<SpriteRenderer>().sprite=StoryMissionSprite;
					// Progress 8 and 15 show the conquer-strategic icon and 9 and 16 the
					// conquer-oil-well icon; every other progress keeps the story sprite set just
					// above.
					if(playerData.playerProgress == 8)
					{
						gameButton.transform.GetComponent<SpriteRenderer>().sprite=ConquerStrategicLocationSprite;		
					}
					else if(playerData.playerProgress == 9)
					{
						gameButton.transform.GetComponent<SpriteRenderer>().sprite=ConquerOilWellLocationSprite;
					}
					else if(playerData.playerProgress == 15)
					{
						gameButton.transform.GetComponent<SpriteRenderer>().sprite=ConquerStrategicLocationSprite;
					}			
					else if(playerData.playerProgress == 16)
					{
						gameButton.transform.GetComponent<SpriteRenderer>().sprite=ConquerOilWellLocationSprite;
					}
					// The attack backlight marks the same four progress values that got a conquer
					// sprite.
					if(playerData.playerProgress == 8 || playerData.playerProgress == 9 || playerData.playerProgress == 15 || playerData.playerProgress == 16)
					{
						script.backLightEffectAttack.gameObject.SetActive(true);
					}
					allMissionButton.Add(script);
					currentStoryMissionButton=script;
					// Stop after the first matching mission so duplicate ids cannot create a
					// second button.
					break;
				}
				else
				{
					// Past progress 16 the button depends on the mission's connected location
					// being unlocked; if it is locked the loop keeps scanning for another mission
					// with the same id.
					if(IsStrategicLocationUnlocked(storyMissionParameters[i].connectedStratLocId))
					{
						GameObject gameButton=Instantiate(levelbuttonPrefab,Vector3.zero,Quaternion.identity);
						ButtonScript script=gameButton.transform.GetComponent<ButtonScript>();
						GameLevelData levelDataForStoryMission=new GameLevelData();
						levelDataForStoryMission.stratLocId=storyMissionParameters[i].connectedStratLocId;
						levelDataForStoryMission.levelType=LevelType.StoryMission;
						levelDataForStoryMission.variant=storyMissionParameters[i].storyMissionId;
						script.UpdateObjectPosAndData(levelButtonContainer,storyMissionParameters[i].storyMissionLoctionOnMap, levelDataForStoryMission);
						gameButton.transform.GetComponent<SpriteRenderer>().sprite=StoryMissionSprite;
						break;
					}
				}
			}
		}
	}
	public void ShowAchievements()
	{
		// Checks reachability first so the plugin is only asked for achievements when a network is
		// available.
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			ShowMessagePopUp("Device not connected to Internet");
		}
		else
		{
			// A Unity object converts to false when missing or destroyed, so this skips the call
			// when no plugin manager exists.
			if(PluginManager.manager)
				PluginManager.manager.ShowAchievements();
		}
	}
	public void ToggleMPRoomJoiningWaitScreen(bool show)
	{
		if(show)
		{
			// The start time uses unscaled time so a paused or slowed timeScale does not distort
			// how long the player has waited.
			mpRoomJoinWaitStartTime=Time.unscaledTime;
		}
		NGUITools.SetActive(mpRoomJoinWaitingScreen, show);
	}
	public void ShowGamerCenter()
	{
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			ShowMessagePopUp("Device not connected to Internet");
		}
	}
	public void MissionBriefPlayButtonClick()
	{
		LoadMission();
	}
	/// <summary>
	/// Fills the buy popup for the button's vessel class. Each stat bar is that stat divided by its
	/// maximum, so a stat equal to its maximum fills the bar. The icon sprite is named "Icon_" plus
	/// the class name.
	/// </summary>
	void ShowVesselInfo(VesselCanBuyButtonScript button)
	{
		blackBG.enabled = true;
		PopupOpen = true;
		VesselParameters vesselData;
		VesselClass vesselType;
		vesselType = button.vesselClass;
		vesselData = GetVesselParameters(vesselType);
		attackBarVesselBuy.value = vesselData.attack / maxAttack;
		speedBarVesselBuy.value = vesselData.speed / MaxSpeed;
		defenceBarVesselBuy.value = vesselData.defence / MaxDefence;
		heathBarVesselBuy.value = vesselData.health / maxHealthOfFleet;
		buySeletedVesselSpriteVesselBuy.spriteName = "Icon_" + vesselType.ToString();
	}
	/// <summary>
	/// Returns false only when no bought-vessel class has any vessels; any other case returns true,
	/// whatever the battle-ready filter finds.
	/// </summary>
	private bool PlayerHasVesselsToUse()
	{
		List<PlayerVesselsOfCertainClass> listAllDataVesselHasBought=GetBoughtVesselsByClass();
		List<PlayerVesselsOfCertainClass> isalldataNull=FilterVesselClassesWithVessels(listAllDataVesselHasBought);
		List<PlayerVesselsOfCertainClass>tempallvesseldata=FilterVesselClassesReadyForBattle(listAllDataVesselHasBought);
		if(isalldataNull.Count==0)
		{
			return false;
		}
		if(tempallvesseldata.Count==0)
		{
			return true;
		}
		return true;
	}
	/// <summary>
	/// Same setup as BuyVesselsVesseLSelection; only the recorded previous screen differs, which
	/// decides where leaving the buy screen returns.
	/// </summary>
	public void BuyVesselsMap()
	{
		vesselSectionScreen.SetActive(false);
		vesselBuyScreen.SetActive(true);
		SetVesselBuyScreenState(true);
		UpdatePlayerDataLabels(playerDataLabesContainerVesselBuy);
		ResetVesselBuyScreen();
		PopulateVesselCanBuyButtons(Vector3.one,null);//Vessel can buy screen			
		PopulateVesselHasBoughtIcons(Vector3.one);//Vessel can buy screen
		vesselBuyPreviousScreen=MenuScreen.MapScreen;
	}
	/// <summary>
	/// Returns false as soon as a current level matches both the location and the level type, and
	/// true when none does, including when the list is empty.
	/// </summary>
	bool PlayerAlreadyPlayedCurrentMissionOrNot(int stratLocId,LevelType levelType)
	{
		for(int i=0;i < playerData.currentLevelsData.Count;i++)
		{
			if(playerData.currentLevelsData[i].stratLocId == stratLocId &&
			   playerData.currentLevelsData[i].levelType == levelType)
			{
				return false;
			}
		}
		return true;
	}
	public void GameTypeRightArrowClick()
	{
		// Pages advance in steps of two, so each page index appears to cover a pair of game types.
		gameTypePageIndex+=2; 				
		ShowGameTypePage(gameTypePageIndex);
	}
	/// <summary>
	/// Up to progress 9 the mission loads at once with no briefing; later missions hide the
	/// indicator bar and open the briefing popup, which loads the mission through its play button.
	/// </summary>
	private void OpenMissionBriefingOrLoadMission()
	{
		if(playerData.playerProgress <= 9)
		{
			LoadMission();	
		}
		else
		{
			IndicatorBar.indicatorBar.thisGameObj.SetActive(false);
			FillMissionBriefing();
			PopUpMissonBriefing.SetActive(true);
			blackBG.enabled = true;
			PopupOpen = true;
		}
	}
	public void playerSettingButton()
	{
		graphicSettingPanel.SetActive(false);
		playerSettingPanel.SetActive(true);
		isPlayerSettingPanelOpen = true;
		// Selected and unselected tabs swap their label colours, outline colours, sprite names and
		// depth, so the active tab draws on top.
		playerSettingButtonLabel.color = new Color(205f / 255f, 182f / 255f, 141f / 255f, 1f);
		graphicSettingButtonLabel.color = new Color(61f / 255f, 50f / 255f, 31f / 255f, 1f);
		playerSettingButtonLabel.effectColor = new Color(50f / 255f, 50f / 255f, 50f / 255f, 1f);
		graphicSettingButtonLabel.effectColor = new Color(206f / 255f, 182f / 255f, 141f / 255f, 1f);
		playerSettingButtonSprite.spriteName = "settings_btn_inactive";
		graphicSettingButtonSprite.spriteName = "settings_btn_active";
		playerSettingButtonSprite.depth=1;
		graphicSettingButtonSprite.depth=0;
	}
	/// <summary>
	/// Linear search by oil field id; returns 0 when no oil field matches, so callers cannot tell a
	/// missing field apart from a location whose id is 0.
	/// </summary>
	int GetStratLocIdForOilField(int oilfieldId)
	{
		for(int a = oilFieldsParameters.Length, i = 0; i < a; i++)
		{
			if(oilfieldId == oilFieldsParameters[i].oilFieldId)
			{
				return oilFieldsParameters[i].connectedStratLocId;
			}
		}
		return 0;
	}
	/// <summary>
	/// Cycles the localization language backward through the cached list with wraparound and stores
	/// a flag saying the language was not defaulted to English. The list is fetched once and kept
	/// in availableLanguages.
	/// </summary>
	public void LanguageChangeLeftButtonClick()
	{
		if(availableLanguages == null)
		{
			availableLanguages = I2.Loc.LocalizationManager.GetAllLanguages(true);
		}
		if(availableLanguages != null)
		{
			string currentLanguageToChange = I2.Loc.LocalizationManager.CurrentLanguage;
			int dictionaryLanguageCount = availableLanguages.Count;
			// -10 marks "current language not found"; if it stays so, the method returns before
			// changing anything.
			int a = -10;
			for(int i = 0; i < dictionaryLanguageCount; i++)
			{
				if(currentLanguageToChange.Equals(availableLanguages[i]))
				{
					a = i ;
					break;
				}
			}
			if(a == -10)
			{
				return;
			}
			// Example: with three languages and the current at index 0, a becomes -1 and wraps to
			// 2, the last language.
			a = a - 1;
			if(a < 0)
			{
				a = dictionaryLanguageCount - 1;
			}
			// The language is switched only if the localization manager confirms it has it;
			// otherwise the selection stays unchanged.
			if(I2.Loc.LocalizationManager.HasLanguage(availableLanguages[a], true, true, true))
			{
				I2.Loc.LocalizationManager.CurrentLanguage = availableLanguages[a];
				currentLangugae.text = availableLanguages[a];
				PlayerPrefs.SetInt("LanguageDefaultedToEnglish", 0);
				PlayerPrefs.Save();
			}
		}
		// The recommendation toast is shown once; clearing the flag first stops it repeating on
		// later taps.
		if(showEnglishRecommendedToast)
		{
			showEnglishRecommendedToast = false;
			PluginManager.manager.ShowToastMessage("ENGLISH LANGUAGE IS RECOMMENDED FOR THE GAME");
		}
	}
	/// <summary>
	/// Saves player data before reloading, because the scene load discards the current menu state.
	/// Clearing SceneDataHolder.instance lets the reloaded scene build a new holder.
	/// </summary>
	public void RefreshScene()
	{
		SavePlayerDataOnly();
		isRefreshingScene=true;
		SceneDataHolder.instance = null;
		loadingScreenText.text="RESTORING DATA ...";
		laodingScreen.SetActive(true);
		UnityEngine.SceneManagement.SceneManager.LoadScene("Menu");
	}
	/// <summary>
	/// Hides the map and the warning popup, then opens the buy screen through the map path, so
	/// leaving the buy screen returns to the map.
	/// </summary>
	public void BuyVesselButtonDontHaveEnoughVessel()
	{
		PopUpDontHaveEnoughVessel.SetActive(false);
		mapGO.SetActive(false);
		mapGoUI.SetActive(false);
		BuyVesselsMap();
		PopupOpen = false;
		blackBG.enabled = false;
		mapAndCloud.SetActive(false);
	}
	/// <summary>
	/// Flags are checked in a fixed order and the first true one wins, so if several are set,
	/// break-out beats oil-well conquest and so on; None is returned when no flag is set.
	/// </summary>
	LevelType GetSelectedLevelType()
	{
		if(isBreakOutMissionSelected)
		{
			return LevelType.BreakOutMission;
		}
		if(isConquerOilWellSelected)
		{
			return LevelType.ConquerOilWellLocation;
		}
		if(isConquerStrategicSelected)
		{
			return LevelType.ConquerStrategicLocation;
		}
		if(isConvoyAmbushSelected)
		{
			return LevelType.ConvoyAmbush;			
		}
		if(isConvoyEscortSelected)
		{
			return LevelType.ConvoyEscort;
		}
		if(isDefendOilWellSelected)
		{
			return LevelType.DefendOilWellLocation;			
		}
		if(isDefendStrategicSelected)
		{
			return LevelType.DefendStrategicLocation;
		}
		if(isStoryMissionSelected)
		{
			return LevelType.StoryMission;
		}
		if(isTreasureHuntSelected)
		{
			return LevelType.TreasureHuntMission;
		}
		return LevelType.None;	
	}
	/// <summary>
	/// The input is filled with the saved nickname so the player can edit it instead of typing it
	/// again.
	/// </summary>
	public void AskForNickName()
	{
		nickNameAskFromUserInput.Set(playerDataMultiplayer.playerNickName,false);
		askPlayerForNickNamePopup.SetActive(true);	
		PopupOpen = true;
		blackBG.enabled = true;
	}
	public void CloseMessage()
	{
		messagePopUp.SetActive(false);
		PopupOpen = false;
		blackBG.enabled = false;
		isMessagePopUpOpen = false;
	}
	/// <summary>
	/// Offline, a localized message popup is shown; online, the plugin panel opens only if a plugin
	/// manager exists.
	/// </summary>
	public void PluginPanelButtonClick()
	{
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			ShowLocalizedMessagePopUp("#");
		}
		else
		{
			if(PluginManager.manager)
				PluginManager.manager.ShowPluginPanel();
		}
	}
	/// <summary>
	/// Remembers the current screen before switching, so closing the purchase screen can return
	/// there; every other menu screen and the oil popup are hidden.
	/// </summary>
	public void BuyOilUIEXChangeMArket()
	{
		iapPreviousScreen=currentScreen;
		mainMenuScreen.SetActive(false);
		settingScreen.SetActive(false);
		vesselSectionScreen.SetActive(false);
		vesselBuyScreen.SetActive(false);
		iapScreen.SetActive(true);
		exchangeMarketScreen.SetActive(false);
		mapGO.SetActive(false);
		mapGoUI.SetActive(false);
		PopUpdontHaveEnoughtOil.SetActive(false);
	}
	/// <summary>
	/// Assigns one vessel of the tapped class to the first holder that is visible and still empty,
	/// meaning its close button is inactive. Only when a holder was filled does the vessel move
	/// from the bought list into the level fleet and data get saved; with no free holder or no
	/// vessel to assign, nothing changes.
	/// </summary>
	public void VesselIconButton(GameObject vesselIconObject)
	{
		bool boolCheck = false;
		VesselData currentVessel;
		float originhealth;
		int vesseltype;
		PlayerVesselsOfCertainClass vesselIconType = vesselIconObject.GetComponent<VesselIconButtonScript>().playerVesselsOfcertainClass;
		currentVessel = GetVesselToAssign(vesselIconType);
		// The null check makes the loop skip entirely when the class has no vessel left to assign.
		for(int i = 0; i < VesselHolder.Count && currentVessel != null; i++)
		{
			if(VesselHolder[i].vesselHolder.activeInHierarchy && !VesselHolder[i].CloseButton.activeInHierarchy)
			{
				originhealth = GetOriginalHealth(vesselIconType.vesselClass);
				VesselHolder[i].icon.spriteName = "Icon_" + vesselIconType.vesselClass.ToString();
				VesselHolder[i].currentVessel = currentVessel;
				VesselHolder[i].originhealth = originhealth;
				VesselHolder[i].playerVesselsOfcertainClass.vesselClass = vesselIconType.vesselClass;
				VesselHolder[i].playerVesselsOfcertainClass.listvesselDatas.Add(currentVessel);
				VesselHolder[i].CloseButton.SetActive(true);
				// Repair cost comes from the missing health and the per-health cost of the class;
				// a fully healthy vessel yields a cost of 0 or less.
				VesselHolder[i].RepairCost = CalculateRepairCost(currentVessel.vesselHealth, originhealth, GetRepairCostPerHealth(vesselIconType.vesselClass));
				VesselHolder[i].RepairLabel.text= VesselHolder[i].RepairCost.ToString();
				// Re-indexing now includes the holder just marked as filled by its close button.
				UpdateActiveVesselHolders();
				vesseltype = GetVesselParameters(vesselIconType.vesselClass).tierNo;
				// Tier sets widths and health bar sprites: tier 1 is small, tier 2 medium, and any
				// other tier uses the big set.
				if(vesseltype == 1)
				{
					VesselHolder[i].tierSprite.width=48;	
					VesselHolder[i].heathSpriteBg.spriteName="healthbar_small_empty";
					VesselHolder[i].heathSpriteTop.spriteName="healthbar_small_filled";
					VesselHolder[i].heathSpriteBg.width=107;
					VesselHolder[i].heathSpriteTop.width=107;
					// Fill is the health ratio; a vessel at 50 of 100 original health shows a half
					// bar.
					VesselHolder[i].heathSpriteTop.fillAmount=(currentVessel.vesselHealth/originhealth);	
				}
				else
					if(vesseltype == 2)
				{
					VesselHolder[i].tierSprite.width=96;
					VesselHolder[i].heathSpriteBg.spriteName="healthbar_medium_empty";
					VesselHolder[i].heathSpriteTop.spriteName="healthbar_medium_filled";
					VesselHolder[i].heathSpriteBg.width=159;
					VesselHolder[i].heathSpriteTop.width=159;
					VesselHolder[i].heathSpriteTop.fillAmount=(currentVessel.vesselHealth/originhealth);
				}
				else
				{
					VesselHolder[i].tierSprite.width=144;	
					VesselHolder[i].heathSpriteBg.spriteName="healthbar_big_empty";
					VesselHolder[i].heathSpriteTop.spriteName="healthbar_big_filled";
					VesselHolder[i].heathSpriteBg.width=213;
					VesselHolder[i].heathSpriteTop.width=213;
					VesselHolder[i].heathSpriteTop.fillAmount=(currentVessel.vesselHealth/originhealth);					
				}
				// With nothing to repair, the repair button is hidden and the plain selected panel
				// is shown; otherwise the repair button and the top overlay panel appear.
				if(VesselHolder[i].RepairCost <= 0)
				{
					VesselHolder[i].RepairButton.SetActive(false);
					VesselHolder[i].BgSprite.enabled = true;
					VesselHolder[i].BgSprite.spriteName="vessel_selected_panel1";
					VesselHolder[i].BgSpriteTop.enabled=false;
				}
				else
				{
					VesselHolder[i].RepairButton.SetActive(true);
					VesselHolder[i].BgSprite.enabled = false;
					VesselHolder[i].BgSprite.spriteName="vessel_selected_panel2";		
					VesselHolder[i].BgSpriteTop.enabled=true;

				}
				boolCheck = true;
				break;
			}
		}
		if(boolCheck)
		{
			playerData.playerFleetForLevel.Add(currentVessel);
			// Moving the vessel from the bought list into the fleet keeps it in only one list
			// before saving and redrawing the icons.
			playerData.vesselsPlayerHasBought.Remove(currentVessel);
			SavePlayerData();
			RefreshVesselIcons();
			PopulateVesselIcons(new Vector3(1f, 1f, 1f));
		}
	}
	/// <summary>
	/// Adds an owned-oil-field entry only if the player does not already own one for this id, so
	/// repeat calls cannot make duplicates; the current time becomes the last tribute time.
	/// </summary>
	void AddDataInOilFieldsClass(int stratLocId)
	{
		if(!PlayerOwnsOilField(stratLocId))
		{
			OilFieldData k=new OilFieldData();
			k.oilFieldId = stratLocId;
			k.lastTribunetime = DateTime.Now;
			playerData.playerOilFields.Add(k);
		}
	}
	/// <summary>
	/// Rebuilds vhActive from the filled holders and gives them consecutive indices. Example: if
	/// holders 0 and 2 are filled, they get index 0 and 1 in vhActive.
	/// </summary>
	void UpdateActiveVesselHolders()
	{
		vhActive.Clear();
		int index = 0;
		for(int i = 0; i < VesselHolder.Count; i++)
		{
			if(VesselHolder[i].CloseButton.activeInHierarchy)
			{
				vhActive.Add(VesselHolder[i]);
				VesselHolder[i].index = index;
				index ++;
			}
		}
	}
	
	/// <summary>
	/// Each digit character k in the string unlocks oil field 100+k, and characters that are not
	/// digits are ignored. Example: "27" unlocks 102 and 107, and the removal step then drops any
	/// owned field other than those two.
	/// </summary>
	void AddOilFieldsFromDigits(string numberStratloc)
	{
		
		for(int i=0;i<numberStratloc.Length;i++)
		{
			for(int k=0;k<=9;k++)
			{
				string kk=k.ToString();
				if(numberStratloc[i]==kk[0])
				{
					UnlockOilField(100+k);
				}
			}
		}
		RemoveOilFieldsNotInDigits(numberStratloc);
	}

	/// <summary>
	/// Stores the tapped vessel as the multiplayer ship or submarine by its type. If the other kind
	/// is already chosen, the combined button set for selectedTier is shown; if not, the other
	/// kind's buttons are shown to prompt that choice. A selectedTier outside 1 to 3 leaves the
	/// button display unchanged.
	/// </summary>
	public void TappedOnMultiplayerVessel(VesselClass vesselClass)
	{
		if(IsSubmarine(vesselClass))
		{
			mpSelectedSubmarineHolder.UpdateVesselAndOilRequirement(vesselClass,GetMultiplayerOilCostForThisVessel(vesselClass));
			playerDataMultiplayer.chosenSubmarine = vesselClass;

			isSubmarineChosen=true;
			if(isShipChosen)
			{
				if(selectedTier==1)
				{
					ShowVesselButtons(tier1VesselButtons);
				}
				else if(selectedTier == 2)
				{
					ShowVesselButtons(tier2VesselButtons);
				}
				else if(selectedTier == 3)
				{
					ShowVesselButtons(tier3VesselButtons);	
				}
			}
			else
			{
				if(selectedTier==1)
				{
					ShowVesselButtons(tier1ShipButtons);
				}
				else if(selectedTier == 2)
				{
					ShowVesselButtons(tier2ShipButtons);
				}
				else if(selectedTier == 3)
				{
					ShowVesselButtons(tier3ShipButtons);	
				}

			}
		}
		else
		{
			mpSelectedShipHolder.UpdateVesselAndOilRequirement(vesselClass,GetMultiplayerOilCostForThisVessel(vesselClass));
			playerDataMultiplayer.chosenShip = vesselClass;

			isShipChosen=true;
			if(isSubmarineChosen)
			{
				if(selectedTier==1)
				{
					ShowVesselButtons(tier1VesselButtons);
				}
				else if(selectedTier == 2)
				{
					ShowVesselButtons(tier2VesselButtons);
				}
				else if(selectedTier == 3)
				{
					ShowVesselButtons(tier3VesselButtons);	
				}
			}
			else
			{
				if(selectedTier==1)
				{
					ShowVesselButtons(tier1SubmarineButtons);
				}
				else if(selectedTier == 2)
				{
					ShowVesselButtons(tier2SubmarineButtons);
				}
				else if(selectedTier == 3)
				{
					ShowVesselButtons(tier3SubmarineButtons);	
				}
			}			
		}
	}
	/// <summary>
	/// Finds the currently playing level's location, then the first of its level parameters with
	/// the same level type; returns FleetType.None if either lookup fails.
	/// </summary>
	FleetType GetCurrentLevelFleetType()
	{
		for(int i = 0; i < stratLocParameters.Length; i++)
		{
			if(playerData.currentlyPlayingLevel.stratLocId == stratLocParameters[i].stratLocId)
			{
				for(int a=0; a<stratLocParameters[i].levelParameters.Count; a++)
				{
					if(playerData.currentlyPlayingLevel.levelType == stratLocParameters[i].levelParameters[a].levelType)
					{
						return stratLocParameters[i].levelParameters[a].fleetType;
					}
				}
			}
		}
		return FleetType.None;
	}
	/// <summary>
	/// Each pass clamps from the icon's fixed StartPos rather than its current position, so
	/// repeated calls do not drift, and it records the resulting world position.
	/// </summary>
	void UpdateTribuneIconPositions() // this function use to update the position of oil , doller tribune recorderly
	{
		int count = listOfOilTribuneIcon.Count;
		if(count > 0)
		{
			for(int i=0;i<count;i++)
			{
				if(listOfOilTribuneIcon[i].oilTribuneGameObject.activeInHierarchy)
				{
					listOfOilTribuneIcon[i].oilTribuneTransform.localPosition = ClampTribunePosition(listOfOilTribuneIcon[i].StartPos);
					listOfOilTribuneIcon[i].lastClampedPos = listOfOilTribuneIcon[i].oilTribuneTransform.position;
				}
			}
		}	
		int count1 = listOfDollerTribuneIcon.Count;
		if(count1 > 0)
		{
			for(int i=0;i<count1;i++)
			{
				if(listOfDollerTribuneIcon[i].dollarTribuneGameObject.activeInHierarchy)
				{
					listOfDollerTribuneIcon[i].dollarTribuneTransform.localPosition = ClampTribunePosition(listOfDollerTribuneIcon[i].StartPos);
					listOfDollerTribuneIcon[i].lastClampedPos = listOfDollerTribuneIcon[i].dollarTribuneTransform.position;
				}
			}
		}
	}
	public void CloseLockedVessel()
	{
		blackBG.enabled = false;	
		PopupOpen = false;
	}
	public void SetMPRoomJoiningWaitScreen(bool show)
	{
		if(show)
		{
			mpRoomJoinWaitStartTime=Time.unscaledTime;
		}
		NGUITools.SetActive(mpRoomJoinWaitingScreen, show);
	}
	/// <summary>
	/// Offline or disconnected, the selection screen is closed and the multiplayer entry is run
	/// again. If online, a ship and a submarine must both be chosen before the lobby opens.
	/// </summary>
	public void MultiplayerScreenNextButtonTap()
	{
		if(!MultiplayerConnection.isConnected || Application.internetReachability == NetworkReachability.NotReachable)
		{
			BackButtonOnMultiplayerGameSelectionScreen();
			MultiplayerButton();
		}
		else
		{
			if(!isShipChosen || !isSubmarineChosen)
			{
				fleetSelectionWarningPopup.SetActive(true);
				PopupOpen = true;
				blackBG.enabled = true;
			}
			else
			{
				//Show Lobby , open room.
				NGUITools.SetActive(lobbyPopup, true);
				NGUITools.SetActive(NotEnoughOilInfo, false);

				lobbyShipIcon.spriteName="Icon_" + playerDataMultiplayer.chosenShip.ToString();
				lobbySubmarineIcon.spriteName="Icon_" + playerDataMultiplayer.chosenSubmarine.ToString();

				int shipOilCost = GetMultiplayerOilCostForThisVessel(playerDataMultiplayer.chosenShip);
				int submarineOilCost = GetMultiplayerOilCostForThisVessel(playerDataMultiplayer.chosenSubmarine);
				
				lobbyShipOilCost.text = shipOilCost.ToString();
				lobbySubmarineOilCost.text = submarineOilCost.ToString();
				// The minimum bid is the sum of both vessels' oil costs; for example 40 and 60
				// give 100.
				totalOilCostForMinBid = shipOilCost + submarineOilCost;
				totalOilcost.text = totalOilCostForMinBid.ToString();

				lobbyOilIndicator.text = playerData.oil.ToString();
				
				PopupOpen = true;
				blackBG.enabled = true;
				
				// Room loading starts only after the lobby labels and minimum bid are set.
				StartLoadingRooms();
			}
		}
	}
	void ShowDontHaveEnoughOilText()
	{
		oilLabelDontOil.text = playerData.oil.ToString();
		dollarLabelDontOil.text = playerData.dollars.ToString();
		PopUpdontHaveEnoughtOil.SetActive(true);
		PopupOpen = true;
		blackBG.enabled = false;
	}	
	/// <summary>
	/// Stores the last mission's tribute at the map position of its level button, which is the
	/// location position plus the level-type offset. A tribute amount of zero or less clears the
	/// record, and the data is saved either way.
	/// </summary>
	void SaveLastMissionTribune(LevelParameters levelParameters, int stratLocId)
	{
		Vector2 v = GetStratLocPosition(stratLocId) + GetLevelButtonOffset(stratLocId, levelParameters.levelType);
		if(levelParameters.tribuneAmount > 0)
		{
			TribuneDataLastMission l=new TribuneDataLastMission();
			l.tribuneAmout= levelParameters.tribuneAmount;
			l.posOnMapx=v.x;
			l.posOnMapy=v.y;
			l.posOnMapz=0f;
			l.tribuneType= levelParameters.tribuneType;
			playerData.lastMissionTribune=l;
		}
		else
		{
			playerData.lastMissionTribune=null;
		}
		SavePlayerData();
	}
	/// <summary>
	/// Returns true only when the most recent historic level matches this level's location and
	/// type; an empty history gives false.
	/// </summary>
	bool DisableForAWhileBeforePlayingAdsCurrentMission(GameLevelData levelData)
	{
		int count = playerData.historicLevelsData.Count;
		if(count > 0)
		{
			if(playerData.historicLevelsData[count - 1].stratLocId == levelData.stratLocId &&
			   playerData.historicLevelsData[count - 1].levelType == levelData.levelType)
			{
				return true;
			}
		}
		return false;
	}
	public void BuyVesselsVesseLSelection()
	{
		vesselSectionScreen.SetActive(false);
		vesselBuyScreen.SetActive(true);
		SetVesselBuyScreenState(true);
		UpdatePlayerDataLabels(playerDataLabesContainerVesselBuy);
		ResetVesselBuyScreen();
		PopulateVesselCanBuyButtons(Vector3.one,null);//Vessel can buy screen
		PopulateVesselHasBoughtIcons(Vector3.one);//Vessel can buy screen
		vesselBuyPreviousScreen=MenuScreen.VesselSectionScreen;
	}
	/// <summary>
	/// Works only while one of the two previous buttons is shown; it steps lastIndexButtonClicked
	/// back by one and reopens the info popup for that entry in the list matching the last info
	/// button type. Both branches of each type do the same step.
	/// </summary>
	public void PerviousInfo()
	{
		if (prevInfoButtons [0].activeInHierarchy || prevInfoButtons [1].activeInHierarchy) 
		{
			if(lastButtonType ==  InfoButtonType.VesselIcon)
			{
				
				if(lastIndexButtonClicked - 1 > 0)
				{
					lastIndexButtonClicked --;
					OpenVesselInfoPopup(listOfVesselIcon[lastIndexButtonClicked].playerVesselsOfcertainClass.vesselClass, InfoButtonType.VesselIcon, lastIndexButtonClicked);
				}
				else
				{
					lastIndexButtonClicked --;
					OpenVesselInfoPopup(listOfVesselIcon[lastIndexButtonClicked].playerVesselsOfcertainClass.vesselClass, InfoButtonType.VesselIcon, lastIndexButtonClicked);
				}
			}
			else if(lastButtonType ==  InfoButtonType.VesselHasBought)
			{
				if(lastIndexButtonClicked - 1 > 0)
				{
					lastIndexButtonClicked --;
					OpenVesselInfoPopup(listOfVesselIconForHasbought[lastIndexButtonClicked].vesselClass, InfoButtonType.VesselHasBought, lastIndexButtonClicked);
				}
				else
				{
					lastIndexButtonClicked --;
					OpenVesselInfoPopup(listOfVesselIconForHasbought[lastIndexButtonClicked].vesselClass, InfoButtonType.VesselHasBought, lastIndexButtonClicked);
				}
			}
			else if(lastButtonType ==  InfoButtonType.buyVessel)
			{
				if(lastIndexButtonClicked - 1 > 0)
				{
					lastIndexButtonClicked --;
					OpenPopUpAccordingly(listOfVesselIconForCanBuy[lastIndexButtonClicked]);
				}
				else
				{
					lastIndexButtonClicked --;
					OpenPopUpAccordingly(listOfVesselIconForCanBuy[lastIndexButtonClicked]);
				}	
			}
			else if(lastButtonType ==  InfoButtonType.VesselHolder)
			{
				if(lastIndexButtonClicked - 1 > 0)
				{
					lastIndexButtonClicked --;
					// Holder entries also pass the vessel's current health, which the other popup
					// types do not.
					OpenVesselInfoPopup(vhActive[lastIndexButtonClicked].playerVesselsOfcertainClass.vesselClass, vhActive[lastIndexButtonClicked].currentVessel.vesselHealth, InfoButtonType.VesselHolder, lastIndexButtonClicked);
				}
				else
				{
					lastIndexButtonClicked --;
					OpenVesselInfoPopup(vhActive[lastIndexButtonClicked].playerVesselsOfcertainClass.vesselClass, vhActive[lastIndexButtonClicked].currentVessel.vesselHealth, InfoButtonType.VesselHolder, lastIndexButtonClicked);	
				}
			}
		}
	}
	/// <summary>
	/// Clears both choice flags and empties both holders, so the lobby stays unavailable until a
	/// ship and a submarine are picked again.
	/// </summary>
	void DeSelectVessel()
	{
		isShipChosen=false;
		isSubmarineChosen=false;
		mpSelectedShipHolder.RemoveVesselFromSelection();
		mpSelectedSubmarineHolder.RemoveVesselFromSelection();
	}
	/// <summary>
	/// Shows the multiplayer notice only when no other popup is open and the stored preference is
	/// not 1.
	/// </summary>
	void InformSinglePlayerOnlyUsersAboutMultiplayerGame()
	{
		if(!PopupOpen && PlayerPrefs.GetInt("InformMPGameDuringSP") != 1)
		{
			NGUITools.SetActive(askPlayerForMPNotifPopup, true);
			PopupOpen = true;
			blackBG.enabled = true;
		}
	}
	public void TwitterButtonClick()
	{
		// The external page opens only when a network is reachable; otherwise a message popup
		// explains why.
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			Application.OpenURL("http://twitter.com/ExampleGameStudio");
		}
		else
		{
			ShowMessagePopUp("Device not connected to Internet");
		}
	}
	/// <summary>
	/// Enters the single-player map: clears the multiplayer flag, hides the other screens, and
	/// records the camera holder position as the pan start with the pan timer reset.
	/// </summary>
	public void PlayButton()// For Map Screen
	{
		GameManager.isMultiplayerGame=false;
		mainMenuScreen.SetActive(false);
		settingScreen.SetActive(false);
		vesselSectionScreen.SetActive(false);
		vesselBuyScreen.SetActive(false);
		mapGO.SetActive(true);
		mapGoUI.SetActive(true);
		UpdatePlayerDataLabels(playerDataLabesContainerMap);
		NGUITools.SetActive(mapGO, true);
		currentcameraPos = new Vector2(mapCameraPanningHolder.localPosition.x,mapCameraPanningHolder.localPosition.y);
		mapPanTimer = 0f;
		mapAndCloud.SetActive(true);
		CloudLayer.cloudMovementFlag = true;
		UpdateVesselHoldersOnMapButton();
	}
	/// <summary>
	/// Collects every owned oil field whose id is not 100 plus a digit in the string, then removes
	/// them in a second loop, so the list is not changed while it is being scanned.
	/// </summary>
	void RemoveOilFieldsNotInDigits(string numberStratloc)
	{
		List<int> oilFieldsToRemove=new List<int>();
		for(int a = 0; a < playerData.playerOilFields.Count; a++)
		{
			bool lastgamebool=false;
			for(int i=0;i<numberStratloc.Length;i++)
			{
				for(int k=0;k<=9;k++)
				{
					string kk=k.ToString();
					if(numberStratloc[i]==kk[0] && k+100==playerData.playerOilFields[a].oilFieldId)
					{
						lastgamebool=true;
						break;
					}
				}
			}
			if(!lastgamebool)
			{
				oilFieldsToRemove.Add(playerData.playerOilFields[a].oilFieldId);
			}
		}
		for(int i=0;i<oilFieldsToRemove.Count;i++)
		{
			RemoveOilField(oilFieldsToRemove[i]);
		}
	}
}
