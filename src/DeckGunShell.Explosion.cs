/*
 * Handles a deck gun shell's end of flight and its level-of-detail switching. Explode runs once
 * per shell, because the EKBHPMEBBEB flag it sets makes later calls return at once. A hit on a
 * transform plays a surface explosion and damages that vessel directly. A miss plays a water
 * splash and damages at most one nearby vessel, scaled by distance. VisibilityCulling picks
 * between lod0 and lod1 from the camera offset, and after the flag is set it only turns both off.
 */
using UnityEngine;
using PathologicalGames;

public partial class DeckGunShell : MonoBehaviour
{
	public void Explode (Transform hitTransform, Vector3 hitDirection)
	{

		if (EKBHPMEBBEB) {
			return;
		}


		// These checks run before the guard-free effects, so mines within 5 units and torpedoes
		// within 10 react even when the hit is later rejected by allegiance.
		NavalMine.CheckCollisionWithMine (thisTransform.position, 5f);
		Torpedo.CheckTorpedoCollision (thisTransform.position, 10f);


		// In multiplayer the indicator is despawned whenever it exists; in single player only when
		// FOKNDPAIPAH is also set.
		if (GameManager.isMultiplayerGame) {
			if (DJHNKDJHNGK != null) {
				PoolManager.Pools ["DeckGunTargetIndicatorEffect"].Despawn (DJHNKDJHNGK.transform);
			}
		} else {
			if (FOKNDPAIPAH && DJHNKDJHNGK != null) {
				PoolManager.Pools ["DeckGunTargetIndicatorEffect"].Despawn (DJHNKDJHNGK.transform);
			}
		}




		EKBHPMEBBEB = true;
		CKMNHFMGPIH = 0f;

		HHJELGEOCHH.GPLLINCPALJ (lod0, false);
		HHJELGEOCHH.GPLLINCPALJ (lod1, false);

		if (hitTransform != null) {
			LMOJLHNIIGP = PoolManager.Pools ["AboveWaterExplosionEffect"].Spawn (surfaceExplosionPrefab);
			LMOJLHNIIGP.position = thisTransform.position;
			LMOJLHNIIGP.rotation = Quaternion.identity;
			INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem> ();
			INBNOADMOKH.Play ();
			if (hitTransform.gameObject.layer == 8) {
				// Each clip list is cycled round-robin: the index advances after use and wraps to
				// 0 at the array length.
				deckGunHitSound.clip = vesselExplosionClips [JDANEFEBEPH];
				JDANEFEBEPH++;
				if (JDANEFEBEPH >= vesselExplosionClips.Length) {
					JDANEFEBEPH = 0;
				}
				deckGunHitSound.Play ();
			} else {
				deckGunHitSound.clip = surfaceExplosionClips [AKDPFCMJFGB];
				AKDPFCMJFGB++;
				if (AKDPFCMJFGB >= surfaceExplosionClips.Length) {
					AKDPFCMJFGB = 0;
				}
				deckGunHitSound.Play ();
			}



			// The early returns below skip only the damage, since the effects and sound have
			// already started.
			NavalVesselControl vessel = hitTransform.GetComponent<NavalVesselControl> ();
		
			if (vessel != null && GameManager.manager != null) {
				if (motherShip != NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack (motherShip, vessel)) {
					return;
				}

			}

			if (GameManager.isMultiplayerGame) {
				if (vessel != null && GameManager.manager != null) {
					if (motherShip == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack (motherShip, vessel)) {
						return;
					}
				}

			} else {
				if (vessel != null && GameManager.manager != null) {


					if (motherShip == NavalVesselControl.currentNavalVessel && !GameManager.manager.gamePlaySettings.friendlyFire && !NavalVesselControl.AllegianceCheckAttack (motherShip, vessel)) {
						return;
					}
				}
			}



			if (vessel != null && vessel != motherShip) {
				// Damage is maxDamage times PACIGALNMAO, and a shell never damages its own
				// motherShip.
				vessel.NavalVesselMajorCrash (maxDamage * PACIGALNMAO, thisTransform, thisTransform.position, thisTransform.forward);
			}


		} else {
			JPAOPOAOIMF = PoolManager.Pools ["DeckGunSplashEffect"].Spawn (waterSplashPrefab);
			// The splash keeps the shell's x and z, and its height flips sign with the camera's
			// side of the water.
			JPAOPOAOIMF.position = new Vector3 (thisTransform.position.x, CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF, thisTransform.position.z);
			JPAOPOAOIMF.rotation = Quaternion.Euler (-90f, 180f, 0f);
			KJBHCIADJFJ = JPAOPOAOIMF.GetComponent<ParticleSystem> ();
			KJBHCIADJFJ.Play ();
			deckGunHitSound.clip = waterExplosionClips [HCLKLDMEGIP];
			HCLKLDMEGIP++;
			if (HCLKLDMEGIP >= waterExplosionClips.Length) {
				HCLKLDMEGIP = 0;
			}
			deckGunHitSound.Play ();



			for (int vesselCount = NavalVesselControl.activeNavalVeseels.Count, i = 0; i < vesselCount; i++) {
				NavalVesselControl checkVessel = NavalVesselControl.activeNavalVeseels [i];
				// Despite its name this holds a distance, squared in the test below; a
				// vesselLength of 100 gives 75, so the shell must be within 75 units of the
				// vessel's position.
				float splashDistSQR = checkVessel.vesselLength * 0.75f;
				if (!GameManager.isMultiplayerGame) {
					if (checkVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && checkVessel.allegiance == motherShip.allegiance) {
						continue;
					}
				}
					
				if (!checkVessel.destroyed && checkVessel != motherShip && Vector3.SqrMagnitude (checkVessel.thisTransform.position - thisTransform.position) < splashDistSQR * splashDistSQR) {
					Vector3 raycastPos = DMCBMEBEKPK.OHGOPJEJILE (checkVessel.thisTransform.position, checkVessel.thisTransform.forward, thisTransform.position);
					RaycastHit hit;
					// Damage applies only when the first thing the line meets belongs to this
					// vessel's root, so anything in between blocks it.
					if (Physics.Linecast (thisTransform.position, raycastPos, out hit, ONHIHDEFEDL.KBNOMAHNBHB.value)) {
						if (hit.collider.transform.root == checkVessel.thisTransform) {
							// Full damage at 0.1 units or less, none at explosionRadius or beyond;
							// with radius 10 and distance 5.05 the factor is 0.5.
							float damage = Mathf.InverseLerp (explosionRadius, 0.1f, hit.distance) * maxDamage * PACIGALNMAO;
							if (damage > 0f) {
								checkVessel.NavalVesselMajorCrash (damage, thisTransform, thisTransform.position, hit.point - thisTransform.position);
								// Returning here means only the first vessel in list order that
								// takes damage is hit.
								return;
							}
						}
					}

				}
			}
		}


	}



	Vector3 WaterSurfacePoint (Vector3 from, Vector3 to)
	{
		// Returns the point on the segment at height zero: from.y 4 and to.y -2 give t 0.667.
		// Vector3.Lerp clamps t, so with both ends above zero the result is clamped to an
		// endpoint.
		return Vector3.Lerp (from, to, from.y / (from.y - to.y));
	}


	void VisibilityCulling ()
	{
		if (EKBHPMEBBEB) {
			if (lod1.activeInHierarchy) {
				HHJELGEOCHH.GPLLINCPALJ (lod1, false);
			}
			if (lod0.activeInHierarchy) {
				HHJELGEOCHH.GPLLINCPALJ (lod0, false);
			}
		} else {
			Vector3 dist = CameraControl.control.cameraTransform.position - thisTransform.position;
			// Each axis is tested separately, so the cutoff is a box rather than a sphere around
			// the shell.
			if (Mathf.Abs (dist.x) > lodDist || Mathf.Abs (dist.y) > lodDist || Mathf.Abs (dist.z) > lodDist) {
				if (!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ (lod0, false);
					HHJELGEOCHH.GPLLINCPALJ (lod1, true);
				}
			} else {
				if (!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ (lod0, true);
					HHJELGEOCHH.GPLLINCPALJ (lod1, false);
				}
			}
		}
	}


	Vector3 SurfaceCrossingPoint (Vector3 from, Vector3 to)
	{
		// Same height-zero interpolation and clamping as WaterSurfacePoint.
		return Vector3.Lerp (from, to, from.y / (from.y - to.y));
	}
}
