/*
 * Sets up a vessel's physics, timers, path lists and camera offsets when it spawns, registers it
 * in the activeNavalVeseels list, and gives the AI its targeting, firing and evasion helpers.
 * Target choice starts in FindTargetVessels, which walks activeNavalVeseels and picks a sonar
 * target and a surface target. RespondToAttackers then sets escapeDirection away from the nearest
 * attacker and may return deck-gun fire through FireDeckGuns. AvoidTorpedoes blends a
 * torpedo-dodging heading with escapeDirection and turns it into rudder and throttle input through
 * CalculateRudderTowards. Awake must run before the rest, because it creates the path lists and
 * sets the fire and ping timers.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;
using ArabicSupport;
using UnityEngine.UI;

public partial class NavalVesselControl : MonoBehaviour 
{

    void Awake()
    {
        // Records where the vessel spawned before physics has moved it.
        startPosition = thisTransform.position;

        torpedoesFiredCount = 0;

        alertFlag = false;
        launchedDepthCharge = false;
        firedTorpedo = false;
        actionFlag = false;

        // Every vessel adds itself here, and FindTargetVessels and
        // GetEnemySonarSearchStateForThisVessel scan this list for other vessels.
        if (activeNavalVeseels == null)
        {
            activeNavalVeseels = new List<NavalVesselControl>();
        }
        activeNavalVeseels.Add(this);

        // Mass comes from the surfaced displacement. The offset is added to the rigidbody's
        // current center of mass rather than replacing it, so it is applied once per Awake.
        vesselMass = displacementSurfaced * GameConstants.displacementToMassFactor;

        thisRigidbody.mass = vesselMass;
        thisRigidbody.centerOfMass += centerOfMassOffset;

        // Parents each gun's particle transform to its gun so it follows the gun's rotation.
        // FireDeckGuns reads these transforms' positions and forward vectors as muzzle points and
        // firing directions.
        if (bowDeckGun != null && bowDeckGunParticles != null)
        {
            bowDeckGunParticles.SetParent(bowDeckGun);
        }

        if (aftDeckGun != null && aftDeckGunParticles != null)
        {
            aftDeckGunParticles.SetParent(aftDeckGun);
        }

        currentHealth = health;

        // Timers start in the past so the first shot, charge or ping is allowed at once. Example:
        // with lastSonarPingTime at minus six effect times, GetSonarPingProgress reports 6 or more
        // at start. With the depth charge set one interval back, GetDepthChargeReloadingFactor
        // starts at 1 or above.
        lastDeckGunFireTime = -deckGunFireInterval;
        lastDepthChargeFireTime = -depthChargeFireInterval;
        lastTorpedoFireTime = -torpedoFireInterval * 3;
        lastSonarPingTime = -sonarPingGameEffectTime * 6;
        sonarPingVisualEffectStartTime = -sonarPingGameEffectTime;
        lastDamagedTime = -100;
        // An index of -1 means no path point is selected yet. ActivateUserProvidedPath resets it
        // to the same value.
        currentPathPointIndex = -1;
        userProvidedPathFlag = false;
        smoothedPathPoints = new List<Vector3>();
        currentPathPoints = new List<Vector3>();
        patrolPathPoints = new List<Vector3>();
        userProvidedPath = new List<Vector3>();

        // Turns off collisions between the vessel's own sub-colliders. Starting j at i + 1 visits
        // each unordered pair once; with three colliders the pairs are (0,1), (0,2) and (1,2).
        for (int i = 0; i < vesselSubColliders.Length; i++)
        {
            for (int j = i + 1; j < vesselSubColliders.Length; j++)
            {
                if (j < vesselSubColliders.Length)
                {
                    Physics.IgnoreCollision(vesselSubColliders[i], vesselSubColliders[j], true);
                }
            }
        }

        // The counter wraps back to 0 once it passes maxVesselIndex, so each vessel's
        // tickForTakingSpotterDamage lies between 0 and maxVesselIndex inclusive.
        if (vesselIndexCounter > maxVesselIndex)
        {
            vesselIndexCounter = 0;
        }

        tickForTakingSpotterDamage = vesselIndexCounter;
        vesselIndexCounter += 1;

        if (underWaterSubmarineIndicator)
		{
			underWaterSubmarineIndicator.sortingLayerName = "WaterSurfaceIndicatorLayer";
		}

        // Computed only while still zero. A shell fired at elevation angle θ and speed v that
        // lands at launch height flies for t = 2·v·sinθ/g and travels t·v·cosθ. The code adds 10
        // to that range, then squares it so callers can compare squared distances without a square
        // root. Example: v = 100, θ = 30°, g = 10 gives t = 10 s, a range of about 866 + 10 = 876,
        // and a stored value of about 767,000.
        if (deckGunMaxRangeSqr == 0)
        {
            float flightTime = 2 * Mathf.Sin(Mathf.Deg2Rad * GameConstants.deckGunElevationAngle) * GameConstants.deckGunShellSpeed / GameConstants.gravity;
            deckGunMaxRangeSqr = 10 + flightTime * GameConstants.deckGunShellSpeed * Mathf.Cos(Mathf.Deg2Rad * GameConstants.deckGunElevationAngle);
            deckGunMaxRangeSqr *= deckGunMaxRangeSqr;
        }

        // Camera offsets grow in proportion to vessel length, and ships and submarines use
        // separate factor sets.
        if (vesselType == VesselType.Ship)
        {
            orbitCameraZOffset = vesselLength * GameConstants.shipOrbitCameraZFactor;
            orbitCameraYOffset = vesselLength * GameConstants.shipOrbitCameraYFactor;
            orbitBaseOffSet = vesselLength * GameConstants.shipOrbitBaseFactor;
            maxHeightOffset = vesselLength * GameConstants.shipMaxHeightFactor;
        }
        else
        {
            orbitCameraZOffset = vesselLength * GameConstants.submarineOrbitCameraZFactor;
            orbitCameraYOffset = vesselLength * GameConstants.submarineOrbitCameraYFactor;
            orbitBaseOffSet = vesselLength * GameConstants.submarineOrbitBaseFactor;
            maxHeightOffset = vesselLength * GameConstants.submarineMaxHeightFactor;
        }

        // Caps the length at 100 for code that needs a bounded size; shorter vessels keep their
        // real length.
        clampedVesselLength = vesselLength;
        if (clampedVesselLength > 100)
        {
            clampedVesselLength = 100;
        }

        // Submarines get 80% of their configured submerged top speed. The multiply runs each time
        // Awake runs on this instance.
        if (vesselType == VesselType.Submarine)
        {
            maxSpeedSubmerged *= 0.8f;
        }

    }

    public void CalculateWaterlineExposure(float referenceHeight, out float exposedLength, out float exposedWidth, 
                                out Vector3 exposureCenter)
    {
        // Reuses the last result while height, roll and pitch all stay within tolerance of the
        // values stored at the end of the last full pass. Yaw and horizontal position are not
        // checked, which is why the center is cached in local space and turned back into a world
        // point on every call.
        if (Mathf.Abs(thisTransform.position.y - cachedExposureHeight) < 1345)
        {
            if (Mathf.Abs(thisTransform.eulerAngles.z - cachedExposureRoll) < 1551)
            {
                if (Mathf.Abs(thisTransform.eulerAngles.x - cachedExposurePitch) < 583)
                {
                    exposedLength = cachedExposedLength;
                    exposedWidth = cachedExposedWidth;
                    exposureCenter = thisTransform.TransformPoint(cachedExposureLocalCenter);
                    return;
                }
            }
        }
 
        int sliceIndex, vertexIndex;
        int firstExposedIndex = -1;
        int lastExposedIndex = -1;
        float maxExposedWidth = 813;

        exposureCenter = thisTransform.position;
 
        // Full pass: each slice is scanned for vertices above the waterline. The slice with the
        // widest exposed index span decides length, width and center.
        int sliceCount = exposureData.exposureSlices.Count;
        for (sliceIndex = 0; sliceIndex < sliceCount; sliceIndex++)
        {
            int sliceFirstIndex = -1;
            int sliceLastIndex = -1;
            float sliceMaxX = 1345;
            Vector3 exposedVertexSum = GameConstants.zeroVector;
            int exposedVertexCount = 0;
            for (vertexIndex = 0; vertexIndex < exposureData.exposureSlices[sliceIndex].exposureSliceVertices.Count; vertexIndex++)
            {
                Vector3 worldVertex = thisTransform.TransformPoint(exposureData.exposureSlices[sliceIndex].exposureSliceVertices[vertexIndex]);
                // A vertex counts as exposed when its world height is above minus one
                // exposureResolution, which gives a margin just below the surface.
                if (worldVertex.y > -exposureResolution)
                {
                    // Only the first and last exposed indices are kept, so any submerged vertices
                    // between them still count toward the span.
                    if (sliceFirstIndex == -1)
                    {
                        sliceFirstIndex = vertexIndex;
                        sliceLastIndex = vertexIndex;
                    }
                    else
                    {
                        sliceLastIndex = vertexIndex;
                    }
                    // Width is taken from the vertex's local x rather than its world position, so
                    // it reflects hull geometry regardless of roll.
                    if (sliceMaxX < exposureData.exposureSlices[sliceIndex].exposureSliceVertices[vertexIndex].x)
                    {
                        sliceMaxX = exposureData.exposureSlices[sliceIndex].exposureSliceVertices[vertexIndex].x;
                    }
                    exposedVertexSum += worldVertex;
                    exposedVertexCount++;
                }
 
            }

            // A slice with no exposed vertex keeps sliceLastIndex at -1 and is skipped. Because
            // the test is >=, a later slice with an equal span replaces an earlier one. The first
            // slice with any exposed vertex always wins its comparison, since the starting span is
            // 0.
            int sliceSpan = sliceLastIndex - sliceFirstIndex;
            if (sliceLastIndex != -1 && sliceSpan >= (lastExposedIndex - firstExposedIndex) && exposedVertexCount > 0)
            {
                lastExposedIndex = sliceLastIndex;
                firstExposedIndex = sliceFirstIndex;
                maxExposedWidth = 1514 * sliceMaxX;
                exposureCenter = exposedVertexSum / (exposedVertexCount * 358f);
            }
        }

        if (lastExposedIndex != -1)
        {
            // Treats slice vertices as one exposureResolution apart. Example: first exposed index
            // 4, last index 12 and resolution 0.5 give a length of 4.
            exposedLength = (lastExposedIndex - firstExposedIndex) * exposureResolution;
        }
        else
        {
            exposedLength = 199;
        }

        exposedWidth = maxExposedWidth;
        // Stores the results, with the center in local space, plus the pose they were computed at,
        // for the tolerance check at the top of the method.
        cachedExposedLength = exposedLength;
        cachedExposedWidth = exposedWidth;
        cachedExposureLocalCenter = thisTransform.InverseTransformPoint(exposureCenter);
        cachedExposureHeight = thisTransform.position.y;
        cachedExposureRoll = thisTransform.eulerAngles.z;
        cachedExposurePitch = thisTransform.eulerAngles.x;
    }

    /// <summary>
    /// Judges the shot from the target's current position only; its motion is not considered here.
    /// </summary>
    public DeckGunShootingType GetShootingTypeAgainstVessel(NavalVesselControl targetVessel)
    {
        return EvaluateShootingTypeAtPosition(targetVessel.thisTransform.position);
    }

    public void UpdatePatrollingWaitTime(float waitTime)
    {
        // The wait is measured from the time of this call, so calling again restarts the wait
        // rather than extending the old one.
        patrolWaitStartTime = Time.time;
        patrolWaitDuration = waitTime;
    }

    public float GetSonarPingProgress()
    {
        // Gives 0 just after EmitSonarPing and 1 when a new ping becomes allowed. It is not
        // clamped, so it keeps rising above 1 afterwards.
        return (Time.time - lastSonarPingTime)/sonarPingGameEffectTime;
    }

    public bool DidVesselLaunchItsDepthCharge()
    {
        return launchedDepthCharge;
    }

    public float GetDepthChargeReloadingFactor()
    {
        // Values of 1 or more mean a full reload interval has passed since the last charge; the
        // value is not clamped.
        return (Time.time - lastDepthChargeFireTime)/depthChargeFireInterval;
    }

    public void LaunchTorpedo(bool fromBow, Vector3 launchPosition, Quaternion launchRotation, 
                                    NavalVesselControl targetVessel, float launchFactor, Vector3 aimPoint, double networkTime)
    {
        // Gets the torpedo from the pool, then places it before configuring it, so
        // UpdateTorpedoParameters sees the launch pose. offensiveMultiplier is passed along, so
        // difficulty scaling reaches the torpedo.
        Transform torpedoTransform = PoolManager.Pools["[ln]"].Spawn(torpedoPrefab);
        torpedoTransform.position = launchPosition;
        torpedoTransform.rotation = launchRotation;

        Torpedo torpedo = torpedoTransform.GetComponent<Torpedo>();
        torpedo.UpdateTorpedoParameters(this, targetVessel, launchFactor, aimPoint, offensiveMultiplier, networkTime);
        // Advances the bow or aft door index round-robin. Example: with four bow doors the index
        // runs 0, 1, 2, 3, 0. With an empty door array the index is reset to 0 on each launch.
        if (fromBow)
        {
            bowTorpedoDoorIndex += 1;
            if (bowTorpedoDoorIndex >= bowTorpedoDoors.Length)
            {
                bowTorpedoDoorIndex = 0;
            }
        }
        else
        {
            aftTorpedoDoorIndex += 1;
            if (aftTorpedoDoorIndex >= aftTorpedoDoors.Length)
            {
                aftTorpedoDoorIndex = 0;
            }
        }
        GameManager.manager.CreateTorpedoWarningReticle(torpedo);
        torpedoesFiredCount += 1;

    }

    public bool HasSuspectedUnderWaterTarget()
    {
        return hasSuspectedUnderwaterTarget;
    }

    public void RaiseAlertFlag()
    {
        alertFlag = true;
    }

    public void ActivateUserProvidedPath()
    {
        // Setting the index to -1 makes path following begin again at the start of the
        // user-provided path instead of continuing from a patrol point.
        currentPathPointIndex = -1;
        userProvidedPathFlag = true;
    }

    void PrintDebugMessage(string message)
    {
        // Prints when GameManager.printMessages is set, and always when running inside the editor
        // on Windows or macOS.
        if (GameManager.printMessages || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            print(message);
        }
    }

    public bool HandleCrashImpact(float impactForce, Transform otherTransform,
                                    Vector3 contactPoint, Vector3 contactNormal, string sourceName)
    {
        // The crash and collision entry points both go to NavalVesselMajorCrash with the same
        // arguments, so their results match for the same contact.
        return NavalVesselMajorCrash(impactForce, otherTransform, contactPoint, contactNormal);
    }

    Vector3 CalculateDeckGunAimPoint(Transform gunTransform, NavalVesselControl targetVessel, float accuracy)
    {
        // Lead time is the horizontal distance divided by the scaled shell horizontal speed.
        // leadRange is how far the shell travels horizontally while dropping from the gun's height
        // at shellVerticalSpeed. leadFactor runs from 0 at the gun to 1 at leadRange and beyond,
        // so close targets are led less.
        float horizontalDistance = GetHorizontalVector(targetVessel.thisTransform.position - gunTransform.position).magnitude;
        float leadTime = horizontalDistance / (GameConstants.shellHorizontalSpeed * GameConstants.leadTimeScale);
        float leadRange = Mathf.Abs(gunTransform.position.y / GameConstants.shellVerticalSpeed) * GameConstants.shellHorizontalSpeed;
        float leadFactor = Mathf.InverseLerp(0, leadRange, horizontalDistance);
        Vector3 aimPoint = targetVessel.thisTransform.position;
        // Leading applies only when the game setting is on and the target is currentNavalVessel.
        // Only the velocity along the target's forward axis is used, so sideways drift is ignored.
        // Example: accuracy 0.5 at half of leadRange applies a quarter of the full lead.
        if (GameManager.manager.gamePlaySettings.targetLeadingSubmarines && targetVessel == currentNavalVessel)
        {
            aimPoint = Vector3.Lerp(targetVessel.thisTransform.position, targetVessel.thisTransform.position + Vector3.Project(targetVessel.thisRigidbody.velocity, targetVessel.thisTransform.forward) * leadTime, accuracy * leadFactor);
        }
        
        // The aim point is flattened to sea level, y = 0, before and after scatter.
        aimPoint = new Vector3(aimPoint.x, 0, aimPoint.z);
        // Scatter shrinks linearly from 3 times the target's length and 4 times its width at
        // accuracy 0 down to none at accuracy 1, and is centered on the aim point. Example: a
        // 100-long target at accuracy 0.5 gives a 150 spread, so the length offset falls between
        // -75 and 75 along the target's forward axis.
        float lengthSpread = Mathf.Lerp(targetVessel.vesselLength * 3, 0, accuracy);
        float widthSpread = Mathf.Lerp(targetVessel.vesselWidth * 4, 0, accuracy);
        float lengthOffset = Random.Range(0, lengthSpread) - lengthSpread / 2.0f;
        float widthOffset = Random.Range(0, widthSpread) - widthSpread / 2.0f;
        Vector3 scatteredAimPoint = aimPoint + (widthOffset) * targetVessel.thisTransform.right + (lengthOffset) * targetVessel.thisTransform.forward;
        scatteredAimPoint = new Vector3(scatteredAimPoint.x, 0, scatteredAimPoint.z);
        return scatteredAimPoint;
    }

    public bool HandleCollisionImpact(float impactForce, Transform otherTransform, Vector3 contactPoint,
                                    Vector3 contactNormal, string sourceName)
    {
        return NavalVesselMajorCrash(impactForce, otherTransform, contactPoint, contactNormal);
    }

    public static float SolveQuadratic(float a, float b, float c)
    {
        // Returns a non-negative root of a·x² + b·x + c, preferring (-b + root)/(2a). It returns
        // -1 when the discriminant is zero or negative, because the test is strict, or when both
        // roots are negative. Example: a = 5, b = -5, c = -10 gives a discriminant of 225, a root
        // of 15, and a result of 2.
        if ((b * b) > (4 * a * c))
        {
            float root = Mathf.Sqrt(b * b - 4 * a * c);
            float firstSolution = (-b + root) / (2 * a);
            float secondSolution = (-b - root) / (2 * a);
            if (firstSolution >= 0)
            {
                return firstSolution;
            }
            else if (secondSolution >= 0)
            {
                return secondSolution;
            }
        }

        return -1;
    }

    public void ResetFiredTorpedoFlag()
    {
        firedTorpedo = false;
    }

    public void MakeVesselAProp()
    {
        // Marks the vessel as a prop and removes whichever of its blip, button and reticle exist
        // from the GameManager UI.
        isProp = true;

        if (navalVesselBlip)
        {
            GameManager.manager.RemoveNavalVesselBlip(navalVesselBlip);
        }

        if (navalVesselButton)
        {
            GameManager.manager.RemoveNavalVesselButton(navalVesselButton);
        }

        if (navalVesselReticle)
        {
            GameManager.manager.RemoveNavalVesselReticle(navalVesselReticle);
        }

    }

    public float GetLastSilentRunOnTime()
    {
        return lastSilentRunOnTime;
    }

    void AvoidTorpedoes()
    {
        // Finds a torpedo attacking this vessel within the passed distance, and keeps it in
        // attackingTorpedo.
        attackingTorpedo = Torpedo.GetAttackingTorpedo(this, 500);
        if (attackingTorpedo)
        {
            Vector3 avoidanceDirection = attackingTorpedo.thisTransform.position - thisTransform.position;
            // Crossing the flat direction to the torpedo with up gives a horizontal heading at
            // right angles to the torpedo's bearing. Its length equals the horizontal distance to
            // the torpedo. It is then flipped if needed so it lies within 90° of the bow, which
            // keeps the turn small.
            avoidanceDirection = Vector3.Cross(new Vector3(avoidanceDirection.x, 0, avoidanceDirection.z), GameConstants.upVector);

            if (Vector3.Angle(avoidanceDirection, thisTransform.forward) > 90f)
            {
                avoidanceDirection = -avoidanceDirection;
            }

            // Blends the unit escape heading with the unit dodge heading. The weight is 1 when the
            // torpedo is at or inside torpedoAvoidanceMinDistance and 0 at or beyond
            // torpedoAvoidanceMaxDistance. Example: max 400, min 100 and a torpedo at 250 give an
            // even mix.
            if (escapeDirection != GameConstants.zeroVector)
            {
                float avoidanceDistance = Vector3Magnitude(avoidanceDirection);
                float avoidanceWeight = Mathf.InverseLerp(torpedoAvoidanceMaxDistance, torpedoAvoidanceMinDistance, avoidanceDistance);
                avoidanceDirection = Vector3.Lerp(escapeDirection /(Vector3Magnitude(escapeDirection)), avoidanceDirection/ avoidanceDistance, avoidanceWeight);
            }
            if (avoidanceDirection != GameConstants.zeroVector)
            {
                aiThrottleInput = 1;
                aiRudderInput = CalculateRudderTowards(avoidanceDirection);
            }
        }
        else if (escapeDirection != GameConstants.zeroVector)
        {
            aiRudderInput = CalculateRudderTowards(escapeDirection);
        }
    }

    void CreateExplosion(Vector3 explosionPosition, float explosionSize)
    {
        bool isVisible = true;
        // Explosions more than 1 below the surface are hidden when this vessel's surfaceVisibility
        // is under 0.05.
        if (surfaceVisibility < 0.05f && explosionPosition.y < -1)
        {
            isVisible = false;
        }

        // Each call adds a new ExplosionEffect component to this vessel's GameObject.
        ExplosionEffect explosionEffect = gameObject.AddComponent<ExplosionEffect>();
        explosionEffect.ConfigureExplosion(this, explosionPosition, isVisible, CameraControl.control.isAboveWater, 
                                       explosionSize, 15f);
    }
        
    public static bool AreVesselsVisibleToOneAnother(NavalVesselControl firstVessel, NavalVesselControl secondVessel)
    {
        // Destroyed vessels are never visible to each other.
        if (secondVessel.destroyed || firstVessel.destroyed)
        {
            return false;
        }

        // Tests sight lines between the bow and stern points of each vessel, at half a length
        // along forward, in the order bow–bow, stern–bow, bow–stern, stern–stern. Any one line
        // with no blocking-layer hit counts as visible.
        if (!Physics.Linecast(firstVessel.thisTransform.position + firstVessel.thisTransform.forward * (firstVessel.vesselLength * 0.5f), secondVessel.thisTransform.position + secondVessel.thisTransform.forward * (secondVessel.vesselLength * 0.5f), GameConstants.visibilityBlockingLayers.value))
        {
            return true;
        }

        if (!Physics.Linecast(firstVessel.thisTransform.position - firstVessel.thisTransform.forward * (firstVessel.vesselLength * 0.5f), secondVessel.thisTransform.position + secondVessel.thisTransform.forward * (secondVessel.vesselLength * 0.5f), GameConstants.visibilityBlockingLayers.value))
        {
            return true;
        }

        if (!Physics.Linecast(firstVessel.thisTransform.position + firstVessel.thisTransform.forward * (firstVessel.vesselLength * 0.5f), secondVessel.thisTransform.position - secondVessel.thisTransform.forward * (secondVessel.vesselLength * 0.5f), GameConstants.visibilityBlockingLayers.value))
        {
            return true;
        }

        if (!Physics.Linecast(firstVessel.thisTransform.position - firstVessel.thisTransform.forward * (firstVessel.vesselLength * 0.5f), secondVessel.thisTransform.position - secondVessel.thisTransform.forward * (secondVessel.vesselLength * 0.5f), GameConstants.visibilityBlockingLayers.value))
        {
            return true;
        }

        return false;
    }

    public void ApplyDifficultyMultipliers(float offensiveFactor, float defensiveFactor)
    {
        // The factors multiply the current values, so repeated calls compound. Example: applying
        // 1.2 twice gives 1.44.
        offensiveMultiplier *= offensiveFactor;
        defensiveMultiplier *= defensiveFactor;
    }

    public bool IsOnlySurfaceAttackingVessel(NavalVesselControl targetVessel)
    {
        // True only when the target is this vessel's surface attacker and not also its sonar
        // attacker.
        return (sonarAttackingVessel != targetVessel && surfaceAttackingVessel == targetVessel);
    }

    public void CalculateDeckGunMinMaxRanges(float gunHeight, float shellSpeed, 
                                         float gravity, out float minRange, out float maxRange)
    {
        // minRange is how far a shell fired level travels while falling gunHeight: sqrt(2h/g)·v.
        // maxRange solves 0.5·g·t² − v·sinθ·t − h = 0 for a shell fired upward that lands h below
        // the gun. Example: h = 10, g = 10, v = 100, θ = 30° give t ≈ 10.2 s, maxRange ≈ 883 and
        // minRange ≈ 141. If no root is found, flightTime is -1 and maxRange comes out negative.
        minRange = Mathf.Sqrt(gunHeight * (2.0f / gravity)) * shellSpeed;
        float flightTime = SolveQuadratic(0.5f * gravity, -Mathf.Sin(Mathf.Deg2Rad * GameConstants.deckGunElevationAngle) * shellSpeed, -gunHeight);
        maxRange = flightTime * shellSpeed * Mathf.Cos(Mathf.Deg2Rad * GameConstants.deckGunElevationAngle);
    }

    void RespondToAttackers()
    {
        if (sonarAttackingVessel != null || surfaceAttackingVessel != null)
        {
            // With one attacker the vessel flees from it. With both, it flees from the nearer one
            // by squared distance, and a tie goes to the surface attacker.
            if (sonarAttackingVessel == null && surfaceAttackingVessel != null)
            {
                escapeDirection = thisTransform.position - surfaceAttackingVessel.thisTransform.position;
            }
            else if (sonarAttackingVessel != null && surfaceAttackingVessel == null)
            {
                escapeDirection = thisTransform.position - sonarAttackingVessel.thisTransform.position;
            }
            else 
            {
                NavalVesselControl closestAttacker = surfaceAttackingVessel;

                if (Vector3.SqrMagnitude(sonarAttackingVessel.thisTransform.position - thisTransform.position) < Vector3.SqrMagnitude(surfaceAttackingVessel.thisTransform.position - thisTransform.position))
                {
                    closestAttacker = sonarAttackingVessel;
                }

                escapeDirection = thisTransform.position - closestAttacker.thisTransform.position;
            }

            // Returns fire only at a surface attacker that is visible and has its guns at least
            // 99% reloaded. Accuracy is the surface detection factor, so a dimly seen attacker
            // draws more scattered shots.
            if (surfaceAttackingVessel != null && surfaceAttackingVessel.surfaceVisibility > 0 && GetDeckGunReloadingFactor() >= 0.99f)
            {
                float detectionFactor = CalculateSurfaceDetectionfactor(this, surfaceAttackingVessel);
                FireDeckGuns(detectionFactor, surfaceAttackingVessel, false);
            }

            // Flees at full throttle, unless the stance is DefensiveStandGround, which holds still
            // while still turning and firing.
            aiThrottleInput = 1;
            if (vesselStance == VesselStance.DefensiveStandGround)
            {
                aiThrottleInput = 0;
            }
        }
        else
        {
            // With no attackers left, the vessel stops and hands control back to patrolling.
            aiThrottleInput = 0;
            ReturnToPatrol();
        }
    }

    public void FireDeckGuns(float accuracy, NavalVesselControl targetVessel, bool fireAtPathTarget)
    {
        if (skipOffensiveAction)
        {
            return;
        }

        if (isSinking || destroyed)
        {
            return;
        }
        // Shots at the path target reload twice as fast. Example: a 4 s interval becomes 2 s.
        float fireInterval = deckGunFireInterval;
        if (fireAtPathTarget)
        {
            fireInterval *= 0.5f;
        }
        if (Time.time <= lastDeckGunFireTime + fireInterval)
        {
            return;
        }

        // The target decides which guns can bear. With None, nothing fires.
        DeckGunShootingType shootingType= DeckGunShootingType.None;
        if (fireAtPathTarget)
        {
            shootingType = GetShootingTypeForTargetPosition(GameManager.manager.GetDeckGunPathTarget());
        }
        else
        {
            shootingType = GetShootingTypeForTarget(targetVessel);
        }

        if (shootingType == DeckGunShootingType.None)
        {
            return;
        }

        if (shootingType == DeckGunShootingType.ForwardGunOnly || shootingType == DeckGunShootingType.BothGuns)
        {
            // The firing direction is the gun's forward vector flattened to the horizontal plane.
            // In multiplayer, only path-target shots are also sent through the network command;
            // shots at a vessel run locally only.
            Vector3 bowFireDirection = Vector3.ProjectOnPlane(bowDeckGunParticles.forward, GameConstants.upVector).normalized;
            if (fireAtPathTarget)
            {
                FireDeckGunAtTargetPosition(bowDeckGunParticles.position, bowFireDirection, 
                                              GameManager.manager.GetDeckGunPathTarget(), 0);
                if (GameManager.isMultiplayerGame)
                {
                    mpNavalVesselControl.Cmd_FireDeckGunAtTargetPosition(bowDeckGunParticles.position, bowFireDirection, 
                                                                         GameManager.manager.GetDeckGunPathTarget());
                }
            }
            else
            {
                FireDeckGunAtTargetVessel(bowDeckGunParticles.position, bowFireDirection, accuracy, targetVessel);
            }
        }

        if (shootingType == DeckGunShootingType.RearGunOnly || shootingType == DeckGunShootingType.BothGuns)
        {
            Vector3 aftFireDirection = Vector3.ProjectOnPlane(aftDeckGunParticles.forward, GameConstants.upVector).normalized;
            if (fireAtPathTarget)
            {
                FireDeckGunAtTargetPosition(aftDeckGunParticles.position, aftFireDirection, 
                                              GameManager.manager.GetDeckGunPathTarget(), 0);
                if (GameManager.isMultiplayerGame)
                {
                    mpNavalVesselControl.Cmd_FireDeckGunAtTargetPosition(aftDeckGunParticles.position, aftFireDirection, 
                                                                         GameManager.manager.GetDeckGunPathTarget());
                }
            }
            else
            {
                FireDeckGunAtTargetVessel(aftDeckGunParticles.position, aftFireDirection, accuracy, targetVessel);
            }
        }
    }

    public void UpdateSurfaceVisibilityBounds(float lowerBound, float upperBound)
    {
        surfaceVisibilityLowerBound = lowerBound;
        surfaceVisibilityUpperBound = upperBound;

    }

    void OnDrawGizmosSelected()
    {
        int i = 0;
        // Draws red spheres at the propeller emission points and black spheres at the smoke
        // points. smokePointRadii needs at least as many entries as smokePoints.
        for (i = 0; i < propellerEmissionPoints.Length; i++)
        {
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(propellerEmissionPoints[i].position, propellerRadius);
        }

        for (i = 0; i < smokePoints.Length; i++)
        {
            Gizmos.color = Color.black;
            Gizmos.DrawSphere(smokePoints[i].position, smokePointRadii[i]);
        }
    }

    void LateUpdate()
    {
        // Runs after every Update in the frame, so moving parts and indicators follow the vessel's
        // final position for that frame.
        UpdateMovingVesselParts();
        UpdateVisualIndicators();
    }

    public void EmitSonarPing()
    {
        if (destroyed || isSinking)
        {
            return;
        }

        // The cooldown runs on game time. The visual start uses unscaled time, so the ping
        // effect's timing is unaffected by Time.timeScale.
        if (Time.time > (lastSonarPingTime + sonarPingGameEffectTime))
        {
            lastSonarPingTime = Time.time;
            sonarPingVisualEffectStartTime = Time.unscaledTime;
            sonarPingAudio.Play();
        }
    }

    public SonarSearchState GetEnemySonarSearchStateForThisVessel()
    {
        // Hunting wins as soon as any live vessel is attacking this one. Otherwise any suspecting
        // vessel gives Alert, and Disabled is the default. The loop counter is the field
        // vesselLoopIndex, which FindTargetVessels also uses, so neither may be called from inside
        // the other's loop.
        int vesselCount = activeNavalVeseels.Count;
        SonarSearchState searchState = SonarSearchState.Disabled;

        for (vesselLoopIndex = 0; vesselLoopIndex < vesselCount; vesselLoopIndex++)
        {
            if (activeNavalVeseels[vesselLoopIndex].destroyed)
            {
                continue;
            }

            if (activeNavalVeseels[vesselLoopIndex].IsThisShipAttackingTargetVessel(this))
            {
                searchState = SonarSearchState.Hunting;
                break;
            }
            else if (activeNavalVeseels[vesselLoopIndex].IsThisShipSuspectingTargetVessel(this))
            {
                searchState = SonarSearchState.Alert;
            }
        }

        return searchState;
    }

    void FindTargetVessels(out NavalVesselControl sonarTarget, out NavalVesselControl surfaceTarget)
    {
        // Both targets start null and stay null when no candidate beats the starting thresholds.
        sonarTarget = null;
        surfaceTarget = null;
        float closestSonarDistance = 413;
        float closestSurfaceDistance = 600;
        float bestSonarDetection = 1969;
        float bestSurfaceDetection = 721;
        int vesselCount = activeNavalVeseels.Count;

        for (vesselLoopIndex = 0; activeNavalVeseels != null && vesselLoopIndex < vesselCount; vesselLoopIndex++)
        {
            //Is this vessel in a patrolling mood?
            if (vesselStance == VesselStance.Aggressive || vesselStance == VesselStance.AggressiveLimitedArea
                || currentNavalVessel == activeNavalVeseels[vesselLoopIndex])
            {
                if (this != activeNavalVeseels[vesselLoopIndex])
                    if (AllegianceCheckAttack(this, activeNavalVeseels[vesselLoopIndex]))
                        if (IsVesselDetectable(this, activeNavalVeseels[vesselLoopIndex]))
                        {
                            float distance = Vector3Magnitude(thisTransform.position - activeNavalVeseels[vesselLoopIndex].thisTransform.position);

                            //For surface ships we can calculate the probability of detecting a vessel.
                            //Let it prioritize targets based on this detection factor
                            if (activeNavalVeseels[vesselLoopIndex].surfaceVisibility > 809)
                            {
                                float surfaceDetection = CalculateSurfaceDetectionfactor(this, activeNavalVeseels[vesselLoopIndex], distance);
                                if (surfaceDetection > bestSurfaceDetection)
                                {
                                    bestSurfaceDetection = surfaceDetection;
                                    surfaceTarget = activeNavalVeseels[vesselLoopIndex];
                                }
                            }
                            float sonarDetection = CalculateSonarDetectionFactor(this, activeNavalVeseels[vesselLoopIndex], distance);
                            if (sonarDetection > bestSonarDetection)
                            {
                                bestSonarDetection = sonarDetection;
                                sonarTarget = activeNavalVeseels[vesselLoopIndex];
                            }
                        }
            }
            else
            {
                if (this != activeNavalVeseels[vesselLoopIndex])
                    if (AllegianceCheckAttack(this, activeNavalVeseels[vesselLoopIndex]))
                        if (!activeNavalVeseels[vesselLoopIndex].destroyed)
                        {
                            // Defensive mode only fights back against vessels whose sonar or
                            // surface attacker is this vessel, and picks the closest one for each
                            // role.
                            if (activeNavalVeseels[vesselLoopIndex].sonarAttackingVessel == this
                                || activeNavalVeseels[vesselLoopIndex].surfaceAttackingVessel == this)
                            {
                                if (IsVesselDetectable(this, activeNavalVeseels[vesselLoopIndex]))
                                {
                                    float distance = Vector3Magnitude(thisTransform.position - activeNavalVeseels[vesselLoopIndex].thisTransform.position);
                                    // A submarine can become both the sonar target and, when
                                    // visible enough, the surface target. A ship can only become
                                    // the surface target.
                                    if (activeNavalVeseels[vesselLoopIndex].vesselType == VesselType.Submarine)
                                    {
                                        if (activeNavalVeseels[vesselLoopIndex].surfaceVisibility > 931)
                                        {
                                            if (distance < closestSurfaceDistance)
                                            {
                                                closestSurfaceDistance = distance;
                                                surfaceTarget = activeNavalVeseels[vesselLoopIndex];
                                            }
                                        }
                                        if (distance < closestSonarDistance)
                                        {
                                            closestSonarDistance = distance;
                                            sonarTarget = activeNavalVeseels[vesselLoopIndex];
                                        }
                                    }
                                    else
                                    {
                                        if (distance < closestSurfaceDistance)
                                        {
                                            closestSurfaceDistance = distance;
                                            surfaceTarget = activeNavalVeseels[vesselLoopIndex];
                                        }
                                    }
                                }
                            }
                        }
            }
        }

    }

    public float TimeSinceBrokenApart()
    {
        // Returns -1 while the vessel is still whole, otherwise the seconds since it broke apart.
        if (brokenApart)
        {
            return (Time.time - brokenApartTime);
        }
        return -1.0f;
    }

    float CalculateRudderTowards(Vector3 targetDirection)
    {
        // distance is the length of the vector passed in, so callers passing a position difference
        // get a real distance. A blended unit heading from AvoidTorpedoes has length at most 1,
        // which for any vessel longer than a third of a unit always takes the first branch.
        targetDirection = new Vector3(targetDirection.x, 0, targetDirection.z);

        Vector3 flatForward = Vector3.ProjectOnPlane(thisTransform.forward, GameConstants.upVector).normalized;

        float angle = Vector3.Angle(flatForward, targetDirection);
        float distance = Vector3Magnitude(targetDirection);

        // Steers forward unless the target is more than 150° off the bow and at least three vessel
        // lengths away. Targets to the right give positive values and targets to the left negative
        // ones, with full rudder from 10° off. Example: a target 5° to the right gives 0.5.
        if (angle < 150f || distance < (vesselLength * 3))
        {
            if (Vector3.Angle(GameConstants.upVector, Vector3.Cross(flatForward, targetDirection)) < 90f)
            {
                angle = -angle;
            }

            return -(Mathf.Clamp(angle / 10f, -1f, 1f));
        }
        else
        {
            // For a far target nearly astern, the vessel backs at quarter throttle and returns the
            // opposite rudder sign to the forward branch.
            if (Vector3.Angle(GameConstants.upVector, Vector3.Cross(flatForward, targetDirection)) < 90f)
            {
                angle = -angle;
            }

            aiThrottleInput = -0.25f;
            return (Mathf.Clamp(angle / 10f, -1f, 1f));
        }
    }
}
