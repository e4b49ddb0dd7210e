// The global values the game reads through GameData and through its other names (ONHIHDEFEDL, NavalConstants, Shell, TorpedoStats, ... see Aliases.cs): each value is stored once, every other name reads that store.
using UnityEngine;

public static partial class GameData
{
	// ---- player data and multiplayer state
	public static PlayerDataMultiplayer playerMultiplayerInfo { get => playerDataMultiplayer; set => playerDataMultiplayer = value; }
	public static PlayerDataMultiplayer IOCIIHEFCJN { get => playerDataMultiplayer; set => playerDataMultiplayer = value; }
	// Unscaled time before which gameplay offers no multiplayer game (GamePlayManager sets it to now + 300 s); 0 until then.
	public static float mpPopupStartTime;
	public static float CKCAOJPCIPF { get => mpPopupStartTime; set => mpPopupStartTime = value; }
	// oil-well capture bar speeds
	public static float MEIHGAIJEOH => MainMenuManager.unitsPerSecond;
	public static float OKAKAEFOKGO => MainMenuManager.unitsPerSecondHighPriority;

	// ---- directions
	public static Vector3 FOHHJLDAPOI => vectorUp;
	public static Vector3 Up => vectorUp;
	public static Vector3 up => vectorUp;
	public static Vector3 upVector => vectorUp;
	public static Vector3 ShellImpactDirection => vectorUp;
	public static Vector3 reticleOffsetDirection => vectorUp; // a reticle's health bar and sonar state sit above it
	public static Vector3 ADNIDKGMIJB => vectorZero;
	public static Vector3 Origin => vectorZero;
	public static Vector3 Zero => vectorZero;
	public static Vector3 zeroVector => vectorZero;
	public static Vector3 EODNLADKECG => vectorOne;
	public static Vector3 ADBPCJHECOH => vectorForward;
	public static Vector3 splashOffset => vectorForward;
	public static Vector3 HCBLEANPKHF => vectorRight;
	public static Vector3 right => vectorRight;
	public static Quaternion NoRotation => quaternionIdentity;
	// A half turn in the UI plane (GamePlayManager.StoryTutorials turns the same tutorial arrow about z with Euler(0, 0, -90) elsewhere).
	public static readonly Quaternion one80 = Quaternion.Euler(0f, 0f, 180f);
	public static Vector3 Flatten(Vector3 v) => FlattenPosition(v);

	// ---- colours
	public static Color friendlyColour => friendlyColor;
	public static Color enemyColour => enemyColor;
	public static Color targetIndicatorColor => enemyColor; // the map marks the target like an enemy
	// A torpedo warning's reticle: highlighted in the enemy colour, otherwise in the neutral one (the code never shows these colours).
	public static Color KILFJLEONHF => enemyColor;
	public static Color MAILEHGLJCI => neutralColor;

	// ---- layers: vessels are on layer 8 and terrain on layer 9 (NavalVesselControl.WeaponFire and CameraControl tell them apart by these numbers)
	public static readonly LayerMask vesselLayerMask = 1 << 8;
	public static readonly LayerMask terrainLayerMask = 1 << 9;
	public static readonly LayerMask vesselAndTerrainLayerMask = (1 << 8) | (1 << 9);
	public static LayerMask JFDAGMGIODC => vesselLayerMask;
	public static LayerMask vesselVisibilityLayers => vesselLayerMask;
	public static LayerMask torpedoAndVesselTargettingLayers => vesselLayerMask;
	public static LayerMask VesselLayer => vesselLayerMask;
	public static LayerMask ELEGGLBLJCG => terrainLayerMask;
	// Sight and line-of-fire checks between two hulls are blocked by terrain only (the hulls' own colliders must not block them).
	public static LayerMask visibilityBlockingLayers => terrainLayerMask;
	public static LayerMask navalVesselLinecastMask => terrainLayerMask;
	public static LayerMask KBNOMAHNBHB => vesselAndTerrainLayerMask;
	public static LayerMask VesselCollideLayerMask => vesselAndTerrainLayerMask;
	// Crash-avoidance rays: no fish layer is shown, so the rays that leave out vessels see the terrain only.
	public static int fishMask => terrainLayerMask.value;
	public static int vesselAndFishMask => vesselAndTerrainLayerMask.value;

	// ---- the water surface
	// Splashes sit at this height, mirrored below for the underwater camera: ParticleEffects.groundHeight starts at it and CameraControl sets that to plus or minus BFAJAJBNKCF.
	public static readonly float seaLevel = 0.1f;
	public static float BFAJAJBNKCF => seaLevel;
	public static float WaterLevel => seaLevel;
	public static float WaterlineOffset => seaLevel;
	public static float deckGunTargetIndicatorHeight => seaLevel;

	// ---- units
	public static float OCEBCCNEOBH => knotsToMetersPerSecond;
	public static float knotsToUnits => knotsToMetersPerSecond;
	public static float speedInMeterPerSecondKnota => knotsToMetersPerSecond;
	public static float CBPLLMLOBBH => feetToMeters;
	public static float depthTextMultiplyer => feetToMeters;
	// A hull's displacement in tons times this is its mass in kg (and a tank's volume its water's weight).
	public static float displacementToMassFactor => kgPerTon;
	public static float displacementToMassMulitplier => kgPerTon;
	public static float IDOMCJNMDOL => kgPerTon;

	// ---- deck-gun shells (the code shows none of these values: the plainest ballistic ones)
	public static readonly float gravity = 9.81f;
	public static readonly float deckGunShellSpeed = 100f;
	public static readonly float deckGunElevationAngle = 45f;
	public static float shellHorizontalSpeed => deckGunShellSpeed * Mathf.Cos(Mathf.Deg2Rad * deckGunElevationAngle);
	public static float shellVerticalSpeed => deckGunShellSpeed * Mathf.Sin(Mathf.Deg2Rad * deckGunElevationAngle);
	public static readonly float leadTimeScale = 1f;
	// AI shells fly on the same clock as the player's.
	public static readonly float gunShellSpeedLateGameSpeedUp = 1f;
	public static float JDCGBPFFOFF => gravity;
	public static float deckGunShellGravity => gravity;
	public static float PLANET_GRAVITY => gravity;
	public static float ICMMLNHDJBK => deckGunShellSpeed;
	public static float PDHPABPBFDD => gunShellSpeedLateGameSpeedUp;
	public static float PLAYER_FRIENDLY_SPEED_SCALE => gunShellSpeedLateGameSpeedUp;

	// ---- catching up a late network launch: replayed in physics steps, never more than a second
	public static readonly float simulationTimeStep = 0.02f;

	// ---- torpedoes: speed 30 and a vessel's vertical speed 2 are the values NavalVesselControl.WeaponFire's comment works its example with; the others are the plainest
	public static readonly float torpedoSpeed = 30f;
	public static readonly float torpedoTurnRate = 30f; // degrees per second
	public static readonly float depthChangeSpeed = 5f;
	public static readonly float torpedoHealthDefault = 30f; // seconds a torpedo runs
	public static readonly float aboveWaterTorpedoDepth = -3f; // a torpedo fired blind from above the water runs just under it
	public static readonly float vesselVerticalSpeed = 2f;
	public static float maxTorpedoEngagementRange => torpedoSpeed * torpedoHealthDefault; // as far as a torpedo runs
	public static float EKNLLJEPGIL => torpedoSpeed;
	public static float torpedoSpeedKnots => torpedoSpeed / knotsToUnits; // torpedoSpeed is in units a second; callers multiply this by knotsToUnits
	public static float HBOPDBHPBNF => torpedoTurnRate;
	public static float IJKONFBAPHO => depthChangeSpeed;
	public static float PGIJKHFJFMA => torpedoHealthDefault;

	// ---- depth charges (DepthCharge.cs scales these by its own factors; the code shows no value)
	public static readonly float AAPAFHFKDKC = 20f; // a charge's blast radius in metres (it fires once a hull is within it, and harms inside it only)
	public static readonly float GJJHPGJNIFG = 100f; // damage at the centre
	public static readonly float DBKFEKHJADF = 100f; // most damage one charge deals
	public static readonly float JBPMCDPAIEJ = 10f; // damage dealt per tick
	public static readonly float NFBOHNICMGO = 1f; // sinking speed

	// ---- the follow camera around a vessel, per unit of hull length: NavalVesselControl.Navigation's inspector defaults (10, 2, 3, 30) for a 10-unit hull
	public static readonly float shipOrbitCameraZFactor = -1f; // astern: CameraControl places the camera along her heading by this and turns it to her heading
	public static readonly float shipOrbitCameraYFactor = 0.2f;
	public static readonly float shipOrbitBaseFactor = 0.3f;
	public static readonly float shipMaxHeightFactor = 3f;
	public static readonly float submarineOrbitCameraZFactor = -1f;
	public static readonly float submarineOrbitCameraYFactor = 0.2f;
	public static readonly float submarineOrbitBaseFactor = 0.3f;
	public static readonly float submarineMaxHeightFactor = 3f;
	public static float surfaceShipOrbitCameraZOffset => shipOrbitCameraZFactor;
	public static float surfaceShipOrbitCameraYOffset => shipOrbitCameraYFactor;
	public static float surfaceShipOrbitCameraBaseOffsetMultiplier => shipOrbitBaseFactor;
	public static float surfaceShipOrbitCameraMaxHeightOffset => shipMaxHeightFactor;
	public static float submarineOrbitCameraZOffset => submarineOrbitCameraZFactor;
	public static float submarineOrbitCameraYOffset => submarineOrbitCameraYFactor;
	public static float submarineOrbitCameraBaseOffsetMultiplier => submarineOrbitBaseFactor;
	public static float submarineOrbitCameraMaxHeightOffset => submarineMaxHeightFactor;

	// ---- NavalVesselControl.StartAndUpdate's reload-distance curve: neutral factors (the code shows none)
	public static readonly float relativeInputsApproxTimeMagnitude = 1f;
	public static readonly float navalVesselCurvesTimeMagnitude = 1f;
	public static readonly float timeBasedValuesModifier = 1f;
}
