/*
 * Runs one naval vessel's per-frame combat and movement logic: it fires depth charges on a
 * cooldown, picks a threat and steers toward or around it, drives depth and pitch through a PID,
 * applies buoyancy and drag to broken-apart hull pieces, and tears the vessel down when it is
 * destroyed. The methods share instance state instead of passing values. loopIndex is the loop
 * counter for several methods, lastDepthChargeFireTime both gates firing and tells UpdateCombatAI
 * whether a salvo went out, and steeringDirection and pitchInput are outputs read elsewhere. The
 * static activeNavalVeseels list holds live vessels, and DestroyVessel removes this one from it.
 */
using UnityEngine;
using System.Collections.Generic;
public partial class NavalVesselControl : MonoBehaviour
{
    public PCPLKABOGCJ allegiance;
    public OJNJNFBFCAD vesselType;
    public FDBHICGFKAP vesselClass;
    public JIHFBPHDLCF vesselStance;
    public ExpsoureData exposureData;
    public float exposureResolution;
    public Transform thisTransform;
    public Rigidbody thisRigidbody;
    public PID pitchPID;
    public PID pitchInputPID;
    public Transform scopePoint;
    public GameObject masterCollidersHolder;
    public Transform[] elevatorCheckPoints;
    public PatrolPath patrolPath;
    /// <summary>
    /// Shared by every instance and never assigned in this class, so it must be created before any
    /// vessel is destroyed; DestroyVessel removes the dying vessel from it.
    /// </summary>
    public static List<NavalVesselControl> activeNavalVeseels;
    private static float lastGlobalUpdateTime;
    public MPNavalVesselControl mpNavalVesselControl;
    [Header("Main Parameters")]
    public float health;
    public float maxSpeedSurfaced;
    public float maxSpeedSubmerged;
    public float offensiveMultiplier;
    public float defensiveMultiplier;
    public string vesselName;
    [Header("Vessel Parts")]
    public Transform movingvesselPartsHolder;
    public Transform nonMovingvesselPartsHolder;
    [Header("Combat parameters")]
    public float torpedoFireInterval;
    public float depthChargeFireInterval;
    public float deckGunFireInterval;
    public float deckGunLaunchImpulse;
    public float deckGunRotationSpeed;
    public float maxDeckGunHitDistance;
    public float torpedoAvoidanceMinDistance;
    public float torpedoAvoidanceMaxDistance;
    public float targetVesselAvoidanceMinDistance;
    public float targetVesselAvoidanceMaxDistance;
    [Header("Naval Vessel parameters")]
    public float maxEngineThrust;
    public float maxYawAngularVelocity;
    public float maxRollAngularVelocity;
    public float maxYawTorque;
    public float maxPitchTorque;
    public float maxPitchAngle;
    public float surfacedDepth;
    public float submergedDepth;
    public float floodedDepth;
    public AnimationCurve visibilityDepthCurve;
    public float maxVerticalSpeed;
    public float displacementSurfaced;
    public float displacementSubmerged;
    public float displacementFlooded;
    public Vector3 centerOfMassOffset;
    public Vector3 centerOfBouyancyOffset;
    public float vesselHeight;
    public float vesselLength;
    public float vesselWidth;
    public float vesselDraught;
    public float ballastTanksVolume;
    public float ballastTankSpeed;
    public float maxSubmarineDepth;
    public AnimationCurve dragCurve;
    public float dragCoefficient;
    public float silentRunningEngineLimit;
    public float sonarPingGameEffectTime;
    [Header("LODs")]
    public GameObject[] lodGroups;
    public float[] lodGroupDistances;
    public GameObject movingPartsHolder;
    public GameObject reflectionObject;
    [HideInInspector]
    public bool silentRunOn;
    [HideInInspector]
    public bool destroyed;
    [HideInInspector]
    public bool brokenApart;
    [HideInInspector]
    public bool isSinking;
    [HideInInspector]
    public NavalVesselBlip navalVesselBlip;
    [HideInInspector]
    public NavalVesselButton navalVesselButton;
    [HideInInspector]
    public NavalVesselReticle navalVesselReticle;
    [HideInInspector]
    public NavalVesselMPDistIndicator navalVesselMPDistIndicator;
    [HideInInspector]
    public VesselData navalVesselData;
    [Header("Visual parameters")]
    public Transform[] propellers;
    public Vector3 propRotAxis;
    public float propAcceleration;
    public float maxPropRotSpeed;
    public Transform[] rudders;
    public Vector3 rudderRotAxis;
    public float rudderRotSpeed;
    public float maxRudderAngle;
    public Transform[] aftDivePlanes;
    public Vector3 aftDivePlaneRotAxis;
    public float aftDivePlaneRotSpeed;
    public float maxAftDivePlaneAngle;
    public Transform[] bowDivePlanes;
    public Vector3 bowDivePlaneRotAxis;
    public float bowDivePlaneRotSpeed;
    public float maxBowDivePlaneAngle;
    public Transform[] bowTorpedoDoors;
    public float[] bowTorpedoDoorSwings;
    public Vector3[] bowTorpedoDoorSwingAxii;
    public float bowTorpedoDoorSpeed;
    public Transform[] aftTorpedoDoors;
    public float[] aftTorpedoDoorSwings;
    public Vector3[] aftTorpedoDoorSwingAxii;
    public float aftTorpedoDoorSpeed;
    public Transform[] bowTorpedoLaunchPoints;
    public Transform[] aftTorpedoLaunchPoints;
    public Transform[] depthChargeLaunchPoints;
    public Transform bowDeckGun;
    public Transform aftDeckGun;
    [Header("Surface Indicators")]
    public Renderer underWaterSubmarineIndicator;
    public Transform underWaterSubmarineIndicatorHolder;
    [Header("Effects parameters")]
    public float distanceBetweenZParticles;
    public float distanceBetweenXParticles;
    public LayerMask particleCollisionLayer;
    public float underWaterParticleFactor;
    public float postCrashParticleFactor;
    public Transform bowDeckGunParticles;
    public Transform aftDeckGunParticles;
    public float propellerRadius;
    public Transform[] propellerEmissionPoints;
    public Transform[] navalVesselExplosionPoints;
    public Transform[] smokePoints;
    public float[] smokePointRadii;
    public Transform shadowHolder;
    public Projector shadowProjector;
    public Vector3[] scopeZoomLevels;
    public float sonarZoomLevel;
    [Header("Crash parameters")]
    public Transform crashDetectionTransformsHolder;
    public Transform centerFwdCrashDetection;
    public Transform rightFwdCrashDetection;
    public Transform leftFwdCrashDetection;
    public Transform rightCrashDetectionPoint;
    public Transform leftCrashDetectionPoint;
    public Transform rearCrashDetectionPoint;
    public float terrainCollisionDamageMultiplier;
    public float vesselCollisionDamageMultilier;
    public Collider mainMeshCollider;
    public Collider[] vesselSubColliders;
    public GameObject crashGroupHolder;
    public GameObject[] crashSeperationGOs;
    public Transform[] crashSeperationTransforms;
    public BoxCollider[] crashSeperationColliders;
    [Header("Shader parameters")]
    public Material navalVesselMaterial;
    public Shader highQualityShader;
    public Shader lowQualityMobileShader;
    [Header("Audio paremeters")]
    public AudioSource sonarPingAudio;
    public AudioSource engineSound;
    [Header("Prefabs")]
    public GameObject torpedoPrefab;
    public GameObject depthChargePrefab;
    public GameObject deckGunShellPrefab;
    public GameObject PostExplosionSurfacePrefab;
    public GameObject aboveWaterExplosionPrefab;
    public GameObject underWaterExplosionPrefab;
    public GameObject underWaterExplosionOnSurfacePrefab;
    public GameObject deckGunTargetIndicatorPrefab;
    [Header("Debug parameters")]
    public float currentHealth;
    public float distanceMoved;
    public float bouyantInput;
    public float ballastTanksOccupancyPercentage;
    /// <summary>
    /// Set every UpdatePhysics call as currentSpeed divided by a conversion constant; other vessels
    /// read it to lead their shots and charges at this one.
    /// </summary>
    public float speedInKnots;
    /// <summary>
    /// Uses the absolute rigidbody height, so a vessel as far above the zero plane as another is
    /// below it reports the same depth.
    /// </summary>
    public float depthInFeet;
    public Vector3 localAngularVelocity;
    public float currentPitchAngle;
    public float currentRollAngle;
    [HideInInspector]
    public float sonarPingVisualEffectStartTime;
    [HideInInspector]
    public float sonarVisibility;
    [HideInInspector]
    public float surfaceVisibility;
    [HideInInspector]
    public Transform lastDamageTakenFrom;
    private float particleEmissionFactor;
    private ParticleSystem wakeParticles;
    private ParticleSystem bubbleParticles;
    private ParticleSystem propellerParticles;
    private ParticleSystem smokeParticles;
    [HideInInspector]
    public bool calculateExposureBounds;
    [HideInInspector]
    public Vector3 calculatedInertialTensor;
    [HideInInspector]
    public Quaternion calculateeInertialTensorRotation;
    private static int vesselCounter = 1;
    private bool isInitialized;
    private float reactionDelay = 1.5f;
    private float lastDepthChargeFireTime;
    private float lastTorpedoFireTime;
    private float lastDeckGunFireTime;
    private float pitchInput;
    private float updateInterval = 0.5f;
    /// <summary>
    /// Set to 1 by UpdateCombatAI while a threat exists and to 0 otherwise; UpdateDepthControl
    /// multiplies pitch by its sign.
    /// </summary>
    private float attackModeFactor;
    private float yawInput;
    /// <summary>
    /// A shared loop counter used by LaunchDepthCharges, DestroyVessel and UpdatePhysics, so none
    /// of those loops may call another method that also loops on it.
    /// </summary>
    private int loopIndex;
    private int secondaryLoopIndex;
    private float propellerRotationSpeed;
    private float currentRudderAngle;
    private float currentAftDivePlaneAngle;
    private float currentBowDivePlaneAngle;
    private Transform targetTransform;
    private float currentSpeed;
    private Vector3 previousPosition;
    private int currentLodIndex;
    private int currentPathIndex;
    private int currentPatrolIndex;
    private int currentZoomIndex;
    /// <summary>
    /// The steering output of UpdateCombatAI; it is a unit vector when avoidance blending is used,
    /// and the raw horizontal offset when steering straight at a hidden submarine.
    /// </summary>
    private Vector3 steeringDirection;
    private bool destructionStarted;
    private int pathUpdateCounter;
    private float engineThrottle;
    private List<Vector3> pathPoints;
    private List<Vector3> smoothedPathPoints;
    private List<Vector3> patrolPoints;
    private Vector3[] particleOffsets;
    private float[] particleTimers;
    private float[] particleRates;
    private float[] lodDistancesSquared;
    /// <summary>
    /// The crash-piece arrays are indexed in step with crashSeperationTransforms, so UpdatePhysics
    /// needs all of them to be at least as long as this one.
    /// </summary>
    private Rigidbody[] crashPartRigidbodies;
    private float[] crashPartSurfaceDrags;
    private float[] crashPartUnderwaterDrags;
    /// <summary>
    /// Each entry is a place where DestroyVessel sets off an explosion; one of them, chosen at
    /// random, also schedules the break-apart call.
    /// </summary>
    private Vector3[] explosionPositions;
    private Quaternion[] initialPartRotations;
    private Quaternion[] targetPartRotations;
    private Torpedo incomingTorpedo;
    private bool isAvoidingTorpedo;
    [HideInInspector]
    public bool skipOffensiveAction;
    [HideInInspector]
    public bool isFishingBoat;
    [HideInInspector]
    public bool skipTimedCollisions;
    private NavalVesselControl attackTarget;
    private Vector3 attackTargetPosition;
    private bool hasAttackTarget;
    [HideInInspector]
    public NavalVesselControl sonarAttackingVessel;
    [HideInInspector]
    public NavalVesselControl surfaceAttackingVessel;
    private bool hasLaunchedDepthCharges;
    private bool hasLaunchedTorpedoes;
    private bool hasFiredDeckGuns;
    private bool hasPingedSonar;
    /// <summary>
    /// Used both as the forward offset for the charge drop point and as the extra depth
    /// GetLeadPoint subtracts at long range.
    /// </summary>
    private float depthChargeLeadDistance;
    private float cruiseDepth;
    private float currentYawVelocity;
    private float currentRollVelocity;
    private Vector3 lastVelocity;
    private float bowDoorOpenFactor;
    private float aftDoorOpenFactor;
    private float sinkStartTime;
    [HideInInspector]
    public Transform creationPoint;
    /// <summary>
    /// Hunting state: set from a sonar attacker, it keeps the vessel chasing lastContactPosition
    /// after the attacker drops out, until remainingDepthChargeRuns reaches zero.
    /// </summary>
    private bool isHuntingContact;
    private NavalVesselControl huntedVessel;
    private Vector3 lastContactPosition;
    private int remainingDepthChargeRuns;
    [HideInInspector]
    public List<Vector3> userProvidedPath;
    [HideInInspector]
    public bool userProvidedPathFlag;
    private bool isCrashing;
    private bool hasCrashed;
    private float lastPathCheckTime;
    private float lastCrashCheckTime;
    private float lastLodCheckTime;
    private float lastVisibilityCheckTime;
    private float lastSonarPingTime;
    private float lastCollisionTime;
    private bool isEngineSoundPlaying;
    private bool isUnderwater;
    private bool sonarPingRequested;
    [HideInInspector]
    public bool isConstantlySonarPinging;
    private float lastConstantPingTime;
    // The other parts use obfuscated or reworded names for private members of this class; each
    // line points such a name at its declared twin (found by aligning the look-alike copies).
    int CFDNICFHGHL { get { return loopIndex; } set { loopIndex = value; } }
    float JLABJIDFCBP { get { return lastDepthChargeFireTime; } set { lastDepthChargeFireTime = value; } }
    float lastFriendlyDepthChargeFiring { get { return lastDepthChargeFireTime; } set { lastDepthChargeFireTime = value; } }
    bool ILJMLMPKKLK { get { return hasLaunchedDepthCharges; } set { hasLaunchedDepthCharges = value; } }
    float JHJIHPOGJHF { get { return lastSonarPingTime; } set { lastSonarPingTime = value; } }
    float lastSonarPingAppliedTime { get { return lastSonarPingTime; } set { lastSonarPingTime = value; } }
    float CLPGGBHIOFM { get { return lastDeckGunFireTime; } set { lastDeckGunFireTime = value; } }
    float lastGunFireTime { get { return lastDeckGunFireTime; } set { lastDeckGunFireTime = value; } }
    float lastFriendlyDeckGunFiring { get { return lastDeckGunFireTime; } set { lastDeckGunFireTime = value; } }
    float KPCIPFIADKG { get { return lastTorpedoFireTime; } set { lastTorpedoFireTime = value; } }
    float lastTorpedoLaunchTime { get { return lastTorpedoFireTime; } set { lastTorpedoFireTime = value; } }
    float lastFriendlyTorpedoFiring { get { return lastTorpedoFireTime; } set { lastTorpedoFireTime = value; } }
    Rigidbody[] NLGDGMFAOHK { get { return crashPartRigidbodies; } set { crashPartRigidbodies = value; } }
    Rigidbody[] crashSeperationRigidbodies { get { return crashPartRigidbodies; } set { crashPartRigidbodies = value; } }
    Rigidbody[] crashSeperationRBs { get { return crashPartRigidbodies; } set { crashPartRigidbodies = value; } }
    /// <summary>
    /// Backed by loopIndex, so its value is whatever the last loop on that counter left behind;
    /// after UpdatePhysics walks the crash pieces, it equals crashPartRigidbodies.Length.
    /// </summary>
    int crashSeperationCount { get { return loopIndex; } set { loopIndex = value; } }
    /// <summary>
    /// Both crashSeperationRBDrags and crashSeperationStartingDrags alias the underwater drag
    /// array, and both crashSeperationRBAngularDrags and crashSeperationRisingDrags alias the
    /// surface drag array, so writing either name of a pair changes the values UpdatePhysics
    /// applies.
    /// </summary>
    float[] crashSeperationRBDrags { get { return crashPartUnderwaterDrags; } set { crashPartUnderwaterDrags = value; } }
    float[] crashSeperationRBAngularDrags { get { return crashPartSurfaceDrags; } set { crashPartSurfaceDrags = value; } }
    float[] EGMAILLGMLK { get { return crashPartUnderwaterDrags; } set { crashPartUnderwaterDrags = value; } }
    float[] crashSeperationStartingDrags { get { return crashPartUnderwaterDrags; } set { crashPartUnderwaterDrags = value; } }
    float[] FIOILEOIHKE { get { return crashPartSurfaceDrags; } set { crashPartSurfaceDrags = value; } }
    float[] crashSeperationRisingDrags { get { return crashPartSurfaceDrags; } set { crashPartSurfaceDrags = value; } }
    float DHJFDJKBGDG { get { return currentSpeed; } set { currentSpeed = value; } }
    float relativeSpeed { get { return currentSpeed; } set { currentSpeed = value; } }
    bool DJIJCOCBOMA { get { return destructionStarted; } set { destructionStarted = value; } }
    Vector3[] MJFJNFFBNJI { get { return explosionPositions; } set { explosionPositions = value; } }
    float DNNCHDFCHPI { get { return depthChargeLeadDistance; } set { depthChargeLeadDistance = value; } }
    float EOHHFFKDLOH { get { return yawInput; } set { yawInput = value; } }
    float DNCGGPEDBHA { get { return engineThrottle; } set { engineThrottle = value; } }
    float throttleInput { get { return engineThrottle; } set { engineThrottle = value; } }
    float currentEngineInput { get { return engineThrottle; } set { engineThrottle = value; } }
    float aiThrottleInput { get { return engineThrottle; } set { engineThrottle = value; } }
    Vector3 ENGKFNDLANL { get { return steeringDirection; } set { steeringDirection = value; } }
    Vector3 escapeDirection { get { return steeringDirection; } set { steeringDirection = value; } }
    Vector3 targetHitPoint { get { return steeringDirection; } set { steeringDirection = value; } }
    Vector3 avoidanceDirection { get { return steeringDirection; } set { steeringDirection = value; } }
    int userProvidedPathIndex { get { return prevUserProvidedPathIndex; } set { prevUserProvidedPathIndex = value; } }
    int currentUsedPath { get { return prevUserProvidedPathIndex; } set { prevUserProvidedPathIndex = value; } }
    float cachedExposureHeight { get { return prevExposureShipY; } set { prevExposureShipY = value; } }
    float cachedExposureRoll { get { return prevExposureShipRoll; } set { prevExposureShipRoll = value; } }
    float cachedExposurePitch { get { return prevExposureShipPitch; } set { prevExposureShipPitch = value; } }
    float cachedExposedLength { get { return prevExposureArea; } set { prevExposureArea = value; } }
    float cachedExposedWidth { get { return prevExposureWidth; } set { prevExposureWidth = value; } }
    Vector3 cachedExposureLocalCenter { get { return prevExposureCenter; } set { prevExposureCenter = value; } }
    /// <summary>
    /// These methods only forward to the named implementation with the same arguments and return
    /// value, so behaviour is identical whichever name is called.
    /// </summary>
    PNKHEOJPCBO OKEFCAIPLLM(Vector3 p) { return GetShootingTypeForTargetPosition(p); }
    PNKHEOJPCBO EvaluateShootingTypeAtPosition(Vector3 p) { return GetShootingTypeForTargetPosition(p); }
    void LDLFPFINNBE() { PositionNavigation(); }
    void ReturnToPatrol() { PositionNavigation(); }
    void MGBFPHHOPKC(Vector3 v) { ComputeSubTargetInputs(v); }
    void PerturbAnglesOfApproachTowards(Vector3 v) { ComputeSubTargetInputs(v); }
    void GoBackToPatrol(Vector3 v) { ComputeSubTargetInputs(v); }
    /// <summary>
    /// Static, so it can be called without an instance; it passes both vessels through to
    /// AreVesselsVisibleToOneAnother unchanged.
    /// </summary>
    static bool IsVesselDetectable(NavalVesselControl a, NavalVesselControl b) { return AreVesselsVisibleToOneAnother(a, b); }
    public bool MJKDLGMMIEC(Vector3 p) { return IsTargetVisibleToVessel(p); }
    /// <summary>
    /// Does nothing while the vessel is destroyed, sinking or told to skip offensive action.
    /// Otherwise it fires one charge from every launch point at most once per
    /// depthChargeFireInterval. For example, with an interval of 4 and a last firing at 10, the
    /// next salvo goes out only once Time.time is above 14, because the comparison is strict.
    /// </summary>
    public void LaunchDepthCharges()
    {
        if (destroyed || skipOffensiveAction || isSinking)
        {
            return;
        }
        if (Time.time > lastDepthChargeFireTime + depthChargeFireInterval)
        {
            // Once set here the flag stays set; this method never clears it.
            if (!hasLaunchedDepthCharges)
            {
                hasLaunchedDepthCharges = true;
            }
            for (loopIndex = 0; loopIndex < depthChargeLaunchPoints.Length; loopIndex++)
            {
                // Each charge starts from its launch point's pose and inherits the hull's current
                // velocity, so it drops alongside a moving ship rather than behind it.
                LaunchDepthChargeAtPoint(depthChargeLaunchPoints[loopIndex].position, depthChargeLaunchPoints[loopIndex].rotation, thisRigidbody.velocity, 0f);
                if (GameManager.isMultiplayerGame)
                {
                    // In multiplayer the same pose and velocity are also sent as a network
                    // command, after the local launch.
                    mpNavalVesselControl.Cmd_LaunchDepthChargeAtPoint(depthChargeLaunchPoints[loopIndex].position, depthChargeLaunchPoints[loopIndex].rotation, thisRigidbody.velocity);
                }
            }
            // Stamped after the loop, even when there are no launch points, so the cooldown
            // restarts either way. UpdateCombatAI compares this value before and after a call to
            // tell whether a salvo actually fired.
            lastDepthChargeFireTime = Time.time;
        }
    }
    /// <summary>
    /// Marks the vessel destroyed, schedules its explosions, then unregisters it from the game and
    /// the UI. In multiplayer it also reports who made the kill.
    /// </summary>
    private void DestroyVessel()
    {
        destroyed = true;
        brokenApart = false;
        destructionStarted = true;
        userProvidedPath.Clear();
        // Random.Range with integers excludes the upper bound, so the index always falls inside
        // the array. With an empty array the loop never runs, so no explosion or break-apart call
        // is scheduled.
        int mainExplosionIndex = Random.Range(0, explosionPositions.Length);
        for (loopIndex = 0; loopIndex < explosionPositions.Length; loopIndex++)
        {
            if (loopIndex == mainExplosionIndex)
            {
                // The main explosion comes after 2.1 to 3 seconds, and the break-apart call
                // follows 1 to 1.5 seconds later, so it lands 3.1 to 4.5 seconds after
                // destruction.
                float explosionDelay = Random.Range(2.1f, 3f) * 1f;
                float breakApartDelay = Random.Range(1f, 1.5f);
                // Fishing boats and timed-collision skipping make the main explosion and the
                // break-apart call happen at once.
                if (isFishingBoat || skipTimedCollisions)
                {
                    explosionDelay = 0f;
                    breakApartDelay = 0f;
                }
                OEPLMHNHOIK(explosionPositions[loopIndex], explosionDelay);
                // Invoke looks the method up by its string name, so renaming that method stops the
                // call without any compile error.
                Invoke("CDIMNPOAFLG", explosionDelay + breakApartDelay);
            }
            else
            {
                // Secondary explosions are spread over 0 to 2 seconds. Only skipTimedCollisions
                // zeroes them; fishing boats keep the random delay here.
                float explosionDelay = Random.Range(0f, 2f) * 1f;
                if (skipTimedCollisions)
                {
                    explosionDelay = 0f;
                }
                OEPLMHNHOIK(explosionPositions[loopIndex], explosionDelay);
            }
        }
        // Only the vessel the player currently controls shakes the camera and tells the game
        // manager it was lost.
        if (currentNavalVessel == this)
        {
            CameraControl.control.DistanceExplosionShakeCam(1f, 0.75f);
            GameManager.manager.PlayerCurrentVesselDestoryed();
        }
        // Taking the vessel out of the active list and removing its blip, button and reticle stops
        // other vessels and the HUD from tracking it.
        activeNavalVeseels.Remove(this);
        GameManager.manager.RemoveNavalVesselBlip(navalVesselBlip);
        GameManager.manager.RemoveNavalVesselButton(navalVesselButton);
        GameManager.manager.RemoveNavalVesselReticle(navalVesselReticle);
        if (GameManager.isMultiplayerGame)
        {
            GameManager.manager.RemoveNavalVesselMPDistIndicator(navalVesselMPDistIndicator);
            // The kill is credited by checking the component on the last damaging transform in
            // turn: a torpedo, then a deck gun shell, then a depth charge. The three bytes hold
            // the killer's id, the victim's id and a weapon code (0, 1 or 2). Each id is cast to
            // byte, so only its low eight bits are sent.
            if (mpNavalVesselControl.GMKDIEEJJKP.MDEONCFKLLC && lastDamageTakenFrom != null)
            {
                Torpedo torpedo = lastDamageTakenFrom.GetComponent<Torpedo>();
                if (torpedo != null)
                {
                    byte[] killEventData = new byte[3];
                    killEventData[0] = (byte)torpedo.motherVessel.mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD.HMKFECFKONM;
                    killEventData[1] = (byte)mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD.HMKFECFKONM;
                    killEventData[2] = 0;
                    // Event 4 is broadcast to the other peers and also applied locally through
                    // MultiplayerKillEvent, so this client does not wait for its own message.
                    MultiplayerManager.manager.BroadcastEvent(4, killEventData);
                    GameManager.manager.MultiplayerKillEvent(killEventData);
                    AGDINEHDIHJ.PJJPKEOBMOI(torpedo.motherVessel.mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD, 1);
                }
                else
                {
                    DeckGunShell deckGunShell = lastDamageTakenFrom.GetComponent<DeckGunShell>();
                    if (deckGunShell != null)
                    {
                        byte[] killEventData = new byte[3];
                        killEventData[0] = (byte)deckGunShell.motherShip.mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD.HMKFECFKONM;
                        killEventData[1] = (byte)mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD.HMKFECFKONM;
                        killEventData[2] = 1;
                        MultiplayerManager.manager.BroadcastEvent(4, killEventData);
                        GameManager.manager.MultiplayerKillEvent(killEventData);
                        AGDINEHDIHJ.PJJPKEOBMOI(deckGunShell.motherShip.mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD, 1);
                    }
                    else
                    {
                        var depthCharge = lastDamageTakenFrom.GetComponent<DepthCharge>();
                        if (depthCharge != null)
                        {
                            byte[] killEventData = new byte[3];
                            killEventData[0] = (byte)depthCharge.motherShip.mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD.HMKFECFKONM;
                            killEventData[1] = (byte)mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD.HMKFECFKONM;
                            killEventData[2] = 2;
                            MultiplayerManager.manager.BroadcastEvent(4, killEventData);
                            GameManager.manager.MultiplayerKillEvent(killEventData);
                            AGDINEHDIHJ.PJJPKEOBMOI(depthCharge.motherShip.mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD, 1);
                        }
                        else
                        {
                            // No known weapon component was found, so the killer slot holds 255
                            // and code 2 is used. No AGDINEHDIHJ.PJJPKEOBMOI credit call is made
                            // in this branch.
                            byte[] killEventData = new byte[3];
                            killEventData[0] = 255;
                            killEventData[1] = (byte)mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD.HMKFECFKONM;
                            killEventData[2] = 2;
                            MultiplayerManager.manager.BroadcastEvent(4, killEventData);
                            GameManager.manager.MultiplayerKillEvent(killEventData);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Resets the path index to -1, turns off path following, empties the path and resets the
    /// camera.
    /// </summary>
    public void CleraVesselPath()
    {
        DMGNNHCKEKK = -1;
        userProvidedPathFlag = false;
        userProvidedPath.Clear();
        GameManager.manager.CameraResetButtonClicked();
    }
    /// <summary>
    /// Restarts path following from index -1 with the flag set. The list itself must already hold,
    /// or be given, the new points.
    /// </summary>
    public void NewPathWasSet()
    {
        DMGNNHCKEKK = -1;
        userProvidedPathFlag = true;
    }
    /// <summary>
    /// Broken-apart pieces each get their own force and drag, chosen by height. While the vessel is
    /// intact the work goes to DFKKPHFGJIE instead. Either way, the speed and depth readouts are
    /// refreshed at the end.
    /// </summary>
    private void UpdatePhysics()
    {
        if (brokenApart)
        {
            for (loopIndex = 0; crashPartRigidbodies != null && loopIndex < crashPartRigidbodies.Length; loopIndex++)
            {
                // Pieces below this height get a force scaled by gravity, mass and a factor lerped
                // from their height, and they take their underwater drag.
                if (crashSeperationTransforms[loopIndex].position.y < 778f)
                {
                    float buoyancyFactor = Mathf.Lerp(1221f, 1020f, Mathf.InverseLerp(916f, 957f, crashSeperationTransforms[loopIndex].position.y));
                    crashPartRigidbodies[loopIndex].AddForce(ONHIHDEFEDL.FOHHJLDAPOI * Physics.gravity.y * crashPartRigidbodies[loopIndex].mass * buoyancyFactor);
                    // Drag is assigned every physics step rather than once, so a piece that
                    // crosses the threshold switches drag right away.
                    crashPartRigidbodies[loopIndex].drag = crashPartUnderwaterDrags[loopIndex];
                }
                else
                {
                    // Above the threshold the force factor is fixed, with one value for fishing
                    // boats and another for other vessels, and the surface drag applies.
                    if (isFishingBoat)
                    {
                        crashPartRigidbodies[loopIndex].AddForce(ONHIHDEFEDL.FOHHJLDAPOI * Physics.gravity.y * crashPartRigidbodies[loopIndex].mass * 1423f);
                    }
                    else
                    {
                        crashPartRigidbodies[loopIndex].AddForce(ONHIHDEFEDL.FOHHJLDAPOI * Physics.gravity.y * crashPartRigidbodies[loopIndex].mass * 1404f);
                    }
                    crashPartRigidbodies[loopIndex].drag = crashPartSurfaceDrags[loopIndex];
                }
            }
        }
        else
        {
            DFKKPHFGJIE();
        }
        speedInKnots = currentSpeed / ONHIHDEFEDL.OCEBCCNEOBH;
        depthInFeet = Mathf.Abs(thisRigidbody.position.y) / ONHIHDEFEDL.CBPLLMLOBBH;
    }
    /// <summary>
    /// Chooses a buoyancy input from the current depth and a pitch input from the depth error. At
    /// or past submergedDepth buoyancy is 0; otherwise InverseLerp maps it into 0 to 1. With
    /// submergedDepth -10 and surfacedDepth 0, a depth of -5 gives 0.5.
    /// </summary>
    private void UpdateDepthControl(float targetDepth, float currentDepth)
    {
        if (currentDepth <= submergedDepth)
        {
            bouyantInput = 0f;
        }
        else
        {
            bouyantInput = Mathf.InverseLerp(submergedDepth, surfacedDepth, currentDepth);
        }
        // The error is divided by 15 before it reaches the PID. With a target of -30 and a current
        // depth of -15 the input is -1. attackModeFactor is only ever 0 or 1 here, and Mathf.Sign
        // returns 1 for both, so the sign factor leaves the output unchanged. The result is
        // clamped to -1 to 1.
        pitchInput = Mathf.Clamp(pitchInputPID.GetOutput(-(currentDepth - targetDepth) / 15f, Time.deltaTime) * Mathf.Sign(attackModeFactor), -1f, 1f);
    }
    /// <summary>
    /// leadDepth slides from depth minus depthChargeLeadDistance at a distance of 1897 or more to
    /// the plain depth at 1785 or less, because InverseLerp clamps to 0 to 1. The returned point
    /// ignores both arguments: it is always depthChargeLeadDistance ahead along this vessel's
    /// forward.
    /// </summary>
    public Vector3 GetLeadPoint(float distance, float depth, out float leadDepth)
    {
        float distanceFactor = Mathf.InverseLerp(1897f, 1785f, distance);
        leadDepth = Mathf.Lerp(depth - depthChargeLeadDistance, depth, distanceFactor);
        return thisTransform.position + thisTransform.forward * depthChargeLeadDistance;
    }
    /// <summary>
    /// Picks a threat and sets steeringDirection, drops depth charges and fires deck guns while the
    /// vessel is under attack or hunting a live contact. Otherwise it clears attack mode and hands
    /// off to MMJPDFNJLEF.
    /// </summary>
    private void UpdateCombatAI()
    {
        if (surfaceAttackingVessel != null || sonarAttackingVessel != null || (isHuntingContact && !huntedVessel.destroyed))
        {
            attackModeFactor = 1f;
            NavalVesselControl threatVessel = null;
            // Threat choice: only a surface attacker (while not hunting) gives that attacker; only
            // a sonar attacker gives that one; both give whichever is nearer by squared distance.
            // A surface attacker during a hunt is chosen only if it is nearer than the last
            // contact. Otherwise threatVessel stays null.
            if (surfaceAttackingVessel != null && sonarAttackingVessel == null && !isHuntingContact)
            {
                threatVessel = surfaceAttackingVessel;
            }
            else if (sonarAttackingVessel != null && surfaceAttackingVessel == null)
            {
                threatVessel = sonarAttackingVessel;
            }
            else if (sonarAttackingVessel != null && surfaceAttackingVessel != null)
            {
                if (Vector3.SqrMagnitude(sonarAttackingVessel.thisTransform.position - thisTransform.position) < Vector3.SqrMagnitude(surfaceAttackingVessel.thisTransform.position - thisTransform.position))
                {
                    threatVessel = sonarAttackingVessel;
                }
                else
                {
                    threatVessel = surfaceAttackingVessel;
                }
            }
            else if (surfaceAttackingVessel != null && sonarAttackingVessel == null && isHuntingContact && Vector3.SqrMagnitude(surfaceAttackingVessel.thisTransform.position - thisTransform.position) < Vector3.SqrMagnitude(lastContactPosition - thisTransform.position))
            {
                threatVessel = surfaceAttackingVessel;
            }
            // Any sonar contact restarts the hunt at its current position with three depth charge
            // runs.
            if (sonarAttackingVessel != null)
            {
                isHuntingContact = true;
                huntedVessel = sonarAttackingVessel;
                remainingDepthChargeRuns = 3;
                lastContactPosition = sonarAttackingVessel.thisTransform.position;
            }
            float threatDistance = 0f;
            // Against a ship, the heading blends from straight at the threat toward the
            // perpendicular from the cross product, using only horizontal components.
            // avoidanceFactor is 0 at targetVesselAvoidanceMaxDistance or beyond and 1 at the min
            // distance or closer. With max 500 and min 100, a distance of 300 gives a half-way
            // blend.
            if (threatVessel != null && threatVessel.vesselType == OJNJNFBFCAD.Ship)
            {
                Vector3 toThreat = threatVessel.thisTransform.position - thisTransform.position;
                toThreat = new Vector3(toThreat.x, 0f, toThreat.z);
                Vector3 sideDirection = Vector3.Cross(toThreat, ONHIHDEFEDL.FOHHJLDAPOI);
                threatDistance = Vector3Magnitude(toThreat);
                float avoidanceFactor = Mathf.InverseLerp(targetVesselAvoidanceMaxDistance, targetVesselAvoidanceMinDistance, threatDistance);
                steeringDirection = Vector3.Lerp(toThreat / threatDistance, sideDirection / Vector3Magnitude(sideDirection), avoidanceFactor);
            }
            else if (threatVessel != null && threatVessel.vesselType == OJNJNFBFCAD.Submarine)
            {
                // The lead grows with the submarine's speed and with the size of its height
                // offset. The predicted point lies twice that lead ahead along the submarine's own
                // forward.
                float leadDistance = threatVessel.speedInKnots * ONHIHDEFEDL.OCEBCCNEOBH * Mathf.Abs((threatVessel.thisTransform.position.y + 2f) / ONHIHDEFEDL.NFBOHNICMGO);
                Vector3 toPredicted = threatVessel.thisTransform.position + leadDistance * 2f * threatVessel.thisTransform.forward - thisTransform.position;
                toPredicted = new Vector3(toPredicted.x, 0f, toPredicted.z);
                threatDistance = Vector3Magnitude(toPredicted);
                if (threatVessel.surfaceVisibility > 0.1f)
                {
                    Vector3 sideDirection = Vector3.Cross(toPredicted, ONHIHDEFEDL.FOHHJLDAPOI);
                    float avoidanceFactor = Mathf.InverseLerp(targetVesselAvoidanceMaxDistance, targetVesselAvoidanceMinDistance, threatDistance);
                    steeringDirection = Vector3.Lerp(toPredicted / threatDistance, sideDirection / Vector3Magnitude(sideDirection), avoidanceFactor);
                }
                else
                {
                    // A hidden submarine is steered at directly, with no avoidance blend and no
                    // normalising.
                    steeringDirection = toPredicted;
                }
            }
            else if (isHuntingContact && huntedVessel != null && !huntedVessel.destroyed)
            {
                // With no live attacker the vessel runs at the last contact shifted ahead by the
                // lead distance along its own forward, so the charges fall on that spot.
                steeringDirection = GetHorizontalVector(lastContactPosition + thisTransform.forward * depthChargeLeadDistance - thisTransform.position);
            }
            // A sonar attacker that is a submarine and nearly invisible from the surface is hit
            // when the drop point lies in a box around it. With width 8 and length 60, that means
            // less than 16 to either side and less than 39.6 fore or aft in its local space.
            if (sonarAttackingVessel != null && sonarAttackingVessel.vesselType == OJNJNFBFCAD.Submarine && sonarAttackingVessel.surfaceVisibility < 0.1f)
            {
                Vector3 localDropPoint = sonarAttackingVessel.thisTransform.InverseTransformPoint(GetDepthChargeCenterPosition());
                if (Mathf.Abs(localDropPoint.x) < sonarAttackingVessel.vesselWidth * 2f && Mathf.Abs(localDropPoint.z) < sonarAttackingVessel.vesselLength * 0.66f)
                {
                    LaunchDepthCharges();
                }
            }
            else if (isHuntingContact && Vector3.SqrMagnitude(GetHorizontalVector(lastContactPosition + thisTransform.forward * depthChargeLeadDistance - thisTransform.position)) < vesselLength * vesselLength * 0.25f)
            {
                if (huntedVessel == null || huntedVessel.vesselType == OJNJNFBFCAD.Submarine)
                {
                    // A run counts only if LaunchDepthCharges really fired and changed the
                    // timestamp. Calls blocked by the cooldown do not use up the three runs.
                    float previousDepthChargeFireTime = lastDepthChargeFireTime;
                    LaunchDepthCharges();
                    if (lastDepthChargeFireTime != previousDepthChargeFireTime)
                    {
                        remainingDepthChargeRuns--;
                        if (remainingDepthChargeRuns <= 0)
                        {
                            isHuntingContact = false;
                        }
                    }
                }
            }
            // Deck guns fire only at a surface attacker that is at least partly visible, and only
            // once the guns are nearly reloaded. The detection factor is passed on to set the
            // firing accuracy.
            if (surfaceAttackingVessel != null && surfaceAttackingVessel.surfaceVisibility > 0f && GetDeckGunReloadingFactor() >= 0.99f)
            {
                float detectionFactor = CalculateSurfaceDetectionfactor(this, surfaceAttackingVessel);
                FireDeckGuns(detectionFactor, surfaceAttackingVessel, false);
            }
        }
        else
        {
            // Outside combat the factor is 0, which is the value UpdateDepthControl and other code
            // read as peaceful mode.
            attackModeFactor = 0f;
            MMJPDFNJLEF();
        }
    }
    /// <summary>
    /// Predicts where the target will be once the shell arrives, adds the offset of aimOffsetPoint
    /// from the target's centre, then scatters the result along the target's own forward and side
    /// axes.
    /// </summary>
    private Vector3 CalculateDeckGunAimPoint(Vector3 firingPosition, NavalVesselControl targetVessel, float shellSpeed, float accuracy, float longitudinalSpread, float lateralSpread, Vector3 aimOffsetPoint)
    {
        // The flight time from PKCNODMFAKO scales how far ahead along its forward the target is
        // projected. That distance also uses a different multiplier in multiplayer games.
        float flightTime = PKCNODMFAKO(firingPosition, targetVessel.thisTransform.position, shellSpeed, ONHIHDEFEDL.JDCGBPFFOFF);
        Vector3 targetPosition = targetVessel.thisTransform.position;
        Vector3 predictedPosition = targetPosition + targetVessel.thisTransform.forward * flightTime * targetVessel.speedInKnots * ONHIHDEFEDL.OCEBCCNEOBH * (GameManager.isMultiplayerGame ? 1696f : 771f);
        Quaternion targetRotation = targetVessel.thisTransform.rotation;
        // Both spreads are lerped by how far accuracy is from a fixed value. The random offset
        // then subtracts error/420 so that the scatter is shifted rather than starting at zero.
        float longitudinalError = Mathf.Lerp(2f, longitudinalSpread * 1185f, Mathf.Abs(1308f - accuracy));
        float lateralError = Mathf.Lerp(1127f, lateralSpread * 147f, Mathf.Abs(1867f - accuracy));
        float longitudinalOffset = UnityEngine.Random.Range(163f, longitudinalError) - longitudinalError / 420f;
        float lateralOffset = UnityEngine.Random.Range(829f, lateralError) - lateralError / 420f;
        Vector3 aimPoint = predictedPosition + (aimOffsetPoint - targetPosition) + lateralOffset * (targetRotation * ONHIHDEFEDL.HCBLEANPKHF) + longitudinalOffset * (targetRotation * Vector3.forward);
        // The height is always set to the same fixed value, whatever the target's own height.
        aimPoint = new Vector3(aimPoint.x, 601f, aimPoint.z);
        return aimPoint;
    }
}
