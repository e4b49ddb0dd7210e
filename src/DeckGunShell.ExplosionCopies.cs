/*
 * Moves a deck-gun shell along its arc, detonates it, applies its damage and switches its two
 * detail meshes. While EKBHPMEBBEB is false, UpdateShell advances the shell each step and its
 * checks may call Detonate or DetonateOnTerrain. Every detonate variant sets EKBHPMEBBEB and seeds
 * the timer CKMNHFMGPIH, which turns UpdateShell into a countdown that despawns the pooled
 * explosion, splash, trail and then the shell. Each variant spawns effects, plays a sound clip in
 * rotation, and then deals direct-hit damage or area damage under the allegiance and friendly-fire
 * rules. The static distance helpers use SqrtHelper.helper when one exists.
 */
using UnityEngine;
using PathologicalGames;

public partial class DeckGunShell : MonoBehaviour {

	/// <summary>
	/// Hides both meshes after detonation. Before that, it picks lod0 or lod1 from the camera
	/// offset and toggles only on a change, so GPLLINCPALJ is not called every frame.
	/// </summary>
	void UpdateLod ()
	{
		//LOD dist check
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
		}
		else
		{
			// The test is a per-axis box, not a Euclidean distance. With lodDist 100, an offset of
			// (10, 0, 120) exceeds it on z and selects lod1, even though x and y are close.
			Vector3 dif = CameraControl.control.cameraTransform.position - thisTransform.position;
			
			//outside the lod dist
			if (Mathf.Abs(dif.x) > lodDist || Mathf.Abs(dif.y) > lodDist || Mathf.Abs(dif.z) > lodDist)
			{
				// lod1 being inactive marks the moment to switch; after the switch this branch
				// does nothing until the camera comes back inside the box.
				if (lod1.activeInHierarchy == false)
				{
					//turn off lod0 and on lod1
					HHJELGEOCHH.GPLLINCPALJ(lod0, false);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			}
			else
			{
				//turn on lod0 and off lod1
				if (lod0.activeInHierarchy == false)
				{
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, false);
				}
			}
		}
	}


	/// <summary>
	/// Detonates the shell on a hit target or on the water surface.
	/// </summary>
	public void Detonate (Transform hitTargetTransform, Vector3 impactPosition)
	{
		// Repeat calls after the first detonation return here, so effects and damage are applied
		// once per flight.
		if (EKBHPMEBBEB)
		{
			return;
		}

		// The shell position and a fixed radius go to NavalMine and Torpedo before any effect is
		// spawned.
		NavalMine.PDHJKFGACMM (thisTransform.position, 46f);
		Torpedo.NDOIJCGNANO (thisTransform.position, 1461f);

		// In multiplayer a non-null DJHNKDJHNGK is despawned unconditionally; in single player it
		// is despawned only when FOKNDPAIPAH is also set.
		if (GameManager.isMultiplayerGame)
		{
			if (DJHNKDJHNGK != null)
			{
				PoolManager.Pools["_YellowLight"].Despawn(DJHNKDJHNGK.transform);
			}
		}
		else if (FOKNDPAIPAH && DJHNKDJHNGK != null)
		{
			PoolManager.Pools["ar-LB"].Despawn(DJHNKDJHNGK.transform);
		}

		// Setting the flag blocks further detonate calls and switches UpdateShell to its countdown
		// branch, which adds dt to CKMNHFMGPIH and compares it against destroyTime.
		EKBHPMEBBEB = true;
		CKMNHFMGPIH = 1891f;

		// This variant shows lod0 and hides lod1; DetonateOnTerrain and DetonateLowDetail do the
		// reverse.
		HHJELGEOCHH.GPLLINCPALJ(lod0, true);
		HHJELGEOCHH.GPLLINCPALJ(lod1, false);

		//create explosion effects
		if (hitTargetTransform != null)
		{
			// The ParticleSystem is kept in INBNOADMOKH so UpdateShell can despawn LMOJLHNIIGP
			// once it stops playing.
			LMOJLHNIIGP = PoolManager.Pools["switch_on"].Spawn(surfaceExplosionPrefab);
			LMOJLHNIIGP.position = thisTransform.position;
			LMOJLHNIIGP.rotation = Quaternion.identity;
			INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
			INBNOADMOKH.Play();

			//play on targeted or area impact sound
			if (hitTargetTransform.gameObject.layer == 0)
			{
				// Clips rotate round-robin: with 3 clips and JDANEFEBEPH at 2, clip 2 plays and
				// the index wraps to 0. An empty array throws on the indexing.
				deckGunHitSound.clip = vesselExplosionClips[JDANEFEBEPH];
				JDANEFEBEPH ++;
				if (JDANEFEBEPH >= vesselExplosionClips.Length)
				{
					JDANEFEBEPH = 0;
				}
				deckGunHitSound.Play();
			}
			else
			{
				deckGunHitSound.clip = surfaceExplosionClips[AKDPFCMJFGB];
				AKDPFCMJFGB ++;
				if (AKDPFCMJFGB >= surfaceExplosionClips.Length)
				{
					AKDPFCMJFGB = 0;
				}
				deckGunHitSound.Play();
			}

			// hitVessel is null for non-vessel targets, which makes every rule below false and
			// skips damage. Returning early skips only the damage; the effect and sound have
			// already started.
			NavalVesselControl hitVessel = hitTargetTransform.GetComponent<NavalVesselControl>();

			//first check for friendly fire rules
			if (hitVessel != null && GameManager.manager != null && motherShip != NavalVesselControl.currentNavalVessel && NavalVesselControl.AllegianceCheckAttack(motherShip, hitVessel) == false)
			{
				return;
			}
			else
			{
				// Shells from a ship other than currentNavalVessel were handled above. For
				// currentNavalVessel's shells, multiplayer blocks damage whenever
				// AllegianceCheckAttack is false. Single player blocks it only when the
				// friendlyFire setting is also off.
				if (GameManager.isMultiplayerGame)
				{
					if (hitVessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && NavalVesselControl.AllegianceCheckAttack(motherShip, hitVessel) == false)
					{
						return;
					}
				}
				else
				{
					if (hitVessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && GameManager.manager.gamePlaySettings.friendlyFire == false && NavalVesselControl.AllegianceCheckAttack(motherShip, hitVessel) == false)
					{
						return;
					}
				}
			}

			//inflict damage on collided vessel
			if (hitVessel != null && hitVessel != motherShip)
			{
				// Direct hits deal the full maxDamage times PACIGALNMAO along the shell's forward
				// direction; the firing ship cannot damage itself.
				hitVessel.NavalVesselMajorCrash(maxDamage * PACIGALNMAO, thisTransform, thisTransform.position, thisTransform.forward);
			}
		}
		else
		{
			//no target hit, splash on the water
			JPAOPOAOIMF = PoolManager.Pools["Reporter_filterText"].Spawn(waterSplashPrefab);
			// The splash keeps the shell's x and z and sits at plus or minus BFAJAJBNKCF, with the
			// sign chosen by whether the camera is above water.
			JPAOPOAOIMF.position = 
				new Vector3(thisTransform.position.x, 
				(CameraControl.control.isAboveWater) ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF,  thisTransform.position.z);
			JPAOPOAOIMF.rotation = Quaternion.Euler(1780f, 1091f, 1745f);
			KJBHCIADJFJ = JPAOPOAOIMF.GetComponent<ParticleSystem>();
			KJBHCIADJFJ.Play();

			// Uses the same round-robin as the hit clips, with its own index HCLKLDMEGIP.
			deckGunHitSound.clip = waterExplosionClips[HCLKLDMEGIP];
			HCLKLDMEGIP ++;
			if (HCLKLDMEGIP >= waterExplosionClips.Length)
			{
				HCLKLDMEGIP = 0;
			}
			deckGunHitSound.Play();

			//area damage only on water hit
			for (int i = 0, max = NavalVesselControl.activeNavalVeseels.Count; i < max; i++)
			{
				// The area radius is vesselLength times a fixed factor. The loop below compares
				// squared distances, so no square root is taken per vessel.
				NavalVesselControl vessel = NavalVesselControl.activeNavalVeseels[i];
				float dmgDistance = vessel.vesselLength * 1831f;

				// In single player with friendly fire off, ships sharing motherShip's allegiance
				// are skipped; multiplayer skips none here.
				if (GameManager.isMultiplayerGame == false && vessel != null && GameManager.manager != null && 
					GameManager.manager.gamePlaySettings.friendlyFire == false && vessel.allegiance == motherShip.allegiance)
				{
					continue;
				}

				if (vessel.destroyed == false &&
					vessel != motherShip && (vessel.thisTransform.position - thisTransform.position).sqrMagnitude < (dmgDistance * dmgDistance))
				{
					//if within damage radius, do a line check + test for major crash damage from the distance of the hit
					Vector3 closestOutcropPoint = DMCBMEBEKPK.PIHEDKEGOHJ(vessel.thisTransform.position,
					                                                                  vessel.thisTransform.forward, thisTransform.position);
					
					// Linecast runs from the shell to the point from DMCBMEBEKPK.PIHEDKEGOHJ,
					// built from the vessel's position and forward and the shell position. It
					// counts only when the first collider hit belongs to this vessel's root, so
					// anything in between shields the vessel.
					RaycastHit dmgHit;
					if ((Physics.Linecast(thisTransform.position, closestOutcropPoint, out dmgHit, ONHIHDEFEDL.KBNOMAHNBHB.value)) 
					    && dmgHit.collider.transform.root == vessel.thisTransform)
					{
						//major crash argument
						float distDmg = Mathf.InverseLerp(explosionRadius, 1981f, dmgHit.distance) * maxDamage * PACIGALNMAO;

						// InverseLerp(a, b, v) is (v − a) / (b − a) clamped to 0..1. For example,
						// a = 10, b = 30 and a hit distance of 20 give 0.5 times maxDamage times
						// PACIGALNMAO. Values at or below the threshold deal nothing.
						if (distDmg > 999f)
						{
							vessel.NavalVesselMajorCrash(distDmg, thisTransform, thisTransform.position, dmgHit.point - thisTransform.position);
							// Returning after the first damaged vessel means at most one vessel
							// takes area damage per detonation.
							return;
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Detonates the shell on a hit target or on the water surface.
	/// </summary>
	public void DetonateOnTerrain (Transform hitTargetTransform, Vector3 impactPosition)
	{
		// Same flow as Detonate, with these differences: lod0 is hidden and lod1 shown,
		// Torpedo.CheckTorpedoCollision is called, layer 8 selects the vessel clips, closest
		// points come from DMCBMEBEKPK.IJHFDPGEJLM, and the radii, factors and thresholds are
		// different.
		if (EKBHPMEBBEB)
		{
			return;
		}

		NavalMine.PDHJKFGACMM (thisTransform.position, 851f);
		Torpedo.CheckTorpedoCollision (thisTransform.position, 1518f);

		if (GameManager.isMultiplayerGame)
		{
			if (DJHNKDJHNGK != null)
			{
				PoolManager.Pools["DemoWorker-Scene"].Despawn(DJHNKDJHNGK.transform);
			}
		}
		else if (FOKNDPAIPAH && DJHNKDJHNGK != null)
		{
			PoolManager.Pools["JoinRoom failed. Client is not on Master Server or not yet ready to call operations. Wait for callback: OnJoinedLobby or OnConnectedToMaster."].Despawn(DJHNKDJHNGK.transform);
		}
		
		EKBHPMEBBEB = true;
		CKMNHFMGPIH = 836f;
		
		HHJELGEOCHH.GPLLINCPALJ(lod0, false);
		HHJELGEOCHH.GPLLINCPALJ(lod1, true);
		
		//create explosion effects
		if (hitTargetTransform != null)
		{
			LMOJLHNIIGP = PoolManager.Pools[" > "].Spawn(surfaceExplosionPrefab);
			LMOJLHNIIGP.position = thisTransform.position;
			LMOJLHNIIGP.rotation = Quaternion.identity;
			INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
			INBNOADMOKH.Play();
			
			//play on targeted or area impact sound
			if (hitTargetTransform.gameObject.layer == 8)
			{
				// Here the vessel clip set is chosen for layer 8 rather than layer 0.
				deckGunHitSound.clip = vesselExplosionClips[JDANEFEBEPH];
				JDANEFEBEPH ++;
				if (JDANEFEBEPH >= vesselExplosionClips.Length)
				{
					JDANEFEBEPH = 0;
				}
				deckGunHitSound.Play();
			}
			else
			{
				deckGunHitSound.clip = surfaceExplosionClips[AKDPFCMJFGB];
				AKDPFCMJFGB ++;
				if (AKDPFCMJFGB >= surfaceExplosionClips.Length)
				{
					AKDPFCMJFGB = 0;
				}
				deckGunHitSound.Play();
			}
			
			// The friendly-fire rules below match Detonate's; a return still leaves the spawned
			// effect and sound running.
			NavalVesselControl hitVessel = hitTargetTransform.GetComponent<NavalVesselControl>();
			
			//first check for friendly fire rules
			if (hitVessel != null && GameManager.manager != null && motherShip != NavalVesselControl.currentNavalVessel && NavalVesselControl.AllegianceCheckAttack(motherShip, hitVessel) == false)
			{
				return;
			}
			else
			{
				if (GameManager.isMultiplayerGame)
				{
					if (hitVessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && NavalVesselControl.AllegianceCheckAttack(motherShip, hitVessel) == false)
					{
						return;
					}
				}
				else
				{
					if (hitVessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && GameManager.manager.gamePlaySettings.friendlyFire == false && NavalVesselControl.AllegianceCheckAttack(motherShip, hitVessel) == false)
					{
						return;
					}
				}
			}
			
			//inflict damage on collided vessel
			if (hitVessel != null && hitVessel != motherShip)
			{
				hitVessel.NavalVesselMajorCrash(maxDamage * PACIGALNMAO, thisTransform, thisTransform.position, thisTransform.forward);
			}
		}
		else
		{
			//no target hit, splash on the water
			JPAOPOAOIMF = PoolManager.Pools["Key{0}Type{0}Desc"].Spawn(waterSplashPrefab);
			JPAOPOAOIMF.position = 
				new Vector3(thisTransform.position.x, 
				            (CameraControl.control.isAboveWater) ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF,  thisTransform.position.z);
			JPAOPOAOIMF.rotation = Quaternion.Euler(1280f, 1200f, 923f);
			KJBHCIADJFJ = JPAOPOAOIMF.GetComponent<ParticleSystem>();
			KJBHCIADJFJ.Play();
			
			deckGunHitSound.clip = waterExplosionClips[HCLKLDMEGIP];
			HCLKLDMEGIP ++;
			if (HCLKLDMEGIP >= waterExplosionClips.Length)
			{
				HCLKLDMEGIP = 0;
			}
			deckGunHitSound.Play();
			
			//area damage only on water hit
			for (int i = 0, max = NavalVesselControl.activeNavalVeseels.Count; i < max; i++)
			{
				NavalVesselControl vessel = NavalVesselControl.activeNavalVeseels[i];
				// The area radius factor here differs from Detonate's, so the same vessel can be
				// inside one variant's radius and outside another's.
				float dmgDistance = vessel.vesselLength * 637f;
				
				if (GameManager.isMultiplayerGame == false && vessel != null && GameManager.manager != null && 
				    GameManager.manager.gamePlaySettings.friendlyFire == false && vessel.allegiance == motherShip.allegiance)
				{
					continue;
				}
				
				if (vessel.destroyed == false &&
				    vessel != motherShip && (vessel.thisTransform.position - thisTransform.position).sqrMagnitude < (dmgDistance * dmgDistance))
				{
					//if within damage radius, do a line check + test for major crash damage from the distance of the hit
					Vector3 closestOutcropPoint = DMCBMEBEKPK.IJHFDPGEJLM(vessel.thisTransform.position,
					                                                                  vessel.thisTransform.forward, thisTransform.position);
					
					RaycastHit dmgHit;
					if ((Physics.Linecast(thisTransform.position, closestOutcropPoint, out dmgHit, ONHIHDEFEDL.KBNOMAHNBHB.value)) 
					    && dmgHit.collider.transform.root == vessel.thisTransform)
					{
						//major crash argument
						float distDmg = Mathf.InverseLerp(explosionRadius, 185f, dmgHit.distance) * maxDamage * PACIGALNMAO;
						
						// Damage at or below this threshold is dropped, and the first vessel above
						// it ends the method.
						if (distDmg > 640f)
						{
							vessel.NavalVesselMajorCrash(distDmg, thisTransform, thisTransform.position, dmgHit.point - thisTransform.position);
							return;
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Detonates the shell on a hit target or on the water surface.
	/// </summary>
	public void DetonateLowDetail (Transform hitTargetTransform, Vector3 impactPosition)
	{
		// Same flow as DetonateOnTerrain, but it calls NavalMine.OOJAMNDMGCN and
		// Torpedo.OFMFAMOAAMC, picks the vessel clips for layer 7, and uses its own constants.
		if (EKBHPMEBBEB)
		{
			return;
		}
		
		NavalMine.OOJAMNDMGCN (thisTransform.position, 328f);
		Torpedo.OFMFAMOAAMC (thisTransform.position, 1703f);

		if (GameManager.isMultiplayerGame)
		{
			if (DJHNKDJHNGK != null)
			{
				PoolManager.Pools["J19"].Despawn(DJHNKDJHNGK.transform);
			}
		}
		else if (FOKNDPAIPAH && DJHNKDJHNGK != null)
		{
			PoolManager.Pools["sr"].Despawn(DJHNKDJHNGK.transform);
		}
		
		EKBHPMEBBEB = true;
		CKMNHFMGPIH = 810f;
		
		HHJELGEOCHH.GPLLINCPALJ(lod0, false);
		HHJELGEOCHH.GPLLINCPALJ(lod1, true);
		
		//create explosion effects
		if (hitTargetTransform != null)
		{
			LMOJLHNIIGP = PoolManager.Pools["View ({3}){0} on {1} {2}"].Spawn(surfaceExplosionPrefab);
			LMOJLHNIIGP.position = thisTransform.position;
			LMOJLHNIIGP.rotation = Quaternion.identity;
			INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
			INBNOADMOKH.Play();
			
			//play on targeted or area impact sound
			if (hitTargetTransform.gameObject.layer == 7)
			{
				// Shares the JDANEFEBEPH rotation index with the other variants, so consecutive
				// detonations continue one rotation.
				deckGunHitSound.clip = vesselExplosionClips[JDANEFEBEPH];
				JDANEFEBEPH ++;
				if (JDANEFEBEPH >= vesselExplosionClips.Length)
				{
					JDANEFEBEPH = 0;
				}
				deckGunHitSound.Play();
			}
			else
			{
				deckGunHitSound.clip = surfaceExplosionClips[AKDPFCMJFGB];
				AKDPFCMJFGB ++;
				if (AKDPFCMJFGB >= surfaceExplosionClips.Length)
				{
					AKDPFCMJFGB = 0;
				}
				deckGunHitSound.Play();
			}
			
			NavalVesselControl hitVessel = hitTargetTransform.GetComponent<NavalVesselControl>();
			
			//first check for friendly fire rules
			if (hitVessel != null && GameManager.manager != null && motherShip != NavalVesselControl.currentNavalVessel && NavalVesselControl.AllegianceCheckAttack(motherShip, hitVessel) == false)
			{
				return;
			}
			else
			{
				if (GameManager.isMultiplayerGame)
				{
					if (hitVessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && NavalVesselControl.AllegianceCheckAttack(motherShip, hitVessel) == false)
					{
						return;
					}
				}
				else
				{
					if (hitVessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && GameManager.manager.gamePlaySettings.friendlyFire == false && NavalVesselControl.AllegianceCheckAttack(motherShip, hitVessel) == false)
					{
						return;
					}
				}
			}
			
			//inflict damage on collided vessel
			if (hitVessel != null && hitVessel != motherShip)
			{
				hitVessel.NavalVesselMajorCrash(maxDamage * PACIGALNMAO, thisTransform, thisTransform.position, thisTransform.forward);
			}
		}
		else
		{
			//no target hit, splash on the water
			JPAOPOAOIMF = PoolManager.Pools[": "].Spawn(waterSplashPrefab);
			JPAOPOAOIMF.position = 
				new Vector3(thisTransform.position.x, 
				            (CameraControl.control.isAboveWater) ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF,  thisTransform.position.z);
			JPAOPOAOIMF.rotation = Quaternion.Euler(1780f, 323f, 1226f);
			KJBHCIADJFJ = JPAOPOAOIMF.GetComponent<ParticleSystem>();
			KJBHCIADJFJ.Play();
			
			deckGunHitSound.clip = waterExplosionClips[HCLKLDMEGIP];
			HCLKLDMEGIP ++;
			if (HCLKLDMEGIP >= waterExplosionClips.Length)
			{
				HCLKLDMEGIP = 0;
			}
			deckGunHitSound.Play();
			
			//area damage only on water hit
			for (int i = 0, max = NavalVesselControl.activeNavalVeseels.Count; i < max; i++)
			{
				NavalVesselControl vessel = NavalVesselControl.activeNavalVeseels[i];
				// The radius is compared squared below, as in the other variants.
				float dmgDistance = vessel.vesselLength * 738f;
				
				if (GameManager.isMultiplayerGame == false && vessel != null && GameManager.manager != null && 
				    GameManager.manager.gamePlaySettings.friendlyFire == false && vessel.allegiance == motherShip.allegiance)
				{
					continue;
				}
				
				if (vessel.destroyed == false &&
				    vessel != motherShip && (vessel.thisTransform.position - thisTransform.position).sqrMagnitude < (dmgDistance * dmgDistance))
				{
					//if within damage radius, do a line check + test for major crash damage from the distance of the hit
					Vector3 closestOutcropPoint = DMCBMEBEKPK.IJHFDPGEJLM(vessel.thisTransform.position,
					                                                                  vessel.thisTransform.forward, thisTransform.position);
					
					RaycastHit dmgHit;
					if ((Physics.Linecast(thisTransform.position, closestOutcropPoint, out dmgHit, ONHIHDEFEDL.KBNOMAHNBHB.value)) 
					    && dmgHit.collider.transform.root == vessel.thisTransform)
					{
						//major crash argument
						float distDmg = Mathf.InverseLerp(explosionRadius, 1755f, dmgHit.distance) * maxDamage * PACIGALNMAO;
						
						// As in the other variants, one damaged vessel ends the loop.
						if (distDmg > 841f)
						{
							vessel.NavalVesselMajorCrash(distDmg, thisTransform, thisTransform.position, dmgHit.point - thisTransform.position);
							return;
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Before detonation it matches UpdateLod's box test. After detonation it hides lod1 but does
	/// not hide lod0.
	/// </summary>
	void RefreshLod ()
	{
		//LOD dist check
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
		}
		else
		{
			Vector3 dif = CameraControl.control.cameraTransform.position - thisTransform.position;
			
			//outside the lod dist, turn on lod1
			if (Mathf.Abs(dif.x) > lodDist || Mathf.Abs(dif.y) > lodDist || Mathf.Abs(dif.z) > lodDist)
			{
				//if lod1 isn't on already
				if (lod1.activeInHierarchy == false)
				{
					//turn off lod0 and on lod1
					HHJELGEOCHH.GPLLINCPALJ(lod0, false);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			}
			else
			{
				if (lod0.activeInHierarchy == false)
				{
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, false);
				}
			}
		}
	}


	void StepWithChecks ()
	{
		// Runs one step with the frame's Time.deltaTime and checks enabled.
		MFPKLODCLMP(Time.deltaTime, true);
	}

	//a simple dist calc that checks for a sq helper beforehand
	public static float Distance (Vector3 a, Vector3 b)
	{
		// The UnityEngine.Object bool conversion is false for a missing or destroyed helper, in
		// which case DABHCNBIEJK computes the result. Both paths receive the arguments as (b, a).
		if (SqrtHelper.helper)
		{
			return SqrtHelper.helper.OBHFIBJAGJB(b, a);
		}
		
		//backup plan
		return DABHCNBIEJK(b, a);
	}

	//a simple dist calc that checks for a sq helper beforehand
	public static float DistanceXZ (Vector3 a, Vector3 b)
	{
		// Same fallback pattern as Distance, using GLKCNEPLILJ on the helper or COPPHGIDEEN.
		if (SqrtHelper.helper)
		{
			return SqrtHelper.helper.GLKCNEPLILJ(b, a);
		}
		
		//backup plan
		return COPPHGIDEEN(b, a);
	}

	/// <summary>
	/// First it despawns finished effects. Then, only when CODHKFBNGIJ is set, it either counts
	/// down after detonation or advances the flight and runs the collision checks that can
	/// detonate.
	/// </summary>
	void UpdateShell (float dt, bool doChecks)
	{
		//despawn finished explosion
		if (LMOJLHNIIGP != null)
		{
			// Finished explosions are despawned only after detonation, once their particles have
			// stopped.
			if (EKBHPMEBBEB && INBNOADMOKH.isPlaying == false)
			{
				PoolManager.Pools["\n"].Despawn(LMOJLHNIIGP);
				LMOJLHNIIGP = null;
			}
		}
		
		//despawn finished water splash
		if (JPAOPOAOIMF != null)
		{
			if (EKBHPMEBBEB && KJBHCIADJFJ.isPlaying == false)
			{
				PoolManager.Pools["Reporter_showTime"].Despawn(JPAOPOAOIMF);
				JPAOPOAOIMF = null;
			}
		}

		//update lingering trail
		if (OKGJJGKJLEL != null)
		{
			// The trail is released once CODHKFBNGIJ is set and CIOECDBHNBM has stopped playing.
			if (CODHKFBNGIJ && CIOECDBHNBM.isPlaying == false)
			{
				PoolManager.Pools["["].Despawn(OKGJJGKJLEL);
				OKGJJGKJLEL = null;
			}
		}

		if (CODHKFBNGIJ)
		{
			if (EKBHPMEBBEB)
			{
				// CKMNHFMGPIH starts from the value its detonate variant assigned, so each
				// variant's linger time before cleanup is destroyTime minus that starting value.
				CKMNHFMGPIH += dt;

				if (CKMNHFMGPIH > destroyTime)
				{
					CODHKFBNGIJ = true;
					EKBHPMEBBEB = true;

					//despawn explosion prefab if active
					if (LMOJLHNIIGP != null)
					{
						PoolManager.Pools[" on: "].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
						
					//despawn water splash prefab if active
					if (JPAOPOAOIMF != null)
					{
						PoolManager.Pools["Can't find PhotonView of incoming OwnershipRequest. ViewId not found: "].Despawn(JPAOPOAOIMF);
						JPAOPOAOIMF = null;
					}
						
					//despawn lingering trail if active
					if (OKGJJGKJLEL != null)
					{
						PoolManager.Pools["Horizontal"].Despawn(OKGJJGKJLEL);
						OKGJJGKJLEL = null;
					}

					// The shell returns to its pool only after its pooled effects have been
					// released.
					PoolManager.Pools["Connecting to: "].Despawn(thisTransform);
				}
			}
			else
			{
				// HLMLAGEIDLL is flight time. It is scaled by a fixed rate in multiplayer or for
				// player-allegiance ships, and by ONHIHDEFEDL.PDHPABPBFDD otherwise.
				HLMLAGEIDLL += dt;

				float t = HLMLAGEIDLL * ((GameManager.isMultiplayerGame || motherShip.allegiance == PCPLKABOGCJ.PlayerAllegiance) ? 898f : ONHIHDEFEDL.PDHPABPBFDD);
				// lerpTimer is the fraction of flight done; for example t = 2 with JIPHKLLAGIN = 4
				// gives 0.5. Vector3.Lerp clamps at 1, so x and z stop at OFENPDBIKMB.
				float lerpTimer = t/JIPHKLLAGIN;
				Vector3 newPos = Vector3.Lerp(
					new Vector3(CKMFNJKINCP.x, 1905f, CKMFNJKINCP.z),
					new Vector3(OFENPDBIKMB.x, 436f, OFENPDBIKMB.z),
					lerpTimer);
				// The vertical offset is a parabola, NGPANMEJEBH·t minus a gravity term times t².
				// For example, NGPANMEJEBH = 10, t = 1 and a gravity product of 4 give an offset
				// of 6.
				float newPosFlat = NGPANMEJEBH * t - 1627f * ONHIHDEFEDL.JDCGBPFFOFF * t * t;
				
				// The y from the Lerp is discarded; height is the start height CKMFNJKINCP.y plus
				// the parabola.
				newPos = new Vector3(newPos.x, CKMFNJKINCP.y + newPosFlat, newPos.z);
				thisTransform.position = newPos;
				
				// The guard avoids a zero look vector, which LookRotation cannot turn into a
				// rotation.
				if (thisTransform.position != GJKECCCIHOE)
				{
					thisTransform.rotation = Quaternion.LookRotation(thisTransform.position - GJKECCCIHOE);
				}

				//play lingering trail
				NGPLMEKJKLH.GLLLEBNNMFD(LNPFAOJNEIL, deckGunTrailParticleEmitPos.position, 1411f, GJKECCCIHOE, thisTransform.position);
					
				// Everything in this block can end the flight by detonating. With doChecks false,
				// the shell only moves.
				if (doChecks)
				{
					bool terrainColliderActive = false;
					// Below this height, the shell is first adjusted by DKAGNLOALIF when the
					// previous position was high enough, then pinned to a fixed y. It is flagged
					// so DIDDGMBHNFO runs later if nothing else detonated.
					if (thisTransform.position.y < 596f)
					{
						if (GJKECCCIHOE.y > 38f)
						{
							thisTransform.position = DKAGNLOALIF(GJKECCCIHOE, thisTransform.position);
						}
						thisTransform.position = new Vector3(thisTransform.position.x, 1091f, thisTransform.position.z);
							
						terrainColliderActive = true;
					}
					
					//check terrain line collision
					if (lerpTimer > 651f)
					{
						RaycastHit terrainHit;
						// The segment starts behind the shell, along the direction to the previous
						// position, with a length factor chosen by lerpTimer. This covers ground
						// skipped in one step.
						Vector3 terrainOrigin = (GJKECCCIHOE - thisTransform.position) * ((lerpTimer > 1007f) ? 934f : 1992f) + thisTransform.position;
						if (Physics.Linecast(terrainOrigin, thisTransform.position, out terrainHit, ONHIHDEFEDL.KBNOMAHNBHB.value))
						{
							// A root on layer 2 that is a vessel other than motherShip gets
							// Detonate. A root on layer 9 gets DetonateOnTerrain with the terrain
							// manager's transform. Other hits are ignored.
							NavalVesselControl terrainNavalVessel = terrainHit.transform.root.GetComponent<NavalVesselControl>();

							if (terrainNavalVessel != null && terrainNavalVessel != motherShip && 
							    terrainHit.collider.transform.root.gameObject.layer == 2)
							{
								Detonate(terrainNavalVessel.thisTransform, thisTransform.forward);
							}
							else if (terrainHit.collider.transform.root.gameObject.layer == 9)
							{
								DetonateOnTerrain(TerrainManager.manager.thisTransform, thisTransform.forward);
							}
						}
					}

					// Checking EKBHPMEBBEB prevents a second handler from running in the same step
					// after the linecast already detonated.
					if (terrainColliderActive && EKBHPMEBBEB == false)
					{
						DIDDGMBHNFO(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}

					if (TerrainManager.manager && EKBHPMEBBEB == false)
					{
						// SampleHeight is relative to the terrain object, so the terrain's y is
						// added before comparing. A shell below the surface is lifted onto it
						// before JIMNPPBHEPN is called.
						float terrainHeightSample = TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position);
						if (terrainHeightSample + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
						{
							thisTransform.position = new Vector3(thisTransform.position.x, 
							                                     terrainHeightSample + TerrainManager.manager.thisTransform.position.y, 
							                                     thisTransform.position.z);

							JIMNPPBHEPN(thisTransform, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}

					//if in range, blow up regardless
					if (thisTransform.position.y < 1960f)
					{
						// A true result from NavalMine.PDHJKFGACMM calls Detonate with a null
						// target, which takes the water-splash and area-damage branch.
						if (NavalMine.PDHJKFGACMM(thisTransform.position, 907f))
						{
							Detonate(null, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
				}
				
				// Stored after the checks so the next step's rotation and backward linecast
				// measure from this position.
				GJKECCCIHOE = thisTransform.position;

				KPJNDMIOEKL();
			}
		}
	}

	public static float DistanceY (Vector3 a, Vector3 b)
	{
		if (SqrtHelper.helper)
		{
			return SqrtHelper.helper.OELBPHIHMLH(b, a);
		}
		
		//backup plan
		return NDLGLAKLANO(b, a);
	}
}
