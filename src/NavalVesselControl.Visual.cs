// NavalVesselControl: moving parts, effects, camera points and the sinking sequence under the names its parts call them by.
using UnityEngine;
using System.Collections.Generic;

public partial class NavalVesselControl
{
	// LateUpdate: the submarine's marker on the water surface
	void UpdateVisualIndicators() => CheckSurfaceIndicator();
	// LinkWithCamera: the sliders and deck guns take this vessel's state
	void KBJKMBFAKGL() => SyncControlsAndDeckGuns();

	// sinking: the explosions at the explosion points, then the hull breaks apart (invoked by name)
	void PHMKOEPPCFL() => DestroyVessel();
	void OEPLMHNHOIK(Vector3 localPosition, float delay) => CreateExplosion(localPosition, delay);
	void IHAJINGKBPP(Vector3 localPosition, float delay) => CreateExplosion(localPosition, delay);
	void CDIMNPOAFLG() => BreakApartVessel();
	Vector3[] cachedNavalVesselExplosionPointLocalPositions { get => explosionPositions; set => explosionPositions = value; }

	int lastLODGroup { get => currentLodIndex; set => currentLodIndex = value; }
	int ENNGJFGLJOD { get => currentLodIndex; set => currentLodIndex = value; }
	float propRotSpeed { get => propellerRotationSpeed; set => propellerRotationSpeed = value; }
	float GKHBPLBAMNM { get => propellerRotationSpeed; set => propellerRotationSpeed = value; }
	Quaternion[] defaultTorpedoDoorRotations { get => initialPartRotations; set => initialPartRotations = value; }
	Quaternion[] BBIGMAGMGCL { get => initialPartRotations; set => initialPartRotations = value; }
	Quaternion[] defaultStonTorpedoDoorRotations { get => targetPartRotations; set => targetPartRotations = value; }
	Quaternion[] CJMNNHCKCEJ { get => targetPartRotations; set => targetPartRotations = value; }
	// the player's submarine marks itself with the enemy outline; it goes back to friendly once the player leaves it
	bool needsFriendlyOutlineReset;
	bool OHHJAHIJLBA { get => needsFriendlyOutlineReset; set => needsFriendlyOutlineReset = value; }

	ParticleSystem submergedBubbles { get => bubbleParticles; set => bubbleParticles = value; }
	ParticleSystem submergedPropellerBubbles { get => propellerParticles; set => propellerParticles = value; }
	ParticleSystem postCrashFire { get => smokeParticles; set => smokeParticles = value; }
	ParticleSystem postCrashBubbles { get => wakeParticles; set => wakeParticles = value; }
	ParticleSystem crashDebrisParticles { get => wakeParticles; set => wakeParticles = value; }
	// splash points along the hull, kept in local space while height, tilt and speed stay near these values
	List<Vector3> leftSidePoints = new List<Vector3>();
	List<Vector3> rightSidePoints = new List<Vector3>();
	List<Vector3> bowPoints = new List<Vector3>();
	float checkValueY = float.PositiveInfinity;
	float checkValueAngleX = float.PositiveInfinity;
	float checkValueAngleZ = float.PositiveInfinity;
	float checkValueSpeed = float.PositiveInfinity;
	bool usePropellerParticles;

	// camera look-at points ahead of the hull, by the camera's angle
	public float cannonNearTargetDistance = 10f;
	public float cannonFarTargetDistance = 10f;
	public float cannonAngleMargin = 30f;
	public float DDOLNPPJJBP = 10f;
	float HMPDNMDLPLC { get => cannonNearTargetDistance; set => cannonNearTargetDistance = value; }
	float primaryForwardOffset { get => cannonNearTargetDistance; set => cannonNearTargetDistance = value; }
	float CBBGFICPJMI { get => cannonFarTargetDistance; set => cannonFarTargetDistance = value; }
	float secondaryForwardOffset { get => cannonFarTargetDistance; set => cannonFarTargetDistance = value; }
	float CBNCBOOLNIK { get => cannonAngleMargin; set => cannonAngleMargin = value; }
	float offsetBlendRange { get => cannonAngleMargin; set => cannonAngleMargin = value; }

	// where the depth charges, guns and torpedo tubes sit along the hull (local z), set in Start
	float boundsZMinVal;
	float boundsZMaxVal;
	float boundsZMinValStern;
	float maxAngleOfDropeOffFromFweBoundsZMin;
	float bowTorpedoLaunchBoundsZ;
}
