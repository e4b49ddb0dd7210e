// NavalVesselControl: the AI's stances, targets, path following and torpedo aim.
using UnityEngine;

public partial class NavalVesselControl
{
	// the threats an AI vessel engages: every hostile it detects in aggressive stances, else those attacking it
	void FindTheCurrentTargetForSubmarine(out NavalVesselControl sonarTarget, out NavalVesselControl surfaceTarget) => DetermineMostDangerousVessel(out sonarTarget, out surfaceTarget);
	void FindTheCurrentTargetForSurfaceVessel(out NavalVesselControl sonarTarget, out NavalVesselControl surfaceTarget) => DetermineMostDangerousVessel(out sonarTarget, out surfaceTarget);

	// an aggressive vessel fights through its type's combat AI; a defensive one turns from its attackers and returns their fire
	// (standing its ground if so told); one that ignores all drops any evasion and keeps to its escort, drawn path or patrol path,
	// a submarine making for the depth her reset evasion chose (the surface)
	void CallStanceWhenAggressive() => ResumeDefaultBehaviour();
	void CallStanceWhenDefensive() { steeringDirection = Vector3.zero; RespondToAttackers(); }
	void OnIgnoreAllStateSubmarineCurrentTargetIsNull()
	{
		ResetAIEvasion();
		if (vesselType == VesselType.Submarine)
			ManageVesselDepthChanges(thisTransform.position.y, submergeChoiceCurrentTargetDepth);
	}

	// a ship hunts with depth charges and deck guns
	void MHPMEIADOIG() => UpdateCombatAI();
	void EngageSurfaceTargetForwardMovement() => UpdateCombatAI();
	void ComputeInputShip() => UpdateCombatAI();
	void ShipRunSilent() => UpdateCombatAI();
	// a submarine turns on its attacker, changes depth and fires torpedoes
	void DLGPJNJLFHA() => UpdateAIEvasion();
	void EngageShipTargetMovement() => UpdateAIEvasion();
	void ComputeSubmarineInput() => UpdateAIEvasion();
	void SubmarineRunSilent() => UpdateAIEvasion();

	// with nobody to fight: escort, drawn path or patrol path
	void MMJPDFNJLEF() => PositionNavigation();
	void BNOAPHPAOAB() => PositionNavigation();
	void GenerateShipPath() => PositionNavigation();
	void ResetSAMAim() => PositionNavigation();
	void ResetNavigationState() => PositionNavigation();

	// the deck guns aim at the target's predicted position
	Vector3 GetFuturePositionOfVessel(Vector3 o, NavalVesselControl t, float v, float a, float f, float s, Vector3 p) => GetPredictedAimPoint(o, t, v, a, f, s, p);

	/// <summary>
	/// Each frame an AI vessel that no threat gave a heading follows its escort, drawn path or patrol
	/// path; a ship in attack mode runs its combat heading at full throttle. Then the vessel turns
	/// towards its heading, or away from a torpedo running at it.
	/// </summary>
	void ApplyAIPathsInUpdate()
	{
		if (steeringDirection == Vector3.zero)
		{
			PositionNavigation();
		}
		else if (attackModeFactor > 0f)
		{
			engineThrottle = attackModeFactor;
		}
		AvoidTorpedoes();
	}

	/// <summary>
	/// A cowardly vessel runs from its nearest attacker and keeps to its path while nobody attacks it.
	/// A dumb coward picks one point away from the first attacker and keeps running there.
	/// </summary>
	void CallStanceWhenCowardly()
	{
		yawInput = 0f;
		steeringDirection = Vector3.zero;
		SetDirectionAwayFromAttackers();
		if (vesselStance == VesselStance.CowardlyDumb && fixedTargetForCowardlyDumb == Vector3.zero && steeringDirection != Vector3.zero)
		{
			fixedTargetForCowardlyDumb = thisTransform.position + GetHorizontalVector(steeringDirection).normalized * surfaceDetectionRange;
		}
	}

	void OnCowardlyAndDumbApplyFixedDirection(Vector3 fixedTarget)
	{
		ComputeSubTargetInputs(GetHorizontalVector(fixedTarget - thisTransform.position));
	}

	/// <summary>
	/// Whether this vessel may attack the given one and detects it, on the surface or by sonar.
	/// </summary>
	public bool CheckEnemyInRange(NavalVesselControl targetVessel)
	{
		return AllegianceCheckAttack(this, targetVessel) && CalculateCombinedDetectionFactor(this, targetVessel) > 0f;
	}

	/// <summary>
	/// Where a torpedo from the launch point meets the target if the target holds its course and
	/// speed. The lead is scaled by how well the target is detected (0 to 1).
	/// </summary>
	Vector3 CalculateTorpedoInterceptPosition(Transform launchPoint, NavalVesselControl targetVessel, float detectionFactor)
	{
		Vector3 targetVelocity = GetHorizontalVector(targetVessel.thisRigidbody.velocity) * detectionFactor;
		float torpedoSpeed = GameData.torpedoSpeedKnots * GameData.knotsToUnits;
		Vector3 interceptPosition = targetVessel.thisTransform.position;
		// Each pass times the run to the last estimate; it settles quickly while the torpedo is the
		// faster of the two.
		for (int i = 0; i < 4; i++)
		{
			float runTime = Vector3Magnitude(GetHorizontalVector(interceptPosition - launchPoint.position)) / torpedoSpeed;
			interceptPosition = targetVessel.thisTransform.position + targetVelocity * runTime;
		}
		return interceptPosition;
	}
}
