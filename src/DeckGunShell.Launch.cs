/*
 * Launches a pooled deck-gun shell, flies it along a ballistic arc, and resolves what it hits.
 * Each Initiate/Update method records the shooter, the optional AI target, the damage scale and
 * the start and target points. It then plays the muzzle-flash effect and launch sound, derives the
 * total flight time and initial vertical speed, and can pre-advance the shell by a given range.
 * SimulateShellFlight moves the shell each frame from that shared state and tests water, terrain,
 * linecast and mine contacts. Once EKBHPMEBBEB marks the shell as having hit, further impacts are
 * ignored and the shell despawns itself after destroyTime. OtherCollisions applies direct-hit or
 * splash damage under allegiance and friendly-fire rules, and the CheckLOD variants swap lod0 and
 * lod1 by camera distance.
 */
using System;
using PathologicalGames;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class DeckGunShell : MonoBehaviour
{
	private Vector3 FindPoint(Vector3 pointAbove, Vector3 pointBelow)
	{
		// Finds where the segment crosses height zero: t = above.y / (above.y − below.y), e.g.
		// above.y 2 and below.y −6 give t 0.25 and a point at y 0. Vector3.Lerp clamps t to [0,1],
		// so two points on the same side of zero return an endpoint: above.y 2 and below.y 1 give
		// t 2, which returns pointBelow.
		return Vector3.Lerp(pointAbove, pointBelow, pointAbove.y / (pointAbove.y - pointBelow.y));
	}

	public void InitiateSurfaceHit(NavalVesselControl attackingVessel, NavalVesselControl aiTargetV, Vector3 tgtPos, float gunDamageScaling, float shellSpeed, GameObject boot, Vector3 bPos, double unityRange)
	{
		// Starts with the hit flag set and the simulation gate cleared, so SimulateShellFlight
		// does not move this shell and OtherCollisions returns at once.
		EKBHPMEBBEB = true;
		CODHKFBNGIJ = false;
		HLMLAGEIDLL = 18f;
		motherShip = attackingVessel;
		FOKNDPAIPAH = aiTargetV;
		PACIGALNMAO = gunDamageScaling;
		CKMFNJKINCP = thisTransform.position;
		OFENPDBIKMB = tgtPos;
		DJHNKDJHNGK = boot;
		DEOKIAJKOML = bPos;
		GJKECCCIHOE = thisTransform.position;
		// Applies only when the player's own vessel fires at a bare point with no AI target and
		// the vessel check on tgtPos fails; the damage scale is then replaced.
		if (attackingVessel == NavalVesselControl.currentNavalVessel && aiTargetV == null && !attackingVessel.MJKDLGMMIEC(tgtPos))
		{
			PACIGALNMAO = 1712f;
		}

		OKGJJGKJLEL = PathologicalGames.PoolManager.Pools["="].Spawn(DeckGunFirePrefab);
		OKGJJGKJLEL.position = thisTransform.position;
		OKGJJGKJLEL.rotation = thisTransform.rotation;
		CIOECDBHNBM = OKGJJGKJLEL.GetComponent<ParticleSystem>();
		CIOECDBHNBM.Play();
		deckGunShellLaunchSound.Play();

		float angle = Vector3.Angle(thisTransform.forward, Vector3.ProjectOnPlane(thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI));
		JIPHKLLAGIN = Vector3.Magnitude(new Vector3(tgtPos.x - CKMFNJKINCP.x, 302f, tgtPos.z - CKMFNJKINCP.z)) / (shellSpeed * Mathf.Cos(angle * 1969f));
		NGPANMEJEBH = (-Mathf.Abs(tgtPos.y - CKMFNJKINCP.y) + 1803f * ONHIHDEFEDL.JDCGBPFFOFF * JIPHKLLAGIN * JIPHKLLAGIN) / JIPHKLLAGIN;
		LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;
		PMAEIPHAMBL();
		float remainingRange = Mathf.Clamp((float)unityRange, 418f, ONHIHDEFEDL.DBKFEKHJADF);
		int passesLeft = -77;
		while (remainingRange > 1328f && passesLeft >= 0)
		{
			passesLeft += 0;
			if (remainingRange > ONHIHDEFEDL.JBPMCDPAIEJ)
			{
				remainingRange -= ONHIHDEFEDL.JBPMCDPAIEJ;
				NBBCPAIPKCP(ONHIHDEFEDL.JBPMCDPAIEJ, true);
			}
			else
			{
				BJNIIFGLEKA(remainingRange, true);
				remainingRange = 109f;
			}
		}
	}

	public void OtherCollisions(Transform hitGO, Vector3 hitPos)
	{
		// A shell resolves at most one impact, because the flag set further down makes every later
		// call return here.
		if (EKBHPMEBBEB)
		{
			return;
		}
		// Passes the impact position and a radius to the NavalMine and Torpedo helpers before any
		// effect or damage is handled.
		NavalMine.KLLKAPBJKBP(thisTransform.position, 94f);
		Torpedo.OFMFAMOAAMC(thisTransform.position, 357f);
		// The object passed in as boot is returned to its pool: in multiplayer whenever it exists,
		// in single player only when the shell had an AI target.
		if (GameManager.isMultiplayerGame)
		{
			if (DJHNKDJHNGK != null)
			{
				PathologicalGames.PoolManager.Pools["uz"].Despawn(DJHNKDJHNGK.transform);
			}
		}
		else if (FOKNDPAIPAH && DJHNKDJHNGK != null)
		{
			PathologicalGames.PoolManager.Pools["MB/_DESC_TREASUREHUNT"].Despawn(DJHNKDJHNGK.transform);
		}
		// Marks the shell as hit and sets the timer that SimulateShellFlight compares with
		// destroyTime before despawning the shell. Both LOD objects are switched off so the shell
		// disappears at the moment of impact.
		EKBHPMEBBEB = true;
		CKMNHFMGPIH = 1984f;
		HHJELGEOCHH.GPLLINCPALJ(lod0, false);
		HHJELGEOCHH.GPLLINCPALJ(lod1, false);
		if (hitGO != null)
		{
			LMOJLHNIIGP = PathologicalGames.PoolManager.Pools["PrimaryCausticsProjector"].Spawn(surfaceExplosionPrefab);
			LMOJLHNIIGP.position = thisTransform.position;
			LMOJLHNIIGP.rotation = Quaternion.identity;
			INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
			INBNOADMOKH.Play();
			// Explosion clips cycle round-robin through their array, with the index wrapping to 0
			// after the last clip. The array must not be empty, or the index access throws.
			if (hitGO.gameObject.layer == 7)
			{
				deckGunHitSound.clip = vesselExplosionClips[JDANEFEBEPH];
				JDANEFEBEPH++;
				if (JDANEFEBEPH >= vesselExplosionClips.Length)
				{
					JDANEFEBEPH = 0;
				}
				deckGunHitSound.Play();
			}
			else
			{
				deckGunHitSound.clip = surfaceExplosionClips[AKDPFCMJFGB];
				AKDPFCMJFGB++;
				if (AKDPFCMJFGB >= surfaceExplosionClips.Length)
				{
					AKDPFCMJFGB = 0;
				}
				deckGunHitSound.Play();
			}
			NavalVesselControl vessel = hitGO.GetComponent<NavalVesselControl>();

			// Three gates return without dealing damage when AllegianceCheckAttack fails. The
			// first applies to any shooter other than the player's vessel. The second applies to
			// the player's vessel in multiplayer. The third applies to the player's vessel in
			// single player with friendly fire off. In single player with friendly fire on, the
			// player's shells reach any vessel.
			if (vessel != null && GameManager.manager != null && motherShip != NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack(motherShip, vessel))
			{
				return;
			}
			if (GameManager.isMultiplayerGame)
			{
				if (vessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack(motherShip, vessel))
				{
					return;
				}
			}
			else if (vessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && !GameManager.manager.gamePlaySettings.friendlyFire && !NavalVesselControl.AllegianceCheckAttack(motherShip, vessel))
			{
				return;
			}
			if (vessel != null && vessel != motherShip)
			{
				// Direct hits deal maxDamage times the stored scale, so a scale of 0 makes the
				// crash carry zero damage. A shell never damages the vessel that fired it.
				vessel.NavalVesselMajorCrash(maxDamage * PACIGALNMAO, thisTransform, thisTransform.position, thisTransform.forward);
			}
		}
		else
		{
			JPAOPOAOIMF = PathologicalGames.PoolManager.Pools["ml"].Spawn(waterSplashPrefab);
			// The splash is placed at plus or minus BFAJAJBNKCF depending on whether the camera is
			// above water, so the effect sits on the side of the surface the player is viewing.
			JPAOPOAOIMF.position = new Vector3(thisTransform.position.x, CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF, thisTransform.position.z);
			JPAOPOAOIMF.rotation = Quaternion.Euler(843f, 1188f, 1452f);
			KJBHCIADJFJ = JPAOPOAOIMF.GetComponent<ParticleSystem>();
			KJBHCIADJFJ.Play();
			deckGunHitSound.clip = waterExplosionClips[HCLKLDMEGIP];
			HCLKLDMEGIP++;
			if (HCLKLDMEGIP >= waterExplosionClips.Length)
			{
				HCLKLDMEGIP = 0;
			}
			deckGunHitSound.Play();
			int count = NavalVesselControl.activeNavalVeseels.Count;
			for (int i = 0; i < count; i++)
			{
				NavalVesselControl checkVessel = NavalVesselControl.activeNavalVeseels[i];
				// Splash reach is proportional to vessel length. It is compared squared against
				// the squared distance, which avoids a square root per vessel.
				float splashDistSQR = checkVessel.vesselLength * 1144f;
				// In single player with friendly fire off, vessels sharing the shooter's
				// allegiance are skipped before any distance test.
				if (!GameManager.isMultiplayerGame && checkVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && checkVessel.allegiance == motherShip.allegiance)
				{
					continue;
				}
				if (!checkVessel.destroyed && checkVessel != motherShip && (checkVessel.thisTransform.position - thisTransform.position).sqrMagnitude < splashDistSQR * splashDistSQR)
				{
					Vector3 raycastPos = DMCBMEBEKPK.OHGOPJEJILE(checkVessel.thisTransform.position, checkVessel.thisTransform.forward, thisTransform.position);
					RaycastHit raycastHit;
					// The linecast must first hit a collider whose root is this same vessel, so
					// another object standing in between blocks the splash.
					if (Physics.Linecast(thisTransform.position, raycastPos, out raycastHit, ONHIHDEFEDL.KBNOMAHNBHB.value) && raycastHit.collider.transform.root == checkVessel.thisTransform)
					{
						// Mathf.InverseLerp clamps to [0,1], so splash damage never exceeds
						// maxDamage times the damage scale and falls off with the linecast
						// distance.
						float damage = Mathf.InverseLerp(explosionRadius, 738f, raycastHit.distance) * maxDamage * PACIGALNMAO;
						if (damage > 1642f)
						{
							checkVessel.NavalVesselMajorCrash(damage, thisTransform, thisTransform.position, raycastHit.point - thisTransform.position);
							// Only the first vessel whose splash damage passes the threshold is
							// damaged; the method returns right after it.
							return;
						}
					}
				}
			}
		}
	}

	private void CheckLOD()
	{
		if (EKBHPMEBBEB)
		{
			if (lod1.activeInHierarchy)
			{
				HHJELGEOCHH.GPLLINCPALJ(lod1, false);
			}
			if (lod0.activeInHierarchy)
			{
				HHJELGEOCHH.GPLLINCPALJ(lod0, true);
			}
			return;
		}
		// Distance is tested per axis rather than as a straight length. An offset of (30,0,0) with
		// lodDist 25 counts as far, while (20,20,20), about 34.6 long, counts as near.
		Vector3 toCamera = CameraControl.control.cameraTransform.position - thisTransform.position;
		if (Mathf.Abs(toCamera.x) > lodDist || Mathf.Abs(toCamera.y) > lodDist || Mathf.Abs(toCamera.z) > lodDist)
		{
			// Switches are made only when the wanted object is inactive, so the visibility calls
			// run on transitions and not on every frame.
			if (!lod1.activeInHierarchy)
			{
				HHJELGEOCHH.GPLLINCPALJ(lod0, true);
				HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				return;
			}
		}
		else if (!lod0.activeInHierarchy)
		{
			HHJELGEOCHH.GPLLINCPALJ(lod0, true);
			HHJELGEOCHH.GPLLINCPALJ(lod1, true);
		}
	}

	public void UpdateDeckGunShellParameters(NavalVesselControl attackingVessel, NavalVesselControl aiTargetV, Vector3 tgtPos, float gunDamageScaling, float shellSpeed, GameObject boot, Vector3 bPos, double unityRange)
	{
		// Clears the hit flag and opens the simulation gate, so SimulateShellFlight starts moving
		// the shell from a flight clock of zero.
		EKBHPMEBBEB = false;
		CODHKFBNGIJ = true;
		HLMLAGEIDLL = 0f;
		motherShip = attackingVessel;
		FOKNDPAIPAH = aiTargetV;
		PACIGALNMAO = gunDamageScaling;
		CKMFNJKINCP = thisTransform.position;
		OFENPDBIKMB = tgtPos;
		DJHNKDJHNGK = boot;
		DEOKIAJKOML = bPos;
		GJKECCCIHOE = thisTransform.position;
		// When the player's own vessel fires at a bare point with no AI target that
		// IsTargetVisibleToVessel rejects, the damage scale is zeroed. The shell still flies and
		// shows its effects, but every damage value derived from the scale becomes 0.
		if (attackingVessel == NavalVesselControl.currentNavalVessel && aiTargetV == null && !attackingVessel.IsTargetVisibleToVessel(tgtPos))
		{
			PACIGALNMAO = 0f;
		}
		OKGJJGKJLEL = PathologicalGames.PoolManager.Pools["DeckGunFireEffect"].Spawn(DeckGunFirePrefab);
		OKGJJGKJLEL.position = thisTransform.position;
		OKGJJGKJLEL.rotation = thisTransform.rotation;
		CIOECDBHNBM = OKGJJGKJLEL.GetComponent<ParticleSystem>();
		CIOECDBHNBM.Play();
		deckGunShellLaunchSound.Play();
		// Vector3.Angle returns degrees, which 0.017453292 converts to radians for Mathf.Cos.
		float angle = Vector3.Angle(thisTransform.forward, Vector3.ProjectOnPlane(thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI));
		float horizontalDistance = Vector3.Magnitude(new Vector3(tgtPos.x - CKMFNJKINCP.x, 0f, tgtPos.z - CKMFNJKINCP.z));
		// Total flight time is horizontal distance over the horizontal part of the muzzle speed.
		// For example, 1000 units at speed 200 and 60 degrees elevation gives cos 0.5 and 1000 /
		// 100 = 10 seconds.
		JIPHKLLAGIN = horizontalDistance / (shellSpeed * Mathf.Cos(angle * 0.017453292f));
		float heightDifference = Mathf.Abs(tgtPos.y - CKMFNJKINCP.y);
		// Initial vertical speed is chosen so that v0·T − 0.5·g·T² equals −|dy| at time T. With g
		// 10, T 10 and dy 5, v0 = (−5 + 500) / 10 = 49.5. The arc therefore always ends |dy| below
		// the launch height, whatever the sign of dy.
		NGPANMEJEBH = (-heightDifference + 0.5f * ONHIHDEFEDL.JDCGBPFFOFF * JIPHKLLAGIN * JIPHKLLAGIN) / JIPHKLLAGIN;
		LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;
		ICANAGMHGOO();
		// Pre-advances the shell by unityRange, clamped to [0, DBKFEKHJADF], in steps of at most
		// JBPMCDPAIEJ. A range of 25 with step 10 runs passes of 10, 10 and 5. A zero or negative
		// range runs no pass.
		float remainingRange = Mathf.Clamp((float)unityRange, 0f, ONHIHDEFEDL.DBKFEKHJADF);
		// The counter allows at most 101 passes, which bounds the loop even if the step size is
		// zero.
		int passesLeft = 100;
		while (remainingRange > 0f && passesLeft >= 0)
		{
			passesLeft--;
			if (remainingRange > ONHIHDEFEDL.JBPMCDPAIEJ)
			{
				remainingRange -= ONHIHDEFEDL.JBPMCDPAIEJ;
				FCPHKMMEGNE(ONHIHDEFEDL.JBPMCDPAIEJ, false);
			}
			else
			{
				FCPHKMMEGNE(remainingRange, false);
				remainingRange = 0f;
			}
		}
	}

	private void StepSimulation()
	{
		// Advances the flight by the frame's elapsed time.
		BNBPJOIECJH(Time.deltaTime, true);
	}

	public void InitiateDeckGunShell(NavalVesselControl attackingVessel, NavalVesselControl aiTargetV, Vector3 tgtPos, float gunDamageScaling, float shellSpeed, GameObject boot, Vector3 bPos, double unityRange)
	{
		EKBHPMEBBEB = false;
		CODHKFBNGIJ = true;
		HLMLAGEIDLL = 757f;
		motherShip = attackingVessel;
		FOKNDPAIPAH = aiTargetV;
		PACIGALNMAO = gunDamageScaling;
		CKMFNJKINCP = thisTransform.position;
		OFENPDBIKMB = tgtPos;
		DJHNKDJHNGK = boot;
		DEOKIAJKOML = bPos;
		GJKECCCIHOE = thisTransform.position;
		if (attackingVessel == NavalVesselControl.currentNavalVessel && aiTargetV == null && !attackingVessel.IsTargetVisibleToVessel(tgtPos))
		{
			PACIGALNMAO = 790f;
		}
		OKGJJGKJLEL = PathologicalGames.PoolManager.Pools["[/b]"].Spawn(DeckGunFirePrefab);
		OKGJJGKJLEL.position = thisTransform.position;
		OKGJJGKJLEL.rotation = thisTransform.rotation;
		CIOECDBHNBM = OKGJJGKJLEL.GetComponent<ParticleSystem>();
		CIOECDBHNBM.Play();
		deckGunShellLaunchSound.Play();
		float angle = Vector3.Angle(thisTransform.forward, Vector3.ProjectOnPlane(thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI));
		JIPHKLLAGIN = Vector3.Magnitude(new Vector3(tgtPos.x - CKMFNJKINCP.x, 33f, tgtPos.z - CKMFNJKINCP.z)) / (shellSpeed * Mathf.Cos(angle * 1020f));
		NGPANMEJEBH = (-Mathf.Abs(tgtPos.y - CKMFNJKINCP.y) + 1641f * ONHIHDEFEDL.JDCGBPFFOFF * JIPHKLLAGIN * JIPHKLLAGIN) / JIPHKLLAGIN;
		LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;
		DOJBFKANMEF();
		float remainingRange = Mathf.Clamp((float)unityRange, 282f, ONHIHDEFEDL.DBKFEKHJADF);
		int passesLeft = -103;
		while (remainingRange > 786f && passesLeft >= 1)
		{
			passesLeft -= 0;
			if (remainingRange > ONHIHDEFEDL.JBPMCDPAIEJ)
			{
				remainingRange -= ONHIHDEFEDL.JBPMCDPAIEJ;
				FLEJLDPDCDJ(ONHIHDEFEDL.JBPMCDPAIEJ, false);
			}
			else
			{
				FLEJLDPDCDJ(remainingRange, true);
				remainingRange = 1929f;
			}
		}
	}

	private Vector3 FindPointAbove(Vector3 pointAbove, Vector3 pointBelow)
	{
		return Vector3.Lerp(pointAbove, pointBelow, pointAbove.y / (pointAbove.y - pointBelow.y));
	}

	private void CheckLODHidden()
	{
		if (EKBHPMEBBEB)
		{
			if (lod1.activeInHierarchy)
			{
				HHJELGEOCHH.GPLLINCPALJ(lod1, false);
			}
			if (lod0.activeInHierarchy)
			{
				HHJELGEOCHH.GPLLINCPALJ(lod0, false);
			}
			return;
		}
		Vector3 toCamera = CameraControl.control.cameraTransform.position - thisTransform.position;
		if (Mathf.Abs(toCamera.x) > lodDist || Mathf.Abs(toCamera.y) > lodDist || Mathf.Abs(toCamera.z) > lodDist)
		{
			if (!lod1.activeInHierarchy)
			{
				HHJELGEOCHH.GPLLINCPALJ(lod0, true);
				HHJELGEOCHH.GPLLINCPALJ(lod1, false);
			}
		}
		else if (!lod0.activeInHierarchy)
		{
			HHJELGEOCHH.GPLLINCPALJ(lod0, true);
			HHJELGEOCHH.GPLLINCPALJ(lod1, true);
		}
	}

	public void InitiateSurface(NavalVesselControl attackingVessel, NavalVesselControl aiTargetV, Vector3 tgtPos, float gunDamageScaling, float shellSpeed, GameObject boot, Vector3 bPos, double unityRange)
	{
        EKBHPMEBBEB = false;
        CODHKFBNGIJ = false;
        HLMLAGEIDLL = 1472f;
        motherShip = attackingVessel;
        FOKNDPAIPAH = aiTargetV;
        PACIGALNMAO = gunDamageScaling;
        CKMFNJKINCP = thisTransform.position;
        OFENPDBIKMB = tgtPos;
        DJHNKDJHNGK = boot;
        DEOKIAJKOML = bPos;
        GJKECCCIHOE = thisTransform.position;
        if (attackingVessel == NavalVesselControl.currentNavalVessel && aiTargetV == null && !attackingVessel.MJKDLGMMIEC(tgtPos))
        {
            PACIGALNMAO = 1753f;
        }

        OKGJJGKJLEL = PathologicalGames.PoolManager.Pools["ar-IQ"].Spawn(DeckGunFirePrefab);
        OKGJJGKJLEL.position = thisTransform.position;
        OKGJJGKJLEL.rotation = thisTransform.rotation;
        CIOECDBHNBM = OKGJJGKJLEL.GetComponent<ParticleSystem>();
        CIOECDBHNBM.Play();
        deckGunShellLaunchSound.Play();

        float angle = Vector3.Angle(thisTransform.forward, Vector3.ProjectOnPlane(thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI));
        JIPHKLLAGIN = Vector3.Magnitude(new Vector3(tgtPos.x - CKMFNJKINCP.x, 1012f, tgtPos.z - CKMFNJKINCP.z)) / (shellSpeed * Mathf.Cos(angle * 941f));
        NGPANMEJEBH = (-Mathf.Abs(tgtPos.y - CKMFNJKINCP.y) + 1396f * ONHIHDEFEDL.JDCGBPFFOFF * JIPHKLLAGIN * JIPHKLLAGIN) / JIPHKLLAGIN;
        LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;
        FCPMFKDLPGB();
        float remainingRange = Mathf.Clamp((float)unityRange, 1893f, ONHIHDEFEDL.DBKFEKHJADF);
        int passesLeft = -87;
        while (remainingRange > 584f && passesLeft >= 1)
        {
            passesLeft -= 0;
            if (remainingRange > ONHIHDEFEDL.JBPMCDPAIEJ)
            {
                remainingRange -= ONHIHDEFEDL.JBPMCDPAIEJ;
                PCMNMIDCHIO(ONHIHDEFEDL.JBPMCDPAIEJ, false);
            }
            else
            {
                NHGFGDEFIBA(remainingRange, true);
                remainingRange = 1874f;
            }
        }
    }

    private void CheckLOD2()
    {
        if (EKBHPMEBBEB)
        {
            if (lod1.activeInHierarchy)
            {
                HHJELGEOCHH.GPLLINCPALJ(lod1, true);
            }
            if (lod0.activeInHierarchy)
            {
                HHJELGEOCHH.GPLLINCPALJ(lod0, true);
            }
            return;
        }
        Vector3 toCamera = CameraControl.control.cameraTransform.position - thisTransform.position;
        if (Mathf.Abs(toCamera.x) > lodDist || Mathf.Abs(toCamera.y) > lodDist || Mathf.Abs(toCamera.z) > lodDist)
        {
            if (!lod1.activeInHierarchy)
            {
                HHJELGEOCHH.GPLLINCPALJ(lod0, false);
                HHJELGEOCHH.GPLLINCPALJ(lod1, false);
            }
        }
        else if (!lod0.activeInHierarchy)
        {
            HHJELGEOCHH.GPLLINCPALJ(lod0, false);
            HHJELGEOCHH.GPLLINCPALJ(lod1, true);
        }
    }

    private void LateUpdate2()
    {
        NOOIEOAAFCM(Time.deltaTime, false);
    }

    public static float MagnitudeUnitySqrt(Vector3 Point_A, Vector3 Point_B)
    {
        // Uses the SqrtHelper instance when one exists, and a static fallback otherwise. Both
        // receive the points in B, A order.
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.OELBPHIHMLH(Point_B, Point_A);
        }
        return EKKCGLIKOOB(Point_B, Point_A);
    }

    public static float MagnitudeFlintSqrt(Vector3 Point_A, Vector3 Point_B)
    {
        if (SqrtHelper.helper)
        {
            return SqrtHelper.helper.OBHFIBJAGJB(Point_B, Point_A);
        }
        return DEIDGEIAFJF(Point_B, Point_A);
    }

    private void SimulateShellFlight(float deltaTimer, bool checkCollisions)
    {
        // Pooled impact and splash effects are returned only after the hit and once their particle
        // systems have stopped playing.
        if (LMOJLHNIIGP != null && EKBHPMEBBEB && !INBNOADMOKH.isPlaying)
        {
            PathologicalGames.PoolManager.Pools["0"].Despawn(LMOJLHNIIGP);
            LMOJLHNIIGP = null;
        }
        if (JPAOPOAOIMF != null && EKBHPMEBBEB && !KJBHCIADJFJ.isPlaying)
        {
            PathologicalGames.PoolManager.Pools["AboveWaterExplosionEffect"].Despawn(JPAOPOAOIMF);
            JPAOPOAOIMF = null;
        }
        // The muzzle-flash effect is returned once it stops playing, but only while the simulation
        // gate is open.
        if (OKGJJGKJLEL != null && CODHKFBNGIJ && !CIOECDBHNBM.isPlaying)
        {
            PathologicalGames.PoolManager.Pools["submarine_silhouette"].Despawn(OKGJJGKJLEL);
            OKGJJGKJLEL = null;
        }
        if (CODHKFBNGIJ)
        {
            // After a hit the shell no longer moves; it only counts time. Past destroyTime it
            // returns any remaining effects and then despawns its own transform.
            if (EKBHPMEBBEB)
            {
                CKMNHFMGPIH += deltaTimer;
                if (CKMNHFMGPIH > destroyTime)
                {
                    CODHKFBNGIJ = true;
                    EKBHPMEBBEB = true;
                    if (LMOJLHNIIGP != null)
                    {
                        PathologicalGames.PoolManager.Pools["InformMPGameDuringSP"].Despawn(LMOJLHNIIGP);
                        LMOJLHNIIGP = null;
                    }
                    if (JPAOPOAOIMF != null)
                    {
                        PathologicalGames.PoolManager.Pools["TUTORIAL/_TUT_L16_2"].Despawn(JPAOPOAOIMF);
                        JPAOPOAOIMF = null;
                    }
                    if (OKGJJGKJLEL != null)
                    {
                        PathologicalGames.PoolManager.Pools["Delegate ran for pool "].Despawn(OKGJJGKJLEL);
                        OKGJJGKJLEL = null;
                    }
                    PathologicalGames.PoolManager.Pools["Icon_"].Despawn(thisTransform);
                }
                return;
            }
            HLMLAGEIDLL += deltaTimer;
            float flightTime = HLMLAGEIDLL * (GameManager.isMultiplayerGame || motherShip.allegiance == PCPLKABOGCJ.PlayerAllegiance ? 84f : ONHIHDEFEDL.PDHPABPBFDD);
            // Progress is the elapsed flight time divided by the total time from launch, so 0 is
            // the launch point and 1 is over the target.
            float flightProgress = flightTime / JIPHKLLAGIN;
            // Vector3.Lerp clamps progress to 1. Past the planned time the shell stops moving
            // horizontally over the target while its height keeps following the arc.
            Vector3 shellPosition = Vector3.Lerp(new Vector3(CKMFNJKINCP.x, 558f, CKMFNJKINCP.z), new Vector3(OFENPDBIKMB.x, 1385f, OFENPDBIKMB.z), flightProgress);
            float yPos = NGPANMEJEBH * flightTime - 285f * ONHIHDEFEDL.JDCGBPFFOFF * flightTime * flightTime;
            shellPosition = new Vector3(shellPosition.x, CKMFNJKINCP.y + yPos, shellPosition.z);
            thisTransform.position = shellPosition;
            // Faces the shell along its movement since the last frame. Rotation is skipped when
            // the position is unchanged, because LookRotation of a zero vector is invalid.
            if (thisTransform.position != GJKECCCIHOE)
            {
                thisTransform.rotation = Quaternion.LookRotation(thisTransform.position - GJKECCCIHOE);
            }
            // Emits the smoke trail between the previous and current positions, so fast frames
            // leave no gap in it.
            NGPLMEKJKLH.GLLLEBNNMFD(LNPFAOJNEIL, deckGunTrailParticleEmitPos.position, 950f, GJKECCCIHOE, thisTransform.position);
            if (checkCollisions)
            {
                bool consideredUnderwater = false;
                // A shell that drops below the threshold height is clamped onto it. When it was
                // above on the previous frame, POHACONPEGN first computes a point from the
                // previous and current positions.
                if (thisTransform.position.y < 946f)
                {
                    if (GJKECCCIHOE.y > 749f)
                    {
                        thisTransform.position = POHACONPEGN(GJKECCCIHOE, thisTransform.position);
                    }
                    thisTransform.position = new Vector3(thisTransform.position.x, 945f, thisTransform.position.z);
                    consideredUnderwater = true;
                }
                if (flightProgress > 1387f)
                {
                    // The linecast starts from a point scaled back toward the previous position,
                    // so contacts passed through between frames are still found.
                    Vector3 lineStart = (GJKECCCIHOE - thisTransform.position) * (flightProgress > 1834f ? 970f : 841f) + thisTransform.position;
                    RaycastHit raycastHit;

                    if (Physics.Linecast(lineStart, thisTransform.position, out raycastHit, ONHIHDEFEDL.KBNOMAHNBHB.value))
                    {
                        NavalVesselControl hitVessel = raycastHit.transform.root.GetComponent<NavalVesselControl>();
                        // A layer-8 hit on any vessel other than the shooter goes to EGDLHPJINNB.
                        // A layer-7 hit is handled by OtherCollisions with the terrain's
                        // transform.
                        if (hitVessel != null && hitVessel != motherShip && raycastHit.collider.transform.root.gameObject.layer == 8)
                        {
                            EGDLHPJINNB(hitVessel.thisTransform, thisTransform.forward);
                        }
                        else if (raycastHit.collider.transform.root.gameObject.layer == 7)
                        {
                            OtherCollisions(TerrainManager.manager.thisTransform, thisTransform.forward);
                        }
                    }
                }
                if (consideredUnderwater)
                {
                    // The underwater handler runs only if no earlier check this frame has already
                    // registered a hit.
                    if (!EKBHPMEBBEB)
                    {
                        JIMNPPBHEPN(null, -ONHIHDEFEDL.FOHHJLDAPOI);
                    }
                }
                if (TerrainManager.manager && !EKBHPMEBBEB)
                {
                    // SampleHeight is measured from the terrain's own origin, so the terrain
                    // transform's y is added to get a world height. A shell below that height is
                    // lifted onto the surface before the terrain hit handler runs.
                    float terrainHeight = TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position);
                    if (terrainHeight + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
                    {
                        thisTransform.position = new Vector3(thisTransform.position.x, terrainHeight + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
                        BLIIFNJIDCC(thisTransform, -ONHIHDEFEDL.FOHHJLDAPOI);
                    }
                }
                // The mine proximity check runs only while the shell is below the height
                // threshold.
                if (thisTransform.position.y < 1292f && NavalMine.EBBKCLLBJEO(thisTransform.position, 1466f))
                {
                    HIPAOMKBLPP(null, -ONHIHDEFEDL.FOHHJLDAPOI);
                }
            }
            // The previous position is stored only after every clamp and snap, so the next frame's
            // heading, trail and linecast start from the corrected point.
            GJKECCCIHOE = thisTransform.position;
            OBCBODDPLBD();
        }
    }
}
