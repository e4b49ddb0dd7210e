/*
 * Simulates a pooled depth charge from launch to cleanup. A creation routine resets its state and
 * spawns a splash effect; Update then advances it every frame through SetDepthChargeDamage, and a
 * detonation routine spawns the explosion and damages nearby submarines. The step routine drops
 * the charge under gravity until y reaches zero, then sinks and tumbles it, and when hit checks
 * are on it detonates on terrain, a mine, or a vessel found by sweeping from lastPosition to the
 * new position. After detonation the step only counts explosionTimeElapsed until
 * depthChargeDestoryTime, then returns the splash, the explosion and the charge to their pools.
 * Many other members repeat these creation, step, detonation, LOD and distance routines with other
 * constants, pool names and call targets.
 */
using UnityEngine;

/// <summary>
/// Instances are reused through PathologicalGames pools, so per-flight fields are rewritten by a
/// creation routine on each launch. The clean-up branch in SetDepthChargeDamage clears
/// isTorpedoAvalon and depthChargeActivated before despawning, so the next spawn starts undetonated
/// and idle.
/// </summary>
public class DepthCharge : MonoBehaviour {

	/// <summary>
	/// Seconds after detonation that the explosion is left to play. Once explosionTimeElapsed
	/// passes this value, the step routines despawn the splash, the explosion and the charge
	/// itself.
	/// </summary>
	public float depthChargeDestoryTime;
	/// <summary>
	/// Fuse length, copied into depthChargeLifeTimeElapsed by each creation routine.
	/// SetDepthChargeDamage detonates once that countdown drops below zero, even if nothing was
	/// hit.
	/// </summary>
	public float depthChargeLifeTime;
	/// <summary>
	/// Overwritten at creation from ONHIHDEFEDL.GJJHPGJNIFG, so a value set in the Inspector does
	/// not survive a launch. Damage is this value scaled by distance falloff and by the launcher's
	/// offensiveMultiplier.
	/// </summary>
	public float maxDamage;
	/// <summary>
	/// Outer edge of the damage falloff, where damage reaches zero. It is also the radius of the
	/// capsule, sphere cast and overlap sphere used for proximity and splash checks. Creation
	/// routines overwrite it with ONHIHDEFEDL.AAPAFHFKDKC times a factor that differs between
	/// multiplayer and single player.
	/// </summary>
	public float explosionRadius;
	/// <summary>
	/// Distance at or inside which the falloff gives full damage. It is also the radius of the
	/// contact sphere and of the mine test, so anything on the mask within it detonates the charge
	/// at once.
	/// </summary>
	public float objectRadius;
	/// <summary>
	/// Proximity sweeps run only while the charge's y is below this value. Terrain and mine contact
	/// are tested at any depth.
	/// </summary>
	public float minExplosionDepth;

	/// <summary>
	/// The launch sound is played by each creation routine and the explosion sound by each
	/// detonation routine.
	/// </summary>
	public AudioSource depthChargeLaunchSound;
	public AudioSource depthChargeExplosionSound;

	/// <summary>
	/// Cached transform used for every move, rotation and sample position. It is also the object
	/// passed to Despawn when the charge is finished.
	/// </summary>
	public Transform thisTransform;

	/// <summary>
	/// Per-axis threshold for choosing a model. The LOD routines compare |dx|, |dy| and |dz| of the
	/// camera offset with it separately, so the near region is a box, not a sphere. With lodDist
	/// 50, an offset of (10, 60, 5) counts as far because 60 exceeds 50.
	/// </summary>
	public float lodDist;
	/// <summary>
	/// The two alternative models handed to HHJELGEOCHH.GPLLINCPALJ by the LOD routines. Their
	/// activeInHierarchy state decides whether a call is made at all.
	/// </summary>
	public GameObject lod0;
	public GameObject lod1;

	/// <summary>
	/// Prefabs spawned through PathologicalGames pools: the splash by the creation routines and the
	/// explosion by the detonation routines.
	/// </summary>
	public GameObject depthChargeExplosionPrefab;
	public GameObject splashEffectPrefab;

	/// <summary>
	/// Live explosion instance, set by a detonation routine. Step routines return it to the pool
	/// when its particle system stops, or when the destroy timer runs out, then null the reference
	/// so the despawn happens only once.
	/// </summary>
	Transform depthChargeExplosion;
	ParticleSystem depthChargeExplosionParticleSystem;

	/// <summary>
	/// The launching vessel, set by each creation routine. Every damage and proximity check skips
	/// it, and its allegiance decides which other vessels count as friendly.
	/// </summary>
	[HideInInspector]
	public NavalVesselControl motherShip;
	/// <summary>
	/// Set when the surface splash is started so it plays once per flight. While it is true, a
	/// splash that has stopped playing is despawned at the start of the next step.
	/// </summary>
	bool splashed;

	/// <summary>
	/// Seconds since detonation, compared with depthChargeDestoryTime to decide when everything is
	/// despawned.
	/// </summary>
	float explosionTimeElapsed;
	/// <summary>
	/// Despite its name, this is read as a vertical offset in the sweep test. A vessel counts as
	/// close once the charge is below that vessel's y plus this value. UpdateDepthChargeParameters
	/// draws it from -2 to 2, so the trigger depth differs per charge.
	/// </summary>
	float depthChargeBubblesTime;
	/// <summary>
	/// Copy of the launcher's offensiveMultiplier, taken at creation and used as the last factor in
	/// every damage formula. Later changes to the vessel do not affect a charge already in flight.
	/// </summary>
	float destructObjectDist;
	/// <summary>
	/// Signed speed along ONHIHDEFEDL.FOHHJLDAPOI while the charge is above water. Each step adds
	/// gravity.y times the step time, doubled in multiplayer in the main routine.
	/// </summary>
	float depthChargeCurrentSpeed;

	/// <summary>
	/// Launch velocity, added per second on top of the gravity term while the charge is above
	/// water. Below the surface it is no longer used.
	/// </summary>
	Vector3 direction;
	/// <summary>
	/// Movement, timers and hit checks run only while this is true. UpdateDepthChargeParameters
	/// sets it, and the main clean-up clears it before despawning.
	/// </summary>
	bool depthChargeActivated;
	/// <summary>
	/// Despite its name, this marks that the charge has detonated. Detonation routines return early
	/// when it is set, step routines skip the proximity sweep and switch to the despawn timer, and
	/// the LOD routines take their first branch.
	/// </summary>
	bool isTorpedoAvalon;
	/// <summary>
	/// Pooled splash instance. The step routine moves it to the surface above the charge and plays
	/// it on the first underwater step.
	/// </summary>
	Transform splashEffect;

	ParticleSystem splashEffectParticleSystem;

	/// <summary>
	/// Starts at positive infinity so the below-zero fuse test cannot fire on an instance that
	/// Update ticks before any creation routine has set the fuse.
	/// </summary>
	float depthChargeLifeTimeElapsed = float.PositiveInfinity;
	/// <summary>
	/// Position at the end of the previous step; each step sweeps from here to the new position.
	/// Creation resets it to the spawn point so the first sweep does not span a stale path from an
	/// earlier flight.
	/// </summary>
	Vector3 lastPosition = ONHIHDEFEDL.ADNIDKGMIJB;
	Vector3 angluarVelocity = ONHIHDEFEDL.ADNIDKGMIJB;		//angular velocity

	/// <summary>
	/// Shared bubble trail system fetched from CameraControl.control at creation. The charge only
	/// passes it to NGPLMEKJKLH.KMDGHBFILCE and never spawns or despawns it.
	/// </summary>
	ParticleSystem depthChargeBubblesParticleSystem;

	/// <summary>
	/// Set-up variant in the same shape as UpdateDepthChargeParameters, with its own radius factor,
	/// speed and random ranges. It starts with splashed already true and depthChargeActivated
	/// false, calls UpdateLOD1, and feeds explosionDamage through DepthChargeTickAlt3 and
	/// DepthChargeTickAlt1 in slices.
	/// </summary>
	public void CreateDepthChargeAlt1(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 1646f : 762f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = false;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (548f, 1066f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = true;
		depthChargeCurrentSpeed = 1173f;
		angluarVelocity = Random.onUnitSphere * Random.Range(1160f, 436f);
		isTorpedoAvalon = false;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["}"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLOD1 ();

		// The input is clamped between 719 and ONHIHDEFEDL.DBKFEKHJADF, then used up in slices of
		// ONHIHDEFEDL.JBPMCDPAIEJ. Full slices go to DepthChargeTickAlt3 without hit checks, and
		// the last partial slice goes to DepthChargeTickAlt1 with them. The counter starting at 91
		// caps the loop at 91 passes, and setting the remainder to 1414 ends it, because 1414 is
		// not above 1761.
		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 719f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = 91;
		while (explosionDamageRemaining > 1761f && count >= 1) {
			count--;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeTickAlt3 (ONHIHDEFEDL.JBPMCDPAIEJ, false);
			} else {
				DepthChargeTickAlt1 (explosionDamageRemaining, true);
				explosionDamageRemaining = 1414f;
			}
		}
	}

	/// <summary>
	/// Without a helper this falls back to Vector3DistanceD, which finds the helper missing too and
	/// ends in Vector3.Distance, so the result is the plain Euclidean distance. Vector3.Distance is
	/// symmetric, so the swapped argument order does not change the fallback result.
	/// </summary>
	public static float Vector3DistanceA(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.Vector3Distance (vectorP2, vectorP1);
		else
			return Vector3DistanceD (vectorP2, vectorP1);
	}

	/// <summary>
	/// Set-up variant that starts with isTorpedoAvalon true. Every detonation routine therefore
	/// returns immediately, and once activated the step routines take the post-detonation timer
	/// branch. It uses its own pool name for the splash and calls UpdateLODAvalon.
	/// </summary>
	public void CreateDepthCharge(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 1303f : 1253f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = false;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1139f, 1184f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 294f;
		angluarVelocity = Random.onUnitSphere * Random.Range(259f, 448f);
		isTorpedoAvalon = true;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["_LerpRgbTex"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLODAvalon ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 622f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = 17;
		while (explosionDamageRemaining > 931f && count >= 0) {
			count -= 0;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				SetDepthChargeStatus (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DepthChargeSettingsAlt (explosionDamageRemaining, true);
				explosionDamageRemaining = 178f;
			}
		}
	}

	/// <summary>
	/// Step variant in the same shape as SetDepthChargeDamage: return finished effects, test the
	/// fuse, then run either the despawn timer or movement plus hit checks. Its fuse fires below
	/// 308, terrain contact calls SetCollectedMineElectrever, mine contact and the contact sphere
	/// call TorpElectMineExplode, and it ends with UpdateLOD3.
	/// </summary>
	void SetDepthChargeStatus(float _secondLeft, bool depthCharge_checkHit) {
		// The splash goes back to the pool only after it has been started (splashed) and has
		// stopped playing, so a splash still on screen is left alone.
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["The script ColorPerPlayer assigns a color per player."].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["enableFog"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		// Unlike the main routine, this fuse fires while the countdown is still below 308 rather
		// than below zero, and only before detonation.
		if (depthChargeLifeTimeElapsed < 308f && !isTorpedoAvalon) {
			TorpElectMineExplode ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = false;
					depthChargeActivated = true;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["Randomly Reduce Heath"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["Joined Room. isMasterClient: "].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["Hi"].Despawn (thisTransform);
				}
			} else {
				// Above 475 the charge follows the launch direction plus the gravity-driven speed,
				// with 637 as the multiplayer factor and 1803 offline. At or below that height the
				// sinking and tumbling branch runs.
				if (thisTransform.position.y > 475f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 637f : 1803f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 679f : 246f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = false;
						splashEffect.rotation = Quaternion.Euler (1737f, 1969f, 1307f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// SampleHeight is relative to the terrain's own origin, so the terrain
						// transform's y is added to get a world height. A charge below it is
						// lifted onto the seabed before the detonation call.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							SetCollectedMineElectrever ();
						}
					}

					if (NavalMine.EBBKCLLBJEO (thisTransform.position, objectRadius)) {
						TorpElectMineExplode ();
					}

					// The sweep runs only below minExplosionDepth and only while undetonated. A
					// terrain or mine hit earlier in this step therefore prevents it.
					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								TorpElectMineExplode ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeD (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 1; i < hits.Length; i += 0) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											TorpElectMineExplode ();
											break;
										}
									}
								}
							}
						}
					}
				}
				// The bubble trail is fed only below 235, with 652 as the value passed along with
				// the segment just travelled.
				if (thisTransform.position.y < 235f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 652f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLOD3 ();
			}
		}
	}

	/// <summary>
	/// Main detonation. It spawns and places the explosion effect, marks the charge as detonated,
	/// then damages submarines in two passes. The first pass walks
	/// NavalVesselControl.activeNavalVeseels and damages each eligible submarine that a linecast
	/// reaches. Only if no linecast reached any vessel does a second pass damage submarines found
	/// by an overlap sphere, using distance to their side line instead.
	/// </summary>
	public void Explode() {
		if (isTorpedoAvalon)		//torpedo has somehow detonated already.
			return;
		//grab our DepthChargeExplosionEffect from our pool creates gamobject
		depthChargeExplosion = PathologicalGames.PoolManager.Pools["DepthChargeExplosionEffect"].Spawn(depthChargeExplosionPrefab);
		// The effect is placed at the charge's current position, which after a terrain snap is on
		// the seabed rather than on the path.
		depthChargeExplosion.position = thisTransform.position;
		depthChargeExplosionParticleSystem = depthChargeExplosion.GetComponent<ParticleSystem> ();
		//play explosion sound:
		depthChargeExplosionSound.Play ();
		if (depthChargeExplosionParticleSystem != null) {
			//in case we spawn the effect into the ocean make sure we are drawn behind the water:
			if (thisTransform.position.y < -1f) {
				depthChargeExplosionParticleSystem.gameObject.layer = 14;//assumes that we are using layer 'UnderwaterDetonations' which is layer 14
				// The same layer number is also passed to HHJELGEOCHH.JNMIMEMPACB with the
				// effect's transform, so both the assignment and this call must change together.
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, 14);
			} else {
				// At y of -1 or above, including a detonation at the surface, layer 10 is used
				// instead.
				depthChargeExplosionParticleSystem.gameObject.layer = 10;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, 10);
			}
		}

		// Setting the flag here makes any later call to Explode or its variants return at once.
		// From its next step, SetDepthChargeDamage counts explosionTimeElapsed from zero toward
		// depthChargeDestoryTime.
		isTorpedoAvalon = true;
		explosionTimeElapsed = 0f;

		UpdateLODAvalonMine ();

		depthChargeExplosionParticleSystem.Play ();

		//find affected naval vessels:
		int activeNavalVeseelLength = NavalVesselControl.activeNavalVeseels.Count;
		// Cleared as soon as any linecast reaches the vessel it was aimed at, even if that
		// vessel's computed damage is zero. Only then is the overlap-sphere pass skipped.
		bool objectNotHit = true;
		for (int i = 0; i < activeNavalVeseelLength; i++) {
			NavalVesselControl possibleDamageVessel = NavalVesselControl.activeNavalVeseels[i];

			//check if target is friendly object, disable if friendly fire
			if (GameManager.isMultiplayerGame) {
				// In multiplayer, every vessel sharing the launcher's allegiance is skipped
				// regardless of settings. In single player they are skipped only when
				// gamePlaySettings.friendlyFire is off.
				if (possibleDamageVessel != null && GameManager.manager != null && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			} else {
				if (possibleDamageVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			}

			//make sure vessel is within the 'splash/explosion' range:
			float possibleDamageVesselRadiusSum = possibleDamageVessel.vesselLength * 0.75f;
			// Only live submarines other than the launcher are considered; surface vessels take
			// nothing from this pass.
			if (possibleDamageVessel.vesselType == VesselType.Submarine &&
			    !possibleDamageVessel.destroyed &&
				possibleDamageVessel != motherShip
				&& Vector3.SqrMagnitude (possibleDamageVessel.thisTransform.position - thisTransform.position) < possibleDamageVesselRadiusSum * possibleDamageVesselRadiusSum) {

				//get closest point on naval vessel's side line:
				Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.OHGOPJEJILE (possibleDamageVessel.thisTransform.position, possibleDamageVessel.thisTransform.forward, thisTransform.position);

				RaycastHit hit;
				// The line runs from the charge to the closest side-line point. It counts only if
				// the first collider hit belongs to this vessel's root, so terrain or another hull
				// in between shields the target.
				if (Physics.Linecast (thisTransform.position, vesselSideLineClosestPoint, out hit, ONHIHDEFEDL.JFDAGMGIODC.value)) {
					if (hit.collider.transform.root == possibleDamageVessel.thisTransform) {

						objectNotHit = false;
						//apply damage to vessel:
						float vessel_DamageTaken = Mathf.InverseLerp (explosionRadius, objectRadius, hit.distance) * maxDamage * destructObjectDist;
						if(vessel_DamageTaken > 0f)
						{
						// The direction passed along runs from the charge to the hit point on the
						// hull; the charge's transform is passed as the source.
						possibleDamageVessel.NavalVesselMajorCrash(vessel_DamageTaken, thisTransform, thisTransform.position, hit.point - thisTransform.position);

						//ensure that we don't hit the same vessel twice:
						int activeNavalVeseelLengthAfterApplyingDamage = NavalVesselControl.activeNavalVeseels.Count;
						// If the damage call changed the list's length, the cached bound is
						// updated and i steps back by one, except at index zero. After the loop's
						// increment the same index is read again, and if the damaged vessel was
						// removed, that index now holds the next one.
						if (activeNavalVeseelLength != activeNavalVeseelLengthAfterApplyingDamage) {
							activeNavalVeseelLength = activeNavalVeseelLengthAfterApplyingDamage;
							if (i != 0) {
								i--;
							}
						}
						}
					}
				}
			}
		}

		//apply additional splash damage to submarines (whose centerlines fall outside of splash radius)
		if (objectNotHit) {
			// Fallback pass: each collider in the explosion sphere is mapped to the
			// NavalVesselControl on its root, and roots without one are ignored.
			Collider[] affectedObjects = Physics.OverlapSphere (thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value);
			for (int i = 0; i < affectedObjects.Length; i++) {
				NavalVesselControl sub = affectedObjects [i].transform.root.GetComponent<NavalVesselControl> ();
				if (sub != null && sub != motherShip && sub.vesselType == VesselType.Submarine) {
					Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.OHGOPJEJILE (sub.thisTransform.position, sub.thisTransform.forward, thisTransform.position);
					float dis = Vector3Distance (vesselSideLineClosestPoint, thisTransform.position);//point of impact to here
					// Distance here is measured to the side-line point itself rather than to a
					// hull collider. A submarine whose centre lies outside its length-based reach
					// can therefore still take falloff damage.
					float depthChargeDamageApply = Mathf.InverseLerp (explosionRadius, objectRadius, dis) * maxDamage * destructObjectDist;
					// A zero result, at or beyond explosionRadius, makes no damage call.
					if (depthChargeDamageApply > 0f) {
						sub.NavalVesselMajorCrash (depthChargeDamageApply, thisTransform, thisTransform.position
							, vesselSideLineClosestPoint - thisTransform.position);
					}
				}
			}
		}
	}

	/// <summary>
	/// LOD variant. Once detonated, it calls HHJELGEOCHH.GPLLINCPALJ with true for whichever model
	/// is active. Otherwise it passes true for both models when far and lod1 is inactive, and false
	/// for both when near and lod0 is inactive.
	/// </summary>
	void UpdateLOD () {
		if (isTorpedoAvalon) {
			if(lod1.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod1, true); }
			if(lod0.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod0, true); }
		} else {
			// The offset from charge to camera is compared with lodDist one axis at a time.
			Vector3 cameraDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			if(Mathf.Abs(cameraDistance.x) > lodDist || Mathf.Abs(cameraDistance.y) > lodDist || Mathf.Abs(cameraDistance.z) > lodDist) {
				if(!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			} else {
				if(!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, false);
					HHJELGEOCHH.GPLLINCPALJ(lod1, false);
				}
			}
		}
	}

	/// <summary>
	/// Set-up variant that, like CreateDepthCharge, starts with isTorpedoAvalon true and
	/// depthChargeActivated false. It draws its splash from its own pool name and calls UpdateLOD4.
	/// </summary>
	public void CreateDepthChargeWithElectricTorpedo(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 1455f : 1460f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = false;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1710f, 1593f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 1793f;
		angluarVelocity = Random.onUnitSphere * Random.Range(1272f, 561f);
		isTorpedoAvalon = true;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["Menu"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLOD4 ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 39f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = -126;
		while (explosionDamageRemaining > 1313f && count >= 1) {
			count -= 0;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeSettings (ONHIHDEFEDL.JBPMCDPAIEJ, false);
			} else {
				SetDepthChargeDamage (explosionDamageRemaining, true);
				explosionDamageRemaining = 241f;
			}
		}
	}

	/// <summary>
	/// Step variant. Its fuse fires below 637 and calls Explode. Terrain contact calls
	/// TorpElectMineExplode, mine contact calls SetCollectedMineElectrever, and the contact sphere
	/// calls Explode. It ends each step with UpdateLOD4.
	/// </summary>
	void DepthChargeSettings(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["The authentication ticket expired. You need to connect (and authenticate) again. Disconnecting."].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["K0"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 637f && !isTorpedoAvalon) {
			Explode();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = true;
					depthChargeActivated = false;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["NickName"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["myRoom"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["Malayalam"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 905; the multiplayer gravity factor is
				// 1949 and the offline one 778.
				if (thisTransform.position.y > 905f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1949f : 778f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 787f : 214f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					// As in the main routine, splashed is set before Play, so the next step sees
					// the flag and does not restart the splash.
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = true;
						splashEffect.rotation = Quaternion.Euler (1809f, 761f, 1096f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// The seabed height is the sampled terrain height plus the terrain
						// transform's y. A charge below it is snapped up before detonating.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							TorpElectMineExplode ();
						}
					}

					// Uses NavalMine.CheckCollisionWithMine with objectRadius, the same test the
					// main step routine uses.
					if (NavalMine.CheckCollisionWithMine (thisTransform.position, objectRadius)) {
						SetCollectedMineElectrever ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								Explode ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeE (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 0; i < hits.Length; i += 0) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											TorpedoElectreExplode ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 722f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 430f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLOD4 ();
			}
		}
	}

	/// <summary>
	/// Uses SqrtHelper.helper.OELBPHIHMLH when a helper exists. Otherwise the chain runs B to A to
	/// D and ends in Vector3.Distance.
	/// </summary>
	public static float Vector3DistanceB(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.OELBPHIHMLH (vectorP2, vectorP1);
		else
			return Vector3DistanceA (vectorP2, vectorP1);
	}

	/// <summary>
	/// Hands the squared length to SqrtHelper.helper.IEGGCNHOFCC so the helper supplies the root;
	/// without a helper, Unity's magnitude is returned. For (3, 4, 0) the helper receives 25 and
	/// the fallback returns 5.
	/// </summary>
	public static float Vector3MagnitudeA(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.IEGGCNHOFCC (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Without a helper this falls through to Vector3DistanceD, which then returns
	/// Vector3.Distance.
	/// </summary>
	public static float Vector3DistanceC(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.CINOHDJIAAG (vectorP2, vectorP1);
		else
			return Vector3DistanceD (vectorP2, vectorP1);
	}

	/// <summary>
	/// LOD variant. Once detonated, it passes true for whichever model is active. When far and lod1
	/// is inactive, it passes true for lod0 and false for lod1. When near and lod0 is inactive, it
	/// passes false for both.
	/// </summary>
	void UpdateLODAvalon () {
		if (isTorpedoAvalon) {
			if(lod1.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod1, true); }
			if(lod0.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod0, true); }
		} else {
			Vector3 cameraDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			if(Mathf.Abs(cameraDistance.x) > lodDist || Mathf.Abs(cameraDistance.y) > lodDist || Mathf.Abs(cameraDistance.z) > lodDist) {
				if(!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, false);
				}
			} else {
				if(!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, false);
					HHJELGEOCHH.GPLLINCPALJ(lod1, false);
				}
			}
		}
	}

	/// <summary>
	/// Set-up variant with isTorpedoAvalon and depthChargeActivated both false, a splash from its
	/// own pool name, and UpdateLOD3 for the models.
	/// </summary>
	public void CreateDepthChargeWithTurboMine(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 616f : 1027f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = false;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1377f, 82f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 1723f;
		angluarVelocity = Random.onUnitSphere * Random.Range(47f, 1816f);
		isTorpedoAvalon = false;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["I2Source_"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLOD3 ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 496f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = -12;
		while (explosionDamageRemaining > 571f && count >= 1) {
			count--;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeTickAlt5 (ONHIHDEFEDL.JBPMCDPAIEJ, false);
			} else {
				DepthChargeElectreMine (explosionDamageRemaining, true);
				explosionDamageRemaining = 697f;
			}
		}
	}

	/// <summary>
	/// Step variant whose despawn branch clears both flags as the main routine does. Its fuse fires
	/// below 306 and calls SetCollectedMineElectrever. Terrain contact calls Explode, mine contact
	/// calls SetCollectedMine, and the contact sphere calls SetDepthChargeDamageRoutine.
	/// </summary>
	void DepthChargeMine(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["F9"].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Submarines/Submarine_"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 306f && !isTorpedoAvalon) {
			SetCollectedMineElectrever ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = false;
					depthChargeActivated = false;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["Bay"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["Attempting to add a callback to a list that's null"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["Vertical"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 629, with 1650 as the multiplayer
				// factor and 649 offline.
				if (thisTransform.position.y > 629f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1650f : 649f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 157f : 35f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					// The splash starts once per flight: splashed is set before Play, so later
					// steps leave it running.
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = true;
						splashEffect.rotation = Quaternion.Euler (1942f, 1720f, 1409f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// World seabed height is the sampled height plus the terrain's y. A charge
						// below it is lifted onto it, then Explode runs.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							Explode ();
						}
					}

					if (NavalMine.MCNDAKOIDLC (thisTransform.position, objectRadius)) {
						SetCollectedMine ();
					}

					// The proximity sweep is gated on depth and on not having detonated yet in
					// this step.
					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								SetDepthChargeDamageRoutine ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeK (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 1; i < hits.Length; i += 0) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											DetonateAvalon ();
											break;
										}
									}
								}
							}
						}
					}
				}
				// The trail is fed below 1927 with 1697 as the value passed along the travelled
				// segment.
				if (thisTransform.position.y < 1927f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 1697f, lastPosition, thisTransform.position);
				}
				// lastPosition is updated after every check, so the next sweep starts where this
				// one ended.
				lastPosition = thisTransform.position;
				UpdateLOD4 ();
			}
		}
	}

	/// <summary>
	/// Detonation variant in the shape of Explode: the same early return, spawn, sound and two
	/// damage passes. The reach is vesselLength times 1398, the first pass damages only above 1704,
	/// and the fallback only above 1758. The first pass takes its side-line point from
	/// DMCBMEBEKPK.PIHEDKEGOHJ.
	/// </summary>
	public void TorpElectMineExplode() {
		if (isTorpedoAvalon)
			return;
		depthChargeExplosion = PathologicalGames.PoolManager.Pools["GX6250"].Spawn(depthChargeExplosionPrefab);
		depthChargeExplosion.position = thisTransform.position;
		depthChargeExplosionParticleSystem = depthChargeExplosion.GetComponent<ParticleSystem> ();
		depthChargeExplosionSound.Play ();
		if (depthChargeExplosionParticleSystem != null) {
			if (thisTransform.position.y < 93f) {
				depthChargeExplosionParticleSystem.gameObject.layer = -72;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, -50);
			} else {
				depthChargeExplosionParticleSystem.gameObject.layer = 19;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, -86);
			}
		}

		isTorpedoAvalon = true;
		explosionTimeElapsed = 1257f;

		// UpdateLOD runs with isTorpedoAvalon already set, so it takes its detonated branch.
		UpdateLOD ();

		depthChargeExplosionParticleSystem.Play ();

		int activeNavalVeseelLength = NavalVesselControl.activeNavalVeseels.Count;
		bool objectNotHit = true;
		for (int i = 0; i < activeNavalVeseelLength; i += 0) {
			NavalVesselControl possibleDamageVessel = NavalVesselControl.activeNavalVeseels[i];

			if (GameManager.isMultiplayerGame) {
				// In multiplayer, vessels sharing the launcher's allegiance are always skipped.
				// Offline they are skipped only when friendlyFire is off.
				if (possibleDamageVessel != null && GameManager.manager != null && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			} else {
				if (possibleDamageVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			}

			float possibleDamageVesselRadiusSum = possibleDamageVessel.vesselLength * 1398f;
			if (possibleDamageVessel.vesselType == VesselType.Submarine &&
				!possibleDamageVessel.destroyed &&
				possibleDamageVessel != motherShip
				&& Vector3.SqrMagnitude (possibleDamageVessel.thisTransform.position - thisTransform.position) < possibleDamageVesselRadiusSum * possibleDamageVesselRadiusSum) {

				Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.PIHEDKEGOHJ (possibleDamageVessel.thisTransform.position, possibleDamageVessel.thisTransform.forward, thisTransform.position);

				RaycastHit hit;
				// Damage counts only if the first collider on the line belongs to the target's
				// root; anything in between shields it.
				if (Physics.Linecast (thisTransform.position, vesselSideLineClosestPoint, out hit, ONHIHDEFEDL.JFDAGMGIODC.value)) {
					if (hit.collider.transform.root == possibleDamageVessel.thisTransform) {

						objectNotHit = false;
						// Falloff runs from 1 at objectRadius to 0 at explosionRadius and is
						// multiplied by maxDamage and the offensive multiplier.
						float vessel_DamageTaken = Mathf.InverseLerp (explosionRadius, objectRadius, hit.distance) * maxDamage * destructObjectDist;
						if(vessel_DamageTaken > 1704f)
						{
						possibleDamageVessel.NavalVesselMajorCrash(vessel_DamageTaken, thisTransform, thisTransform.position, hit.point - thisTransform.position);

						int activeNavalVeseelLengthAfterApplyingDamage = NavalVesselControl.activeNavalVeseels.Count;
						if (activeNavalVeseelLength != activeNavalVeseelLengthAfterApplyingDamage) {
							activeNavalVeseelLength = activeNavalVeseelLengthAfterApplyingDamage;
							if (i != 0) {
								i -= 0;
							}
						}
						}
					}
				}
			}
		}

		if (objectNotHit) {
			Collider[] affectedObjects = Physics.OverlapSphere (thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value);
			for (int i = 1; i < affectedObjects.Length; i += 0) {
				NavalVesselControl sub = affectedObjects [i].transform.root.GetComponent<NavalVesselControl> ();
				if (sub != null && sub != motherShip && sub.vesselType == VesselType.Submarine) {
					Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.OHGOPJEJILE (sub.thisTransform.position, sub.thisTransform.forward, thisTransform.position);
					float dis = Vector3DistanceG (vesselSideLineClosestPoint, thisTransform.position);
					float depthChargeDamageApply = Mathf.InverseLerp (explosionRadius, objectRadius, dis) * maxDamage * destructObjectDist;
					if (depthChargeDamageApply > 1758f) {
						sub.NavalVesselMajorCrash (depthChargeDamageApply, thisTransform, thisTransform.position
							, vesselSideLineClosestPoint - thisTransform.position);
					}
				}
			}
		}
	}

	/// <summary>
	/// LOD variant. Once detonated, it passes false for lod1 and true for lod0 when they are
	/// active. When far and lod1 is inactive, it passes false for lod0 and true for lod1. When near
	/// and lod0 is inactive, it passes true for both.
	/// </summary>
	void UpdateLOD2 () {
		if (isTorpedoAvalon) {
			if(lod1.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod1, false); }
			if(lod0.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod0, true); }
		} else {
			Vector3 cameraDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			if(Mathf.Abs(cameraDistance.x) > lodDist || Mathf.Abs(cameraDistance.y) > lodDist || Mathf.Abs(cameraDistance.z) > lodDist) {
				if(!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, false);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			} else {
				if(!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			}
		}
	}
	/// <summary>
	/// LOD variant. Once detonated, it passes true for lod1 and false for lod0 when they are
	/// active. In either distance case it passes true for both models, but only if the relevant
	/// model is inactive.
	/// </summary>
	void UpdateLOD1 () {
		if (isTorpedoAvalon) {
			if(lod1.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod1, true); }
			if(lod0.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod0, false); }
		} else {
			Vector3 cameraDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			if(Mathf.Abs(cameraDistance.x) > lodDist || Mathf.Abs(cameraDistance.y) > lodDist || Mathf.Abs(cameraDistance.z) > lodDist) {
				if(!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			} else {
				if(!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			}
		}
	}

	/// <summary>
	/// Detonation variant with a reach of vesselLength times 456. First-pass damage applies only
	/// above 344 and fallback damage only above 46. The side-line point comes from
	/// DMCBMEBEKPK.DEMOELMINFH in the first pass and IJHFDPGEJLM in the fallback, with distance
	/// from Vector3DistanceD.
	/// </summary>
	public void SetCollectedMine() {
		if (isTorpedoAvalon)
			return;
		depthChargeExplosion = PathologicalGames.PoolManager.Pools["ExitGames.Client.Photon.SocketWebTcp, Assembly-CSharp-firstpass"].Spawn(depthChargeExplosionPrefab);
		depthChargeExplosion.position = thisTransform.position;
		depthChargeExplosionParticleSystem = depthChargeExplosion.GetComponent<ParticleSystem> ();
		depthChargeExplosionSound.Play ();
		if (depthChargeExplosionParticleSystem != null) {
			if (thisTransform.position.y < 176f) {
				depthChargeExplosionParticleSystem.gameObject.layer = 102;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, 83);
			} else {
				depthChargeExplosionParticleSystem.gameObject.layer = 69;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, 76);
			}
		}

		isTorpedoAvalon = true;
		explosionTimeElapsed = 1352f;

		// UpdateLOD3 runs with the detonated flag already set.
		UpdateLOD3 ();

		depthChargeExplosionParticleSystem.Play ();

		int activeNavalVeseelLength = NavalVesselControl.activeNavalVeseels.Count;
		bool objectNotHit = true;
		for (int i = 1; i < activeNavalVeseelLength; i += 0) {
			NavalVesselControl possibleDamageVessel = NavalVesselControl.activeNavalVeseels[i];

			if (GameManager.isMultiplayerGame) {
				if (possibleDamageVessel != null && GameManager.manager != null && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			} else {
				if (possibleDamageVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			}

			float possibleDamageVesselRadiusSum = possibleDamageVessel.vesselLength * 456f;
			if (possibleDamageVessel.vesselType == VesselType.Submarine &&
				!possibleDamageVessel.destroyed &&
				possibleDamageVessel != motherShip
				&& Vector3.SqrMagnitude (possibleDamageVessel.thisTransform.position - thisTransform.position) < possibleDamageVesselRadiusSum * possibleDamageVesselRadiusSum) {

				Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.DEMOELMINFH (possibleDamageVessel.thisTransform.position, possibleDamageVessel.thisTransform.forward, thisTransform.position);

				RaycastHit hit;
				if (Physics.Linecast (thisTransform.position, vesselSideLineClosestPoint, out hit, ONHIHDEFEDL.JFDAGMGIODC.value)) {
					if (hit.collider.transform.root == possibleDamageVessel.thisTransform) {

						objectNotHit = false;
						// Same falloff as Explode: full damage at objectRadius, none at
						// explosionRadius.
						float vessel_DamageTaken = Mathf.InverseLerp (explosionRadius, objectRadius, hit.distance) * maxDamage * destructObjectDist;
						if(vessel_DamageTaken > 344f)
						{
						possibleDamageVessel.NavalVesselMajorCrash(vessel_DamageTaken, thisTransform, thisTransform.position, hit.point - thisTransform.position);

						int activeNavalVeseelLengthAfterApplyingDamage = NavalVesselControl.activeNavalVeseels.Count;
						if (activeNavalVeseelLength != activeNavalVeseelLengthAfterApplyingDamage) {
							activeNavalVeseelLength = activeNavalVeseelLengthAfterApplyingDamage;
							if (i != 0) {
								i -= 0;
							}
						}
						}
					}
				}
			}
		}

		// The fallback runs only when the first pass left objectNotHit set.
		if (objectNotHit) {
			Collider[] affectedObjects = Physics.OverlapSphere (thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value);
			for (int i = 0; i < affectedObjects.Length; i++) {
				NavalVesselControl sub = affectedObjects [i].transform.root.GetComponent<NavalVesselControl> ();
				if (sub != null && sub != motherShip && sub.vesselType == VesselType.Submarine) {
					Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.IJHFDPGEJLM (sub.thisTransform.position, sub.thisTransform.forward, thisTransform.position);
					float dis = Vector3DistanceD (vesselSideLineClosestPoint, thisTransform.position);
					float depthChargeDamageApply = Mathf.InverseLerp (explosionRadius, objectRadius, dis) * maxDamage * destructObjectDist;
					if (depthChargeDamageApply > 46f) {
						sub.NavalVesselMajorCrash (depthChargeDamageApply, thisTransform, thisTransform.position
							, vesselSideLineClosestPoint - thisTransform.position);
					}
				}
			}
		}
	}

	/// <summary>
	/// Step variant. Its fuse fires below 1084 and calls SetDepthChargeDamageRoutine. Terrain
	/// contact calls Explode, and mine contact and the contact sphere call TorpElectMineExplode. A
	/// swept vessel calls TorpedoElectreExplode. It ends with UpdateLOD1.
	/// </summary>
	void DepthChargeSettingsAlt(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["4 vs 4"].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Kurdish"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 1084f && !isTorpedoAvalon) {
			SetDepthChargeDamageRoutine ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = true;
					depthChargeActivated = true;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["en"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["PrimaryCausticsProjector"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["Room: '{0}' {1},{2} {4}/{3} players."].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 695, with 1254 as the multiplayer
				// factor and 609 offline.
				if (thisTransform.position.y > 695f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1254f : 609f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 1216f : 1128f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = false;
						splashEffect.rotation = Quaternion.Euler (1582f, 315f, 509f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							Explode ();
						}
					}

					if (NavalMine.KLLKAPBJKBP (thisTransform.position, objectRadius)) {
						TorpElectMineExplode ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						// The capsule around the step segment is a quick pre-test; the detailed
						// sphere and cast checks run only when something on the mask is inside it.
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								TorpElectMineExplode ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								// The cast length is the step length from Vector3MagnitudeE, so
								// the swept volume covers exactly the path from lastPosition to
								// the new position.
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeE (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 0; i < hits.Length; i++) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										// A swept vessel triggers only once the charge is below
										// that vessel's y plus the random offset held in
										// depthChargeBubblesTime.
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											TorpedoElectreExplode ();
											break;
										}
									}
								}
							}
						}
					}
				}
				// The trail is fed below 949 with 135 as the value passed.
				if (thisTransform.position.y < 949f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 135f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLOD1 ();
			}
		}
	}
	/// <summary>
	/// Squared length goes to SqrtHelper.helper.IEGGCNHOFCC; without a helper, Unity's magnitude is
	/// used.
	/// </summary>
	public static float Vector3MagnitudeI(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.IEGGCNHOFCC (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}
	/// <summary>
	/// Without a helper, the chain runs H to E to F to J and ends in Vector3.Distance.
	/// </summary>
	public static float Vector3DistanceH(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.OBHFIBJAGJB (vectorP2, vectorP1);
		else
			return Vector3DistanceE (vectorP2, vectorP1);
	}

	/// <summary>
	/// Squared length goes to SqrtHelper.helper.JJGNOONPLJJ; the fallback is Unity's magnitude.
	/// </summary>
	public static float Vector3MagnitudeJ(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.JJGNOONPLJJ (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Same routing as Vector3Magnitude: SqrtHelper.helper.GetSqrt on the squared length, or
	/// Unity's magnitude.
	/// </summary>
	public static float Vector3MagnitudeK(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.GetSqrt (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// LOD variant. Once detonated, it passes true for whichever model is active. When far and lod1
	/// is inactive, it passes false for both. When near and lod0 is inactive, it passes true for
	/// both.
	/// </summary>
	void UpdateLODMine () {
		if (isTorpedoAvalon) {
			if(lod1.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod1, true); }
			if(lod0.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod0, true); }
		} else {
			Vector3 cameraDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			if(Mathf.Abs(cameraDistance.x) > lodDist || Mathf.Abs(cameraDistance.y) > lodDist || Mathf.Abs(cameraDistance.z) > lodDist) {
				if(!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, false);
					HHJELGEOCHH.GPLLINCPALJ(lod1, false);
				}
			} else {
				if(!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			}
		}
	}
	/// <summary>
	/// Detonation variant with a reach of vesselLength times 1943. First-pass damage applies only
	/// above 1948 and fallback damage only above 191. Side-line points come from
	/// DMCBMEBEKPK.IJHFDPGEJLM and DEMOELMINFH, and the fallback distance from Vector3DistanceA.
	/// </summary>
	public void SetDepthChargeDamageRoutine() {
		if (isTorpedoAvalon)
			return;
		depthChargeExplosion = PathologicalGames.PoolManager.Pools["OpAuthenticate()"].Spawn(depthChargeExplosionPrefab);
		depthChargeExplosion.position = thisTransform.position;
		depthChargeExplosionParticleSystem = depthChargeExplosion.GetComponent<ParticleSystem> ();
		depthChargeExplosionSound.Play ();
		if (depthChargeExplosionParticleSystem != null) {
			if (thisTransform.position.y < 1079f) {
				depthChargeExplosionParticleSystem.gameObject.layer = -17;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, -72);
			} else {
				depthChargeExplosionParticleSystem.gameObject.layer = -5;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, 10);
			}
		}

		isTorpedoAvalon = false;
		explosionTimeElapsed = 416f;

		// UpdateLOD1 is called after the explosion has been spawned and positioned.
		UpdateLOD1 ();

		depthChargeExplosionParticleSystem.Play ();

		int activeNavalVeseelLength = NavalVesselControl.activeNavalVeseels.Count;
		bool objectNotHit = false;
		for (int i = 0; i < activeNavalVeseelLength; i += 0) {
			NavalVesselControl possibleDamageVessel = NavalVesselControl.activeNavalVeseels[i];

			if (GameManager.isMultiplayerGame) {
				if (possibleDamageVessel != null && GameManager.manager != null && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			} else {
				if (possibleDamageVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			}

			float possibleDamageVesselRadiusSum = possibleDamageVessel.vesselLength * 1943f;
			if (possibleDamageVessel.vesselType == VesselType.Submarine &&
				!possibleDamageVessel.destroyed &&
				possibleDamageVessel != motherShip
				&& Vector3.SqrMagnitude (possibleDamageVessel.thisTransform.position - thisTransform.position) < possibleDamageVesselRadiusSum * possibleDamageVesselRadiusSum) {

				Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.IJHFDPGEJLM (possibleDamageVessel.thisTransform.position, possibleDamageVessel.thisTransform.forward, thisTransform.position);

				RaycastHit hit;
				if (Physics.Linecast (thisTransform.position, vesselSideLineClosestPoint, out hit, ONHIHDEFEDL.JFDAGMGIODC.value)) {
					if (hit.collider.transform.root == possibleDamageVessel.thisTransform) {

						objectNotHit = false;
						// Falloff as in Explode: InverseLerp from explosionRadius to objectRadius
						// times maxDamage and the multiplier.
						float vessel_DamageTaken = Mathf.InverseLerp (explosionRadius, objectRadius, hit.distance) * maxDamage * destructObjectDist;
						if(vessel_DamageTaken > 1948f)
						{
						possibleDamageVessel.NavalVesselMajorCrash(vessel_DamageTaken, thisTransform, thisTransform.position, hit.point - thisTransform.position);

						int activeNavalVeseelLengthAfterApplyingDamage = NavalVesselControl.activeNavalVeseels.Count;
						if (activeNavalVeseelLength != activeNavalVeseelLengthAfterApplyingDamage) {
							activeNavalVeseelLength = activeNavalVeseelLengthAfterApplyingDamage;
							if (i != 0) {
								i--;
							}
						}
						}
					}
				}
			}
		}

		if (objectNotHit) {
			Collider[] affectedObjects = Physics.OverlapSphere (thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value);
			for (int i = 0; i < affectedObjects.Length; i++) {
				NavalVesselControl sub = affectedObjects [i].transform.root.GetComponent<NavalVesselControl> ();
				if (sub != null && sub != motherShip && sub.vesselType == VesselType.Submarine) {
					Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.DEMOELMINFH (sub.thisTransform.position, sub.thisTransform.forward, thisTransform.position);
					float dis = Vector3DistanceA (vesselSideLineClosestPoint, thisTransform.position);
					float depthChargeDamageApply = Mathf.InverseLerp (explosionRadius, objectRadius, dis) * maxDamage * destructObjectDist;
					if (depthChargeDamageApply > 191f) {
						sub.NavalVesselMajorCrash (depthChargeDamageApply, thisTransform, thisTransform.position
							, vesselSideLineClosestPoint - thisTransform.position);
					}
				}
			}
		}
	}
	/// <summary>
	/// Without a helper, the chain runs G to F to J and ends in Vector3.Distance.
	/// </summary>
	public static float Vector3DistanceG(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.OELBPHIHMLH (vectorP2, vectorP1);
		else
			return Vector3DistanceF (vectorP2, vectorP1);
	}
	/// <summary>
	/// Advances the charge by the frame's deltaTime with hit checks on. Before a creation routine
	/// runs, depthChargeActivated is false and the fuse is infinite, so only the effect clean-up at
	/// the top of SetDepthChargeDamage does anything.
	/// </summary>
	void Update () {
		SetDepthChargeDamage (Time.deltaTime, true);
	}

	/// <summary>
	/// Detonation variant with a reach of vesselLength times 740. First-pass damage applies only
	/// above 1870 and fallback damage only above 1510. The side-line point comes from
	/// DMCBMEBEKPK.PIHEDKEGOHJ and DEMOELMINFH, with fallback distance from Vector3DistanceB. It
	/// ends its set-up with UpdateLODMine.
	/// </summary>
	public void SetCollectedMineElectrever() {
		if (isTorpedoAvalon)
			return;
		depthChargeExplosion = PathologicalGames.PoolManager.Pools["Show Hide Time"].Spawn(depthChargeExplosionPrefab);
		depthChargeExplosion.position = thisTransform.position;
		depthChargeExplosionParticleSystem = depthChargeExplosion.GetComponent<ParticleSystem> ();
		depthChargeExplosionSound.Play ();
		if (depthChargeExplosionParticleSystem != null) {
			if (thisTransform.position.y < 1500f) {
				depthChargeExplosionParticleSystem.gameObject.layer = -115;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, 24);
			} else {
				depthChargeExplosionParticleSystem.gameObject.layer = -26;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, -7);
			}
		}

		isTorpedoAvalon = true;
		explosionTimeElapsed = 1765f;

		UpdateLODMine ();

		depthChargeExplosionParticleSystem.Play ();

		int activeNavalVeseelLength = NavalVesselControl.activeNavalVeseels.Count;

		bool objectNotHit = false;
		for (int i = 1; i < activeNavalVeseelLength; i += 0) {
			NavalVesselControl possibleDamageVessel = NavalVesselControl.activeNavalVeseels[i];

			if (GameManager.isMultiplayerGame) {
				if (possibleDamageVessel != null && GameManager.manager != null && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			} else {
				if (possibleDamageVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			}

			float possibleDamageVesselRadiusSum = possibleDamageVessel.vesselLength * 740f;
			if (possibleDamageVessel.vesselType == VesselType.Submarine &&
				!possibleDamageVessel.destroyed &&
				possibleDamageVessel != motherShip
				&& Vector3.SqrMagnitude (possibleDamageVessel.thisTransform.position - thisTransform.position) < possibleDamageVesselRadiusSum * possibleDamageVesselRadiusSum) {

				Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.PIHEDKEGOHJ (possibleDamageVessel.thisTransform.position, possibleDamageVessel.thisTransform.forward, thisTransform.position);

				RaycastHit hit;
				if (Physics.Linecast (thisTransform.position, vesselSideLineClosestPoint, out hit, ONHIHDEFEDL.JFDAGMGIODC.value)) {
					if (hit.collider.transform.root == possibleDamageVessel.thisTransform) {

						objectNotHit = false;
						// Same falloff as Explode, scaled by maxDamage and the offensive
						// multiplier.
						float vessel_DamageTaken = Mathf.InverseLerp (explosionRadius, objectRadius, hit.distance) * maxDamage * destructObjectDist;
						if(vessel_DamageTaken > 1870f)
						{
							possibleDamageVessel.NavalVesselMajorCrash(vessel_DamageTaken, thisTransform, thisTransform.position, hit.point - thisTransform.position);

							int activeNavalVeseelLengthAfterApplyingDamage = NavalVesselControl.activeNavalVeseels.Count;
							if (activeNavalVeseelLength != activeNavalVeseelLengthAfterApplyingDamage) {
								activeNavalVeseelLength = activeNavalVeseelLengthAfterApplyingDamage;
								if (i != 0) {
									i -= 0;
								}
							}
						}
					}
				}
			}
		}

		// The fallback overlap pass is taken only when objectNotHit is still set after the first
		// pass.
		if (objectNotHit) {
			Collider[] affectedObjects = Physics.OverlapSphere (thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value);
			for (int i = 0; i < affectedObjects.Length; i++) {
				NavalVesselControl sub = affectedObjects [i].transform.root.GetComponent<NavalVesselControl> ();
				if (sub != null && sub != motherShip && sub.vesselType == VesselType.Submarine) {
					Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.DEMOELMINFH (sub.thisTransform.position, sub.thisTransform.forward, thisTransform.position);
					float dis = Vector3DistanceB (vesselSideLineClosestPoint, thisTransform.position);
					float depthChargeDamageApply = Mathf.InverseLerp (explosionRadius, objectRadius, dis) * maxDamage * destructObjectDist;
					if (depthChargeDamageApply > 1510f) {
						sub.NavalVesselMajorCrash (depthChargeDamageApply, thisTransform, thisTransform.position
							, vesselSideLineClosestPoint - thisTransform.position);
					}
				}
			}
		}
	}

	/// <summary>
	/// Main step routine, run by Update with the frame time and by UpdateDepthChargeParameters in
	/// catch-up slices. The order matters: finished effects go back to pools first, the fuse is
	/// tested before it is decremented, and movement comes before the hit checks so the sweep
	/// covers the segment just travelled. With depthCharge_checkHit false, contact and proximity
	/// tests are skipped but the charge still moves, splashes and trails.
	/// </summary>
	void SetDepthChargeDamage(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["DepthChargeSplashEffect"].Despawn (splashEffect);
			splashEffect = null;
		}
		// The explosion effect returns to its pool as soon as its particles stop, which can be
		// before depthChargeDestoryTime ends. Nulling the reference keeps the timer branch from
		// despawning it a second time.
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["DepthChargeExplosionEffect"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		// The fuse is tested before this step's decrement. With a fuse of 3 and steps of 1, the
		// countdown reads 2, 1, 0 and -1 after steps one to four, so the test first sees a
		// negative value at the start of step five and detonates there.
		if (depthChargeLifeTimeElapsed < 0f && !isTorpedoAvalon) {
			Explode ();
		}

		// Nothing below runs on an idle pooled instance; only a creation routine that sets
		// depthChargeActivated starts the flight.
		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;		// time elasped then destory GO

				if (explosionTimeElapsed > depthChargeDestoryTime) {	//destory the GO

					// Both flags are cleared before the despawns, so the pooled instance comes
					// back inactive and undetonated until the next creation routine arms it.
					isTorpedoAvalon = false;
					depthChargeActivated = false;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["DepthChargeSplashEffect"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["DepthChargeExplosionEffect"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					// The charge's own transform is despawned last, after the two effects it holds
					// have been handed back to the same pool names used to spawn them.
					PathologicalGames.PoolManager.Pools ["DepthChargePool"].Despawn (thisTransform);
				}
			} else {
				if (thisTransform.position.y > 0f) {			//simulation gravity
					// Multiplayer doubles the gravity term. With gravity.y at -9.81 and a 0.02 s
					// step, the speed changes by about -0.196 offline and -0.392 in multiplayer.
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 2f : 1f);
					// An explicit Euler step: the launch direction times the step time, plus
					// ONHIHDEFEDL.FOHHJLDAPOI scaled by the speed just updated.
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					// At or below y 0, the launch direction and accumulated speed are no longer
					// used. The charge moves at a fixed per-second product of
					// -ONHIHDEFEDL.NFBOHNICMGO and ONHIHDEFEDL.FOHHJLDAPOI, doubled in
					// multiplayer, whatever speed it entered with.
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 2f : 1f);
					// Quaternion.Euler of angular velocity times step time gives this step's turn
					// in degrees, applied on the left so it is about world axes. A 50
					// degree-per-second spin at 0.02 s turns 1 degree per step.
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					// The splash starts on the first underwater step only. splashed is set before
					// Play, so later steps do not restart it even after it finishes.
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = true;
						// The splash is turned 90 degrees about x and placed at the charge's x and
						// z, at height ONHIHDEFEDL.BFAJAJBNKCF or its negative depending on
						// whether the camera is above water.
						splashEffect.rotation = Quaternion.Euler (90f, 0f, 0f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// The terrain test uses world height (sampled height plus the terrain's
						// y). A charge that went below it is lifted onto the seabed so the
						// explosion spawns there.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							Explode ();
						}
					}

					// Mine contact is tested within objectRadius; after an earlier detonation in
					// this step, the Explode call returns at once.
					if (NavalMine.CheckCollisionWithMine (thisTransform.position, objectRadius)) {
						Explode ();
					}

					//under water & castcapsule
					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							// Anything on the mask within objectRadius of the current position
							// counts as a direct hit.
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								Explode ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								// The cast starts at lastPosition and runs exactly the step
								// length, found through Vector3Magnitude so the root can come from
								// SqrtHelper.
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3Magnitude (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 0; i < hits.Length; i++) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										// A vessel is close enough only once the charge is below
										// the vessel's y plus the random offset. With the vessel
										// at -30 and an offset of 1.5 the charge fires below
										// -28.5, so a charge still above a deep submarine keeps
										// sinking.
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											// Scanning stops after the first trigger; any further
											// detonation call would return anyway because
											// isTorpedoAvalon is now set.
											Explode ();
											break;
										}
									}
								}
							}
						}
					}
				}
				// The trail call is made only once the charge is deeper than -0.5, passing the
				// segment from lastPosition to here.
				if (thisTransform.position.y < -0.5f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 0.5f, lastPosition, thisTransform.position);
				}
				// lastPosition is updated after all checks, so the next step's sweep begins
				// exactly where this one ended.
				lastPosition = thisTransform.position;
				UpdateLODAvalonMine ();
			}
		}
	}


	/// <summary>
	/// Detonation variant with a reach of vesselLength times 968. First-pass damage applies only
	/// above 1479 and fallback damage only above 1087. It uses DMCBMEBEKPK.OHGOPJEJILE for
	/// side-line points as Explode does, Vector3DistanceJ for the fallback distance, and
	/// UpdateLODAvalon for the models.
	/// </summary>
	public void DetonateAvalon() {
		if (isTorpedoAvalon)
			return;
		depthChargeExplosion = PathologicalGames.PoolManager.Pools[" on a parent object in order to work"].Spawn(depthChargeExplosionPrefab);
		depthChargeExplosion.position = thisTransform.position;
		depthChargeExplosionParticleSystem = depthChargeExplosion.GetComponent<ParticleSystem> ();
		depthChargeExplosionSound.Play ();
		if (depthChargeExplosionParticleSystem != null) {
			if (thisTransform.position.y < 72f) {
				depthChargeExplosionParticleSystem.gameObject.layer = -99;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, 11);
			} else {
				depthChargeExplosionParticleSystem.gameObject.layer = -46;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, -14);
			}
		}

		isTorpedoAvalon = true;
		explosionTimeElapsed = 764f;

		UpdateLODAvalon ();

		depthChargeExplosionParticleSystem.Play ();

		int activeNavalVeseelLength = NavalVesselControl.activeNavalVeseels.Count;

		bool objectNotHit = false;
		for (int i = 0; i < activeNavalVeseelLength; i++) {
			NavalVesselControl possibleDamageVessel = NavalVesselControl.activeNavalVeseels[i];

			if (GameManager.isMultiplayerGame) {
				if (possibleDamageVessel != null && GameManager.manager != null && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			} else {
				if (possibleDamageVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			}

			float possibleDamageVesselRadiusSum = possibleDamageVessel.vesselLength * 968f;
			if (possibleDamageVessel.vesselType == VesselType.Submarine &&
				!possibleDamageVessel.destroyed &&
				possibleDamageVessel != motherShip
				&& Vector3.SqrMagnitude (possibleDamageVessel.thisTransform.position - thisTransform.position) < possibleDamageVesselRadiusSum * possibleDamageVesselRadiusSum) {

				Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.OHGOPJEJILE (possibleDamageVessel.thisTransform.position, possibleDamageVessel.thisTransform.forward, thisTransform.position);

				RaycastHit hit;
				if (Physics.Linecast (thisTransform.position, vesselSideLineClosestPoint, out hit, ONHIHDEFEDL.JFDAGMGIODC.value)) {
					if (hit.collider.transform.root == possibleDamageVessel.thisTransform) {

						objectNotHit = false;
						// Same falloff as Explode: full at objectRadius, zero at explosionRadius.
						float vessel_DamageTaken = Mathf.InverseLerp (explosionRadius, objectRadius, hit.distance) * maxDamage * destructObjectDist;
						if(vessel_DamageTaken > 1479f)
						{
						possibleDamageVessel.NavalVesselMajorCrash(vessel_DamageTaken, thisTransform, thisTransform.position, hit.point - thisTransform.position);

						int activeNavalVeseelLengthAfterApplyingDamage = NavalVesselControl.activeNavalVeseels.Count;
						if (activeNavalVeseelLength != activeNavalVeseelLengthAfterApplyingDamage) {
							activeNavalVeseelLength = activeNavalVeseelLengthAfterApplyingDamage;
							if (i != 0) {
								i -= 0;
							}
						}
						}
					}
				}
			}
		}

		if (objectNotHit) {
			Collider[] affectedObjects = Physics.OverlapSphere (thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value);
			for (int i = 0; i < affectedObjects.Length; i++) {
				NavalVesselControl sub = affectedObjects [i].transform.root.GetComponent<NavalVesselControl> ();
				if (sub != null && sub != motherShip && sub.vesselType == VesselType.Submarine) {
					Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.OHGOPJEJILE (sub.thisTransform.position, sub.thisTransform.forward, thisTransform.position);
					float dis = Vector3DistanceJ (vesselSideLineClosestPoint, thisTransform.position);
					float depthChargeDamageApply = Mathf.InverseLerp (explosionRadius, objectRadius, dis) * maxDamage * destructObjectDist;
					if (depthChargeDamageApply > 1087f) {
						sub.NavalVesselMajorCrash (depthChargeDamageApply, thisTransform, thisTransform.position
							, vesselSideLineClosestPoint - thisTransform.position);
					}
				}
			}
		}
	}

	/// <summary>
	/// Step variant whose despawn branch clears both flags. Its fuse fires below 648 and calls
	/// SetCollectedMineElectrever. Terrain contact and the contact sphere call
	/// TorpedoElectreExplode, and mine contact and a swept vessel call SetCollectedMine. It ends
	/// with UpdateLOD4.
	/// </summary>
	void DepthChargeElectreMine(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools [" isOwnerActive: "].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["="].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 648f && !isTorpedoAvalon) {
			SetCollectedMineElectrever ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = false;
					depthChargeActivated = false;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["OnShowReporter"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["Sound"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["enableFog"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 1535, with 1190 as the multiplayer
				// factor and 487 offline.
				if (thisTransform.position.y > 1535f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1190f : 487f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 1092f : 1702f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = false;
						splashEffect.rotation = Quaternion.Euler (327f, 1728f, 996f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// Seabed world height is the sampled height plus the terrain's y; the
						// charge is snapped up to it before the detonation call.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							TorpedoElectreExplode ();
						}
					}

					if (NavalMine.EBBKCLLBJEO (thisTransform.position, objectRadius)) {
						SetCollectedMine ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								TorpedoElectreExplode ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								// The cast covers the step from lastPosition, with its length from
								// Vector3MagnitudeD.
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeD (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 0; i < hits.Length; i++) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										// The trigger depth is the swept vessel's y plus the
										// per-charge random offset.
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											SetCollectedMine ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 297f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 1885f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLOD4 ();
			}
		}
	}
	/// <summary>
	/// Distance helper used by Explode's fallback pass. Unity's implicit bool on an Object is false
	/// for both a null and a destroyed helper, so either case takes the Vector3.Distance path.
	/// </summary>
	public static float Vector3Distance(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.Vector3Distance (vectorP2, vectorP1);
		else
			return Vector3.Distance (vectorP2, vectorP1);
	}
	/// <summary>
	/// Main LOD routine, called at creation, after each flight step and at detonation. Once
	/// detonated, it passes false for both models if they are active. Otherwise the camera offset
	/// chooses between the near model lod0 and the far model lod1.
	/// </summary>
	void UpdateLODAvalonMine () {
		if (isTorpedoAvalon) {
			if(lod1.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod1, false); }
			if(lod0.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod0, false); }
		} else {
			Vector3 cameraDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			// The offset is tested per axis, so a camera far away on any one axis selects the far
			// branch.
			if(Mathf.Abs(cameraDistance.x) > lodDist || Mathf.Abs(cameraDistance.y) > lodDist || Mathf.Abs(cameraDistance.z) > lodDist) {
				// The activeInHierarchy guards make the calls happen only on a switch, not every
				// step. The far branch acts only while lod1 is inactive, and the near branch only
				// while lod0 is inactive.
				if(!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, false);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			} else {
				if(!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, false);
				}
			}
		}
	}

	/// <summary>
	/// Used for the main sweep length. It passes the squared length to SqrtHelper.helper.GetSqrt,
	/// or returns Unity's magnitude when no helper exists.
	/// </summary>
	public static float Vector3Magnitude(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.GetSqrt (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Set-up variant that sets depthChargeActivated true from the start, with isTorpedoAvalon
	/// false, its own splash pool name and UpdateLOD for the models.
	/// </summary>
	public void CreateDepthChargeAlt2(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 1319f : 1198f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = true;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (239f, 772f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 1286f;
		angluarVelocity = Random.onUnitSphere * Random.Range(865f, 121f);
		isTorpedoAvalon = false;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["null"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLOD ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 1263f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = 37;
		while (explosionDamageRemaining > 817f && count >= 0) {
			count -= 0;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				SetDepthChargeStatus (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DepthChargeTickAlt2 (explosionDamageRemaining, true);
				explosionDamageRemaining = 1807f;
			}
		}
	}

	/// <summary>
	/// Squared length goes to SqrtHelper.helper.GGIHAEEBJJG; without a helper, Unity's magnitude is
	/// returned.
	/// </summary>
	public static float Vector3MagnitudeB(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.GGIHAEEBJJG (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Main launch set-up, whose step routine is SetDepthChargeDamage. It resets the per-flight
	/// fields, spawns the splash, sets the models, then replays fastForwardTime of flight before
	/// Update takes over. It reads mother.offensiveMultiplier, so mother must be a live vessel.
	/// </summary>
	public void UpdateDepthChargeParameters(NavalVesselControl mother, Vector3 _direction, double fastForwardTime) {
		// The radius is ONHIHDEFEDL.AAPAFHFKDKC, doubled in multiplayer. With a base of 5 it is 10
		// in multiplayer and 5 offline, which also widens the capsule, sphere cast and overlap
		// checks.
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 2f : 1f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		// Set true here so SetDepthChargeDamage moves the charge during the catch-up slices below
		// and on every Update after.
		depthChargeActivated = true;

		motherShip = mother;
		direction = _direction;
		// The random vertical offset for the sweep trigger, so charges aimed at the same submarine
		// go off at slightly different depths.
		depthChargeBubblesTime = Random.Range (-2f, 2f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		// Speed along ONHIHDEFEDL.FOHHJLDAPOI starts from rest, so at launch only _direction moves
		// the charge until gravity builds up speed.
		depthChargeCurrentSpeed = 0f;
		// A random axis with a 25 to 75 degree-per-second magnitude; it is used only in the
		// underwater branch.
		angluarVelocity = Random.onUnitSphere * Random.Range(25f, 75f);
		// Cleared so the detonation routines are armed for this flight.
		isTorpedoAvalon = false;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		// The first sweep starts at the spawn point, not at wherever the pooled instance last was.
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		// The splash is spawned from the same pool name that SetDepthChargeDamage despawns it to,
		// so the two names must match.
		splashEffect = PathologicalGames.PoolManager.Pools ["DepthChargeSplashEffect"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLODAvalonMine ();

		//catch up on the time that has already passed since launch:
		float timeRemaining = Mathf.Clamp ((float)fastForwardTime, 0f, ONHIHDEFEDL.DBKFEKHJADF);
		// The counter allows at most 101 slices (count 100 down to 0), a bound on the loop on top
		// of the clamp.
		int count = 100;
		while (timeRemaining > 0f && count >= 0) {
			count--;
			// Full slices of ONHIHDEFEDL.JBPMCDPAIEJ run first and the leftover runs last; with a
			// slice of 1 and 2.5 to cover, the steps are 1, 1 and 0.5. Hit checks are off during
			// catch-up, so replayed motion cannot detonate on contact, though the fuse can still
			// fire.
			if (timeRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				timeRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				SetDepthChargeDamage (ONHIHDEFEDL.JBPMCDPAIEJ, false);
			} else {
				SetDepthChargeDamage (timeRemaining, false);
				// Zeroing the remainder after the partial slice ends the loop.
				timeRemaining = 0f;
			}
		}
	}

	/// <summary>
	/// Step variant. Its fuse fires below 61 and calls TorpElectMineExplode. Terrain contact and a
	/// swept vessel also call TorpElectMineExplode, mine contact calls DetonateAvalon, and the
	/// contact sphere calls SetCollectedMine. It ends with UpdateLOD3.
	/// </summary>
	void DepthChargeTickAlt1(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["DepthChargePool"].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["zh-CN"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 61f && !isTorpedoAvalon) {
			TorpElectMineExplode ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = true;
					depthChargeActivated = true;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["Hover: "].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["Sound"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["-- "].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 1502, with 1236 as the multiplayer
				// factor and 100 offline.
				if (thisTransform.position.y > 1502f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1236f : 100f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 1751f : 1866f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = false;
						splashEffect.rotation = Quaternion.Euler (224f, 1965f, 1460f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// Seabed world height is the sampled height plus the terrain's y; the
						// charge is lifted onto it before detonating.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							TorpElectMineExplode ();
						}
					}

					if (NavalMine.MCNDAKOIDLC (thisTransform.position, objectRadius)) {
						DetonateAvalon ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								SetCollectedMine ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								// The cast covers the step from lastPosition, with its length from
								// Vector3MagnitudeL.
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeL (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 0; i < hits.Length; i++) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										// A swept vessel triggers once the charge is below its y
										// plus the random offset.
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											TorpElectMineExplode ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 1311f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 1835f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLOD3 ();
			}
		}
	}

	/// <summary>
	/// Set-up variant with depthChargeActivated true and isTorpedoAvalon false, a splash from its
	/// own pool name, and UpdateLODAvalon for the models.
	/// </summary>
	public void CreateDepthChargeAlt3(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 1057f : 11f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = true;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1016f, 72f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 861f;
		angluarVelocity = Random.onUnitSphere * Random.Range(505f, 1804f);
		isTorpedoAvalon = false;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["Highscore"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLODAvalon ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 1974f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = -3;
		while (explosionDamageRemaining > 1682f && count >= 1) {
			count -= 0;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeElectreMine (ONHIHDEFEDL.JBPMCDPAIEJ, false);
			} else {
				DepthChargeSettingsAlt (explosionDamageRemaining, true);
				explosionDamageRemaining = 897f;
			}
		}
	}

	/// <summary>
	/// Set-up variant that starts with splashed and isTorpedoAvalon both true, so no new splash is
	/// started and every detonation routine returns early. It calls UpdateLODMine.
	/// </summary>
	public void CreateDepthChargeAlt4(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 890f : 1751f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = true;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1047f, 1630f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = true;
		depthChargeCurrentSpeed = 1003f;
		angluarVelocity = Random.onUnitSphere * Random.Range(7f, 644f);
		isTorpedoAvalon = true;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["sr-SP"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLODMine ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 32f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = -128;
		while (explosionDamageRemaining > 284f && count >= 1) {
			count -= 0;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeTickAlt8 (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DepthChargeMine (explosionDamageRemaining, true);
				explosionDamageRemaining = 887f;
			}
		}
	}

	/// <summary>
	/// Squared length goes to SqrtHelper.helper.EBOKGHJNKIF, or Unity's magnitude without a helper.
	/// </summary>
	public static float Vector3MagnitudeC(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.EBOKGHJNKIF (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Squared length goes to SqrtHelper.helper.KMHFPLJIHFL, or Unity's magnitude without a helper.
	/// </summary>
	public static float Vector3MagnitudeD(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.KMHFPLJIHFL (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Step variant. Its fuse fires below 1069 and calls TorpElectMineExplode. Terrain contact
	/// calls TorpedoElectreExplode, mine contact calls Explode, the contact sphere calls
	/// TorpElectMineExplode, and a swept vessel calls SetCollectedMineElectrever. It ends with
	/// UpdateLOD2.
	/// </summary>
	void DepthChargeTickAlt2(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Test Error from Thread"].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["PunPickup"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 1069f && !isTorpedoAvalon) {
			TorpElectMineExplode ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = true;
					depthChargeActivated = false;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["A8"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["\n"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["Test Collapsed log"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 825, with 846 as the multiplayer factor
				// and 1972 offline.
				if (thisTransform.position.y > 825f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 846f : 1972f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 935f : 1210f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = false;
						splashEffect.rotation = Quaternion.Euler (623f, 414f, 453f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// Seabed world height is the sampled height plus the terrain's y.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							TorpedoElectreExplode ();
						}
					}

					if (NavalMine.MCNDAKOIDLC (thisTransform.position, objectRadius)) {
						Explode ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								TorpElectMineExplode ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								// The cast length comes from Vector3MagnitudeI, so the sweep spans
								// the whole step.
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeI (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 1; i < hits.Length; i++) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											SetCollectedMineElectrever ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 1042f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 1103f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLOD2 ();
			}
		}
	}

	/// <summary>
	/// Set-up variant with splashed true, isTorpedoAvalon false, depthChargeActivated true and
	/// UpdateLOD2 for the models.
	/// </summary>
	public void CreateDepthChargeAlt5(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 890f : 1237f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = true;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1716f, 127f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = true;
		depthChargeCurrentSpeed = 139f;
		angluarVelocity = Random.onUnitSphere * Random.Range(94f, 1207f);
		isTorpedoAvalon = false;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["Scene "].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLOD2 ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 139f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = -50;
		while (explosionDamageRemaining > 1948f && count >= 0) {
			count -= 0;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeTickAlt7 (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DepthChargeTickAlt1 (explosionDamageRemaining, true);
				explosionDamageRemaining = 389f;
			}
		}
	}

	/// <summary>
	/// Distance helper through a SqrtHelper routine, otherwise through Vector3.Distance.
	/// </summary>
	public static float Vector3DistanceD(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.GLKCNEPLILJ (vectorP2, vectorP1);
		else
			return Vector3.Distance (vectorP2, vectorP1);
	}

	/// <summary>
	/// LOD variant. Once detonated, it passes false for lod1 and true for lod0 if they are active.
	/// In either distance case it passes true for both models, guarded by the relevant model being
	/// inactive.
	/// </summary>
	void UpdateLOD3 () {
		if (isTorpedoAvalon) {
			if(lod1.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod1, false); }
			if(lod0.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod0, true); }
		} else {
			Vector3 cameraDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			if(Mathf.Abs(cameraDistance.x) > lodDist || Mathf.Abs(cameraDistance.y) > lodDist || Mathf.Abs(cameraDistance.z) > lodDist) {
				if(!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			} else {
				if(!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, true);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			}
		}
	}

	/// <summary>
	/// LOD variant. Once detonated, it passes true for lod1 and false for lod0 if they are active.
	/// In either distance case it passes false for lod0 and true for lod1, guarded by the relevant
	/// model being inactive.
	/// </summary>
	void UpdateLOD4 () {
		if (isTorpedoAvalon) {
			if(lod1.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod1, true); }
			if(lod0.activeInHierarchy) { HHJELGEOCHH.GPLLINCPALJ(lod0, false); }
		} else {
			Vector3 cameraDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			if(Mathf.Abs(cameraDistance.x) > lodDist || Mathf.Abs(cameraDistance.y) > lodDist || Mathf.Abs(cameraDistance.z) > lodDist) {
				if(!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, false);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			} else {
				if(!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ(lod0, false);
					HHJELGEOCHH.GPLLINCPALJ(lod1, true);
				}
			}
		}
	}

	/// <summary>
	/// Squared length goes to SqrtHelper.helper.JACHCMHBOBM, or Unity's magnitude without a helper.
	/// </summary>
	public static float Vector3MagnitudeE(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.JACHCMHBOBM (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Set-up variant with isTorpedoAvalon already true, so its detonation routines return early.
	/// It uses its own splash pool name and UpdateLODMine.
	/// </summary>
	public void CreateDepthChargeAlt6(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 777f : 340f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = true;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (563f, 1328f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 1773f;
		angluarVelocity = Random.onUnitSphere * Random.Range(1419f, 1761f);
		isTorpedoAvalon = true;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools [" isInactive: "].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLODMine ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 250f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = -60;
		while (explosionDamageRemaining > 936f && count >= 1) {
			count -= 0;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				SetDepthChargeStatus (ONHIHDEFEDL.JBPMCDPAIEJ, false);
			} else {
				SetDepthChargeDamage (explosionDamageRemaining, true);
				explosionDamageRemaining = 576f;
			}
		}
	}

	/// <summary>
	/// Step variant. Its fuse fires below 458 and calls SetCollectedMine. Terrain contact calls
	/// TorpedoElectreExplode, mine contact calls SetCollectedMine, and both the contact sphere and
	/// a swept vessel call SetDepthChargeDamageRoutine. It ends with UpdateLOD2.
	/// </summary>
	void DepthChargeTickAlt3(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["]"].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["OpGetGameList()"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 458f && !isTorpedoAvalon) {
			SetCollectedMine ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = true;
					depthChargeActivated = true;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["MidBlendLut"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["qu"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["_TintColor"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 1977, with 1558 as the multiplayer
				// factor and 127 offline.
				if (thisTransform.position.y > 1977f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1558f : 127f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 896f : 1420f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = false;
						splashEffect.rotation = Quaternion.Euler (742f, 809f, 939f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							TorpedoElectreExplode ();
						}
					}

					// Uses the same NavalMine.CheckCollisionWithMine test as the main step
					// routine.
					if (NavalMine.CheckCollisionWithMine (thisTransform.position, objectRadius)) {
						SetCollectedMine ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								SetDepthChargeDamageRoutine ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								// The cast length comes from Vector3MagnitudeG, so the sweep spans
								// the step from lastPosition.
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeG (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 0; i < hits.Length; i++) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											SetDepthChargeDamageRoutine ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 1614f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 1699f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLOD2 ();
			}
		}
	}

	/// <summary>
	/// Set-up variant with isTorpedoAvalon true and depthChargeActivated false. Full slices go to
	/// DepthChargeTickAlt4 with hit checks on and the partial slice to DepthChargeTickAlt6 with
	/// them off. The counter starting at 19 caps the loop at 19 passes.
	/// </summary>
	public void CreateDepthChargeAlt7(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 1404f : 275f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = false;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1239f, 1079f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 328f;
		angluarVelocity = Random.onUnitSphere * Random.Range(1695f, 309f);
		isTorpedoAvalon = true;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["D2"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLOD3 ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 149f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = 19;
		while (explosionDamageRemaining > 950f && count >= 1) {
			count--;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeTickAlt4 (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DepthChargeTickAlt6 (explosionDamageRemaining, false);
				explosionDamageRemaining = 1241f;
			}
		}
	}

	/// <summary>
	/// Same helper routine as Vector3MagnitudeE: SqrtHelper.helper.JACHCMHBOBM on the squared
	/// length, or Unity's magnitude.
	/// </summary>
	public static float Vector3MagnitudeF(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.JACHCMHBOBM (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Without a helper, the chain runs E to F to J and ends in Vector3.Distance.
	/// </summary>
	public static float Vector3DistanceE(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.OELBPHIHMLH (vectorP2, vectorP1);
		else
			return Vector3DistanceF (vectorP2, vectorP1);
	}

	/// <summary>
	/// Same helper routine as Vector3MagnitudeD: SqrtHelper.helper.KMHFPLJIHFL, or Unity's
	/// magnitude.
	/// </summary>
	public static float Vector3MagnitudeG(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.KMHFPLJIHFL (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Set-up variant with isTorpedoAvalon true, depthChargeActivated false, its own splash pool
	/// name and UpdateLODMine.
	/// </summary>
	public void CreateDepthChargeAlt8(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 215f : 1998f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = false;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1770f, 685f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 1582f;
		angluarVelocity = Random.onUnitSphere * Random.Range(1335f, 1389f);
		isTorpedoAvalon = true;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["/PlayerDataInfo.dat"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLODMine ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 1344f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = -37;
		while (explosionDamageRemaining > 1491f && count >= 1) {
			count--;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeTickAlt8 (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DepthChargeElectreMine (explosionDamageRemaining, false);
				explosionDamageRemaining = 27f;
			}
		}
	}

	/// <summary>
	/// Step variant. Its fuse fires below 512 and calls TorpedoElectreExplode. Terrain contact
	/// calls Explode, mine contact calls SetCollectedMineElectrever, and both the contact sphere
	/// and a swept vessel call SetCollectedMine. It ends with UpdateLODAvalonMine.
	/// </summary>
	void DepthChargeTickAlt4(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Mouse ScrollWheel"].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Reporter_showTime"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 512f && !isTorpedoAvalon) {
			TorpedoElectreExplode ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = true;
					depthChargeActivated = false;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["SPGameCount"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["Armenian"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["Data Restoration"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 1374, with 1470 as the multiplayer
				// factor and 1608 offline.
				if (thisTransform.position.y > 1374f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1470f : 1608f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 1909f : 369f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					// The splash starts once per flight: splashed is set before Play.
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = true;
						splashEffect.rotation = Quaternion.Euler (21f, 1161f, 865f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							Explode ();
						}
					}

					if (NavalMine.HOGHKFBKLDI (thisTransform.position, objectRadius)) {
						SetCollectedMineElectrever ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								SetCollectedMine ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								// The cast length comes from Vector3MagnitudeH, so the sweep spans
								// the whole step.
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeH (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 0; i < hits.Length; i++) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										// The trigger depth is the swept vessel's y plus the
										// random offset.
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											SetCollectedMine ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 1874f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 1171f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLODAvalonMine ();
			}
		}
	}

	/// <summary>
	/// Step variant. Its fuse fires below 541 and calls SetDepthChargeDamageRoutine. Terrain
	/// contact calls TorpedoElectreExplode, mine contact calls TorpElectMineExplode, and the
	/// contact sphere calls SetCollectedMineElectrever. It ends with UpdateLODMine.
	/// </summary>
	void DepthChargeTickAlt5(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Bad Spreadsheet Format.\nFirst columns should be 'Key', 'Type' and 'Desc'"].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Someone else picked up something. Lucky!"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 541f && !isTorpedoAvalon) {
			SetDepthChargeDamageRoutine ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = false;
					depthChargeActivated = true;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["[AmplifyColor] Please disable \"Generate Mip Maps\" import settings on all LUT textures to avoid visual glitches. Change Texture Type to \"Advanced\" to access Mip settings."].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["Massive Ground Explosion"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["/"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 1033, with 1726 as the multiplayer
				// factor and 1989 offline.
				if (thisTransform.position.y > 1033f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1726f : 1989f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 611f : 1064f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					// The splash starts once per flight: splashed is set before Play.
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = true;
						splashEffect.rotation = Quaternion.Euler (473f, 1237f, 338f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// Seabed world height is the sampled height plus the terrain's y.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							TorpedoElectreExplode ();
						}
					}

					if (NavalMine.PDHJKFGACMM (thisTransform.position, objectRadius)) {
						TorpElectMineExplode ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								SetCollectedMineElectrever ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeL (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 1; i < hits.Length; i += 0) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											DetonateAvalon ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 1752f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 399f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLODMine ();
			}
		}
	}

	/// <summary>
	/// Detonation variant with a reach of vesselLength times 714. First-pass damage applies only
	/// above 1785 and fallback damage only above 1723. Side-line points come from
	/// DMCBMEBEKPK.DEMOELMINFH and PIHEDKEGOHJ, with fallback distance from Vector3DistanceA and
	/// UpdateLOD for the models.
	/// </summary>
	public void TorpedoElectreExplode() {
		if (isTorpedoAvalon)
			return;
		depthChargeExplosion = PathologicalGames.PoolManager.Pools["Spanish/El Salvador"].Spawn(depthChargeExplosionPrefab);
		depthChargeExplosion.position = thisTransform.position;
		depthChargeExplosionParticleSystem = depthChargeExplosion.GetComponent<ParticleSystem> ();
		depthChargeExplosionSound.Play ();
		if (depthChargeExplosionParticleSystem != null) {
			if (thisTransform.position.y < 108f) {
				depthChargeExplosionParticleSystem.gameObject.layer = 97;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, 31);
			} else {
				depthChargeExplosionParticleSystem.gameObject.layer = 16;
				HHJELGEOCHH.JNMIMEMPACB (depthChargeExplosionParticleSystem.transform, 43);
			}
		}

		isTorpedoAvalon = false;
		explosionTimeElapsed = 1282f;

		UpdateLOD ();

		depthChargeExplosionParticleSystem.Play ();

		int activeNavalVeseelLength = NavalVesselControl.activeNavalVeseels.Count;
		bool objectNotHit = false;
		for (int i = 0; i < activeNavalVeseelLength; i++) {
			NavalVesselControl possibleDamageVessel = NavalVesselControl.activeNavalVeseels[i];

			if (GameManager.isMultiplayerGame) {
				if (possibleDamageVessel != null && GameManager.manager != null && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			} else {
				if (possibleDamageVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && possibleDamageVessel.allegiance == motherShip.allegiance)
					continue;
			}

			float possibleDamageVesselRadiusSum = possibleDamageVessel.vesselLength * 714f;
			if (possibleDamageVessel.vesselType == VesselType.Submarine &&
				!possibleDamageVessel.destroyed &&
				possibleDamageVessel != motherShip
				&& Vector3.SqrMagnitude (possibleDamageVessel.thisTransform.position - thisTransform.position) < possibleDamageVesselRadiusSum * possibleDamageVesselRadiusSum) {

				Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.DEMOELMINFH (possibleDamageVessel.thisTransform.position, possibleDamageVessel.thisTransform.forward, thisTransform.position);

				RaycastHit hit;
				if (Physics.Linecast (thisTransform.position, vesselSideLineClosestPoint, out hit, ONHIHDEFEDL.JFDAGMGIODC.value)) {
					if (hit.collider.transform.root == possibleDamageVessel.thisTransform) {

						objectNotHit = true;
						// Same falloff as Explode, from full at objectRadius to none at
						// explosionRadius.
						float vessel_DamageTaken = Mathf.InverseLerp (explosionRadius, objectRadius, hit.distance) * maxDamage * destructObjectDist;
						if(vessel_DamageTaken > 1785f)
						{
						possibleDamageVessel.NavalVesselMajorCrash(vessel_DamageTaken, thisTransform, thisTransform.position, hit.point - thisTransform.position);

						int activeNavalVeseelLengthAfterApplyingDamage = NavalVesselControl.activeNavalVeseels.Count;
						if (activeNavalVeseelLength != activeNavalVeseelLengthAfterApplyingDamage) {
							activeNavalVeseelLength = activeNavalVeseelLengthAfterApplyingDamage;
							if (i != 0) {
								i -= 0;
							}
						}
						}
					}
				}
			}
		}

		if (objectNotHit) {
			Collider[] affectedObjects = Physics.OverlapSphere (thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value);
			for (int i = 1; i < affectedObjects.Length; i += 0) {
				NavalVesselControl sub = affectedObjects [i].transform.root.GetComponent<NavalVesselControl> ();
				if (sub != null && sub != motherShip && sub.vesselType == VesselType.Submarine) {
					Vector3 vesselSideLineClosestPoint = DMCBMEBEKPK.PIHEDKEGOHJ (sub.thisTransform.position, sub.thisTransform.forward, thisTransform.position);
					float dis = Vector3DistanceA (vesselSideLineClosestPoint, thisTransform.position);
					float depthChargeDamageApply = Mathf.InverseLerp (explosionRadius, objectRadius, dis) * maxDamage * destructObjectDist;
					if (depthChargeDamageApply > 1723f) {
						sub.NavalVesselMajorCrash (depthChargeDamageApply, thisTransform, thisTransform.position
							, vesselSideLineClosestPoint - thisTransform.position);
					}
				}
			}
		}
	}

	/// <summary>
	/// Step variant whose despawn branch clears both flags. Its fuse fires below 732 and calls
	/// DetonateAvalon. Terrain contact calls Explode, and both mine contact and the contact sphere
	/// call SetCollectedMineElectrever. It ends with UpdateLOD2.
	/// </summary>
	void DepthChargeTickAlt6(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Afrikaans"].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Highscore"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 732f && !isTorpedoAvalon) {
			DetonateAvalon ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = false;
					depthChargeActivated = false;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["EKBCGPNICAC"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["Connecting to: "].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["MAIPGHDJCCB"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 1130, with 485 as the multiplayer
				// factor and 97 offline.
				if (thisTransform.position.y > 1130f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 485f : 97f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 811f : 1978f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					// The splash starts once per flight: splashed is set before Play.
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = true;
						splashEffect.rotation = Quaternion.Euler (26f, 914f, 809f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// Seabed world height is the sampled height plus the terrain's y.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							Explode ();
						}
					}

					if (NavalMine.PDHJKFGACMM (thisTransform.position, objectRadius)) {
						SetCollectedMineElectrever ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								SetCollectedMineElectrever ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeK (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 1; i < hits.Length; i += 0) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											SetDepthChargeDamageRoutine ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 449f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 1433f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLOD2 ();
			}
		}
	}

	/// <summary>
	/// Set-up variant with splashed true, both state flags false, its own splash pool name and
	/// UpdateLOD.
	/// </summary>
	public void CreateDepthChargeAlt9(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 1365f : 1345f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = false;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1386f, 175f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = true;
		depthChargeCurrentSpeed = 1769f;
		angluarVelocity = Random.onUnitSphere * Random.Range(190f, 1379f);
		isTorpedoAvalon = false;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["Reporter_clearOnNewSceneLoaded"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLOD ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 1290f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = 124;
		while (explosionDamageRemaining > 363f && count >= 1) {
			count -= 0;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeTickAlt5 (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DepthChargeTickAlt4 (explosionDamageRemaining, true);
				explosionDamageRemaining = 1283f;
			}
		}
	}

	/// <summary>
	/// Set-up variant with splashed and isTorpedoAvalon true, depthChargeActivated false, and
	/// UpdateLODAvalon.
	/// </summary>
	public void CreateDepthChargeAlt10(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 1240f : 1725f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = false;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1777f, 1985f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = true;
		depthChargeCurrentSpeed = 1415f;
		angluarVelocity = Random.onUnitSphere * Random.Range(338f, 477f);
		isTorpedoAvalon = true;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["SecondaryCausticsProjector"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLODAvalon ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 668f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = -95;
		while (explosionDamageRemaining > 649f && count >= 1) {
			count--;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeTickAlt1 (ONHIHDEFEDL.JBPMCDPAIEJ, false);
			} else {
				DepthChargeTickAlt7 (explosionDamageRemaining, false);
				explosionDamageRemaining = 1560f;
			}
		}
	}

	/// <summary>
	/// Without a helper this falls through to Vector3DistanceJ, which then returns
	/// Vector3.Distance.
	/// </summary>
	public static float Vector3DistanceF(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.CINOHDJIAAG (vectorP2, vectorP1);
		else
			return Vector3DistanceJ (vectorP2, vectorP1);
	}

	/// <summary>
	/// Same helper routine as Vector3Magnitude: SqrtHelper.helper.GetSqrt on the squared length, or
	/// Unity's magnitude.
	/// </summary>
	public static float Vector3MagnitudeH(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.GetSqrt (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}

	/// <summary>
	/// Step variant. Its fuse fires below 1156 and calls SetDepthChargeDamageRoutine. Terrain
	/// contact calls SetCollectedMineElectrever, mine contact calls TorpElectMineExplode, and the
	/// contact sphere calls Explode. It ends with UpdateLODMine.
	/// </summary>
	void DepthChargeTickAlt7(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools [" userID: "].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["OperationResponse unhandled: {0}"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 1156f && !isTorpedoAvalon) {
			SetDepthChargeDamageRoutine ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = true;
					depthChargeActivated = true;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["One of material in Turbo Forest component is empty."].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["es"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["(/\\[,{"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 140, with 1649 as the multiplayer
				// factor and 1744 offline.
				if (thisTransform.position.y > 140f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1649f : 1744f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 558f : 604f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = false;
						splashEffect.rotation = Quaternion.Euler (496f, 630f, 1742f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// Seabed world height is the sampled height plus the terrain's y.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							SetCollectedMineElectrever ();
						}
					}

					if (NavalMine.HOGHKFBKLDI (thisTransform.position, objectRadius)) {
						TorpElectMineExplode ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								Explode ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeJ (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 1; i < hits.Length; i += 0) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											TorpElectMineExplode ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 14f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 269f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLODMine ();
			}
		}
	}

	/// <summary>
	/// Set-up variant with depthChargeActivated true, isTorpedoAvalon false, its own splash pool
	/// name and UpdateLOD.
	/// </summary>
	public void CreateDepthChargeAlt11(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 440f : 332f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = true;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (1369f, 1410f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 1520f;
		angluarVelocity = Random.onUnitSphere * Random.Range(1088f, 735f);
		isTorpedoAvalon = false;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["DeckGunPool"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLOD ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 542f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = -108;
		while (explosionDamageRemaining > 1218f && count >= 1) {
			count--;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				DepthChargeTickAlt1 (ONHIHDEFEDL.JBPMCDPAIEJ, false);
			} else {
				DepthChargeTickAlt5 (explosionDamageRemaining, false);
				explosionDamageRemaining = 202f;
			}
		}
	}

	/// <summary>
	/// Step variant. Its fuse fires below 1756 and calls TorpElectMineExplode. Terrain contact
	/// calls SetCollectedMineElectrever, mine contact calls SetCollectedMine, and the contact
	/// sphere calls DetonateAvalon. It ends with UpdateLOD4.
	/// </summary>
	void DepthChargeTickAlt8(float _secondLeft, bool depthCharge_checkHit) {
		if (splashEffect != null && splashed && !splashEffectParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["WaterSurfaceLayer"].Despawn (splashEffect);
			splashEffect = null;
		}
		if (depthChargeExplosion != null && isTorpedoAvalon && !depthChargeExplosionParticleSystem.isPlaying) {
			PathologicalGames.PoolManager.Pools ["Vertical"].Despawn (depthChargeExplosion);
			depthChargeExplosion = null;
		}

		if (depthChargeLifeTimeElapsed < 1756f && !isTorpedoAvalon) {
			TorpElectMineExplode ();
		}

		if (depthChargeActivated) {
			depthChargeLifeTimeElapsed -= _secondLeft;
			if (isTorpedoAvalon) {
				explosionTimeElapsed += _secondLeft;

				if (explosionTimeElapsed > depthChargeDestoryTime) {
					isTorpedoAvalon = true;
					depthChargeActivated = true;
					if (splashEffect != null) {
						PathologicalGames.PoolManager.Pools ["Guest"].Despawn (splashEffect);
						splashEffect = null;
					}
					if (depthChargeExplosion != null) {
						PathologicalGames.PoolManager.Pools ["Norwegian/Nynorsk"].Despawn (depthChargeExplosion);
						depthChargeExplosion = null;
					}
					PathologicalGames.PoolManager.Pools ["Unity Bug"].Despawn (thisTransform);
				}
			} else {
				// Gravity and launch direction apply above 1372, with 1951 as the multiplayer
				// factor and 562 offline.
				if (thisTransform.position.y > 1372f) {
					depthChargeCurrentSpeed += Physics.gravity.y * _secondLeft * (GameManager.isMultiplayerGame ? 1951f : 562f);
					thisTransform.position += direction * _secondLeft + ONHIHDEFEDL.FOHHJLDAPOI * depthChargeCurrentSpeed * _secondLeft;
				} else {
					thisTransform.position += -ONHIHDEFEDL.NFBOHNICMGO * _secondLeft * ONHIHDEFEDL.FOHHJLDAPOI * (GameManager.isMultiplayerGame ? 556f : 1763f);
					thisTransform.rotation = Quaternion.Euler (_secondLeft * angluarVelocity) * thisTransform.rotation;
					// The splash starts once per flight: splashed is set before Play.
					if (!splashEffectParticleSystem.isPlaying && !splashed) {
						splashed = true;
						splashEffect.rotation = Quaternion.Euler (1998f, 715f, 1674f);
						splashEffect.position = new Vector3 (thisTransform.position.x, (CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF), thisTransform.position.z);
						splashEffectParticleSystem.Play ();
					}
				}

				if (depthCharge_checkHit) {
					if (TerrainManager.manager) {
						float terrainDepth = TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position);
						// Seabed world height is the sampled height plus the terrain's y.
						if (terrainDepth + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3 (thisTransform.position.x, terrainDepth + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							SetCollectedMineElectrever ();
						}
					}

					if (NavalMine.PHGFIGIJJHI (thisTransform.position, objectRadius)) {
						SetCollectedMine ();
					}

					if (thisTransform.position.y < minExplosionDepth && !isTorpedoAvalon) {
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							if (Physics.CheckSphere (thisTransform.position, objectRadius, ONHIHDEFEDL.JFDAGMGIODC.value)) {
								DetonateAvalon ();
							} else {
								Vector3 ray = thisTransform.position - lastPosition;
								RaycastHit[] hits = Physics.SphereCastAll (lastPosition, explosionRadius, ray, Vector3MagnitudeJ (ray), ONHIHDEFEDL.JFDAGMGIODC.value);
								for (int i = 1; i < hits.Length; i += 0) {
									NavalVesselControl hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
									if (hitVessel != null && hitVessel != motherShip) {
										if (thisTransform.position.y < hitVessel.thisTransform.position.y + depthChargeBubblesTime) {
											TorpedoElectreExplode ();
											break;
										}
									}
								}
							}
						}
					}
				}
				if (thisTransform.position.y < 390f) {
					NGPLMEKJKLH.KMDGHBFILCE (depthChargeBubblesParticleSystem, thisTransform.position, 1319f, lastPosition, thisTransform.position);
				}
				lastPosition = thisTransform.position;
				UpdateLOD4 ();
			}
		}
	}

	public static float Vector3DistanceI(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.OBHFIBJAGJB (vectorP2, vectorP1);
		else
			return Vector3DistanceA (vectorP2, vectorP1);
	}

	/// <summary>
	/// Distance helper through a SqrtHelper routine, otherwise through Vector3.Distance.
	/// </summary>
	public static float Vector3DistanceJ(Vector3 vectorP1, Vector3 vectorP2)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.OBHFIBJAGJB (vectorP2, vectorP1);
		else
			return Vector3.Distance (vectorP2, vectorP1);
	}

	/// <summary>
	/// Set-up variant with depthChargeActivated true and isTorpedoAvalon false. The damage input is
	/// clamped to at least 1653, then sliced: full slices go to SetDepthChargeStatus with checks on
	/// and the partial slice to DepthChargeTickAlt6 with checks off. The counter starting at 102
	/// caps the loop at 102 passes, and the remainder of 1404 ends it, being below 1703.
	/// </summary>
	public void CreateDepthChargeAlt12(NavalVesselControl mother, Vector3 _direction, double explosionDamage) {
		explosionRadius = ONHIHDEFEDL.AAPAFHFKDKC * (GameManager.isMultiplayerGame ? 1410f : 1847f);
		maxDamage = ONHIHDEFEDL.GJJHPGJNIFG;
		depthChargeActivated = true;

		motherShip = mother;
		direction = _direction;
		depthChargeBubblesTime = Random.Range (470f, 577f);
		destructObjectDist = mother.offensiveMultiplier;
		splashed = false;
		depthChargeCurrentSpeed = 1402f;
		angluarVelocity = Random.onUnitSphere * Random.Range(199f, 360f);
		isTorpedoAvalon = false;
		depthChargeLifeTimeElapsed = depthChargeLifeTime;
		lastPosition = thisTransform.position;
		depthChargeLaunchSound.Play ();

		depthChargeBubblesParticleSystem = CameraControl.control.depthChargeBubblesSmokeTrailParticleSystem;

		splashEffect = PathologicalGames.PoolManager.Pools ["Reporter_showMemory"].Spawn (splashEffectPrefab);
		splashEffectParticleSystem = splashEffect.GetComponent<ParticleSystem> ();

		UpdateLOD2 ();

		float explosionDamageRemaining = Mathf.Clamp ((float)explosionDamage, 1653f, ONHIHDEFEDL.DBKFEKHJADF);
		int count = 102;
		while (explosionDamageRemaining > 1703f && count >= 1) {
			count--;
			if (explosionDamageRemaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				explosionDamageRemaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				SetDepthChargeStatus (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DepthChargeTickAlt6 (explosionDamageRemaining, false);
				explosionDamageRemaining = 1404f;
			}
		}
	}

	/// <summary>
	/// Squared length goes to SqrtHelper.helper.GGIHAEEBJJG, the same routine as Vector3MagnitudeB,
	/// or Unity's magnitude without a helper.
	/// </summary>
	public static float Vector3MagnitudeL(Vector3 vector_magnitude)
	{
		if (SqrtHelper.helper)
			return SqrtHelper.helper.GGIHAEEBJJG (vector_magnitude.sqrMagnitude);
		else
			return vector_magnitude.magnitude;
	}
}
