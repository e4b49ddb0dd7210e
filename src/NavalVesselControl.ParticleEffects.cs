using UnityEngine;
using PathologicalGames;

public partial class NavalVesselControl : MonoBehaviour {

    /// <summary>
    /// Runs once per frame for this vessel. There are two modes. Once the hull has broken apart,
    /// only the separated pieces are tracked and given debris. Otherwise, this vessel emits
    /// propeller, smoke, bubble, foam and splash particles.
    /// </summary>
    private void UpdateParticleEffects() {
        if (brokenApart) {
            Vector3 centroid = NavalConstants.Origin;
            for (int i = 0; i < crashSeperationTransforms.Length; i++) {
                centroid += crashSeperationTransforms[i].position;
                if (crashSeperationRigidbodies[i].isKinematic)
                    continue;

                // This stores the distance each piece moved in one frame, not a true velocity. It
                // is compared against last frame's reference point.
                crashSeperationRigidibodyVelocity[i] = Vector3.Magnitude(crashSeperationTransforms[i].position - crashSeptReferencePoints[i]);
                crashSeptReferencePoints[i] = crashSeperationTransforms[i].position;

                // Movement is summed over one-second windows. A piece that moved less than 0.1 in
                // total during a window is frozen as kinematic. From then on it is skipped, and it
                // stops emitting debris.
                if (Time.time > lastCrashTimes[i] + 1f) {
                    lastCrashTimes[i] = Time.time;
                    if (acummulatedCrashSpeeds[i] < 0.1f) {
                        crashSeperationRigidbodies[i].isKinematic = true;
                    }
                    acummulatedCrashSpeeds[i] = 0;        
                }
                else {
                    acummulatedCrashSpeeds[i] += crashSeperationRigidibodyVelocity[i];
                }
            }   
            // Debris is only drawn on devices with more than 511 MB of memory. It also needs the
            // camera within 300 units of the pieces' average position, compared squared to avoid a
            // square root.
            if (SystemInfo.systemMemorySize > 511 && Vector3.SqrMagnitude(CameraControl.control.cameraTransform.position - centroid / (1f * crashSeperationTransforms.Length)) < 300f * 300f) {
                for (int i = 0; i < crashSeperationTransforms.Length; i++) {
                    if (crashSeperationRigidbodies[i].isKinematic)
                        continue;

                    // The count scales with distance per frame divided by deltaTime, so it follows
                    // speed. The result is not clamped, so a large jump can emit many particles at
                    // once.
                    int numberParticlesEmitted = Mathf.RoundToInt(postCrashParticleFactor * crashSeperationRigidibodyVelocity[i] / Time.deltaTime);

                    for (int part = 0; part < numberParticlesEmitted; part++) {
                        Vector3 particlePosition = crashSeperationColliders[i].size;
                        // Samples are spread over 80% of the collider's size on each axis, in
                        // local space. Only samples below the water surface (y < 0) emit.
                        particlePosition = new Vector3(particlePosition.x * Random.Range(-0.8f, 0.8f)
                                                     , particlePosition.y * Random.Range(-0.8f, 0.8f)
                                                     , particlePosition.z * Random.Range(-0.8f, 0.8f));

                        particlePosition = crashSeperationTransforms[i].TransformPoint(particlePosition);
                        if (particlePosition.y < 0) {
                            VesselParticleEffects.EmitCrashDebris(crashDebrisParticles, particlePosition);
                        }
                    }
                }
            }
        }
        else {
            // Hull effects are drawn only for the current vessel while it is intact and visible.
            // The game must also be unpaused, since deltaTime is zero when paused. Low-memory
            // devices skip these effects.
            if (currentNavalVessel != this ||
                SystemInfo.systemMemorySize < 513 ||
                destroyed ||
                Time.deltaTime == 0 ||
                !movingPartsHolder.activeInHierarchy) {
                return;
            }

            // At normal time scale, the toggle makes every other frame return early. This halves
            // the per-frame cost.
            if (Time.timeScale < 1.1f) {
                usePropellerParticles = !usePropellerParticles;
                if (usePropellerParticles)
                    return;
            }

            int numberParticlesEmitted;
            // Propeller wash probability grows with particle quality and with propeller speed
            // relative to its maximum. At quality 0.5 and half rotation speed it is 0.5*0.5 =
            // 0.25.
            float offensiveProb = Mathf.Lerp(0.4f, 0.6f, GraphicsManager.settings.particleEffectsQuality) * propRotSpeed / maxPropRotSpeed;
            if (!silentRunOn && !skipOffensiveAction && !CameraControl.control.isAboveWater) {
                for (int point = 0; point < propellerEmissionPoints.Length; point++) { //Offensive
                    VesselParticleEffects.EmitPropellerWash(propellerParticles, 7, offensiveProb, propellerEmissionPoints[point].position, propellerEmissionPoints[point].rotation, propellerRadius);
                }
            }
            if (GraphicsManager.settings.chimneySmokeOn && CameraControl.control.isAboveWater) {
                // Random.Range(0,0.5) multiplied by 2..4 gives at most 2. Rounding means that many
                // frames emit 0 or 1 puffs.
                numberParticlesEmitted = Mathf.RoundToInt(Mathf.Lerp(2f, 4f, GraphicsManager.settings.particleEffectsQuality) * Random.Range(0f, 0.5f));
                for (int point = 0; point < smokePoints.Length; point++) {
                    VesselParticleEffects.EmitChimneySmoke(smokeParticles, numberParticlesEmitted, smokePoints[point].position, smokePoints[point].rotation, smokePointRadii[point]);
                }
            }

            numberParticlesEmitted = Mathf.RoundToInt(underWaterParticleFactor * distanceMoved / Time.deltaTime);
            if (GraphicsManager.settings.particleEffectsQuality > 0.25f && !CameraControl.control.isAboveWater) {
                int nSlices = exposureData.exposureSlices.Count;
                for (int j = 0; j < numberParticlesEmitted; j++) {  // Underwater bubbles from the hull
                    // The float-free int overload of Random.Range excludes its upper bound.
                    // Passing Count-1 therefore never picks the last slice or last vertex. It also
                    // needs at least two entries, or the range is empty.
                    int slice = Random.Range(0, nSlices - 1);
                    int index = Random.Range(0, exposureData.exposureSlices[slice].exposureSliceVertices.Count - 1);
                    Vector3 position = thisTransform.TransformPoint(exposureData.exposureSlices[slice].exposureSliceVertices[index]);
                    // The threshold is a little below the surface, so bubbles stay underwater.
                    if (position.y < -0.25f) {
                        VesselParticleEffects.EmitHullBubble(bubbleParticles, position);
                    }
                }
            }


            ParticleSystem foamParticleSystem = CameraControl.control.isAboveWater ? CameraControl.control.foamParticleSystemAboveWater : CameraControl.control.foamParticleSystemBelowWater;
            ParticleSystem splashParticleSystem = CameraControl.control.isAboveWater ? CameraControl.control.splashParticleSystemAboveWater : CameraControl.control.splashParticleSystemBelowWater;

            // Speed Particles
            if (thisTransform.position.y > submergedDepth) {  // It's able to leave a wave foam trail
                float dzParticles = distanceBetweenZParticles;
                float dxParticles = distanceBetweenXParticles;
                float vesselWidth = this.vesselWidth;
                float vesselLength = this.vesselLength;
                // Effects are normalised against surfaced top speed and clamped to 0..1.
                float speedFactor = Mathf.Clamp01(speedInKnots / maxSpeedSurfaced);
                float pitchSpeed = 3f * speedFactor;
                float pitchSpeedHorizontalRange = 1f * speedFactor;
                Vector3 forwardEjectionDirection = Vector3.ProjectOnPlane(thisTransform.forward, NavalConstants.Up).normalized;
                Vector3 sidewaysEjectionDirection = Vector3.ProjectOnPlane(thisTransform.right, NavalConstants.Up).normalized;
                Vector3 centralAdjustment = NavalConstants.Up * (CameraControl.control.cameraTransform.position.y < 0 ? -NavalConstants.WaterlineOffset : NavalConstants.WaterlineOffset);
                offensiveProb = Mathf.Lerp(0.02f, 0.06f, GraphicsManager.settings.particleEffectsQuality) * speedFactor;
                float defensiveProb = Mathf.Lerp(0.04f, 0.08f, GraphicsManager.settings.particleEffectsQuality) * speedFactor;
                float ejectionSpeedFactor = 1f;

                // A ship that is sinking but still in one piece throws splashes 2.5 times faster,
                // at a fixed half-strength probability.
                if (destroyed && !brokenApart) {
                    ejectionSpeedFactor = 2.5f;
                    offensiveProb = Mathf.Lerp(0.02f, 0.06f, GraphicsManager.settings.particleEffectsQuality) * 0.5f;
                }

                // Evaluate if We need to recalculate the particles' emission points
                if (Mathf.Abs(thisTransform.position.y - checkValueY) < 0.5f
                    && Mathf.Abs(thisTransform.eulerAngles.z - checkValueAngleZ) < 2f
                    && Mathf.Abs(thisTransform.eulerAngles.x - checkValueAngleX) < 2f
                    && Mathf.Abs(speedInKnots - checkValueSpeed) < 0.5f) { //All these changes are insufficient to justify recalculating the emission points

                    //Offensive
                    int left_ = leftSidePoints.Count;
                    int rightt_ = rightSidePoints.Count;
                    int bow_ = bowPoints.Count;
                    for (int p = 0; p < left_; p++) {
                        if (Random.Range(0f, 1f) < offensiveProb) {
                            Vector3 localPoint = leftSidePoints[p];
                            // Only a negative yaw rate shifts this side outward. Once divided by
                            // maxYawAngularVelocity, the value is clamped to 0..0.5, so the offset
                            // is at most half the vessel width. Because a negative ratio clamps to
                            // 0, the shift stays at zero whenever the clamp applies.
                            float angleAdjust = localAngularVelocity.y > -0.01f ? 0f : (localAngularVelocity.y / maxYawAngularVelocity);
                            angleAdjust = Mathf.Clamp(angleAdjust, 0f, 0.5f);
                            Vector3 localFinalPoint = new Vector3(localPoint.x + angleAdjust * vesselWidth, localPoint.y, localPoint.z);
                            Vector3 finalPoint = thisTransform.TransformPoint(localFinalPoint);
                            // The point is flattened to the water plane. It is then nudged up or
                            // down by the waterline offset, depending on whether the camera is
                            // below y 0.
                            finalPoint = new Vector3(finalPoint.x, 0f, finalPoint.z) + centralAdjustment;
                            VesselParticleEffects.EmitSideSplash(foamParticleSystem, 6f, 12f, finalPoint, sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                            VesselParticleEffects.EmitSideSplash(splashParticleSystem, 3f, 6f, finalPoint, sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                            // The mirrored side takes the opposite sign, clamped to -0.5..0. A
                            // positive yaw rate therefore clamps to 0 as well.
                            angleAdjust = localAngularVelocity.y < 0.01f ? 0f : (localAngularVelocity.y / maxYawAngularVelocity);
                            angleAdjust = Mathf.Clamp(angleAdjust, -0.5f, 0);
                            localFinalPoint = new Vector3(-localPoint.x + angleAdjust * vesselWidth, localPoint.y, localPoint.z);
                            finalPoint = thisTransform.TransformPoint(localFinalPoint);
                            finalPoint = new Vector3(finalPoint.x, 0f, finalPoint.z) + centralAdjustment;
                            VesselParticleEffects.EmitSideSplash(foamParticleSystem, 6f, 12f, finalPoint, -sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                            VesselParticleEffects.EmitSideSplash(splashParticleSystem, 3f, 6f, finalPoint, -sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                        }
                    }

                    //Defensive
                    for (int p = 0; p < bow_; p++) {
                        if (Random.Range(0f, 1f) < defensiveProb) {
                            Vector3 localPoint = bowPoints[p];
                            Vector3 finalPoint = thisTransform.TransformPoint(localPoint);
                            finalPoint = new Vector3(finalPoint.x, 0f, finalPoint.z) + centralAdjustment;
                            VesselParticleEffects.EmitSplash(foamParticleSystem, 6f, 12f, finalPoint, ejectionSpeedFactor);
                            VesselParticleEffects.EmitSplash(splashParticleSystem, 3f, 6f, finalPoint, ejectionSpeedFactor);
                        }
                    }
                    for (int p = 0; p < rightt_; p++) {
                        if (Random.Range(0f, 1f) < defensiveProb) {
                            Vector3 localPoint = rightSidePoints[p];
                            Vector3 finalPoint = thisTransform.TransformPoint(localPoint);
                            finalPoint = new Vector3(finalPoint.x, 0f, finalPoint.z) + centralAdjustment;
                            VesselParticleEffects.EmitDirectedSplash(foamParticleSystem, 4f, 8f, finalPoint + forwardEjectionDirection * pitchSpeed, forwardEjectionDirection, pitchSpeedHorizontalRange, ejectionSpeedFactor);
                            VesselParticleEffects.EmitDirectedSplash(splashParticleSystem, 2f, 4f, finalPoint + forwardEjectionDirection * pitchSpeed, forwardEjectionDirection, pitchSpeedHorizontalRange, ejectionSpeedFactor);
                        }
                    }
                }
                else // Recalculate the particles' emission points
                {
                    //Empty the ArrayLists
                    leftSidePoints.Clear();
                    rightSidePoints.Clear();
                    bowPoints.Clear();

                    //Evaluate offensive and defensive particle emission
                    int nPoints_ = 4;
                    bool first = false;
                    Vector3 lastPoint = NavalConstants.Origin;
                    Vector3 interPoint = NavalConstants.Origin;
                    Vector3 localFinalPoint = NavalConstants.Origin;
                    // Each raycast hit yields nPoints_ stored points, and each stored point stands
                    // for both sides. With vesselLength 100, dzParticles 5 and nPoints_ 4, this
                    // gives round(100/20)*2 = 10 side probes.
                    int left_Points = Mathf.RoundToInt(vesselLength / (dzParticles * nPoints_)) * 2;

                    float angleAdjust = localAngularVelocity.y > -0.01f ? 0f : (localAngularVelocity.y / maxYawAngularVelocity);
                    angleAdjust = Mathf.Clamp(angleAdjust, 0f, 0.5f);
                    float angleAdjust_ = localAngularVelocity.y < 0.01f ? 0f : (localAngularVelocity.y / maxYawAngularVelocity);
                    angleAdjust_ = Mathf.Clamp(angleAdjust_, -0.5f, 0f);

                    for (int p = 0; p < left_Points; p++) { //Left and right sides
                        // The probe starts 1 unit beyond the half-width on the sideways axis, just
                        // above the water at y 0.01. It is cast back toward the hull, stepping
                        // p*dzParticles from the stern along the length.
                        Vector3 origin = thisTransform.position - forwardEjectionDirection * (vesselLength / 2f - p * dzParticles) + sidewaysEjectionDirection * (vesselWidth / 2f + 1f);
                        origin = new Vector3(origin.x, 0.01f, origin.z);
                        RaycastHit hit;
                        // A hit only counts when it lands on this vessel's own hierarchy. Other
                        // ships on the particle layer are ignored.
                        if (Physics.Raycast(origin, -sidewaysEjectionDirection, out hit, 2f * vesselWidth, particleCollisionLayer.value) && hit.collider.transform.root == thisTransform) {
                            if (!first) {
                                first = true;
                                // Points are stored in local space. The cached branch can then
                                // reuse them with TransformPoint while the ship moves, as long as
                                // height, roll, pitch and speed stay within the thresholds.
                                lastPoint = thisTransform.InverseTransformPoint(hit.point);
                                leftSidePoints.Add(lastPoint);

                                localFinalPoint = new Vector3(lastPoint.x + angleAdjust * vesselWidth, lastPoint.y, lastPoint.z) + centralAdjustment;
                                if (Random.Range(0f, 1f) < offensiveProb) {
                                    VesselParticleEffects.EmitSideSplash(foamParticleSystem, 6f, 12f, thisTransform.TransformPoint(localFinalPoint), sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                                    VesselParticleEffects.EmitSideSplash(splashParticleSystem, 3f, 6f, thisTransform.TransformPoint(localFinalPoint), sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                                }
                                // The loop index moves an extra step after a side point is
                                // emitted. The probe count is doubled, so this consumes the second
                                // half of the budget.
                                p += 1;
                                // The opposite side is built by mirroring local x. No second
                                // raycast is made, so the hull is treated as symmetric about its
                                // centreline.
                                localFinalPoint = new Vector3(-lastPoint.x + angleAdjust_ * vesselWidth, lastPoint.y, lastPoint.z) + centralAdjustment;
                                if (Random.Range(0f, 1f) < offensiveProb) {
                                    VesselParticleEffects.EmitSideSplash(foamParticleSystem, 6f, 12f, thisTransform.TransformPoint(localFinalPoint), -sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                                    VesselParticleEffects.EmitSideSplash(splashParticleSystem, 3f, 6f, thisTransform.TransformPoint(localFinalPoint), -sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                                }
                            }
                            else {
                                // Every hit after the first is joined to the previous one by
                                // nPoints_-1 interpolated points, at fractions 1/4, 2/4 and 3/4
                                // when nPoints_ is 4. This fills gaps between probes without extra
                                // raycasts.
                                interPoint = thisTransform.InverseTransformPoint(hit.point);
                                bool offsetByOne_ = true;
                                for (int k = 1; k < nPoints_; k++) {
                                    float frac = (k * 1f) / (nPoints_ * 1f);
                                    Vector3 interPoint_ = Vector3.Lerp(lastPoint, interPoint, frac);
                                    leftSidePoints.Add(interPoint_);

                                    localFinalPoint = new Vector3(interPoint_.x + angleAdjust * vesselWidth, interPoint_.y, interPoint_.z) + centralAdjustment;
                                    if (Random.Range(0f, 1f) < offensiveProb) {
                                        VesselParticleEffects.EmitSideSplash(foamParticleSystem, 6f, 12f, thisTransform.TransformPoint(localFinalPoint), sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                                        VesselParticleEffects.EmitSideSplash(splashParticleSystem, 3f, 6f, thisTransform.TransformPoint(localFinalPoint), sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                                    }

                                    // Only the first interpolated point per hit advances p. This
                                    // keeps the probe stepping matched with the first-hit branch.
                                    if (offsetByOne_) {
                                        p += 1;
                                        offsetByOne_ = false;
                                    }

                                    localFinalPoint = new Vector3(-interPoint_.x + angleAdjust_ * vesselWidth, interPoint_.y, interPoint_.z) + centralAdjustment;
                                    if (Random.Range(0f, 1f) < offensiveProb) {
                                        VesselParticleEffects.EmitSideSplash(foamParticleSystem, 6f, 12f, thisTransform.TransformPoint(localFinalPoint), -sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                                        VesselParticleEffects.EmitSideSplash(splashParticleSystem, 3f, 6f, thisTransform.TransformPoint(localFinalPoint), -sidewaysEjectionDirection, speedInKnots / maxSpeedSurfaced, ejectionSpeedFactor);
                                    }
                                }
                                lastPoint = interPoint;
                            }
                        }
                        else {
                            // A miss breaks the chain. The next hit then starts a new segment and
                            // is not interpolated across the gap.
                            first = false;
                        }
                    }
                    first = false;
                    nPoints_ = 1;
                    // The spacing is doubled for the bow and stern probes. With vesselWidth 20 and
                    // distanceBetweenXParticles 2, round(20/4) = 5 probes are cast across the
                    // beam.
                    dxParticles = 2 * dxParticles;
                    int rightt_Points = Mathf.RoundToInt(vesselWidth / dxParticles);
                    for (int p = 0; p < rightt_Points; p++) { //One bow
                        // Bow probes start 1 unit behind the stern end. They are cast forward
                        // along the length and sweep across the beam.
                        Vector3 origin = thisTransform.position - sidewaysEjectionDirection * (vesselWidth / 2f - p * dxParticles) - forwardEjectionDirection * (vesselLength / 2f + 1f);
                        origin = new Vector3(origin.x, 0.01f, origin.z);
                        Debug.DrawLine(origin, origin + forwardEjectionDirection * vesselLength, Color.white);
                        RaycastHit hit;
                        if (Physics.Raycast(origin, forwardEjectionDirection, out hit, vesselLength, particleCollisionLayer.value) && hit.collider.transform.root == thisTransform) {
                            first = true;
                            lastPoint = hit.point;
                            bowPoints.Add(thisTransform.InverseTransformPoint(lastPoint));
                            if (Random.Range(0f, 1f) < defensiveProb) {
                                VesselParticleEffects.EmitSplash(foamParticleSystem, 6f, 12f, lastPoint + centralAdjustment, ejectionSpeedFactor);
                                VesselParticleEffects.EmitSplash(splashParticleSystem, 3f, 6f, lastPoint + centralAdjustment, ejectionSpeedFactor);
                            }
                               
                        }
                    }

                    //Evaluate right particle emission points
                    first = false;
                    // The result is assigned but not read in this method.
                    float impectFactor = Mathf.InverseLerp(vesselWidth, 1f * vesselWidth, Mathf.Abs(sternAway));
                    rightt_Points = Mathf.RoundToInt(vesselWidth / dxParticles);
                       
                    for (int p = 0; p < rightt_Points; p++) { //One bow
                        // These probes start 1 unit ahead of the bow end and are cast backward.
                        // They fill rightSidePoints, which the cached branch later emits as
                        // forward-directed splashes.
                        Vector3 origin = thisTransform.position - sidewaysEjectionDirection * (vesselWidth / 2f - p * (dxParticles / 1f)) + forwardEjectionDirection * (vesselLength / 2f + 1f);
                        origin = new Vector3(origin.x,0.01f,origin.z);
                        RaycastHit hit;
                        if (Physics.Raycast(origin, -forwardEjectionDirection, out hit, vesselLength, particleCollisionLayer.value) && hit.collider.transform.root == thisTransform) {
                            first = true;
                            lastPoint = hit.point;
                            rightSidePoints.Add(thisTransform.InverseTransformPoint(lastPoint));
                            if (Random.Range(0f, 1f) < defensiveProb) {
                                VesselParticleEffects.EmitDirectedSplash(foamParticleSystem, 4f, 8f, lastPoint + forwardEjectionDirection * pitchSpeed + centralAdjustment, forwardEjectionDirection, pitchSpeedHorizontalRange, ejectionSpeedFactor);
                                VesselParticleEffects.EmitDirectedSplash(splashParticleSystem, 2f, 4f, lastPoint + forwardEjectionDirection * pitchSpeed + centralAdjustment, forwardEjectionDirection, pitchSpeedHorizontalRange, ejectionSpeedFactor);
                            }
                            
                        }
                    }

                    //Store placement data for next iterations
                    checkValueSpeed = speedInKnots;
                    checkValueY = thisTransform.position.y;
                    checkValueAngleX = thisTransform.eulerAngles.x;
                    checkValueAngleZ = thisTransform.eulerAngles.z;
                }
            }
        }
    }

    /// <summary>
    /// Puts the stern and drift state back to their starting values, then clears navigation state.
    /// </summary>
    private void ResetSternState() {
        sternAway = 533f;
        driftOffset = NavalConstants.Origin;
        driftTimer = 1614f;
        ResetNavigationState();
    }

    /// <summary>
    /// Returns a world rotation that aims a shell launched at shellVelocity under gravity from
    /// origin to target. The reachability result comes back in firingStatus. When the quadratic has
    /// no real root, the method returns NavalConstants.NoRotation.
    /// </summary>
    public Quaternion CalculateDeckGunFiringRotation(Vector3 origin, Vector3 target, float shellVelocity, float gravity, out DeckGunFiringStatus firingStatus) {
        Vector3 dispVector = target - origin;
        Vector3 horDispVector = new Vector3(dispVector.x, 0f, dispVector.z);
        float deltaZ = Mathf.Abs(dispVector.y);
        float horDist = Vector3.Magnitude(horDispVector);
        float minRange, maxRange;
        CalculateDeckGunMinMaxRanges(deltaZ, shellVelocity, gravity, out minRange, out maxRange);

        // The firingStatus values set in this range check are always overwritten further down in
        // both branches.
        if (horDist <= minRange) { //HIT NOT POSSIBLE, TARGET TOO CLOSE!
            firingStatus = DeckGunFiringStatus.FiringNotPossible;
        }
        else if (horDist >= maxRange) { //HIT NOT POSSIBLE, TARGET TOO FAR FROM CANON!
            firingStatus = DeckGunFiringStatus.HitViable;
        }
        
        float quadraticTermA = 0.25f * gravity * gravity;
        float quadraticTermB = -(deltaZ * gravity + shellVelocity * shellVelocity);
        float quadraticTermC = dispVector.sqrMagnitude;
        // The square roots below are taken only when the discriminant test passes. Otherwise the
        // flight-time quadratic has no real solution.
        if (quadraticTermB * quadraticTermB > 4f * quadraticTermA * quadraticTermC) {
            float t1 = (-quadraticTermB + Mathf.Sqrt(quadraticTermB * quadraticTermB - 4f * quadraticTermA * quadraticTermC)) / (2f * quadraticTermA);
            float t2 = (-quadraticTermB - Mathf.Sqrt(quadraticTermB * quadraticTermB - 4f * quadraticTermA * quadraticTermC)) / (2f * quadraticTermA);
            float fireAngle = TreatEulerAngle(Mathf.Rad2Deg * Mathf.Acos(Mathf.Sqrt(horDist * horDist / (shellVelocity * shellVelocity * t1))));
            float sndFireAngle = TreatEulerAngle(Mathf.Rad2Deg * Mathf.Acos(Mathf.Sqrt(horDist * horDist / (shellVelocity * shellVelocity * t2))));
            float myFireAngle = 90f - fireAngle;
            // sndFireAngle can be NaN when the Acos argument leaves -1..1. In that case it is
            // ignored and 90 minus the first angle is kept.
            if (!float.IsNaN(sndFireAngle) && sndFireAngle < fireAngle) {
                myFireAngle = sndFireAngle;
            }
            firingStatus = DeckGunFiringStatus.HitViable;
            Vector3 rotationAxis = Vector3.Cross(horDispVector.normalized, NavalConstants.Up);
            Quaternion fireRot = Quaternion.LookRotation(horDispVector, NavalConstants.Up);
            // The elevation is applied about the horizontal axis perpendicular to the aim
            // direction, on top of a level look-rotation.
            fireRot = Quaternion.AngleAxis(myFireAngle, rotationAxis) * fireRot;  // Firing Angle
            return fireRot;
        }
        else {
            firingStatus = DeckGunFiringStatus.TargetNotInConditions; //TARGET NOT IN CONDITIONS TO BE HIT!
            return NavalConstants.NoRotation;
        }
    }

    public void LaunchDepthChargeAtPoint(Vector3 position, Quaternion rotation, Vector3 targetPoint, double launchTime) {
        // The charge is taken from the "DepthChargePool" pool rather than instantiated. That pool
        // must exist in PoolManager.Pools, or the lookup throws.
        Transform depthChargeInstance = PoolManager.Pools["DepthChargePool"].Spawn(depthChargePrefab);
        depthChargeInstance.position = position;
        depthChargeInstance.rotation = rotation;
        DepthCharge depthChargeScript = depthChargeInstance.GetComponent<DepthCharge>();
        depthChargeScript.UpdateDepthChargeParameters(this, targetPoint, launchTime);
    }

    public bool IsThisShipSuspectingTargetVessel(NavalVesselControl targetVessel) {
        return isSuspicious && suspectedVessel == targetVessel;
    }

    /// <summary>
    /// When both sonar and surface factors are positive, the larger one is returned. When only one
    /// is positive, that one is returned. Otherwise the result is 0, so negative factors never pass
    /// through.
    /// </summary>
    public static float CalculateCombinedDetectionFactor(NavalVesselControl observerVessel, NavalVesselControl targetVessel) {

        float detectionFactorSonar = CalculateSonarDetectionfactor(observerVessel, targetVessel);
        float detectionFactorSurface = CalculateSurfaceDetectionfactor(observerVessel, targetVessel);
        if (detectionFactorSonar > 0 && detectionFactorSurface > 0) {
            return (detectionFactorSurface < detectionFactorSonar ? detectionFactorSonar : detectionFactorSurface);
        }
        else if (detectionFactorSonar > 0) {
            return detectionFactorSonar;
        }
        else if (detectionFactorSurface > 0) {
            return detectionFactorSurface;
        }
        else {
            return 0;
        }
    }

    public void ToggleEngines(bool enginesOff) {
        hasEngines = !enginesOff;
    }

    public bool IsHittingFriendlies(UnityEngine.Vector3 start, UnityEngine.Vector3 end) {

        RaycastHit hit;

        // Only the first half of the segment is checked, so friendly ships in the far half are not
        // reported.
        Vector3 target = start + (end - start) * .5f;

        if (Physics.Linecast(start, target, out hit, NavalConstants.VesselLayer.value)) {
            NavalVesselControl navalVesselScript = hit.collider.transform.root.GetComponent<NavalVesselControl>();
            // The hit counts only when the root carries a NavalVesselControl that
            // AllegianceCheckAttack says this ship may not attack.
            if (navalVesselScript != null && !AllegianceCheckAttack(this, navalVesselScript)) {
                return true;
            }
        }
        return false;
    }

    public float GetDeckGunReadiness() {
        // A value of 1 or more means the interval has passed. The interval is scaled differently
        // for the current vessel than for others.
        return (Time.time - lastGunFireTime) / (deckGunFireInterval * (currentNavalVessel == this ? 234f : 1304f));
    }

    public void ResetLaunchedDepthChargeFlag() {
        hasDepthChargeBeenLaunched = false;
    }

#if REPEAT // repeat of DrawEmissionGizmos in NavalVesselControl.PartAnimation.cs (the same body)
    void DrawEmissionGizmos() {
        // The loop starts at index 1, so the first propeller emission point gets no gizmo.
        for (int p = 1; p < propellerEmissionPoints.Length; p++) {
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(propellerEmissionPoints[p].position, propellerRadius);
        }
        for (int p = 0; p < smokePoints.Length; p++) {
            Gizmos.color = Color.black;
            Gizmos.DrawSphere(smokePoints[p].position, smokePointRadii[p]);
        }
    }
#endif

    /// <summary>
    /// In aggressive stances, and always for the current vessel, every visible hostile is ranked by
    /// its highest surface and sonar detection factor. Otherwise only ships already attacking this
    /// one are considered. In that case the closest one wins, as long as it also raises a factor.
    /// </summary>
    private void DetermineMostDangerousVessel(out NavalVesselControl MostDangerousSonar, out NavalVesselControl MostDangerousSurface) { //Looks for the most imminent threat to this vessel's security
        MostDangerousSonar = null;
        MostDangerousSurface = null;
        float lowestDistance = Mathf.Infinity;
        float maxDetectionFactorSonar = 0f;
        float maxDetectionFactorSurface = 0f;
        // The count is read before the null check in the loop condition, so a null list throws
        // here first.
        int nVessels = activeNavalVeseels.Count;
        vesselIndex = 0;
        while(activeNavalVeseels != null &&  vesselIndex < nVessels)  {
            if (vesselStance == VesselStance.Aggressive || vesselStance == VesselStance.AggressiveLimitedArea || currentNavalVessel == activeNavalVeseels[vesselIndex]) {
                if (this != activeNavalVeseels[vesselIndex]
                        && AllegianceCheckAttack(this, activeNavalVeseels[vesselIndex])
                        && AreVesselsVisibleToOneAnother(this, activeNavalVeseels[vesselIndex])) {
                    float auxDist = Vector3Magnitude(thisTransform.position - activeNavalVeseels[vesselIndex].thisTransform.position);
                    if (activeNavalVeseels[vesselIndex].surfaceVisibility > 0f) {
                        float auxDetectionFactor = CalculateSurfaceDetectionfactor(this, activeNavalVeseels[vesselIndex], auxDist);
                        if (auxDetectionFactor > maxDetectionFactorSurface) {
                            maxDetectionFactorSurface = auxDetectionFactor;
                            MostDangerousSurface = activeNavalVeseels[vesselIndex];
                        }
                    }
                    float sonarDetectionFactor = CalculateSonarDetectionfactor(this, activeNavalVeseels[vesselIndex], auxDist); //Search for a naval vessel targeting me by itself
                    if (sonarDetectionFactor > maxDetectionFactorSonar) {
                        maxDetectionFactorSonar = sonarDetectionFactor;
                        MostDangerousSonar = activeNavalVeseels[vesselIndex];
                    }
                }
            }
            else {
                if (this != activeNavalVeseels[vesselIndex]
                        && AllegianceCheckAttack(this, activeNavalVeseels[vesselIndex])
                        && !activeNavalVeseels[vesselIndex].destroyed
                        && (activeNavalVeseels[vesselIndex].sonarAttackingVessel == this || activeNavalVeseels[vesselIndex].surfaceAttackingVessel == this) //If so, they are indirectly targetting me
                        && AreVesselsVisibleToOneAnother(this, activeNavalVeseels[vesselIndex])) {
                    float distToThatVessel = Vector3Magnitude(thisTransform.position - activeNavalVeseels[vesselIndex].thisTransform.position);
                    if (distToThatVessel < lowestDistance) {
                        if (activeNavalVeseels[vesselIndex].surfaceVisibility > 0f) {
                            float auxDetectionFactor = CalculateSurfaceDetectionfactor(this, activeNavalVeseels[vesselIndex], distToThatVessel);
                            if (auxDetectionFactor > maxDetectionFactorSurface) {
                                // lowestDistance is only updated when a new maximum is found. A
                                // closer ship with a lower factor therefore never replaces the
                                // current pick.
                                lowestDistance = distToThatVessel;
                                maxDetectionFactorSurface = auxDetectionFactor;
                                MostDangerousSurface = activeNavalVeseels[vesselIndex];
                            }
                        }
                        float sonarDetectionFactor = CalculateSonarDetectionfactor(this, activeNavalVeseels[vesselIndex], distToThatVessel);
                        if (sonarDetectionFactor > maxDetectionFactorSonar) {
                            lowestDistance = distToThatVessel;
                            maxDetectionFactorSonar = sonarDetectionFactor;
                            MostDangerousSonar = activeNavalVeseels[vesselIndex];
                        }
                    }
                }
            }
            vesselIndex++;
        }
    }

    public bool HasBeenAlerted() {
        return alerted;
    }

    /// <summary>
    /// Works like DetermineMostDangerousVessel for aggressive stances. In other stances the choice
    /// is by distance alone. AircraftCarrier entries can fill both outputs, while other types fill
    /// only the surface output.
    /// </summary>
    private void DetermineMostDangerousAirplane(out NavalVesselControl MostDangerousSonar, out NavalVesselControl MostDangerousSurface) { //Looks for the most imminent threat to this vessel's security
        MostDangerousSonar = null;
        MostDangerousSurface = null;
        float lowestDistance  = float.PositiveInfinity, lowestDistSurface = float.PositiveInfinity;
        
        float maxDetectionFactorSonar = 0f;
        float maxDetectionFactorSurface = 0f;
        int nNavalVessels = activeNavalVeseels.Count;
        vesselIndex = 0;
        while (activeNavalVeseels != null && vesselIndex < nNavalVessels) {
                
            if (vesselStance == VesselStance.Aggressive || vesselStance == VesselStance.AggressiveLimitedArea || currentNavalVessel == activeNavalVeseels[vesselIndex]) {
                if (this != activeNavalVeseels[vesselIndex]
                        && AllegianceCheckAttack(this, activeNavalVeseels[vesselIndex])
                        && AreVesselsVisibleToOneAnother(this, activeNavalVeseels[vesselIndex])) {
                    float auxDist = Vector3Magnitude(thisTransform.position - activeNavalVeseels[vesselIndex].thisTransform.position);
                    if (activeNavalVeseels[vesselIndex].surfaceVisibility > 0f) {
                        float auxDetectionFactor = CalculateSurfaceDetectionfactor(this, activeNavalVeseels[vesselIndex], auxDist);
                        if (auxDetectionFactor > maxDetectionFactorSurface) {
                            maxDetectionFactorSurface = auxDetectionFactor;
                            MostDangerousSurface = activeNavalVeseels[vesselIndex];
                        }
                    }
                    float sonarDetectionFactor = CalculateSonarDetectionfactor(this, activeNavalVeseels[vesselIndex], auxDist); //Search for a naval vessel targeting me by itself
                    if (sonarDetectionFactor > maxDetectionFactorSonar) {
                        maxDetectionFactorSonar = sonarDetectionFactor;
                        MostDangerousSonar = activeNavalVeseels[vesselIndex];
                    }
                }
            }
            else {
                if (this != activeNavalVeseels[vesselIndex]
                        && AllegianceCheckAttack(this, activeNavalVeseels[vesselIndex])
                        && !activeNavalVeseels[vesselIndex].destroyed
                        && (activeNavalVeseels[vesselIndex].sonarAttackingVessel == this || activeNavalVeseels[vesselIndex].surfaceAttackingVessel == this)
                        && AreVesselsVisibleToOneAnother(this, activeNavalVeseels[vesselIndex])) {
                    float distanceToTarget = Vector3Magnitude(thisTransform.position - activeNavalVeseels[vesselIndex].thisTransform.position);
                    switch (activeNavalVeseels[vesselIndex].vesselType) {
                        case VesselType.AircraftCarrier:
                            // Carriers must be visible on the surface to fill the surface slot,
                            // but are always ranked for the sonar slot.
                            if (activeNavalVeseels[vesselIndex].surfaceVisibility > 0 && distanceToTarget < lowestDistSurface) {
                                lowestDistSurface = distanceToTarget;
                                MostDangerousSurface = activeNavalVeseels[vesselIndex];
                            }
                            if (distanceToTarget < lowestDistance) {
                                lowestDistance = distanceToTarget;
                                MostDangerousSonar = activeNavalVeseels[vesselIndex];
                            }
                            break;
                        default:
                            if (distanceToTarget < lowestDistSurface) {
                                lowestDistSurface = distanceToTarget;
                                MostDangerousSurface = activeNavalVeseels[vesselIndex];
                            }
                            break;
                    }
                }
            }
            vesselIndex++;
        }
    }

    public void SetAlerted() {
        alerted = true;
    }
}
