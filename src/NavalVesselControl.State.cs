// NavalVesselControl: the bookkeeping state its parts keep, and the other names those parts use for it.
using UnityEngine;
using System.Collections.Generic;

public partial class NavalVesselControl
{
	// the reworded parts name the vessel type as a type nested in this class
	public static class NavalVesselType { public const VesselType Ship = VesselType.Ship; public const VesselType Submarine = VesselType.Submarine; }

	/// <summary>
	/// HideInInspector only keeps this public flag out of the inspector; Unity still serializes it
	/// as a public field.
	/// </summary>
	[HideInInspector]
	public bool isADummyVessel;
	// the unscaled time until which the player's vessel is not interrupted by the multiplayer prompt
	[HideInInspector]
	public float cantSpeak;

	// each vessel takes the next tick when it wakes, so the AI target searches are spread over the frames
	static int vesselIndexCounter;
	/// <summary>
	/// Each vessel starts it at 10, and availableNavalVesselTrackingTickInterval reads and writes
	/// this same field, so a change through either name changes both.
	/// </summary>
	int maxVesselIndex = 10;
	/// <summary>
	/// Static, like the counter it wraps, so all vessels share one value: a set through this name
	/// moves the counter that the next waking vessel takes its tick from.
	/// </summary>
	static int availableNavalVesselTrackingTick { get => vesselIndexCounter; set => vesselIndexCounter = value; }
	int tickForTakingSpotterDamage;
	// the index the scans over all vessels run through
	int vesselIndex;
	/// <summary>
	/// A second index, separate from vesselIndex, so stepping one leaves the other where it was.
	/// </summary>
	int vesselLoopIndex;
	int availableNavalVesselTrackingTickInterval { get => maxVesselIndex; set => maxVesselIndex = value; }

	/// <summary>
	/// startPosition and lastPosition are both previousPosition, so storing a start position
	/// overwrites the last position and the reverse.
	/// </summary>
	Vector3 startPosition { get => previousPosition; set => previousPosition = value; }
	Vector3 lastPosition { get => previousPosition; set => previousPosition = value; }
	/// <summary>
	/// actionFlag and firstUpdateHappened both read and write isInitialized, so clearing either
	/// clears the other.
	/// </summary>
	bool actionFlag { get => isInitialized; set => isInitialized = value; }
	bool firstUpdateHappened { get => isInitialized; set => isInitialized = value; }
	float vesselMass;
	/// <summary>
	/// JIMGBAOKKGA and displacement are the same storage as vesselMass, so mass and displacement
	/// can never differ.
	/// </summary>
	float JIMGBAOKKGA { get => vesselMass; set => vesselMass = value; }
	float displacement { get => vesselMass; set => vesselMass = value; }
	float clampedVesselLength;
	/// <summary>
	/// Three names for clampedVesselLength: a value set as standardAsymptoteDist or normalizedLen
	/// is the length the other names return.
	/// </summary>
	float AMGEFKOGLJE { get => clampedVesselLength; set => clampedVesselLength = value; }
	float standardAsymptoteDist { get => clampedVesselLength; set => clampedVesselLength = value; }
	float normalizedLen { get => clampedVesselLength; set => clampedVesselLength = value; }

	// weapons
	int torpedoesFiredCount;
	/// <summary>
	/// One counter under three names: advancing currentTorpedoIndex also raises the torpedoes-fired
	/// count and the AI's attempt count by the same step.
	/// </summary>
	int AEMLFFLAHOM { get => torpedoesFiredCount; set => torpedoesFiredCount = value; }
	int currentTorpedoIndex { get => torpedoesFiredCount; set => torpedoesFiredCount = value; }
	int aiTorpedoAttemptCount { get => torpedoesFiredCount; set => torpedoesFiredCount = value; }
	int tickForRangedUpdate;
	/// <summary>
	/// Three names for the one launched-torpedoes flag, so setting firingTorpedo true also makes
	/// hasShotTorpedo and firedTorpedo true.
	/// </summary>
	bool hasShotTorpedo { get => hasLaunchedTorpedoes; set => hasLaunchedTorpedoes = value; }
	bool firingTorpedo { get => hasLaunchedTorpedoes; set => hasLaunchedTorpedoes = value; }
	bool firedTorpedo { get => hasLaunchedTorpedoes; set => hasLaunchedTorpedoes = value; }
	/// <summary>
	/// Deck guns and, after them, depth charges each keep one flag under several names in the same
	/// way.
	/// </summary>
	bool didVesselFireDeckGun { get => hasFiredDeckGuns; set => hasFiredDeckGuns = value; }
	bool hasFiredGun { get => hasFiredDeckGuns; set => hasFiredDeckGuns = value; }
	bool AJBOHIENMOF { get => hasFiredDeckGuns; set => hasFiredDeckGuns = value; }
	bool launchedDepthCharge { get => hasLaunchedDepthCharges; set => hasLaunchedDepthCharges = value; }
	bool hasDepthChargeBeenLaunched { get => hasLaunchedDepthCharges; set => hasLaunchedDepthCharges = value; }
	bool reticleStatusUpdated;
	/// <summary>
	/// Each name forwards to its own time field, so the two can never drift apart.
	/// </summary>
	float lastTimeDepthChargeFired { get => lastDepthChargeFireTime; set => lastDepthChargeFireTime = value; }
	float lastDeckGunFiredTime { get => lastDeckGunFireTime; set => lastDeckGunFireTime = value; }
	float timeOfLastSonarPing { get => lastSonarPingTime; set => lastSonarPingTime = value; }
	// an AI vessel gives at most one firing order per reaction delay
	float lastActionTime;
	/// <summary>
	/// Same storage as lastActionTime, the time the reaction-delay check counts from.
	/// </summary>
	float CKDIKGBCOCJ { get => lastActionTime; set => lastActionTime = value; }
	/// <summary>
	/// The minimum gap between AI firing orders is reactionDelay itself, so changing it through
	/// either name also changes the reaction delay.
	/// </summary>
	float minTimeBetweenFiringOrdersForAI { get => reactionDelay; set => reactionDelay = value; }
	float NBLIJBAIGPI { get => reactionDelay; set => reactionDelay = value; }
	// the tube (and its door) the next torpedo leaves from, bow and aft
	int bowTorpedoDoorIndex;
	/// <summary>
	/// Kept apart from the bow index, so firing from the stern does not move the bow's next tube.
	/// </summary>
	int aftTorpedoDoorIndex;
	/// <summary>
	/// The bow and the aft door index each have three names, and a write through any one of them
	/// moves that end's next tube.
	/// </summary>
	int IBIMKNLIBMP { get => bowTorpedoDoorIndex; set => bowTorpedoDoorIndex = value; }
	int bowTorpedoDoorLoader { get => bowTorpedoDoorIndex; set => bowTorpedoDoorIndex = value; }
	int nextBowTorpedoLaunchPoint { get => bowTorpedoDoorIndex; set => bowTorpedoDoorIndex = value; }
	int NPIHHOAHMNH { get => aftTorpedoDoorIndex; set => aftTorpedoDoorIndex = value; }
	int aftTorpedoDoorLoader { get => aftTorpedoDoorIndex; set => aftTorpedoDoorIndex = value; }
	int nextAftTorpedoLaunchPoint { get => aftTorpedoDoorIndex; set => aftTorpedoDoorIndex = value; }
	NavalVesselControl currentAttackTarget { get => attackTarget; set => attackTarget = value; }
	bool aiUseTorpedoesOnlyWhereTarget { get => hasAttackTarget; set => hasAttackTarget = value; }
	Torpedo attackingTorpedo { get => incomingTorpedo; set => incomingTorpedo = value; }
	// the deck guns' reach, squared
	float deckGunMaxRangeSqr;
	float JAEKPCPOOAI { get => deckGunMaxRangeSqr; set => deckGunMaxRangeSqr = value; }

	// detection
	bool isSuspicious { get => isHuntingContact; set => isHuntingContact = value; }
	/// <summary>
	/// FCNBCIGONID and hasSuspectedUnderwaterTarget are also isHuntingContact, so suspecting an
	/// underwater target and hunting a contact are one state.
	/// </summary>
	bool FCNBCIGONID { get => isHuntingContact; set => isHuntingContact = value; }
	bool hasSuspectedUnderwaterTarget { get => isHuntingContact; set => isHuntingContact = value; }
	/// <summary>
	/// suspectedVessel and MPBHOILHPKC both return huntedVessel.
	/// </summary>
	NavalVesselControl suspectedVessel { get => huntedVessel; set => huntedVessel = value; }
	NavalVesselControl MPBHOILHPKC { get => huntedVessel; set => huntedVessel = value; }
	bool alerted;
	/// <summary>
	/// alertFlag and vesselSpotted are alerted under other names, so a vessel marked spotted counts
	/// as alerted.
	/// </summary>
	bool alertFlag { get => alerted; set => alerted = value; }
	bool vesselSpotted { get => alerted; set => alerted = value; }
	bool isUsingAttackVector;
	float lastSilentRunOnTime;
	/// <summary>
	/// Same time as lastSilentRunOnTime.
	/// </summary>
	float vesselLastMovedTimeForStealthModes { get => lastSilentRunOnTime; set => lastSilentRunOnTime = value; }
	/// <summary>
	/// The visibility bounds start at the full range 0 to 1 for sonar and surface alike, and the
	/// four names below return these same four fields.
	/// </summary>
	float minSonarVisibility = 0f;
	float maxSonarVisibility = 1f;
	float minSurfaceVisibility = 0f;
	float maxSurfaceVisibility = 1f;
	float NBHONIAEMBA { get => minSonarVisibility; set => minSonarVisibility = value; }
	float LELAFOLJKCM { get => maxSonarVisibility; set => maxSonarVisibility = value; }
	float surfaceVisibilityLowerBound { get => minSurfaceVisibility; set => minSurfaceVisibility = value; }
	float surfaceVisibilityUpperBound { get => maxSurfaceVisibility; set => maxSurfaceVisibility = value; }
	bool CCJKBBFMAGG;

	// damage and health
	float lastDamagedTime;
	float NJMMLEIABEG { get => lastDamagedTime; set => lastDamagedTime = value; }
	float previousHealth;
	// frames until the engine sound may start again
	int lastEngineAllocatingTime;
	float additionalHealthPerSecond;
	bool BHPAKBPMPEI;
	// a prop stays in the scene and takes no damage
	bool isProp;
	/// <summary>
	/// Another name for isProp.
	/// </summary>
	bool FEGIIGKOKLH { get => isProp; set => isProp = value; }
	/// <summary>
	/// brokenApartTime and timeBrokeApart are sinkStartTime, so breaking apart and starting to sink
	/// share one time stamp.
	/// </summary>
	float brokenApartTime { get => sinkStartTime; set => sinkStartTime = value; }
	float timeBrokeApart { get => sinkStartTime; set => sinkStartTime = value; }
	/// <summary>
	/// One collision time serves both the single-player and the multiplayer name.
	/// </summary>
	float lastTimeHitShip { get => lastCollisionTime; set => lastCollisionTime = value; }
	float lastVesselCollisionDamageTimeMP { get => lastCollisionTime; set => lastCollisionTime = value; }
	// each separated piece of a broken hull: where it was, when its movement was last summed, the sum, the last step
	Vector3[] crashSeptReferencePoints;
	float[] lastCrashTimes;
	float[] acummulatedCrashSpeeds;
	float[] crashSeperationRigidibodyVelocity;
	/// <summary>
	/// Both names reach crashSeptReferencePoints, so a write under either replaces the points the
	/// other reads; the apply-time and speed names share lastCrashTimes and acummulatedCrashSpeeds
	/// in the same way.
	/// </summary>
	Vector3[] crashSeperationLastPositions { get => crashSeptReferencePoints; set => crashSeptReferencePoints = value; }
	Vector3[] crashSeperationTransformLocalPositions { get => crashSeptReferencePoints; set => crashSeptReferencePoints = value; }
	float[] crashSeperationApplyFwdTime { get => lastCrashTimes; set => lastCrashTimes = value; }
	float[] crashSeperationSpeedToApply { get => acummulatedCrashSpeeds; set => acummulatedCrashSpeeds = value; }
	Transform crashPiecesTransform;

	// navigation
	bool chasingFriendlyVessel;
	/// <summary>
	/// The friendly vessel being followed; parentShip returns it too.
	/// </summary>
	NavalVesselControl chasedFriendlyVessel;
	Vector3 chasedFriendlyVesselPathTargetPosition;
	bool IKLFCANCINA { get => chasingFriendlyVessel; set => chasingFriendlyVessel = value; }
	bool IsUsingPatrolFollowPath { get => chasingFriendlyVessel; set => chasingFriendlyVessel = value; }
	NavalVesselControl IBJIFPNKOOA { get => chasedFriendlyVessel; set => chasedFriendlyVessel = value; }
	NavalVesselControl parentShip { get => chasedFriendlyVessel; set => chasedFriendlyVessel = value; }
	/// <summary>
	/// JAPFBFHLHNA and followShipPatrolOffset are the same vector as the path target position, so
	/// an offset set for following is the position the path target reads.
	/// </summary>
	Vector3 JAPFBFHLHNA { get => chasedFriendlyVesselPathTargetPosition; set => chasedFriendlyVesselPathTargetPosition = value; }
	Vector3 followShipPatrolOffset { get => chasedFriendlyVesselPathTargetPosition; set => chasedFriendlyVesselPathTargetPosition = value; }
	bool userProvidedPathStarted;
	/// <summary>
	/// chasingAttackingVessel is userProvidedPathStarted under another name, so starting a given
	/// path and chasing an attacker set one flag.
	/// </summary>
	bool HGJHLNMIJCJ { get => userProvidedPathStarted; set => userProvidedPathStarted = value; }
	bool chasingAttackingVessel { get => userProvidedPathStarted; set => userProvidedPathStarted = value; }
	float pathDirectionVal;
	/// <summary>
	/// A float rather than a bool, shared with userProvidedPathShouldGoForward.
	/// </summary>
	float GGGDAOLPJPE { get => pathDirectionVal; set => pathDirectionVal = value; }
	float userProvidedPathShouldGoForward { get => pathDirectionVal; set => pathDirectionVal = value; }
	int currentPathPointIndex;
	int DMGNNHCKEKK { get => currentPathPointIndex; set => currentPathPointIndex = value; }
	int userProvidedPathPointStart { get => currentPathPointIndex; set => currentPathPointIndex = value; }
	int lastRepairedSection;
	/// <summary>
	/// currentPathPoints and patrolPathPoints forward to two different lists, pathPoints and
	/// patrolPoints.
	/// </summary>
	List<Vector3> currentPathPoints { get => pathPoints; set => pathPoints = value; }
	List<Vector3> bowDeckGunTransformsList;
	List<Vector3> patrolPathPoints { get => patrolPoints; set => patrolPoints = value; }
	List<Vector3> aftDeckGunTransformsList;
	List<Vector3> bowTorpedoTransformsList;
	// a patrol waits (UpdatePatrollingWaitTime) before the vessel sets off along it
	float patrolWaitStartTime { get => lastPathCheckTime; set => lastPathCheckTime = value; }
	/// <summary>
	/// The patrol's wait length is updateInterval, and FEAJANGGBDB, updatePosInterval and
	/// patrolPathUpdateTime change it too.
	/// </summary>
	float patrolWaitDuration { get => updateInterval; set => updateInterval = value; }
	float LEDBKHBEDHD { get => lastPathCheckTime; set => lastPathCheckTime = value; }
	/// <summary>
	/// Four names stamp one time, so a change of patrol direction also resets the wait start and
	/// the last patrol update.
	/// </summary>
	float lastTimeShipChangedPatrolDir { get => lastPathCheckTime; set => lastPathCheckTime = value; }
	float lastTimePatrolWasUpdated { get => lastPathCheckTime; set => lastPathCheckTime = value; }
	float FEAJANGGBDB { get => updateInterval; set => updateInterval = value; }
	float updatePosInterval { get => updateInterval; set => updateInterval = value; }
	float patrolPathUpdateTime { get => updateInterval; set => updateInterval = value; }
	Vector3 fixedTargetForCowardlyDumb;
	float sternAway;
	Vector3 driftOffset;
	float driftTimer;
}
