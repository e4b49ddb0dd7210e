/*
 * Main-menu helpers: selecting tier 1 highlights its background and icon, stores the tier in
 * multiplayer player data, refreshes tier 1 vessel buttons and saves; the deck-gun snapping toggle
 * flips the setting, swaps its switch sprite and saves; another method shows only the main menu
 * screen; map helpers clamp the map camera and look up oil field parameters by id.
 */
using UnityEngine;
using UnityEngine.UI;
using ExitGames.Client.Photon.LoadBalancing;
using UnityEngine.Advertisements;



public partial class MainMenuControl : MonoBehaviour {

	public void Tier1ButtonTapped() {
		tier1BG.enabled = true;
		tier2BG.enabled = false;
		tier3BG.enabled = false;
		GOHEBJPAEHC = 1;
		playerDataMultiplayer.tierNo = 1;

		tier1Icon.color = MHMJJDGGPLO;
		tier2Icon.color = JOIKBMLBAGM;
		tier3Icon.color = JOIKBMLBAGM;

		UpdateButtons (tier1VesselButtons);
		SaveMultiplayerLevelType ();
	}

	/// <summary>
	/// Adds a fresh variant-1 level record only when the level type isn't NONE, the id is positive
	/// and GetExistsCurrentLevel finds no match, so repeat calls add nothing.
	/// </summary>
	private void InitiateSingleLevelSelect(int oilFieldId, LevelType levelType, int stratLocationId) {
		if (levelType != LevelType.NONE) {
			if (oilFieldId > 0) {
				if (!GetExistsCurrentLevel (oilFieldId, levelType)) 
				{
					GameLevelData newGameLevelData = new GameLevelData ();
					newGameLevelData.isFresh = true;
					newGameLevelData.stratLocId = oilFieldId;
					newGameLevelData.levelType = levelType;
					newGameLevelData.variant = 1;
					playerData.currentLevelsData.Add (newGameLevelData);
				}

			}	
		}
	}

	public void deckGunTargetSnappingButton() {
		if (gameplaySettingData.deckGunTargetSnapping) {
			gameplaySettingData.deckGunTargetSnapping = false;
			deckGunTargetSnappingSprite.spriteName = "switch_off";
		} else {

			gameplaySettingData.deckGunTargetSnapping = true;
			deckGunTargetSnappingSprite.spriteName = "switch_on";
		}
		SaveGameplaySettings ();
	}


	public void ShowMainMenuScreen() {
		mainMenuScreen.SetActive (true);
		settingScreen.SetActive (false);
		vesselSectionScreen.SetActive (false);
		vesselBuyScreen.SetActive (false);
		iapScreen.SetActive (false);
		exchangeMarketScreen.SetActive (false);
		mapGO.SetActive (false);
		mapGoUI.SetActive (false);
		PopUpDontHaveEnoghtMoney.SetActive ( false);
		FCJFBMNBHNB = UIScreenEnum.MainMenuScreen;
	}

	Vector3 ClampCameraPosition(Vector3 newCameraPos) {
		Vector3 pos;

		float minPosX = mapCameraPanningHolder.position.x;
		float minPosY = mapCameraPanningHolder.position.y;

		// Half the view width in world units, since orthographic size is half the height; size 5
		// on a 1920x1080 screen gives about 8.89.
		float maxBoundX = mapCamera.orthographicSize * (Screen.width * 1.0f / Screen.height * 1.0f);

		// Bounds are centred on the panning holder's position, so the camera can move at most one
		// half-view from it on each axis.
		float lerpX = Mathf.Clamp (newCameraPos.x, -maxBoundX + minPosX, maxBoundX + minPosX);
		float lerpY = Mathf.Clamp (newCameraPos.y, -mapCamera.orthographicSize + minPosY, mapCamera.orthographicSize + minPosY);

		pos = new Vector3 (lerpX, lerpY, newCameraPos.z - 3);

		return pos;
	}


	OilFieldParameters GetOilFieldData (int idOilfield) {
		int count = oilFieldsParameters.Length;
		
		// Search starts at index 1, so entry 0 is never returned; null comes back when no later
		// entry has the id.
		for (int i = 1; i < count; i++)
		{
			if(idOilfield == oilFieldsParameters[i].oilFieldId)
			{
				return oilFieldsParameters[i];
			}
		}
		
		return null;
	}
}
