// NavalVesselControl: the inputs, forces and depth keeping under the names its parts call them by.
using UnityEngine;

public partial class NavalVesselControl
{
	// the hull's forces each physics step: engine, ballast, buoyancy, drag, yaw and pitch torque
	void DFKKPHFGJIE() => UpdateVesselPhysics();
	void ApplySurfaceForces() => UpdateVesselPhysics();

	// steers the vessel towards a depth: (its current depth, the depth wanted)
	void KHCOOEEHIAM(float currentDepth, float wantedDepth) => UpdateDepthControl(currentDepth, wantedDepth);
	void MaintainSinkDepth(float currentDepth, float wantedDepth) => UpdateDepthControl(currentDepth, wantedDepth);
	void ManageVesselDepthChanges(float currentDepth, float wantedDepth) => UpdateDepthControl(currentDepth, wantedDepth);

	// the shell's flight time from a point to a target
	float PKCNODMFAKO(Vector3 origin, Vector3 target, float shellSpeed, float gravity) => CalculateDeckGunFlightTime(origin, target, shellSpeed, gravity);
	float CalculateTimeToTargetTravel(Vector3 origin, Vector3 target, float shellSpeed, float gravity) => CalculateDeckGunFlightTime(origin, target, shellSpeed, gravity);

	// the damage a hit at a point does: all that the weapon dealt there (each weapon scales its blast by its distance from the hull)
	float HBIBCEKHCLN(float damage, Vector3 hitPoint) => damage;

	float aiRudderInput { get => yawInput; set => yawInput = value; }
	float turnInput { get => yawInput; set => yawInput = value; }
	// the depth an AI submarine chose to keep (0, the surface, once her evasion is reset)
	float submergeChoiceCurrentTargetDepth;
	float HFILNCEPKFB { get => pitchInput; set => pitchInput = value; }
	// the keyboard's throttle change: +1 Space, -1 LeftControl, 0 neither
	float controlVerticalInput;
	// the throttle crash avoidance settled on
	float targetThrottleInput;
	float IOFPMBGDMOL { get => targetThrottleInput; set => targetThrottleInput = value; }
	// set once the way ahead and both bows were blocked and the vessel backs off
	bool MAMJMADLAHG;
	bool movingForward { get => !MAMJMADLAHG; set => MAMJMADLAHG = !value; }
	// ToggleEngines: a vessel without engines gets no engine input
	bool hasEngines = true;
	bool movementHindranceByObstacle { get => !hasEngines; set => hasEngines = !value; }
	// the top speed the axial drag was last worked out for, and that drag's coefficient
	float LEPFNJAKJMP;
	float ENEKBGNAOHH;

	// the vessel itself switches the colliders under a holder on or off
	NavalVesselControl gameObjectUtility => this;
	void SetCollidersEnabled(GameObject holder, bool enabled)
	{
		foreach (Collider holderCollider in holder.GetComponentsInChildren<Collider>(true))
		{
			holderCollider.enabled = enabled;
		}
	}
}
