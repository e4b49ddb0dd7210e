using UnityEngine;
using UnityEngine.Networking;
using System.IO;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using ArabicSupport;
using UnityEngine.UI;
using I2.Loc;
using UnityEngine.SocialPlatforms;
using Debug = UnityEngine.Debug;
#if !UNITY_WP8 && !UNITY_WP8_1
using UnityEngine.Advertisements;
#endif

public partial class MainMenuControl : MonoBehaviour
{
	private void UpdateAllMetaData()
	{
    	LevelParameters levelParameter=null;
    	if(playerData.playerProgress<15)
		{
    		NGUITools.SetActive(missionBriefSelectFleetButton,false);
			NGUITools.SetActive(missionBriefPlayButton,true);
			focusScript.DoUnfocus();
    		if(playerData.currentlyPlayingLevel.variant==10)
    		{
    			levelParameter=tut10LevelParameter;
    		}
    		else if(playerData.currentlyPlayingLevel.variant==11)
    		{
    			levelParameter=tut11LevelParameter;
			}
    		else if(playerData.currentlyPlayingLevel.variant==12)
    		{
    			levelParameter=tut12LevelParameter;
    		}
    		else if(playerData.currentlyPlayingLevel.variant==13)
    		{
    			levelParameter=tut13LevelParameter;
    		}
    		else if(playerData.currentlyPlayingLevel.variant==14)
    		{
    			levelParameter=tut14LevelParameter;
    		}
			if(levelParameter==null)
			{
				return;
			}
    	}
    	else if(playerData.playerProgress==15)
    	{
    		//Conquer_Strat_Loc
			levelParameter=GetLevelParameter(1,LevelType.ConquerStrategicLocation);
		}
    	else if(playerData.playerProgress==16)
    	{
    		//Conquer_Oil_Well
			levelParameter=GetLevelParameter(1,LevelType.ConquerOilWellLocation);
		}
		else
		{
			levelParameter=GetLevelParameter(playerData.currentlyPlayingLevel.stratLocId,playerData.currentlyPlayingLevel.levelType);
		}
        if (levelParameter != null)
		{
			if(playerData.playerProgress<15)
			{
				headingOfMisson.text=LocalizationManager.GetTranslation(levelParameter.missionHeading);
				briefOfMisson.text=LocalizationManager.GetTranslation(levelParameter.missiontext);
			}
			else if(playerData.playerProgress==15)
    		{
				headingOfMisson.text=LocalizationManager.GetTranslation("MB/_HEADING_CONQUERSTRATLOC");
				briefOfMisson.text=LocalizationManager.GetTranslation("MB/_DESC_CONQUERSTRATLOC");
    		}
    		else if(playerData.playerProgress==16)
    		{
				headingOfMisson.text=LocalizationManager.GetTranslation("MB/_HEADING_CONQUEROILWELL");
				briefOfMisson.text=LocalizationManager.GetTranslation("MB/_DESC_CONQUEROILWELL");
    		}
			else
			{
        		switch(playerData.currentlyPlayingLevel.levelType)
				{
					case LevelType.ConquerStrategicLocation:
            			headingOfMisson.text=LocalizationManager.GetTranslation("MB/_HEADING_CONQUERSTRATLOC");
						briefOfMisson.text=LocalizationManager.GetTranslation("MB/_DESC_CONQUERSTRATLOC");
						break;
					case LevelType.DefendStrategicLocation:
            			headingOfMisson.text=LocalizationManager.GetTranslation("");
						briefOfMisson.text=LocalizationManager.GetTranslation("");
						break;
					case LevelType.ConquerOilWellLocation:
            			headingOfMisson.text=LocalizationManager.GetTranslation("MB/_HEADING_CONQUEROILWELL");
						briefOfMisson.text=LocalizationManager.GetTranslation("MB/_DESC_CONQUEROILWELL");
						break;
					case LevelType.DefendOilWellLocation:
            			headingOfMisson.text=LocalizationManager.GetTranslation("MB/_HEADING_DEFENDOILWELL");
						briefOfMisson.text=LocalizationManager.GetTranslation("MB/_DESC_DEFENDOILWELL");
						break;
					case LevelType.ConvoyAmbush:
            			headingOfMisson.text=LocalizationManager.GetTranslation("MB/_HEADING_CONVOYAMBUSH");
						briefOfMisson.text=LocalizationManager.GetTranslation("MB/_DESC_CONVOYAMBUSH");
						break;
					case LevelType.ConvoyEscort:
            			headingOfMisson.text=LocalizationManager.GetTranslation("MB/_HEADING_CONVOYESCORT");
						briefOfMisson.text=LocalizationManager.GetTranslation("MB/_DESC_CONVOYESCORT");
						break;
					case LevelType.TreasureHuntMission:
            			headingOfMisson.text=LocalizationManager.GetTranslation("MB/_HEADING_TREASUREHUNT");
						briefOfMisson.text=LocalizationManager.GetTranslation("MB/_DESC_TREASUREHUNT");
						break;
					case LevelType.BreakOutMission:
            			headingOfMisson.text=LocalizationManager.GetTranslation("MB/_HEADING_BREAKOUT");
						briefOfMisson.text=LocalizationManager.GetTranslation("MB/_DESC_BREAKOUT");
						break;
				}
			}
			shipsCountLabel.text=levelParameter.noOfEnemyShips.ToString();
			SubmarinesCountLabel.text=levelParameter.noOfSubmarines.ToString();
			if(levelParameter.oilRequired>0)
			{
				reqOilAmoutLabelGameObj.SetActive(true);
				ReqOilAmoutLabel.text=levelParameter.oilRequired.ToString();
			}
			else
			{
				reqOilAmoutLabelGameObj.SetActive(false);
			}
			requiredOilamountDontOil.text=levelParameter.oilRequired.ToString();
			RewardAmountLabel.text=levelParameter.tribuneAmount.ToString();
			requiredOilForMission=levelParameter.oilRequired;
			if(levelParameter.tribuneAmount>0)
			{
				RewardAmountLabelGameObj.SetActive(true);
			}
			else
			{
				RewardAmountLabelGameObj.SetActive(false);
			}
			if(levelParameter.levelType==LevelType.ConquerStrategicLocation)
    		{
				RewardAmountLabelGameObj.SetActive(true);
    			if(playerData.playerProgress==15)
				{
					RewardAmountLabel.text=GetStratLocParameters(1).dollarAmount.ToString();
				}
				else
				{
					RewardAmountLabel.text=GetStratLocParameters(playerData.currentlyPlayingLevel.stratLocId).dollarAmount.ToString();
				}
    		}
			else if(levelParameter.levelType==LevelType.ConquerOilWellLocation)
			{
				RewardAmountLabelGameObj.SetActive(true);
    			if(playerData.playerProgress==16)
				{
				    RewardAmountLabel.text=GetOilWellParameters(GetOilWellIdForStratLoc(1)).oilAmount.ToString();
				}
				else
				{
					RewardAmountLabel.text=GetOilWellParameters(GetOilWellIdForStratLoc(playerData.currentlyPlayingLevel.stratLocId)).oilAmount.ToString();
				}
			}
			if(levelParameter.levelType==LevelType.ConquerStrategicLocation)
    		{
    			missionImage.spriteName="MissionBriefing_StratLocConquer";
    		}
    		else if(levelParameter.levelType==LevelType.DefendStrategicLocation)
    		{
				missionImage.spriteName="MissionBriefing_StratLocDefend";
    		}
			else if(levelParameter.levelType==LevelType.ConquerOilWellLocation)
			{
				missionImage.spriteName="MissionBriefing_OilWellConquer";
			}
			else if(levelParameter.levelType==LevelType.DefendOilWellLocation)
			{
				missionImage.spriteName="MissionBriefing_OilWellDefend";
			}
			else if(levelParameter.levelType==LevelType.ConvoyAmbush)
			{
				missionImage.spriteName="MissionBriefing_ConvoyAmbush";
			}
			else if(levelParameter.levelType==LevelType.ConvoyEscort)
			{
				missionImage.spriteName="MissionBriefing_ConvoyEscort";
			}
			else if(levelParameter.levelType==LevelType.BreakOutMission)
			{
				missionImage.spriteName="MissionBriefing_BreakOut";
			}
			else if(levelParameter.levelType==LevelType.TreasureHuntMission)
			{
				missionImage.spriteName="MissionBriefing_TreasureHunt";
			}
			if(levelParameter.noOfEnemyShips>0 && levelParameter.noOfSubmarines>0)
			{
				shipSilhouetteTran.localPosition=new Vector3(-136,-165.7f,0);
				submarineSilhouetteTran.localPosition=new Vector3(-326,-165.7f,0);
				shipSilhouette.SetActive(true);
				submarineSilhouette.SetActive(true);
			}
			else if(levelParameter.noOfEnemyShips>0)
			{
				shipSilhouetteTran.localPosition=new Vector3(-220,-165.7f,0);
				shipSilhouette.SetActive(true);
				submarineSilhouette.SetActive(false);
			}
			else if(levelParameter.noOfSubmarines>0)
			{
				submarineSilhouetteTran.localPosition=new Vector3(-220,-165.7f,0);
				shipSilhouette.SetActive(false);
				submarineSilhouette.SetActive(true);
			}
			if(levelParameter.tribuneType==TribuneType.Oil)
			{
				RewardSpriteOil.enabled=true;
				RewardSpriteMoney.enabled=false;
			}
			else
			{
				RewardSpriteOil.enabled=false;
				RewardSpriteMoney.enabled=true;
			}
        }
	}
	StratLocParameters GetLastOwnedStratLocParameters()
	{
		int totalNoOfStrLocParam=stratLocParameters.Length;
		StratLocParameters strLocParam=null;
		for(int i=0;i<totalNoOfStrLocParam;i++)
		{
			if(IsStratLocOwned(stratLocParameters[i].stratLocId))
			{
				strLocParam=stratLocParameters[i];
			}
		}
		return strLocParam;
	}
	public void deckGunFiringRecoilButton()
	{
		if(gameplaySettingData.deckGunFiringRecoil)
		{
			gameplaySettingData.deckGunFiringRecoil=false;
			deckGunFiringRecoilSprite.spriteName="switch_off";
		}
		else
		{
			gameplaySettingData.deckGunFiringRecoil=true;
			deckGunFiringRecoilSprite.spriteName="switch_on";
		}
		SaveGameplaySettings();
	}
	public PlayerDataMultiplayer GetPlayerDataMultiplayerDefaultData()
	{
        PlayerDataMultiplayer playerDataMultiplayer = new PlayerDataMultiplayer();
		playerDataMultiplayer.playerNickNameAsked=false;
		playerDataMultiplayer.playerNickName="Player_"+UnityEngine.Random.Range(1000,10000);
		playerDataMultiplayer.chosenGameArea=GameArea.FishingVillage;
		playerDataMultiplayer.chosenShip=VesselClass.None;
		playerDataMultiplayer.chosenSubmarine=VesselClass.None;
		playerDataMultiplayer.tierNo=0;
		playerDataMultiplayer.playerWarnedAboutCampaign=false;
		playerDataMultiplayer.kingRichardGifted=false;
		playerDataMultiplayer.playerXP=0;
		playerDataMultiplayer.prevPlayerXP=0;
		return playerDataMultiplayer;
	}
	public void RestoreGameData()
	{
		if(Application.internetReachability==NetworkReachability.NotReachable)
		{
			ShowMessagePopUp("Device not connected to Internet");
			return;
		}
		if(PluginManager.manager)
		{
			PluginManager.manager.CheckIfCloudDataIsLatest();
		}
	}
	public void BuyTankerOfOil()
	{
		PluginManager.manager.BuyTankerOfOil();
	}
	int GetMaxStratLocXp()
	{
		int maxXpInSave=0;
		int getLocXp;
		int totalNoOfSaveData=playerData.playerStratLocs.Count;
		for(int i=0;i<totalNoOfSaveData;i++)
		{
			getLocXp=GetClusterNoWithStratLoc(playerData.playerStratLocs[i].stratLocId);
			if(maxXpInSave<getLocXp)
			{
				maxXpInSave=getLocXp;
			}
		}
		return maxXpInSave;
	}
	public void SavePlayerData()
	{
		if(PluginManager.manager)
		{
			PluginManager.manager.SavePlayerData();
		}
		else
		{
		    if(playerData.saveCounter<Int64.MaxValue)
		    {
		        playerData.saveCounter++;
		    }
            BufferedStream s = null;
            var formatter = new BinaryFormatter();
            s = new BufferedStream(File.Create(Application.persistentDataPath + "/PlayerDataInfo.dat"));
            formatter.Serialize(s, playerData);
            s.Close();
		}
	}
    void DisplayConfirmationOfVesselPopup()
	{
		PopUpAreYouSureBuyVessel.SetActive(true);
		PopupOpen=true;
		blackBG.enabled=true;
	}
	public GameplaySettings GetDefaultGamePlaySettingsData()
	{
		GameplaySettings gameplayData= new GameplaySettings();
		gameplayData.deckGunFiringRecoil=true;
		gameplayData.deckGunTargetSnapping=true;
		gameplayData.friendlyFire=false;
		gameplayData.directSubmarineControl=false;
		gameplayData.audioOn=true;
		return gameplayData;
	}
	public void nextInfo()
	{
		if(nextInfoButtons[0].activeInHierarchy==false && nextInfoButtons[1].activeInHierarchy==false)
		{
			return;
		}
		if(lastButtonType==ENEMY_TYPE.VesselIcon)
		{
			if(lastIndexButtonClicked+1 < listOfVesselIcon.Count-1)
			{
				lastIndexButtonClicked++;
				OpenVesselInfoPopup(listOfVesselIcon[lastIndexButtonClicked].playerVesselsOfcertainClass.vesselClass,ENEMY_TYPE.VesselIcon,lastIndexButtonClicked);
			}
			else
			{
				lastIndexButtonClicked++;
				OpenVesselInfoPopup(listOfVesselIcon[lastIndexButtonClicked].playerVesselsOfcertainClass.vesselClass,ENEMY_TYPE.VesselIcon,lastIndexButtonClicked);
			}
		}
		else if(lastButtonType==ENEMY_TYPE.VesselHasBought)
		{
			if(lastIndexButtonClicked+1 < listOfVesselIconForHasbought.Count-1)
			{
				lastIndexButtonClicked++;
				OpenVesselInfoPopup(listOfVesselIconForHasbought[lastIndexButtonClicked].vesselClass,ENEMY_TYPE.VesselHasBought,lastIndexButtonClicked);
			}
			else
			{
				lastIndexButtonClicked++;
				OpenVesselInfoPopup(listOfVesselIconForHasbought[lastIndexButtonClicked].vesselClass,ENEMY_TYPE.VesselHasBought,lastIndexButtonClicked);
			}
		}
		else if(lastButtonType==ENEMY_TYPE.buyVessel)
		{
			if(lastIndexButtonClicked+1 < listOfVesselIconForCanBuy.Count-1)
			{
				lastIndexButtonClicked++;
				OpenPopUpAccordingly(listOfVesselIconForCanBuy[lastIndexButtonClicked]);
			}
			else
			{
				lastIndexButtonClicked++;
				OpenPopUpAccordingly(listOfVesselIconForCanBuy[lastIndexButtonClicked]);
			}
		}
		else if(lastButtonType==ENEMY_TYPE.VesselHolder)
		{
			if(lastIndexButtonClicked+1 < vhActive.Count-1)
			{
				lastIndexButtonClicked++;
				OpenVesselInfoPopup(vhActive[lastIndexButtonClicked].playerVesselsOfcertainClass.vesselClass,vhActive[lastIndexButtonClicked].currentVessel.vesselHealth,ENEMY_TYPE.VesselHolder,lastIndexButtonClicked);
			}
			else
			{
				lastIndexButtonClicked++;
				OpenVesselInfoPopup(vhActive[lastIndexButtonClicked].playerVesselsOfcertainClass.vesselClass,vhActive[lastIndexButtonClicked].currentVessel.vesselHealth,ENEMY_TYPE.VesselHolder,lastIndexButtonClicked);
			}
		}
	}
	public void InformMPGame()
	{
		if(gameplaySettingData.targetLeadingSubmarines)
		{
			gameplaySettingData.targetLeadingSubmarines=false;
			viewLimitingCameraSprite.spriteName = "&url=";
		}
		else
		{
			gameplaySettingData.targetLeadingSubmarines=true;
			viewLimitingCameraSprite.spriteName = "0_SeaportTutorial";
		}
		ApplyGameplaySettings();
	}
	int GetProgressionIndexForXp(int xpValue)
	{
		//Check in ascending order of xp.
		int totalPrgos= 0;
		totalPrgos=0;
        for (; totalPrgos < progressionXps.Length; totalPrgos++)
		{
			if(xpValue<progressionXps[totalPrgos])
			{
				return totalPrgos;
			}
		}
		return progressionXps.Length-1;
	}
	public void graphicSettingButton()
	{
		graphicSettingPanel.SetActive(true);
		playerSettingPanel.SetActive(false);
		playerSettingOpen=false;
		playerSettingButtonLabel.color=new Color(61.0f/255,50.0f/255,31.0f/255,1);
		graphicSettingButtonLabel.color=new Color(205.0f/255,182.0f/255,141.0f/255,1);
		playerSettingButtonLabel.effectColor=new Color(206.0f/255,182.0f/255,141.0f/255,1);
		graphicSettingButtonLabel.effectColor=new Color(50.0f/255,50.0f/255,50.0f/255,1);
		playerSettingButtonSprite.spriteName="settings_btn_active";
		graphicSettingButtonSprite.spriteName="settings_btn_inactive";
		playerSettingButtonSprite.depth=0;
		graphicSettingButtonSprite.depth=1;
	}
	StratLocParameters GetStratLocParameters(int stratLocId)
	{
		int totalNoOfStratParam=stratLocParameters.Length;
		for(int i=0;i<totalNoOfStratParam;i++)
		{
			if(stratLocId==stratLocParameters[i].stratLocId)
			{
				return stratLocParameters[i];
			}
		}
		return null;
	}
	bool IsDoubleTap(float _time, float _timeSinceLastHit, Vector3 _firstTouchDetectPos, Vector3 _secTouchDetectPos)
	{
		bool isTouchDetected=false;
        float deltaTime = _timeSinceLastHit - _time;
		// Is a Double Tap detected?
		if(deltaTime <= taptime)
		{
			if(Vector3.Distance(_firstTouchDetectPos, _secTouchDetectPos) <= (Screen.width/10))
			{
				isTouchDetected=true;
			}
		}
		return isTouchDetected;
	}
	public void CancelBuy()
	{
		PopUpAreYouSureBuyVessel.SetActive(false);
		PopupOpen=false;
		blackBG.enabled=false;
	}
	public void DefaultSettingGUI()
	{	
		if(PlayerPrefs.GetInt("InformMPGameDuringSP")==1)
		{
			informPlayerAboutMPGameSprite.spriteName= "switch_on";
		}
		else
		{
			informPlayerAboutMPGameSprite.spriteName= "switch_off";
		}
		if(gameplaySettingData.targetLeadingSubmarines)
		{
			viewLimitingCameraSprite.spriteName= "switch_on";
		}
		else
		{
			viewLimitingCameraSprite.spriteName= "switch_off";
		}
		if(gameplaySettingData.deckGunFiringRecoil)
		{
			deckGunFiringRecoilSprite.spriteName= "switch_on";
		}
		else
		{
			deckGunFiringRecoilSprite.spriteName= "switch_off";
		}
		if(gameplaySettingData.deckGunTargetSnapping)
		{
			deckGunTargetSnappingSprite.spriteName= "switch_on";
		}
		else
		{
			deckGunTargetSnappingSprite.spriteName= "switch_off";
		}
		if(gameplaySettingData.friendlyFire)
		{
			friendlyFireSprite.spriteName= "switch_on";
		}
		else
		{
			friendlyFireSprite.spriteName= "switch_off";
		}
		if(gameplaySettingData.directSubmarineControl)
		{
			directSubmarineControlSprite.spriteName= "switch_on";
		}
		else
		{
			directSubmarineControlSprite.spriteName= "switch_off";
		}
		if(graphicSettingData.waterSetting == WaterSetting.UltraQualityWater)
		{
			waterSettingSlider.value=1.0f;
		}
		else if(graphicSettingData.waterSetting == WaterSetting.HighQualityWater)
		{
			waterSettingSlider.value=0.66f;
		}
		else if(graphicSettingData.waterSetting == WaterSetting.MidQualityWater)
		{
			waterSettingSlider.value=0.33f;
		}
		else
		{
			waterSettingSlider.value=0f;
		}
		if(graphicSettingData.imageEffects)
		{
			imageEffectsSprite.spriteName= "switch_on";
		}
		else
		{
			imageEffectsSprite.spriteName= "switch_off";
		}
		if(graphicSettingData.fishOn)
		{
			fishOnSprite.spriteName= "switch_on";
		}
		else
		{
			fishOnSprite.spriteName= "switch_off";
		}
		if(graphicSettingData.underWaterPlantsOn)
		{
			underWaterPlantsOnSprite.spriteName= "switch_on";
		}
		else
		{
			underWaterPlantsOnSprite.spriteName= "switch_off";
		}
		if(graphicSettingData.shadowsOn)
		{
			shadowsOnSprite.spriteName= "switch_on";
		}
		else
		{
			shadowsOnSprite.spriteName= "switch_off";
		}
		if(graphicSettingData.chimneySmokeOn)
		{
			chimneySmokeOnSprite.spriteName= "switch_on";
		}
		else
		{
			chimneySmokeOnSprite.spriteName= "switch_off";
		}
		terrainQualitySlider.value=graphicSettingData.terrainQuality;
		particleEffectsQualitySlider.value=graphicSettingData.particleEffectsQuality;
		antiAliasingSlider.value=graphicSettingData.antiAliasingQuality;
	}
	void ChangeMainMenuCamPos()
	{
		float limit=2;
		float limitY=5;
		randomMainCampos = new Vector3(UnityEngine.Random.Range(-limit,limit), UnityEngine.Random.Range(-limitY,limitY), 0);
		mapCameraPanningHolder.localPosition=randomMainCampos;
	}
	void UpdateFuelBarFunction()
	{
		int totalMisCircle=listOfStratLocIcons.Count;
		for(int i=0;i<totalMisCircle;i++)
		{
			if(listOfStratLocIcons[i].fuelbar.thisGameObj.activeInHierarchy)
			{
				listOfStratLocIcons[i].fuelbar.fillamount=Mathf.Clamp01(1-(listOfStratLocIcons[i].tribuneDuration-GetTimePassedSinceLastTribune(listOfStratLocIcons[i].stratlocid,listOfStratLocIcons[i].tribuneDuration))/listOfStratLocIcons[i].tribuneDuration);
			}
		}
		if(playerData.playerProgress>8 && tutorialStratLoc!=null && tutorialStratLoc.fuelbar!=null)
		{
			TimeSpan timepassedSinceLastTime=DateTime.Now.Subtract(playerData.tuteStratLoc.lastTribunetime);
			if(timepassedSinceLastTime.TotalDays>30)
			{
				tutorialStratLoc.fuelbar.fillamount=1;
			}
			else
			{
				tutorialStratLoc.fuelbar.fillamount=Mathf.Clamp01(1-(tutorialStratLoc.tribuneDuration-(float)timepassedSinceLastTime.TotalSeconds)/tutorialStratLoc.tribuneDuration);
			}
		}
	}
	public void HomeButton()
	{
		mainMenuScreen.SetActive(true);
		settingScreen.SetActive(false);
		vesselSectionScreen.SetActive(false);
		vesselBuyScreen.SetActive(false);
		mapGO.SetActive(false);
		mapGoUI.SetActive(false);
		CloseVesselSectionScreen();
		playerData.currentlyPlayingLevel=null;
		mapAndCloud.SetActive(true);
	}
	void ShowAllPossibleHolders()
	{
		int totalNoOfHolders=GetNoOfVesselHolders();
		VesselHolderScrollHolder.ScrollHolderContainer.Clear();
		for(int j=0;j<VesselHolder.Count;j++)
		{
			VesselHolder[j].vesselHolder.SetActive(false);
			VesselHolder[j].icon.spriteName="empty_slot";
			VesselHolder[j].transform.GetChild(0).gameObject.SetActive(false);
			VesselHolder[j].playerVesselsOfcertainClass.vesselClass=VesselClass.None;
			VesselHolder[j].playerVesselsOfcertainClass.count=0;
			VesselHolder[j].playerVesselsOfcertainClass.listvesselDatas.Clear();
		}
		for(int i=0;i<totalNoOfHolders;i++)
		{
			VesselHolder[i].vesselHolder.SetActive(true);
			VesselHolderScrollHolder.ScrollHolderContainer.Add(VesselHolder[i].vesselHolder);
		}
		VesselHolderScrollHolder.ArrangeObject(false);
	}
	void SpawnButton()
	{
		if(playerData.playerProgress > 16)
		{
			int totalCount=playerData.currentLevelsData.Count;
			for(int i =0;i<totalCount;i++)
			{
				GameObject g = Instantiate(levelbuttonPrefab,Vector3.zero,Quaternion.identity);
				Vector3 Pos=GetLevelButtonOffset(playerData.currentLevelsData[i].stratLocId,playerData.currentLevelsData[i].levelType)+GetStratLocPosition(playerData.currentLevelsData[i].stratLocId);
				ButtonScript scr = g.transform.GetComponent<ButtonScript>();
				scr.UpdateObjectPosAndData(buttonContainer,Pos,playerData.currentLevelsData[i]);
				if(playerData.currentLevelsData[i].levelType==LevelType.ConquerOilWellLocation)
				{
					g.transform.GetComponent<SpriteRenderer>().sprite=ConquerOilWellLocationSprite;
				}
				else if(playerData.currentLevelsData[i].levelType==LevelType.ConquerStrategicLocation)
				{
					g.transform.GetComponent<SpriteRenderer>().sprite=ConquerStrategicLocationSprite;
				}
				else if(playerData.currentLevelsData[i].levelType==LevelType.ConvoyAmbush)
				{
					g.transform.GetComponent<SpriteRenderer>().sprite=ConvoyAmbushSprite;
				}
				else if(playerData.currentLevelsData[i].levelType==LevelType.ConvoyEscort)
				{
					g.transform.GetComponent<SpriteRenderer>().sprite=ConvoyEscortSprite;
				}
				else if(playerData.currentLevelsData[i].levelType==LevelType.DefendOilWellLocation)
				{
					g.transform.GetComponent<SpriteRenderer>().sprite=DefendOilWellLocationSprite;
					scr.backLightEffectDefend.gameObject.SetActive(true);
				}
				else if(playerData.currentLevelsData[i].levelType==LevelType.DefendStrategicLocation)
				{
					g.transform.GetComponent<SpriteRenderer>().sprite=DefendStrategicLocationSprite;
					scr.backLightEffectDefend.gameObject.SetActive(true);
				}
				else if(playerData.currentLevelsData[i].levelType==LevelType.TreasureHuntMission)
				{
					g.transform.GetComponent<SpriteRenderer>().sprite=TreasureHuntMissionSprite;
				}
				else if(playerData.currentLevelsData[i].levelType==LevelType.BreakOutMission)
				{
					g.transform.GetComponent<SpriteRenderer>().sprite=BreakOutMissionSprite;
				}
				g.transform.parent=levelButtonContainer;
				allMissionButton.Add(scr);
			}
		}
	}
	public void LoadPlayerData()
	{
	 	if (File.Exists(Application.persistentDataPath + "/PlayerDataInfo.dat"))
        {   
			var formatter = new BinaryFormatter();
			BufferedStream s =new BufferedStream(File.Open(Application.persistentDataPath + "/PlayerDataInfo.dat", FileMode.Open));
			playerData = (PlayerData)formatter.Deserialize(s);
		    s.Close();
		}
		else
		{
            BufferedStream s;
            var formatter = new BinaryFormatter();
            s = new BufferedStream(File.Create(Application.persistentDataPath + "/PlayerDataInfo.dat"));
			playerData=GetPlayerDefaultData();
			formatter.Serialize(s, playerData);
			s.Close();
		}
		PluginManager.manager.playerdata=playerData;
		if (File.Exists(Application.persistentDataPath + "/PlayerDataMultiplayerInfo.dat"))
        {   
			var formatter = new BinaryFormatter();
			BufferedStream s =new BufferedStream(File.Open(Application.persistentDataPath + "/PlayerDataMultiplayerInfo.dat", FileMode.Open));
			playerDataMultiplayer = (PlayerDataMultiplayer)formatter.Deserialize(s);
		    s.Close();
		}
		else
		{
			BufferedStream s;
            var formatter = new BinaryFormatter();
            s = new BufferedStream(File.Create(Application.persistentDataPath + "/PlayerDataMultiplayerInfo.dat"));
			playerDataMultiplayer=GetPlayerDataMultiplayerDefaultData();
			formatter.Serialize(s, playerDataMultiplayer);
			s.Close();
		}
		
        PluginManager.manager.playerdata = playerData;
		PluginManager.manager.playerDataMultiplayer =playerDataMultiplayer;
		loadingofplayerDataDone=true;
		UpdateOilAndMoneyLabel();
	}
	public void HandleRateUsPopup()
	{
		NGUITools.SetActive(rateUsPopup,true);
		PopupOpen=false;
		blackBG.enabled=false;
		playerData.playCount=139;
		SavePlayerData();
	}
}
