/*
 * Drives a naval vessel's part animation, broken-apart sinking physics, threat response, detection
 * factors and weapon firing inside a Unity MonoBehaviour. UpdateSubmarineEvasion writes
 * DNCGGPEDBHA and ENGKFNDLANL, and AnimateVesselParts later reads DNCGGPEDBHA as the propeller
 * throttle. ResumeDefaultBehaviour zeroes EOHHFFKDLOH, which AnimateVesselParts scales into the
 * rudder angle. FixedUpdate, FireDepthCharges and AnimateVesselParts all use the field CFDNICFHGHL
 * as their loop counter, so none of those loops may call another method that loops on it. Deck gun
 * and depth charge firing throttle repeat shots with Time.time stamps kept in fields, and in
 * multiplayer they also pass data to mpNavalVesselControl.
 */
using UnityEngine;

public partial class NavalVesselControl : MonoBehaviour
{
	/// <summary>
	/// Returns a point on the hull's forward axis and, through resultValue, a value near baseValue.
	/// Both depend on which side of a bearing threshold the input falls. Mathf.InverseLerp clamps
	/// to 0..1, so bearings outside a blend range pin the result to one end of that range.
	/// </summary>
	public Vector3 GetPositionForBearing (float bearing, float baseValue, out float resultValue)
	{
		if (bearing <= 311f)
		{
			float startFactor = Mathf.InverseLerp (1127f, 1446f, bearing);
			resultValue = Mathf.Lerp (baseValue - HMPDNMDLPLC, baseValue, startFactor);
			// Up to this threshold, shifted by CBNCBOOLNIK, the point stays at forward *
			// HMPDNMDLPLC. Past it, the point blends toward forward * (HMPDNMDLPLC + CBBGFICPJMI).
			if (bearing <= 260f - CBNCBOOLNIK)
			{
				return thisTransform.position + (thisTransform.forward * HMPDNMDLPLC);
			}
			else
			{
				float blendFactor = Mathf.InverseLerp ((680f - CBNCBOOLNIK), 1592f, bearing);
				Vector3 blendTarget = thisTransform.position + (thisTransform.forward * (HMPDNMDLPLC + CBBGFICPJMI));
				return Vector3.Lerp (thisTransform.position + (thisTransform.forward * HMPDNMDLPLC), blendTarget, blendFactor);
			}
		}
		else
		{
			// The upper branch mirrors the bearing before applying the same kind of tests; for
			// example, a bearing of 400 becomes 664.
			bearing = 1064f - bearing;
			float endFactor = Mathf.InverseLerp (1401f, 1363f, bearing);
			resultValue = Mathf.Lerp (baseValue + CBBGFICPJMI, baseValue, endFactor);
			if (bearing <= ((415f - CBNCBOOLNIK)))
			{
				return thisTransform.position + (thisTransform.forward * CBBGFICPJMI);
			}
			else
			{
				float blendFactor = Mathf.InverseLerp ((1535f - CBNCBOOLNIK), 547f, bearing);
				Vector3 blendTarget = thisTransform.position + (thisTransform.forward * (HMPDNMDLPLC + CBBGFICPJMI));
				return Vector3.Lerp (thisTransform.position + (thisTransform.forward * CBBGFICPJMI), blendTarget, blendFactor);
			
			}	
		}
	}
	
	void UpdateSubmarineEvasion ()
	{
		// With at least one attacker set, DNCGGPEDBHA is set to 1, which AnimateVesselParts
		// multiplies by maxPropRotSpeed to get the full propeller target.
		if (sonarAttackingVessel != null || surfaceAttackingVessel != null)
		{
			DNCGGPEDBHA = 1f;
			NavalVesselControl attacker = null;
			if (sonarAttackingVessel == null)
			{
				attacker = surfaceAttackingVessel;
			}
			else if (surfaceAttackingVessel == null)
			{
				attacker = sonarAttackingVessel;
			}
			else
			{
				// When both attackers are set, the one whose squared distance is smaller is picked.
				// Squared distances avoid a square root and keep the same ordering.
				if (Vector3.SqrMagnitude (surfaceAttackingVessel.thisTransform.position - thisTransform.position) < Vector3.SqrMagnitude (sonarAttackingVessel.thisTransform.position - thisTransform.position))
				{
					attacker = surfaceAttackingVessel;
				}
				else
				{
					attacker = sonarAttackingVessel;
				}
			}
			
			// Vector pointing from the chosen attacker to this vessel; it is not normalized, so
			// its length is the separation.
			ENGKFNDLANL = thisTransform.position - attacker.thisTransform.position;
			
			// Starts at 100 and is replaced with submergedDepth only when a surface attacker
			// exists.
			float targetDepth = 100f;
			if (surfaceAttackingVessel != null)
			{
				targetDepth = submergedDepth;
			}
			
			if (attacker.vesselType == OJNJNFBFCAD.Ship)
			{
				// A ship attacker ignores targetDepth and always uses submergedDepth - 5.
				KHCOOEEHIAM (thisTransform.position.y, submergedDepth - 5f);
			}
			else if (attacker.vesselType == OJNJNFBFCAD.Submarine)
			{
				// Against a submarine the depth is pulled to 10 below the attacker if that is
				// lower. For example, an attacker at y = -60 with targetDepth 100 gives -70.
				if (attacker.thisTransform.position.y - 10f < targetDepth)
				{
					targetDepth = attacker.thisTransform.position.y - 10f;
				}
				KHCOOEEHIAM (thisTransform.position.y, targetDepth);
			}
		}
		else
		{
			// With no attacker the throttle drops to 0 and the requested depth returns to
			// submergedDepth before MMJPDFNJLEF runs.
			DNCGGPEDBHA = 0f;
			KHCOOEEHIAM (thisTransform.position.y, submergedDepth);
			MMJPDFNJLEF ();
		}
	}
	
	public static float CalculateSurfaceDetectionfactor (NavalVesselControl detector, NavalVesselControl target, float distance)
	{
		// Zero visibility returns 0 early. Without this, InverseLerp over a zero-length range
		// returns 0, and the factor would come out as 1.
		if (target.surfaceVisibility == 0f)
		{
			return 0f;
		}
		
		// The factor falls linearly with distance. With an effective range of 1000 and a distance
		// of 250, rangeFactor is 0.25 and the result is 0.75; at or beyond the range the result is
		// 0.
		float rangeFactor = Mathf.InverseLerp (0f, detector.surfaceDetectionRange * detector.surfaceDetectionMulti * target.surfaceVisibility * target.surfaceVisibilityMulti, distance);
		
		return 1f - rangeFactor;
	}
	
	public static float CalculateSurfaceDetectionfactor (NavalVesselControl detector, NavalVesselControl target)
	{
		// Distance comes from the difference of the two positions through GetHorizontalVector and
		// Vector3Magnitude, and the three-argument overload then does the scaling.
		float distance = Vector3Magnitude (GetHorizontalVector (detector.thisTransform.position - target.thisTransform.position));
		return CalculateSurfaceDetectionfactor (detector, target, distance);
	}
	
	void DrawEmissionGizmos ()
	{
		//Draw gizmos for propellers
		for (int index = 1; index < propellerEmissionPoints.Length; index+=1)
		{
			Gizmos.color = Color.red;
			Gizmos.DrawSphere (propellerEmissionPoints[index].position, propellerRadius);
		}
		
		//Draw gizmos for smoke textures
		for (int index = 0; index < smokePoints.Length; index++)
		{
			Gizmos.color = Color.black;
			// smokePointRadii is indexed in parallel with smokePoints, so it must be at least as
			// long.
			Gizmos.DrawSphere (smokePoints[index].position, smokePointRadii[index]);
		}
	}
	
	public static Vector3 GetHorizontalVector (Vector3 from, Vector3 to)
	{
		// Points from 'from' toward 'to'; swapping the arguments flips the direction.
		Vector3 result = to - from;
		result = new Vector3 (result.x, 0f, result.z);
		return result;
	}
	
	void FixedUpdate ()
	{
		// Each piece in NLGDGMFAOHK reads its matching entry in crashSeperationTransforms,
		// EGMAILLGMLK and FIOILEOIHKE, so those arrays must be at least as long.
		if (brokenApart)
		{
			for (CFDNICFHGHL = 0; ((NLGDGMFAOHK != null) && (CFDNICFHGHL < NLGDGMFAOHK.Length)); CFDNICFHGHL++)
			{
				if (crashSeperationTransforms[CFDNICFHGHL].position.y < 0f)
				{
					// Pieces below y = 0 get a factor from 0.075 at y ≤ -30 up to 0.15 at y = 0;
					// for example, y = -15 gives 0.1125.
					float sinkFactor = Mathf.Lerp (0.075f, 0.15f, Mathf.InverseLerp (-30f, 0f, (crashSeperationTransforms[CFDNICFHGHL].position.y)));
					
					// Multiplying by the piece's mass gives the same acceleration to light and
					// heavy pieces.
					NLGDGMFAOHK[CFDNICFHGHL].AddForce (ONHIHDEFEDL.FOHHJLDAPOI * Physics.gravity.y * NLGDGMFAOHK[CFDNICFHGHL].mass * sinkFactor);
					NLGDGMFAOHK[CFDNICFHGHL].drag = EGMAILLGMLK[CFDNICFHGHL];
				}
				else
				{
					// Above the waterline a fixed factor is used: 0.5 for fishing boats and 0.125
					// otherwise.
					if (isFishingBoat)
					{
						NLGDGMFAOHK[CFDNICFHGHL].AddForce (ONHIHDEFEDL.FOHHJLDAPOI * Physics.gravity.y * NLGDGMFAOHK[CFDNICFHGHL].mass * 0.5f);
					}
					else
					{
						NLGDGMFAOHK[CFDNICFHGHL].AddForce (ONHIHDEFEDL.FOHHJLDAPOI * Physics.gravity.y * NLGDGMFAOHK[CFDNICFHGHL].mass * 0.125f);
					}
					NLGDGMFAOHK[CFDNICFHGHL].drag = FIOILEOIHKE[CFDNICFHGHL];
				}
			}
		}
		else
		{
			DFKKPHFGJIE ();
		}
		
		// These unit conversions run on every physics step, whether or not the vessel has broken
		// apart.
		speedInKnots = DHJFDJKBGDG / ONHIHDEFEDL.OCEBCCNEOBH;
		depthInFeet = Mathf.Abs (thisRigidbody.position.y) / ONHIHDEFEDL.CBPLLMLOBBH;
	}
	
	public bool IsTargetInLineOfSight (Vector3 targetPosition)
	{
		// Casts from points half the vessel length ahead of and behind the centre against the
		// ONHIHDEFEDL.ELEGGLBLJCG layers. The target counts as visible if either line is clear,
		// and the stern cast only runs when the bow cast hits.
		if (!Physics.Linecast (thisTransform.position + (thisTransform.forward * vesselLength * 0.5f), targetPosition, ONHIHDEFEDL.ELEGGLBLJCG.value))
		{
			return true;
		}
		else if (!Physics.Linecast (thisTransform.position - (thisTransform.forward * vesselLength * 0.5f), targetPosition, ONHIHDEFEDL.ELEGGLBLJCG.value))
		{
			return true;
		}
		return false;
	}
	
	void ResumeDefaultBehaviour ()
	{
		// Zeroing this makes AnimateVesselParts turn the rudders back toward a zero angle.
		EOHHFFKDLOH = 0f;
		ENGKFNDLANL = ONHIHDEFEDL.ADNIDKGMIJB;
		
		if (vesselType == OJNJNFBFCAD.Ship)
		{
			MHPMEIADOIG ();
		}
		else if (vesselType == OJNJNFBFCAD.Submarine)
		{
			DLGPJNJLFHA ();
		}
	}
	
	public void SetForEscorting (NavalVesselControl escortedVessel)
	{
		IKLFCANCINA = true;
		IBJIFPNKOOA = escortedVessel;
		// The offset is stored in the escorted vessel's local space, so it turns with that vessel
		// when converted back later.
		JAPFBFHLHNA = escortedVessel.thisTransform.InverseTransformVector (thisTransform.position - escortedVessel.thisTransform.position);
	}
	
	public PNKHEOJPCBO GetShootingTypeForTargetPosition (Vector3 targetPosition)
	{
		Vector3 forwardDirection = GetHorizontalVector (thisTransform.forward);
		Vector3 targetDirection = GetHorizontalVector (targetPosition - thisTransform.position);

		// The comparison uses squared distance, so JAEKPCPOOAI must hold a squared range.
		if (targetDirection.sqrMagnitude > JAEKPCPOOAI)
		{
			return PNKHEOJPCBO.None;
		}
		
		// Vector3.Angle gives 0..180. For example, with rearDeckGunFiringAngle at 45, a target 20°
		// off the bow returns ForwardGunOnly.
		float angle = Vector3.Angle (forwardDirection, targetDirection);
		if (angle < rearDeckGunFiringAngle)
		{
			return PNKHEOJPCBO.ForwardGunOnly;
		}
		else if (angle > frontDeckGunFiringAngle)
		{
			return PNKHEOJPCBO.RearGunOnly;
		}
		return PNKHEOJPCBO.BothGuns;
	}
	
	public static float TreatEulerAngle (float angle)
	{
		float result = angle;
		// Wraps the angle into -180..180. For example, 725 reduces to 5, 270 becomes -90 and -200
		// becomes 160. After the modulo step the recursion needs at most one more shift, and 180
		// and -180 are left as they are.
		if (Mathf.Abs (result) > 360f)
		{
			result = Mathf.Sign (result) * (Mathf.Abs (result) % 360f);
		}
		
		if (result > 180f)
		{
			result -= 360f;
			result = TreatEulerAngle (result);
		}
		else if (result < -180f)
		{
			result += 360f;
			result = TreatEulerAngle (result);
		}
		return result;
	}
	
	public void FireDepthCharges ()
	{
		if (destroyed || skipOffensiveAction || isSinking)
		{
			return;
		}
		
		// Volleys are limited to one per depthChargeFireInterval since the last volley, whose time
		// is stored in JLABJIDFCBP after the loop.
		if (Time.time > JLABJIDFCBP + depthChargeFireInterval)
		{
			// Latched true on the first volley and never cleared here.
			if (!ILJMLMPKKLK)
			{
				ILJMLMPKKLK = true;
			}
			
			for (CFDNICFHGHL = 0; CFDNICFHGHL < depthChargeLaunchPoints.Length; CFDNICFHGHL++)
			{
				// One charge is launched at every launch point, inheriting the vessel's velocity.
				// In multiplayer the same position, rotation and velocity are also passed to
				// mpNavalVesselControl.
				LaunchDepthChargeAtPoint (depthChargeLaunchPoints[CFDNICFHGHL].position, depthChargeLaunchPoints[CFDNICFHGHL].rotation, thisRigidbody.velocity, 354d);
				if (GameManager.isMultiplayerGame)
				{
					mpNavalVesselControl.JAFKBCDHDIP (depthChargeLaunchPoints[CFDNICFHGHL].position, depthChargeLaunchPoints[CFDNICFHGHL].rotation, thisRigidbody.velocity);
				}
			}
			JLABJIDFCBP = Time.time;
		}
	}
	
	void AnimateVesselParts ()
	{
		//Animation stuff
		if (Time.deltaTime == 0f || Time.timeScale < 0.25f || !movingPartsHolder.activeInHierarchy || destroyed)
		{
			return;
		}
		
		if (vesselType == OJNJNFBFCAD.Submarine)
		{
			// IBIMKNLIBMP and NPIHHOAHMNH mark the current door. The doors before and after it
			// wrap around the array; for example, with 4 doors and current 3, previous is 2, next
			// is 0 and second-next is 1.
			int previousBowDoor = IBIMKNLIBMP - 1;
			int previousAftDoor = NPIHHOAHMNH - 1;
			
			if (previousBowDoor < 0)
			{
				previousBowDoor = bowTorpedoDoors.Length - 1;
			}
			if (previousAftDoor < 0)
			{
				previousAftDoor = aftTorpedoDoors.Length - 1;
			}
			
			int nextBowDoor = IBIMKNLIBMP + 1;
			int nextAftDoor = NPIHHOAHMNH + 1;
			
			int secondNextBowDoor = IBIMKNLIBMP + 2;
			int secondNextAftDoor = NPIHHOAHMNH + 2;
			
			if (nextBowDoor >= bowTorpedoDoors.Length)
			{
				nextBowDoor -= bowTorpedoDoors.Length;
			}
			if (nextAftDoor >= aftTorpedoDoors.Length)
			{
				nextAftDoor -= aftTorpedoDoors.Length;
			}
			
			if (secondNextBowDoor >= bowTorpedoDoors.Length)
			{
				secondNextBowDoor -= bowTorpedoDoors.Length;
			}
			if (secondNextAftDoor >= aftTorpedoDoors.Length)
			{
				secondNextAftDoor -= aftTorpedoDoors.Length;
			}
			
			for (CFDNICFHGHL = 0; ((bowTorpedoDoors != null) && (CFDNICFHGHL < bowTorpedoDoors.Length)); CFDNICFHGHL++)
			{
				// The current door and the two after it swing toward their rest rotation times
				// their swing. The previous door closes at a quarter of the speed, and every other
				// door closes at full speed.
				if ((CFDNICFHGHL == IBIMKNLIBMP) || (CFDNICFHGHL == nextBowDoor) || (CFDNICFHGHL == secondNextBowDoor))
				{
					bowTorpedoDoors[CFDNICFHGHL].localRotation = Quaternion.RotateTowards (bowTorpedoDoors[CFDNICFHGHL].localRotation, BBIGMAGMGCL[CFDNICFHGHL] * Quaternion.AngleAxis (bowTorpedoDoorSwings[CFDNICFHGHL], bowTorpedoDoorSwingAxii[CFDNICFHGHL]), Time.deltaTime * bowTorpedoDoorSpeed);
				}
				else if (CFDNICFHGHL == previousBowDoor)
				{
					bowTorpedoDoors[CFDNICFHGHL].localRotation = Quaternion.RotateTowards (bowTorpedoDoors[CFDNICFHGHL].localRotation, BBIGMAGMGCL[CFDNICFHGHL], Time.deltaTime * bowTorpedoDoorSpeed * 0.25f);
				}
				else
				{
					bowTorpedoDoors[CFDNICFHGHL].localRotation = Quaternion.RotateTowards (bowTorpedoDoors[CFDNICFHGHL].localRotation, BBIGMAGMGCL[CFDNICFHGHL], Time.deltaTime * bowTorpedoDoorSpeed);
				}
			}
			
			// The aft doors follow the same rule, using their own rest rotations in CJMNNHCKCEJ.
			for (CFDNICFHGHL = 0; ((aftTorpedoDoors != null) && (CFDNICFHGHL < aftTorpedoDoors.Length)); CFDNICFHGHL++)
			{
				if ((CFDNICFHGHL == NPIHHOAHMNH) || (CFDNICFHGHL == nextAftDoor) || (CFDNICFHGHL == secondNextAftDoor))
				{
					aftTorpedoDoors[CFDNICFHGHL].localRotation = Quaternion.RotateTowards (aftTorpedoDoors[CFDNICFHGHL].localRotation, CJMNNHCKCEJ[CFDNICFHGHL] * Quaternion.AngleAxis (aftTorpedoDoorSwings[CFDNICFHGHL], aftTorpedoDoorSwingAxii[CFDNICFHGHL]), Time.deltaTime * aftTorpedoDoorSpeed);
				}
				else if (CFDNICFHGHL == previousAftDoor)
				{
					aftTorpedoDoors[CFDNICFHGHL].localRotation = Quaternion.RotateTowards (aftTorpedoDoors[CFDNICFHGHL].localRotation, CJMNNHCKCEJ[CFDNICFHGHL], Time.deltaTime * aftTorpedoDoorSpeed * 0.25f);
				}
				else
				{
					aftTorpedoDoors[CFDNICFHGHL].localRotation = Quaternion.RotateTowards (aftTorpedoDoors[CFDNICFHGHL].localRotation, CJMNNHCKCEJ[CFDNICFHGHL], Time.deltaTime * aftTorpedoDoorSpeed);
				}
			}
		}
		else if (vesselType == OJNJNFBFCAD.Ship)
		{
			// Priority for the aim: in multiplayer, the owning side (MDEONCFKLLC) aims with the
			// camera and shares the direction through playerLookDirection while the other side
			// reads it. In single player, the player's vessel aims with the camera, others aim at
			// a surface attacker, and otherwise the guns face forward.
			Vector3 lookDirection = ONHIHDEFEDL.ADNIDKGMIJB;
			if (GameManager.isMultiplayerGame)
			{
				if (mpNavalVesselControl.GMKDIEEJJKP.MDEONCFKLLC)
				{
					lookDirection = Vector3.ProjectOnPlane (CameraControl.control.cameraTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI);
					mpNavalVesselControl.playerLookDirection = lookDirection;
				}
				else
				{
					lookDirection = mpNavalVesselControl.playerLookDirection;
				}
			}
			else if (currentNavalVessel == this)
			{
				lookDirection = Vector3.ProjectOnPlane (CameraControl.control.cameraTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI);
			}
			else if (surfaceAttackingVessel != null)
			{
				lookDirection = Vector3.ProjectOnPlane ((surfaceAttackingVessel.thisTransform.position - thisTransform.position), ONHIHDEFEDL.FOHHJLDAPOI);
			}
			else
			{
				lookDirection = thisTransform.forward;
			}
			
			// Atan2(x, z) gives a compass heading, 0 along +z and 90 along +x; subtracting the
			// hull yaw makes it local. For example, a heading of 100 on a hull at yaw 350 (-10)
			// gives 110.
			float gunAngle = TreatEulerAngle (Mathf.Atan2 (lookDirection.x, lookDirection.z) * Mathf.Rad2Deg);
			gunAngle = TreatEulerAngle (gunAngle - (TreatEulerAngle (thisTransform.eulerAngles.y)));
			if ((bowDeckGun != null) && (aftDeckGun != null))
			{
				bowDeckGun.localRotation = Quaternion.RotateTowards (bowDeckGun.localRotation, Quaternion.Euler (0f, gunAngle, 0f), Time.deltaTime * deckGunRotationSpeed);
				// The aft gun aims the opposite way; for example, 180 + 110 wraps to -70.
				aftDeckGun.localRotation = Quaternion.RotateTowards (aftDeckGun.localRotation, Quaternion.Euler (0f, TreatEulerAngle (180f + gunAngle), 0f), Time.deltaTime * deckGunRotationSpeed);
			}
		}
		
		// When this value is 2, the doors and guns still animate, but propellers, rudders and dive
		// planes do not.
		if (ENNGJFGLJOD == 2)
		{
			return;
		}
		
		float targetPropSpeed = DNCGGPEDBHA * maxPropRotSpeed;
		// Propeller speed eases toward its target at propAcceleration per second instead of
		// jumping, and Rotate then applies that speed as degrees per second.
		GKHBPLBAMNM = Mathf.MoveTowards (GKHBPLBAMNM, targetPropSpeed, propAcceleration * Time.deltaTime);
		float targetAngle = 0f;
		
		for (CFDNICFHGHL = 0; ((propellers != null) && (CFDNICFHGHL < propellers.Length)); CFDNICFHGHL++)
		{
			propellers[CFDNICFHGHL].Rotate (propRotAxis, GKHBPLBAMNM * Time.deltaTime, Space.Self);
		}
		
		targetAngle = EOHHFFKDLOH * maxRudderAngle;
		// A NaN target angle is caught in the loop condition and skips every rudder, so
		// Quaternion.Euler never receives NaN.
		for (CFDNICFHGHL = 0; ((rudders != null) && (CFDNICFHGHL < rudders.Length) && (!float.IsNaN (targetAngle))); CFDNICFHGHL++)
		{
			rudders[CFDNICFHGHL].localRotation = Quaternion.RotateTowards (rudders[CFDNICFHGHL].localRotation, Quaternion.Euler (rudderRotAxis * targetAngle), Time.deltaTime * rudderRotSpeed);
		}
		
		// Both dive plane sets share HFILNCEPKFB, each scaled by its own maximum angle.
		targetAngle = HFILNCEPKFB * maxAftDivePlaneAngle;
		for (CFDNICFHGHL = 0; ((aftDivePlanes != null) && (CFDNICFHGHL < aftDivePlanes.Length) && (!float.IsNaN (targetAngle))); CFDNICFHGHL++)
		{
			aftDivePlanes[CFDNICFHGHL].localRotation = Quaternion.RotateTowards (aftDivePlanes[CFDNICFHGHL].localRotation, Quaternion.Euler (aftDivePlaneRotAxis * targetAngle), Time.deltaTime * aftDivePlaneRotSpeed);
		}
		
		targetAngle = HFILNCEPKFB * maxBowDivePlaneAngle;
		for (CFDNICFHGHL = 0; ((bowDivePlanes != null) && (CFDNICFHGHL < bowDivePlanes.Length) && (!float.IsNaN (targetAngle))); CFDNICFHGHL++)
		{
			bowDivePlanes[CFDNICFHGHL].localRotation = Quaternion.RotateTowards (bowDivePlanes[CFDNICFHGHL].localRotation, Quaternion.Euler (bowDivePlaneRotAxis * targetAngle), Time.deltaTime * bowDivePlaneRotSpeed);
		}
	}
	
	public bool IsTargetVisibleToVessel (Vector3 targetPosition)
	{
		// Uses the same bow and stern linecasts as IsTargetInLineOfSight, so it gives the same
		// answer for the same position.
		if (!Physics.Linecast (thisTransform.position + (thisTransform.forward * vesselLength * 0.5f), targetPosition, ONHIHDEFEDL.ELEGGLBLJCG.value))
		{
			return true;
		}
		else if (!Physics.Linecast (thisTransform.position - (thisTransform.forward * vesselLength * 0.5f), targetPosition, ONHIHDEFEDL.ELEGGLBLJCG.value))
		{
			return true;
		}
		return false;
	}
	
	public PNKHEOJPCBO GetShootingTypeForTarget (NavalVesselControl target)
	{
		return GetShootingTypeForTargetPosition (target.thisTransform.position);
	}
	
	public void FireDeckGunAtTargetPosition (Vector3 launchPosition, Vector3 launchDirection, Vector3 targetPosition, double timestamp)
	{
		if (GameManager.isMultiplayerGame)
		{
		}
		else
		{
			// In single player only vessels other than the player's are throttled, by NBLIJBAIGPI
			// seconds since CKDIKGBCOCJ. The stamp is updated on every call that gets past this
			// check.
			if ((this != currentNavalVessel) && (Time.time < CKDIKGBCOCJ + NBLIJBAIGPI))
			{
				return;
			}
		}
		CKDIKGBCOCJ = Time.time;
		
		Vector3 horizontalLaunchPosition = GetHorizontalVector (launchPosition);
		float minRange = 200f;
		float maxRange = 1000f;
		OIIOMEBCPJC firingResult = OIIOMEBCPJC.HitViable;
		// The out parameters replace the 200 and 1000 defaults with ranges based on the launch
		// height.
		CalculateDeckGunMinMaxRanges (Mathf.Abs (launchPosition.y), ONHIHDEFEDL.ICMMLNHDJBK, ONHIHDEFEDL.JDCGBPFFOFF, out minRange, out maxRange);
		Vector3 targetDirection = GetHorizontalVector (targetPosition - horizontalLaunchPosition);
		float targetDistance = targetDirection.magnitude;
		targetDirection = targetDirection / targetDistance;
		// The target is slid along its direction into the min..max band; for example, with a
		// minimum of 200, a target at 150 moves out by 50.
		if (targetDistance <= minRange)
		{
			targetPosition += (targetDirection * (minRange - targetDistance));
		}
		else if (targetDistance >= maxRange)
		{
			targetPosition -= (targetDirection * (targetDistance - maxRange));
		}
		
		if (firingResult == OIIOMEBCPJC.HitViable)
		{
			// The shell is only spawned when the ballistic solution reports HitViable.
			Quaternion launchRotation = CalculateDeckGunShellLaunchRotation (launchPosition, targetPosition, ONHIHDEFEDL.ICMMLNHDJBK, ONHIHDEFEDL.JDCGBPFFOFF, out firingResult);
			if (firingResult == OIIOMEBCPJC.HitViable)
			{
				CLPGGBHIOFM = Time.time;
				if ((GameManager.manager != null) && (GameManager.manager.gamePlaySettings.deckGunFiringRecoil))
				{
					// Recoil is applied as an impulse opposite the launch direction at the muzzle,
					// and only when GameManager.manager exists and the recoil setting is on.
					thisRigidbody.AddForceAtPosition ((-deckGunLaunchImpulse * launchDirection), launchPosition, ForceMode.Impulse);
				}
				
				Transform shellTransform = PathologicalGames.PoolManager.Pools["DeckGunPool"].Spawn (deckGunShellPrefab);
				shellTransform.position = launchPosition;
				shellTransform.rotation = launchRotation;
				DeckGunShell shell = shellTransform.GetComponent<DeckGunShell> ();
				GameObject targetIndicator = null;
				
				Vector3 launchVelocity = thisRigidbody.velocity;
				launchVelocity = new Vector3 (launchVelocity.x, 0f, launchVelocity.z); //To ignore vertical velocity
				
				if (GameManager.isMultiplayerGame)
				{
					// In multiplayer a target marker is spawned at the target's x and z at
					// ONHIHDEFEDL.BFAJAJBNKCF height and handed to the shell; in single player the
					// shell gets null.
					Transform indicatorTransform = PathologicalGames.PoolManager.Pools["DeckGunTargetIndicatorEffect"].Spawn (deckGunTargetIndicatorPrefab);
					indicatorTransform.localScale = (ONHIHDEFEDL.EODNLADKECG * 20f);
					indicatorTransform.rotation = Quaternion.Euler (90, -90, 0f);
					indicatorTransform.position = new Vector3 (targetPosition.x, ONHIHDEFEDL.BFAJAJBNKCF, targetPosition.z);
					targetIndicator = indicatorTransform.gameObject;
				}
				
				if (!AJBOHIENMOF)
				{
					AJBOHIENMOF = true;
				}
				
				// Shell damage uses offensiveMultiplier, halved in multiplayer.
				shell.UpdateDeckGunShellParameters (this, null, targetPosition, offensiveMultiplier * (GameManager.isMultiplayerGame ? 0.5f : 1f), ONHIHDEFEDL.ICMMLNHDJBK, targetIndicator, launchVelocity, timestamp);
			}
			else
			{
				firingResult = OIIOMEBCPJC.FiringNotPossible;
			}
		}
	}
	
	public void ApplyStealthModifiers ()
	{
		// sonarVisibilityMulti feeds the length-based end of the range lerp in
		// CalculateSonarDetectionFactor, and KPCIPFIADKG is derived from torpedoFireInterval.
		sonarVisibilityMulti = 459f;
		KPCIPFIADKG = -torpedoFireInterval * 654f;
	}
	
	public void UpdateMovingVesselParts ()
	{
		// Copies the hull's world pose so the moving parts follow it; nothing happens if either
		// transform is missing.
		if ((movingvesselPartsHolder != null) && (thisTransform != null))
		{
			movingvesselPartsHolder.position = thisTransform.position;
			movingvesselPartsHolder.rotation = thisTransform.rotation;
		}
	}
	
	public static float CalculateSonarDetectionFactor (NavalVesselControl detector, NavalVesselControl target, float distance)
	{
		// target.sonarVisibility blends from a length-based range to the detector's own range, and
		// the result is capped at target.sonarDetectionRange.
		float detectionRange = Mathf.Lerp ((target.vesselLength * 1497f * detector.sonarDetectionMulti * target.sonarVisibilityMulti), detector.sonarDetectionRange, target.sonarVisibility);
		if (detectionRange > target.sonarDetectionRange)
		{
			detectionRange = target.sonarDetectionRange;
		}
		
		if (target.silentRunOn)
		{
			// Silent running quarters the range; for example, 4000 becomes 1000.
			detectionRange *= 0.25f;
		}
		
		float rangeFactor = Mathf.InverseLerp (1933f, detectionRange, distance);
		
		return 1394f - rangeFactor;
	}
}
