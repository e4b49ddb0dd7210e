/*
 * Drives a naval vessel's rigidbody each physics step: terrain probing limits the value that
 * scales engine force, then thrust, ballast weight, depth-based buoyancy, speed-scaled drag, yaw
 * torque and PID-controlled pitch torque are applied in that order. Several results are kept in
 * fields (pitch and roll angles, speed, local angular velocity, cached drag factor) for the next
 * step and for other members. The remaining methods pick the nearest attacker for the camera, hand
 * the camera over to this vessel, update health from multiplayer data, normalise angles and
 * predict a lead aim point with accuracy-based random spread.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class NavalVesselControl : MonoBehaviour
{   
    /// <summary>
    /// Every force and torque here is added once per call, so it must run once per physics step;
    /// with a zero delta time nothing is applied and the stored angles are left unchanged.
    /// </summary>
    private void UpdateVesselPhysics()
	{	
		// Prevent computing physics if World timeScale equals 0
        if (Time.deltaTime == 0)
			return;
		
		// Get and store Current Euler pitch Angle (ignore roll and yaw)
		Vector3 projectedForward = Vector3.ProjectOnPlane(thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI);
		// Vector3.Angle is never negative; the sign is fixed further down, once the yaw torque has
		// already used the field.
		currentPitchAngle = Vector3.Angle(thisTransform.forward, projectedForward);

        // Get if vessel is near terrain
        int terrainCollisions = 0;
		// The two hull ends, half a length ahead of and behind the pivot, form the capsule axis
		// and also serve as ray origins.
		Vector3 pitchForwardPoint = thisTransform.position + thisTransform.forward * 0.5f * vesselLength;
		Vector3 pitchBackPoint = thisTransform.position - thisTransform.forward * 0.5f * vesselLength;
		bool undersideCollision = false;
		bool frontUnderCollision = false;
		bool backUnderCollision = false;
		bool leftUnderCollision = false;
		bool rightUnderCollision = false;

		// A sinking wreck with health below 1 triggers a major crash when a capsule one draught
		// plus 2 units wide touches the terrain layer.
		if (isSinking && !destroyed && Physics.CheckCapsule(pitchForwardPoint, pitchBackPoint, vesselDraught + 2f, ONHIHDEFEDL.ELEGGLBLJCG) && currentHealth < 1)
		{
			NavalVesselMajorCrash(10f, TerrainManager.manager.thisTransform, thisTransform.position, ONHIHDEFEDL.ADNIDKGMIJB);
		}

		// Terrain rays are cast only while above submergedDepth, pitched over 1.5 degrees and
		// already near terrain; otherwise terrainCollisions stays 0 and all flags stay false.
		if (thisTransform.position.y > submergedDepth && Mathf.Abs(currentPitchAngle) > 1.5f && Physics.CheckCapsule(pitchForwardPoint, pitchBackPoint, vesselDraught +1f, ONHIHDEFEDL.ELEGGLBLJCG))
		{
			Vector3 bcPoint = thisTransform.position;
			Vector3 fPoint = thisTransform.position + thisTransform.forward * 0.25f * vesselLength;
			Vector3 bPoint = thisTransform.position - thisTransform.forward * 0.25f * vesselLength;

			// Five rays point along the hull's down axis, each one draught plus 1 long; each hit
			// adds one to terrainCollisions.
			Vector3 rayParams = -thisTransform.up;
			float lParams = vesselDraught +1f;

			if (Physics.Raycast(bcPoint, rayParams, lParams, ONHIHDEFEDL.ELEGGLBLJCG))
			{	
				undersideCollision = true;
				terrainCollisions++;
			}
			if (Physics.Raycast(fPoint, rayParams, lParams, ONHIHDEFEDL.ELEGGLBLJCG))
			{
				terrainCollisions++;
				frontUnderCollision = true;
			}
			if (Physics.Raycast(bPoint, rayParams, lParams, ONHIHDEFEDL.ELEGGLBLJCG))
			{	
				terrainCollisions++;
				// The rear quarter point sets leftUnderCollision, the bow end sets
				// backUnderCollision and the stern end sets rightUnderCollision, and the clamps
				// below use these flags as set here.
				leftUnderCollision = true;
			}
			if (Physics.Raycast(pitchForwardPoint, rayParams, lParams, ONHIHDEFEDL.ELEGGLBLJCG))
			{
				terrainCollisions++;
				backUnderCollision = true;
			}
			if (Physics.Raycast(pitchBackPoint, rayParams, lParams, ONHIHDEFEDL.ELEGGLBLJCG))
			{
				terrainCollisions++;
				rightUnderCollision = true;
			}

		}

		if (!destroyed)
		{
			// For the currently selected vessel the value is only clamped, so it can still be
			// chosen within the allowed side; for other vessels it is overwritten with the limit.
			if (currentNavalVessel == this)
			{
				if (terrainCollisions == 1) 
				{
					if (backUnderCollision || frontUnderCollision)
					{	
						// With one hit at the bow or rear quarter the value may only be between
						// -0.25 and 0, so no force along the forward axis is applied.
						DNCGGPEDBHA = Mathf.Clamp(DNCGGPEDBHA, -0.25f, 0f);
					}
					else if (leftUnderCollision || rightUnderCollision)
					{
						DNCGGPEDBHA = Mathf.Clamp(DNCGGPEDBHA, 0f, 1f);
					}
					else
					{
						DNCGGPEDBHA = Mathf.Clamp(DNCGGPEDBHA, -0.25f, 1f);
					}
				}
				else if (terrainCollisions == 2) 
				{
					if (backUnderCollision && frontUnderCollision || undersideCollision&&frontUnderCollision || backUnderCollision && undersideCollision)
					{	
						DNCGGPEDBHA = Mathf.Clamp(DNCGGPEDBHA, -0.25f, 0f);
					}
					else if (leftUnderCollision && rightUnderCollision || undersideCollision&&leftUnderCollision || rightUnderCollision && undersideCollision)
					{
						DNCGGPEDBHA = Mathf.Clamp(DNCGGPEDBHA, 0f, 1f);
					}
					else
					{
						DNCGGPEDBHA = Mathf.Clamp(DNCGGPEDBHA, -0.25f, 1f);
					}
				}
				else
				{
					// Three or more hits, or none, leave the normal range of -0.25 to 1.
					DNCGGPEDBHA = Mathf.Clamp(DNCGGPEDBHA, -0.25f, 1f);
				}
			}
			else 
			{
				if (terrainCollisions == 1) 
				{
					if (backUnderCollision || frontUnderCollision)
					{	
						DNCGGPEDBHA = -0.25f;
					}
					else if (leftUnderCollision || rightUnderCollision)
					{
						DNCGGPEDBHA = 1f;
					}
				}
				else if (terrainCollisions == 2)
				{
					if (backUnderCollision && frontUnderCollision || undersideCollision&&frontUnderCollision || backUnderCollision && undersideCollision)
					{	
						DNCGGPEDBHA = -0.25f;
					}
					else if (leftUnderCollision && rightUnderCollision || undersideCollision&&leftUnderCollision || rightUnderCollision && undersideCollision)
					{
						DNCGGPEDBHA = 1f;
					}
				}
			}

			

			// Apply engine thrust according to the current throttle value
			if (DNCGGPEDBHA >= 0)
			{
				if (vesselType == OJNJNFBFCAD.Ship)
				{
					// Force is added only while speedInKnots is below the maximum scaled by the
					// value, so at 0.5 a ship with a 20 knot maximum stops being pushed at 10
					// knots.
					if (speedInKnots < maxSpeedSurfaced * Mathf.Abs(DNCGGPEDBHA))
						thisRigidbody.AddForce(GetHorizontalVector(thisTransform.forward) * maxEngineThrust * DNCGGPEDBHA, ForceMode.Force);
				}
				else
				{
					// Find submarine max speed according to it's current transform y depth
					float currentMaxSpeed = maxSpeedSurfaced;

					if (thisTransform.position.y > surfacedDepth)
					{
						// Rising above surfacedDepth lifts the cap by up to 10 knots over one
						// vesselHeight; with surfacedDepth 0, height 10 and y 5 the cap is
						// maxSpeedSurfaced plus 5.
						currentMaxSpeed = Mathf.Lerp(maxSpeedSurfaced, maxSpeedSurfaced + 10f, Mathf.InverseLerp(surfacedDepth, surfacedDepth + vesselHeight, thisTransform.position.y));
					}
					else
					{
						currentMaxSpeed = Mathf.Lerp(maxSpeedSubmerged, maxSpeedSurfaced, Mathf.InverseLerp(submergedDepth, surfacedDepth, thisTransform.position.y));
					}

					if (speedInKnots < currentMaxSpeed * Mathf.Abs(DNCGGPEDBHA))
						thisRigidbody.AddForce(GetHorizontalVector(thisTransform.forward) * maxEngineThrust * DNCGGPEDBHA, ForceMode.Force);
				}
			}
			else
			{
				// Boost reverse thrust when grounded near the surface
				float reverseThrustMultiplier = 1f;
				
				// Reverse force is multiplied by 5 when a ray hit terrain, the value is below
				// -0.125, surfaceVisibility exceeds 0.1 and forward is within 85 degrees of
				// ONHIHDEFEDL.FOHHJLDAPOI.
				if (terrainCollisions > 0 && DNCGGPEDBHA < -0.125f && surfaceVisibility > 0.1f && Vector3.Angle(thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI) < 85f)
				{
					reverseThrustMultiplier = 5f;
				}
				
				thisRigidbody.AddForce(GetHorizontalVector(thisTransform.forward) * maxEngineThrust * DNCGGPEDBHA * reverseThrustMultiplier, ForceMode.Force);
			}
		}
		
		// Apply bouyancy and ballast tank control
		if (vesselType == OJNJNFBFCAD.Submarine)
		{
			// Occupancy moves toward 100 times one minus bouyantInput at ballastTankSpeed per
			// second; bouyantInput 0.25 gives a target of 75 percent.
			ballastTanksOccupancyPercentage = Mathf.MoveTowards(ballastTanksOccupancyPercentage, 100 * (1 - bouyantInput), Time.deltaTime * ballastTankSpeed);
			// Physics.gravity.y is negative, so the fixed mass term plus the filled ballast volume
			// pulls against ONHIHDEFEDL.FOHHJLDAPOI.
			thisRigidbody.AddForce(ONHIHDEFEDL.FOHHJLDAPOI * Physics.gravity.y * (JIMGBAOKKGA + ballastTanksOccupancyPercentage * 0.01f * ballastTanksVolume * ONHIHDEFEDL.IDOMCJNMDOL));
		}
		else if (vesselType == OJNJNFBFCAD.Ship)
		{
			thisRigidbody.AddForce(ONHIHDEFEDL.FOHHJLDAPOI * Physics.gravity.y * JIMGBAOKKGA);
		}
		
		// Find submarine and ship input values
		float bouancyInputValue = 0;
		float bouyantForce = 0;
		float maxSpeed = 0;

		
		if (vesselType == OJNJNFBFCAD.Submarine) 
		{
			if (thisTransform.position.y > surfacedDepth)
			{
				// Above surfacedDepth buoyancy fades from displacementSurfaced to zero over one
				// vesselHeight, so a hull lifted that far gets no lift.
				bouancyInputValue = Mathf.InverseLerp(surfacedDepth, surfacedDepth + vesselHeight, thisTransform.position.y);
				bouyantForce = Physics.gravity.y * Mathf.Lerp(displacementSurfaced, 0, bouancyInputValue);
				maxSpeed = Mathf.Lerp(maxSpeedSurfaced, maxSpeedSurfaced + 10, bouancyInputValue);
			}
			else
			{
				// Between submergedDepth and surfacedDepth displacement blends linearly; halfway
				// down it is the mean of the submerged and surfaced values.
				bouancyInputValue = Mathf.InverseLerp(submergedDepth, surfacedDepth, thisTransform.position.y);
				bouyantForce = Physics.gravity.y * Mathf.Lerp(displacementSubmerged, displacementSurfaced, bouancyInputValue);
				maxSpeed = Mathf.Lerp(maxSpeedSubmerged, maxSpeedSurfaced, bouancyInputValue);
			}
		}
		else if (vesselType == OJNJNFBFCAD.Ship)
		{
			maxSpeed = maxSpeedSurfaced;

			if (thisTransform.position.y > surfacedDepth)
			{
				bouancyInputValue = Mathf.InverseLerp(surfacedDepth, surfacedDepth + vesselHeight, thisTransform.position.y);
				bouyantForce = Physics.gravity.y * Mathf.Lerp(displacementSurfaced, 0, bouancyInputValue);
			}
			else
			{
				if (thisTransform.position.y > submergedDepth)
				{
					bouancyInputValue = Mathf.InverseLerp(submergedDepth, surfacedDepth, thisTransform.position.y);
					bouyantForce = Physics.gravity.y * Mathf.Lerp(displacementSubmerged, displacementSurfaced, bouancyInputValue);
				}
				else
				{
					// A ship below submergedDepth keeps losing displacement toward
					// displacementFlooded as it nears floodedDepth.
					bouancyInputValue = Mathf.InverseLerp(submergedDepth, floodedDepth, thisTransform.position.y);
					bouyantForce = Physics.gravity.y * Mathf.Lerp(displacementSubmerged, displacementFlooded, bouancyInputValue);
				}
			}
		}

		float bouyancyForceMultiplier = 1.0f;
		// Half the length times the sine of pitch is how far a hull end rises; length 100 at 30
		// degrees gives 25.
		float boatPitchLength = vesselLength * 0.50f * Mathf.Sin(Mathf.Deg2Rad * currentPitchAngle);
		float localYPosition = thisTransform.position.y - surfacedDepth;

		if (vesselType == OJNJNFBFCAD.Submarine)
		{
			if (localYPosition > 0)
			{
				// With length 100, pitch lift 25 and the pivot 5 above surfacedDepth,
				// InverseLerp(50, 0, 20) gives 0.6; a level hull gets a negative argument, clamped
				// to full force.
				bouyancyForceMultiplier = Mathf.InverseLerp((vesselLength * 0.5f), 0, boatPitchLength- localYPosition);
			}

		}
		else if (vesselType == OJNJNFBFCAD.Ship)
		{
			bouyancyForceMultiplier = 1;
		}	

		currentRollAngle = Vector3.Angle(thisTransform.right, Vector3.ProjectOnPlane(thisTransform.right, ONHIHDEFEDL.FOHHJLDAPOI));

		// The absolute value keeps buoyancy along ONHIHDEFEDL.FOHHJLDAPOI, and applying it at the
		// centre of mass plus centerOfBouyancyOffset lets that offset produce a torque on the
		// hull.
		thisRigidbody.AddForceAtPosition(ONHIHDEFEDL.FOHHJLDAPOI * Mathf.Abs(bouyantForce * ONHIHDEFEDL.IDOMCJNMDOL) * bouyancyForceMultiplier, thisTransform.TransformPoint(thisRigidbody.centerOfMass + centerOfBouyancyOffset));
		
		// Apply appropriate drag to Rigidbody, scaling with speed
		if (LEPFNJAKJMP != maxSpeed && maxSpeed != 0 && !float.IsNaN(maxSpeed)) 
		{
			LEPFNJAKJMP = maxSpeed;
			// Drag grows with speed squared, so at maxSpeed times ONHIHDEFEDL.OCEBCCNEOBH it
			// equals maxEngineThrust and the forward forces balance.
			ENEKBGNAOHH = maxEngineThrust / Mathf.Pow(maxSpeed * ONHIHDEFEDL.OCEBCCNEOBH, 2);
		}

		DHJFDJKBGDG = thisRigidbody.velocity.magnitude;
		Vector3 forwardProjected = Vector3.Project(thisRigidbody.velocity, thisTransform.forward);
		float absoluteForwardVelocity = forwardProjected.magnitude;
		float gameSpeedInput = Mathf.Clamp01(speedInKnots / maxSpeedSurfaced);

		if (vesselType == OJNJNFBFCAD.Submarine)
		{
			gameSpeedInput = Mathf.Clamp01(absoluteForwardVelocity / (maxSpeedSubmerged * ONHIHDEFEDL.OCEBCCNEOBH));
		}
		
		float angleBetweenVelocityAndForward = Vector3.Angle(thisRigidbody.velocity, thisTransform.forward);
		
		// Make sure Drag calc works if boat is going in reverse
		if (Vector3.Angle(forwardProjected, thisTransform.forward) > 90) 
		{
			// A negative forward speed together with Mathf.Sign below keeps the forward drag
			// opposing motion when going astern.
			absoluteForwardVelocity = -absoluteForwardVelocity;
		}
		if (angleBetweenVelocityAndForward > 90) 
		{
			// Folding angles past 90 degrees makes sideways drag the same for bow-first and
			// stern-first motion.
			angleBetweenVelocityAndForward = 180 - angleBetweenVelocityAndForward;
		}

		thisRigidbody.AddForce(-thisTransform.forward * ENEKBGNAOHH * absoluteForwardVelocity * absoluteForwardVelocity * Mathf.Sign(absoluteForwardVelocity));
		Vector3 dragVector = -thisRigidbody.velocity * DHJFDJKBGDG * dragCoefficient * dragCurve.Evaluate(angleBetweenVelocityAndForward / 90.0f);
		// The forward component is removed because forward drag is already applied separately.
		dragVector -= Vector3.Project(dragVector, thisTransform.forward);
		
		if (thisTransform.position.y > 0)
		{
			// Above y 0 the vertical part of the side drag fades to zero at half the vessel
			// height.
			dragVector = new Vector3(dragVector.x, dragVector.y * Mathf.InverseLerp(vesselHeight / 2.0f, 0.0f, thisTransform.position.y), dragVector.z);
		}
		thisRigidbody.AddForce(dragVector);
	
		// Store local angular velocity
		localAngularVelocity = thisTransform.InverseTransformDirection(thisRigidbody.angularVelocity);

		// Invert yaw input when the vessel moves backwards
		float yawInputMultiplier = 1f;
		if (Vector3.Angle(thisRigidbody.velocity, thisTransform.forward) > 90f)
		{
			yawInputMultiplier = -1f;
		}

		// When MAMJMADLAHG is set and the vessel moves backwards, the steering speed factor is
		// kept at 0.5 or more.
		if (MAMJMADLAHG && yawInputMultiplier == -1f)
		{
			gameSpeedInput = Mathf.Clamp(gameSpeedInput, 0.5f, 1.0f);
		}

		// Yaw input scaled by normalized speed
		if (Mathf.Abs(localAngularVelocity.y) < maxYawAngularVelocity * gameSpeedInput)
		{
			if (vesselType == OJNJNFBFCAD.Submarine)
			{
				thisRigidbody.AddTorque(thisTransform.up * EOHHFFKDLOH * maxYawTorque * gameSpeedInput * gameSpeedInput * yawInputMultiplier);
			}
			else if (vesselType == OJNJNFBFCAD.Ship)
			{
				thisRigidbody.AddTorque(thisTransform.up * EOHHFFKDLOH * maxYawTorque * gameSpeedInput * gameSpeedInput * yawInputMultiplier);
			}
		}
		
		// The sign is taken from which way the cross product of forward and its level projection
		// points relative to the hull's right axis.
		if (!float.IsNaN(currentPitchAngle) && Vector3.Angle(thisTransform.right, Vector3.Cross(thisTransform.forward, projectedForward)) < 90f)
		{
			currentPitchAngle = -currentPitchAngle;
		}
		float pitchInputValue = 0f;
		
		if (vesselType == OJNJNFBFCAD.Submarine)
		{
			// The target pitch scales with the HFILNCEPKFB input, reaches full size at 80 percent
			// of the speed factor and is 1.5 times larger when silentRunOn is set.
			pitchInputValue = maxPitchAngle * HFILNCEPKFB * Mathf.Clamp01(gameSpeedInput * 1.25f) * (silentRunOn? 1.5f : 1); 
			
			if (thisTransform.position.y > submergedDepth)
			{
				// Halfway between submergedDepth and surfacedDepth the target is halved; it never
				// drops below a quarter of the full value.
				float valueBasedOnY = 1f - Mathf.InverseLerp(submergedDepth, surfacedDepth, thisTransform.position.y);
				valueBasedOnY = Mathf.Clamp(valueBasedOnY, 0.25f, 1f);
				pitchInputValue *= valueBasedOnY;
			}

			// Check for elevator collision with surface
			for (CFDNICFHGHL = 0; CFDNICFHGHL < elevatorCheckPoints.Length; ++CFDNICFHGHL)
			{
				// If any elevator check point is above y 0, the target becomes level so the PID
				// steers toward zero pitch.
				if (elevatorCheckPoints[CFDNICFHGHL].position.y > 0f)
				{
					pitchInputValue = 0f;
					break;
				}
			}
		}

		// The PID works on the error between target and current pitch, and its output is scaled by
		// maxPitchTorque about the hull's right axis.
		float pitchOutput = pitchPID.GetOutput(pitchInputValue - currentPitchAngle, Time.deltaTime);
		if(Mathf.Abs(pitchOutput) >0f)
		{
			thisRigidbody.AddTorque(thisTransform.right * pitchOutput * maxPitchTorque);
		}
	}
	
	
	public bool HasDetectedEnemy()
	{
		// True when either the sonar or the surface attacker reference is set.
		return sonarAttackingVessel != null || surfaceAttackingVessel != null;
	}
	
	public static float LONGIMEJKGB(Vector3 firstPoint, Vector3 secondPoint)
	{
		// If a SqrtHelper instance exists its CINOHDJIAAG result is returned; otherwise plain
		// Vector3.Distance between the two points.
		if(SqrtHelper.helper){
			return SqrtHelper.helper.CINOHDJIAAG(secondPoint, firstPoint);
		}
		else{
			return Vector3.Distance(secondPoint, firstPoint);
		}
	}
	

	private void UpdateCameraAttackStates() 
	{	
		// Store the direction from the nearest attacking vessel
		if (sonarAttackingVessel != null || surfaceAttackingVessel != null)
		{
			if (sonarAttackingVessel == null && surfaceAttackingVessel != null)
			{
				// ENGKFNDLANL always points from the attacker toward this vessel.
				ENGKFNDLANL = thisTransform.position - surfaceAttackingVessel.thisTransform.position;
			}
			else if (sonarAttackingVessel != null && surfaceAttackingVessel == null)
			{
				ENGKFNDLANL = thisTransform.position - sonarAttackingVessel.thisTransform.position;
			}
			else
			{
				// Pick the attacking vessel closest to this vessel
				NavalVesselControl normAttackingVessel = surfaceAttackingVessel;

				// With both attackers set, squared distances pick the nearer one, and ties go to
				// the surface attacker.
				if (Vector3.SqrMagnitude(sonarAttackingVessel.thisTransform.position - thisTransform.position) < Vector3.SqrMagnitude(surfaceAttackingVessel.thisTransform.position - thisTransform.position))
				{
					normAttackingVessel = sonarAttackingVessel;
				}

				ENGKFNDLANL = thisTransform.position - normAttackingVessel.thisTransform.position;
			}
			
			DNCGGPEDBHA = 1f;
		}
		else
		{
			// Without attackers the value is reset to 0 and LDLFPFINNBE runs.
			DNCGGPEDBHA = 0f;
			LDLFPFINNBE();
		}
	}

	public void ReduceActiveTorpedoCount()
	{
		// The counter is never decremented below zero.
		if (AEMLFFLAHOM > 0)
		{
			AEMLFFLAHOM --;
		}
	}

	public void LinkWithCamera()
	{	
		// Use the outline indicator if the player's vessel is a submarine
		if (vesselType == OJNJNFBFCAD.Submarine && allegiance == PCPLKABOGCJ.PlayerAllegiance)
		{
			// Only a player submarine switches its indicator material and sets OHHJAHIJLBA.
			underWaterSubmarineIndicator.material = CameraControl.control.submarineEnemyOutline;
			OHHJAHIJLBA = true;
		}
		// Camera parameters are set first, then UI and KBJKMBFAKGL, and the camera reset runs
		// last.
		CameraControl.control.UpdateCameraParameters(orbitCameraZOffset, orbitCameraYOffset, 
			orbitBaseOffSet, maxHeightOffset, thisTransform, scopePoint);
		GameManager.manager.UpdateUIElementsAsPerVessel(this);
		KBJKMBFAKGL();
		CameraControl.control.ResetCameraPostVesselChange();
	}

	public static Vector3 GetHorizontalVector(Vector3 vector)
	{
		// The result is not renormalised, so a tilted forward vector yields a shorter horizontal
		// force.
		return new Vector3(vector.x, 0f, vector.z);
	}

	private float ScaleBySoundSpeed(float value, Vector3 targetPoint)
	{
		// Multiplies value by a fixed factor; targetPoint does not affect the result.
		return 1481 * value;
	}

	public void UpdateHealthFromMultiplayerVessel(float health)
	{
		currentHealth = health;

		// PHMKOEPPCFL runs once health drops below zero while DJIJCOCBOMA is false.
		if (currentHealth < 0f && !DJIJCOCBOMA)
		{
			PHMKOEPPCFL();
		}
	}

	public bool ILDEANBOBDE()
	{
		return sonarAttackingVessel != null || surfaceAttackingVessel != null;
	}

	public static float TreatEulerAngle2(float angle)
	{	
		float treatedAngle = angle;

		// Clamp angle between 360
		if (Mathf.Abs(treatedAngle) > 360)
		{	
			// Angles larger than 360 in size are reduced with the sign kept; -370 becomes -10.
			treatedAngle = Mathf.Sign(treatedAngle) * (Mathf.Abs(treatedAngle) % 360);
		}

		if (treatedAngle > 360) 
		{	
			treatedAngle = treatedAngle - 360;
			treatedAngle = TreatEulerAngle2(treatedAngle);
		}
		else if (treatedAngle < 0)
		{	
			// Negative angles are shifted up and rechecked, so -10 becomes 350; results fall in 0
			// to 360, and 360 itself is kept.
			treatedAngle = treatedAngle + 360;
			treatedAngle = TreatEulerAngle2(treatedAngle);
		}

		return treatedAngle;
	}

	private Vector3 GetPredictedAimPoint(Vector3 origin, NavalVesselControl targetVessel, float projectileSpeed, float accuracy, float spreadForward, float spreadSideways, Vector3 aimOffset) 
	{
		float timeToTarget = PKCNODMFAKO(origin, targetVessel.thisTransform.position, projectileSpeed, ONHIHDEFEDL.JDCGBPFFOFF);
		Vector3 targetPosition = targetVessel.thisTransform.position;
        // The lead point moves the target along its forward axis by speed times flight time,
        // shortened to three quarters in multiplayer games.
        Vector3 closerThanEnemiesCenter = targetPosition + targetVessel.thisTransform.forward * timeToTarget * targetVessel.speedInKnots * ONHIHDEFEDL.OCEBCCNEOBH * (GameManager.isMultiplayerGame? 0.75f : 1);
		Quaternion rotationBasedOnVelocityDirection = targetVessel.thisTransform.rotation;

		// Spread grows as accuracy falls; with spreadForward 10 and accuracy 0.5 the forward
		// offset is drawn from -5 to 5, and accuracy 1 gives none.
		float translationMultiplier = Mathf.Lerp(0f, spreadForward * 2f, Mathf.Abs(1f - accuracy));
		float translationMultiplier2 = Mathf.Lerp(0f, spreadSideways * 2f, Mathf.Abs(1f - accuracy));
		float randomX = UnityEngine.Random.Range(0f, translationMultiplier) - translationMultiplier / 2f;
		float randomY = UnityEngine.Random.Range(0f, translationMultiplier2) - translationMultiplier2 / 2f;
		// aimOffset is added relative to the target position, and both random offsets follow the
		// target's rotation.
		Vector3 predictedPoint = (closerThanEnemiesCenter + (aimOffset - targetPosition)) + randomY * (rotationBasedOnVelocityDirection * ONHIHDEFEDL.HCBLEANPKHF) + (randomX * (rotationBasedOnVelocityDirection * Vector3.forward));
		// The aim point is flattened to y 0.
		predictedPoint = new Vector3(predictedPoint.x, 0f, predictedPoint.z);
		return predictedPoint;
	}
}
