using System;
using PathologicalGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class NavalVesselControl : MonoBehaviour
{
	/// <summary>
	/// Fires one deck-gun shell at a predicted future position of the target. targetVessel is
	/// dereferenced for surface exposure before any null check, so callers must pass a non-null
	/// target.
	/// </summary>
	public void FireDeckGunAtTargetVessel(Vector3 gunLaunchPosition, Vector3 gunLaunchNormal, float gunElevation, NavalVesselControl targetVessel)
	{
		// AI vessels share lastActionTime with torpedo orders, so a recent torpedo order also
		// delays the next gun order; the player's vessel is never throttled here.
		if (this != currentNavalVessel && Time.time < this.lastActionTime + this.minTimeBetweenFiringOrdersForAI)
		{
			return;
		}
		// AI vessels hold fire when the line to the target would pass friendlies; the player may
		// fire regardless.
		if (this != currentNavalVessel && targetVessel != null && this.IsHittingFriendlies(gunLaunchPosition, targetVessel.thisTransform.position))
		{
			return;
		}
		// The action time is stamped before range checks, so an out-of-range attempt still
		// consumes the AI's firing cooldown.
		this.lastActionTime = Time.time;
		Vector3 targetPosition = NavalConstants.vectorZero;
		Vector3 horizontalVector = GetHorizontalVector(gunLaunchPosition);
		// These defaults are overwritten by CalculateDeckGunMinMaxRanges through its out
		// parameters.
		float minRange = 200f;
		float maxRange = 1000f;
		// Starting at infinity makes the prediction loop run at least once.
		float distanceToTarget = float.PositiveInfinity;
		DeckGunFiringStatus firingStatus = DeckGunFiringStatus.HitViable;
		this.CalculateDeckGunMinMaxRanges(Mathf.Abs(gunLaunchPosition.y), NavalConstants.deckGunShellSpeed, NavalConstants.deckGunShellGravity, out minRange, out maxRange);
		// The prediction is retried at most five times; if the target stays outside the band, the
		// last prediction is kept and only the upper bound is rejected below.
		int attemptsLeft = 5;
		float surfaceExposureDepth;
		float surfaceExposure;
		Vector3 surfaceExposureOffset;
		// Exposure is sampled once before the loop, so every retry aims at the same exposed part
		// of the hull.
		targetVessel.GetSurfaceExposure(0.1f, out surfaceExposure, out surfaceExposureDepth, out surfaceExposureOffset);
		while ((distanceToTarget < minRange || distanceToTarget > maxRange) && attemptsLeft > 0)
		{
			targetPosition = this.GetFuturePositionOfVessel(gunLaunchPosition, targetVessel, NavalConstants.deckGunShellSpeed, gunElevation, surfaceExposure, surfaceExposureDepth, surfaceExposureOffset);
			attemptsLeft--;
			distanceToTarget = Vector3.Distance(horizontalVector, targetPosition);
		}
		// Only too-far is rejected here; a too-close result goes on to the launch-rotation step,
		// which reports its own status.
		if (distanceToTarget > maxRange)
		{
			return;
		}
		Quaternion launchRotation = this.CalculateDeckGunShellLaunchRotation(gunLaunchPosition, targetPosition, NavalConstants.deckGunShellSpeed, NavalConstants.deckGunShellGravity, out firingStatus);
		// Only a HitViable status spawns a shell; any other status leaves the vessel unchanged
		// apart from lastActionTime.
		if (firingStatus == DeckGunFiringStatus.HitViable)
		{
			this.lastDeckGunFiredTime = Time.time;
			// Recoil pushes opposite the barrel normal at the muzzle, so an off-centre gun also
			// yaws and rolls the hull.
			if (GameManager.manager != null && GameManager.manager.gamePlaySettings.deckGunFiringRecoil)
			{
				this.thisRigidbody.AddForceAtPosition(-this.deckGunLaunchImpulse * gunLaunchNormal, gunLaunchPosition, ForceMode.Impulse);
			}
			Transform shellTransform = PoolManager.Pools["DeckGunPool"].Spawn(this.deckGunShellPrefab);
			shellTransform.position = gunLaunchPosition;
			shellTransform.rotation = launchRotation;
			DeckGunShell deckGunShell = shellTransform.GetComponent<DeckGunShell>();
			GameObject targetIndicator = null;
			// Only the horizontal part of the firer's velocity is handed to the shell, so heave
			// and pitch motion don't change its path.
			Vector3 sourceControllingVelocity = this.thisRigidbody.velocity;
			sourceControllingVelocity = new Vector3(sourceControllingVelocity.x, 0f, sourceControllingVelocity.z);
			// In multiplayer every shot shows a target indicator; in single player it shows only
			// when the player's own vessel is the target.
			if (GameManager.isMultiplayerGame)
			{
				Transform indicatorTransform = PoolManager.Pools["DeckGunTargetIndicatorEffect"].Spawn(this.deckGunTargetIndicatorPrefab);
				indicatorTransform.localScale = 20f * NavalConstants.vectorOne;
				indicatorTransform.rotation = Quaternion.Euler(90f, -90f, 0f);
				indicatorTransform.position = new Vector3(targetPosition.x, NavalConstants.deckGunTargetIndicatorHeight, targetPosition.z);
				targetIndicator = indicatorTransform.gameObject;
			}
			else if (targetVessel && targetVessel == currentNavalVessel)
			{
				Transform playerIndicatorTransform = PoolManager.Pools["DeckGunTargetIndicatorEffect"].Spawn(this.deckGunTargetIndicatorPrefab);
				playerIndicatorTransform.localScale = 20f * NavalConstants.vectorOne;
				playerIndicatorTransform.rotation = Quaternion.Euler(90f, -90f, 0f);
				playerIndicatorTransform.position = new Vector3(targetPosition.x, NavalConstants.deckGunTargetIndicatorHeight, targetPosition.z);
				targetIndicator = playerIndicatorTransform.gameObject;
			}
			if (!this.hasFiredGun)
			{
				this.hasFiredGun = true;
			}
			// Multiplayer shells carry half the offensive multiplier. The indicator may be null
			// and is passed as is.
			deckGunShell.UpdateDeckGunShellParameters(this, targetVessel, targetPosition, this.offensiveMultiplier * (GameManager.isMultiplayerGame ? 0.5f : 1f), NavalConstants.deckGunShellSpeed, targetIndicator, sourceControllingVelocity, 0.0);
		}
	}

	/// <summary>
	/// Fires a torpedo from a bow or aft tube. overridingPlayerAttempt marks a player order: it
	/// skips the destroyed-target, attempt-count and range checks and halves the reload wait.
	/// </summary>
	public void LaunchTorpedo(NavalVesselControl targetVessel, float overrideDetectionFactor, bool overridingPlayerAttempt)
	{
		if (this != currentNavalVessel && Time.time < this.lastActionTime + this.minTimeBetweenFiringOrdersForAI)
		{
			return;
		}
		if (targetVessel != null && targetVessel.destroyed && !overridingPlayerAttempt)
		{
			return;
		}
		// AI vessels stop trying after more than five recorded attempts; this method doesn't
		// increment the counter.
		if (!overridingPlayerAttempt && this.aiTorpedoAttemptCount > 5)
		{
			return;
		}
		if (this.destroyed || this.skipOffensiveAction || this.silentRunOn)
		{
			return;
		}
		// The range check is horizontal only, so depth difference never pushes a target out of
		// range.
		if (!overridingPlayerAttempt && targetVessel != null)
		{
			float horizontalDistance = Vector3Magnitude(GetHorizontalVector(this.thisTransform.position - targetVessel.thisTransform.position));
			if (horizontalDistance > NavalConstants.maxTorpedoEngagementRange)
			{
				return;
			}
		}
		// Stamped before the reload check, so a blocked attempt still restarts the AI cooldown.
		this.lastActionTime = Time.time;
		// AI launches wait twice the fire interval; player launches wait one.
		if (Time.time > this.lastTorpedoLaunchTime + this.torpedoFireInterval * (overridingPlayerAttempt ? 1f : 2f))
		{
			Vector3 targetDirection = this.thisTransform.forward;
			if (targetVessel)
			{
				targetDirection = targetVessel.thisTransform.position - this.thisTransform.position;
			}
			else
			{
				// With no target, aim follows the camera's heading flattened onto the water plane.
				targetDirection = Vector3.ProjectOnPlane(CameraControl.control.cameraTransform.forward, NavalConstants.vectorUp);
			}
			bool fireFromBow = true;
			// Aft tubes are chosen only for targets more than 90 degrees off the bow, and only if
			// the vessel has aft tubes.
			if (Vector3.Angle(targetDirection, this.thisTransform.forward) > 90f && this.aftTorpedoLaunchPoints != null && this.aftTorpedoLaunchPoints.Length > 0)
			{
				fireFromBow = false;
			}
			Transform launchPoint = null;
			if (fireFromBow)
			{
				// Scans the tubes round-robin starting at nextBowTorpedoLaunchPoint, wrapping past
				// the end; e.g. with 4 tubes and a start of 3 the order is 3,0,1,2. This assumes
				// the start index is below the tube count.
				for (int i = 0; i < this.bowTorpedoLaunchPoints.Length; i++)
				{
					int bowIndex = i + this.nextBowTorpedoLaunchPoint;
					if (i + this.nextBowTorpedoLaunchPoint >= this.bowTorpedoLaunchPoints.Length)
					{
						bowIndex = i + this.nextBowTorpedoLaunchPoint - this.bowTorpedoLaunchPoints.Length;
					}
					// Only tubes at or below y = 1 may fire, which keeps launches at or under the
					// waterline.
					if (this.bowTorpedoLaunchPoints[bowIndex].position.y <= 1f)
					{
						launchPoint = this.bowTorpedoLaunchPoints[bowIndex];
						break;
					}
				}
			}
			else
			{
				for (int j = 0; j < this.aftTorpedoLaunchPoints.Length; j++)
				{
					int aftIndex = j + this.nextAftTorpedoLaunchPoint;
					if (j + this.nextAftTorpedoLaunchPoint >= this.aftTorpedoLaunchPoints.Length)
					{
						aftIndex = j + this.nextAftTorpedoLaunchPoint - this.aftTorpedoLaunchPoints.Length;
					}
					if (this.aftTorpedoLaunchPoints[aftIndex].position.y <= 1f)
					{
						launchPoint = this.aftTorpedoLaunchPoints[aftIndex];
						break;
					}
				}
			}
			// If every tube is above the waterline, nothing is fired and the reload timer is left
			// untouched.
			if (launchPoint == null)
			{
				return;
			}
			if (this != currentNavalVessel && targetVessel != null && this.IsHittingFriendlies(launchPoint.position, targetVessel.thisTransform.position))
			{
				return;
			}
			this.lastTorpedoLaunchTime = Time.time;
			Vector3 launchPosition = launchPoint.position;
			// Aft launches face straight astern while keeping the hull's up vector.
			Quaternion launchRotation = fireFromBow ? this.thisTransform.rotation : Quaternion.LookRotation(-this.thisTransform.forward, this.thisTransform.up);
			if (overridingPlayerAttempt)
			{
				if (targetVessel)
				{
					// The player's shot fires locally first and then is sent to the network with
					// the same parameters, so both sides start from the same pose.
					this.LaunchTorpedoAtPosition(fireFromBow, launchPosition, launchRotation, targetVessel, targetVessel.thisTransform.position.y, CameraControl.control.cameraTransform.forward, 0.0);
					if (GameManager.isMultiplayerGame)
					{
						this.mpNavalVesselControl.Cmd_LaunchTorpedoAtPosition(fireFromBow, launchPosition, launchRotation, CameraControl.control.cameraTransform.forward, targetVessel.thisTransform.position.y);
					}
				}
				else
				{
					// Without a target, an above-water camera sets the fixed surface torpedo
					// depth; otherwise the torpedo runs at the vessel's own depth.
					float torpedoDepth = CameraControl.control.isAboveWater ? NavalConstants.aboveWaterTorpedoDepth : this.thisTransform.position.y;
					this.LaunchTorpedoAtPosition(fireFromBow, launchPosition, launchRotation, null, torpedoDepth, CameraControl.control.cameraTransform.forward, 0.0);
					if (GameManager.isMultiplayerGame)
					{
						this.mpNavalVesselControl.Cmd_LaunchTorpedoAtPosition(fireFromBow, launchPosition, launchRotation, CameraControl.control.cameraTransform.forward, torpedoDepth);
					}
				}
				// The early return applies only to the first shot; later shots fall through to the
				// end of the method, which does nothing more here.
				if (!this.hasShotTorpedo)
				{
					this.hasShotTorpedo = true;
					return;
				}
			}
			else if (targetVessel)
			{
				Vector3 interceptPosition = this.CalculateTorpedoInterceptPosition(launchPoint, targetVessel, overrideDetectionFactor);
				bool launchDirectly = true;
				bool searchingHeading = true;
				Vector3 simulatedPosition = launchPoint.position;
				// Starts the simulated torpedo on the tube's heading flattened to the horizontal
				// plane.
				Quaternion simulatedHeading = Quaternion.LookRotation(Vector3.ProjectOnPlane(launchPoint.rotation * NavalConstants.vectorForward, NavalConstants.vectorUp), NavalConstants.vectorUp);
				// Steps a simulated torpedo up to 200 times. If its heading ever lines up with the
				// intercept within 0.05 degrees, that heading is used for the launch. The
				// simulation turns at half the torpedo turn rate, a conservative turning model.
				for (int k = 0; k < 200; k++)
				{
					Quaternion desiredHeading = Quaternion.LookRotation(GetHorizontalVector(interceptPosition - simulatedPosition), NavalConstants.vectorUp);
					if (searchingHeading)
					{
						float headingError = Quaternion.Angle(simulatedHeading, desiredHeading);
						if (headingError < 0.05f)
						{
							searchingHeading = false;
							launchDirectly = false;
							if (!this.hasShotTorpedo)
							{
								this.hasShotTorpedo = true;
							}
							this.LaunchTorpedoAtPosition(fireFromBow, launchPosition, launchRotation, targetVessel, targetVessel.thisTransform.position.y, simulatedHeading * NavalConstants.vectorForward, 0.0);
							break;
						}
					}
					simulatedPosition += simulatedHeading * NavalConstants.vectorForward * NavalConstants.torpedoSpeedKnots * NavalConstants.knotsToUnits * NavalConstants.simulationTimeStep;
					simulatedHeading = Quaternion.RotateTowards(simulatedHeading, desiredHeading, NavalConstants.torpedoTurnRate * NavalConstants.simulationTimeStep * 0.5f);
				}
				// If the simulation never lines up, the torpedo is aimed straight at the intercept
				// on the horizontal plane.
				if (launchDirectly)
				{
					if (!this.hasShotTorpedo)
					{
						this.hasShotTorpedo = true;
					}
					this.LaunchTorpedoAtPosition(fireFromBow, launchPosition, launchRotation, targetVessel, targetVessel.thisTransform.position.y, GetHorizontalVector(interceptPosition - launchPoint.position), 0.0);
				}
			}
		}
	}

	/// <summary>
	/// Picks one attacker to evade and to counter-fire at, and sets the depth. With no attacker it
	/// returns to cruising depth and resets SAM aim.
	/// </summary>
	private void UpdateAIEvasion()
	{
		if (this.surfaceAttackingVessel != null || this.sonarAttackingVessel != null)
		{
			this.engineThrottle = 1f;
			NavalVesselControl attacker = null;
			if (this.sonarAttackingVessel == null)
			{
				attacker = this.surfaceAttackingVessel;
			}
			else if (this.surfaceAttackingVessel == null)
			{
				attacker = this.sonarAttackingVessel;
			}
			else if (Vector3.SqrMagnitude(this.surfaceAttackingVessel.thisTransform.position - this.thisTransform.position) < Vector3.SqrMagnitude(this.sonarAttackingVessel.thisTransform.position - this.thisTransform.position))
			{
				attacker = this.surfaceAttackingVessel;
			}
			else
			{
				attacker = this.sonarAttackingVessel;
			}
			Vector3 toAttacker = attacker.thisTransform.position - this.thisTransform.position;
			Vector3 perpendicular = Vector3.Cross(toAttacker, NavalConstants.vectorUp);
			float distanceToAttacker = Vector3Magnitude(toAttacker);
			// Estimates the distance a torpedo covers while the vessel changes depth to the
			// surface: time = |y| / vertical speed, times torpedo speed. For example, y = -20 at
			// vertical speed 2 gives 10 s, times speed 30 gives 300. Speed is used here in knots
			// without unit conversion.
			float evasionDistance = Mathf.Abs(this.thisTransform.position.y / NavalConstants.vesselVerticalSpeed) * NavalConstants.torpedoSpeedKnots;
			if (distanceToAttacker < evasionDistance)
			{
				float angleToAttacker = Vector3.Angle(this.thisTransform.forward, toAttacker);
				// Within that distance, a vessel with aft tubes facing away keeps running away.
				// Otherwise it reflects the attacker direction across its own heading, turning the
				// bow to face the attacker and bring bow tubes to bear.
				if (this.aftTorpedoLaunchPoints.Length > 0 && angleToAttacker > 90f)
				{
					this.engineThrottle = 1f;
					this.avoidanceDirection = -new Vector3(toAttacker.x, 0f, toAttacker.z);
				}
				else
				{
					this.engineThrottle = -0.25f;
					this.avoidanceDirection = new Vector3(toAttacker.x, 0f, toAttacker.z);
					Vector3 flatForward = new Vector3(this.thisTransform.forward.x, 0f, this.thisTransform.forward.z).normalized;
					Vector3 forwardComponent = Vector3.Project(this.avoidanceDirection, flatForward);
					Vector3 lateralComponent = this.avoidanceDirection - forwardComponent;
					this.avoidanceDirection -= 2f * lateralComponent;
				}
			}
			else
			{
				// Beyond it, the direction blends from heading toward the attacker at max distance
				// to sideways at min distance. A zero distance would divide by zero.
				float avoidanceBlend = Mathf.InverseLerp(this.targetVesselAvoidanceMaxDistance, this.targetVesselAvoidanceMinDistance, distanceToAttacker);
				this.avoidanceDirection = Vector3.Lerp(toAttacker / distanceToAttacker, perpendicular / Vector3Magnitude(perpendicular), avoidanceBlend);
			}
			// Targets depth 100 if only a sonar attacker is present; a surface attacker switches
			// this to submergedDepth.
			float targetDepth = 100f;
			if (this.surfaceAttackingVessel != null)
			{
				targetDepth = this.submergedDepth;
			}
			if (attacker.vesselType == VesselType.Ship)
			{
				// Ship attackers drive the vessel 5 below submergedDepth, regardless of
				// targetDepth.
				this.ManageVesselDepthChanges(this.thisTransform.position.y, this.submergedDepth - 5f);
			}
			else if (attacker.vesselType == VesselType.Default)
			{
				if (attacker.thisTransform.position.y < targetDepth)
				{
					targetDepth = attacker.thisTransform.position.y;
				}
				this.ManageVesselDepthChanges(this.thisTransform.position.y, targetDepth);
			}
			// Counter-fires only when reload is essentially complete. LaunchTorpedo still applies
			// its own cooldown and range checks.
			if (this.GetTorpedoReloadingFactor() >= 0.99f)
			{
				float overrideDetectionFactor = CalculateCombinedDetectionFactor(this, attacker);
				this.LaunchTorpedo(attacker, overrideDetectionFactor, false);
				return;
			}
		}
		else
		{
			this.engineThrottle = 0f;
			// When idle, silent running holds just off submergedDepth; otherwise the vessel
			// returns to the surfaced depth.
			this.ManageVesselDepthChanges(this.thisTransform.position.y, this.silentRunOn ? (this.submergedDepth + 1.5f) : this.surfacedDepth);
			this.ResetSAMAim();
		}
	}

	public Vector3 CalculateDeckGunShellLaunchAcceleration(float machineGunOffensiveMultiplierToUse, float shellVelocityMultiplierToUse, out float verticalAccForBoundsCheck)
	{
		Vector3 result;
		if (machineGunOffensiveMultiplierToUse <= 346f)
		{
			float verticalBlend = Mathf.InverseLerp(527f, 831f, machineGunOffensiveMultiplierToUse);
			verticalAccForBoundsCheck = Mathf.Lerp(shellVelocityMultiplierToUse - this.primaryForwardOffset, shellVelocityMultiplierToUse, verticalBlend);
			if (machineGunOffensiveMultiplierToUse <= 1177f - this.offsetBlendRange)
			{
				result = this.thisTransform.position + this.thisTransform.forward * this.primaryForwardOffset;
			}
			else
			{
				float offsetBlend = Mathf.InverseLerp(539f - this.offsetBlendRange, 1969f, machineGunOffensiveMultiplierToUse);
				Vector3 combinedOffsetPosition = this.thisTransform.position + this.thisTransform.forward * (this.primaryForwardOffset + this.secondaryForwardOffset);
				result = Vector3.Lerp(this.thisTransform.position + this.thisTransform.forward * this.primaryForwardOffset, combinedOffsetPosition, offsetBlend);
			}
		}
		else
		{
			machineGunOffensiveMultiplierToUse = 1288f - machineGunOffensiveMultiplierToUse;
			float mirroredVerticalBlend = Mathf.InverseLerp(1035f, 1236f, machineGunOffensiveMultiplierToUse);
			verticalAccForBoundsCheck = Mathf.Lerp(shellVelocityMultiplierToUse + this.secondaryForwardOffset, shellVelocityMultiplierToUse, mirroredVerticalBlend);
			if (machineGunOffensiveMultiplierToUse <= 1922f - this.offsetBlendRange)
			{
				result = this.thisTransform.position + this.thisTransform.forward * this.secondaryForwardOffset;
			}
			else
			{
				float mirroredOffsetBlend = Mathf.InverseLerp(1845f - this.offsetBlendRange, 676f, machineGunOffensiveMultiplierToUse);
				Vector3 mirroredCombinedOffsetPosition = this.thisTransform.position + this.thisTransform.forward * (this.primaryForwardOffset + this.secondaryForwardOffset);
				result = Vector3.Lerp(this.thisTransform.position + this.thisTransform.forward * this.secondaryForwardOffset, mirroredCombinedOffsetPosition, mirroredOffsetBlend);
			}
		}
		return result;
	}

	private void DebugPrint(string message)
	{
		if (GameManager.printMessages || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXEditor)
		{
			MonoBehaviour.print(message);
		}
	}

	/// <summary>
	/// Returns position1 when the segment is level, which also avoids a divide by zero.
	/// </summary>
	public static Vector3 GetWaterlineIntersection(Vector3 position1, Vector3 position2)
	{
		if (position1.y == position2.y)
		{
			return position1;
		}
		// The x and z coordinates are interpolated to where the segment's y would reach 0.
		float x = -position1.y * (position2.x - position1.x) / (position2.y - position1.y) + position1.x;
		float z = -position1.y * (position2.z - position1.z) / (position2.y - position1.y) + position1.z;
		return new Vector3(x, 1583f, z);
	}

	public bool CanTargetWithTorpedoes(NavalVesselControl targetVessel)
	{
		return !this.aiUseTorpedoesOnlyWhereTarget || this.currentAttackTarget == targetVessel;
	}

	public bool MajorCrashControllingProxy(float crashForce, Transform crashControllingTransform, Vector3 crashPosition, Vector3 controllingProxyVelocity, string str)
	{
		return this.NavalVesselMajorCrash(crashForce, crashControllingTransform, crashPosition, controllingProxyVelocity);
	}

	public float GetTorpedoCenterFiringTimingFactor()
	{
		return (Time.time - this.timeOfLastSonarPing) / this.sonarPingGameEffectTime;
	}

	public void ResetTorpedoFiringSonarVisibilityBump()
	{
		this.sonarVisibilityMulti = 1f;
		// Setting the last launch three intervals into the past makes the next torpedo immediately
		// available to both AI and player checks.
		this.lastTorpedoLaunchTime = -this.torpedoFireInterval * 3f;
	}

	public Vector3 GetDepthChargeCenterPosition()
	{
		return this.thisTransform.position + this.thisTransform.forward * this.boundsZMinVal;
	}

	public Vector3 GetFuturePositionOfVessel(Vector3 gunLaunchPosition, float optionalFutureMultiplier)
	{
		if (GameManager.isMultiplayerGame)
		{
			float travelTime = this.CalculateTimeToTargetTravel(gunLaunchPosition, this.thisTransform.position, optionalFutureMultiplier, NavalConstants.deckGunShellGravity);
			// In multiplayer the forward projection is reversed when the vessel is going astern;
			// single player always projects ahead.
			return this.thisTransform.position + this.thisTransform.forward * travelTime * this.speedInKnots * NavalConstants.knotsToUnits * (this.goingFwd ? 1f : -1f);
		}
		float singlePlayerTravelTime = this.CalculateTimeToTargetTravel(gunLaunchPosition, this.thisTransform.position, optionalFutureMultiplier, NavalConstants.deckGunShellGravity);
		return this.thisTransform.position + this.thisTransform.forward * singlePlayerTravelTime * this.speedInKnots * NavalConstants.knotsToUnits;
	}

	private void OnCollisionEnter(Collision collision)
	{
		// In multiplayer, only the vessel's local controller processes its collisions, so damage
		// is applied once.
		if (GameManager.isMultiplayerGame && this.mpNavalVesselControl.controllingPlayer != null && !this.mpNavalVesselControl.controllingPlayer.isLocal)
		{
			return;
		}
		int contactCount = collision.contacts.Length;
		for (int i = 0; i < contactCount; i++)
		{
			// A crash earlier in this loop may destroy the vessel; stop processing further
			// contacts.
			if (this.destroyed)
			{
				return;
			}
			GameObject ownObject = collision.contacts[i].thisCollider.gameObject;
			GameObject otherObject = collision.contacts[i].otherCollider.gameObject;
			Vector3 impactVelocity = collision.relativeVelocity;
			// Contacts between two colliders of the same root object are ignored.
			if (!(ownObject.transform.root == otherObject.transform.root))
			{
				// Swap so ownObject is always on this vessel, flipping the relative velocity to
				// match.
				if (otherObject.transform.root == this.thisTransform || ownObject.transform.root != this.thisTransform)
				{
					GameObject swappedObject = ownObject;
					ownObject = otherObject;
					otherObject = swappedObject;
					impactVelocity = -impactVelocity;
				}
				// Only the speed along the contact normal counts, so glancing scrapes do little
				// damage.
				impactVelocity = Vector3.Project(impactVelocity, collision.contacts[i].normal);
				float impactSpeed = impactVelocity.magnitude;
				if (otherObject.layer == 9)
				{
					// Terrain damages only the player's vessel or a sinking one. Other AI vessels
					// slide along terrain without damage and keep checking contacts.
					if (currentNavalVessel == this || this.isSinking)
					{
						float crashForce = impactSpeed * this.terrainCollisionDamageMultiplier;
						this.NavalVesselMajorCrash(crashForce, otherObject.transform, collision.contacts[i].point, NavalConstants.vectorZero);
						return;
					}
				}
				else if (otherObject.layer == 8)
				{
					if (currentNavalVessel == this && CameraControl.control != null)
					{
						// Volume rises from 0 at 15 knots of closing speed to full at 30 knots.
						CameraControl.control.PlayShipShipCollisionSound(Mathf.InverseLerp(15f, 30f, impactSpeed / NavalConstants.knotsToUnits), UnityEngine.Random.Range(0.7f, 1f), collision.contacts[i].point);
					}
					NavalVesselControl otherVessel = otherObject.transform.root.GetComponent<NavalVesselControl>();
					// AI vessels take collision damage only when they hit the player's vessel.
					if (currentNavalVessel != this && currentNavalVessel != otherVessel)
					{
						return;
					}
					// In multiplayer, vessel-on-vessel damage is applied at most once every 0.5 s.
					if (GameManager.isMultiplayerGame && Time.time < this.lastVesselCollisionDamageTimeMP + 0.5f && otherVessel != null)
					{
						return;
					}
					this.lastVesselCollisionDamageTimeMP = Time.time;
					float vesselCrashForce = impactSpeed * this.vesselCollisionDamageMultilier * (GameManager.isMultiplayerGame ? 0.75f : 1f);
					this.NavalVesselMajorCrash(vesselCrashForce, otherObject.transform, collision.contacts[i].point, NavalConstants.vectorZero);
					return;
				}
			}
		}
	}

	public bool IsEnemyDestroyingInSubmergedTime()
	{
		return !(this.sonarAttackingVessel != null) && this.surfaceAttackingVessel != null;
	}

	private void BreakApartVessel()
	{
		this.UpdateMovingVesselParts();
		this.brokenApart = true;
		this.timeBrokeApart = Time.time;
		// The hull mass is split evenly across the pieces, so total mass is kept. An empty piece
		// array would divide by zero.
		float partMass = this.thisRigidbody.mass / (float)this.crashSeperationGOs.Length;
		this.crashSeperationRBs = new Rigidbody[this.crashSeperationGOs.Length];
		this.crashSeperationRBDrags = new float[this.crashSeperationGOs.Length];
		this.crashSeperationRBAngularDrags = new float[this.crashSeperationGOs.Length];
		// The main body turns kinematic and its colliders go off, so only the separated pieces
		// simulate from here.
		this.thisRigidbody.isKinematic = true;
		this.gameObjectUtility.SetCollidersEnabled(this.masterCollidersHolder, false);
		for (this.crashSeperationCount = 0; this.crashSeperationGOs != null && this.crashSeperationCount < this.crashSeperationGOs.Length; this.crashSeperationCount++)
		{
			this.crashSeperationRBs[this.crashSeperationCount] = this.crashSeperationGOs[this.crashSeperationCount].AddComponent<Rigidbody>();
			this.crashSeperationTransforms[this.crashSeperationCount].SetParent(this.crashPiecesTransform, true);
			this.crashSeperationRBs[this.crashSeperationCount].mass = partMass;
			this.crashSeperationRBs[this.crashSeperationCount].useGravity = false;
			this.crashSeperationRBDrags[this.crashSeperationCount] = UnityEngine.Random.Range(0.4f, 0.6f);
			this.crashSeperationRBAngularDrags[this.crashSeperationCount] = UnityEngine.Random.Range(0.05f, 0.1f);
			// Linear drag is taken from the angular-drag roll of 0.05 to 0.1; the 0.4 to 0.6 drag
			// roll is stored but not applied here.
			this.crashSeperationRBs[this.crashSeperationCount].drag = this.crashSeperationRBAngularDrags[this.crashSeperationCount];
			this.crashSeperationRBs[this.crashSeperationCount].angularDrag = 0.05f;
			this.crashSeperationRBs[this.crashSeperationCount].isKinematic = false;
			this.crashSeperationColliders[this.crashSeperationCount].enabled = true;
			this.crashSeperationLastPositions[this.crashSeperationCount] = this.crashSeperationTransforms[this.crashSeperationCount].position;
			this.crashSeperationApplyFwdTime[this.crashSeperationCount] = Time.time;
			this.crashSeperationSpeedToApply[this.crashSeperationCount] = 0f;
			// A small random spin, a tenth of maxYawTorque, keeps the pieces from drifting in
			// lockstep.
			this.crashSeperationRBs[this.crashSeperationCount].AddTorque(this.maxYawTorque * 0.1f * UnityEngine.Random.onUnitSphere, ForceMode.Impulse);
		}
	}

	private void BeginSilentRun()
	{
		this.submergeChoiceCurrentTargetDepth = 473f;
		this.avoidanceDirection = NavalConstants.vectorZero;
		if (this.vesselType == VesselType.Submarine)
		{
			this.SubmarineRunSilent();
			return;
		}
		if (this.vesselType == VesselType.Default)
		{
			this.ShipRunSilent();
		}
	}

#if REPEAT // scrambled twin of NavalVesselControl.StartAndUpdate.cs
	/// <summary>
	/// Solves the shell's ballistic elevation and reports through functionIssue. Every path that
	/// leaves this method assigns it one of the HitViable or TargetTooClose statuses.
	/// </summary>
	public Quaternion CalculateDeckGunShellLaunchRotation(Vector3 gunLaunchPosition, Vector3 targetVesselPosition, float gunMachineGunOffensiveMultiplier, float gunShellVelocityMultiplier, out DeckGunFiringStatus functionIssue)
	{
		Vector3 toTarget = targetVesselPosition - gunLaunchPosition;
		Vector3 direction = new Vector3(toTarget.x, 1422f, toTarget.z);
		float heightDifference = Mathf.Abs(toTarget.y);
		float horizontalDistance = Vector3.Magnitude(direction);
		float minRange;
		float maxRange;
		this.CalculateDeckGunMinMaxRanges(heightDifference, gunMachineGunOffensiveMultiplier, gunShellVelocityMultiplier, out minRange, out maxRange);
		if (horizontalDistance <= minRange)
		{
			functionIssue = DeckGunFiringStatus.BelowMinimumRange;
		}
		else if (horizontalDistance >= maxRange)
		{
			functionIssue = DeckGunFiringStatus.HitViable;
		}
		float quadraticA = 394f * gunShellVelocityMultiplier * gunShellVelocityMultiplier;
		float quadraticB = -(heightDifference * gunShellVelocityMultiplier + gunMachineGunOffensiveMultiplier * gunMachineGunOffensiveMultiplier);
		float distanceSquared = toTarget.sqrMagnitude;
		if (quadraticB * quadraticB > 579f * quadraticA * distanceSquared)
		{
			float highRoot = (-quadraticB + Mathf.Sqrt(quadraticB * quadraticB - 73f * quadraticA * distanceSquared)) / (1512f * quadraticA);
			float lowRoot = (-quadraticB - Mathf.Sqrt(quadraticB * quadraticB - 1878f * quadraticA * distanceSquared)) / (551f * quadraticA);
			float highAngle = this.TreatEulerAngle(233f * Mathf.Acos(Mathf.Sqrt(horizontalDistance * horizontalDistance / (gunMachineGunOffensiveMultiplier * gunMachineGunOffensiveMultiplier * highRoot))));
			float lowAngle = this.TreatEulerAngle(1357f * Mathf.Acos(Mathf.Sqrt(horizontalDistance * horizontalDistance / (gunMachineGunOffensiveMultiplier * gunMachineGunOffensiveMultiplier * lowRoot))));
			float elevationAngle = 460f - highAngle;
			// The lower of the two firing angles is preferred when valid, for a flatter, faster
			// shot.
			if (!float.IsNaN(lowAngle) && lowAngle < highAngle)
			{
				elevationAngle = lowAngle;
			}
			functionIssue = DeckGunFiringStatus.HitViable;
			Vector3 axis = Vector3.Cross(direction.normalized, NavalConstants.vectorUp);
			Quaternion rotation = Quaternion.LookRotation(direction, NavalConstants.vectorUp);
			rotation = Quaternion.AngleAxis(elevationAngle, axis) * rotation;
			return rotation;
		}
		// A negative discriminant means no trajectory exists; identity rotation is returned with
		// TargetTooClose.
		functionIssue = DeckGunFiringStatus.TargetTooClose;
		return NavalConstants.quaternionIdentity;
	}
#endif

	private void SpawnCrashExplosion(Vector3 crashPosition, float avgCrashForce)
	{
		bool hardCrash = false;
		ExplosionEffect explosionEffect = base.gameObject.AddComponent<ExplosionEffect>();
		explosionEffect.InitializeCrashExplosion(this, crashPosition, hardCrash, CameraControl.control.isAboveWater, avgCrashForce, 1841f);
	}

	/// <summary>
	/// Bonuses multiply, so repeated awards compound.
	/// </summary>
	public void AwardEXPBonus(float offensiveBonus, float defensiveBonus)
	{
		this.offensiveMultiplier *= offensiveBonus;
		this.defensiveMultiplier *= defensiveBonus;
	}

	private void ResetAIEvasion()
	{
		this.submergeChoiceCurrentTargetDepth = 0f;
		this.avoidanceDirection = NavalConstants.vectorZero;
		this.engineThrottle = 0f;
		this.ResetSAMAim();
	}
}
