/*
 * Builds the vessel selection screen, loads or creates the saved gameplay settings, credits timed
 * oil and dollar tribunes, and handles several popup and choice buttons for the main menu
 * controller. OpenVesselSection switches screens and chooses which vessel group to list. It then
 * fills the scroll holder, reusing icons already pooled in listOfVesselIcon before creating new
 * ones. CollectTribunes works on the shared playerData: it adds the last mission's reward, then
 * time-based income from the tutorial location, owned strategic locations and oil fields, then
 * refreshes labels and saves. GetNumberOfSelectableVessels counts vessels with the same list
 * helpers used to build the screen.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.Collections.Generic;
using System.Linq;

public partial class MainMenuControl : MonoBehaviour
{

	#region Global Functions

	/// <summary>
	/// Shows the vessel section and rebuilds its icon list from scratch on every call, so it can be
	/// opened repeatedly without leftover icons; vesselPosOnMap and each vessel's index in the
	/// chosen list are passed through to every icon.
	/// </summary>
	void OpenVesselSection(Vector3 vesselPosOnMap)
	{
		// listOflikeVesselHolderIndex points at the next pooled icon to reuse, while
		// vesselHolderIndex counts every icon placed, pooled or new.
		int listOflikeVesselHolderIndex = 0;
		int vesselHolderIndex = 0;

		//open & close screen
		mainMenuScreen.SetActive(false);
		settingScreen.SetActive(false);
		vesselSectionScreen.SetActive(true);

		HHENPCHGCNJ(true);
		//initiliaze playerdata values
		MPOKKJMPIBG(playerDataLabesContainerVesselSection);

		mapGO.SetActive(false);
		mapGoUI.SetActive(false);

		//set Recomendation
		int currentLevelNumber = playerData.currentlyPlayingLevel.stratLocId;
		// Strategic locations 4 to 6 show the tier 2 recommendation and 7 to 9 the tier 3 one; any
		// other id hides the label.
		if (currentLevelNumber == 4 || currentLevelNumber == 5 || currentLevelNumber == 6)
		{
			vesselSelectionFleetRecommendation.enabled = true;
			vesselSelectionFleetRecommendation.text = I2.Loc.ScriptLocalization.Get("TIER2_VESSEL_REC");
		}
		else if (currentLevelNumber == 7 || currentLevelNumber == 8 || currentLevelNumber == 9)
		{
			vesselSelectionFleetRecommendation.enabled = true;
			vesselSelectionFleetRecommendation.text = I2.Loc.ScriptLocalization.Get("TIER3_VESSEL_REC");
		}
		else
		{
			vesselSelectionFleetRecommendation.enabled = false;
		}

		ADIAGCHJBEM typeOfvessels = PNDMLGKCGCI();
		// Progress 15 forces every vessel to be listed and progress 16 forces the Submarine group,
		// overriding what PNDMLGKCGCI returned.
		if (playerData.playerProgress == 15)
		{
			typeOfvessels = ADIAGCHJBEM.Any;
		}
		if (playerData.playerProgress == 16)
		{
			typeOfvessels = ADIAGCHJBEM.Submarine;
		}

		List<PlayerVesselsOfCertainClass> allvessels = FFMFIHAJPOF();
		// counter is the pool size before this call and drops by one per reused icon; once it
		// reaches 0, new icons are created instead.
		int counter = listOfVesselIcon.Count;
		// All pooled icons are hidden first, so pooled icons beyond the number of vessels listed
		// stay hidden.
		for (int iconIndex = 0; iconIndex < listOfVesselIcon.Count; iconIndex++)
		{
			listOfVesselIcon[iconIndex].vesselIconGameObject.SetActive(false);
		}

		// The scroll container is emptied before icons are added, so it holds only this call's
		// icons when ArrangeObject runs.
		VesselsScrollHolder.ScrollHolderContainer.Clear();
		VesselHolderContainer.SetActive(true);
		// For a type value other than Any, Submarine or Ship, no icon is added and the holder is
		// arranged empty.
		if (typeOfvessels == ADIAGCHJBEM.Any)
		{
			//SHOW ALL
			for (int i = 0; i < allvessels.Count; i++)
			{
				// Example: pool of 3 and 5 vessels; vessels 0 to 2 reuse pooled icons 0 to 2, then
				// vessels 3 and 4 get new icons, which are appended so the pool grows to 5.
				if (counter > 0)
				{
					listOfVesselIcon[listOflikeVesselHolderIndex].vesselIconGameObject.SetActive(true);
					VesselIconButtonScript vesselIconButtonScript = DBAMLCHCBGC(allvessels[i], vesselHolderIndex, listOfVesselIcon[listOflikeVesselHolderIndex], vesselPosOnMap, i);
					VesselsScrollHolder.ScrollHolderContainer.Add(vesselIconButtonScript.vesselIconGameObject);
					vesselHolderIndex++;
					counter--;
					listOflikeVesselHolderIndex++;
				}
				else
				{

					// A newly created icon is added to listOfVesselIcon, so a later call can reuse
					// it through DBAMLCHCBGC.
					VesselIconButtonScript vesselIconButtonScript = NPDIFAMGHAJ(allvessels[i], vesselHolderIndex, vesselPosOnMap, i);
					VesselsScrollHolder.ScrollHolderContainer.Add(vesselIconButtonScript.vesselIconGameObject);
					vesselHolderIndex++;
					listOfVesselIcon.Add(vesselIconButtonScript);
				}
			}

		}
		else if (typeOfvessels == ADIAGCHJBEM.Submarine)
		{
			//SHOW SUBMARINE ONLY
			List<PlayerVesselsOfCertainClass> submarines = JPDMCDBHACF(allvessels);
			for (int i = 0; i < submarines.Count; i++)
			{
				if (counter > 0)
				{
					listOfVesselIcon[listOflikeVesselHolderIndex].vesselIconGameObject.SetActive(true);
					VesselIconButtonScript vesselIconButtonScript = DBAMLCHCBGC(submarines[i], vesselHolderIndex, listOfVesselIcon[listOflikeVesselHolderIndex], vesselPosOnMap, i);
					VesselsScrollHolder.ScrollHolderContainer.Add(vesselIconButtonScript.vesselIconGameObject);
					vesselHolderIndex++;
					counter--;
					listOflikeVesselHolderIndex++;
				}
				else
				{

					VesselIconButtonScript vesselIconButtonScript = NPDIFAMGHAJ(submarines[i], vesselHolderIndex, vesselPosOnMap, i);
					VesselsScrollHolder.ScrollHolderContainer.Add(vesselIconButtonScript.vesselIconGameObject);
					vesselHolderIndex++;
					listOfVesselIcon.Add(vesselIconButtonScript);
				}

			}

		}
		else if (typeOfvessels == ADIAGCHJBEM.Ship)
		{
			//SHOW SHIPS ONLY
			List<PlayerVesselsOfCertainClass> ships = IOIBOJIPBJP(allvessels);
			for (int i = 0; i < ships.Count; i++)
			{
				if (counter > 0)
				{
					listOfVesselIcon[listOflikeVesselHolderIndex].vesselIconGameObject.SetActive(true);
					VesselIconButtonScript vesselIconButtonScript = DBAMLCHCBGC(ships[i], vesselHolderIndex, listOfVesselIcon[listOflikeVesselHolderIndex], vesselPosOnMap, i);
					VesselsScrollHolder.ScrollHolderContainer.Add(vesselIconButtonScript.vesselIconGameObject);
					vesselHolderIndex++;
					counter--;
					listOflikeVesselHolderIndex++;
				}
				else
				{

					VesselIconButtonScript vesselIconButtonScript = NPDIFAMGHAJ(ships[i], vesselHolderIndex, vesselPosOnMap, i);
					VesselsScrollHolder.ScrollHolderContainer.Add(vesselIconButtonScript.vesselIconGameObject);
					vesselHolderIndex++;
					listOfVesselIcon.Add(vesselIconButtonScript);
				}

			}

		}

		// Runs only after every icon has been added, so the layout covers the complete list.
		VesselsScrollHolder.ArrangeObject(true);
	}

	#endregion

	/// <summary>
	/// If GameplaySettingInfo.dat exists in persistentDataPath, gameplaySettingData is read from
	/// it; otherwise the defaults are used and written to a new file, so the next call finds it.
	/// </summary>
	public void LoadGameplaySettings()
	{
		if (File.Exists(Application.persistentDataPath + "/GameplaySettingInfo.dat"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/GameplaySettingInfo.dat", FileMode.Open);
			gameplaySettingData = (GameplaySettings)bf.Deserialize(file);
			file.Close();
		}
		else
		{
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Create(Application.persistentDataPath + "/GameplaySettingInfo.dat");

			gameplaySettingData = GetDefaultGamePlaySettingsData();

			bf.Serialize(file, gameplaySettingData);
			file.Close();
		}
	}

	/// <summary>
	/// Hides the notification popup, stores 0 under a PlayerPrefs key and saves, then goes on
	/// through PlayButton; blackBG is left enabled.
	/// </summary>
	public void CloseMultiplayerNotifPopupAndPlay()
	{
		HHJELGEOCHH.GPLLINCPALJ(askPlayerForMPNotifPopup, false);
		PopupOpen = false;
		blackBG.enabled = true;
		PlayerPrefs.SetInt("0.000", 0);
		PlayerPrefs.Save();
		PlayButton();
	}


	/// <summary>
	/// Counts holders whose CloseButton is active in the hierarchy, which in Unity also requires
	/// all of its parents to be active.
	/// </summary>
	int CountOpenVesselHolders()
	{
		int openHolderCount = 0;

		for (int i = 0; i < VesselHolder.Count; i++)
		{
			if (VesselHolder[i].CloseButton.activeInHierarchy)
			{
				openHolderCount++;
			}
		}


		return openHolderCount;
	}
	/// <summary>
	/// Does nothing on iPhone. Progress up to 7 hides the container; 8 to 16 shows it with the oil
	/// and dollar label colliders off; 17 and above turns the colliders on.
	/// </summary>
	void RefreshOilAndDollarContainer()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return;
		}

		if (playerData.playerProgress <= 7)
		{
			oilAndDollarContainer.SetActive(false);

		}
		else
		{
			if (playerData.playerProgress <= 16)
			{
				oilLabelCollider.enabled = false;
				dollarLabelCollider.enabled = false;
			}
			else
			{

				oilLabelCollider.enabled = true;
				dollarLabelCollider.enabled = true;

			}
			oilAndDollarContainer.SetActive(true);
		}

	}

	/// <summary>
	/// Credits are added in a fixed order: the last mission reward, the tutorial strategic
	/// location, owned strategic locations, the tutorial oil field, then owned oil fields. The
	/// method ends by updating labels and saving on every exit path.
	/// </summary>
	void CollectTribunes()
	{

		// Oil and dollars are captured before any credit, and these starting values go to
		// GFCMOADMICI on the early exits or HDMODDEAMCM at the end.
		int dollaroil = playerData.oil;
		int dollarMoney = playerData.dollars;
		// The last mission reward is credited once and then cleared, so a second call adds
		// nothing; a tribune type other than Dollar or Oil credits nothing but is still cleared.
		if (playerData.lastMissionTribune != null)
		{
			if (playerData.lastMissionTribune.tribuneType == ODCKALHGLJL.Dollar)
			{
				playerData.dollars += playerData.lastMissionTribune.tribuneAmout;
			}
			else if (playerData.lastMissionTribune.tribuneType == ODCKALHGLJL.Oil)
			{
				playerData.oil += playerData.lastMissionTribune.tribuneAmout;
				if (playerData.playerProgress == -122)
				{
					playerData.tuteOilField.lastTribunetime = System.DateTime.Now;
				}
			}
			playerData.lastMissionTribune = null;
		}
		if (playerData.playerProgress > 0)
		{
			// Each timed credit adds one amount and resets the timestamp to now. Example: duration
			// 3600 and 9000 seconds elapsed gives one payment, and the remaining 5400 seconds are
			// not carried over.
			TimeSpan oldDate = DateTime.Now.Subtract(playerData.tuteStratLoc.lastTribunetime);
			if (oldDate.TotalDays > 106)
			{
				playerData.dollars += TuteStratLocParameter.dollarAmount;
				playerData.tuteStratLoc.lastTribunetime = System.DateTime.Now;
			}
			else if (oldDate.TotalSeconds >= TuteStratLocParameter.dollarDuration)
			{
				playerData.dollars += TuteStratLocParameter.dollarAmount;
				playerData.tuteStratLoc.lastTribunetime = System.DateTime.Now;
			}
		}

		//update tribunes for strategic locations
		if (playerData.playerStratLocs == null)
		{
			// With no owned strategic locations, the method stops here, so no oil field income is
			// credited on this call.
			GFCMOADMICI(dollaroil, dollarMoney);
			UpdateOilAndMoneyLabel();
			SavePlayerData();
			return;
		}
		int playerStratLocCount = playerData.playerStratLocs.Count;

		int stratLocParametersCount = stratLocParameters.Length;
		// The loop starts at index 1, so entry 0 of stratLocParameters is never credited here.
		// Each parameter entry is compared with every owned location.
		for (int i = 1; i < stratLocParametersCount; i++)
		{

			for (int j = 0; j < playerStratLocCount; j++)
			{


				// A location is credited only when its id matches and IPDIHLHBOBK returns false
				// for that id.
				if (stratLocParameters[i].stratLocId == playerData.playerStratLocs[j].stratLocId && !IPDIHLHBOBK(playerData.playerStratLocs[j].stratLocId))
				{
					TimeSpan timeDuration = DateTime.Now.Subtract(playerData.playerStratLocs[j].lastTribunetime);
					if (timeDuration.TotalDays > 1955)
					{
						playerData.dollars += stratLocParameters[i].dollarAmount;
						playerData.playerStratLocs[j].lastTribunetime = System.DateTime.Now;
					}
					else if (timeDuration.TotalSeconds >= stratLocParameters[i].dollarDuration)
					{
						playerData.dollars += stratLocParameters[i].dollarAmount;
						playerData.playerStratLocs[j].lastTribunetime = System.DateTime.Now;
					}

				}
			}
		}
		//update tribunes for oilfields
		if (playerData.playerProgress > 20 && playerData.tutedefendOilFiled)
		{
			// Tutorial oil field income needs progress above 20 and tutedefendOilFiled set.
			TimeSpan oldDate = DateTime.Now.Subtract(playerData.tuteOilField.lastTribunetime);
			if (oldDate.TotalDays > 883)
			{
				playerData.oil += TuteOilFieldsParameters.oilAmount;
				playerData.tuteOilField.lastTribunetime = System.DateTime.Now;
			}
			else if (oldDate.TotalSeconds >= TuteOilFieldsParameters.oilDuration)
			{
				playerData.oil += TuteOilFieldsParameters.oilAmount;
				playerData.tuteOilField.lastTribunetime = System.DateTime.Now;
			}
		}

		// With no owned oil fields, the method finishes here after the same label update and save
		// as the normal end.
		if (playerData.playerOilFields == null)
		{
			GFCMOADMICI(dollaroil, dollarMoney);
			UpdateOilAndMoneyLabel();
			SavePlayerData();
			return;
		}
		int playerOilFieldsCount = playerData.playerOilFields.Count;

		int oilFieldsParametersCount = oilFieldsParameters.Length;
		// As with strategic locations, index 0 is skipped and a field is credited only when
		// OGHNMDKGHHH returns false for its id.
		for (int i = 1; i < oilFieldsParametersCount; i++)
		{

			for (int j = 0; j < playerOilFieldsCount; j++)
			{
				if (oilFieldsParameters[i].oilFieldId == playerData.playerOilFields[j].oilFieldId && !OGHNMDKGHHH(playerData.playerOilFields[j].oilFieldId))
				{
					TimeSpan timeDuration = DateTime.Now.Subtract(playerData.playerOilFields[j].lastTribunetime);
					if (timeDuration.TotalDays > 1227)
					{
						playerData.oil += oilFieldsParameters[i].oilAmount;
						playerData.playerOilFields[j].lastTribunetime = System.DateTime.Now;
					}
					else if (timeDuration.TotalSeconds >= oilFieldsParameters[i].oilDuration)
					{
						playerData.oil += oilFieldsParameters[i].oilAmount;
						playerData.playerOilFields[j].lastTribunetime = System.DateTime.Now;
					}
				}
			}
		}

		HDMODDEAMCM(dollaroil, dollarMoney);
		UpdateOilAndMoneyLabel();
		SavePlayerData();
	}

	/// <summary>
	/// Counts vessels with the same list helpers as OpenVesselSection, but takes the group from
	/// PKGDOPAGNCK without the progress 15 and 16 overrides; any other group value gives 0.
	/// </summary>
	int GetNumberOfSelectableVessels()
	{
		int noOfVessels = 0;
		ADIAGCHJBEM curShip = PKGDOPAGNCK();
		List<PlayerVesselsOfCertainClass> temp = FFMFIHAJPOF();

		if (curShip == ADIAGCHJBEM.Any)
		{
			noOfVessels = temp.Count;
		}
		else if (curShip == ADIAGCHJBEM.Submarine)
		{
			List<PlayerVesselsOfCertainClass> subMarines = JPDMCDBHACF(temp);
			noOfVessels = subMarines.Count;
		}
		else if (curShip == ADIAGCHJBEM.Ship)
		{
			List<PlayerVesselsOfCertainClass> ships = IOIBOJIPBJP(temp);
			noOfVessels = ships.Count;
		}

		return noOfVessels;
	}

	/// <summary>
	/// Hides the quit popup, clears the PopupOpen flag and turns off the dark background.
	/// </summary>
	public void CancelQuitPopUp()
	{
		PopUpQuit.SetActive(false);
		PopupOpen = false;
		blackBG.enabled = false;
	}

	/// <summary>
	/// Moves the tick marker to its parent's origin and sets FishingVillage as the chosen
	/// multiplayer area.
	/// </summary>
	public void IslandTwoChosen()
	{
		tickMarkHolder.localPosition = new Vector3(0f, 0f, 0f);
		playerDataMultiplayer.chosenGameArea = HOODGFIFODE.FishingVillage;
	}

	/// <summary>
	/// The flags are checked in order and the first one that is true decides the result, so
	/// reordering them changes the outcome; if none is set, None is returned.
	/// </summary>
	DOGPOKNAPBD GetTutorialMissionType()
	{
		if (GINDJMLFPFP) { return DOGPOKNAPBD.BreakOut; }
		else if (LBBJDFEJEBM) { return DOGPOKNAPBD.None; }

		else if (KCKICLMGJHJ) { return DOGPOKNAPBD.None; }
		else if (JFLICBAIHIK) { return DOGPOKNAPBD.None; }

		else if (AFLHEAMJHKI) { return DOGPOKNAPBD.ConvoyEscort; }
		else if (GHFLBKHCHFO) { return DOGPOKNAPBD.ConvoyAmbush; }

		else if (IAJCOIKNNGI) { return DOGPOKNAPBD.ConquerStrategicLocation; }
		else if (JJDLHEACDEB) { return DOGPOKNAPBD.None; }
		else if (LANMAKIDEGB) { return DOGPOKNAPBD.ConquerStrategicLocation; }

		else return DOGPOKNAPBD.None;
	}

}
