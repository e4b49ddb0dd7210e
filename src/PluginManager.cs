/*
 * Bridges the game to its platform services from one persistent MonoBehaviour: AdMob and Unity Ads
 * for banner, interstitial, skippable and rewarded ads, Google Play billing for four consumable
 * products, Google Play Games saved games for cloud backup and restore, and Unity Analytics
 * events. Player state lives in the static GameData and is reached through playerdata.
 * SavePlayerData writes it to a local file and then may upload it to the cloud, subject to a time
 * throttle. StartPluginManager must be called once to hook the billing and Play Games events. Ad
 * setup waits in Update until the main menu reports its data loaded, and reruns when the network
 * comes back. A purchase runs Buy, then the purchase callback, then UpdateInventory, then Consume,
 * and the consumed callback grants and saves the reward.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public partial class PluginManager : MonoBehaviour {
	#region Google AdMob
	/// <summary>
	/// Created by RequestBannerAd and destroyed and nulled by DisableAds; ToggleBannerAd does
	/// nothing while it is null.
	/// </summary>
	private BannerView bannerView;
	/// <summary>
	/// An AdMob InterstitialAd used for the skippable video slot. ShowLevelCompleteAd returns at
	/// once while it is null, so once ads are disabled no level-complete ads run.
	/// </summary>
	private InterstitialAd skipableVideoAd;
	private InterstitialAd interstitialAd;
	/// <summary>
	/// Taken once from RewardBasedVideoAd.Instance in SetUpADMobs.
	/// </summary>
	private RewardBasedVideoAd rewardBasedVideoAd;
	/// <summary>
	/// True only between an AdMob rewarded "loaded" event and the next request, reward, close or
	/// failure; it is the AdMob fallback used when Unity Ads is not ready.
	/// </summary>
	private bool videoAdAvailable;
	private bool videoAdLoading;
	private float lastAdRequest;
	private string bannerAdKey;
	private string skipableVideoAdKey;
	private string interstitialAdKey;
	private string rewardVideoAdKey;
	/// <summary>
	/// Built in SetUpADMobs and reused by RequestSkipableVideoAd each time the ad is reloaded after
	/// closing.
	/// </summary>
	private AdRequest skipableVideoAdRequest;
	/// <summary>
	/// Built in SetUpADMobs and reused by RequestInterstitialAd on every reload.
	/// </summary>
	private AdRequest interstitialAdRequest;
	/// <summary>
	/// Makes the handler subscription on the shared RewardBasedVideoAd instance happen once,
	/// because SetUpADMobs runs again on every network recovery and would otherwise add duplicate
	/// handlers.
	/// </summary>
	private bool setUpRewardBasedVideoAd = true;
	/// <summary>
	/// Counts level completions since the last ad actually shown. An ad is tried once it reaches 2,
	/// and it resets to 0 only when something is shown.
	/// </summary>
	private int levelCompleteCounter;
	/// <summary>
	/// Starts far in the past so the 120-second "recent ad" window in ShowLevelCompleteAd is closed
	/// at startup.
	/// </summary>
	private float lastLevelCompleteAdTime = -2000;
	/// <summary>
	/// A positive value is the oil to grant after a rewarded ad; -1, set by
	/// ShowRewardedAdForRepair, means repair the vessel instead. The reward, close, Unity Ads and
	/// Update handlers all branch on its sign.
	/// </summary>
	private int rewardedAdAmount = 100;
	/// <summary>
	/// Set by the AdMob reward callback and cleared in Update once the app is focused and the menu
	/// exists, so the menu UI is refreshed from the main loop.
	/// </summary>
	private bool shouldCheckReward;
	private const string skipableVideoAdPlacement = "skipableVideo";
	private const string rewardedVideoAdPlacement = "rewardedVideo";
	/// <summary>
	/// Loaded from PlayerPrefs in Start; on first run it is written as 0.
	/// </summary>
	public int NotificationClickCounter;
	[Header("nofication relative sec")]
	public int NofId1 = 60;
	public int NofId2 = 120;
	public int NofId3 = 180;
	#endregion
	#region In App Purchases
	public Texture2D snapShotImage;
	public const string drumsOfOil = "com.ixnelix.enemywaters.dumsofoil";
	public const string tankerOfOil = "com.ixnelix.enemywaters.tankerofoil";
	public const string containerOfOil = "com.ixnelix.enemywaters.containerofoil";
	public const string suitcaseOfMoney = "com.ixnelix.enemywaters.suitcaseofmoney";
	/// <summary>
	/// Billing response code that HandleOnPurchaseFinished treats as "already owned", so the
	/// remembered product can still be consumed.
	/// </summary>
	private const int itemAlreadyOwnedResponse = 7;
	/// <summary>
	/// SKU of the last Buy call, used only when the purchase result reports the item as already
	/// owned.
	/// </summary>
	private string currentPurchasePID = string.Empty;
	/// <summary>
	/// Set by the billing setup result; UpdateInventory shows the finalizing preloader only while
	/// it is true.
	/// </summary>
	private bool isBillingSetUp;
	#endregion
	#region Google Play Game Services
	/// <summary>
	/// Starting at -120 lets the throttle in CheckToSaveToCloud pass on the first save.
	/// </summary>
	private float lastTimeSavedToCloud = -120;
	/// <summary>
	/// Minimum seconds between cloud save attempts.
	/// </summary>
	private float saveToCloudWaitTime = 30;
	#endregion

	#region Google Load Save data
	/// <summary>
	/// True until Update finds the loaded main menu. After that the ads are set up and gameTime
	/// starts to accumulate.
	/// </summary>
	bool continueFinding = true;
	#endregion

	#region App Profile
	/// <summary>
	/// Reads and writes go straight to the static GameData.playerData, so replacing it here
	/// replaces it for every user of GameData.
	/// </summary>
	public PlayerData playerdata { get => GameData.playerData; set => GameData.playerData = value; }
	#endregion

	#region multiplayer
	public PlayerDataMultiplayer playerDataMultiplayer { get => GameData.playerDataMultiplayer; set => GameData.playerDataMultiplayer = value; }
	/// <summary>
	/// Oil fee for a multiplayer game, set through UpdateMPOilCost; a win pays back 1.5 times this.
	/// </summary>
	private int mpOilCost;
	#endregion

	/// <summary>
	/// Copied from the main menu in Update and scanned by GetStratLocationBeingPlayed.
	/// </summary>
	public StratLocParameters[] stratLocParameters;
	/// <summary>
	/// The singleton; only the instance stored here runs Start, Update and the application
	/// callbacks.
	/// </summary>
	public static PluginManager manager;
	public bool screenShrinkFlag = true;

	/// <summary>
	/// Starts as a reachable value so the first network check cannot count as a recovery and rerun
	/// SetUpADMobs.
	/// </summary>
	private NetworkReachability lastReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
	private float networkCheckInterval = 10;
	/// <summary>
	/// With the 10-second interval, the first network check happens once unscaled time passes 20
	/// seconds.
	/// </summary>
	private float lastNetworkCheckTime = 10;
	/// <summary>
	/// Kept from OnApplicationFocus; Update holds back reward UI work while it is false.
	/// </summary>
	private bool isAppFocused = true;
	public static GooglePlayerTemplate currentPlayer;
	private bool isConnectedToGPServices;
	private bool pluginManagerStarted;
	/// <summary>
	/// Restore confirmation dialog; RestoreDataDialogClose acts only while this is non-null.
	/// </summary>
	private AndroidDialog dialog;

	// Use this for initialization
	void Awake () {
		// The first instance becomes the singleton, survives scene loads and keeps the screen
		// awake. Any later instance disables itself, and the manager checks in the callbacks make
		// it ignore events.
		if (manager == null) {
			screenShrinkFlag = true;

			manager = this;

			DontDestroyOnLoad (gameObject);
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		} else {
			enabled = false;
		}
	}

	/// <summary>
	/// On focus gain it calls HandleAppEnters. On focus loss it passes the dollarDuration of the
	/// location found by GetStratLocationBeingPlayed to HandleAppExitted, and nothing is passed
	/// when none is owned.
	/// </summary>
	void OnApplicationFocus (bool focused) {
		if (this != manager) {
			return;
		}

		isAppFocused = focused;

		if (focused) {
			HandleAppEnters ();
		} else {
			StratLocParameters tmpStratLocParam = GetStratLocationBeingPlayed ();
			if (tmpStratLocParam != null) {
				HandleAppExitted (tmpStratLocParam.dollarDuration);
			}
		}
	}

	void OnApplicationQuit () {
		if (this != manager) {
			return;
		}

		StratLocParameters tmpStratLocParam = GetStratLocationBeingPlayed ();
		if (tmpStratLocParam != null) {
			HandleAppExitted (tmpStratLocParam.dollarDuration);
		}
	}

	// Use this for initialization
	void Start () {
		// Restores the persisted counter, or creates the key with 0 so later reads find it.
		if (this == manager) {
			if (PlayerPrefs.HasKey ("NotificationClickCounter")) {
				NotificationClickCounter = PlayerPrefs.GetInt ("NotificationClickCounter");
			} else {
				NotificationClickCounter = 0;
				PlayerPrefs.SetInt ("NotificationClickCounter", 0);
				PlayerPrefs.Save ();
			}
		}
	}

	/// <summary>
	/// Runs once; later calls do nothing, so the handlers are never subscribed twice.
	/// </summary>
	public void StartPluginManager () {
		if (!pluginManagerStarted) {
			pluginManagerStarted = true;
			SubscribeToPluginEvents ();
		}
	}

	/// <summary>
	/// Hooks static plugin events, then connects billing. The setup result handler then retrieves
	/// products, which in turn consumes any purchases left unconsumed.
	/// </summary>
	private void SubscribeToPluginEvents () {
		GooglePlayConnection.ActionConnectionResultReceived += HandleConnectionResultReceived;
		GooglePlayConnection.ActionConnectionStateChanged += HandleOnConnectionStateChange;
		GooglePlaySavedGamesManager.ActionConflict += HandleOnSnapshotConflict;
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += HandleOnBillingSetupResult;
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += HandleOnRetrieveProductsFinished;
		AndroidInAppPurchaseManager.ActionProductPurchased += HandleOnPurchaseFinished;
		AndroidInAppPurchaseManager.ActionProductConsumed += HandleOnProductConsumed;
		AndroidInAppPurchaseManager.Client.Connect ();
	}

	#region Google Cloud Save
	/// <summary>
	/// Stamps the last save as now, so cloud uploads from SavePlayerData are skipped for the next
	/// 30 seconds.
	/// </summary>
	public void AvoidSaveToCloudUsingTime () {
		lastTimeSavedToCloud = Time.unscaledTime;
	}

	/// <summary>
	/// Runs only when signed in and online, and returns when less than saveToCloudWaitTime has
	/// passed since the stamp. For example, with a stamp at 100, a call at 120 returns and a call
	/// at 131 proceeds.
	/// </summary>
	private void CheckToSaveToCloud () {
		if (isConnectedToGPServices && Application.internetReachability != NetworkReachability.NotReachable) {
			if (Time.time < lastTimeSavedToCloud + saveToCloudWaitTime) {
				return;
			}

			// Stamps before the asynchronous listing so saves within the window do not start
			// another upload check.
			lastTimeSavedToCloud = Time.unscaledTime;
			// The handler removes itself, then decides from the listing whether to upload.
			GooglePlaySavedGamesManager.ActionAvailableGameSavesLoaded += HandleOnAvailableGameSavesLoaded;
			GooglePlaySavedGamesManager.Instance.LoadAvailableSavedGames ();
		}
	}

	void HandleOnGameSaveResult (GP_SpanshotLoadResult result) {
		GooglePlaySavedGamesManager.ActionGameSaveResult -= HandleOnGameSaveResult;
	}

	/// <summary>
	/// Entry point for a manual restore. When not signed in it shows a toast, starts a connection
	/// and returns, so the player must try again after connecting.
	/// </summary>
	public void CheckIfCloudDataIsLatest () {
		if (!isConnectedToGPServices) {
			ShowToastMessage ("Login to Google Play Game Services to use Google Cloud Save Games");
			SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Connect ();
			return;
		}
		GooglePlaySavedGamesManager.ActionAvailableGameSavesLoaded += HandleOnDownLoadDataFromCloudResultsLoaded;
		GooglePlaySavedGamesManager.Instance.LoadAvailableSavedGames ();
		AndroidNativeUtility.ShowPreloader ("Please Wait", "Connecting to Cloud ...");
	}

	/// <summary>
	/// Compares the first listed save's TotalPlayedTime with the local gameTime converted to long.
	/// Either way the player is asked to confirm, and only the warning text differs when the cloud
	/// copy is not ahead.
	/// </summary>
	void HandleOnDownLoadDataFromCloudResultsLoaded (GooglePlayResult result) {
		AndroidNativeUtility.HidePreloader ();
		GooglePlaySavedGamesManager.ActionAvailableGameSavesLoaded -= HandleOnDownLoadDataFromCloudResultsLoaded;

		if (result.IsSucceeded) {
			if (GooglePlaySavedGamesManager.Instance.AvailableGameSaves.Count > 0) {
				if(GooglePlaySavedGamesManager.Instance.AvailableGameSaves [0].TotalPlayedTime >
				     Convert.ToInt64 (playerdata.gameTime)) {
					dialog = AndroidDialog.Create ("Restore Data", "Would you like to restore game data from google cloud?",
						"yes", "no");
					dialog.ActionComplete += RestoreDataDialogClose;
				} else {
					dialog = AndroidDialog.Create ("Restore Data", 
						"Your data on the cloud is older the data on the device. Are you sure you want to restore?",
						"yes", "no");
					dialog.ActionComplete += RestoreDataDialogClose;
				}
			} else {
				AndroidToast.ShowToastNotification ("No Saved Games Found", 0);
			}
		} else {
			AndroidToast.ShowToastNotification ("Network Error!", 0);
		}
	}

	/// <summary>
	/// Proceeds only on YES with a live dialog. It loads the same first listed save, by its title,
	/// that the comparison used.
	/// </summary>
	public void RestoreDataDialogClose(AndroidDialogResult result){
		if (result == AndroidDialogResult.YES && dialog != null) {
			dialog.ActionComplete -= RestoreDataDialogClose;
			dialog = null;
			if (GooglePlaySavedGamesManager.Instance.AvailableGameSaves != null && 
			    GooglePlaySavedGamesManager.Instance.AvailableGameSaves.Count > 0) {
				GooglePlaySavedGamesManager.ActionGameSaveLoaded += LoadDataFromCloudResultsLoaded;
				GooglePlaySavedGamesManager.Instance.LoadSpanshotByName(GooglePlaySavedGamesManager.Instance.AvailableGameSaves[0].Title);
				AndroidNativeUtility.ShowPreloader ("Please Wait ...",  "Restoring Player Data");
			} else {
				AndroidToast.ShowToastNotification ("No Saved Games Found", 0);
			}
		}
	}

	/// <summary>
	/// Rebuilds PlayerData from the snapshot bytes. It replaces GameData.playerData and
	/// PlayerDataHolder.LocalPlayerData, then hands the data to the menu and refreshes the scene.
	/// </summary>
	void LoadDataFromCloudResultsLoaded (GP_SpanshotLoadResult result) {
		GooglePlaySavedGamesManager.ActionGameSaveLoaded -= LoadDataFromCloudResultsLoaded;
		AndroidNativeUtility.HidePreloader ();
		if (result.IsSucceeded) {

			MemoryStream stream = new MemoryStream ();
			BinaryFormatter playerInfoBinFormatter = new BinaryFormatter ();

			stream.Write (result.Snapshot.bytes, 0, result.Snapshot.bytes.Length);
			// Writing leaves the position at the end, so it must be rewound before BinaryFormatter
			// reads.
			stream.Seek (0, SeekOrigin.Begin);

			playerdata = (PlayerData)playerInfoBinFormatter.Deserialize (stream);
			PlayerDataHolder.LocalPlayerData = playerdata;

			if (MainMenuControl.control) {
				MainMenuControl.control.playerData = playerdata;
			}
			MainMenuControl.control.RefreshScene ();
		}
	}

	/// <summary>
	/// Keeps whichever snapshot has more played time, and a tie keeps the server copy. For example,
	/// server 500 and conflicting 800 resolves to the conflicting snapshot.
	/// </summary>
	private void HandleOnSnapshotConflict (GP_SnapshotConflict result) {

		GP_Snapshot serverSnapshot = result.Snapshot;
		GP_Snapshot conflictSnapshot = result.ConflictingSnapshot;

		GP_Snapshot mergedSnapshot = serverSnapshot; 

		//Simple resolution strategy - last win
		if(serverSnapshot.meta.TotalPlayedTime < conflictSnapshot.meta.TotalPlayedTime){
			mergedSnapshot = conflictSnapshot;
		}

		result.Resolve(mergedSnapshot);
	}

	#endregion

	#region Android Toasts
	/// <summary>
	/// informType is not used; only the message is shown.
	/// </summary>
	public void InformPlayer (string informType, string message) {
		AndroidToast.ShowToastNotification (message, 0);
	}
	#endregion

	#region Google Play Game Servcies Connection
	private void HandleConnectionResultReceived (GooglePlayConnectionResult result) {
	}

	/// <summary>
	/// Only STATE_CONNECTED counts as connected, and the player is captured at that moment for
	/// later use through currentPlayer.
	/// </summary>
	private void HandleOnConnectionStateChange (GPConnectionState state) {
		if (state == GPConnectionState.STATE_CONNECTED) {
			isConnectedToGPServices = true;
			currentPlayer = GooglePlayManager.Instance.player;
		} else {
			isConnectedToGPServices = false;
		}
	}
	#endregion

	#region Multiplayer Related Methods
	/// <summary>
	/// Overwrites PlayerDataMultiplayerInfo.dat, kept separate from the main save file.
	/// </summary>
	public void SavePlayerMultiplayerData () {

		BinaryFormatter playerMultiplayerInfoBinFormatter = new BinaryFormatter ();
        
		FileStream saveFileInfoMultiplayer = File.Create (Application.persistentDataPath + "/PlayerDataMultiplayerInfo.dat");

		playerMultiplayerInfoBinFormatter.Serialize (saveFileInfoMultiplayer, playerDataMultiplayer);
		saveFileInfoMultiplayer.Close ();
	}

	/// <summary>
	/// Charges the fee and clamps at zero. For example, oil 30 and cost 50 gives 0. It then saves,
	/// which may also upload to the cloud.
	/// </summary>
	public void MPGameStartOilReduce () {
		playerdata.oil -= mpOilCost;
		if (playerdata.oil < 0) {
			playerdata.oil = 0;
		}
		SavePlayerData ();
	}

	/// <summary>
	/// Mathf.RoundToInt rounds halves to even. For example, cost 25 gives 37.5 and adds 38, while
	/// cost 15 gives 22.5 and adds 22.
	/// </summary>
	public void MPGameCompleteOilReward () {
		playerdata.oil += Mathf.RoundToInt (mpOilCost * 1.5f);
		SavePlayerData ();
	}
	#endregion

	#region Google Play Game Services Saved Games

    /// <summary>
    /// Uploading is skipped only when the listing succeeded and the first cloud save has more
    /// played time than the device. A failed listing, no saves, or a newer local copy all lead to
    /// an upload if still connected and online.
    /// </summary>
    private void HandleOnAvailableGameSavesLoaded (GooglePlayResult result) {
        GooglePlaySavedGamesManager.ActionAvailableGameSavesLoaded -= HandleOnAvailableGameSavesLoaded;

		if (result.IsSucceeded) {
			if (GooglePlaySavedGamesManager.Instance.AvailableGameSaves.Count > 0
			    && GooglePlaySavedGamesManager.Instance.AvailableGameSaves [0].TotalPlayedTime > Convert.ToInt64 (playerdata.gameTime)) {
				return;
			}
        }
        if (isConnectedToGPServices && Application.internetReachability != NetworkReachability.NotReachable) {
            SaveToCloud();
        }
    }

    /// <summary>
    /// The snapshot name is fixed and the description is the local time. The played-time value is
    /// the local gameTime, which later comparisons and conflict resolution rely on.
    /// </summary>
    void SaveToCloud() {
        string description = "Modified at: " + DateTime.Now.ToString("MM/dd/yyyy H:mm:ss");
        BinaryFormatter playerInfoBinFormatter = new BinaryFormatter();
        MemoryStream stream = new MemoryStream();

        playerInfoBinFormatter.Serialize(stream, playerdata);
        byte[] bytes = stream.ToArray();

        GooglePlaySavedGamesManager.ActionGameSaveResult += HandleOnGameSaveResult;
        GooglePlaySavedGamesManager.Instance.CreateNewSnapshot("EnemyWatersSavedGame", description, snapShotImage, bytes, Convert.ToInt64(playerdata.gameTime));
    }

    #endregion

    #region Platform independent hooks
    /// <summary>
    /// Platform-independent hook called on focus gain; currently empty.
    /// </summary>
    void HandleAppEnters () {
	}

	/// <summary>
	/// Receives the owned location's dollarDuration on focus loss or quit; currently empty.
	/// </summary>
	void HandleAppExitted (int dollarDuration) {
	}
	#endregion

	#region In App Purchases
	/// <summary>
	/// Removes itself after one result. On success it retrieves products, whose handler consumes
	/// owned items.
	/// </summary>
	void HandleOnBillingSetupResult (BillingResult result) {
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= HandleOnBillingSetupResult;
		if (result.IsSuccess) {
			isBillingSetUp = true;
			AndroidInAppPurchaseManager.Client.RetrieveProducDetails ();
		} else {
			isBillingSetUp = false;
		}
	}

	/// <summary>
	/// Passes each purchase still in the inventory to UpdateInventory without a preloader, which
	/// consumes it, so an unconsumed purchase is granted on a later connect.
	/// </summary>
	void HandleOnRetrieveProductsFinished (BillingResult result) {
		if (result.IsSuccess && AndroidInAppPurchaseManager.Client.IsInventoryLoaded) {
			for (int count = AndroidInAppPurchaseManager.Client.Inventory.Purchases.Count, i = 0; i < count; i++) {
				UpdateInventory (AndroidInAppPurchaseManager.Client.Inventory.Purchases [i].SKU, false);
			}
		}
	}

	/// <summary>
	/// A success uses the SKU from the result. "Already owned" falls back to the SKU remembered by
	/// the last Buy call, so a stuck purchase gets consumed.
	/// </summary>
	void HandleOnPurchaseFinished (BillingResult result) {
		if (result.IsSuccess) {
			UpdateInventory (result.Purchase.SKU, true);
		} else if (result.Response == itemAlreadyOwnedResponse && currentPurchasePID != string.Empty) {
			UpdateInventory (currentPurchasePID, true);
		}
	}

	/// <summary>
	/// Rewards are granted only here, after Google confirms consumption. Each product adds oil or
	/// dollars plus a gameTime boost, for example drums adds 5000 oil and 50000 gameTime, and
	/// disables ads. The boost makes the local save win the played-time comparisons against older
	/// cloud saves. ResetLastSavedTime comes before SavePlayerData so the save also passes the
	/// cloud throttle.
	/// </summary>
	void HandleOnProductConsumed (BillingResult result) {
		switch (result.Purchase.SKU) {
		case drumsOfOil:
			playerdata.oil += 5000;
			playerdata.gameTime += 50000;
			DisableAds ();
			MainMenuControl.control.UpdateOilAndMoneyLabel ();
			ResetLastSavedTime ();
			SavePlayerData ();
			AndroidNativeUtility.HidePreloader ();
			LogEvent ("DrumsOfOil Product Consumed");
			break;
		case tankerOfOil:
			playerdata.oil += 15000;
			playerdata.gameTime += 150000;
			DisableAds ();
			MainMenuControl.control.UpdateOilAndMoneyLabel ();
			ResetLastSavedTime ();
			SavePlayerData ();
			AndroidNativeUtility.HidePreloader ();
			LogEvent ("TankerOfOil Product Consumed");
			break;
		case containerOfOil:
			playerdata.oil += 50000;
			playerdata.gameTime += 500000;
			DisableAds ();
			MainMenuControl.control.UpdateOilAndMoneyLabel ();
			ResetLastSavedTime ();
			SavePlayerData ();
			AndroidNativeUtility.HidePreloader ();
			LogEvent ("ContainerOfOil Product Consumed");
			break;
		case suitcaseOfMoney:
			playerdata.dollars += 50000;
			playerdata.gameTime += 500000;
			DisableAds ();
			MainMenuControl.control.UpdateOilAndMoneyLabel ();
			ResetLastSavedTime ();
			SavePlayerData ();
			AndroidNativeUtility.HidePreloader ();
			LogEvent ("SuitcaseOfMoney Product Consumed");
			break;
		}
		// Also hides the preloader for SKUs that match no case.
		AndroidNativeUtility.HidePreloader ();
	}
	#endregion

	#region Google Admob Methods
	/// <summary>
	/// Toggles the banner ad visibility.
	/// </summary>
	/// <param name="next">If set to <c>true</c> visibility on, else set to <c>false</c> visibility off.</param>
	public void ToggleBannerAd (bool next) {
		if(bannerView == null) {
			return;
		}

		if (next) {
			// On iOS the banner stays hidden until playerProgress reaches 5, even when showing is
			// requested.
			if (Application.platform == RuntimePlatform.IPhonePlayer && playerdata.playerProgress < 5) {
				bannerView.Hide ();
			} else {
				bannerView.Show ();
			}
		} else {
			bannerView.Hide ();
		}
	}

	/// <summary>
	/// Requests the banner ad.
	/// </summary>
	public void RequestBannerAd () {
		// Destroys the previous view so repeated setups do not stack banners.
		if (bannerView != null) {
			bannerView.Destroy ();
		}
        bannerView = new BannerView (bannerAdKey, AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ()
			.AddTestDevice ("eabb79677598580661da3c16498282ff")
			.AddTestDevice ("1E5687DDB5257BEBFAA305D838E8A235")
			.AddTestDevice ("C26F54FF6BA78AA1EE09C7D4DC461534")
			.Build ();
        bannerView.OnAdLoaded += HandleBannerViewLoaded;
        bannerView.OnAdFailedToLoad += HandleBannerViewFailedToLoad;
        bannerView.LoadAd (request);
    }

	/// <summary>
	/// Handles the banner ad loaded.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="args">Arguments.</param>
	private void HandleBannerViewLoaded (object sender, EventArgs args) {
		// The banner starts hidden once loaded and appears only when ToggleBannerAd(true) is
		// called.
		ToggleBannerAd (false);
	}

	/// <summary>
	/// Handles the banner view failed to load.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="args">Arguments.</param>
	private void HandleBannerViewFailedToLoad (object sender, EventArgs args) {
	}

	/// <summary>
	/// When billing is not connected it only reconnects, and the player must tap again. The SKU is
	/// remembered before Purchase for the "already owned" path.
	/// </summary>
	public void BuyDrumsOfOil () {
		if (AndroidInAppPurchaseManager._Client.IsConnected) {
			LogEvent ("BuyDrumsOfOil Button Clicked");
			currentPurchasePID = drumsOfOil;
			AndroidInAppPurchaseManager.Client.Purchase (drumsOfOil);
		} else {
			AndroidInAppPurchaseManager.Client.Connect ();
		}
    }

	public void BuyTankerOfOil () {
		if (AndroidInAppPurchaseManager._Client.IsConnected) {
			LogEvent ("BuyTankerOfOil Button Clicked");
			currentPurchasePID = tankerOfOil;
			AndroidInAppPurchaseManager.Client.Purchase (tankerOfOil);
		} else {
			AndroidInAppPurchaseManager.Client.Connect ();
		}
	}

	public void BuyContainerOfOil () {
		if (AndroidInAppPurchaseManager._Client.IsConnected) {
			LogEvent ("BuyContainerOfOil Button Clicked");
			currentPurchasePID = containerOfOil;
			AndroidInAppPurchaseManager.Client.Purchase (containerOfOil);
		} else {
			AndroidInAppPurchaseManager.Client.Connect ();
		}
	}

	public void BuySuitcaseOfMoney () {
		if (AndroidInAppPurchaseManager._Client.IsConnected) {
			LogEvent ("BuySuitcaseOfMoney Button Clicked");
			currentPurchasePID = suitcaseOfMoney;
			AndroidInAppPurchaseManager.Client.Purchase (suitcaseOfMoney);
		} else {
			AndroidInAppPurchaseManager.Client.Connect ();
		}
	}

	/// <summary>
	/// Consumes a known SKU; the reward itself comes in HandleOnProductConsumed, so the label
	/// update here runs before the amounts change. The preloader shows only for interactive
	/// purchases with billing set up. Unknown SKUs are ignored.
	/// </summary>
	void UpdateInventory (string PID, bool ShowPreloader) {
		switch (PID) {
		case drumsOfOil:
			AndroidInAppPurchaseManager.Client.Consume (PID);
			MainMenuControl.control.UpdateOilAndMoneyLabel ();
			if (ShowPreloader && isBillingSetUp) {
				AndroidNativeUtility.ShowPreloader ("Finalizing Payment", string.Empty);
			}
			LogEvent ("DrumsOfOil Purchased");
			break;
		case tankerOfOil:
			AndroidInAppPurchaseManager.Client.Consume (PID);
			MainMenuControl.control.UpdateOilAndMoneyLabel ();
			if (ShowPreloader && isBillingSetUp) {
				AndroidNativeUtility.ShowPreloader ("Finalizing Payment", string.Empty);
			}
			LogEvent ("TankerOfOil Purchased");
			break;
		case containerOfOil:
			AndroidInAppPurchaseManager.Client.Consume (PID);
			MainMenuControl.control.UpdateOilAndMoneyLabel ();
			if (ShowPreloader && isBillingSetUp) {
				AndroidNativeUtility.ShowPreloader ("Finalizing Payment", string.Empty);
			}
			LogEvent ("ContainerOfOil Purchased");
			break;
		case suitcaseOfMoney:
			AndroidInAppPurchaseManager.Client.Consume (PID);
			MainMenuControl.control.UpdateOilAndMoneyLabel ();
			if (ShowPreloader && isBillingSetUp) {
				AndroidNativeUtility.ShowPreloader ("Finalizing Payment", string.Empty);
			}
			LogEvent ("SuitcaseOfMoney Purchased");
			break;
		}
	}

	/// <summary>
	/// Handles the interstitial ad closed.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="args">Arguments.</param>
	public void HandleOnInterstitialAdClosed (object sender, EventArgs args) {
		// Reloads after closing with a 0.5-second delay. Invoke looks the method up by name, so
		// renaming RequestInterstitialAd breaks this.
		if (interstitialAd != null) {
			Invoke ("RequestInterstitialAd", 0.5f);
		}
	}

	/// <summary>
	/// Handles the skippable video ad closed.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="args">Arguments.</param>
	public void HandleOnSkippableVideoAdClosed (object sender, EventArgs args) {
		// Same delayed reload by name, for RequestSkipableVideoAd.
		if (skipableVideoAd != null) {
			Invoke ("RequestSkipableVideoAd", 0.5f);
		}
	}

	/// <summary>
	/// Handles the rewarded video ad opened.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="args">Arguments.</param>
	void HandleRewardBasedVideoViewOpened (object sender, EventArgs args) {
	}

	/// <summary>
	/// Handles the rewarded video ad rewarded.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="args">Arguments.</param>
	private void HandleRewardBasedVideoViewRewarded (object sender, Reward args) {
		// Grants oil to the menu's playerData when the menu exists, otherwise to playerdata; a
		// non-positive amount repairs the vessel instead. The UI refresh is left to Update through
		// shouldCheckReward.
		videoAdAvailable = false;
		videoAdLoading = false;
		shouldCheckReward = true;
		if (rewardedAdAmount > 0) {
			if (MainMenuControl.control) {
				MainMenuControl.control.playerData.oil += rewardedAdAmount;
			} else {
				playerdata.oil += rewardedAdAmount;
			}

		} else {
			if (MainMenuControl.control) {
				MainMenuControl.control.RepairVesselForRewardedVideoView ();
			}
		}
	}

	/// <summary>
	/// Clears both flags so IsVideoAdAvailable falls back to Unity Ads, and greys out the menu
	/// button.
	/// </summary>
	private void HandleRewardBasedVideoViewFailedToLoad (object sender, EventArgs args) {
		videoAdAvailable = false;
		videoAdLoading = false;
		if (MainMenuControl.control) {
			MainMenuControl.control.UpdateVideoAdButton (false);
		}
	}

	/// <summary>
	/// Marks the AdMob rewarded ad as showable and enables the menu button.
	/// </summary>
	private void HandleRewardBasedVideoViewLoaded (object sender, EventArgs args) {
		videoAdAvailable = true;
		videoAdLoading = false;
		if (MainMenuControl.control) {
			MainMenuControl.control.UpdateVideoAdButton (true);
		}
	}

	/// <summary>
	/// If the matching "not enough" popup is still open after the ad closes, it is dismissed
	/// through its OK handler.
	/// </summary>
	private void HandleRewardBasedVideoViewClosed (object sender, EventArgs args) {
		videoAdAvailable = false;
		videoAdLoading = false;
		if (rewardedAdAmount > 0) {
			if (MainMenuControl.control.PopUpdontHaveEnoughtOil.activeInHierarchy) {
				MainMenuControl.control.OkButtonDontHaveEnoughtOil ();
			}
		} else {
			if (MainMenuControl.control.PopUpDontHaveEnoghtMoney.activeInHierarchy) {
				MainMenuControl.control.OkButtondontHaveEnoughtMoney ();
			}
		}
	}

	/// <summary>
	/// True when either the AdMob rewarded ad is loaded or the Unity Ads rewarded placement is
	/// ready.
	/// </summary>
	public bool IsVideoAdAvailable () {
		if (videoAdAvailable) {
			return true;
		} else {
			return Advertisement.IsReady (rewardedVideoAdPlacement);
		}
	}

	/// <summary>
	/// Requests the reward based video ad.
	/// </summary>
	private void RequestRewardBasedVideoAd () {
		// Does nothing until SetUpADMobs has taken the instance; a request clears videoAdAvailable
		// until the next load event.
		if (rewardBasedVideoAd != null) {
			lastAdRequest = Time.unscaledTime;
			AdRequest request = new AdRequest.Builder ().Build ();
			rewardBasedVideoAd.LoadAd (request, rewardVideoAdKey);
			videoAdLoading = true;
			videoAdAvailable = false;
		}
	}

	/// <summary>
	/// Shows a rewarded ad that grants oil.
	/// </summary>
	public void ShowRewardedAdForOil (int amount) {
		// Unity Ads is preferred and AdMob is the fallback. If neither is ready nothing happens
		// and rewardedAdAmount keeps its old value.
		if (Advertisement.IsReady (rewardedVideoAdPlacement)) {
			rewardedAdAmount = amount;
			ShowOptions showRewarded = new ShowOptions { resultCallback = HandleUnityAdsShowResult };
			Advertisement.Show (rewardedVideoAdPlacement, showRewarded);
		} else if (videoAdAvailable) {
			rewardedAdAmount = amount;
			rewardBasedVideoAd.Show ();
		}
	}

	/// <summary>
	/// Shows a rewarded ad that repairs the vessel.
	/// </summary>
	public void ShowRewardedAdForRepair () {
		// -1 marks the next reward as a repair for every handler that checks the sign.
		if (Advertisement.IsReady (rewardedVideoAdPlacement)) {
			rewardedAdAmount = -1;
			ShowOptions showRewarded = new ShowOptions { resultCallback = HandleUnityAdsShowResult };
			Advertisement.Show (rewardedVideoAdPlacement, showRewarded);
		} else if (videoAdAvailable) {
			rewardedAdAmount = -1;
			rewardBasedVideoAd.Show ();
		}
    }

	/// <summary>
	/// Tells the player.
	/// </summary>
	/// <param name="Message">Message.</param>
	public void ShowToastMessage (string Message) {
		AndroidToast.ShowToastNotification (Message, 0);
	}

	public void ResetLastSavedTime () {
		// Setting the stamp to -30 makes the throttle's threshold 0, so the next cloud check
		// passes at once.
		lastTimeSavedToCloud = -saveToCloudWaitTime;
	}

	/// <summary>
	/// Shows an ad after a level has been completed.
	/// </summary>
	public void ShowLevelCompleteAd (bool countDouble) {
		// countDouble adds 2, so that completion alone reaches the threshold.
		if (skipableVideoAd == null) {
			return;
		}
		if (countDouble) {
			levelCompleteCounter += 2;
		} else {
			levelCompleteCounter++;
		}
		// With 2 or more completions, it first tries the interstitial when the last attempt was
		// under 120 seconds ago or progress is below 12. Otherwise it falls through to the
		// randomized choice, and the time is stamped even if nothing shows.
		if (levelCompleteCounter >= 2) {
			if (Time.unscaledTime < lastLevelCompleteAdTime + 120f || playerdata.playerProgress < 12) {
				if (IsInterstitalAdReady ()) {
					levelCompleteCounter = 0;
					ShowInterstitialAd ();
					lastLevelCompleteAdTime = Time.unscaledTime;
					return;
				}
			}
			lastLevelCompleteAdTime = Time.unscaledTime;
			float chance = UnityEngine.Random.Range (0f, 1f);
			// Below progress 16 the roll is fixed at 0.75, so the AdMob skippable ad is tried
			// before Unity Ads.
			if (playerdata != null && playerdata.playerProgress < 16) {
				chance = 0.75f;
			}
			// Under 0.5, Unity Ads is tried first, then AdMob skippable, then the interstitial.
			// When none is ready the counter is kept, so the next completion tries again.
			if (chance < 0.5f) {
				if (Advertisement.IsReady (skipableVideoAdPlacement)) {
					levelCompleteCounter = 0;
					// Shown without a result callback, so HandleUnityAdsShowResult is not called
					// for this placement.
					Advertisement.Show (skipableVideoAdPlacement);
					return;
				}
				if (skipableVideoAd != null && skipableVideoAd.IsLoaded ()) {
					levelCompleteCounter = 0;
					skipableVideoAd.Show ();
					return;
				}
				if (IsInterstitalAdReady ()) {
					levelCompleteCounter = 0;
					interstitialAd.Show ();
					return;
				}
			} else {
				if (skipableVideoAd != null && skipableVideoAd.IsLoaded ()) {
					levelCompleteCounter = 0;
					skipableVideoAd.Show ();
					return;
				}
				if (Advertisement.IsReady (skipableVideoAdPlacement)) {
					levelCompleteCounter = 0;
					Advertisement.Show (skipableVideoAdPlacement);
					return;
				}
				if (IsInterstitalAdReady ()) {
					levelCompleteCounter = 0;
					interstitialAd.Show ();
					return;
				}
			}
		}
	}

	public bool IsInterstitalAdReady () {
		return interstitialAd != null && interstitialAd.IsLoaded ();
	}

	public void ShowInterstitialAd () {
		if (interstitialAd != null && interstitialAd.IsLoaded ()) {
			interstitialAd.Show ();
		}
	}
	#endregion

	#region API
	public bool IsConnectedToGP () {
		return isConnectedToGPServices;
	}

	public int GetMPOilCost () {
		return mpOilCost;
	}

	/// <summary>
	/// Updates the MP oil cost.
	/// </summary>
	/// <param name="MPCost">Mpcost.</param>
	public void UpdateMPOilCost (int MPCost) {
		// Read by MPGameStartOilReduce and MPGameCompleteOilReward, so it should be set before a
		// multiplayer game starts.
		mpOilCost = MPCost;
	}
	#endregion

	#region Google Play Games Services
	/// <summary>
	/// Shows the leader boards.
	/// </summary>
	public void ShowLeaderBoards () {
		// When not signed in it only starts a connection, and the UI is not opened afterwards.
		if (isConnectedToGPServices) {
			GooglePlayManager.Instance.ShowLeaderBoardsUI ();
		} else {
			SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Connect ();
		}
	}

	/// <summary>
	/// Shows the achievements.
	/// </summary>
	public void ShowAchievements () {
		if (isConnectedToGPServices) {
			GooglePlayManager.Instance.ShowAchievementsUI ();
		} else {
			SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Connect ();
		}
	}
	#endregion

	/// <summary>
	/// Linear scan of the player's owned locations by stratLocId.
	/// </summary>
	bool IsStratLocOwned (int id) {
		for (int count = playerdata.playerStratLocs.Count, i = 0; i < count; i++) {
			if (id == playerdata.playerStratLocs [i].stratLocId) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the last entry in array order that the player owns, or null when the array is unset
	/// or nothing is owned.
	/// </summary>
	StratLocParameters GetStratLocationBeingPlayed () {
		if (stratLocParameters == null) {
			return null;
		}
		int count = stratLocParameters.Length;
		StratLocParameters stratLocBeingPlayed = null;
		for (int i = 0; i < count; i++) {
			if (IsStratLocOwned (stratLocParameters [i].stratLocId)) {
				stratLocBeingPlayed = stratLocParameters [i];
			}
		}

		return stratLocBeingPlayed;
	}

	// Update is called once per frame
	void Update () {
		// Does a one-time setup once the menu has loaded, then keeps gameTime growing, hides the
		// preloader on Escape, polls the network every 10 seconds, and runs deferred reward UI.
		if (this == manager) {
			if (continueFinding && MainMenuControl.control != null && MainMenuControl.control.loadingofplayerDataDone) {
				stratLocParameters = MainMenuControl.control.stratLocParameters;
				continueFinding = false;
				SetUpADMobs ();
			}
			if (!continueFinding) {
				// Unscaled time keeps pauses and time scaling from affecting played time, which is
				// the value compared in the cloud saves.
				playerdata.gameTime += Time.unscaledDeltaTime;
			}
			if (Input.GetKeyDown (KeyCode.Escape)) {
				AndroidNativeUtility.HidePreloader ();
			}
			// Reruns SetUpADMobs only on a change from NotReachable to reachable between two
			// checks.
			if (Time.unscaledTime > lastNetworkCheckTime + networkCheckInterval) {
				lastNetworkCheckTime = Time.unscaledTime;
				if (lastReachability == NetworkReachability.NotReachable && Application.internetReachability 
					!= NetworkReachability.NotReachable) {
					SetUpADMobs ();
				}
				lastReachability = Application.internetReachability;
			}
			// Handles work flagged by the AdMob reward callback: it dismisses the matching popup
			// and refreshes labels once the app is focused.
			if (shouldCheckReward && isAppFocused && MainMenuControl.control != null) {
				shouldCheckReward = false;
				if (rewardedAdAmount > 0) {
					if (MainMenuControl.control.PopUpdontHaveEnoughtOil.activeInHierarchy) {
						MainMenuControl.control.OkButtonDontHaveEnoughtOil ();
					}
					MainMenuControl.control.UpdateOilAndMoneyLabel ();
				} else if (MainMenuControl.control.PopUpDontHaveEnoghtMoney.activeInHierarchy) {
					MainMenuControl.control.OkButtondontHaveEnoughtMoney ();
				}
			}
		}
	}

	/// <summary>
	/// Sets the persisted flag but does not save; the consume handler saves right after. The
	/// rewarded video is left alone, so rewarded ads keep working.
	/// </summary>
	private void DisableAds () {
		playerdata.adsDisabled = true;
		if (bannerView != null) {
			bannerView.Destroy ();
			bannerView = null;
		}
		if (skipableVideoAd != null) {
			skipableVideoAd.Destroy ();
			skipableVideoAd = null;
		}
		if (interstitialAd != null) {
			interstitialAd.Destroy ();
			interstitialAd = null;
		}
		if (GameManager.manager != null) {
			GameManager.manager.ToggleDisableAdsButtons (false);
		}
	}

	#region Google AdMobs
	/// <summary>
	/// Call to set up the Google AdMob AdUnit keys.
	/// </summary>
	private void SetUpADMobs () {
		bannerAdKey = "YOUR_BANNER_AD_UNIT_ID";
		skipableVideoAdKey = "YOUR_SKIPABLE_VIDEO_AD_UNIT_ID";
		interstitialAdKey = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		rewardVideoAdKey = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";
		// The event handlers go on the shared instance only once; the keys and the ad objects are
		// rebuilt on every call.
		if (setUpRewardBasedVideoAd) {
			setUpRewardBasedVideoAd = false;
			rewardBasedVideoAd = RewardBasedVideoAd.Instance;
			// Add Event Handlers
			rewardBasedVideoAd.OnAdRewarded += HandleRewardBasedVideoViewRewarded;
			rewardBasedVideoAd.OnAdStarted += HandleRewardBasedVideoViewOpened;
			rewardBasedVideoAd.OnAdLoaded += HandleRewardBasedVideoViewLoaded;
			rewardBasedVideoAd.OnAdFailedToLoad += HandleRewardBasedVideoViewFailedToLoad;
			rewardBasedVideoAd.OnAdClosed += HandleRewardBasedVideoViewClosed;
		}
		// With ads disabled only the rewarded video is requested. Otherwise the banner and both
		// interstitials are recreated, each old one destroyed first, with close handlers that
		// reload them.
		if (!playerdata.adsDisabled) {
			RequestBannerAd ();

			skipableVideoAdRequest = new AdRequest.Builder ().Build ();
			if (skipableVideoAd != null) {
				skipableVideoAd.Destroy ();
			}
			skipableVideoAd = new InterstitialAd (skipableVideoAdKey);
			skipableVideoAd.OnAdClosed += HandleOnSkippableVideoAdClosed;
			RequestSkipableVideoAd ();
			interstitialAdRequest = new AdRequest.Builder ().Build ();
			if (interstitialAd != null) {
				interstitialAd.Destroy ();
			}
			interstitialAd = new InterstitialAd (interstitialAdKey);
			interstitialAd.OnAdClosed += HandleOnInterstitialAdClosed;
			RequestInterstitialAd ();
		}
		RequestRewardBasedVideoAd ();
	}

	/// <summary>
	/// Needs the ad and request built by SetUpADMobs.
	/// </summary>
	public void RequestSkipableVideoAd () {
		skipableVideoAd.LoadAd (skipableVideoAdRequest);
	}

	public void RequestInterstitialAd () {
		interstitialAd.LoadAd (interstitialAdRequest);
	}
	#endregion

	#region Unity Ads
	/// <summary>
	/// Handles the unity ads show result.
	/// </summary>
	/// <param name="showResult">Show result.</param>
	private void HandleUnityAdsShowResult (ShowResult showResult) {
		// Only the rewarded shows pass this callback. Finished grants oil or repairs depending on
		// the sign of rewardedAdAmount, Skipped dismisses the open popup, and Failed only logs.
		switch (showResult) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			if (rewardedAdAmount > 0) {
				if (MainMenuControl.control) {
					MainMenuControl.control.playerData.oil += rewardedAdAmount;
				} else {
					playerdata.oil += rewardedAdAmount;
				}
			} else {
				if (MainMenuControl.control) {
					MainMenuControl.control.RepairVesselForRewardedVideoView ();
				}
			}
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			if (rewardedAdAmount > 0) {
				if (MainMenuControl.control.PopUpdontHaveEnoughtOil.activeInHierarchy) {
					MainMenuControl.control.OkButtonDontHaveEnoughtOil ();
				}
			} else if (MainMenuControl.control.PopUpDontHaveEnoghtMoney.activeInHierarchy) {
				MainMenuControl.control.OkButtondontHaveEnoughtMoney ();
			}
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}
	#endregion

	#region Persistent Save Data
	/// <summary>
	/// Bumps saveCounter with a guard at long.MaxValue so it never wraps, overwrites
	/// PlayerDataInfo.dat, then lets CheckToSaveToCloud decide on an upload.
	/// </summary>
	public void SavePlayerData () {
		if (playerdata.saveCounter < long.MaxValue) {
			playerdata.saveCounter++;
        }

		BinaryFormatter playerInfoBinFormatter = new BinaryFormatter ();
        FileStream saveFileInfo = File.Create(Application.persistentDataPath + "/PlayerDataInfo.dat");
        playerInfoBinFormatter.Serialize (saveFileInfo, playerdata);
		saveFileInfo.Close ();

		CheckToSaveToCloud ();
	}
	#endregion

	#region Offline Analytics Information
	/// <summary>
	/// Logs an event without parameters.
	/// </summary>
	/// <param name="MissionComplete">Mission complete.</param>
	public void LogEvent (string MissionComplete) {
		// The string is the event name, sent with no parameters.
		Analytics.CustomEvent (MissionComplete, null);
	}

	/// <summary>
	/// Logs the level.
	/// </summary>
	/// <param name="What">What.</param>
	/// <param name="gameLevelData">Game level data.</param>
	public void LogLevel (string What, GameLevelData gameLevelData) {
		// Each level field is sent as a string under a fixed key.
		Dictionary<string, object> Activity = new Dictionary<string, object> ();
		Activity.Add ("Level Island", gameLevelData.stratLocId.ToString ());
		Activity.Add ("Level Type", gameLevelData.levelType.ToString ());
		Activity.Add ("Level Variant", gameLevelData.variant.ToString ());
		LogEvent (What, Activity);
	}

	/// <summary>
	/// Logs the vessel change.
	/// </summary>
	/// <param name="What">What.</param>
	/// <param name="Vessel">Vessel.</param>
	public void LogVesselChange (string What, VesselClass Vessel) {
		Dictionary<string, object> EventName1 = new Dictionary<string, object> ();
		EventName1.Add ("Vessel Class", Vessel.ToString ());
		LogEvent (What, EventName1);
	}

	/// <summary>
	/// Logs the multiplayer event.
	/// </summary>
	/// <param name="EventName">Event name.</param>
	public void LogMPEvent (string EventName) {
		// The event name is always "MultiplayerEvent", and the specific event goes in the
		// "MPEvent" parameter.
		Dictionary<string, object> MPEvent1 = new Dictionary<string, object> ();
		MPEvent1.Add ("MPEvent", EventName);
		LogEvent ("MultiplayerEvent", MPEvent1);
	}

	/// <summary>
	/// Logs the multiplayer event.
	/// </summary>
	/// <param name="EventName">Event name.</param>
	/// <param name="PlayerCount">Player count.</param>
	public void LogMPEvent (string EventName, int PlayerCount) {
		// Adds the player count as a string next to the multiplayer event name.
		Dictionary<string, object> MPEvent = new Dictionary<string, object> ();
		MPEvent.Add ("MPEvent", EventName);
		MPEvent.Add ("PlayerCount", PlayerCount.ToString ());
		LogEvent ("MultiplayerEvent", MPEvent);
	}
	#endregion

	/// <summary>
	/// Logs an event with parameters.
	/// </summary>
	/// <param name="What">What.</param>
	/// <param name="parameters">Parameters.</param>
	public void LogEvent (string What, Dictionary<string, object> parameters) {
		Analytics.CustomEvent (What, parameters);
	}
}
