/*
 * Shows a loading screen with a rotating localized tip, waits a minimum time, picks the next scene
 * from the game mode and current level, and loads it asynchronously before saving player data and
 * removing itself. Start runs as a coroutine while Update fills the progress bar, blending a
 * time-based fake percentage with the real load progress. Update also applies a one-time screen
 * resolution shrink and a quality level chosen from the graphics options. The async field stays
 * null until loading begins, which Update uses to tell the two phases apart.
 */
using UnityEngine;
using System.Collections; //required for IEnumerators
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class LoadingSceneScript : MonoBehaviour {
    public PlayerData playerData;
    public string loadingSceneName;
    public UISprite loadingbarInner;
    public UISprite loadingbarBG;
    AsyncOperation async;
    float minTimeToDisplayScreen = 2f;
    float maxTimeToDisplayScreen = 6f;
    public Camera cam;
    public GameObject ThisGameObj;
    public UILabel tipsLabel;
	public string[] tips;
    int num;
	bool disable3x3GPU=true;
	bool isFirstRun = true;
	float startTime;
    public static string multiplayerLoadingSceneName;

    // Use this for initialization
    IEnumerator Start () {
		isFirstRun = true;
		disable3x3GPU=true;
		Time.timeScale = 1;
		startTime = Time.time;
        playerData = DataManager.PlayerData;
		// lastTipNo must already be a valid index into tips; it then advances and wraps to 0 at
		// tips.Length, so tips cycle across loads.
		tipsLabel.text = I2.Loc.LocalizationManager.GetTranslation(tips[playerData.lastTipNo]);
		playerData.lastTipNo = playerData.lastTipNo+1;
		if (playerData.lastTipNo >= tips.Length) {
			playerData.lastTipNo = 0;
		}
		
		
		// Loading only starts after this delay, so the tip stays readable for at least two
		// seconds.
		yield return new WaitForSeconds(minTimeToDisplayScreen);
        SetLoadingSceneToLoad();

        async = SceneManager.LoadSceneAsync(loadingSceneName);
		yield return async;
	
        // Saving waits until the new scene has loaded, and the saved data includes the advanced
        // tip index.
        SavePlayerData();
        cam.enabled = false; //disable our camera, since our loading next scene will have it's
        //own camera
        Destroy(ThisGameObj);
	}
    
    // Update is called once per frame
    void Update () {

		// The fake share reaches 1 after maxTimeToDisplayScreen seconds, e.g. 3 seconds gives 3 /
		// 6 = 0.5.
		float fakeLoadingPerc = Mathf.Clamp01((Time.time - this.startTime) / maxTimeToDisplayScreen);
		
		if (async != null)
        {
            // Each source weighs half, e.g. fake 0.5 and real progress 0.9 give 0.25 + 0.45 = 0.7;
            // the background fills the remainder.
            loadingbarInner.fillAmount = 0.5f * fakeLoadingPerc + 0.5f * async.progress;
            loadingbarBG.fillAmount = 1 - loadingbarInner.fillAmount;
    }
        else
        {
            // Before loading starts the bar can reach at most half.
            loadingbarInner.fillAmount = 0.5f * fakeLoadingPerc;
            loadingbarBG.fillAmount = 1 - loadingbarInner.fillAmount;
        }
		
		if (isFirstRun) {
			isFirstRun = false;
			
			CheckScreenResolution();
		}

		// The flag is cleared only once graphics options exist, so the check retries every frame
		// until then.
		if (disable3x3GPU && DataManager.GraphicsOptions != null)
		{
			disable3x3GPU = false;
			if (DataManager.GraphicsOptions.antiAliasingQuality < 0.25f) //low end phone or tablet
			{
				if (QualitySettings.GetQualityLevel() != 0)
					QualitySettings.SetQualityLevel(0);
			}
			else if (DataManager.GraphicsOptions.antiAliasingQuality < 0.75f) //mid end phone or tablet
			{
				if (QualitySettings.GetQualityLevel() != 1)
					QualitySettings.SetQualityLevel(1);
			}
			else // high end phone or tablet
			{
				if (QualitySettings.GetQualityLevel() != 2)
					QualitySettings.SetQualityLevel(2);
			}
		}

    }
    
    public void SavePlayerData()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // Each save replaces the whole file.
        FileStream file = File.Create(Application.persistentDataPath +
            "/PlayerDataInfo.dat");
        bf.Serialize(file, playerData);
        file.Close();
    }

    void SetLoadingSceneToLoad()
    {
        // Menu remains the choice for story variants above 16 and for stratLocId values outside 1
        // to 9.
        loadingSceneName = "Menu";
        if (GameManager.isMultiplayerGame)
        {
            // Multiplayer games return here and skip the disconnect below.
            loadingSceneName = multiplayerLoadingSceneName;
            return;
        }

        // PlayerPrefs.GetInt returns 0 for an unset key, so the disconnect also runs when the
        // preference was never stored.
        if (MultiplayerManager.manager && PlayerPrefs.GetInt("InformMPGameDuringSP") == 0)
            MultiplayerManager.manager.DisconnectFromPhoton();
            
        if (playerData.currentlyPlayingLevel.levelType == LevelType.StoryMission)
        {
            if (playerData.currentlyPlayingLevel.variant <= 14)
            {
                loadingSceneName = "0_SeaportTutorial";
            }
        else if (playerData.currentlyPlayingLevel.variant <= 16)
            {
                loadingSceneName = "1_RunwaySingle";
            }

        }
        else
        {
            Level currLevel = playerData.currentlyPlayingLevel;
            switch (currLevel.stratLocId)
            {
                case 1:
                    loadingSceneName = "1_RunwaySingle";
                    break;
                case 2:
                    loadingSceneName = "2_SeaportCrescent";
                    break;
                case 3:
                    loadingSceneName = "3_SeaportHighMountain";
                    break;
                case 4:
                    loadingSceneName = "4_SeaportBullHorn";
                    break;
                case 5:
                    loadingSceneName = "5_RunwayDouble";
                    break;
                case 6:
                    loadingSceneName = "6_FishingVillageLongIsland";
                    break;
                case 7:
                    loadingSceneName = "7_FishingVillageSmallIsland";
                    break;
                case 8:
                    loadingSceneName = "8_HiddenBase";
                    break;
                case 9:
                    loadingSceneName = "9_InsectMountain";
                    break;

            }


        }
    }

    private void CheckScreenResolution()
    {
        float targetDpi = 350f;
		if (Screen.dpi > targetDpi && PluginManager.manager.screenShrinkFlag && GraphicsManager.settings != null && GraphicsManager.settings.threeDMarkIceStormGPUScore < 20000)
		{
			// Clearing the flag limits the shrink to one time.
			PluginManager.manager.screenShrinkFlag = false;
			// Scales to the target density, e.g. 1440 pixels at 560 dpi gives 1440 * 350 / 560 =
			// 900.
			int width = Mathf.RoundToInt(Screen.width * targetDpi / Screen.dpi);
			int height = Mathf.RoundToInt(Screen.height * targetDpi / Screen.dpi);
			Screen.SetResolution(width, height, true);
		}
    }
}
