using UnityEngine;

using System.Linq;

/// <summary>
/// the script attached to the naval vessel prefabs is called. the main purpose of the script is to 
/// handle all the navigation and movement parameters for the naval vessels. their boundaires are 
/// checked and respective commands are issued using the patrol path
/// </summary>
public partial class NavalVesselControl : MonoBehaviour {
    public float surfaceDetectionRange= 4000;

    public float sonarDetectionRange= 2000;

    public float surfaceDetectionMulti=1;

    public float sonarDetectionMulti=1;

    public float surfaceVisibilityMulti=1;

    public float sonarVisibilityMulti=1;

    public float frontDeckGunFiringAngle=135;

    public float rearDeckGunFiringAngle=45;

    [Header("Camera parameters")]
    public float orbitCameraZOffset= 10;

    public float orbitCameraYOffset= 2;

    public float orbitBaseOffSet= 3;

    public float maxHeightOffset= 30;

    [HideInInspector]
    public bool goingFwd=true;

    float prevSurfaceExposureY=-100;

    float prevExposureShipY = float.PositiveInfinity;

    float prevExposureShipRoll = float.PositiveInfinity;

    float prevExposureShipPitch = float.PositiveInfinity;

    float prevExposureArea = float.PositiveInfinity;

    float prevExposureWidth = float.PositiveInfinity;

    Vector3 prevExposureCenter = ONHIHDEFEDL.ADNIDKGMIJB;

    float maxSurfaceExposureDepth = float.PositiveInfinity;

    float prevSurfaceExposureZ = float.PositiveInfinity;

    float prevSurfaceExposureX = float.PositiveInfinity;

    float prevSurfaceExposureCheck = float.PositiveInfinity;

    int deckGunLastFiredCount=5;

    int prevUserProvidedPathIndex = -1;

    int deckGunLastGunRearFired = -1;

    float rightDeckGunOffsetY=1f;

    float leftDeckGunOffsetY=1f;

    int maxHitInstancesAllowed= 10;

    float rateOfReloadingDeckGun=-4f;

    float rateOfRotationXDeckGun= 0.5f;

    float rateOfRotationZDeckGun= -0.5f;

	/// <summary>
	/// The vessel currently controlled by the player.
	/// </summary>
	public static NavalVesselControl currentNavalVessel = null;

	/// <summary>
	/// Is the vessel targeted by any one 
	/// </summary>
	/// <returns><c>true</c>, if vessel targeted by others was ised, <c>false</c> otherwise.</returns>
	/// <param name="vessel">Vessel.</param>
	public static bool IsVesselTargetedByOthers(NavalVesselControl vessel)
	{
		int allVessels = NavalVesselControl.activeNavalVeseels.Count;

		NavalVesselControl allVesselsInstance;
		for (int i = 0; i < allVessels; i++) {
			allVesselsInstance = NavalVesselControl.activeNavalVeseels [i];

			// A vessel is never counted as targeting itself.
			if (vessel != allVesselsInstance) {
				if (AllegianceCheckAttack (vessel, allVesselsInstance)) {
					if (!vessel.destroyed) {
						// The vessel counts as targeted only when a hostile vessel is recorded as
						// its sonar or surface attacker. Destroyed vessels are never reported as
						// targeted.
						if (vessel.sonarAttackingVessel == allVesselsInstance || vessel.surfaceAttackingVessel == allVesselsInstance) {
							return true;
						}
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Points the vessel away from the nearest attacker, or navigates normally when nobody attacks it.
	/// </summary>
	void SetDirectionAwayFromAttackers()
	{
		if (sonarAttackingVessel != null || surfaceAttackingVessel != null) {
			if (sonarAttackingVessel == null && surfaceAttackingVessel != null) {
				ENGKFNDLANL = thisTransform.position - surfaceAttackingVessel.thisTransform.position;
			} else if (sonarAttackingVessel != null && surfaceAttackingVessel == null) {
				ENGKFNDLANL = thisTransform.position - sonarAttackingVessel.thisTransform.position;
			} else {
				NavalVesselControl pathIterator = surfaceAttackingVessel;

				// When both attackers exist, the nearer one is chosen by comparing squared
				// distances, which avoids square roots.
				if (Vector3.SqrMagnitude (sonarAttackingVessel.thisTransform.position - thisTransform.position) < Vector3.SqrMagnitude (surfaceAttackingVessel.thisTransform.position - thisTransform.position)) {
					pathIterator = sonarAttackingVessel;
				}

				ENGKFNDLANL = thisTransform.position - pathIterator.thisTransform.position;
			}

			// Fleeing from an attacker sets this value to 1, and normal path navigation takes over
			// only when no attacker is set.
			DNCGGPEDBHA = 1;
		} else {
			DNCGGPEDBHA = 0;
			PositionNavigation ();
		}
	}

    /// <summary>
    /// Gets the shi above water look at position.
    /// </summary>
    /// <returns>The shi above water look at position.</returns>
    /// <param name="angle">Angle.</param>
    /// <param name="seaLevel">Sea level.</param>
    /// <param name="lookAtHeight">Look at height.</param>
    public Vector3 GetShipAboveWaterLookAtPosition(float angle, float seaLevel, out float lookAtHeight)
    {
        if (angle <= 90) {
            float angle90Normalize = Mathf.InverseLerp (0, 90, angle);

            // At 0 degrees the look-at height is HMPDNMDLPLC below sea level, rising linearly to
            // sea level at 90. For example, with HMPDNMDLPLC at 10, 45 degrees gives seaLevel - 5.
            lookAtHeight = Mathf.Lerp (seaLevel - HMPDNMDLPLC, seaLevel, angle90Normalize);
            
            // Only within the last CBNCBOOLNIK degrees before 90 does the look-at point start
            // sliding forward toward the combined offset.
            if (angle <= (90 - CBNCBOOLNIK)) {
                return thisTransform.position + (thisTransform.forward * HMPDNMDLPLC);
            } else {
                float angle90Offset = Mathf.InverseLerp (90 - CBNCBOOLNIK, 90, angle);
                Vector3 offsetPosition = thisTransform.position + (thisTransform.forward * (HMPDNMDLPLC + CBBGFICPJMI));
                return Vector3.Lerp (thisTransform.position + (thisTransform.forward * HMPDNMDLPLC), offsetPosition, angle90Offset);
            }         
        } else {
            // Angles over 90 are mirrored so that 180 maps to 0. The height then moves from
            // CBBGFICPJMI above sea level at 180 down to sea level at 90.
            angle = 180 - angle;

            float angle90Normalize = Mathf.InverseLerp (0,90, angle);

            lookAtHeight = Mathf.Lerp (seaLevel + CBBGFICPJMI, seaLevel, angle90Normalize);

            if (angle <= (90 - CBNCBOOLNIK)) {
                return thisTransform.position + (thisTransform.forward * CBBGFICPJMI);
            } else {
                float angle90Offset = Mathf.InverseLerp (90 - CBNCBOOLNIK, 90, angle);
                Vector3 offsetPosition = thisTransform.position + (thisTransform.forward * (HMPDNMDLPLC + CBBGFICPJMI));
                return Vector3.Lerp (thisTransform.position + (thisTransform.forward * CBBGFICPJMI), offsetPosition, angle90Offset);

            }
        }
    }

    /// <summary>
	/// Allegiances the check attack.
	/// </summary>
	/// <returns><c>true</c>, if check attack was allegianced, <c>false</c> otherwise.</returns>
	/// <param name="attacker">Attacker.</param>
	/// <param name="target">Target.</param>
	public static bool AllegianceCheckAttack(NavalVesselControl attacker,NavalVesselControl target){
		if (attacker == null || target == null) {
			return false;
		}

		// Player and player-protection sides may attack only the enemy side, and the enemy may
		// attack only those two. Every other pairing, including two vessels on the same side,
		// returns false.
		if (attacker.allegiance == PCPLKABOGCJ.PlayerAllegiance || attacker.allegiance == PCPLKABOGCJ.PlayerProtectionAllegiance) {
			if (target.allegiance == PCPLKABOGCJ.EnemyAllegiance) {
				return true;
			}
		} else if (attacker.allegiance == PCPLKABOGCJ.EnemyAllegiance) {
			if (target.allegiance == PCPLKABOGCJ.PlayerAllegiance || target.allegiance == PCPLKABOGCJ.PlayerProtectionAllegiance) {
				return true;
			}
		}


		return false;
	}


	/// <summary>
	/// Is this vessel attacked by the given vessel through sonar or on the surface?
	/// </summary>
	public bool IsAttackedBy(NavalVesselControl vessel)
	{
		return ((sonarAttackingVessel == vessel) || (surfaceAttackingVessel == vessel));
	}

	/// <summary>
	/// Gets how far the deck gun has reloaded since it last fired.
	/// </summary>
	/// <returns>The deck gun reloading factor.</returns>
	public float GetDeckGunReloadingFactor()
	{
		// Reaches 1 when one full interval has passed since the last shot. The player's vessel
		// uses half the interval, so with deckGunFireInterval at 4 it is fully reloaded after 2
		// seconds instead of 4.
		return (Time.time - CLPGGBHIOFM) / (deckGunFireInterval * (currentNavalVessel == this ? 0.5f : 1f));
	}

	/// <summary>
	/// Calculates where the line through the two points crosses the horizontal plane at zero height.
	/// </summary>
	/// <returns>The intersection point, or the first point when the line is horizontal.</returns>
	/// <param name="firstPoint">First point.</param>
	/// <param name="secondPoint">Second point.</param>
	public static Vector3 CalculateXZPlaneIntersection(Vector3 firstPoint, Vector3 secondPoint)
	{
		// A horizontal line never crosses height zero, and the division below would be by zero, so
		// the first point is returned unchanged.
		if (firstPoint.y != secondPoint.y) {
			// This solves for the parameter where y reaches 0. For example, (0,10,0) to (4,-10,0)
			// gives x = -10 * 4 / -20 + 0 = 2.
			float x = -firstPoint.y * (secondPoint.x - firstPoint.x) / (secondPoint.y - firstPoint.y) + firstPoint.x;
			float z = -firstPoint.y * (secondPoint.z - firstPoint.z) / (secondPoint.y - firstPoint.y) + firstPoint.z;
			return new Vector3 (x, 0f, z);
		}

		return firstPoint;
	}

	public bool NavalVesselMajorCrash(float impactForce, Transform crashTransform, Vector3 crashPoint, Vector3 crashNormal, string crashSource)
	{
		return NavalVesselMajorCrash (impactForce, crashTransform, crashPoint, crashNormal);
	}

	/// <summary>
	/// Gets the distance between two points
	/// </summary>
	/// <returns>The distance.</returns>
	/// <param name="from">From.</param>
	/// <param name="to">To.</param>
	public static float Vector3Distance(Vector3 from, Vector3 to)
	{
		if (SqrtHelper.helper) {
			return SqrtHelper.helper.Vector3Distance (to, from);
		}

		return Vector3.Distance (to, from);
	}

	/// <summary>
	/// Shows the surface indicator always.
	/// </summary>
	/// <param name="showAlways">If set to <c>true</c> show always.</param>
	public void ShowSurfaceIndicatorAlways(bool showAlways)
	{
		CCJKBBFMAGG = showAlways;
	}

	/// <summary>
	/// Engages the silent running.
	/// </summary>
	/// <param name="shouldRun">If set to <c>true</c> should run.</param>
	public void EngageSilentRunning(bool shouldRun)
	{
		silentRunOn = shouldRun;

		// Turning silent running on drops any path the user gave. Turning it off keeps the current
		// state.
		if (silentRunOn) {
			if (userProvidedPathFlag) {
				CleraVesselPath ();
			}
		}
	}

    /// <summary>
    /// Method to get the submarine look at position. The height of the look at position is lowered
    /// below the sea level for angles under 90 degrees and raised above it for larger angles.
    /// </summary>
    /// <returns>The submarine look at position.</returns>
    /// <param name="angle">the angle to the offset look at position</param>
    /// <param name="seaLevel">sea-level</param>
    /// <param name="lookAtHeight">Look at y position.</param>
    public Vector3 GetSubmarineLookAtPosition(float angle, float seaLevel, out float lookAtHeight)
    {
        if (angle < 90) {
            float angle90Normalize = Mathf.InverseLerp (0, 90, angle);
            // Below 90 degrees the height runs from DDOLNPPJJBP under sea level up to sea level.
            // From 90 to 180 it rises from sea level to DDOLNPPJJBP above it. Exactly 90 takes the
            // second branch and gives sea level.
            lookAtHeight = Mathf.Lerp (seaLevel - DDOLNPPJJBP, seaLevel, angle90Normalize);
        } else {
            float angle90Normalize = Mathf.InverseLerp (90, 180, angle);
            lookAtHeight = Mathf.Lerp (seaLevel, seaLevel + DDOLNPPJJBP, angle90Normalize);
        }

        return thisTransform.position + (thisTransform.forward * DDOLNPPJJBP);
    }

   
	/// <summary>
	/// Determines which deck guns can reach the target position.
	/// </summary>
	/// <returns>The deck guns able to fire.</returns>
	/// <param name="targetPosition">Target position.</param>
    public PNKHEOJPCBO GetDeckGunsForTarget(Vector3 targetPosition)
    {
        Vector3 currentForwardVector = GetHorizontalVector (thisTransform.forward);

        Vector3 targetDirectionVector = GetHorizontalVector (targetPosition - thisTransform.position);

        // Targets whose squared horizontal distance is over JAEKPCPOOAI are out of reach, so the
        // threshold is a squared range.
        if (targetDirectionVector.sqrMagnitude > JAEKPCPOOAI) {
            return PNKHEOJPCBO.None;
        }

        float angle = Vector3.Angle (currentForwardVector, targetDirectionVector);

        // The angle is measured from the bow in the range 0 to 180. Under rearDeckGunFiringAngle
        // only the forward gun fires; over frontDeckGunFiringAngle only the rear gun fires; in
        // between both guns fire.
        if (angle < rearDeckGunFiringAngle) {
            return PNKHEOJPCBO.ForwardGunOnly;
        } else if (angle > frontDeckGunFiringAngle) {
            return PNKHEOJPCBO.RearGunOnly;
        }

        return PNKHEOJPCBO.BothGuns;
    }
		
	/// <summary>
	/// Determines the time to a moving target
	/// </summary>
	/// <returns>The to moving target.</returns>
	/// <param name="bulletSpeed">Bullet speed.</param>
	/// <param name="differenceVector">Difference vector.</param>
	float DetermineTimeToMovingTarget(float bulletSpeed, Vector3 differenceVector)
	{
		return differenceVector.magnitude / bulletSpeed;
	}

	/// <summary>
	/// A function that determines the angle to the ship passed
	/// </summary>
	/// <returns>The ship under water look at position.</returns>
	/// <param name="angle">Angle.</param>
	/// <param name="seaLevel">Sea level.</param>
	/// <param name="lookAtHeight">Look at height.</param>
    public Vector3 GetShipUnderWaterLookAtPosition(float angle, float seaLevel, out float lookAtHeight)
    {
        // The look-at height moves linearly from DNNCHDFCHPI under sea level at 0 degrees to sea
        // level at 180 degrees.
        float lookAtHeightNormalize = Mathf.InverseLerp (0, 180, angle);
        lookAtHeight = Mathf.Lerp (seaLevel - DNNCHDFCHPI, seaLevel, lookAtHeightNormalize);
        return thisTransform.position + (thisTransform.forward * DNNCHDFCHPI);
    }

	/// <summary>
	/// Submarine surface indicator
	/// </summary>
	void CheckSurfaceIndicator()
    {
        // Ships leave the indicator untouched here. Only submarines reach the code that can show
        // or hide it.
        if (vesselType == OJNJNFBFCAD.Ship) {
            return;
        }

        if (!destroyed) {
            if (vesselType == OJNJNFBFCAD.Submarine) {
                // The marker shows only when the sub is barely visible on the surface (under
                // 0.15), the camera is above water, the scoping panel is closed and silent running
                // is off. It also needs a forced flag, an active reticle, or the sub being the
                // player's vessel.
                if (surfaceVisibility < 0.15f && CameraControl.control.isAboveWater) {
                    if (!GameManager.manager.scopingPanelGO.activeInHierarchy) {
                        if (!silentRunOn) {
                            if (CCJKBBFMAGG || (navalVesselReticle.currentIndicatorType != PGOHKNNHFEP.Disabled) || (this == currentNavalVessel)) {
                                // The holder is moved to the sub's horizontal position at a fixed
                                // height and turned to the sub's heading projected onto that
                                // plane.
                                underWaterSubmarineIndicatorHolder.position = new Vector3 (thisTransform.position.x, ONHIHDEFEDL.BFAJAJBNKCF, thisTransform.position.z);

                                underWaterSubmarineIndicatorHolder.rotation = Quaternion.LookRotation (Vector3.ProjectOnPlane (thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI), ONHIHDEFEDL.FOHHJLDAPOI);

                                if (!underWaterSubmarineIndicator.enabled) {
                                    underWaterSubmarineIndicator.enabled = true;
                                }

                                // Returning here skips the hide step below. Every other path,
                                // including destruction, ends up disabling the indicator.
                                return;
                            }
                        }
                    }
                }
            } 
        }

        if (underWaterSubmarineIndicator != null) {
            if (underWaterSubmarineIndicator.enabled) {
                underWaterSubmarineIndicator.enabled = false;
            }
        }
    }

	/// <summary>
	/// Gets the square root of the float
	/// </summary>
	/// <returns>The sqrt.</returns>
	/// <param name="value">Value.</param>
	public static float GetSqrt(float value){
		if(SqrtHelper.helper){
			return SqrtHelper.helper.GetSqrt (value);
		} else {
			return Mathf.Sqrt (value);
		}
	}

	/// <summary>
	/// Calculates the exposed length, width and center of the hull; the result is reused
	/// until the vessel has moved up or down or tilted enough.
	/// </summary>
	/// <param name="exposure">Exposure.</param>
	public void GetSurfaceExposure(float exposure, out float exposureArea, out float exposureWidth, out Vector3 center){
        // The cached exposure is reused while height stays within 0.5 units and roll and pitch
        // each within 2 degrees of the last computed values. Caches start at positive infinity, so
        // the first call always computes.
        if ((Mathf.Abs (thisTransform.position.y - prevExposureShipY) < 0.5f) && 
			Mathf.Abs(thisTransform.eulerAngles.z - prevExposureShipRoll) < 2f && 
			Mathf.Abs(thisTransform.eulerAngles.x - prevExposureShipPitch) < 2f)
        {
            exposureArea = prevExposureArea;
            exposureWidth = prevExposureWidth;
            // The center is cached in local space and converted back here, so it follows the hull
            // when the vessel moves sideways or turns without tilting.
            center = thisTransform.TransformPoint (prevExposureCenter);
            return;
        } else {

			int i, j;

			int maximumContinuousIndex = -1;
			int minimumContinuousIndex = -1;
			float maximumWidth = 0f;

			center = thisTransform.position;

			int slicingsCount = exposureData.exposureSlices.Count;
			for (i = 0; i < slicingsCount; i++) {
				int minimumValue = -1;
				int maximumValue = -1;
				Vector3 tempCenter = ONHIHDEFEDL.ADNIDKGMIJB;
				int verticesCount = 0;
				
				float tempWidth = 0f;

				for (j = 0; j < exposureData.exposureSlices [i].exposureSliceVertices.Count; j++) {
					Vector3 vertexLocation = thisTransform.TransformPoint (exposureData.exposureSlices [i].exposureSliceVertices [j]);
					// A vertex counts as exposed when it sits above minus exposureResolution in
					// world height, so vertices just under the plane still count.
					if (vertexLocation.y > (-exposureResolution)) {
						if (minimumValue == -1) {
							minimumValue = j;
							maximumValue = j;
						} else {
							maximumValue = j;
						}

						// The largest local x among exposed vertices is kept as the half-width; it
						// is doubled below. This assumes the slice vertices give the hull's
						// half-width.
						if (tempWidth < exposureData.exposureSlices [i].exposureSliceVertices [j].x) {
							tempWidth = exposureData.exposureSlices [i].exposureSliceVertices [j].x;
						}

						tempCenter = tempCenter + vertexLocation;
						verticesCount++;
					}
				}
				int width = maximumValue - minimumValue;
                // A slice replaces the stored one when its exposed index span is at least as large
                // as the stored span. On a tie the later slice wins.
                if ((maximumValue != -1) && width >= (minimumContinuousIndex - maximumContinuousIndex) && verticesCount > 0)
                {
                    // The exposed span is stored with minimumContinuousIndex holding the higher
                    // index and maximumContinuousIndex the lower, so their difference is the span.
                    minimumContinuousIndex = maximumValue;
                    maximumContinuousIndex = minimumValue;
                    maximumWidth = 2 * tempWidth;
                    center = tempCenter / (verticesCount * 1f);
                }
			}

			if (minimumContinuousIndex != -1) {
				// The area counts vertex positions inclusively. For example, exposed indices 3
				// through 7 with exposureResolution 0.5 give (7 - 3 + 1) * 0.5 = 2.5.
				exposureArea = (minimumContinuousIndex - maximumContinuousIndex + 1) * exposureResolution;
			} else {
				// When no slice has an exposed vertex, area and width are zero and the center
				// stays at the vessel position.
				exposureArea = 0f;
			}
			
			exposureWidth = maximumWidth;

            prevExposureArea = exposureArea;
            prevExposureWidth = exposureWidth;
            prevExposureShipY = thisTransform.position.y;
            prevExposureShipRoll = thisTransform.eulerAngles.z;
            prevExposureShipPitch = thisTransform.eulerAngles.x;
            prevExposureCenter = thisTransform.InverseTransformPoint (center);
        }

	}

	/// <summary>
	/// Steers the vessel after the followed vessel, along the path given by the user
	/// or along the patrol path
	/// </summary>
	void PositionNavigation(){
		if (IKLFCANCINA) {
			Vector3 followPosition = IBJIFPNKOOA.thisTransform.position + IBJIFPNKOOA.thisTransform.TransformVector (JAPFBFHLHNA);

			Vector3 followPositionDirection = GetHorizontalVector (followPosition - thisTransform.position);

			float followPositionMag = Vector3Magnitude (followPositionDirection);

			// Within three times AMGEFKOGLJE of the follow point, the heading blends toward the
			// followed vessel's forward axis, so the follower lines up with its leader instead of
			// cutting straight in.
			float t = Mathf.InverseLerp (0, AMGEFKOGLJE * 3, followPositionMag);

			if (t < 1) {
				Vector3 followProj = Vector3.Project (followPositionDirection, IBJIFPNKOOA.thisTransform.forward);
				followPositionDirection = Vector3.Lerp (followProj, followPositionDirection, t);
			}

			MGBFPHHOPKC (followPositionDirection);
		} else if (userProvidedPath.Count > 0) {
			int l = userProvidedPath.Count;
			// The path index restarts at the first point when a reset is flagged or the path has
			// shrunk below the stored index.
			if (HGJHLNMIJCJ || prevUserProvidedPathIndex >= l) {
				HGJHLNMIJCJ = false;
				GGGDAOLPJPE = 0;
				prevUserProvidedPathIndex = 0;
			}
			DNCGGPEDBHA = 1;
			Vector3 initHolderVector = GetHorizontalVector (userProvidedPath [prevUserProvidedPathIndex] - thisTransform.position);
			float magnitude = Vector3Magnitude (initHolderVector);
			float holder = 0;
			// Waypoints are only advanced within two vessel lengths, and never past the last one,
			// so the vessel stays on the final point.
			if (magnitude < vesselLength * 2 && prevUserProvidedPathIndex < l - 1) {
				// The sign shows whether the waypoint lies ahead of or behind the bow. A flip from
				// the last frame means it was passed, and the index advances. Being within one
				// vessel length also advances it.
				holder = Mathf.Sign (thisTransform.InverseTransformPoint (userProvidedPath [prevUserProvidedPathIndex]).z - vesselLength / 2);

				if (GGGDAOLPJPE != 0 && GGGDAOLPJPE != holder) {
					prevUserProvidedPathIndex++;
				} else if (magnitude < vesselLength) {
					prevUserProvidedPathIndex++;
				}
			}

			GGGDAOLPJPE = holder;

			MGBFPHHOPKC (initHolderVector);

		} else if (patrolPath != null && (Time.time > (LEDBKHBEDHD + FEAJANGGBDB))) {
			DNCGGPEDBHA = 1;

			Vector3 holderVector = GetHorizontalVector (patrolPath.GetTargetPosition (thisTransform.position) - thisTransform.position);

			MGBFPHHOPKC (holderVector);
		}
	}
		

	/// <summary>
	/// the method below does the collision checking for the ships and keeps
	/// the ship from crashing into others and maintains cerain speed during the process
	/// </summary>
	void CheckCrash(){
		crashDetectionTransformsHolder.rotation = Quaternion.Euler (0, thisTransform.eulerAngles.y, 0);

		LayerMask mask = ONHIHDEFEDL.ELEGGLBLJCG;

		int totalVessels = NavalVesselControl.activeNavalVeseels.Count;

		for (CFDNICFHGHL = 0; CFDNICFHGHL < totalVessels; CFDNICFHGHL++) {
			// Vessels closer than their half-lengths plus 30 units have collisions enabled between
			// them. All other pairs, and any pair with a destroyed vessel, ignore each other. This
			// loop also compares the vessel with itself.
			float m = vesselLength / 2 + NavalVesselControl.activeNavalVeseels [CFDNICFHGHL].vesselLength / 2 + 30;

			if (destroyed || NavalVesselControl.activeNavalVeseels [CFDNICFHGHL].destroyed) {
				Physics.IgnoreCollision (mainMeshCollider, NavalVesselControl.activeNavalVeseels [CFDNICFHGHL].mainMeshCollider);
			} else if (Vector3.SqrMagnitude (thisTransform.position -
				NavalVesselControl.activeNavalVeseels [CFDNICFHGHL].thisTransform.position) < m * m) 
			{
				//this means it is in a close enough vicinity and hence collision should be taken care of.
				mask = ONHIHDEFEDL.KBNOMAHNBHB;
				Physics.IgnoreCollision (mainMeshCollider, NavalVesselControl.activeNavalVeseels [CFDNICFHGHL].mainMeshCollider, false);
			} else {
				Physics.IgnoreCollision (mainMeshCollider, NavalVesselControl.activeNavalVeseels [CFDNICFHGHL].mainMeshCollider);
			}
		}

		float checkDistance = AMGEFKOGLJE;

		float smallWaistMultiplier = 0.4f;

		float repawDivisionFactor = 0.2f;

		float collisionDistanceFactor = Mathf.Clamp01 (speedInKnots / maxSpeedSurfaced);

		RaycastHit hit;

		bool middleCollided = false;

		if (Physics.Raycast (centerFwdCrashDetection.position, centerFwdCrashDetection.forward, out hit, checkDistance, mask.value)) {
			middleCollided = true;

			Debug.DrawLine (centerFwdCrashDetection.position, hit.point);
		} else if (Physics.Raycast (centerFwdCrashDetection.position - (thisTransform.up * vesselDraught), centerFwdCrashDetection.forward, out hit, checkDistance * 0.5f, mask.value)) {
			middleCollided = true;

			Debug.DrawLine (centerFwdCrashDetection.position - (thisTransform.up * vesselDraught), hit.point);
		}

		RaycastHit rightHit;

		bool rightCollided = false;

		if (Physics.Raycast (rightFwdCrashDetection.position, rightFwdCrashDetection.forward, out rightHit, checkDistance * smallWaistMultiplier, mask.value)) {
			rightCollided = true;

			Debug.DrawLine (rightFwdCrashDetection.position, rightHit.point);
		} else if (Physics.Raycast (rightFwdCrashDetection.position - (thisTransform.up * vesselDraught), rightFwdCrashDetection.forward, out rightHit, checkDistance * repawDivisionFactor, mask.value)) {
			rightCollided = true;

			Debug.DrawLine (rightFwdCrashDetection.position - (thisTransform.up * vesselDraught), rightHit.point);
		}

		RaycastHit leftHit;

		bool leftCollided = false;

		if (Physics.Raycast (leftFwdCrashDetection.position, leftFwdCrashDetection.forward, out leftHit, checkDistance * smallWaistMultiplier, mask.value)) {
			leftCollided = true;

			Debug.DrawLine (leftFwdCrashDetection.position, leftHit.point);
		} else if (Physics.Raycast (leftFwdCrashDetection.position - (thisTransform.up * vesselDraught), leftFwdCrashDetection.forward, out leftHit, checkDistance * repawDivisionFactor, mask.value)) {
			leftCollided = true;

			Debug.DrawLine (leftFwdCrashDetection.position - (thisTransform.up * vesselDraught), leftHit.point);
		}
		bool rightHitCheck = false;
		if (Physics.Raycast (rightCrashDetectionPoint.position, rightCrashDetectionPoint.forward, vesselWidth / 2, mask.value)) {
			rightHitCheck = true;

			Debug.DrawLine (rightCrashDetectionPoint.position, rightCrashDetectionPoint.position + (rightCrashDetectionPoint.forward * vesselWidth / 2));
		}
		bool leftHitCheck = false;
		if (Physics.Raycast (leftCrashDetectionPoint.position, leftCrashDetectionPoint.forward, vesselWidth / 2, mask.value)) {
			leftHitCheck = true;
			Debug.DrawLine (leftCrashDetectionPoint.position, leftCrashDetectionPoint.position + (leftCrashDetectionPoint.forward * vesselWidth / 2));
		}
		bool rearCollided = false;
		if (Physics.Raycast (rearCrashDetectionPoint.position, rearCrashDetectionPoint.forward, vesselLength / 4, mask.value)) {
			rearCollided = true;
		}

		if (middleCollided) {
			if (leftCollided && !rightCollided) {
				float holderCollideLTE = 180 - Vector3.Angle (-leftFwdCrashDetection.forward, leftHit.normal);
				EOHHFFKDLOH = 1 * (holderCollideLTE / 90);
			} else if (rightCollided && !leftCollided) {
				float holderCollideLTE = 180 - Vector3.Angle (-rightFwdCrashDetection.forward, rightHit.normal);
				EOHHFFKDLOH = -1 * (holderCollideLTE / 90);
			} else {
				// When both bow rays hit or neither does, the turn direction comes from which side
				// the center hit normal faces, scaled over 180 degrees.
				float holderCollideLTE = Vector3.Angle (thisTransform.right, hit.normal) - 90;

				if (holderCollideLTE < 0) {
					holderCollideLTE = 180 - Vector3.Angle (-centerFwdCrashDetection.forward, hit.normal);
					EOHHFFKDLOH = (holderCollideLTE / 180);
				} else {
					holderCollideLTE = 180 - Vector3.Angle (-centerFwdCrashDetection.forward, hit.normal);
					EOHHFFKDLOH = -(holderCollideLTE / 180);
				}

				// With all three forward rays blocked the vessel backs off at -0.25 and reverses
				// its turn.
				if (leftCollided && rightCollided) {
					MAMJMADLAHG = true;
					DNCGGPEDBHA = -0.25f;
					EOHHFFKDLOH = -1 * EOHHFFKDLOH;
				}
			}
			EOHHFFKDLOH = Mathf.Clamp (EOHHFFKDLOH, -1f, 1f);
		}else 	
		if (leftCollided) {
			float holderCollideLTE = 180 - Vector3.Angle (-leftFwdCrashDetection.forward, leftHit.normal);
			EOHHFFKDLOH = 1 * (holderCollideLTE / 180);		
		} else if(rightCollided){
			float holderCollideLTE = 180 - Vector3.Angle (-rightFwdCrashDetection.forward, rightHit.normal);
			EOHHFFKDLOH = -1 * (holderCollideLTE / 180);
		}else if (rearCollided) {
			DNCGGPEDBHA = Mathf.Clamp (DNCGGPEDBHA, 0f, 1f);
		}	
		// Beam rays override the forward steering with a fixed half turn. If both beams are
		// blocked, the vessel stops.
		if (leftHitCheck && !rightHitCheck) {
			EOHHFFKDLOH = 1 * 0.5f;
		} else if (rightHitCheck && !leftHitCheck) {
			EOHHFFKDLOH = -1 * 0.5f;
		} else if (leftHitCheck && rightHitCheck) {
			DNCGGPEDBHA = 0;
		}

		// Turns sharper than 0.9 cap the throttle at 0.8 either way.
		if (Mathf.Abs (EOHHFFKDLOH) > 0.9f) {
			DNCGGPEDBHA = Mathf.Clamp (DNCGGPEDBHA, -0.8f, 0.8f);
		}

		IOFPMBGDMOL = DNCGGPEDBHA;
	}

}
