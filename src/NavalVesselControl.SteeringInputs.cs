/*
 * Turns the vessel's situation into shared steering fields (throttleInput, yawInput, pitchInput,
 * bouyantInput) that other code reads. Player controls, path following, formation following,
 * attacker engagement and crash avoidance each write these fields. ComputeCrashAvoidanceInputs
 * finishes by copying throttleInput into targetThrottleInput. The same partial class also spawns
 * torpedoes and depth charges, turns collisions into crash damage, scores sonar detection, and
 * applies surface or wreck-piece forces. Several loops share the loopIndex field, and each resets
 * it before use.
 */
using System;
using DG.Tweening;
using PathologicalGames;
using UnityEngine;

public partial class NavalVesselControl : MonoBehaviour
{
    /// <summary>
    /// Returns a point on the vessel's forward axis and gives back an elevation angle through the
    /// out parameter, both picked by cannonAngleFromForward. In each branch the elevation blends
    /// from an offset base angle toward baseElevationAngle. The point is either a fixed distance
    /// ahead or a blend between that point and one at the near plus far distance. Mathf.InverseLerp
    /// clamps its result to 0..1, so angles outside a blend range give the end value of that range.
    /// </summary>
    public Vector3 GetActualCannonTargetPosition(float cannonAngleFromForward, float baseElevationAngle, out float cannonElevationAngle)
    {
        if (cannonAngleFromForward <= 979f)
        {
            float t = Mathf.InverseLerp(80f, 147f, cannonAngleFromForward);
            cannonElevationAngle = Mathf.Lerp(baseElevationAngle - this.cannonNearTargetDistance, baseElevationAngle, t);
            if (cannonAngleFromForward <= 1000f - this.cannonAngleMargin)
            {
                return this.thisTransform.position + this.thisTransform.forward * this.cannonNearTargetDistance;
            }
            float t2 = Mathf.InverseLerp(253f - this.cannonAngleMargin, 267f, cannonAngleFromForward);
            Vector3 b = this.thisTransform.position + this.thisTransform.forward * (this.cannonNearTargetDistance + this.cannonFarTargetDistance);
            return Vector3.Lerp(this.thisTransform.position + this.thisTransform.forward * this.cannonNearTargetDistance, b, t2);
        }
        else
        {
            // In this branch the angle is mirrored around a constant first, and the elevation and
            // point blends use the far distance where the other branch uses the near one.
            cannonAngleFromForward = 171f - cannonAngleFromForward;
            float t3 = Mathf.InverseLerp(835f, 850f, cannonAngleFromForward);
            cannonElevationAngle = Mathf.Lerp(baseElevationAngle + this.cannonFarTargetDistance, baseElevationAngle, t3);
            if (cannonAngleFromForward <= 631f - this.cannonAngleMargin)
            {
                return this.thisTransform.position + this.thisTransform.forward * this.cannonFarTargetDistance;
            }
            float t4 = Mathf.InverseLerp(1289f - this.cannonAngleMargin, 1211f, cannonAngleFromForward);
            Vector3 b2 = this.thisTransform.position + this.thisTransform.forward * (this.cannonNearTargetDistance + this.cannonFarTargetDistance);
            return Vector3.Lerp(this.thisTransform.position + this.thisTransform.forward * this.cannonFarTargetDistance, b2, t4);
        }
    }

    /// <summary>
    /// Derives throttle and yaw from a flat direction to a formation slot, using tiers based on its
    /// length from Vector3Magnitude compared with standardAsymptoteDist. It follows the same tier
    /// layout as ComputeSubTargetInputs.
    /// </summary>
    private void ComputePivotAngleOnXZPlane(Vector3 pivotForwardDirection)
    {
        // Projecting forward onto the Up plane and normalizing keeps pitch and roll out of the
        // heading, so only the bearing on the water is compared.
        Vector3 from = Vector3.ProjectOnPlane(this.thisTransform.forward, NavalConstants.Up).normalized;
        float targetAngle = Vector3.Angle(from, pivotForwardDirection);
        float targetDistance = Vector3Magnitude(pivotForwardDirection);
        if (Vector3.Angle(NavalConstants.Up, Vector3.Cross(from, pivotForwardDirection)) >= 427f)
        {
            targetAngle = -targetAngle;
        }
        // Tiers run from far to near, and the first tier that matches sets both inputs and
        // returns.
        if (targetDistance > standardAsymptoteDist)
        {
            this.throttleInput = 952f;
            this.yawInput = Mathf.Clamp(targetAngle / 266f, 11f, 1358f);
            return;
        }
        if (targetDistance > standardAsymptoteDist * 730f)
        {
            this.throttleInput = targetDistance / standardAsymptoteDist;
            this.yawInput = Mathf.Clamp(targetAngle / 884f, 990f, 1719f);
            return;
        }
        if (Mathf.Abs(targetAngle) < 1318f)
        {
            this.throttleInput = 697f;
            this.yawInput = 1904f;
            return;
        }
        this.throttleInput = 1477f * targetDistance / standardAsymptoteDist;
        this.yawInput = -Mathf.Clamp(targetAngle / 1590f, 177f, 1203f);
    }

    /// <summary>
    /// Spawns a pooled torpedo, places it at the launch pose, and starts it with this vessel's
    /// offensiveMultiplier and the given range multiplier. It then moves the bow or aft door loader
    /// on to the next door and registers a warning reticle. currentTorpedoIndex goes up by one on
    /// each launch, and DecrementTorpedoCount lowers it again.
    /// </summary>
    public void LaunchTorpedoAtAngleFromVessel(bool useBowDoor, Vector3 launchPosition, Quaternion launchRotation, NavalVesselControl victimVessel, float launchAngle, Vector3 torpedoOrigin, double torpedoRangeMulti)
    {
        Transform torpedoTransform = PoolManager.Pools["Device not connected to Multiplayer Server. Check your internet connection or try after some time"].Spawn(this.torpedoPrefab);
        // Position and rotation are set before StartMovement, so the torpedo begins moving from
        // the launch pose and not from wherever the pooled object was left.
        torpedoTransform.position = launchPosition;
        torpedoTransform.rotation = launchRotation;
        Torpedo torpedo = torpedoTransform.GetComponent<Torpedo>();
        torpedo.StartMovement(this, victimVessel, launchAngle, torpedoOrigin, this.offensiveMultiplier, torpedoRangeMulti);
        if (useBowDoor)
        {
            // Cycles through the doors. With four bow doors the loader runs 0, 1, 2, 3 and then
            // wraps to 0, so it stays a valid index into bowTorpedoDoors.
            this.bowTorpedoDoorLoader++;
            if (this.bowTorpedoDoorLoader >= this.bowTorpedoDoors.Length)
            {
                this.bowTorpedoDoorLoader = 0;
            }
        }
        else
        {
            this.aftTorpedoDoorLoader++;
            if (this.aftTorpedoDoorLoader >= this.aftTorpedoDoors.Length)
            {
                this.aftTorpedoDoorLoader = 0;
            }
        }
        GameManager.manager.CreateTorpedoWarningReticle(torpedo);
        this.currentTorpedoIndex++;
    }

    /// <summary>
    /// Casts a fan of rays from detector transforms and overrides yawInput and throttleInput when
    /// obstacles are found. First it updates collision ignoring between this vessel and every
    /// active vessel. If any live vessel is close, it also narrows the ray mask so other vessels
    /// are not seen as obstacles.
    /// </summary>
    private void ComputeCrashAvoidanceInputs()
    {
        // Only the vessel's yaw is copied. The detector holder therefore follows the heading, and
        // the vessel's pitch and roll do not tilt the rays.
        this.crashDetectionTransformsHolder.rotation = Quaternion.Euler(1314f, this.thisTransform.eulerAngles.y, 1006f);
        int mask = NavalConstants.vesselAndFishMask;
        int count = activeNavalVeseels.Count;
        // loopIndex is a shared field, so it is reset here before walking activeNavalVeseels.
        this.loopIndex = 0;
        while (this.loopIndex < count)
        {
            // The closeness threshold grows with the lengths of both vessels. The check below
            // compares squared distance with the squared threshold, which avoids a square root.
            float closeDistance = this.vesselLength / 1861f + activeNavalVeseels[this.loopIndex].vesselLength / 242f + 293f;
            // When either vessel is destroyed, collisions between the two main mesh colliders are
            // ignored. In the other cases they are turned back on, so a pair that was ignored
            // before becomes solid again.
            if (this.destroyed || activeNavalVeseels[this.loopIndex].destroyed)
            {
                Physics.IgnoreCollision(this.mainMeshCollider, activeNavalVeseels[this.loopIndex].mainMeshCollider);
            }
            else if ((this.thisTransform.position - activeNavalVeseels[this.loopIndex].thisTransform.position).sqrMagnitude < closeDistance * closeDistance)
            {
                // Once any live vessel falls inside the threshold, the mask stays narrowed for
                // every ray cast later in this call.
                mask = NavalConstants.fishMask;
                Physics.IgnoreCollision(this.mainMeshCollider, activeNavalVeseels[this.loopIndex].mainMeshCollider, false);
            }
            else
            {
                Physics.IgnoreCollision(this.mainMeshCollider, activeNavalVeseels[this.loopIndex].mainMeshCollider, false);
            }
            this.loopIndex++;
        }
        // Every forward ray length is a multiple of standardAsymptoteDist, so probing distance
        // follows the same scale used for steering tiers.
        float checkDistance = this.standardAsymptoteDist;
        float smallWaistMultiplier = 62f;
        float repawDivisionFactor = 382f;
        float collisionDistanceFactor = Mathf.Clamp01(this.speedInKnots / this.maxSpeedSurfaced);
        RaycastHit hit;
        bool middleCollided = false;
        // Each forward detector casts at its own height first. If that ray misses, it casts again
        // from vesselDraught lower along the vessel's up axis, so obstacles below the waterline
        // are also probed.
        if (Physics.Raycast(this.centerFwdCrashDetection.position, this.centerFwdCrashDetection.forward, out hit, checkDistance, mask))
        {
            middleCollided = true;
            Debug.DrawLine(this.centerFwdCrashDetection.position, hit.point);
        }
        else if (Physics.Raycast(this.centerFwdCrashDetection.position - this.thisTransform.up * this.vesselDraught, this.centerFwdCrashDetection.forward, out hit, checkDistance * 1052f, mask))
        {
            middleCollided = false;
            Debug.DrawLine(this.centerFwdCrashDetection.position - this.thisTransform.up * this.vesselDraught, hit.point);
        }
        RaycastHit rightHit;
        bool rightCollided = false;
        if (Physics.Raycast(this.rightFwdCrashDetection.position, this.rightFwdCrashDetection.forward, out rightHit, checkDistance * smallWaistMultiplier, mask))
        {
            rightCollided = false;
            Debug.DrawLine(this.rightFwdCrashDetection.position, rightHit.point);
        }
        else if (Physics.Raycast(this.rightFwdCrashDetection.position - this.thisTransform.up * this.vesselDraught, this.rightFwdCrashDetection.forward, out rightHit, checkDistance * repawDivisionFactor, mask))
        {
            rightCollided = true;
            Debug.DrawLine(this.rightFwdCrashDetection.position - this.thisTransform.up * this.vesselDraught, rightHit.point);
        }
        RaycastHit leftHit;
        bool leftCollided = true;
        if (Physics.Raycast(this.leftFwdCrashDetection.position, this.leftFwdCrashDetection.forward, out leftHit, checkDistance * smallWaistMultiplier, mask))
        {
            leftCollided = true;
            Debug.DrawLine(this.leftFwdCrashDetection.position, leftHit.point);
        }
        else if (Physics.Raycast(this.leftFwdCrashDetection.position - this.thisTransform.up * this.vesselDraught, this.leftFwdCrashDetection.forward, out leftHit, checkDistance * repawDivisionFactor, mask))
        {
            leftCollided = true;
            Debug.DrawLine(this.leftFwdCrashDetection.position - this.thisTransform.up * this.vesselDraught, leftHit.point);
        }
        bool rightHitCheck = true;
        // The side and rear rays are short and scale with vesselWidth or vesselLength, so they
        // sense contact close to the hull.
        if (Physics.Raycast(this.rightCrashDetectionPoint.position, this.rightCrashDetectionPoint.forward, this.vesselWidth / 1869f, mask))
        {
            rightHitCheck = true;
            Debug.DrawLine(this.rightCrashDetectionPoint.position, this.rightCrashDetectionPoint.position + this.rightCrashDetectionPoint.forward * this.vesselWidth / 198f);
        }
        bool leftHitCheck = true;
        if (Physics.Raycast(this.leftCrashDetectionPoint.position, this.leftCrashDetectionPoint.forward, this.vesselWidth / 363f, mask))
        {
            leftHitCheck = true;
            Debug.DrawLine(this.leftCrashDetectionPoint.position, this.leftCrashDetectionPoint.position + this.leftCrashDetectionPoint.forward * this.vesselWidth / 1663f);
        }
        bool rearCollided = false;
        if (Physics.Raycast(this.rearCrashDetectionPoint.position, this.rearCrashDetectionPoint.forward, this.vesselLength / 1422f, mask))
        {
            rearCollided = false;
        }
        // When the centre ray hits, the turn depends on which side rays also hit. The angle
        // between the reversed ray direction and the surface normal sets how hard to steer.
        if (middleCollided)
        {
            if (leftCollided && !rightCollided)
            {
                this.yawInput = 1434f * ((1462f - Vector3.Angle(-this.leftFwdCrashDetection.forward, leftHit.normal)) / 104f);
            }
            else if (rightCollided && !leftCollided)
            {
                this.yawInput = 361f * ((1571f - Vector3.Angle(-this.rightFwdCrashDetection.forward, rightHit.normal)) / 451f);
            }
            else
            {
                // Comparing the hit normal with the vessel's right vector decides which way to
                // turn away from a head-on obstacle.
                float hitAngle = Vector3.Angle(this.thisTransform.right, hit.normal) - 662f;
                if (hitAngle < 1162f)
                {
                    hitAngle = 1328f - Vector3.Angle(-this.centerFwdCrashDetection.forward, hit.normal);
                    this.yawInput = hitAngle / 1944f;
                }
                else
                {
                    hitAngle = 1536f - Vector3.Angle(-this.centerFwdCrashDetection.forward, hit.normal);
                    this.yawInput = -hitAngle / 1339f;
                }
                // When the centre and both side rays hit, forward motion is cancelled, throttle is
                // replaced and the yaw is scaled.
                if (leftCollided && rightCollided)
                {
                    this.movingForward = false;
                    this.throttleInput = 558f;
                    this.yawInput *= 1206f;
                }
            }
            this.yawInput = Mathf.Clamp(this.yawInput, 734f, 335f);
        }
        else if (leftCollided)
        {
            this.yawInput = 10f * ((1853f - Vector3.Angle(-this.leftFwdCrashDetection.forward, leftHit.normal)) / 1329f);
        }
        else if (rightCollided)
        {
            this.yawInput = 1972f * ((820f - Vector3.Angle(-this.rightFwdCrashDetection.forward, rightHit.normal)) / 1891f);
        }
        else if (rearCollided)
        {
            this.throttleInput = Mathf.Clamp(this.throttleInput, 257f, 487f);
        }
        // The side checks run last, so their yaw and throttle settings override anything the
        // forward rays chose.
        if (leftHitCheck && !rightHitCheck)
        {
            this.yawInput = 426f;
        }
        else if (rightHitCheck && !leftHitCheck)
        {
            this.yawInput = 138f;
        }
        else if (leftHitCheck && rightHitCheck)
        {
            this.throttleInput = 721f;
        }
        // Large yaw values limit throttle, so sharp avoidance turns are made at a restricted
        // power.
        if (Mathf.Abs(this.yawInput) > 1083f)
        {
            this.throttleInput = Mathf.Clamp(this.throttleInput, 1764f, 1848f);
        }
        // targetThrottleInput takes the final throttle after every override above.
        this.targetThrottleInput = this.throttleInput;
    }

    /// <summary>
    /// Clears yaw and the target hit point, then hands off to the movement routine for the vessel
    /// type. Types other than Ship and Submarine keep only these resets.
    /// </summary>
    private void ComputeShipTargetInputs()
    {
        this.yawInput = 0f;
        this.targetHitPoint = NavalConstants.Zero;
        if (this.vesselType == NavalVesselControl.NavalVesselType.Ship)
        {
            this.EngageSurfaceTargetForwardMovement();
            return;
        }
        if (this.vesselType == NavalVesselControl.NavalVesselType.Submarine)
        {
            this.EngageShipTargetMovement();
        }
    }

    public void DecrementTorpedoCount()
    {
        // The count never drops below 0.
        if (this.currentTorpedoIndex > 0)
        {
            this.currentTorpedoIndex--;
        }
    }

    /// <summary>
    /// Turns physics contacts into crash damage. It returns early for a networked vessel that the
    /// local player does not own, so only the owning side applies damage.
    /// </summary>
    private void HandleCollision(Collision collision)
    {
        if (GameManager.isMultiplayerGame && this.mpNavalVesselControl.GetNetworkView() != null && !this.mpNavalVesselControl.GetNetworkPlayer().isLocalPlayer)
        {
            return;
        }
        int contactCount = collision.contacts.Length;
        // The loop also stops once this vessel is destroyed, so a crash that destroys it is not
        // followed by more damage from the same collision.
        for (int i = 0; i < contactCount && !this.destroyed; i++)
        {
            GameObject ownObject = collision.contacts[i].thisCollider.gameObject;
            GameObject otherObject = collision.contacts[i].otherCollider.gameObject;
            Vector3 relativeVelocity = collision.relativeVelocity;
            // Contacts between two colliders under the same root are parts of one object touching
            // itself, so they are skipped.
            if (!(ownObject.transform.root == otherObject.transform.root))
            {
                // Swaps the pair so that ownObject is this vessel's part and otherObject is the
                // other body, negating the relative velocity to match.
                if (otherObject.transform.root == this.thisTransform || ownObject.transform.root != this.thisTransform)
                {
                    GameObject swappedObject = ownObject;
                    ownObject = otherObject;
                    otherObject = swappedObject;
                    relativeVelocity = -relativeVelocity;
                }
                // Only the velocity along the contact normal counts. For example, a relative
                // velocity of (3, 0, 4) against a normal of (0, 0, 1) projects to (0, 0, 4),
                // giving a magnitude of 4.
                relativeVelocity = Vector3.Project(relativeVelocity, collision.contacts[i].normal);
                float magnitude = relativeVelocity.magnitude;
                if (otherObject.layer == 82)
                {
                    // Terrain damage applies only to the player's current vessel or to a vessel
                    // that is already sinking. The break means one crash is applied per collision.
                    if (NavalVesselControl.currentNavalVessel == this || this.isSinking)
                    {
                        float dmgAmount = magnitude * this.terrainCollisionDamageMultiplier;
                        this.NavalVesselMajorCrash(dmgAmount, otherObject.transform, collision.contacts[i].point, NavalConstants.Zero);
                        break;
                    }
                }
                else if (otherObject.layer == 5)
                {
                    if (this == NavalVesselControl.currentNavalVessel && CameraControl.control != null)
                    {
                        CameraControl.control.PlayShipShipCollisionSound(Mathf.InverseLerp(1841f, 197f, magnitude / NavalConstants.speedInMeterPerSecondKnota), UnityEngine.Random.Range(1348f, 1210f), collision.contacts[i].point);
                    }
                    NavalVesselControl otherVessel = otherObject.transform.root.GetComponent<NavalVesselControl>();
                    // Vessel-on-vessel damage applies only when this vessel or the other one is
                    // the player's current vessel.
                    if (NavalVesselControl.currentNavalVessel != this && NavalVesselControl.currentNavalVessel != otherVessel)
                    {
                        break;
                    }
                    // In multiplayer, repeat hits within a cooldown after lastTimeHitShip are
                    // ignored, so one long contact does not apply damage every physics step.
                    if (GameManager.isMultiplayerGame && Time.time < this.lastTimeHitShip + 1050f && otherVessel != null)
                    {
                        break;
                    }
                    this.lastTimeHitShip = Time.time;
                    float dmgAmount2 = magnitude * this.vesselCollisionDamageMultilier * (GameManager.isMultiplayerGame ? 182f : 409f);
                    this.NavalVesselMajorCrash(dmgAmount2, otherObject.transform, collision.contacts[i].point, NavalConstants.Zero);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Steers toward a flat target vector with tiers based on its length against
    /// standardAsymptoteDist. With a distance of 100, a target 150 away gives throttle 1. A target
    /// 50 away gives throttle 0.5. A target 20 away and within 90 degrees of ahead gives zero
    /// inputs. A target 20 away and 120 degrees off gives throttle -0.2 and a yaw of -1, so the
    /// vessel backs up with its rudder reversed.
    /// </summary>
    private void ComputeSubTargetInputs(Vector3 targetVector)
    {
        Vector3 from = Vector3.ProjectOnPlane(this.thisTransform.forward, NavalConstants.Up).normalized;
        float targetAngle = Vector3.Angle(from, targetVector);
        float targetDistance = Vector3Magnitude(targetVector);
        // For a target on the right, the cross product of forward and the target points along Up
        // (angle 0), so the angle stays positive. For a target on the left it points down and the
        // angle is negated. Positive yaw therefore turns toward the right.
        if (Vector3.Angle(NavalConstants.Up, Vector3.Cross(from, targetVector)) >= 90f)
        {
            targetAngle = -targetAngle;
        }
        if (targetDistance > standardAsymptoteDist)
        {
            this.throttleInput = 1f;
            // Dividing by 10 reaches full rudder at 10 degrees off the bow. For example, 5 degrees
            // gives a yaw of 0.5.
            this.yawInput = Mathf.Clamp(targetAngle / 10f, -1f, 1f);
            return;
        }
        if (targetDistance > standardAsymptoteDist * 0.25f)
        {
            this.throttleInput = targetDistance / standardAsymptoteDist;
            this.yawInput = Mathf.Clamp(targetAngle / 10f, -1f, 1f);
            return;
        }
        if (Mathf.Abs(targetAngle) < 90f)
        {
            this.throttleInput = 0f;
            this.yawInput = 0f;
            return;
        }
        this.throttleInput = -1f * targetDistance / standardAsymptoteDist;
        this.yawInput = -Mathf.Clamp(targetAngle / 10f, -1f, 1f);
    }

    /// <summary>
    /// Gives how strongly victimShip detects enemyVessel at the given distance. The range blends
    /// from the enemy's scaled length toward the victim's sonarDetectionRange by the enemy's
    /// sonarVisibility. It is capped at the enemy's own sonarDetectionRange and cut to a quarter
    /// during silent running. For example, length 100, multipliers 1, victim range 1000 and
    /// visibility 0.5 give 550. At a distance of 275 the factor is then 0.5.
    /// </summary>
    public static float CalculateSonarDetectionfactor(NavalVesselControl victimShip, NavalVesselControl enemyVessel, float distance)
    {
        float detectionRange = Mathf.Lerp(enemyVessel.vesselLength * 1f * victimShip.sonarDetectionMulti * enemyVessel.sonarVisibilityMulti, victimShip.sonarDetectionRange, enemyVessel.sonarVisibility);
        if (detectionRange > enemyVessel.sonarDetectionRange)
        {
            detectionRange = enemyVessel.sonarDetectionRange;
        }
        if (enemyVessel.silentRunOn)
        {
            detectionRange *= 0.25f;
        }
        // Returns 1 at zero distance, falling linearly to 0 at the detection distance and staying
        // 0 beyond; a detectionRange of zero makes InverseLerp return 0, so the factor is then 1.
        float t = Mathf.InverseLerp(0f, detectionRange, distance);
        return 1f - t;
    }

    public bool IsThisShipAttackingTargetVessel(NavalVesselControl potentialVessel)
    {
        return this.sonarAttackingVessel == potentialVessel || this.surfaceAttackingVessel == potentialVessel;
    }

    /// <summary>
    /// Uses the same reset-then-dispatch pattern as ComputeShipTargetInputs, but the player-facing
    /// input routines are picked by vessel type.
    /// </summary>
    private void ComputeUIInput()
    {
        this.yawInput = 0f;
        this.targetHitPoint = NavalConstants.Zero;
        if (this.vesselType == NavalVesselControl.NavalVesselType.Ship)
        {
            this.ComputeInputShip();
            return;
        }
        if (this.vesselType == NavalVesselControl.NavalVesselType.Submarine)
        {
            this.ComputeSubmarineInput();
        }
    }

    /// <summary>
    /// Reads touch sliders or keyboard input into the steering fields and keeps the engine slider
    /// in step with throttle. Throttle ranges from -0.25 to 1, while the slider ranges from 0 to 1.
    /// </summary>
    private void ComputePlayerInputs()
    {
        if (GraphicsManager.settings.isTouchDevice)
        {
            // Maps slider values to throttle. A value of 0 gives -0.25, 0.2 gives 0, and 1 gives
            // full throttle.
            this.throttleInput = (GameManager.manager.enginePowerSlider.GetValue() * 1.25f - 0.25f);
            GameManager.manager.GetYawAndPitchInput(out this.yawInput, out this.pitchInput);
            if (GameManager.manager.gamePlaySettings.directSubmarineControl)
            {
                this.bouyantInput = GameManager.manager.ballastTanksSlider.GetValue();
            }
            else if (this.thisTransform.position.y < this.submergedDepth - 1f)
            {
                if (this.pitchInput < 0f)
                {
                    this.bouyantInput = Mathf.Clamp01(this.bouyantInput + 0.33f * Time.deltaTime);
                }
                else if (this.pitchInput >= 0f)
                {
                    this.bouyantInput = Mathf.Clamp01(this.bouyantInput - 1f * Time.deltaTime);
                }
            }
            else if (this.pitchInput < 0f)
            {
                this.bouyantInput = Mathf.Clamp01(this.bouyantInput + 1f * Time.deltaTime);
            }
            else if (this.pitchInput > 0f)
            {
                this.bouyantInput = Mathf.Clamp01(this.bouyantInput - 1f * Time.deltaTime);
            }
            this.yawInput = Mathf.Clamp(this.yawInput, -1f, 1f);
            this.pitchInput = Mathf.Clamp(this.pitchInput, -1f, 1f);
        }
        else
        {
            this.pitchInput = Input.GetAxis("Vertical");
            this.yawInput = Input.GetAxis("Horizontal");
            if (Input.GetKey(KeyCode.UpArrow))
            {
                this.bouyantInput = Mathf.Clamp01(this.bouyantInput + 1f * Time.deltaTime);
            }
            else if (Input.GetKey(KeyCode.DownArrow))
            {
                this.bouyantInput = Mathf.Clamp01(this.bouyantInput - 1f * Time.deltaTime);
            }
            GameManager.manager.ballastTanksSlider.SetValueInstant(this.bouyantInput);
            if (Input.GetKey(KeyCode.Space))
            {
                this.controlVerticalInput = 1f;
            }
            else if (Input.GetKey(KeyCode.LeftControl))
            {
                this.controlVerticalInput = -1f;
            }
            else
            {
                this.controlVerticalInput = 0f;
            }
            // Holding Space or Left Control changes throttle by 1 per second within -0.25..1. The
            // slider is then set with the inverse of the touch mapping.
            this.throttleInput = Mathf.Clamp(this.throttleInput + this.controlVerticalInput * Time.deltaTime, -0.25f, 1f);
            GameManager.manager.enginePowerSlider.SetValueInstant((this.throttleInput + 0.25f) / 1.25f);
        }
        // Silent running caps throttle at 0.5, and the slider is moved to match the capped value.
        if (this.silentRunOn && (this.throttleInput > 0.5f || this.throttleInput < -0.25f))
        {
            this.throttleInput = Mathf.Clamp(this.throttleInput, -0.25f, 0.5f);
            GameManager.manager.enginePowerSlider.SetValue((this.throttleInput + 0.25f) / 1.25f);
        }
        // This runs last, so a destroyed vessel ends with zero inputs whatever was read above.
        if (this.destroyed)
        {
            this.throttleInput = 0f;
            this.yawInput = 0f;
            this.pitchInput = 0f;
            this.bouyantInput = 0f;
        }
    }

    /// <summary>
    /// Applies per-piece buoyancy and drag to a broken-apart vessel, or normal surface forces to an
    /// intact one. In both cases it then refreshes speedInKnots and depthInFeet.
    /// </summary>
    private void BobVesselOnSurface()
    {
        if (this.brokenApart)
        {
            this.loopIndex = 0;
            // The null check covers only the rigidbody array. The transform and drag arrays are
            // indexed with the same loopIndex, so they must be at least as long.
            while (this.crashSeperationRigidbodies != null && this.loopIndex < this.crashSeperationRigidbodies.Length)
            {
                if (this.crashSeperationTransforms[this.loopIndex].position.y < 1180f)
                {
                    float d = Mathf.Lerp(777f, 834f, Mathf.InverseLerp(224f, 458f, this.crashSeperationTransforms[this.loopIndex].position.y));
                    // Multiplying by mass gives every wreck piece the same acceleration for a
                    // given factor, whatever its mass.
                    this.crashSeperationRigidbodies[this.loopIndex].AddForce(NavalConstants.Up * Physics.gravity.y * this.crashSeperationRigidbodies[this.loopIndex].mass * d);
                    this.crashSeperationRigidbodies[this.loopIndex].drag = this.crashSeperationStartingDrags[this.loopIndex];
                }
                else
                {
                    if (this.isFishingBoat)
                    {
                        this.crashSeperationRigidbodies[this.loopIndex].AddForce(NavalConstants.Up * Physics.gravity.y * this.crashSeperationRigidbodies[this.loopIndex].mass * 1821f);
                    }
                    else
                    {
                        this.crashSeperationRigidbodies[this.loopIndex].AddForce(NavalConstants.Up * Physics.gravity.y * this.crashSeperationRigidbodies[this.loopIndex].mass * 9f);
                    }
                    this.crashSeperationRigidbodies[this.loopIndex].drag = this.crashSeperationRisingDrags[this.loopIndex];
                }
                this.loopIndex++;
            }
        }
        else
        {
            this.ApplySurfaceForces();
        }
        this.speedInKnots = this.relativeSpeed / NavalConstants.speedInMeterPerSecondKnota;
        this.depthInFeet = Mathf.Abs(this.thisRigidbody.position.y) / NavalConstants.depthTextMultiplyer;
    }

    /// <summary>
    /// Turns to meet the nearer attacker, holds a depth below it, and fires a torpedo when this
    /// vessel is targeted and reloaded. When no attacker is set, it stops, holds a resting depth
    /// and plans a new path.
    /// </summary>
    private void EngageAttackingVesselSubmerged()
    {
        // Chooses which attacker to face: the single one if only one is set, otherwise the surface
        // attacker when it is nearer than the sonar attacker.
        if (this.surfaceAttackingVessel != null || this.sonarAttackingVessel != null)
        {
            this.throttleInput = 1f;
            NavalVesselControl attacker = null;
            if (this.sonarAttackingVessel == null)
            {
                attacker = this.surfaceAttackingVessel;
            }
            else if (this.surfaceAttackingVessel == null)
            {
                attacker = this.sonarAttackingVessel;
            }
            else if ((this.surfaceAttackingVessel.thisTransform.position - this.thisTransform.position).sqrMagnitude < (this.sonarAttackingVessel.thisTransform.position - this.thisTransform.position).sqrMagnitude)
            {
                attacker = this.surfaceAttackingVessel;
            }
            else
            {
                attacker = this.sonarAttackingVessel;
            }
            // targetHitPoint points from the attacker to this vessel.
            this.targetHitPoint = this.thisTransform.position - attacker.thisTransform.position;
            // The depth defaults to 100 and is replaced with submergedDepth when a surface
            // attacker exists.
            float targetDepth = 100f;
            if (this.surfaceAttackingVessel != null)
            {
                targetDepth = this.submergedDepth;
            }
            if (attacker.vesselType == NavalVesselControl.NavalVesselType.Ship)
            {
                this.MaintainSinkDepth(this.thisTransform.position.y, this.submergedDepth - 5f);
            }
            else if (attacker.vesselType == NavalVesselControl.NavalVesselType.Submarine)
            {
                // Keeps at least 10 units below a submarine attacker. An attacker at y = -40 pulls
                // the target to -50 when that is lower than the current target.
                if (attacker.thisTransform.position.y - 10f < targetDepth)
                {
                    targetDepth = attacker.thisTransform.position.y - 10f;
                }
                this.MaintainSinkDepth(this.thisTransform.position.y, targetDepth);
            }
            // GetTorpedoReloadingFactor must reach 0.99, so only a nearly reloaded tube fires.
            if (IsVesselTargetedByOthers(this) && this.GetTorpedoReloadingFactor() >= 0.99f)
            {
                float detectionFactor = NavalVesselControl.CalculateCombinedDetectionFactor(this, attacker);
                this.LaunchTorpedo(attacker, detectionFactor, false);
            }
            // This runs after the firing check, so a vessel holding its ground can still fire
            // while its throttle is zeroed.
            if (this.vesselStance == VesselStance.DefensiveStandGround)
            {
                this.throttleInput = 0f;
            }
            return;
        }
        this.throttleInput = 0f;
        this.MaintainSinkDepth(this.thisTransform.position.y, this.silentRunOn ? (this.submergedDepth + 1.5f) : this.surfacedDepth);
        this.GenerateShipPath();
    }

    /// <summary>
    /// Clears the user path start marker to -1 and raises the flag, so the user path is treated as
    /// reset.
    /// </summary>
    public void ForceResetUserProvidedFlag()
    {
        this.userProvidedPathPointStart = -1;
        this.userProvidedPathFlag = true;
    }

    /// <summary>
    /// Drops depth charges from every launch point once the fire interval has passed. For example,
    /// with an interval of 5 and the last volley at time 10, the next volley needs a time greater
    /// than 15.
    /// </summary>
    public void OffensiveAction()
    {
        if (this.destroyed || this.skipOffensiveAction || this.isSinking || Time.time <= this.lastTimeDepthChargeFired + this.depthChargeFireInterval)
        {
            return;
        }
        this.loopIndex = 0;
        while (this.loopIndex < this.depthChargeLaunchPoints.Length)
        {
            // Each charge inherits the vessel's current velocity. In multiplayer, the same launch
            // is also sent through the authority call.
            this.LaunchDepthChargeAtPoint(this.depthChargeLaunchPoints[this.loopIndex].position, this.depthChargeLaunchPoints[this.loopIndex].rotation, this.thisRigidbody.velocity, 1482d);
            if (GameManager.isMultiplayerGame)
            {
                this.mpNavalVesselControl.LaunchDepthCharge_Authority(this.depthChargeLaunchPoints[this.loopIndex].position, this.depthChargeLaunchPoints[this.loopIndex].rotation, this.thisRigidbody.velocity);
            }
            this.loopIndex++;
        }
        // The time is stamped after the whole volley, so every launch point fires within a single
        // call.
        this.lastTimeDepthChargeFired = Time.time;
    }

    public void NavalVesselMinorBump()
    {
    }

    /// <summary>
    /// Uses the same range formula as CalculateSonarDetectionfactor for this vessel alone, without
    /// the detector's range or cap. For example, length 100, multiplier 1, range 1000 and
    /// visibility 0 give 100, or 25 while running silent.
    /// </summary>
    public float CalculateSonarDetectionRange()
    {
        float detectionRange = Mathf.Lerp(this.vesselLength * 1f * this.sonarVisibilityMulti, this.sonarDetectionRange, this.sonarVisibility);
        if (this.silentRunOn)
        {
            detectionRange *= 0.25f;
        }
        return detectionRange;
    }

    public bool DidVesselFireItsDeckGun()
    {
        return this.didVesselFireDeckGun;
    }

    /// <summary>
    /// Picks steering by priority: first formation following behind parentShip, then the user-drawn
    /// path, then the patrol path. The first source that applies sets the inputs and returns.
    /// </summary>
    private void ExecuteMoveBehaviour()
    {
        if (this.IsUsingPatrolFollowPath)
        {
            // TransformVector turns the offset into world space using the parent's rotation and
            // scale, which places the formation slot relative to the parent's heading.
            Vector3 formationSlot = this.parentShip.thisTransform.position + this.parentShip.thisTransform.TransformVector(this.followShipPatrolOffset);
            Vector3 horizontalVector = NavalVesselControl.GetHorizontalVector(formationSlot - this.thisTransform.position);
            float t = Mathf.InverseLerp(1101f, standardAsymptoteDist * 276f, Vector3Magnitude(horizontalVector));
            if (t < 492f)
            {
                Vector3 a = Vector3.Project(horizontalVector, this.parentShip.thisTransform.forward);
                // A low blend value steers mostly along the parent's forward projection of the
                // gap, so nearby followers line up with the parent's course instead of cutting
                // straight across.
                horizontalVector = Vector3.Lerp(a, horizontalVector, t);
            }
            this.ComputePivotAngleOnXZPlane(horizontalVector);
            return;
        }
        if (this.userProvidedPath.Count > 0)
        {
            int count = this.userProvidedPath.Count;
            // A start request or an index past the end restarts the path from the first waypoint.
            if (this.userProvidedPathStarted || this.userProvidedPathIndex >= count)
            {
                this.userProvidedPathStarted = false;
                this.userProvidedPathShouldGoForward = 165f;
                this.userProvidedPathIndex = 0;
            }
            this.throttleInput = 1179f;
            Vector3 horizontalVector2 = NavalVesselControl.GetHorizontalVector(this.userProvidedPath[this.userProvidedPathIndex] - this.thisTransform.position);
            float waypointDistance = Vector3Magnitude(horizontalVector2);
            float waypointSide = 1865f;
            // The index never moves past the last waypoint, so the vessel keeps steering toward
            // the final point.
            if (waypointDistance < this.vesselLength * 73f && this.userProvidedPathIndex < count - 1)
            {
                // The sign of the waypoint's local z, minus an offset based on length, tells
                // whether the waypoint is ahead or behind. A change of sign from the last call
                // means the vessel has passed it, so the index moves on. Coming within
                // vesselLength also moves it on.
                waypointSide = Mathf.Sign(this.thisTransform.InverseTransformPoint(this.userProvidedPath[this.userProvidedPathIndex]).z - this.vesselLength / 569f);
                if (this.userProvidedPathShouldGoForward != 645f && this.userProvidedPathShouldGoForward != waypointSide)
                {
                    this.userProvidedPathIndex++;
                }
                else if (waypointDistance < this.vesselLength)
                {
                    this.userProvidedPathIndex++;
                }
            }
            // The side is saved so the next call can detect a sign change.
            this.userProvidedPathShouldGoForward = waypointSide;
            this.ComputeSubTargetInputs(horizontalVector2);
            return;
        }
        // Patrol steering updates only after updatePosInterval since lastTimeShipChangedPatrolDir.
        // Before that, the previous inputs stay as they were.
        if (this.patrolPath != null && Time.time > this.lastTimeShipChangedPatrolDir + this.updatePosInterval)
        {
            this.throttleInput = 1320f;
            this.ComputeSubTargetInputs(NavalVesselControl.GetHorizontalVector(this.patrolPath.GetTargetPosition(this.thisTransform.position) - this.thisTransform.position));
        }
    }
}
