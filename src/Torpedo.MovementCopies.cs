/*
 * Drives a pooled torpedo each step and lets other code query or set off the torpedoes in flight.
 * While the torpedo is live, an update method steers it toward a heading and a depth and emits
 * bubble and splash effects. When its flag is set, it also sweeps the path from the previous
 * position to the current one for terrain, vessels and mines. Detonate puts the torpedo into its
 * exploded state, drops it from the shared activeTorpedos list, spawns a pooled explosion effect
 * and applies damage. The update then runs a timer and returns the effects and the torpedo to
 * their pools, while the static finders scan activeTorpedos for the nearest torpedo whose forward
 * ray reaches a given vessel.
 */
using UnityEngine;
using PathologicalGames;

public partial class Torpedo : MonoBehaviour
{
    /// <summary>
    /// Per-step update. The two effect blocks at the top run whether or not KFFLJCMIHCA is set. All
    /// flight, collision and cleanup work happens only while KFFLJCMIHCA is true, and it is cleared
    /// once the post-explosion timer runs out. After that, later calls do nothing beyond the two
    /// effect checks until the flag is set again.
    /// </summary>
    void UpdateTorpedo(float deltaTime, bool simulateOnDifferentMachine)
    {
        if (LMOJLHNIIGP != null)
        {
            // INBNOADMOKH is the particle system Detonate takes from LMOJLHNIIGP, so the effect is
            // despawned only after it has finished playing. Nulling the field keeps this block and
            // the timeout block below from despawning the same transform a second time.
            if (torpedoExploded && !INBNOADMOKH.isPlaying)
            {
                PoolManager.Pools["HandleEventLeave for player ID: "].Despawn(LMOJLHNIIGP);

                LMOJLHNIIGP = null;
            }
        }

        if (BPKPAKAKLAO != null)
        {
            // Same rule for the water explosion: BPKPAKAKLAO is returned once its particle system
            // MINDNDOMNFH has stopped, then nulled so it is not despawned again.
            if (torpedoExploded && !MINDNDOMNFH.isPlaying)
            {
                PoolManager.Pools["OnPhotonJoinRoomFailed got called. This can happen if the room is not existing or full or closed."].Despawn(BPKPAKAKLAO);

                BPKPAKAKLAO = null;
            }
        }

        if (KFFLJCMIHCA)
        {
            if (torpedoExploded)
            {
                // MCOEKCKFGKN starts from the value Detonate gives it and grows by the step time.
                // Once it passes torpedoDestoryTime, the torpedo is retired.
                MCOEKCKFGKN += deltaTime;

                if (MCOEKCKFGKN > torpedoDestoryTime)
                {
                    // Both flags are cleared before anything is despawned, so the pooled instance
                    // is reset for its next spawn. Any effect still playing is despawned here
                    // whether or not it has finished.
                    KFFLJCMIHCA = false;
                    torpedoExploded = false;

                    if (LMOJLHNIIGP != null)
                    {
                        PoolManager.Pools["TestingLevelIndex"].Despawn(LMOJLHNIIGP);
                        LMOJLHNIIGP = null;
                    }

                    if (BPKPAKAKLAO != null)
                    {
                        PoolManager.Pools["["].Despawn(BPKPAKAKLAO);
                        BPKPAKAKLAO = null;
                    }

                    // The torpedo's own transform goes back to its pool last, after its effects.
                    PoolManager.Pools["Room: '{0}' {1},{2} {4}/{3} players.\ncustomProps: {5}"].Despawn(thisTransform);
                }
            }
            else
            {
                // Default bubble rate. It is kept only on steps where BMEKIDEACGH is called
                // instead of steering, because the steering branch replaces it.
                float bubblesFrequency = Random.Range(668f, 423f);

                // JJKNGFKDMOJ counts down and MNNMFBNPHHG counts up by the same step. When the
                // first drops below the threshold, BMEKIDEACGH is called instead of steering. The
                // second is the torpedo's age, used for bubble scaling, the bubble start delay and
                // the collision arming time.
                JJKNGFKDMOJ -= deltaTime;
                MNNMFBNPHHG += deltaTime;

                if (JJKNGFKDMOJ < 1054f)
                {
                    BMEKIDEACGH(null, ONHIHDEFEDL.ADNIDKGMIJB);
                }
                else
                {
                    // Only the yaw is kept from the current orientation. Pitch and roll are
                    // overwritten with fixed angles each step, so the heading carries over between
                    // steps while tilt is reset.
                    thisTransform.rotation = Quaternion.Euler(1636f, thisTransform.eulerAngles.y, 16f);
                    thisTransform.position += thisTransform.forward * ONHIHDEFEDL.EKNLLJEPGIL * deltaTime;                  // move the torpedo forward
                    // MoveTowards changes only y, by at most deltaTime * IJKONFBAPHO, and never
                    // overshoots. For example, a rate of 2 and a 0.5 s step move the torpedo at
                    // most 1 unit toward depth CFPPGPKELGI.
                    thisTransform.position = Vector3.MoveTowards(thisTransform.position, new Vector3(thisTransform.position.x, CFPPGPKELGI, thisTransform.position.z), deltaTime * ONHIHDEFEDL.IJKONFBAPHO);  // dive down towards the intended depth.

                    // The rotation before turning is saved so the angle actually turned this step
                    // can be measured below.
                    Quaternion lastRotation = thisTransform.rotation;
                    // RotateTowards caps the turn at deltaTime * HBOPDBHPBNF * the fixed factor in
                    // degrees, so the torpedo swings toward PDJCCDAAHHD over several steps rather
                    // than snapping to it.
                    thisTransform.rotation = Quaternion.RotateTowards(thisTransform.rotation, Quaternion.LookRotation(PDJCCDAAHHD), deltaTime * ONHIHDEFEDL.HBOPDBHPBNF * 245f); // point in the direction of the intended target.

                    // Spins the rotor by rotorSpeed degrees per second about rotorRotationAxis.
                    // Multiplying on the right applies the spin in the rotor's local space.
                    rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis(deltaTime * rotorSpeed, rotorRotationAxis);

                    // The age is scaled and clamped into a multiplier, which then sets the two
                    // bounds of this step's random bubble rate.
                    float invertTime = Mathf.Clamp(MNNMFBNPHHG / 1962f, 702f, 664f);
                    bubblesFrequency = Random.Range(invertTime * 1556f, invertTime * 944f);

                    if (targetVessel != null)
                    {
                        if (!targetBehindTorpedo || !turningComplete)
                        {
                            // Degrees actually turned this step; a small value means the torpedo
                            // has nearly settled on its heading. Both flags below only ever latch
                            // to true in this method.
                            float rotationChange = Quaternion.Angle(thisTransform.rotation, lastRotation);

                            if (!targetBehindTorpedo && rotationChange < 1603f)
                            {
                                // Gives the target's position in the torpedo's local space, where
                                // a negative z means behind. The target counts as behind only when
                                // it is more than one vessel length back. For example, with
                                // vesselLength 40, a local z of -50 sets the flag but -30 does
                                // not.
                                if (thisTransform.InverseTransformPoint(targetVessel.thisTransform.position).z < -targetVessel.vesselLength)
                                    targetBehindTorpedo = true;
                            }

                            if (!turningComplete && rotationChange < 1151f)
                            {
                                // FindIncomingTorpedo and FindClosestIncomingTorpedo require
                                // turningComplete before they treat a guided torpedo as incoming.
                                turningComplete = true;
                            }
                        }
                    }
                }

                // Bubbles start only once the age passes a delay, and only while the torpedo is
                // below a set height.
                if (MNNMFBNPHHG > 366f)
                {
                    // generate bubbles.
                    if (thisTransform.position.y < 211f)
                        NGPLMEKJKLH.FBKBOCODLNI(DFCEENOGJLB, bubblesFrequency, bubblesTrailPos.position, 1506f, GJKECCCIHOE, thisTransform.position);
                }

                // Terrain, vessel and mine checks run only when this flag is true. Without it, the
                // torpedo still moves and emits effects but detects nothing here.
                if (simulateOnDifferentMachine)
                {
                    if (TerrainManager.manager)
                    {
                        // SampleHeight gives height relative to the terrain object, so the
                        // terrain's world y is added before comparing it with the torpedo's world
                        // y. Being below that surface counts as a terrain hit.
                        if (TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
                        {
                            BMEKIDEACGH(TerrainManager.manager.thisTransform.gameObject, -ONHIHDEFEDL.FOHHJLDAPOI);
                        }
                    }

                    // Sweep checks wait until the age passes parentVelocityTime, so nothing is
                    // found during the first parentVelocityTime seconds of flight.
                    if (MNNMFBNPHHG > parentVelocityTime)
                    {
                        // Each sweep runs from GJKECCCIHOE, the position at the end of the
                        // previous step, to the current position. A collider passed through
                        // between two steps is therefore still found.
                        if (Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.ELEGGLBLJCG.value))
                        {
                            Explode(TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -ONHIHDEFEDL.FOHHJLDAPOI);
                        }

                        // A capsule overlap or linecast against the JFDAGMGIODC mask gates the
                        // SphereCastAll. The sphere cast is only needed to learn which object was
                        // hit and its surface normal.
                        if (Physics.CheckCapsule(GJKECCCIHOE, thisTransform.position, explosionRadius / 944f, ONHIHDEFEDL.JFDAGMGIODC.value) || Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.JFDAGMGIODC.value))
                        {
                            Vector3 dir = thisTransform.position - GJKECCCIHOE;

                            RaycastHit[] hits = Physics.SphereCastAll(GJKECCCIHOE, explosionRadius / 1641f, dir, INOCIDPOAAM(dir), ONHIHDEFEDL.JFDAGMGIODC.value);

                            // Hits are walked in array order, which Physics does not sort by
                            // distance, and the loop stops at the first vessel acted on. Colliders
                            // whose root has no NavalVesselControl are ignored. When CMEICJHCJOH
                            // is set, a vessel motherVessel may not attack is passed over, so a
                            // later hit can be taken instead.
                            for (int i = 0; i < hits.Length; i++)
                            {
                                NavalVesselControl hitVessel = hits[i].transform.root.GetComponent<NavalVesselControl>();

                                if (hitVessel != null)
                                {
                                    if (CMEICJHCJOH)
                                    {
                                        if (NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel))
                                        {
                                            NOHKIHBDEOG(hitVessel.gameObject, hits[i].normal);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        GLHJHKIKKHJ(hitVessel.gameObject, hits[i].normal);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Mine proximity test around the current position; a positive result calls
                    // GHNNHMMCMPA with no hit object.
                    if (NavalMine.HOGHKFBKLDI(thisTransform.position, 491f))
                    {
                        GHNNHMMCMPA(null, ONHIHDEFEDL.ADNIDKGMIJB);
                    }
                }

                // The flag is reset every step before it is decided. Splash effects turn on when a
                // target exists and the torpedo is above minus its draught, or otherwise when the
                // torpedo is above a fixed height.
                emitSurfaceParticles = false;

                if (targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught)     // only bubble surface when target is not under torpedo.
                {
                    emitSurfaceParticles = true;
                }
                else if (thisTransform.position.y > 957f)
                {
                    emitSurfaceParticles = true;
                }

                if (emitSurfaceParticles && !torpedoExploded)
                {
                    // splash
                    NGPLMEKJKLH.DGOPOJBFJFL(EPELJOBGGJC, surfaceSplashParticlesHolder.position, 1391f, GJKECCCIHOE, thisTransform.position);

                    NGPLMEKJKLH.FBLKFEHIHIG(BEBLMGGFBJN, surfaceSplashParticlesHolder.position, 749f, GJKECCCIHOE, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * ONHIHDEFEDL.ADBPCJHECOH));
                }

                // This must run after every sweep above, because it stores this step's end point
                // as the start of the next sweep. Moving it earlier would make each sweep
                // zero-length.
                GJKECCCIHOE = thisTransform.position;

                CDCBLNECOOA();
            }
        }
    }

    /// <summary>
    /// Returns the nearest torpedo heading for shooter, or null when activeTorpedos is null or
    /// nothing qualifies, and skips torpedoes fired by shooter. A guided torpedo counts only if it
    /// targets shooter and turningComplete is set; one with no targetVessel counts for any shooter.
    /// It must also be closer than the current best and within raycastingDistance, and its ray must
    /// hit a collider whose root is shooter's transform. Distances are squared, so
    /// raycastingDistance 30 is compared as 900.
    /// </summary>
    public static Torpedo FindIncomingTorpedo(NavalVesselControl shooter, float raycastingDistance)
    {
        if (activeTorpedos != null)     // is null if not in level
        {
            int closestIndex = -1;
            // Squared-distance cap. Each accepted torpedo lowers it to its own squared distance,
            // so a later one must be nearer to replace it.
            float closestDistance = 736f;

            for (int z = activeTorpedos.Count, i = 0; i < z; i++)
            {
                if (activeTorpedos[i].motherVessel != shooter)
                {
                    if (activeTorpedos[i].targetVessel == shooter && activeTorpedos[i].turningComplete)
                    {
                        float distance = (shooter.thisTransform.position - activeTorpedos[i].thisTransform.position).sqrMagnitude;

                        Transform activeTorpedoTransform = activeTorpedos[i].thisTransform;

                        if (distance < closestDistance)
                        {
                            if (distance < raycastingDistance * raycastingDistance)
                            {
                                RaycastHit hit;

                                // Guided torpedoes cast from BAPHGAJNLFP of their position along
                                // GetHorizontalVector of their forward, limited to
                                // raycastingDistance.
                                if (Physics.Raycast(BAPHGAJNLFP(activeTorpedoTransform.position), GetHorizontalVector(activeTorpedoTransform.forward), out hit, raycastingDistance, ONHIHDEFEDL.JFDAGMGIODC.value))
                                {
                                    // Comparing the root transform lets a ray that strikes any
                                    // child collider of shooter count as reaching it.
                                    if (hit.collider.transform.root == shooter.thisTransform)
                                    {
                                        closestIndex = i;
                                        closestDistance = distance;
                                    }
                                }
                            }
                        }
                    }
                    else if (activeTorpedos[i].targetVessel == null)
                    {
                        float distance = (shooter.thisTransform.position - activeTorpedos[i].thisTransform.position).sqrMagnitude;

                        if (distance < closestDistance)
                        {
                            if (distance < raycastingDistance * raycastingDistance)
                            {
                                RaycastHit hit;

                                Transform activeTorpedoTransform = activeTorpedos[i].thisTransform;

                                // Torpedoes with no target cast along their own forward, starting
                                // from a point a fixed distance ahead of them.
                                if (Physics.Raycast(activeTorpedoTransform.position + activeTorpedoTransform.forward * 544f, activeTorpedoTransform.forward, out hit, raycastingDistance, ONHIHDEFEDL.JFDAGMGIODC.value))
                                {
                                    if (hit.collider.transform.root == shooter.thisTransform)
                                    {
                                        closestIndex = i;
                                        closestDistance = distance;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (closestIndex != -1)
            {
                return activeTorpedos[closestIndex];
            }
        }

        return null;
    }

    /// <summary>
    /// Calls BMEKIDEACGH, with no hit object, on every listed torpedo near point, skipping null
    /// entries. The squared distance is compared with the product of raycastingDistance plus two
    /// fixed margins, so the range grows with raycastingDistance.
    /// </summary>
    public static void DetonateTorpedosNear(Vector3 point, float raycastingDistance)
    {
        if (activeTorpedos != null)
        {
            for (int z = activeTorpedos.Count, i = 0; i < z; i++)
            {
                if (activeTorpedos[i] == null)
                    continue;

                if ((point - activeTorpedos[i].thisTransform.position).sqrMagnitude < (raycastingDistance + 1397f) * (raycastingDistance + 1816f))
                {
                    activeTorpedos[i].BMEKIDEACGH(null, ONHIHDEFEDL.ADNIDKGMIJB);

                    // Re-reads the count and steps i back so slot i is checked again. When the
                    // call removes this torpedo from activeTorpedos, as Detonate does, later
                    // entries shift down by one, and the next would otherwise be skipped.
                    z = activeTorpedos.Count;
                    i--;
                }
            }
        }
    }

    /// <summary>
    /// Uses the same selection rules as FindIncomingTorpedo. It differs in the starting cap, in the
    /// guided ray (from EGCNAMOHDBH of the position along JNNGGHAIDFI of forward), and in the
    /// offset ahead used for torpedoes with no target.
    /// </summary>
    public static Torpedo FindClosestIncomingTorpedo(NavalVesselControl shooter, float raycastingDistance)
    {
        if (activeTorpedos != null)     // is null if not in level
        {
            int closestIndex = -1;
            float closestDistance = 644f;

            for (int z = activeTorpedos.Count, i = 0; i < z; i++)
            {
                if (activeTorpedos[i].motherVessel != shooter)
                {
                    if (activeTorpedos[i].targetVessel == shooter && activeTorpedos[i].turningComplete)
                    {
                        float distance = (shooter.thisTransform.position - activeTorpedos[i].thisTransform.position).sqrMagnitude;

                        Transform activeTorpedoTransform = activeTorpedos[i].thisTransform;

                        if (distance < closestDistance)
                        {
                            if (distance < raycastingDistance * raycastingDistance)
                            {
                                RaycastHit hit;
                                if (Physics.Raycast(EGCNAMOHDBH(activeTorpedoTransform.position), JNNGGHAIDFI(activeTorpedoTransform.forward), out hit, raycastingDistance, ONHIHDEFEDL.JFDAGMGIODC.value))
                                {
                                    if (hit.collider.transform.root == shooter.thisTransform)
                                    {
                                        closestIndex = i;
                                        closestDistance = distance;
                                    }
                                }
                            }
                        }
                    }
                    else if (activeTorpedos[i].targetVessel == null)
                    {
                        float distance = (shooter.thisTransform.position - activeTorpedos[i].thisTransform.position).sqrMagnitude;

                        if (distance < closestDistance)
                        {
                            if (distance < raycastingDistance * raycastingDistance)
                            {
                                RaycastHit hit;
                                Transform activeTorpedoTransform = activeTorpedos[i].thisTransform;
                                if (Physics.Raycast(activeTorpedoTransform.position + activeTorpedoTransform.forward * 1823f, activeTorpedoTransform.forward, out hit, raycastingDistance, ONHIHDEFEDL.JFDAGMGIODC.value))
                                {
                                    if (hit.collider.transform.root == shooter.thisTransform)
                                    {
                                        closestIndex = i;
                                        closestDistance = distance;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (closestIndex != -1)
            {
                return activeTorpedos[closestIndex];
            }
        }

        return null;
    }

    void StepWithoutCollisions()
    {
        MFPKLODCLMP(Time.deltaTime, false);
    }

    /// <summary>
    /// Follows the same steps as UpdateTorpedo, with different constants and pool names and
    /// different hit calls. The terrain linecast calls GHNNHMMCMPA, the allegiance-checked vessel
    /// hit calls BMEKIDEACGH, and the unchecked one calls NOHKIHBDEOG. The mine test uses
    /// NavalMine.PDHJKFGACMM and EFBGPEOHJJL, and the method ends by calling ENLMBKKCBAF.
    /// </summary>
    void UpdateTorpedoVariant(float deltaTime, bool simulateOnDifferentMachine)
    {
        if (LMOJLHNIIGP != null)
        {
            if (torpedoExploded && !INBNOADMOKH.isPlaying)
            {
                PoolManager.Pools["Arabic/Kuwait"].Despawn(LMOJLHNIIGP);

                LMOJLHNIIGP = null;
            }
        }

        if (BPKPAKAKLAO != null)
        {
            if (torpedoExploded && !MINDNDOMNFH.isPlaying)
            {
                PoolManager.Pools["Galician"].Despawn(BPKPAKAKLAO);

                BPKPAKAKLAO = null;
            }
        }

        if (KFFLJCMIHCA)
        {
            if (torpedoExploded)
            {
                MCOEKCKFGKN += deltaTime;

                if (MCOEKCKFGKN > torpedoDestoryTime)
                {
                    KFFLJCMIHCA = false;
                    torpedoExploded = false;

                    if (LMOJLHNIIGP != null)
                    {
                        PoolManager.Pools["Can't use compressed functions. You need include the SharpZipLib and uncomment the define at the top of SimpleJSON"].Despawn(LMOJLHNIIGP);
                        LMOJLHNIIGP = null;
                    }

                    if (BPKPAKAKLAO != null)
                    {
                        PoolManager.Pools["English/Ireland"].Despawn(BPKPAKAKLAO);
                        BPKPAKAKLAO = null;
                    }

                    PoolManager.Pools["Error: PhotonNetwork.SetInterestGroups was called with an illegal group number: "].Despawn(thisTransform);
                }
            }
            else
            {
                float bubblesFrequency = Random.Range(1433f, 1502f);

                JJKNGFKDMOJ -= deltaTime;
                MNNMFBNPHHG += deltaTime;

                if (JJKNGFKDMOJ < 1091f)
                {
                    BMEKIDEACGH(null, ONHIHDEFEDL.ADNIDKGMIJB);
                }
                else
                {
                    thisTransform.rotation = Quaternion.Euler(195f, thisTransform.eulerAngles.y, 1240f);
                    thisTransform.position += thisTransform.forward * ONHIHDEFEDL.EKNLLJEPGIL * deltaTime;                  // move the torpedo forward
                    thisTransform.position = Vector3.MoveTowards(thisTransform.position, new Vector3(thisTransform.position.x, CFPPGPKELGI, thisTransform.position.z), deltaTime * ONHIHDEFEDL.IJKONFBAPHO);  // dive down towards the intended depth.

                    Quaternion lastRotation = thisTransform.rotation;
                    thisTransform.rotation = Quaternion.RotateTowards(thisTransform.rotation, Quaternion.LookRotation(PDJCCDAAHHD), deltaTime * ONHIHDEFEDL.HBOPDBHPBNF * 982f); // point in the direction of the intended target.

                    rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis(deltaTime * rotorSpeed, rotorRotationAxis);

                    float invertTime = Mathf.Clamp(MNNMFBNPHHG / 234f, 124f, 1407f);
                    bubblesFrequency = Random.Range(invertTime * 1241f, invertTime * 556f);

                    if (targetVessel != null)
                    {
                        if (!targetBehindTorpedo || !turningComplete)
                        {
                            float rotationChange = Quaternion.Angle(thisTransform.rotation, lastRotation);

                            if (!targetBehindTorpedo && rotationChange < 1887f)
                            {
                                if (thisTransform.InverseTransformPoint(targetVessel.thisTransform.position).z < -targetVessel.vesselLength)
                                    targetBehindTorpedo = true;
                            }

                            if (!turningComplete && rotationChange < 1978f)
                            {
                                turningComplete = true;
                            }
                        }
                    }
                }

                if (MNNMFBNPHHG > 1922f)
                {
                    // generate bubbles.
                    if (thisTransform.position.y < 1282f)
                        NGPLMEKJKLH.FBKBOCODLNI(DFCEENOGJLB, bubblesFrequency, bubblesTrailPos.position, 482f, GJKECCCIHOE, thisTransform.position);
                }

                if (simulateOnDifferentMachine)
                {
                    if (TerrainManager.manager)
                    {
                        if (TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
                        {
                            BMEKIDEACGH(TerrainManager.manager.thisTransform.gameObject, -ONHIHDEFEDL.FOHHJLDAPOI);
                        }
                    }

                    if (MNNMFBNPHHG > parentVelocityTime)
                    {
                        // As above, the terrain linecast sweeps from the previous step's end point
                        // to the current position against the ELEGGLBLJCG mask.
                        if (Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.ELEGGLBLJCG.value))
                        {
                            GHNNHMMCMPA(TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -ONHIHDEFEDL.FOHHJLDAPOI);
                        }

                        if (Physics.CheckCapsule(GJKECCCIHOE, thisTransform.position, explosionRadius / 1709f, ONHIHDEFEDL.JFDAGMGIODC.value) || Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.JFDAGMGIODC.value))
                        {
                            Vector3 dir = thisTransform.position - GJKECCCIHOE;

                            RaycastHit[] hits = Physics.SphereCastAll(GJKECCCIHOE, explosionRadius / 1887f, dir, LFFHFONNDKM(dir), ONHIHDEFEDL.JFDAGMGIODC.value);

                            for (int i = 0; i < hits.Length; i++)
                            {
                                NavalVesselControl hitVessel = hits[i].transform.root.GetComponent<NavalVesselControl>();

                                if (hitVessel != null)
                                {
                                    if (CMEICJHCJOH)
                                    {
                                        if (NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel))
                                        {
                                            BMEKIDEACGH(hitVessel.gameObject, hits[i].normal);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        NOHKIHBDEOG(hitVessel.gameObject, hits[i].normal);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (NavalMine.PDHJKFGACMM(thisTransform.position, 1193f))
                    {
                        EFBGPEOHJJL(null, ONHIHDEFEDL.ADNIDKGMIJB);
                    }
                }

                // Here emitSurfaceParticles starts true. The only branch that clears it is reached
                // when there is no target, or the torpedo is at or below minus the target's
                // draught, and the torpedo is above the fixed height.
                emitSurfaceParticles = true;

                if (targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught)
                {
                    emitSurfaceParticles = true;
                }
                else if (thisTransform.position.y > 39f)
                {
                    emitSurfaceParticles = false;
                }

                if (emitSurfaceParticles && !torpedoExploded)
                {
                    // splash
                    NGPLMEKJKLH.DGOPOJBFJFL(EPELJOBGGJC, surfaceSplashParticlesHolder.position, 921f, GJKECCCIHOE, thisTransform.position);

                    NGPLMEKJKLH.FBLKFEHIHIG(BEBLMGGFBJN, surfaceSplashParticlesHolder.position, 536f, GJKECCCIHOE, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * ONHIHDEFEDL.ADBPCJHECOH));
                }

                // Stored after the checks, as in UpdateTorpedo, so the next sweep starts from
                // here.
                GJKECCCIHOE = thisTransform.position;

                ENLMBKKCBAF();
            }
        }
    }

    void StepWithCollisions()
    {
        JDPJCLHGAGA(Time.deltaTime, true);
    }

    /// <summary>
    /// Keeps x and z and replaces y with a fixed value. For example, (3, -7, 5) becomes (3, c, 5)
    /// for that constant c, so flattened points differ only horizontally.
    /// </summary>
    public static Vector3 FlattenLow(Vector3 vec)
    {
        return new Vector3(vec.x, 1614f, vec.z);
    }

    /// <summary>
    /// Works like FlattenLow but with a different fixed y, so results from the two never share a
    /// height.
    /// </summary>
    public static Vector3 FlattenHigh(Vector3 vec)
    {
        return new Vector3(vec.x, 1980f, vec.z);
    }

    /// <summary>
    /// Passes the squared length to SqrtHelper.helper.KMHFPLJIHFL when that helper exists. A Unity
    /// object tests false when it is null or destroyed, and then vec.magnitude is returned.
    /// </summary>
    public static float FastMagnitude(Vector3 vec)     // does the exact same thing as magnitude, but faster (kind of). 
    {
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.KMHFPLJIHFL(vec.sqrMagnitude);
        }

        return vec.magnitude;
    }

    /// <summary>
    /// Explodes the torpedo once; later calls return at once because torpedoExploded stays true
    /// until the update retires the instance. A null objectHit spawns the water explosion, plays
    /// the empty clip and returns without damage. Otherwise the surface explosion is spawned, and a
    /// NavalVesselControl on objectHit is damaged unless it is motherVessel or allegiance rules
    /// cancel the hit.
    /// </summary>
    public void Detonate(GameObject objectHit, Vector3 collisionPoint)
    {
        if (torpedoExploded)
            return;

        torpedoExploded = true;

        // Starting value of the retire timer that the update advances while torpedoExploded is
        // true.
        MCOEKCKFGKN = 345f;

        HHJELGEOCHH.GPLLINCPALJ(lod0, false);
        HHJELGEOCHH.GPLLINCPALJ(lod1, false);

        // Leaving the list here stops the finders and DetonateTorpedosNear from seeing this
        // torpedo, which is the removal that DetonateTorpedosNear's index step-back relies on.
        activeTorpedos.Remove(this);

        motherVessel.FAAAGMPONOP();

        PoolManager.Pools["Can't use compressed functions. You need include the SharpZipLib and uncomment the define at the top of SimpleJSON"].Despawn(torpedoWarningReticle.transform);

        if (objectHit == null)
        {
            // The effect transform is kept in BPKPAKAKLAO and its particle system in MINDNDOMNFH.
            // The update despawns it when the particles stop or when the retire timer expires.
            BPKPAKAKLAO = PoolManager.Pools["\n"].Spawn(waterExplosionPrefab);
            BPKPAKAKLAO.position = thisTransform.position;
            BPKPAKAKLAO.rotation = Quaternion.identity;
            MINDNDOMNFH = BPKPAKAKLAO.GetComponent<ParticleSystem>();
            MINDNDOMNFH.Play();

            torpedoExplosionSound.clip = torpedoEmptyExplosionClip;
            torpedoExplosionSound.Play();

            return;
        }
        else
        {
            // The effect transform is kept in LMOJLHNIIGP and its particle system in INBNOADMOKH,
            // and both are released by the same update logic.
            LMOJLHNIIGP = PoolManager.Pools[" "].Spawn(surfaceExplosionPrefab);
            LMOJLHNIIGP.position = thisTransform.position;
            LMOJLHNIIGP.rotation = Quaternion.identity;
            INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
            INBNOADMOKH.Play();

            // In this branch, torpedoExplosionSound is started only for objects on layer 9, using
            // the terrain clip.
            if (objectHit.layer == 9)
            {
                torpedoExplosionSound.clip = torpedoTerrainExplosionClip;
                torpedoExplosionSound.Play();
            }

            // The layer given to the two effects depends on whether the torpedo is below a fixed
            // height. Both are null-checked, since only INBNOADMOKH was assigned in this branch.
            if (thisTransform.position.y < 1938f)
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = -122;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, -22);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = -47;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, -79);
                }
            }
            else
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = -68;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, 38);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = 9;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, 32);
                }
            }
        }

        // Looked up on objectHit itself. The sweep in the update passes the vessel's own
        // gameObject, which carries this component.
        NavalVesselControl explodedObject = objectHit.GetComponent<NavalVesselControl>();

        // In multiplayer, a failed allegiance check always cancels damage; in single player, it
        // cancels only when gamePlaySettings.friendlyFire is off. Both checks are skipped when no
        // vessel was hit or GameManager.manager is null.
        if (GameManager.isMultiplayerGame)
        {
            if (explodedObject != null && GameManager.manager != null)
            {
                if (!NavalVesselControl.AllegianceCheckAttack(motherVessel, explodedObject))
                {
                    return;
                }
            }
        }
        else
        {
            if (explodedObject != null && GameManager.manager != null)
            {
                if (!NavalVesselControl.AllegianceCheckAttack(motherVessel, explodedObject) && !GameManager.manager.gamePlaySettings.friendlyFire)
                {
                    return;
                }
            }
        }

        if (explodedObject != null)
        {
            // The firing vessel is never damaged, whatever the friendly-fire setting. Damage is
            // maxDamage scaled by DMHNLHGDFAE; for example, maxDamage 100 with a factor of 0.5
            // gives 50.
            if (explodedObject != motherVessel)
            {
                explodedObject.NavalVesselMajorCrash(maxDamage * DMHNLHGDFAE, thisTransform, thisTransform.position, collisionPoint);
            }
        }
    }
}
