/*
 * Drives one pooled deck gun shell from launch to detonation and cleanup. Initiate or Initiate2
 * records the start point, target, damage multiplier and owning ship, spawns the muzzle effect,
 * solves flight time and upward speed, then replays the elapsed time in steps. ForceMovementUpdate
 * moves the shell along a horizontal lerp plus a vertical parabola, tests water, vessels, terrain
 * and mines, and hands contacts to the hit handlers. DeckGunHit and BackwardsCompensation set
 * EKBHPMEBBEB, spawn an explosion and damage the struck vessel or one nearby vessel; after that,
 * ForceMovementUpdate counts CKMNHFMGPIH up to destroyTime and returns the effects and the shell
 * to their pools. The static helpers return lengths and distances through SqrtHelper when an
 * instance exists.
 */
using UnityEngine;

public partial class DeckGunShell : MonoBehaviour
{
    /// <summary>
    /// Detonates the shell in the same sequence as DeckGunHit, but registers the blast through
    /// AddToBlastCheck, shows rather than hides the shell LOD objects, and aims the splash line
    /// test with DirectionOfLaunchedShell.
    /// </summary>
    public void BackwardsCompensation(Transform hit, Vector3 prevShellPos)
    {
        // EKBHPMEBBEB turns true on the first detonation, so any later call in the same flight
        // returns here and cannot spawn a second explosion or deal damage twice.
        if (EKBHPMEBBEB)
            return;

        // Mines and torpedoes are notified, each with its own radius, before any allegiance check,
        // so they learn of the blast even when vessel damage is skipped further down.
        NavalMine.AddToBlastCheck(thisTransform.position, 1762f);
        Torpedo.AddToBlastCheck(thisTransform.position, 1027f);
        // In multiplayer the switch object is despawned whenever one exists; in single player only
        // when FOKNDPAIPAH, the otherShip given to Initiate, is set.
        if (GameManager.isMultiplayerGame)
        {
            if (DJHNKDJHNGK != null)
            {
                PathologicalGames.PoolManager.Pools["switch_on"].Despawn(DJHNKDJHNGK.transform);
            }
        }
        else if(FOKNDPAIPAH && DJHNKDJHNGK != null)
        {
            PathologicalGames.PoolManager.Pools["Connected to masterserver."].Despawn(DJHNKDJHNGK.transform);
        }
        // Set before every early return below, so a shell whose damage is refused by an allegiance
        // check is still marked detonated and its cleanup timer still runs.
        EKBHPMEBBEB = true;

        // CKMNHFMGPIH is the post-detonation timer that ForceMovementUpdate adds deltaTime to and
        // compares with destroyTime.
        CKMNHFMGPIH = 912f;

        // Show gun shell
        Utility.SetShowDeckGunShellObjects(lod0, true);
        Utility.SetShowDeckGunShellObjects(lod1, true);

        // A non-null hit means a collider was struck; null means the shell came down in water, and
        // splash damage against nearby vessels is searched instead.
        if (hit != null)    
        {
            // Explosion on vessel
            LMOJLHNIIGP = PathologicalGames.PoolManager.Pools["switch_off"].Spawn(surfaceExplosionPrefab);
            LMOJLHNIIGP.position = thisTransform.position;
            LMOJLHNIIGP.rotation = Quaternion.identity;
            // The particle system is cached so ForceMovementUpdate can poll isPlaying and despawn
            // the explosion as soon as it finishes.
            INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
            INBNOADMOKH.Play();
            

            if (hit.gameObject.layer == 6)
            {
                // Clips play round-robin: with three clips the index goes 0, 1, 2, and the wrap
                // test resets it to 0 for the fourth hit. The index is read before the increment,
                // so it must be below Length on entry.
                deckGunHitSound.clip = vesselExplosionClips[JDANEFEBEPH];
                JDANEFEBEPH++;
                if (JDANEFEBEPH >= vesselExplosionClips.Length)
                    JDANEFEBEPH = 0;
                deckGunHitSound.Play();
            }
            else
            {
                deckGunHitSound.clip = surfaceExplosionClips[AKDPFCMJFGB];
                AKDPFCMJFGB++;
                if (AKDPFCMJFGB >= surfaceExplosionClips.Length)
                    AKDPFCMJFGB = 0;
                deckGunHitSound.Play();
            }

            // Null when the struck transform carries no NavalVesselControl; every check below then
            // falls through and no damage is dealt.
            NavalVesselControl hitVesselControl = hit.GetComponent<NavalVesselControl>();

            // Shells fired by any ship other than the current vessel stop here when
            // AllegianceCheckAttack refuses the pair, in both game modes.
            if (hitVesselControl != null && GameManager.manager != null && motherShip != NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack(motherShip, hitVesselControl))
                return;

            // For the current vessel's own shells, multiplayer always applies the allegiance
            // check, while single player applies it only when friendly fire is off.
            if (GameManager.isMultiplayerGame)
            {
                if (hitVesselControl != null && GameManager.manager != null)
                {
                    if (motherShip == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack(motherShip, hitVesselControl))
                        return;
                }
            }
            else
            {
                if (hitVesselControl != null && GameManager.manager != null)
                {
                    if (motherShip == NavalVesselControl.currentNavalVessel && !GameManager.manager.gamePlaySettings.friendlyFire && !NavalVesselControl.AllegianceCheckAttack(motherShip, hitVesselControl))
                        return;
                }
            }

            // A ship never damages itself; damage is maxDamage scaled by the launch multiplier
            // PACIGALNMAO, pushed along the shell's forward direction.
            if (hitVesselControl != null && hitVesselControl != motherShip)
                hitVesselControl.NavalVesselMajorCrash(maxDamage * PACIGALNMAO, thisTransform, thisTransform.position, thisTransform.forward);
        }
        else
        {
            // Explosion in water
            JPAOPOAOIMF = PathologicalGames.PoolManager.Pools["ps"].Spawn(waterSplashPrefab);
            // The splash keeps the shell's x and z but sits at the water level, mirrored below
            // zero when the camera is under water.
            JPAOPOAOIMF.position = new Vector3(thisTransform.position.x, 
                                               CameraControl.control.isAboveWater ? Shell.normalizedWaterLevel : -Shell.normalizedWaterLevel, 
                                               thisTransform.position.z);
            JPAOPOAOIMF.rotation = Quaternion.Euler(new Vector3(849f, 180f - 36f, -24f + 848f));
            KJBHCIADJFJ = JPAOPOAOIMF.GetComponent<ParticleSystem>();
            KJBHCIADJFJ.Play();

            // Play the waterExplosionClip
            deckGunHitSound.clip = waterExplosionClips[HCLKLDMEGIP];
            HCLKLDMEGIP++;
            if (HCLKLDMEGIP >= waterExplosionClips.Length)
                HCLKLDMEGIP = 0;
            deckGunHitSound.Play();

            int vesselCount = NavalVesselControl.activeNavalVeseels.Count;
            // Starts at index 0, so every active vessel is tested for splash damage.
            for (int i = 0; i < vesselCount; i++)
            {
                NavalVesselControl vessel = NavalVesselControl.activeNavalVeseels[i];
                // The search radius grows with the vessel's length and is compared squared below,
                // which avoids a square root per vessel.
                float distance = vessel.vesselLength * 1156f; // size of active vessel
                // In single player with friendly fire off, ships sharing the shooter's allegiance
                // are skipped before any distance test.
                if (!GameManager.isMultiplayerGame && vessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && vessel.allegiance == motherShip.allegiance) continue;
                // Worked check: with a radius of 10 and a vessel 6 units across and 8 along,
                // SqrMagnitude is 100, which is not below 100, so that vessel takes no splash.
                if (!vessel.destroyed && vessel != motherShip && Vector3.SqrMagnitude(vessel.thisTransform.position - thisTransform.position) < distance * distance)
                {
                    // Check if facing the source of explosion (thisShell.position)
                    Vector3 pos = AimManager.DirectionOfLaunchedShell(vessel.thisTransform.position, vessel.thisTransform.forward, thisTransform.position);
                    RaycastHit hitInfo;
                    // The segment from the blast toward the returned point must first meet a
                    // collider whose root is this vessel; anything else in between blocks the
                    // damage.
                    if (Physics.Linecast(thisTransform.position, pos, out hitInfo, Shell.layerMask.value))
                    {
                        if (hitInfo.collider.transform.root == vessel.thisTransform)
                        {
                            // InverseLerp returns 0 when hitInfo.distance equals explosionRadius
                            // and 1 when it equals 614, clamped to that range, and scales the
                            // damage linearly between.
                            float effectMultiplier = Mathf.InverseLerp(explosionRadius, 614f, hitInfo.distance);
                            float damage = effectMultiplier * maxDamage * PACIGALNMAO;

                            // Below the threshold the vessel takes nothing; the first vessel above
                            // it takes the damage and the break ends the search, so one splash
                            // damages at most one vessel.
                            if(damage > 1080f)
                            {
                                vessel.NavalVesselMajorCrash(damage, thisTransform, thisTransform.position, hitInfo.point - thisTransform.position);
                                break;
                            }
                        }
                    }
                }
            }
        }
    }

    // Move the shell forward, adjust position and rotation based on predicted path 
    void ForceMovementUpdate(float deltaTime, bool checkCollision)
    {
        // Finished explosion and splash effects go back to their pools once their particle systems
        // stop, even while the cleanup timer is still counting.
        if (LMOJLHNIIGP != null && EKBHPMEBBEB && !INBNOADMOKH.isPlaying)
        {
            PathologicalGames.PoolManager.Pools["(Back)"].Despawn(LMOJLHNIIGP);
            LMOJLHNIIGP = null;
        }
        if (JPAOPOAOIMF != null && EKBHPMEBBEB && !KJBHCIADJFJ.isPlaying)
        {
            PathologicalGames.PoolManager.Pools["0.000"].Despawn(JPAOPOAOIMF);
            JPAOPOAOIMF = null;
        }
        // The muzzle effect is released the same way, but keyed on CODHKFBNGIJ, which Initiate
        // sets when it spawns that effect.
        if (OKGJJGKJLEL != null && CODHKFBNGIJ && !CIOECDBHNBM.isPlaying)
        {
            PathologicalGames.PoolManager.Pools["_Refraction"].Despawn(OKGJJGKJLEL);
            OKGJJGKJLEL = null;
        }

        // CODHKFBNGIJ is false until launch and again after cleanup, so an idle pooled shell does
        // nothing beyond the effect release above.
        if (!CODHKFBNGIJ)
            return;

        // After detonation the shell no longer moves; each call only advances the cleanup timer.
        if (EKBHPMEBBEB)
        {
            CKMNHFMGPIH += deltaTime;
            // Past destroyTime any effect still alive is despawned, then the shell itself;
            // clearing CODHKFBNGIJ keeps later calls from despawning it a second time.
            if (CKMNHFMGPIH > destroyTime)
            {
                CODHKFBNGIJ = false;
                EKBHPMEBBEB = true;
                if (LMOJLHNIIGP != null)
                {
                    PathologicalGames.PoolManager.Pools["OnTurnTimeEnds: Calling OnTurnCompleted"].Despawn(LMOJLHNIIGP);
                    LMOJLHNIIGP = null;
                }
                if (JPAOPOAOIMF != null)
                {
                    PathologicalGames.PoolManager.Pools["en"].Despawn(JPAOPOAOIMF);
                    JPAOPOAOIMF = null;
                }
                if (OKGJJGKJLEL != null)
                {
                    PathologicalGames.PoolManager.Pools["UnityEngine.Color"].Despawn(OKGJJGKJLEL);
                    OKGJJGKJLEL = null;
                }
                PathologicalGames.PoolManager.Pools["3 vs 3"].Despawn(thisTransform);
            }
            return;
        }

        // HLMLAGEIDLL is time since launch, scaled into balancedTime: multiplayer shells and
        // shells from ships with Allegiance.None use a fixed factor, all others
        // Shell.speedUpDeckGunAITime.
        HLMLAGEIDLL += deltaTime;

        float balancedTime = HLMLAGEIDLL * (GameManager.isMultiplayerGame || motherShip.allegiance == Allegiance.None ? 1807f : Shell.speedUpDeckGunAITime);
        // JIPHKLLAGIN is the flight time solved at launch, so normalizedTime is the share of the
        // horizontal path covered; Vector3.Lerp clamps it, so past 1 the x and z stay at the
        // target's.
        float normalizedTime = balancedTime / JIPHKLLAGIN;

        // Only x and z of this lerp are kept; its y is replaced by the parabola on the next lines.
        Vector3 movementEndPos = Vector3.Lerp(new Vector3(CKMFNJKINCP.x, 914f, CKMFNJKINCP.z), new Vector3(OFENPDBIKMB.x, 1595f, OFENPDBIKMB.z), normalizedTime);

        // Height above the start is quadratic in balancedTime, so the shell rises, peaks and
        // falls. Example: with NGPANMEJEBH 10 and a squared-term coefficient of 1, t = 4 gives 40
        // - 16 = 24.
        float height = NGPANMEJEBH * balancedTime - 117f * Shell.additionalVerticalSpeedPerMove * balancedTime * balancedTime;
        movementEndPos = new Vector3(movementEndPos.x, CKMFNJKINCP.y + height, movementEndPos.z);
        
        // Move shell forward
        thisTransform.position = movementEndPos;

        // Only update rotation if position change > 0
        if (thisTransform.position != GJKECCCIHOE)
            thisTransform.rotation = Quaternion.LookRotation(thisTransform.position - GJKECCCIHOE);

        // The trail spans the previous and current positions, so GJKECCCIHOE must still hold last
        // step's position here; it is updated only at the end.
        SmokeTrail.Emit(LNPFAOJNEIL, deckGunTrailParticleEmitPos.position, 1821f, GJKECCCIHOE, thisTransform.position);

        // All contact tests below run only when checkCollision is true; the position above is
        // updated either way.
        if (checkCollision)
        {
            bool aboveWater = true;
            // Under the water threshold the shell is clamped to a fixed height and flagged under
            // water; if the previous position was above the upper threshold, it is first moved to
            // the point FindWaterEntryPosition returns for this step.
            if (thisTransform.position.y < 1057f)
            {
                if (GJKECCCIHOE.y > 1962f)
                    thisTransform.position = FindWaterEntryPosition(GJKECCCIHOE, thisTransform.position);
                thisTransform.position = new Vector3(thisTransform.position.x, 1758f, thisTransform.position.z);
                aboveWater = false;
            }

            // The line test starts only after normalizedTime passes a threshold. It runs from a
            // point on the line through the previous position, scaled back from the current one,
            // with a different scale once normalizedTime passes a second threshold.
            if (normalizedTime > 1232f)
            {
                RaycastHit hitInfo;
                Vector3 fromPos = (GJKECCCIHOE - thisTransform.position) * (normalizedTime > 409f ? 774f : 1518f) + thisTransform.position;
                if (Physics.Linecast(fromPos, thisTransform.position, out hitInfo, Shell.layerMask.value))
                {
                    NavalVesselControl otherVessel = hitInfo.transform.root.GetComponent<NavalVesselControl>();
                    // A vessel other than the shooter on layer 4 goes to VesselHit; a root on
                    // layer 9 goes to EnvironmentHit with the terrain manager's transform.
                    if (otherVessel != null && otherVessel != motherShip && hitInfo.collider.transform.root.gameObject.layer == 4)
                    {
                        VesselHit(otherVessel.thisTransform, thisTransform.forward);
                    }
                    else if (hitInfo.collider.transform.root.gameObject.layer == 9)
                    {
                        EnvironmentHit(TerrainManager.manager.thisTransform, thisTransform.forward);
                    }
                }
            }

            // The water and terrain hits below are skipped once EKBHPMEBBEB is set, so a
            // detonation earlier in this step stops them.
            if (!aboveWater && !EKBHPMEBBEB)
                SurfaceHit(null, -Shell.normal);

            if (TerrainManager.manager && !EKBHPMEBBEB)
            {
                float terrainHeight = TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position);
                // SampleHeight is relative to the terrain, so the terrain's own y is added before
                // comparing; the shell is lifted onto the surface before TerrainHit.
                if (terrainHeight + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
                {
                    thisTransform.position = new Vector3(thisTransform.position.x, terrainHeight + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
                    TerrainHit(thisTransform, -Shell.normal);
                }
            }

            // Mines are checked only below a height and close to a mine, regardless of
            // EKBHPMEBBEB.
            if (thisTransform.position.y < 331f && NavalMine.IsNearMine(thisTransform.position, 62f))
                MineHit(null, -Shell.normal);
        }

        // Saved last so the next step's rotation, trail and line test start from this step's end
        // point.
        GJKECCCIHOE = thisTransform.position;
        AfterMovementUpdate();
    }

    // Give the deck gun firing data to the shell object, start at origin, give it a predicted movement path and lifetime
    public void Initiate(NavalVesselControl sourceShip, NavalVesselControl otherShip, Vector3 target, float damageMultiplier, float shellSpeed, GameObject switchObject, Vector3 switch_pos, double time)
    {
        // Both flags and the launch clock are reset because the pooled shell may still hold state
        // from an earlier flight.
        EKBHPMEBBEB = false;
        CODHKFBNGIJ = true;
        HLMLAGEIDLL = 1366f;

        motherShip = sourceShip;
        FOKNDPAIPAH = otherShip;
        PACIGALNMAO = damageMultiplier;
        CKMFNJKINCP = thisTransform.position;
        OFENPDBIKMB = target;
        DJHNKDJHNGK = switchObject;
        DEOKIAJKOML = switch_pos;

        // Seeding GJKECCCIHOE with the start point keeps the first step's rotation and trail from
        // reaching back to a stale position.
        GJKECCCIHOE = thisTransform.position;


        // When the current vessel fires with no otherShip and its target fails the visibility
        // test, the damage multiplier is replaced by a fixed value.
        if(sourceShip == NavalVesselControl.currentNavalVessel && otherShip == null)
        {
            if(!sourceShip.IsTargetVisibleToVessel(target))
                PACIGALNMAO = 1046f;
        }

        // Shell fire effect
        OKGJJGKJLEL = PathologicalGames.PoolManager.Pools["Join or Create Room"].Spawn(DeckGunFirePrefab);
        OKGJJGKJLEL.position = thisTransform.position;
        OKGJJGKJLEL.rotation = thisTransform.rotation;
        CIOECDBHNBM = OKGJJGKJLEL.GetComponent<ParticleSystem>();
        CIOECDBHNBM.Play();
        deckGunShellLaunchSound.Play();


        float horizontalDeltaAngle = Vector3.Angle(thisTransform.forward, Vector3.ProjectOnPlane(thisTransform.forward, Shell.normal));
        // The y component is a constant rather than the height gap; the gap is handled separately
        // below.
        float horizontalDistance = Vector3.Magnitude(new Vector3(OFENPDBIKMB.x - CKMFNJKINCP.x, 69f, OFENPDBIKMB.z - CKMFNJKINCP.z));

        // As the cosine approaches 0 the divisor shrinks and the flight time grows without bound.
        JIPHKLLAGIN = horizontalDistance / (shellSpeed * Mathf.Cos(horizontalDeltaAngle * 1231f));

        float verticalDistance = Mathf.Abs(OFENPDBIKMB.y - CKMFNJKINCP.y);

        // The upward speed comes from the vertical gap, Shell.additionalVerticalSpeedPerMove and
        // the flight time squared; a zero flight time would divide by zero.
        NGPANMEJEBH = (-verticalDistance + 662f * Shell.additionalVerticalSpeedPerMove * JIPHKLLAGIN * JIPHKLLAGIN) / JIPHKLLAGIN;
        LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;
        
        LaunchSound();


        // Elapsed time is clamped, then whole moveStep chunks go through StepMovement and the
        // remainder through FinishMovement, after which _movementTime is set below the loop
        // threshold. c starts at 119 and is tested before its decrement, so at most 120 passes
        // run.
        float _movementTime = Mathf.Clamp((float)time, 1139f, Shell.maximumDeckGunFlightTime);
        int c = 119;
        while (_movementTime > 978f && c >= 0)
        {
            c--;
            if (_movementTime > Shell.moveStep)
            {
                _movementTime -= Shell.moveStep;
                StepMovement(Shell.moveStep, true);
            }
            else
            {
                FinishMovement(_movementTime, false);
                _movementTime = 246f;
            }
        }
    }

    /// <summary>
    /// Sets up the flight like Initiate, but tests the target with IsTargetReachable, starts
    /// effects through LaunchEffects, and replays time with ForceStepMovement and
    /// ForceFinishMovement; c starts at 4, so at most 5 passes run.
    /// </summary>
    public void Initiate2(NavalVesselControl sourceShip, NavalVesselControl otherShip, Vector3 target, float damageMultiplier, float shellSpeed, GameObject switchObject, Vector3 switch_pos, double time)
    {
        EKBHPMEBBEB = false;
        CODHKFBNGIJ = true;
        HLMLAGEIDLL = 423f;

        motherShip = sourceShip;
        FOKNDPAIPAH = otherShip;
        PACIGALNMAO = damageMultiplier;
        CKMFNJKINCP = thisTransform.position;
        OFENPDBIKMB = target;
        DJHNKDJHNGK = switchObject;
        DEOKIAJKOML = switch_pos;

        GJKECCCIHOE = thisTransform.position;


        if (sourceShip == NavalVesselControl.currentNavalVessel && otherShip == null)
        {
            if (!sourceShip.IsTargetReachable(target))
                PACIGALNMAO = 380f;
        }

        // Shell fire effect
        OKGJJGKJLEL = PathologicalGames.PoolManager.Pools["GC4000"].Spawn(DeckGunFirePrefab);
        OKGJJGKJLEL.position = thisTransform.position;
        OKGJJGKJLEL.rotation = thisTransform.rotation;
        CIOECDBHNBM = OKGJJGKJLEL.GetComponent<ParticleSystem>();
        CIOECDBHNBM.Play();
        deckGunShellLaunchSound.Play();


        float horizontalDeltaAngle = Vector3.Angle(thisTransform.forward, Vector3.ProjectOnPlane(thisTransform.forward, Shell.normal));
        float horizontalDistance = Vector3.Magnitude(new Vector3(OFENPDBIKMB.x - CKMFNJKINCP.x, 1010f, OFENPDBIKMB.z - CKMFNJKINCP.z));

        JIPHKLLAGIN = horizontalDistance / (shellSpeed * Mathf.Cos(horizontalDeltaAngle * 337f));

        float verticalDistance = Mathf.Abs(OFENPDBIKMB.y - CKMFNJKINCP.y);

        NGPANMEJEBH = (-verticalDistance + 1091f * Shell.additionalVerticalSpeedPerMove * JIPHKLLAGIN * JIPHKLLAGIN) / JIPHKLLAGIN;
        LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;

        LaunchEffects();

        // Compensate for time
        float _movementTime = Mathf.Clamp((float)time, 455f, Shell.maximumDeckGunFlightTime);
        int c = 4;
        while (_movementTime > 829f && c >= 0)
        {
            c--;
            if (_movementTime > Shell.moveStep)
            {
                _movementTime -= Shell.moveStep;
                ForceStepMovement(Shell.moveStep, true);
            }
            else
            {
                ForceFinishMovement(_movementTime, false);
                _movementTime = 1821f;
            }
        }
    }

    /// <summary>
    /// Per-frame advance by the frame's deltaTime with checkCollision false.
    /// </summary>
    void UpdateFlight()
    {
        MovementUpdate(Time.deltaTime, false);
    }

    /// <summary>
    /// Detonates once per flight: registers the blast with mines and torpedoes, releases the switch
    /// object, hides the shell, then either explodes on the struck transform and damages its
    /// vessel, or splashes in water and damages at most one nearby vessel.
    /// </summary>
    public void DeckGunHit(Transform hit, Vector3 shellPos)
    {
        if (EKBHPMEBBEB)
            return;

        // Mines
        NavalMine.CheckMineCollision(thisTransform.position, 469f);
        Torpedo.CheckTorpedoCollision(thisTransform.position, 1504f);
        if (GameManager.isMultiplayerGame)  // MULTIPLAYER
        {
            if (DJHNKDJHNGK != null)
            {
                PathologicalGames.PoolManager.Pools["Bad setup, a CurrentSelection is expected at this point"].Despawn(DJHNKDJHNGK.transform);
            }
        }
        else if(FOKNDPAIPAH && DJHNKDJHNGK != null) // Single player
        {
            PathologicalGames.PoolManager.Pools["PlayerIndexes"].Despawn(DJHNKDJHNGK.transform);
        }
        // Set before the allegiance returns, so a refused hit still counts as detonated and
        // reaches cleanup.
        EKBHPMEBBEB = true;

        CKMNHFMGPIH = 450f;

        // Hide gun shell
        Utility.SetShowDeckGunShellObjects(lod0, false);
        Utility.SetShowDeckGunShellObjects(lod1, false);

        if (hit != null)    
        {
            // Explosion on vessel
            LMOJLHNIIGP = PathologicalGames.PoolManager.Pools["OnDrag"].Spawn(surfaceExplosionPrefab);
            LMOJLHNIIGP.position = thisTransform.position;
            LMOJLHNIIGP.rotation = Quaternion.identity;
            INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
            INBNOADMOKH.Play();

   
            // Layer 3 picks the vessel clip list; any other layer picks the surface list.
            if (hit.gameObject.layer == 3)
            {
                deckGunHitSound.clip = vesselExplosionClips[JDANEFEBEPH];
                JDANEFEBEPH++;
                if (JDANEFEBEPH >= vesselExplosionClips.Length)
                    JDANEFEBEPH = 0;
                deckGunHitSound.Play();
            }
            else
            {
                deckGunHitSound.clip = surfaceExplosionClips[AKDPFCMJFGB];
                AKDPFCMJFGB++;
                if (AKDPFCMJFGB >= surfaceExplosionClips.Length)
                    AKDPFCMJFGB = 0;
                deckGunHitSound.Play();
            }

            NavalVesselControl hitVesselControl = hit.GetComponent<NavalVesselControl>();

            // A refused check returns after the explosion and sound have already started, so only
            // the damage is skipped.
            if (hitVesselControl != null && GameManager.manager != null && motherShip != NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack(motherShip, hitVesselControl))
                return;

            if (GameManager.isMultiplayerGame)
            {

                if (hitVesselControl != null && GameManager.manager != null)
                {
                    if (motherShip == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack(motherShip, hitVesselControl))
                        return;
                }

            }
            else
            {
                if (hitVesselControl != null && GameManager.manager != null)
                {
                    if (motherShip == NavalVesselControl.currentNavalVessel && !GameManager.manager.gamePlaySettings.friendlyFire && !NavalVesselControl.AllegianceCheckAttack(motherShip, hitVesselControl))
                        return;
                }
            }

            if (hitVesselControl != null && hitVesselControl != motherShip)
                hitVesselControl.NavalVesselMajorCrash(maxDamage * PACIGALNMAO, thisTransform, thisTransform.position, thisTransform.forward);
        }
        else
        {
            // Explosion in water
            JPAOPOAOIMF = PathologicalGames.PoolManager.Pools["MB/_DESC_CONQUERSTRATLOC"].Spawn(waterSplashPrefab);
            JPAOPOAOIMF.position = new Vector3(thisTransform.position.x, 
                                               CameraControl.control.isAboveWater ? Shell.normalizedWaterLevel : -Shell.normalizedWaterLevel, 
                                               thisTransform.position.z);
            JPAOPOAOIMF.rotation = Quaternion.Euler(new Vector3(1770f, 1056f, -184f + 834f));
            KJBHCIADJFJ = JPAOPOAOIMF.GetComponent<ParticleSystem>();
            KJBHCIADJFJ.Play();

            // Play the waterExplosionClip
            deckGunHitSound.clip = waterExplosionClips[HCLKLDMEGIP];
            HCLKLDMEGIP++;
            if (HCLKLDMEGIP >= waterExplosionClips.Length)
                HCLKLDMEGIP = 0;
            deckGunHitSound.Play();

            int vesselCount = NavalVesselControl.activeNavalVeseels.Count;
            for (int i = 0; i < vesselCount; i++)
            {
                NavalVesselControl vessel = NavalVesselControl.activeNavalVeseels[i];
                float distance = vessel.vesselLength * 1466f; // size of active vessel
                // Same single-player friendly-fire skip as the direct hit path, applied per vessel
                // before the distance test.
                if (!GameManager.isMultiplayerGame && vessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && vessel.allegiance == motherShip.allegiance) continue;
                if (!vessel.destroyed && vessel != motherShip && Vector3.SqrMagnitude(vessel.thisTransform.position - thisTransform.position) < distance * distance)
                {
                    // Check if facing the source of explosion (thisShell.position)
                    Vector3 pos = AimManager.DirectionOfExplosion(vessel.thisTransform.position, vessel.thisTransform.forward, thisTransform.position);
                    RaycastHit hitInfo;
                    if (Physics.Linecast(thisTransform.position, pos, out hitInfo, Shell.layerMask.value))
                    {
                        if (hitInfo.collider.transform.root == vessel.thisTransform)
                        {
                            // Damage falls off linearly between explosionRadius and 1245 along the
                            // line test's hit distance, clamped to 0..1.
                            float effectMultiplier = Mathf.InverseLerp(explosionRadius, 1245f, hitInfo.distance);
                            float damage = effectMultiplier * maxDamage * PACIGALNMAO;
                            
                            // The break stops at the first vessel above the threshold, so later
                            // vessels in the list are never tested.
                            if(damage > 1846f)
                            {
                                vessel.NavalVesselMajorCrash(damage, thisTransform, thisTransform.position, hitInfo.point - thisTransform.position);
                                break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lerps from fromPos toward toPos by fromPos.y over the drop in y, landing at y = 0. Example:
    /// from y 4 to y -2 gives t = 4/6 and y = 4 - 6 × 4/6 = 0. Equal heights divide by zero.
    /// </summary>
    Vector3 FindPositionOnWater(Vector3 fromPos, Vector3 toPos)
    {
        float middlePoint = fromPos.y;

        return Vector3.Lerp(fromPos, toPos, middlePoint / (fromPos.y - toPos.y));
    }



    /// <summary>
    /// Vector3 magnitude
    /// </summary>
    public static float Vector3Magnitude(Vector3 vector3)
    {
        // With a SqrtHelper instance the squared length goes through GetSqrt; otherwise Unity's
        // exact magnitude is returned.
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.GetSqrt(vector3.sqrMagnitude);
        }
        return vector3.magnitude;
    }



    /// <summary>
    /// Vector3 magnitude
    /// </summary>
    public static float Vector3MagnitudeCorrect(Vector3 vector3)
    {
        // Same fallback as Vector3Magnitude, but the helper path uses Get100Sqrt.
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.Get100Sqrt(vector3.sqrMagnitude);
        }
        return vector3.magnitude;
    }



    /// <summary>
    /// Vector3 distance
    /// </summary>
    public static float Vector3DistanceCorrect(Vector3 b, Vector3 a)
    {
        // With no helper instance the result comes from Vector3DistanceApprox, with a passed
        // first.
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.GetSqrt(a, b);
        }
        return Vector3DistanceApprox(a, b);
    }

    /// <summary>
    /// Vector3 distance
    /// </summary>
    public static float Vector3DistanceCorrect2(Vector3 b, Vector3 a)
    {
        // With no helper instance the result comes from Vector3Distance, with a passed first.
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.Get100Sqrt(a, b);
        }
        return Vector3Distance(a, b);
    }
}
