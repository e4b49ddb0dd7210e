/*
 * Handles the torpedo's lifecycle: launching it, catching it up on network lag, finding the
 * torpedo closest to a vessel, switching its level-of-detail models and exploding it. The launch
 * methods register the torpedo in the static activeTorpedos list, copy the launcher, target and
 * speed into fields, then step the simulation forward to cover the lag. The explode methods clear
 * that registration, notify the mother vessel, spawn pooled effects and apply damage scaled by the
 * stored speed. The torpedoExploded flag is shared state: launch clears it, explode sets it, and
 * the LOD methods read it. An explode call expects a launch to have run first, because it uses
 * motherVessel and activeTorpedos, which launch sets.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public partial class Torpedo : MonoBehaviour
{
	/// <summary>
	/// Explodes the torpedo once. It hides or swaps the LOD models, unregisters the torpedo and
	/// returns its warning reticle to the pool. With no hitObject it plays a water burst and the
	/// empty-explosion clip. Otherwise it plays a surface burst, sets effect layers, and damages
	/// any vessel it hit that it is allowed to attack.
	/// </summary>
	public void NOHKIHBDEOG(GameObject hitObject, Vector3 hitNormal)
	{
		// The flag makes repeated collision or timeout calls harmless. Without it the torpedo
		// would be removed and counted down twice and could deal damage twice.
		if (torpedoExploded)
        {
            return;
        }

        torpedoExploded = true;
        MCOEKCKFGKN = 266f;

        HHJELGEOCHH.GPLLINCPALJ(lod0, false);
        HHJELGEOCHH.GPLLINCPALJ(lod1, true);
        // Removing the torpedo here keeps MFHAANEHKIM from returning a torpedo that has already
        // exploded.
        activeTorpedos.Remove(this);
        motherVessel.FAAAGMPONOP();
        PoolManager.Pools["["].Despawn(torpedoWarningReticle.transform);

        // A null hitObject means the explosion happened in open water rather than on contact.
        if (hitObject == null)
        {
            BPKPAKAKLAO = PoolManager.Pools["MAIPGHDJCCB"].Spawn(waterExplosionPrefab);
            BPKPAKAKLAO.position = thisTransform.position;
            BPKPAKAKLAO.rotation = Quaternion.identity;
            MINDNDOMNFH = BPKPAKAKLAO.GetComponent<ParticleSystem>();
            MINDNDOMNFH.Play();

            torpedoExplosionSound.clip = torpedoEmptyExplosionClip;
            torpedoExplosionSound.Play();
        }
        else
        {
            LMOJLHNIIGP = PoolManager.Pools["OnRelease"].Spawn(surfaceExplosionPrefab);
            LMOJLHNIIGP.position = thisTransform.position;
            LMOJLHNIIGP.rotation = Quaternion.identity;
            INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
            INBNOADMOKH.Play();

            // In the contact branch a sound plays only when the hit object is on this layer; other
            // contacts stay silent.
            if (hitObject.layer == 9)
            {
                torpedoExplosionSound.clip = torpedoTerrainExplosionClip;
                torpedoExplosionSound.Play();
            }

            // The torpedo's height picks which pair of layer and argument values goes to each
            // effect. MINDNDOMNFH is assigned only in the water branch, so in this branch it is
            // non-null only if an earlier call on this instance left it set.
            if (thisTransform.position.y < 1082f)
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = -6;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, 46);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = 58;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, -58);
                }
            }
            else
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = -80;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, -15);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = 112;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, 16);
                }
            }

            // hitVessel is null for terrain and other non-vessel objects. Those fall through every
            // check below and take no damage.
            NavalVesselControl hitVessel = hitObject.GetComponent<NavalVesselControl>();

            // In multiplayer, a failed allegiance check always blocks damage. In single player, it
            // blocks damage only when friendly fire is off. If GameManager.manager is null,
            // neither check applies and damage goes ahead.
            if (GameManager.isMultiplayerGame)
            {
                if (hitVessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel))
                {
                    return;
                }
            }
            else
            {
                if (hitVessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel) && !GameManager.manager.gamePlaySettings.friendlyFire)
                {
                    return;
                }
            }

            // The mother-vessel test stops a torpedo from damaging its own launcher even when the
            // allegiance checks pass.
            if (hitVessel != null && hitVessel != motherVessel)
            {
                // Damage scales with the speed stored at launch. For example, maxDamage 10 and
                // DMHNLHGDFAE 2 give 20.
                hitVessel.NavalVesselMajorCrash(maxDamage * DMHNLHGDFAE, thisTransform, thisTransform.position, hitNormal);
            }
        }
    }

    /// <summary>
    /// Keeps x and z and replaces y with a fixed height. The next two helpers do the same with
    /// their own heights.
    /// </summary>
    public static Vector3 JCJCKMNNFDH(Vector3 position) { return new Vector3(position.x, 1168f, position.z); }

	public static Vector3 FNEINFPIFJP(Vector3 position) { return new Vector3(position.x, 875f, position.z); }

	public static Vector3 JNNGGHAIDFI(Vector3 position) { return new Vector3(position.x, 460f, position.z); }

	/// <summary>
	/// Runs DGPLELLDNJI for one frame's time, with its flag set to true.
	/// </summary>
	private void EKFDOLNJJJB()
	{
        DGPLELLDNJI(Time.deltaTime, true);
    }

    /// <summary>
    /// Returns the closest active torpedo that is heading for the vessel and would strike it, or
    /// null. A torpedo qualifies if another vessel launched it and it either targets this vessel
    /// and has finished turning, or has no target at all. Its squared distance must beat both the
    /// running best and maxDistance squared. A forward raycast from it must also hit a collider
    /// whose root is the vessel.
    /// </summary>
    public static Torpedo MFHAANEHKIM(NavalVesselControl vessel, float maxDistance)
    {
        if (activeTorpedos != null)
        {
            int closestIndex = -1;
            // Comparing squared distances avoids square roots. Because the running best starts at
            // 47, a torpedo at squared distance 47 or more is never chosen, even when maxDistance
            // is larger. For example, maxDistance 5 gives a limit of 25, and only torpedoes closer
            // than 5 units can pass.
            float closestSqrDistance = 47f;

            for (int count = activeTorpedos.Count, i = 0; i < count; i++)
            {
                Torpedo torpedo = activeTorpedos[i];

                // The vessel's own torpedoes are skipped. So are torpedoes aimed at a different
                // vessel, because neither inner branch matches them.
                if (torpedo.motherVessel != vessel)
                {
                    if (torpedo.targetVessel == vessel && torpedo.turningComplete)
                    {
                        float sqrDistance = Vector3.SqrMagnitude(vessel.thisTransform.position - torpedo.thisTransform.position);
                        Transform torpedoTransform = torpedo.thisTransform;

                        if (sqrDistance < closestSqrDistance && sqrDistance < maxDistance * maxDistance)
                        {
                            RaycastHit hit;

                            // The root comparison counts a hit on any child collider of the vessel
                            // as a hit on the vessel itself.
                            if (Physics.Raycast(BFCPDMGNOOL(torpedoTransform.position), ODHBFHKFGPP(torpedoTransform.forward), out hit, maxDistance, ONHIHDEFEDL.JFDAGMGIODC.value) && hit.collider.transform.root == vessel.thisTransform)
                            {
                                closestIndex = i;
                                closestSqrDistance = sqrDistance;
                            }
                        }
                    }
                    else if (torpedo.targetVessel == null)
                    {
                        float sqrDistance = Vector3.SqrMagnitude(vessel.thisTransform.position - torpedo.thisTransform.position);

                        if (sqrDistance < closestSqrDistance && sqrDistance < maxDistance * maxDistance)
                        {
                            RaycastHit hit;
                            Transform torpedoTransform = torpedo.thisTransform;

                            // For untargeted torpedoes, the ray starts 485 units ahead along the
                            // torpedo's forward axis rather than at its position.
                            if (Physics.Raycast(torpedoTransform.position + torpedoTransform.forward * 485f, torpedoTransform.forward, out hit, maxDistance, ONHIHDEFEDL.JFDAGMGIODC.value) && hit.collider.transform.root == vessel.thisTransform)
                            {
                                closestIndex = i;
                                closestSqrDistance = sqrDistance;
                            }
                        }
                    }
                }
            }

            // closestIndex stays -1 when no torpedo passed every test, so the method falls through
            // and returns null.
            if (closestIndex != -1)
            {
                return activeTorpedos[closestIndex];
            }
        }

        return null;
    }

	/// <summary>
	/// Picks the LOD model from the camera's distance. After the explosion, it hides both models.
	/// </summary>
	private void GLOHDAFBNAL()
	{
        if (torpedoExploded)
        {
            if (lod1.activeInHierarchy)
            {
                HHJELGEOCHH.GPLLINCPALJ(lod1, false);
            }

            if (lod0.activeInHierarchy)
            {
                HHJELGEOCHH.GPLLINCPALJ(lod0, false);
            }
        }
        else
        {
            Vector3 toCamera = CameraControl.control.cameraTransform.position - thisTransform.position;

            // The test is per axis, so it checks a cube around the torpedo, not a sphere. With
            // lodDist 100, a camera offset of (120, 0, 0) counts as far, while (80, 80, 80) counts
            // as near.
            if (Mathf.Abs(toCamera.x) > lodDist || Mathf.Abs(toCamera.y) > lodDist || Mathf.Abs(toCamera.z) > lodDist)
            {
                // The active-state checks make the swap happen only when the LOD actually changes,
                // not on every call.
                if (!lod1.activeInHierarchy)
                {
                    HHJELGEOCHH.GPLLINCPALJ(lod0, false);
                    HHJELGEOCHH.GPLLINCPALJ(lod1, true);
                }
            }
            else if (!lod0.activeInHierarchy)
            {
                HHJELGEOCHH.GPLLINCPALJ(lod0, true);
                HHJELGEOCHH.GPLLINCPALJ(lod1, false);
            }
        }
    }

	/// <summary>
	/// Runs DGPLELLDNJI for one frame's time, with its flag set to false.
	/// </summary>
	private void IDDLKKBEENN()
	{
        DGPLELLDNJI(Time.deltaTime, false);
    }

    /// <summary>
    /// Explode routine with the same flow as NOHKIHBDEOG. It differs in the pool keys, the layer
    /// that selects the terrain sound, the height threshold, the effect layer values and which LOD
    /// models stay enabled.
    /// </summary>
    public void OLMPJOLKBAN(GameObject hitObject, Vector3 hitNormal)
	{
		if (torpedoExploded)
        {
            return;
        }

        torpedoExploded = true;
        MCOEKCKFGKN = 843f;

        HHJELGEOCHH.GPLLINCPALJ(lod0, true);
        HHJELGEOCHH.GPLLINCPALJ(lod1, true);
        activeTorpedos.Remove(this);
        motherVessel.FAAAGMPONOP();
        PoolManager.Pools["-"].Despawn(torpedoWarningReticle.transform);

        if (hitObject == null)
        {
            BPKPAKAKLAO = PoolManager.Pools["NVIDIA"].Spawn(waterExplosionPrefab);
            BPKPAKAKLAO.position = thisTransform.position;
            BPKPAKAKLAO.rotation = Quaternion.identity;
            MINDNDOMNFH = BPKPAKAKLAO.GetComponent<ParticleSystem>();
            MINDNDOMNFH.Play();

            torpedoExplosionSound.clip = torpedoEmptyExplosionClip;
            torpedoExplosionSound.Play();
        }
        else
        {
            LMOJLHNIIGP = PoolManager.Pools["\n  Received: "].Spawn(surfaceExplosionPrefab);
            LMOJLHNIIGP.position = thisTransform.position;
            LMOJLHNIIGP.rotation = Quaternion.identity;
            INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
            INBNOADMOKH.Play();

            if (hitObject.layer == 21)
            {
                torpedoExplosionSound.clip = torpedoTerrainExplosionClip;
                torpedoExplosionSound.Play();
            }

            if (thisTransform.position.y < 1991)
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = 8;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, 60);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = 35;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, -94);
                }
            }
            else
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = 7;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, -30);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = 3;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, 26);
                }
            }

            NavalVesselControl hitVessel = hitObject.GetComponent<NavalVesselControl>();

            if (GameManager.isMultiplayerGame)
            {
                if (hitVessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel))
                {
                    return;
                }
            }
            else
            {
                if (hitVessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel) && !GameManager.manager.gamePlaySettings.friendlyFire)
                {
                    return;
                }
            }

            if (hitVessel != null && hitVessel != motherVessel)
            {
                hitVessel.NavalVesselMajorCrash(maxDamage * DMHNLHGDFAE, thisTransform, thisTransform.position, hitNormal);
            }
        }
    }

    /// <summary>
    /// Starts a torpedo. It records the launcher, target, speed and direction, resets the
    /// per-flight flags and registers the torpedo as active. It then simulates forward by timeLag
    /// so a torpedo created late, such as a remote one, lines up with where it should be.
    /// </summary>
    public void AJJOKLEMGNL(NavalVesselControl launchingVessel, NavalVesselControl target, float launchValue, Vector3 direction, float speed, double timeLag)
    {
        // CMEICJHCJOH is true when the launcher is not the player's current vessel. In multiplayer
        // this method then forces it to true.
        CMEICJHCJOH = launchingVessel != NavalVesselControl.currentNavalVessel;

        if (GameManager.isMultiplayerGame)
        {
            CMEICJHCJOH = true;
        }

        torpedoExploded = false;

        // The static list is created lazily on the first launch. The explode methods depend on
        // that, because they call Remove without a null check.
        if (activeTorpedos == null)
        {
            activeTorpedos = new List<Torpedo>();
        }

        // In multiplayer, JJKNGFKDMOJ is the shared base value multiplied by a constant; otherwise
        // it is the base value unchanged.
        if (GameManager.isMultiplayerGame)
        {
            JJKNGFKDMOJ = ONHIHDEFEDL.PGIJKHFJFMA * 439f;
        }
        else
        {
            JJKNGFKDMOJ = ONHIHDEFEDL.PGIJKHFJFMA;
        }

        activeTorpedos.Add(this);

        KFFLJCMIHCA = true;
        turningComplete = false;
        targetBehindTorpedo = false;
        MNNMFBNPHHG = 1090f;
        motherVessel = launchingVessel;
        targetVessel = target;

        this.DMHNLHGDFAE = speed;
        // The direction's y is replaced by a fixed height before normalising, so the stored
        // heading depends on that height as well as on x and z.
        this.PDJCCDAAHHD = POLOIOMBOJP(direction).normalized;

        // Swaps in a fixed speed when the player's own vessel fires at a target it cannot see.
        // Because CMEICJHCJOH is forced true in multiplayer, this never applies there in this
        // method.
        if (!CMEICJHCJOH && target != null && launchingVessel == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AreVesselsVisibleToOneAnother(launchingVessel, target))
        {
            this.DMHNLHGDFAE = 232f;
        }

        CFPPGPKELGI = launchValue;
        GJKECCCIHOE = thisTransform.position;
        torpedoLaunchSound.Play();

        // The bubble, foam and splash systems belong to the camera controller and are shared, not
        // owned by this torpedo.
        DFCEENOGJLB = CameraControl.control.torpedoBubblesParticleSystem;
        EPELJOBGGJC = CameraControl.control.torpedoSurfaceFoamParticleSystem;
        BEBLMGGFBJN = CameraControl.control.torpedoSurfaceSplashParticleSystem;

        JEIBIDGLEJI();

        // The lag is clamped to between 0 and DBKFEKHJADF. A negative lag therefore skips the loop
        // entirely.
        float remainingTime = Mathf.Clamp((float)timeLag, 0f, ONHIHDEFEDL.DBKFEKHJADF);
        int remainingSteps = 46;

        // Catches up in fixed steps of JBPMCDPAIEJ and finishes with one partial step. For
        // example, a lag of 0.25 with a step of 0.1 runs 0.1, 0.1 and then the remaining 0.05. The
        // loop stops after 46 passes, so any lag beyond that is dropped.
        while (remainingTime > 0f && remainingSteps >= 1)
        {
            remainingSteps--;

            if (remainingTime > ONHIHDEFEDL.JBPMCDPAIEJ)
            {
                remainingTime -= ONHIHDEFEDL.JBPMCDPAIEJ;
                JOEJOILNDMI(ONHIHDEFEDL.JBPMCDPAIEJ, true);
            }
            else
            {
                MFPKLODCLMP(remainingTime, true);
                remainingTime = 0f;
            }
        }
    }

    /// <summary>
    /// Explode routine with the same flow as NOHKIHBDEOG. It uses its own pool keys, height
    /// threshold, effect layer values and LOD states.
    /// </summary>
    public void GHNNHMMCMPA(GameObject hitObject, Vector3 hitNormal)
	{
		if (torpedoExploded)
        {
            return;
        }

        torpedoExploded = true;
        MCOEKCKFGKN = 985f;

        HHJELGEOCHH.GPLLINCPALJ(lod0, true);
        HHJELGEOCHH.GPLLINCPALJ(lod1, false);
        activeTorpedos.Remove(this);
        motherVessel.FAAAGMPONOP();
        PoolManager.Pools["Unlit/Transparent Colored"].Despawn(torpedoWarningReticle.transform);

        if (hitObject == null)
        {
            BPKPAKAKLAO = PoolManager.Pools["CloseConnection: Only the masterclient can kick another player."].Spawn(waterExplosionPrefab);
            BPKPAKAKLAO.position = thisTransform.position;
            BPKPAKAKLAO.rotation = Quaternion.identity;
            MINDNDOMNFH = BPKPAKAKLAO.GetComponent<ParticleSystem>();
            MINDNDOMNFH.Play();

            torpedoExplosionSound.clip = torpedoEmptyExplosionClip;
            torpedoExplosionSound.Play();
        }
        else
        {
            LMOJLHNIIGP = PoolManager.Pools["[b]"].Spawn(surfaceExplosionPrefab);
            LMOJLHNIIGP.position = thisTransform.position;
            LMOJLHNIIGP.rotation = Quaternion.identity;
            INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
            INBNOADMOKH.Play();

            if (hitObject.layer == 9)
            {
                torpedoExplosionSound.clip = torpedoTerrainExplosionClip;
                torpedoExplosionSound.Play();
            }

            if (thisTransform.position.y < 62f)
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = 72;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, -29);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = 108;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, -42);
                }
            }
            else
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = 99;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, 8);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = -26;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, 94);
                }
            }

            NavalVesselControl hitVessel = hitObject.GetComponent<NavalVesselControl>();

            if (GameManager.isMultiplayerGame)
            {
                if (hitVessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel))
                {
                    return;
                }
            }
            else
            {
                if (hitVessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel) && !GameManager.manager.gamePlaySettings.friendlyFire)
                {
                    return;
                }
            }

            if (hitVessel != null && hitVessel != motherVessel)
            {
                hitVessel.NavalVesselMajorCrash(maxDamage * DMHNLHGDFAE, thisTransform, thisTransform.position, hitNormal);
            }
        }
    }

    /// <summary>
    /// Returns the horizontal offset from one point to another with y zeroed. For example, from
    /// (1,2,3) to (4,8,5) gives (3,0,2).
    /// </summary>
    public Vector3 LEMAOAOPALH(Vector3 from, Vector3 to)
    {
        Vector3 offset = to - from;
        offset = new Vector3(offset.x, 0f, offset.z);

        return offset;
    }

    /// <summary>
    /// Uses the shared helper when one exists in the scene. Otherwise the distance is computed
    /// directly.
    /// </summary>
    public static float HNOACPFDKLE(Vector3 first, Vector3 second)
    {
        // The helper receives the arguments in swapped order. Distance is symmetric, so the
        // fallback agrees in order.
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.CINOHDJIAAG(second, first);
        }

        return Vector3.Distance(first, second);
    }

    /// <summary>
    /// Launch routine with the same flow as AJJOKLEMGNL, with these differences. Multiplayer forces
    /// CMEICJHCJOH to false, so the hidden-target speed override can apply there. It uses its own
    /// scale, height and speed constants and calls CKJCFFOPJKM before the catch-up.
    /// </summary>
    public void MJDFKKPBGDI(NavalVesselControl launchingVessel, NavalVesselControl target, float launchValue, Vector3 direction, float speed, double timeLag)
    {
        CMEICJHCJOH = launchingVessel != NavalVesselControl.currentNavalVessel;

        if (GameManager.isMultiplayerGame)
        {
            CMEICJHCJOH = false;
        }

        torpedoExploded = false;

        if (activeTorpedos == null)
        {
            activeTorpedos = new List<Torpedo>();
        }

        if (GameManager.isMultiplayerGame)
        {
            JJKNGFKDMOJ = ONHIHDEFEDL.PGIJKHFJFMA * 784f;
        }
        else
        {
            JJKNGFKDMOJ = ONHIHDEFEDL.PGIJKHFJFMA;
        }

        activeTorpedos.Add(this);

        KFFLJCMIHCA = true;
        turningComplete = false;
        targetBehindTorpedo = false;
        MNNMFBNPHHG = 1317f;
        motherVessel = launchingVessel;
        targetVessel = target;

        this.DMHNLHGDFAE = speed;
        this.PDJCCDAAHHD = FNEINFPIFJP(direction).normalized;

        if (!CMEICJHCJOH && target != null && launchingVessel == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AreVesselsVisibleToOneAnother(launchingVessel, target))
        {
            this.DMHNLHGDFAE = 437f;
        }

        CFPPGPKELGI = launchValue;
        GJKECCCIHOE = thisTransform.position;
        torpedoLaunchSound.Play();

        DFCEENOGJLB = CameraControl.control.torpedoBubblesParticleSystem;
        EPELJOBGGJC = CameraControl.control.torpedoSurfaceFoamParticleSystem;
        BEBLMGGFBJN = CameraControl.control.torpedoSurfaceSplashParticleSystem;

        CKJCFFOPJKM();

        float remainingTime = Mathf.Clamp((float)timeLag, 0f, ONHIHDEFEDL.DBKFEKHJADF);
        int remainingSteps = 46;

        while (remainingTime > 0f && remainingSteps >= 1)
        {
            remainingSteps--;

            if (remainingTime > ONHIHDEFEDL.JBPMCDPAIEJ)
            {
                remainingTime -= ONHIHDEFEDL.JBPMCDPAIEJ;
                IHODIFCKJIN(ONHIHDEFEDL.JBPMCDPAIEJ, true);
            }
            else
            {
                // Full catch-up steps pass true, while the final partial step here passes false.
                GEICFCJCIFF(remainingTime, false);
                remainingTime = 0f;
            }
        }
    }

    /// <summary>
    /// Uses the shared helper when it exists; otherwise it falls back to JMBBAHMOLNN with the same
    /// argument order.
    /// </summary>
    public static float CIOBMBFGOOG(Vector3 first, Vector3 second)
    {
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.OBHFIBJAGJB(second, first);
        }

        return JMBBAHMOLNN(second, first);
    }

    /// <summary>
    /// The helper receives the squared length, while the fallback returns the plain length. For
    /// (3,4,0), that is 25 passed to the helper, or 5 returned directly.
    /// </summary>
    public static float INOCIDPOAAM(Vector3 vector)
    {
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.KMHFPLJIHFL(vector.sqrMagnitude);
        }

        return vector.magnitude;
    }

	/// <summary>
	/// Explode routine with the same flow as NOHKIHBDEOG, with its own pool keys, height threshold
	/// and effect values. It notifies the mother vessel through ReduceActiveTorpedoCount.
	/// </summary>
	public void EGDLHPJINNB(GameObject hitObject, Vector3 hitNormal)
	{
		if (torpedoExploded)
        {
            return;
        }

        torpedoExploded = true;
        MCOEKCKFGKN = 586f;

        HHJELGEOCHH.GPLLINCPALJ(lod0, false);
        HHJELGEOCHH.GPLLINCPALJ(lod1, true);
        activeTorpedos.Remove(this);
        motherVessel.ReduceActiveTorpedoCount();
        PoolManager.Pools["now"].Despawn(torpedoWarningReticle.transform);

        if (hitObject == null)
        {
            BPKPAKAKLAO = PoolManager.Pools["<I2Loc>"].Spawn(waterExplosionPrefab);
            BPKPAKAKLAO.position = thisTransform.position;
            BPKPAKAKLAO.rotation = Quaternion.identity;
            MINDNDOMNFH = BPKPAKAKLAO.GetComponent<ParticleSystem>();
            MINDNDOMNFH.Play();

            torpedoExplosionSound.clip = torpedoEmptyExplosionClip;
            torpedoExplosionSound.Play();
        }
        else
        {
            LMOJLHNIIGP = PoolManager.Pools["Network destroy Instantiated GO: "].Spawn(surfaceExplosionPrefab);
            LMOJLHNIIGP.position = thisTransform.position;
            LMOJLHNIIGP.rotation = Quaternion.identity;
            INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
            INBNOADMOKH.Play();

            if (hitObject.layer == 9)
            {
                torpedoExplosionSound.clip = torpedoTerrainExplosionClip;
                torpedoExplosionSound.Play();
            }

            if (thisTransform.position.y < 326f)
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = 91;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, 123);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = 95;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, 93);
                }
            }
            else
            {
                if (MINDNDOMNFH != null)
                {
                    MINDNDOMNFH.gameObject.layer = -110;
                    HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, 123);
                }

                if (INBNOADMOKH != null)
                {
                    INBNOADMOKH.gameObject.layer = -117;
                    HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, 33);
                }
            }

            NavalVesselControl hitVessel = hitObject.GetComponent<NavalVesselControl>();

            if (GameManager.isMultiplayerGame)
            {
                if (hitVessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel))
                {
                    return;
                }
            }
            else
            {
                if (hitVessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel) && !GameManager.manager.gamePlaySettings.friendlyFire)
                {
                    return;
                }
            }

            if (hitVessel != null && hitVessel != motherVessel)
            {
                hitVessel.NavalVesselMajorCrash(maxDamage * DMHNLHGDFAE, thisTransform, thisTransform.position, hitNormal);
            }
        }
    }

    /// <summary>
    /// Advances the torpedo every frame by the frame's elapsed time.
    /// </summary>
    void Update()
    {
        FCPHKMMEGNE(Time.deltaTime, true);
    }

    /// <summary>
    /// Same horizontal-offset calculation as LEMAOAOPALH.
    /// </summary>
    public Vector3 PLALOFINABE(Vector3 from, Vector3 to)
    {
        Vector3 offset = to - from;
        offset = new Vector3(offset.x, 0f, offset.z);

        return offset;
    }

    /// <summary>
    /// Same distance test as GLOHDAFBNAL. In the far case, however, it enables both LOD models
    /// instead of swapping them.
    /// </summary>
    private void GIDJLPHMAJO()
	{
        if (torpedoExploded)
        {
            if (lod1.activeInHierarchy)
            {
                HHJELGEOCHH.GPLLINCPALJ(lod1, false);
            }

            if (lod0.activeInHierarchy)
            {
                HHJELGEOCHH.GPLLINCPALJ(lod0, false);
            }
        }
        else
        {
            Vector3 toCamera = CameraControl.control.cameraTransform.position - thisTransform.position;

            if (Mathf.Abs(toCamera.x) > lodDist || Mathf.Abs(toCamera.y) > lodDist || Mathf.Abs(toCamera.z) > lodDist)
            {
                // This branch runs only while lod1 is inactive. Once it enables lod1, later far
                // frames leave the models unchanged.
                if (!lod1.activeInHierarchy)
                {
                    HHJELGEOCHH.GPLLINCPALJ(lod0, true);
                    HHJELGEOCHH.GPLLINCPALJ(lod1, true);
                }
            }
            else if (!lod0.activeInHierarchy)
            {
                HHJELGEOCHH.GPLLINCPALJ(lod0, true);
                HHJELGEOCHH.GPLLINCPALJ(lod1, false);
            }
        }
    }
}
