using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityEngine.EventSystems;
using I2.Loc;
#if UNITY_ADS
using UnityEngine.Advertisements;
#endif

public partial class MainMenuControl : MonoBehaviour
{
    #region variables
    public static MainMenuControl control;
    [Header("Gismos")]
    public float explosionRadius=0;
    [Header("DebugVar")]
    public bool GuiSystem = false;
	public float maxHealthOfFleet = 0;
	public float maxAttack = 0;
	public float MaxSpeed = 0;
	public float MaxDefence = 0;

    public float animationDuration = 0.3f;
	public AnimationCurve animationCurve;
	public AnimationCurve zoomIn_Out;
			
    public bool PopupOpen = false;
    public ButtonType lastButtonType;
    public int lastIndexButtonClicked;
    public List<VesselHolderScript> vhActive;
	public bool lowMoney = false;
	public int lowMoneyVesselCost;
	public bool mapPanning;
 
	public Vector3 randomMainCampos;
	public Vector2 currentcameraPos;

    public GameObject mapAndCloud;

  public GameObject buyShipButton;

    public Transform mapFadeBgTrans;
    public GameObject mapFadeBgGameObj;

    public BlurOptimizedOrtho BlurOptimizedOrthoScript;
	public UISprite mainMenuButtonBG;
	
    float buttonAnimationTimer;

    public bool buttonAnimationPlaying = false;

	 public BoxCollider VesselCanBuyScroll;
	public UIPanel mapScreenUipanel;

	public AudioSource audioSourceButtonClick;
	public AudioSource tributeSoundEffect;
	
	public bool loadingofplayerDataDone;

    #region Sprites
    [Header("Sprites for missions")]
    public Sprite ConquerOilWellLocationSprite;
    public Sprite ConquerStrategicLocationSprite;
    public Sprite ConvoyAmbushSprite;
    public Sprite ConvoyEscortSprite;
    public Sprite DefendOilWellLocationSprite;
    public Sprite DefendStrategicLocationSprite;
    public Sprite TreasureHuntMissionSprite;
    public Sprite BreakOutMissionSprite;
    public Sprite StoryMissionSprite;
	public Transform mapTargetTrans;

    [Header("sprites for maps")]
    public Sprite fort_icon_blueSprite;
    public Sprite fort_icon_whiteSprite;
    public Sprite oilwell_icon_blueSprite;
    public Sprite oilwell_icon_whiteSprite;
    #endregion

    #region Camera
    [Header("Camera")]
    public Camera mapCamera;
    public Camera uiCamera;
    #endregion

    #region All Prefabs
    [Header("All Prefabs")]
    public GameObject oilFieldPrefab;
    public GameObject stratLocPerfab;
    public GameObject levelbuttonPrefab;
    public GameObject oilTribunePrefab;
	public GameObject dollerTribunePrefab;
    #endregion

    #region LayerNumber
    [Header("LayerNumber")]
    public LayerMask buttonLayerNumber;
    #endregion

    #region Parameter
    [Header("Parameter")]
    public StratLocParameters[] stratLocParameters;
    public VesselParameters[] vesselParameters;
    public OilFieldParameters[] oilFieldsParameters;
    public StoryMissionParameters[] storyMissionParameters;
    public StratLocParameters TuteStratLocParameter;
    public OilFieldParameters TuteOilFieldsParameters;

    public LevelParameters tut10LevelParameter;
    public LevelParameters tut11LevelParameter;
    public LevelParameters tut12LevelParameter;
    public LevelParameters tut13LevelParameter;
    public LevelParameters tut14LevelParameter;
    #endregion

    #region savedObject
    [Header("savedObject")]
    public PlayerData playerData { get => GameData.playerData; set => GameData.playerData = value; }
    public PlayerDataMultiplayer playerDataMultiplayer { get => GameData.playerDataMultiplayer; set => GameData.playerDataMultiplayer = value; }
	public GameplaySettings gameplaySettingData;
	public GraphicsSettings graphicSettingData;
	#endregion

    #region Prefabs
    public GameObject vesselIconPlayerCanBuyPrefab;
    public GameObject VesseIconPlayerHasBoughtPrefab;
    public GameObject VesselIcon;
    #endregion

    #region AllScreen
    [Header("AllScreen")]
    public GameObject mainMenuScreen;
    public GameObject settingScreen;
    public GameObject vesselSectionScreen;
    public GameObject multiplayerSelectionScreen;
    public GameObject vesselBuyScreen;
    public GameObject iapScreen;
    public GameObject exchangeMarketScreen;
	public GameObject graphicSettingPanel;
	public GameObject playerSettingPanel;
    public GameObject mapGO;
    public GameObject mapGoUI;
    #endregion

    #region TranformOfScreen
    [Header("TranformOfScreen")]
    public Transform mapGoUITran;
    public Transform vesselSectionScreenTran;
    public Transform vesselBuyScreenTran;
    #endregion

    #region layerGameObjs
    [Header("layerGameObjs")]
    public GameObject iconLayerGameObj;
    #endregion

    #region GUIReferences
    [Header("GUIReferences")]
    public Transform mapCameraPanningHolder;
    public UISprite volButton;
    public Transform volButtonTran;
    public Transform defultAnchorTran;
    public Transform settingButtonTrans;
    public Transform FbButtonTran;
    public Transform twitterBottonTrans;
    public Transform googlePlusTrans;
    public UISlider terrainQualitySlider;
    public UISlider particleEffectsQualitySlider;
    public UISlider waterSettingSlider;
    public UISlider antiAliasingSlider;

    public UISprite imageEffectsSprite;
    public UISprite fishOnSprite;
    public UISprite underWaterPlantsOnSprite;
    public UISprite shadowsOnSprite;
    public UISprite chimneySmokeOnSprite;
    
    public UISprite viewLimitingCameraSprite;
    public UISprite deckGunFiringRecoilSprite;
    public UISprite deckGunTargetSnappingSprite;
    public UISprite friendlyFireSprite;
    public UISprite directSubmarineControlSprite;
    public UISprite informPlayerAboutMPGameSprite;
    #endregion



    #region ScrollView
    public GameObject vesselIconPlayerCanBuyContainer;
    public GameObject vesselIconPlayerHasBoughtContainer;
    public ScrollHolder VesselsScrollHolder;
    public ScrollHolder VesselHolderScrollHolder;
    public ScrollHolder VesselsHasBoughtScrollHolder;
    public ScrollHolder VesselsCanbuyScrollHolder;
    public GameObject VesselHolderContainer;
    public GameObject antiAliasingTextGO;
    public List<VesselHolderScript> VesselHolder;
    public Transform VesselsScrollViewHasBoughtContainer;
    #endregion

    #region PopUpScreen
    public GameObject PopUpQuit;
    public GameObject PopUpdontHaveEnoughtOil;
    public GameObject PopUpDontHaveEnoughVessel;
    public GameObject PopUpDontHaveEnoghtMoney;
    public GameObject PopUpAreYouSureBuyVessel;

    #endregion

    #region infoVessel
    public GameObject PopUpMissonBriefing;
    public GameObject PopUpVesselInfo;
	public UISprite attackBarVesselInfo;
	public UISprite speedBarVesselInfo;
	public UISprite defenceBarVesselInfo;
	public UISprite heathBarVesselInfo;
	public UISprite flaginfo;
	public UILabel nameOfVesselinfo;
	public UISprite attackBarTopVesselInfo;
	public UISprite speedBarTopVesselInfo;
	public UISprite defenceBarTopVesselInfo;
	public UISprite heathBarTopVesselInfo;
    #endregion infoVesselFinish

    #region infoMision
    public UILabel headingOfMisson;
    public UILabel briefOfMisson;
    public UILabel shipsCountLabel;
    public UILabel SubmarinesCountLabel;
    public UILabel ReqOilAmoutLabel;
    public UILabel RewardAmountLabel;
    public UISprite missionImage;
    public GameObject RewardAmountLabelGameObj;
    public GameObject reqOilAmoutLabelGameObj;
    public UISprite RewardSpriteMoney;
    public UISprite RewardSpriteOil;

    public GameObject shipSilhouette;
    public GameObject submarineSilhouette;
    public Transform shipSilhouetteTran;
    public Transform submarineSilhouetteTran;
    #endregion

    #region infoBuyVessel
    public UISprite VesselSpriteVesselInfo;
    public UISprite tiernoInfo;
    public UISprite blackBG;
    public UILabel currentLangugae;
    public UISprite buySeletedVesselSprite;
	public UISprite tiernobuyVessel;
	public UISprite buySeletedVesselSpriteVesselBuy;

	public GameObject yesSureButton;
	public UILabel infoLableAreyousuretext;
	public UISprite attackBar;
	public UISprite speedBar;
	public UISprite defenceBar;
	public UISprite heathBar;
	public UISprite flagSure;

	public UISprite lockNunlock;
	public UILabel nameOfVesselSure;
	public UISprite attackBarTop;
	public UISprite speedBarTop;
	public UISprite defenceBarTop;
	public UISprite heathBarTop;
	public UILabel vesselCost;

	public UISlider attackBarVesselBuy;
	public UISlider speedBarVesselBuy;
	public UISlider defenceBarVesselBuy;
	public UISlider heathBarVesselBuy;

    public GameObject CurrentBuyShipButtonPressed;
	public Sprite red;
	public Sprite green;

    #endregion infoBuyVesselFinish

    #region parentLabesContainer
    public Transform oilTribuneIconContainer;
	public Transform dollerTribuneIconContainer;
    public Transform oilFieldContainer;
    public Transform stratLocContainer;
    public Transform storyMissionContainer;
    public Transform buttonContainer;
    public Transform levelButtonContainer;
    public GameObject levelButtonContainerGameobject;
    #endregion

    #region VesselUIGrid
    public GameObject VesselUIGrid;
    #endregion

    #region DataLabels
    public GameObject LoadButton;

    public Transform oilLabelPos;
    public Transform dollarLabelPos;

    public Transform playerDataLabesTrans;
    public Transform playerDataLabesContainerMap;
    public Transform playerDataLabesContainerVesselSection;
    public Transform playerDataLabesContainerVesselBuy;

    public GameObject oilAndDollarContainer;

    public Collider oilLabelCollider;
    public Collider dollarLabelCollider;

    public UILabel oilLabel;
    public UILabel dollarLabel;
    public UILabel oilLabelIap;
    public UILabel dollarLabelIap;
    public UILabel oilLabelExchange;
    public UILabel dollarLabelExchange;

    public UILabel oilLabelDontOil;
    public UILabel dollarLabelDontOil;

    public UILabel oilLabelDontMoney;
    public UILabel dollarLabelDontMoney;

    public UILabel requiredOilamountDontOil;
    public UILabel requiredMoneyAmountDontMoney;
    public UILabel headingDontVessel;
    public UISprite vesselSilhouette;

    public UISprite vesselBuyButtonSprite;
    public UISprite buttonoillabelBg;
    public UISprite buttondollarlabelBg;
    public UISprite buttonoillabelIcon;
    public UISprite buttondollarlabelIcon;

    #endregion

    public GameObject BlurrBg;

    public Transform playerSettingButtonTrans;
    public Transform graphicSettingButtonTrans;
    public UISprite graphicSettingButtonSprite;
    public UISprite playerSettingButtonSprite;
    public UILabel graphicSettingButtonLabel;
    public UILabel playerSettingButtonLabel;
//for exchange market
    public UILabel oilToDollarExchangeRate;
    public UILabel dollarToOilExchangeRate;

    public Animator oilLabelExchangeAnimator;
    public Animator dollarLabelExchangeAnimator;


    public Animator oilExchangeRateAnimator;
    public Animator DollarExchangeRateAnimator;

    public GameObject nextButtonInfo;
    public GameObject perviousButtonInfo;
    public GameObject nextButtonBuy;
    public GameObject perviousButtonBuy;

    public GameObject rateUsPopup;
    public GameObject thankYouPopup;

    public GameObject[] nextInfoButtons;
    public GameObject[] prevInfoButtons;
    public Transform[] topBottomScaleDownButtons;

    public UISprite admiralImage;
    public UISprite kingImage;

    public GameObject selectFleetTutorial;
    public GameObject buyVesselTutorial;
    public UILabel buyVesselTutorialText;
    public GameObject missionBriefSelectFleetButton;
    public GameObject missionBriefPlayButton;
    public FocusOnPointTute focusScript;

    #region List
    [Header("Others var")]
    public List<OilTribuneScript> listOfOilTribuneIcon;
    public List<VesselIconButtonScript> listOfVesselIcon;
    public List<VesselHasBoughtScript> listOfVesselIconForHasbought;
    public List<VesselCanBuyButtonScript> listOfVesselIconForCanBuy;
	public List<DollarTribuneScript> listOfDollerTribuneIcon;
    public List<ButtonScript> allMissionButton;
    #endregion varialbles



	#region CameraMovement

	Vector3 camVel;

	float  movementDifference=0;
	Vector3 fromPos;
	Vector3 toPos;
	float time;
	bool zoominCam;
	float zoomFOV;
	float zoomTime;
	Vector3 tilt;
	Vector3 camPosition;
	Touch touchI;
	public bool nowTouchBegain=false;
	public bool somebuttonClicked=false;
	Vector3 ScreenBounds;
	Vector3 playerBoundary;
	Vector3 Bottomleft;
	Vector3 Topright;
	float initial_Dist;
	float scaleFactor;
	Touch touch;
	MarkerResult markerResultPan;
	MarkerResult markerResultPressedOF;
	MarkerResult markerResultPressdStation;
	Vector3 MapCameraOrignalPos;
	Vector3 required1;
	bool hilo;
	bool mapScroll;
	bool panInProgress;
	bool zoomInProgress;
	[Header("tute")]
	public GameObject pointingHandGameObj;
	public Transform pointingHandTrans;
	public Animator pointingHandAnimator;
	#endregion CameraMovement
	ButtonScript currentStratLoc;
	OilTribuneScript oilTribuneScriptTemp;
	DollarTribuneScript dollarTribuneClicked;
    #region othervariable
    public GameObject laodingScreen;
    public UILabel loadingScreenText;
    Transform mapCameraPosOnMap;
    Transform mapCameraPosOnMapUI;
	public int Tute1done=0;   
	public Transform Tute1Trans;
	public Transform Tute2Trans;
	public Transform FocusOn15Trans;
	public bool ones = false;
	public bool Sequence1TuteDone=false;
    public UILabel messagePopUpLabel;
    public GameObject messagePopUp;
    public GameObject settingsVolumeOnGO;
    public GameObject settingsVolumeOffGO;
    
	public Transform mainMenuButtonHolder;
	public GameObject googlePlayGamerServicesHolder;
	public GameObject iosGamerCenterHolder;
	public UILabel[] oilCosts;

	public GameObject videoAdButton;
	public Transform dontHaveEnoughOilButtonHolder;
	public GameObject videoAdButtonForRepair;
	public Transform dontHaveEnoughMoneyButtonHolder;
	
	public UILabel vesselSelectionFleetRecommendation;
    #endregion othervariable finshed for now

    #endregion
    public UISprite buyVesselsHandIcon;
    public Transform buyVesselsHandIconHolder;
    #region StratLocAndOilField
    public List<StratLocIcon> listOfStratLocIcons;
    StratLocIcon currentStratLocIcon;
    List<OilFieldIcon> oilFieldsRelatedToCurrentStratLoc;
    OilFieldIcon currentOilField;
    Vector3 StratLocMapPos;
    float mapZoomRequired;
    bool oilFieldTapped = false;
    float currentZoomscreenPoints;
    static bool isloggingIn = false;
	List<string> supportedLanguagesList;
	float mapHeight;
	float mapWidth;
	float mapTotalPos;
	Vector3 mapCenterPos;
	float zoomVal;
	float zoomSpeed;
	VesselHolderScript currentVesselHolder;
	int currentVesselIndex;
	int totalVesselCount;
	bool confirmNewGame = false;
	bool LoadDone;
	string currentRoomName;
	string playerNickName;
	public int onGui_seleted = 0;
	bool imageEffectsOn;
	bool fishOn;
	bool underWaterPlantsOn;
	bool shadowsOn;
	bool chimneySmokeOn;
	bool viewLimitingCameraOn;
	bool deckGunFiringRecoilOn;
	bool deckGunTargetSnappingOn;
	bool friendlyFireOn;
	int MapCounter;
	int previousMapCounter;
	bool rateUsShown;
	bool LanguageDefaultingToEnglishPopupShown;
    #endregion externalVariables

    #region Multiplayer
    [Header("Multiplayer Components")]
    public GameObject askPlayerForNickNamePopup;
    public GameObject warnPlayersAboutCampaignPopup;
    public GameObject giftFromKingRichardPopup;
    public GameObject fleetSelectionWarningPopup;
    public GameObject inviteFriendsPopup;
    public GameObject mpRoomJoinWaitingScreen;
    public GameObject informPlayerAboutMPPopup;
    public GameObject askPlayerForMPNotifPopup;
    public UILabel nickNameAskFromUserLabel;
    public UIInput nickNameAskFromUserInput;
    public Transform tickMarkHolder;
    public Transform areaSelectionHolder;
    public Transform fleetSelectionHolder;
    public Transform selectedFleetHolder;
    public UILabel mpSelectionScreenOilIndicator;
    public Transform mpScreenOilHolder;
    public MPVesselHolderScript mpSelectedShipHolder;
    public MPVesselHolderScript mpSelectedSubmarineHolder;
    public MPScrollHolder mpScrollHolder;
    public List<GameObject> tier1VesselButtons;
    public List<GameObject> tier2VesselButtons;
    public List<GameObject> tier3VesselButtons;
    public List<GameObject> tier1ShipButtons;
    public List<GameObject> tier2ShipButtons;
    public List<GameObject> tier3ShipButtons;
    public List<GameObject> tier1SubmarineButtons;
    public List<GameObject> tier2SubmarineButtons;
    public List<GameObject> tier3SubmarineButtons;
    public UILabel gameTypeLabel;
    public UISprite tier1BG;
    public UISprite tier2BG;
    public UISprite tier3BG;
    public UISprite tier1Icon;
    public UISprite tier2Icon;
    public UISprite tier3Icon;
    public GameObject lobbyPopup;
    public GameObject NotEnoughOilInfo;
    public UILabel loadingRoomsInfo;
    public GameObject roomsHolder;
    public GameObject socialShareGO;
    public Transform socialShareInternalHolder;
    public UILabel socialShareNotEnoughPlayerText;
    public MPLobbyRoomScrollHolder lobbyScroll;
    public Transform roomParent;
    public GameObject mpRoomPrefab;
    public UILabel lobbyOilIndicator;
    public UISprite lobbyShipIcon;
    public UILabel lobbyShipOilCost;
    public UILabel totalOilcost;
    public UISprite lobbySubmarineIcon;
    public UILabel lobbySubmarineOilCost;
    public UISprite newTextMPButton;
    public Transform newTextMPButtonHolder;
    public Transform quickGameButtonHolder;
    public int[] progressionXps;
    public string[] progressionRanks;
    public UISprite xpBar;
    public UISprite xpBarBG;
    public UILabel playerRankLabel;
    public UILabel playerXpOverNextLevelXp;
    bool isQuickGame;
    bool isLobbyOpen;
    int selectedVesselsOilCost;
    int totalOilCostAmount;
    List<MPRoomIconScript> mpRoomIcons;
    List<MPRoomIconScript> mpRoomIconsPool;
    List<GameObject> mpRoomGameObjects;
    MPRoomIconScript selectedMPRoomIcon;
    const string ONE_VS_ONE = "1 vs 1";
    const string TWO_VS_TWO = "2 vs 2";
    const string THREE_VS_THREE = "3 vs 3";
    const string FOUR_VS_FOUR = "4 vs 4";
    bool refreshingRooms;
    float roomRefreshTimer;
    bool mpNotificationAsked;
    int selectedShipIndex;
    int selectedSubmarineIndex;
    bool createRoomWithTheseSettings;
    float mpWaitTimer;
    // The other parts use obfuscated or reworded names for private members of this class; each
    // line points such a name at its declared twin.
    // The screen the oil shop was opened from (the oil counter writes LastOpenedScreen), and the one the exchange market was (read as lastOpenedScreen).
    MenuScreen LastOpenedScreen;
    MenuScreen lastOpenedScreen;
    Color MHMJJDGGPLO { get { return activeTabColor; } set { activeTabColor = value; } }
    Color JOIKBMLBAGM { get { return inactiveTabColor; } set { inactiveTabColor = value; } }
    List<MPRoomIconScript> ILIEFLBDFGM { get { return mpRoomIcons; } set { mpRoomIcons = value; } }
    List<MPRoomIconScript> localClocksList { get { return mpRoomIcons; } set { mpRoomIcons = value; } }
    List<MPRoomIconScript> NIJNJHIFOPG { get { return mpRoomIconsPool; } set { mpRoomIconsPool = value; } }
    List<MPRoomIconScript> availableRoomsIcons { get { return mpRoomIconsPool; } set { mpRoomIconsPool = value; } }
    List<GameObject> BHLCFPKIFLJ { get { return mpRoomGameObjects; } set { mpRoomGameObjects = value; } }
    List<GameObject> allBgIconList { get { return mpRoomGameObjects; } set { mpRoomGameObjects = value; } }
    MPRoomIconScript PEOLELANCGD { get { return selectedMPRoomIcon; } set { selectedMPRoomIcon = value; } }
    int NLNKAJGOAMG { get { return quickMatchTierNo; } set { quickMatchTierNo = value; } }
    int PECPFKLADMK { get { return totalOilCostAmount; } set { totalOilCostAmount = value; } }
    int currentBattleCharge { get { return totalOilCostAmount; } set { totalOilCostAmount = value; } }
    int multiplayerOilCost { get { return totalOilCostAmount; } set { totalOilCostAmount = value; } }
    int totalMultiplayerOilCost { get { return totalOilCostAmount; } set { totalOilCostAmount = value; } }
    int totalOilCostForMinBid { get { return totalOilCostAmount; } set { totalOilCostAmount = value; } }
    VesselIconButtonScript DBAMLCHCBGC(PlayerVesselsOfCertainClass v, int slot, VesselIconButtonScript b, Vector3 pos, int i) { return SetupVesselIconButton(v, slot, b, pos, i); }
    VesselIconButtonScript CreateObjectFromAlreadyCreatedObject(PlayerVesselsOfCertainClass v, int slot, VesselIconButtonScript b, Vector3 pos, int i) { return SetupVesselIconButton(v, slot, b, pos, i); }
    List<PlayerVesselsOfCertainClass> FFMFIHAJPOF() { return GetPlayerVesselsByClass(); }
    List<PlayerVesselsOfCertainClass> getPlayerVesselsOfRecommendedClass() { return GetPlayerVesselsByClass(); }
    List<PlayerVesselsOfCertainClass> JPDMCDBHACF(List<PlayerVesselsOfCertainClass> l) { return FindAllOwnedSubmarineVeselClasses(l); }
    List<PlayerVesselsOfCertainClass> getAssistsVesselList(List<PlayerVesselsOfCertainClass> l) { return FindAllOwnedSubmarineVeselClasses(l); }
    VesselParameters GetVesselParameters(VesselClass c) { return GetVesselParameterForVesselClass(c); }
    LevelParameters GetLevelParameter(int stratLocId, LevelType levelType) { return GetMissionParameter(stratLocId, levelType); }
    int getMaxVariant(int stratLocId, LevelType levelType) { return GetMaxVariant(stratLocId, levelType); }
    Vector2 locationOnMapOfStratLoc(int stratLocId) { return OnMapLocationOfThisStratLoc(stratLocId); }
    int GetStratLocIdOfOilField(int oilFieldId) { return GetStratLocIdForOilField(oilFieldId); }
    OilFieldParameters GetOilWellParameters(int oilFieldId) { return GetOilFieldParameters(oilFieldId); }
    void RemoveOilField(int oilFieldId) { RemovePlayerOilField(oilFieldId); }
    void ShowBlurBackground(bool on) { SetBlurBackground(on); }
    void UpdateVesselHolders() { UpdateActiveVesselHolders(); }
    void BackButtonMP_VesselSelect() { BackButtonOfMultiplayerVesselSelection(); }
    void MPOKKJMPIBG(Transform parent) { ShowPlayerDataLabel(parent); }
    void refreshDataOnPlayerDataLabels(Transform parent) { ShowPlayerDataLabel(parent); }
    void GFCMOADMICI(int oldOil, int oldDollars) { ReportCollectedOilAndMoney(oldOil, oldDollars); }
    void HDMODDEAMCM(int oldOil, int oldDollars) { ReportCollectedOilAndMoney(oldOil, oldDollars); }
    void ShowTributeCollected(int oldOil, int oldDollars) { ReportCollectedOilAndMoney(oldOil, oldDollars); }
    #endregion


	#region MapPositionChanger

	void PositionCameraOnMap(Vector3 pos)
	{
		mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, pos, 0.2f);
	}
	#endregion map

    int CalculateOilRequiredToPlayStratLocLevel()
    {
        int oilRequiredValue = 0;

        StratLocParameters requiredStratLoc = GetStratLocParameters( playerData.currentlyPlayingLevel.stratLocId);
        for (int i=0;i< requiredStratLoc.levelParameters.Count; i++)
        {
            if (playerData.currentlyPlayingLevel.levelType == requiredStratLoc.levelParameters[i].levelType)
            {
                oilRequiredValue = requiredStratLoc.levelParameters[i].oilRequired;
                return oilRequiredValue;
            }
        }

        return oilRequiredValue;
    }

	public void  BackButtonOfMultiplayerVesselSelection (){
		nowTouchBegain = false;
		if (PopUpdontHaveEnoughtOil.activeInHierarchy) {
			PopUpdontHaveEnoughtOil.SetActive (false);
			PopupOpen = false;
			blackBG.enabled = false;
		} else if (PopUpDontHaveEnoghtMoney.activeInHierarchy) {
			PopUpDontHaveEnoghtMoney.SetActive (false);
			PopupOpen = false;
			blackBG.enabled = false;
		} else if (PopUpVesselInfo.activeInHierarchy) {
			PopUpVesselInfo.SetActive (false);
			PopupOpen = false;
			blackBG.enabled = false;
		} else {
			BackButtonOnMultiplayerGameSelectionScreen ();
		}
	}

    #region IDsInSave
    public void LanguageChangeRightButtonClick()
	{
		if(supportedLanguagesList==null)
		{
			supportedLanguagesList = LocalizationManager.GetAllLanguages (true);
		}
		if (supportedLanguagesList != null) 
		{
			string currLangName = LocalizationManager.CurrentLanguage;
			int nLangs = supportedLanguagesList.Count;
			int languageIndx = -10;
			for (int i = 0; i < nLangs; ++i) 
			{
				if (currLangName.Equals (supportedLanguagesList [i])) 
				{
					languageIndx = i;
					break;
				}
			}

			if (languageIndx == -10) 
			{
				return;
			}

			languageIndx += 1;
			if (languageIndx >= nLangs) 
			{
				languageIndx = 0;
			}

			if (LocalizationManager.HasLanguage (supportedLanguagesList [languageIndx], true, true, true)) 
			{
				LocalizationManager.CurrentLanguage = supportedLanguagesList [languageIndx];
				currentLangugae.text = supportedLanguagesList [languageIndx];
				PlayerPrefs.SetInt ("LanguageDefaultedToEnglish", 0);
				PlayerPrefs.Save ();
			}
		}
		if (LanguageDefaultingToEnglishPopupShown) 
		{
			LanguageDefaultingToEnglishPopupShown=false;
			PluginManager.manager.ShowToastMessage ("ENGLISH LANGUAGE IS RECOMMENDED FOR THE GAME");
		}
	}



	#endregion CurrentLanguageVariables

    #region PopUpButtonClicked
    public void UpdateMessagePopUp(string message)
    {
        messagePopUpLabel.text = message;
        messagePopUp.SetActive(true);
        PopupOpen = true;
        blackBG.enabled = true;
    }

	public void OpenPopUpAccordingly (VesselCanBuyButtonScript sc)
	{
	VesselParameters currVesselParameter;
		VesselClass vesselClass;
		VesselCanBuyButtonScript vesselButtonClicked;
		vesselButtonClicked = sc;
		vesselClass = vesselButtonClicked.vesselClass;
		currVesselParameter = GetVesselParameters(vesselClass);
		attackBar.fillAmount = (float)(currVesselParameter.attack) / this.maxAttack;
        speedBar.fillAmount = (float)(currVesselParameter.speed) / this.MaxSpeed;
		defenceBar.fillAmount = (1-((float)(currVesselParameter.defence) / this.MaxDefence));
		heathBar.fillAmount = (float)(currVesselParameter.health) / this.maxHealthOfFleet;
		attackBarTop.fillAmount =  (1-((float)(currVesselParameter.attack) / this.maxAttack));
        speedBarTop.fillAmount =(1- ((float)(currVesselParameter.speed) / this.MaxSpeed));
		defenceBarTop.fillAmount = (1-(1-((float)(currVesselParameter.defence) / this.MaxDefence)));
        heathBarTop.fillAmount = (1-((float)(currVesselParameter.health) / this.maxHealthOfFleet));
        buySeletedVesselSprite.spriteName ="Icon_"+ vesselClass.ToString();
        flagSure.spriteName = currVesselParameter.flags.ToString();
        flagSure.width = GetFlagWidth(currVesselParameter.flags);
        nameOfVesselSure.text = currVesselParameter.name;
		tiernobuyVessel.width = (52)*currVesselParameter.tierNo;

		vesselCost.text = currVesselParameter.buyCost+"";			

		lastIndexButtonClicked = vesselButtonClicked.index;
        lastButtonType = vesselButtonClicked.buttonType;
        if (!vesselButtonClicked.isLock)
        {
            lockNunlock.spriteName  ="bg_unlock";
			yesSureButton.SetActive (true);
			infoLableAreyousuretext.enabled = false;
        }
        else
        {
            lockNunlock.spriteName = "bg_lock";
            yesSureButton.SetActive (false);
			infoLableAreyousuretext.enabled = true;
            if (currVesselParameter.tierNo == 1)
            {
				infoLableAreyousuretext.text = "CONTROL 2 OILWELLS TO UNLOCK";
            }
            else if (currVesselParameter.tierNo == 2)
            {
				infoLableAreyousuretext.text = "CONTROL 4 OILWELLS TO UNLOCK";
            }
            else
            {
				infoLableAreyousuretext.text = "CONTROL 7 OILWELLS TO UNLOCK";
            }
        }
        lowMoney = false;
        listenWhenMoneyAndOilChanged();
		CurrentBuyShipButtonPressed = vesselButtonClicked.vesselCanBuyGameObject;
        showTickMarkMultiPlayer();
		if (playerData.dollars < currVesselParameter.buyCost) {
			lowMoney = true;
			lowMoneyVesselCost = currVesselParameter.buyCost;
		}
	}

	public void OkButtonDontHaveEnoughtOil()
	{
		PopUpdontHaveEnoughtOil.SetActive (false);
		PopupOpen = false;
		blackBG.enabled = false;
	}
    #endregion
    #region openingNew



    Vector2 getPositionOfGeneratedIconOnMap(int oilFieldId)
    {
        for (int i=0;i< oilFieldsParameters.Length;i++)
        {
            if (oilFieldId == oilFieldsParameters[i].oilFieldId)
            {
                return oilFieldsParameters[i].oilFieldLocationOnMap;
            }
        }
        return new Vector2 (0, 0);
    }

	public void GiftFromKinRichardClosed()
	{
		playerDataMultiplayer.kingRichardGifted = true;
		giftFromKingRichardPopup.SetActive(false);
		PopupOpen = false;
		blackBG.enabled = false;
		playerData.oil = playerData.oil + 2000;
		SavePlayerData ();
		UpdateOilAndMoneyLabel ();
		PluginManager.manager.SavePlayerMultiplayerData ();
	}
	public void InformTheUserAboutMPPopupShowAgain(){
		GameObjectHelper.SetActiveState (informPlayerAboutMPPopup, true);
		PopupOpen = true;
		blackBG.enabled = true;
	}

	public void CreateRoomTapped(){
		//if not enough oil tell user and dont do anything else
		createRoomWithTheseSettings = false;
		NLNKAJGOAMG = -1;
		if (totalOilCostAmount > playerData.oil) {
			GameObjectHelper.SetActiveState (NotEnoughOilInfo, true);
			GameObjectHelper.SetActiveState (roomsHolder, false);
			return;
		}
		ToggleMPRoomJoiningWaitScreen (true); 
		MultiplayerManager.manager.CreateRoom(KPIPFGBKOJK,playerDataMultiplayer.tierNo, playerDataMultiplayer.chosenGameArea); 
	}
	#endregion
}
