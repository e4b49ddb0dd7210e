// The mission scene's HUD and flow manager (GamePlayHUDScript is the same class under another name).
global using GamePlayHUDScript = GameManager;
using System.Collections.Generic;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	public static GameManager manager;

	public static bool isMultiplayerGame;

	// Vessels print their debug messages outside the editor too while this is set.
	public static bool printMessages;

	// UI camera and layer: the camera's and the input controls' raycasts against the HUD.
	public Camera uiCamera;
	public LayerMask uiLayer;

	// The HUD's panel: slid in and out by the HUD checkpoints.
	public UIPanel hudPanel;
	public float hudAnimationTime = 0.5f;

	public GameObject mapScreenGO;
	public MapManager mapManager;
	public GameObject scopingPanelGO;
	public GameObject periscopeButtonGO;

	public InputSlider enginePowerSlider;
	public InputSlider ballastTanksSlider;
	public InputJoystick yawAndPitchJoystick;

	// HUD objects only a ship or only a submarine uses (the depth charges, the ballast tanks).
	public GameObject[] shipOnlyHudObjects;
	public GameObject[] submarineOnlyHudObjects;
	// UI colliders a camera swipe may start on and pass over.
	public Collider[] cameraIgnoreColliders;

	public AudioSource zoomingSound;

	// What the HUD spawns for each vessel and torpedo, and where.
	public GameObject navalVesselReticlePrefab;
	public GameObject navalVesselBlipPrefab;
	public GameObject navalVesselButtonPrefab;
	public GameObject navalVesselMPDistIndicatorPrefab;
	public Transform torpedoWarningPrefab;
	public Transform reticleHolder;
	public Transform buttonHolder;
	public Transform mpDistIndicatorHolder;
	public Transform torpedoWarningHolder;

	public HudTargetIndicator hudTargetIndicator;
	[HideInInspector]
	public Transform currentCheckPointTransform;

	// Notifications and conversations.
	public GameObject notificationGO;
	public UILabel notificationText;
	public float notificationDuration = 4f;
	public ConversationHolder conversationHolder;
	public UILabel tapToSkipConversationText;

	// The level's end.
	public GameObject levelCompletedScreenGO;
	public GameObject levelFailedScreenGO;

	// Multiplayer popups, waiting screen and spectator mode.
	public GameObject multiplayerJoinPopupGO;
	public UILabel multiplayerJoinPopupText;
	public GameObject multiplayerWaitingScreenGO;
	public UILabel joinedPlayerNamesText;
	public UILabel joinedPlayerCountText;
	public UILabel mpGameTypeText;
	public UILabel clientNoteText;
	public GameObject selectShipOrSubPopupGO;
	public GameObject disconnectedPopupGO;
	public GameObject spectatorModeInfo;
	public UILabel spectatorModeTapToSwitchText;
	public UILabel spectatorModeOwnerViewText;

	public GameObject[] tutorialObjects;
	public GameObject[] disableAdsButtons;

	// Every vessel of the level, in the order they started (destroyed ones stay).
	[HideInInspector]
	public List<NavalVesselControl> allNavalVessels = new List<NavalVesselControl>();

	// The settings the menu saved.
	public GameplaySettings gamePlaySettings { get => GameData.gameplaySettings; set => GameData.gameplaySettings = value; }

	void Awake()
	{
		manager = this;
		if (GameData.gameplaySettings == null)
			GameData.gameplaySettings = new GameplaySettings();
	}

	// Static lists outlive a scene: a new level starts with none of the last one's vessels and torpedoes.
	public static void CleraGameStaticContent()
	{
		NavalVesselControl.currentNavalVessel = null;
		if (NavalVesselControl.activeNavalVeseels != null)
			NavalVesselControl.activeNavalVeseels.Clear();
		if (Torpedo.activeTorpedos != null)
			Torpedo.activeTorpedos.Clear();
		if (SonarExplosionBlip.activeExplosionBlips != null)
			SonarExplosionBlip.activeExplosionBlips.Clear();
		NavalMine.ClearAllNavalMines();
	}

	void LateUpdate()
	{
		UpdateNotification();
		UpdateSlidingNotification();
		if (NavalVesselControl.currentNavalVessel == null)
			return;
		UpdateNavalVesselReticles();
		if (mapScreenGO.activeInHierarchy)
			UpdateNavalVesselBlips();
		UpdateMPDistIndicators();
		UpdateTorpedoWarnings();
		UpdateHudTargetIndicator();
	}

	public void AddToAllNavalVessels(NavalVesselControl navalVessel)
	{
		allNavalVessels.Add(navalVessel);
	}

	public bool MPVesselsOfAllegiancePresentAroundPoint(VesselAllegiance allegiance, Vector3 point, float distance)
	{
		for (int i = 0; i < allNavalVessels.Count; i++)
		{
			NavalVesselControl vessel = allNavalVessels[i];
			if (vessel != null && !vessel.destroyed && vessel.allegiance == allegiance)
			{
				Vector3 offset = vessel.thisTransform.position - point;
				offset.y = 0f;
				if (offset.sqrMagnitude <= distance * distance)
					return true;
			}
		}
		return false;
	}
}
