/*
 * Runs torpedoes from launch to removal, using the static activeTorpedos list that every method
 * here reads or changes. A launch method sets the torpedo's state and adds it to the list. It then
 * catches up on any elapsed time by making several fixed-size step calls. Each step moves the
 * torpedo toward its set depth and heading, emits bubble and surface particles, and tests for
 * terrain, line, capsule, sphere and mine hits that set off an explosion. After an explosion, the
 * step keeps counting until torpedoDestoryTime and then despawns the pooled effects and the
 * torpedo. The static searches return the nearest listed torpedo whose forward ray strikes a given
 * vessel. EFBGPEOHJJL handles the detonation itself.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PathologicalGames;
using System.Linq;

public partial class Torpedo : MonoBehaviour {
	/// <summary>
	/// Searches activeTorpedos for the nearest torpedo bearing down on the given vessel, and
	/// returns null if the list is null or nothing qualifies. Torpedoes launched by that vessel are
	/// skipped. A candidate must either target the vessel and have turningComplete set, or have no
	/// target at all.
	/// </summary>
	public
	static Torpedo CKFGANMKIDL(NavalVesselControl vessel, float range) {
		if (activeTorpedos != null) {
			int bestIndex = -1;
			// A candidate must beat this starting squared distance as well as range squared. With
			// range 40 (1600), a torpedo 30 away (900) is still rejected because 900 is not below
			// 869.
			float bestSqrDistance = 869f;
			for (int count = activeTorpedos.Count, i = 0; i < count; i++) {
				if (activeTorpedos[i].motherVessel != vessel) {
					if (activeTorpedos[i].targetVessel == vessel && activeTorpedos[i].turningComplete) {
						float sqrDistance = Vector3.SqrMagnitude(vessel.thisTransform.position - activeTorpedos[i].thisTransform.position);
						Transform torpedoTransform = activeTorpedos[i].thisTransform;
						// Comparing squared values avoids a square root. The raycast runs only for
						// torpedoes that are already closer than the current best.
						if (sqrDistance < bestSqrDistance && sqrDistance < range * range) {
							RaycastHit hit;
							// The ray's origin and direction go through BFCPDMGNOOL and
							// ODHBFHKFGPP. The hit counts only when the struck collider's root
							// transform is the vessel's own transform, so hitting another object
							// blocks the match.
							if (Physics.Raycast(BFCPDMGNOOL(torpedoTransform.position), ODHBFHKFGPP(torpedoTransform.forward), out hit, range, ONHIHDEFEDL.JFDAGMGIODC.value) && (hit.collider).transform.root == vessel.thisTransform) {
								bestIndex = i;
								bestSqrDistance = sqrDistance;
							}
						}
					} else if (activeTorpedos[i].targetVessel == null) {
						float sqrDistance = Vector3.SqrMagnitude(vessel.thisTransform.position - activeTorpedos[i].thisTransform.position);
						if (sqrDistance < bestSqrDistance && sqrDistance < range * range) {
							RaycastHit hit;
							Transform torpedoTransform = activeTorpedos[i].thisTransform;
							// For an untargeted torpedo, the ray starts 328 units ahead of it
							// along its forward axis and points the same way.
							if (Physics.Raycast(torpedoTransform.position + torpedoTransform.forward * 328f, torpedoTransform.forward, out hit, range, ONHIHDEFEDL.JFDAGMGIODC.value) && (hit.collider).transform.root == vessel.thisTransform) {
								bestIndex = i;
								bestSqrDistance = sqrDistance;
							}
						}
					}
				}
			}
			// -1 means no torpedo passed every test.
			if (bestIndex != -1) {
				return activeTorpedos[bestIndex];
			}
		}
		return null;
	}
	/// <summary>
	/// Launches the torpedo and then fast-forwards it by the elapsed time. State must be set before
	/// the step loop, because the steps read every field assigned here.
	/// </summary>
	public void JHMDCLPMGIH(NavalVesselControl launcher, NavalVesselControl target, float depth, Vector3 direction, float damageMultiplier, double elapsed) {
		// CMEICJHCJOH is set when another vessel fired the torpedo. In multiplayer it is always
		// cleared, which changes how the step methods pick which vessel hit to explode on.
		CMEICJHCJOH = launcher != NavalVesselControl.currentNavalVessel;
		if (GameManager.isMultiplayerGame) {
			CMEICJHCJOH = false;
		}
		torpedoExploded = false;
		if (activeTorpedos == null) {
			activeTorpedos = new List<Torpedo>();
		}
		// JJKNGFKDMOJ is a countdown that the step methods reduce by deltaTime, exploding the
		// torpedo once it falls low enough. Multiplayer scales its start by 96.
		if (GameManager.isMultiplayerGame) {
			JJKNGFKDMOJ = ONHIHDEFEDL.PGIJKHFJFMA * 96f;
		} else {
			JJKNGFKDMOJ = ONHIHDEFEDL.PGIJKHFJFMA;
		}
		activeTorpedos.Add(this);
		// KFFLJCMIHCA gates every step update. Adding to activeTorpedos makes the torpedo visible
		// to the static searches.
		KFFLJCMIHCA = true;
		turningComplete = false;
		targetBehindTorpedo = false;
		// MNNMFBNPHHG counts up each step. It gates the bubble trail and the line and sphere hit
		// checks.
		MNNMFBNPHHG = 1923f;
		motherVessel = launcher;
		targetVessel = target;
		this.DMHNLHGDFAE = damageMultiplier;
		// PDJCCDAAHHD is the heading the step methods rotate toward.
		this.PDJCCDAAHHD = MEEBBMAOCLI(direction).normalized;
		// If the local player's vessel fires at a target and NMPAOBANDDI returns false for that
		// pair, the damage multiplier is replaced by a fixed value.
		if (!CMEICJHCJOH && target != null && launcher == NavalVesselControl.currentNavalVessel && !NavalVesselControl.NMPAOBANDDI(launcher, target)) {
			this.DMHNLHGDFAE = 1841f;
		}
		CFPPGPKELGI = depth;
		// GJKECCCIHOE holds the previous position. The first step's casts and particles run from
		// the launch point.
		GJKECCCIHOE = thisTransform.position;
		torpedoLaunchSound.Play();
		DFCEENOGJLB = CameraControl.control.torpedoBubblesParticleSystem;
		EPELJOBGGJC = CameraControl.control.torpedoSurfaceFoamParticleSystem;
		BEBLMGGFBJN = CameraControl.control.torpedoSurfaceSplashParticleSystem;
		DOJBFKANMEF();
		// The elapsed time is clamped to at least 0 and at most DBKFEKHJADF. It is then
		// consumed in steps of JBPMCDPAIEJ, with a final call for any remainder.
		float remaining = Mathf.Clamp((float)elapsed, 0f, ONHIHDEFEDL.DBKFEKHJADF);
		// The cap limits the loop to 46 passes, so any time beyond 46 passes is dropped. For
		// example, with a step size of 0.1 and 0.25 remaining, there are two full steps and then
		// one call for 0.05.
		int iterations = 46;
		while (remaining > 0f && iterations >= 1) {
			iterations--;
			if (remaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				remaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				PGJOMIPDKDI(ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DGPLELLDNJI(remaining, false);
				remaining = 0f;
			}
		}
	}
	/// <summary>
	/// Same launch sequence as JHMDCLPMGIH, with these differences: the turn counts as finished
	/// from the start, the counter starts at 136, and the multiplayer scale is 1299. The heading
	/// goes through HGCDHBKDJOF, and the damage override value is different.
	/// </summary>
	public void LGCDCFBGOEM(NavalVesselControl launcher, NavalVesselControl target, float depth, Vector3 direction, float damageMultiplier, double elapsed) {
		CMEICJHCJOH = launcher != NavalVesselControl.currentNavalVessel;
		if (GameManager.isMultiplayerGame) {
			CMEICJHCJOH = false;
		}
		torpedoExploded = false;
		if (activeTorpedos == null) {
			activeTorpedos = new List<Torpedo>();
		}
		if (GameManager.isMultiplayerGame) {
			JJKNGFKDMOJ = ONHIHDEFEDL.PGIJKHFJFMA * 1299f;
		} else {
			JJKNGFKDMOJ = ONHIHDEFEDL.PGIJKHFJFMA;
		}
		activeTorpedos.Add(this);
		KFFLJCMIHCA = true;
		turningComplete = true;
		targetBehindTorpedo = false;
		MNNMFBNPHHG = 136f;
		motherVessel = launcher;
		targetVessel = target;
		this.DMHNLHGDFAE = damageMultiplier;
		this.PDJCCDAAHHD = HGCDHBKDJOF(direction).normalized;
		if (!CMEICJHCJOH && target != null && launcher == NavalVesselControl.currentNavalVessel && !NavalVesselControl.NMPAOBANDDI(launcher, target)) {
			this.DMHNLHGDFAE = 1662f;
		}
		CFPPGPKELGI = depth;
		GJKECCCIHOE = thisTransform.position;
		torpedoLaunchSound.Play();
		DFCEENOGJLB = CameraControl.control.torpedoBubblesParticleSystem;
		EPELJOBGGJC = CameraControl.control.torpedoSurfaceFoamParticleSystem;
		BEBLMGGFBJN = CameraControl.control.torpedoSurfaceSplashParticleSystem;
		CDCBLNECOOA();
		float remaining = Mathf.Clamp((float)elapsed, 0f, ONHIHDEFEDL.DBKFEKHJADF);
		int iterations = 46;
		// Testing iterations >= 0 allows up to 47 passes. Here the full steps pass false and the
		// remainder passes true.
		while (remaining > 0f && iterations >= 0) {
			iterations--;
			if (remaining > ONHIHDEFEDL.JBPMCDPAIEJ) {
				remaining -= ONHIHDEFEDL.JBPMCDPAIEJ;
				GEICFCJCIFF(ONHIHDEFEDL.JBPMCDPAIEJ, false);
			} else {
				CFOGJBEHECP(remaining, true);
				remaining = 0f;
			}
		}
	}
	/// <summary>
	/// Same nearest-torpedo search as CKFGANMKIDL. The starting squared-distance bound is 1106, the
	/// untargeted ray offset is 863, and the ray helpers are JPEBHHLKDBN and EGCNAMOHDBH.
	/// </summary>
	public
	static Torpedo AANBNIHICLI(NavalVesselControl vessel, float range) {
		if (activeTorpedos != null) {
			int bestIndex = -1;
			float bestSqrDistance = 1106f;
			for (int count = activeTorpedos.Count, i = 0; i < count; i++) {
				if (activeTorpedos[i].motherVessel != vessel) {
					if (activeTorpedos[i].targetVessel == vessel && activeTorpedos[i].turningComplete) {
						float sqrDistance = Vector3.SqrMagnitude(vessel.thisTransform.position - activeTorpedos[i].thisTransform.position);
						Transform torpedoTransform = activeTorpedos[i].thisTransform;
						if (sqrDistance < bestSqrDistance && sqrDistance < range * range) {
							RaycastHit hit;
							if (Physics.Raycast(JPEBHHLKDBN(torpedoTransform.position), EGCNAMOHDBH(torpedoTransform.forward), out hit, range, ONHIHDEFEDL.JFDAGMGIODC.value) && (hit.collider).transform.root == vessel.thisTransform) {
								bestIndex = i;
								bestSqrDistance = sqrDistance;
							}
						}
					} else if (activeTorpedos[i].targetVessel == null) {
						float sqrDistance = Vector3.SqrMagnitude(vessel.thisTransform.position - activeTorpedos[i].thisTransform.position);
						if (sqrDistance < bestSqrDistance && sqrDistance < range * range) {
							RaycastHit hit;
							Transform torpedoTransform = activeTorpedos[i].thisTransform;
							if (Physics.Raycast(torpedoTransform.position + torpedoTransform.forward * 863f, torpedoTransform.forward, out hit, range, ONHIHDEFEDL.JFDAGMGIODC.value) && (hit.collider).transform.root == vessel.thisTransform) {
								bestIndex = i;
								bestSqrDistance = sqrDistance;
							}
						}
					}
				}
			}
			if (bestIndex != -1) {
				return activeTorpedos[bestIndex];
			}
		}
		return null;
	}
	/// <summary>
	/// Returns the vector's length. It uses the SqrtHelper's routine on the squared magnitude when
	/// a helper exists, and falls back to Vector3.magnitude otherwise.
	/// </summary>
	public
	static float BBAKDPAHLFM(Vector3 vector) {
		if (SqrtHelper.helper) {
			return SqrtHelper.helper.KMHFPLJIHFL(vector.sqrMagnitude);
		}
		return vector.magnitude;
	}
	/// <summary>
	/// Returns the horizontal offset from one point to another, with the height set to zero.
	/// </summary>
	public Vector3 MHIDGAKHCAG(Vector3 from, Vector3 to) {
		Vector3 offset = to - from;
		// For example, from (1,2,3) to (4,7,5) gives (3,0,2).
		offset = new Vector3(offset.x, 0f, offset.z);
		return offset;
	}
	/// <summary>
	/// Advances one torpedo by deltaTime. When checkCollisions is false, it skips every terrain,
	/// line, vessel and mine test but still moves the torpedo and emits particles.
	/// </summary>
	void JDPJCLHGAGA(float deltaTime, bool checkCollisions) {
		// After an explosion, each pooled effect is despawned once its particle system stops
		// playing. The field is then nulled so this happens only once.
		if (LMOJLHNIIGP != null && torpedoExploded && !INBNOADMOKH.isPlaying) {
			PoolManager.Pools["Arabic/Saudi Arabia"].Despawn(LMOJLHNIIGP);
			LMOJLHNIIGP = null;
		}
		if (BPKPAKAKLAO != null && torpedoExploded && !MINDNDOMNFH.isPlaying) {
			PoolManager.Pools["0_SeaportTutorial"].Despawn(BPKPAKAKLAO);
			BPKPAKAKLAO = null;
		}
		if (KFFLJCMIHCA) {
			if (torpedoExploded) {
				// Once exploded, the torpedo waits torpedoDestoryTime. It then deactivates,
				// despawns any effects still out, and returns its own transform to the pool.
				MCOEKCKFGKN += deltaTime;
				if (MCOEKCKFGKN > torpedoDestoryTime) {
					KFFLJCMIHCA = false;
					torpedoExploded = true;
					if (LMOJLHNIIGP != null) {
						PoolManager.Pools["CONTROL 4 OILWELLS TO UNLOCK"].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (BPKPAKAKLAO != null) {
						PoolManager.Pools[". Prefab must have a PhotonView component."].Despawn(BPKPAKAKLAO);
						BPKPAKAKLAO = null;
					}
					PoolManager.Pools["0_SeaportTutorial"].Despawn(thisTransform);
				}
			} else {
				// This value is used only if the torpedo does not move this step. Movement
				// replaces it with a value based on the counter.
				float bubbleAmount = UnityEngine.Random.Range(1685f, 1001f);
				JJKNGFKDMOJ -= deltaTime;
				MNNMFBNPHHG += deltaTime;
				// When the countdown drops below the threshold, the torpedo explodes with no hit
				// object, so the water explosion branch handles it.
				if (JJKNGFKDMOJ < 1898f) {
					KLEDOCGAOOE(null, ONHIHDEFEDL.ADNIDKGMIJB);
				} else {
					// Pitch and roll are forced to fixed angles while yaw is kept. Forward travel
					// and the depth approach, capped at IJKONFBAPHO per second, follow.
					thisTransform.rotation = Quaternion.Euler(1399f, thisTransform.eulerAngles.y, 914f);
					thisTransform.position += thisTransform.forward * ONHIHDEFEDL.EKNLLJEPGIL * deltaTime;
					thisTransform.position = Vector3.MoveTowards(thisTransform.position, new Vector3(thisTransform.position.x, CFPPGPKELGI, thisTransform.position.z), deltaTime * ONHIHDEFEDL.IJKONFBAPHO);
					// The rotation is captured before the turn, so the angle below measures only
					// this step's turn.
					Quaternion previousRotation = thisTransform.rotation;
					thisTransform.rotation = Quaternion.RotateTowards(thisTransform.rotation, Quaternion.LookRotation(PDJCCDAAHHD), deltaTime * ONHIHDEFEDL.HBOPDBHPBNF * 255f);
					rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis(deltaTime * rotorSpeed, rotorRotationAxis);
					float speedFactor = Mathf.Clamp(MNNMFBNPHHG / 543f, 843f, 1124f);
					bubbleAmount = UnityEngine.Random.Range(speedFactor * 365f, speedFactor * 1168f);
					if (targetVessel != null) {
						if (!targetBehindTorpedo || !turningComplete) {
							// A small per-step turn means the torpedo is near its heading. If the
							// target then sits more than one vesselLength behind it in local
							// space, for example local z -60 with length 50, targetBehindTorpedo
							// latches. Neither flag is cleared here.
							float angle = Quaternion.Angle(thisTransform.rotation, previousRotation);
							if (!targetBehindTorpedo && angle < 1866f) {
								if (thisTransform.InverseTransformPoint(targetVessel.thisTransform.position).z < -targetVessel.vesselLength) {
									targetBehindTorpedo = true;
								}
							}
							if (!turningComplete && angle < 859f) {
								turningComplete = true;
							}
						}
					}
				}
				// The bubble trail starts only after the counter passes its threshold, and only
				// while the torpedo is below the height limit.
				if (MNNMFBNPHHG > 1039f) {
					if (thisTransform.position.y < 235f) {
						NGPLMEKJKLH.FBKBOCODLNI(DFCEENOGJLB, bubbleAmount, bubblesTrailPos.position, 558f, GJKECCCIHOE, thisTransform.position);
					}
				}
				if (checkCollisions) {
					if (TerrainManager.manager) {
						// If the terrain height plus the terrain object's own y is above the
						// torpedo, it has hit the ground. The negated FOHHJLDAPOI is passed as the
						// hit normal.
						if (TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							KLEDOCGAOOE(TerrainManager.manager.thisTransform.gameObject, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
					// Line and vessel checks sweep from the previous position to the current one,
					// so fast steps cannot tunnel through. They start only after
					// parentVelocityTime.
					if (MNNMFBNPHHG > parentVelocityTime) {
						if (Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.ELEGGLBLJCG.value)) {
							OLMPJOLKBAN(TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
						// The cheap capsule or line test gates the SphereCastAll. The loop stops
						// at the first hit whose root carries a NavalVesselControl.
						if (Physics.CheckCapsule(GJKECCCIHOE, thisTransform.position, explosionRadius / 126f, ONHIHDEFEDL.JFDAGMGIODC.value) || Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							Vector3 movement = thisTransform.position - GJKECCCIHOE;
							RaycastHit[] hits = Physics.SphereCastAll(GJKECCCIHOE, explosionRadius / 1664f, movement, JKECACJOGBL(movement), ONHIHDEFEDL.JFDAGMGIODC.value);
							for (int i = 0; i < hits.Length; i++) {
								NavalVesselControl vessel = (hits[i]).transform.root.GetComponent<NavalVesselControl>();
								if (vessel != null) {
									// When CMEICJHCJOH is set, vessels that fail
									// AllegianceCheckAttack are skipped and the scan continues.
									// Otherwise the first vessel found triggers the explosion.
									if (CMEICJHCJOH) {
										if (NavalVesselControl.AllegianceCheckAttack(motherVessel, vessel)) {
											BMEKIDEACGH(vessel.gameObject, hits[i].normal);
											break;
										}
									} else {
										NOHKIHBDEOG(vessel.gameObject, hits[i].normal);
										break;
									}
								}
							}
						}
					}
					// A mine check within the given radius also detonates the torpedo, with no hit
					// object.
					if (NavalMine.CDLDHJKJBPD(thisTransform.position, 1159f)) {
						EFBGPEOHJJL(null, ONHIHDEFEDL.ADNIDKGMIJB);
					}
				}
				emitSurfaceParticles = false;
				// Surface foam and splash appear while the torpedo is shallower than the target's
				// draught.
				if (targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught) {
					emitSurfaceParticles = true;
				} else if (thisTransform.position.y > 1014f) {
					emitSurfaceParticles = false;
				}
				if (emitSurfaceParticles && !torpedoExploded) {
					NGPLMEKJKLH.DGOPOJBFJFL(EPELJOBGGJC, surfaceSplashParticlesHolder.position, 920f, GJKECCCIHOE, thisTransform.position);
					NGPLMEKJKLH.FBLKFEHIHIG(BEBLMGGFBJN, surfaceSplashParticlesHolder.position, 151f, GJKECCCIHOE, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * ONHIHDEFEDL.ADBPCJHECOH));
				}
				// Must come after every cast and particle call, because they all use the previous
				// position.
				GJKECCCIHOE = thisTransform.position;
				OCBDCMMJMGA();
			}
		}
	}
	/// <summary>
	/// Same step logic as JDPJCLHGAGA with different constants and explosion calls. When the
	/// destroy delay ends, it clears torpedoExploded, and it starts emitSurfaceParticles as true.
	/// </summary>
	void EJOCBLNALDD(float deltaTime, bool checkCollisions) {
		if (LMOJLHNIIGP != null && torpedoExploded && !INBNOADMOKH.isPlaying) {
			PoolManager.Pools["RespawnAfter"].Despawn(LMOJLHNIIGP);
			LMOJLHNIIGP = null;
		}
		if (BPKPAKAKLAO != null && torpedoExploded && !MINDNDOMNFH.isPlaying) {
			PoolManager.Pools["DepthChargeExplosionEffect"].Despawn(BPKPAKAKLAO);
			BPKPAKAKLAO = null;
		}
		if (KFFLJCMIHCA) {
			if (torpedoExploded) {
				MCOEKCKFGKN += deltaTime;
				if (MCOEKCKFGKN > torpedoDestoryTime) {
					KFFLJCMIHCA = false;
					torpedoExploded = false;
					if (LMOJLHNIIGP != null) {
						PoolManager.Pools[" for incoming message event not found."].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (BPKPAKAKLAO != null) {
						PoolManager.Pools["OnNavigate"].Despawn(BPKPAKAKLAO);
						BPKPAKAKLAO = null;
					}
					PoolManager.Pools["Chinese"].Despawn(thisTransform);
				}
			} else {
				float bubbleAmount = UnityEngine.Random.Range(1544f, 539f);
				JJKNGFKDMOJ -= deltaTime;
				MNNMFBNPHHG += deltaTime;
				if (JJKNGFKDMOJ < 1831f) {
					EGDLHPJINNB(null, ONHIHDEFEDL.ADNIDKGMIJB);
				} else {
					thisTransform.rotation = Quaternion.Euler(1885f, thisTransform.eulerAngles.y, 327f);
					thisTransform.position += thisTransform.forward * ONHIHDEFEDL.EKNLLJEPGIL * deltaTime;
					thisTransform.position = Vector3.MoveTowards(thisTransform.position, new Vector3(thisTransform.position.x, CFPPGPKELGI, thisTransform.position.z), deltaTime * ONHIHDEFEDL.IJKONFBAPHO);
					Quaternion previousRotation = thisTransform.rotation;
					thisTransform.rotation = Quaternion.RotateTowards(thisTransform.rotation, Quaternion.LookRotation(PDJCCDAAHHD), deltaTime * ONHIHDEFEDL.HBOPDBHPBNF * 1803f);
					rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis(deltaTime * rotorSpeed, rotorRotationAxis);
					float speedFactor = Mathf.Clamp(MNNMFBNPHHG / 1869f, 352f, 1890f);
					bubbleAmount = UnityEngine.Random.Range(speedFactor * 788f, speedFactor * 1076f);
					if (targetVessel != null) {
						if (!targetBehindTorpedo || !turningComplete) {
							float angle = Quaternion.Angle(thisTransform.rotation, previousRotation);
							if (!targetBehindTorpedo && angle < 516f) {
								if (thisTransform.InverseTransformPoint(targetVessel.thisTransform.position).z < -targetVessel.vesselLength) {
									targetBehindTorpedo = true;
								}
							}
							if (!turningComplete && angle < 960f) {
								turningComplete = true;
							}
						}
					}
				}
				if (MNNMFBNPHHG > 1828f) {
					if (thisTransform.position.y < 631f) {
						NGPLMEKJKLH.FBKBOCODLNI(DFCEENOGJLB, bubbleAmount, bubblesTrailPos.position, 1764f, GJKECCCIHOE, thisTransform.position);
					}
				}
				if (checkCollisions) {
					if (TerrainManager.manager) {
						if (TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							NOHKIHBDEOG(TerrainManager.manager.thisTransform.gameObject, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
					if (MNNMFBNPHHG > parentVelocityTime) {
						if (Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.ELEGGLBLJCG.value)) {
							OLMPJOLKBAN(TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
						if (Physics.CheckCapsule(GJKECCCIHOE, thisTransform.position, explosionRadius / 1642f, ONHIHDEFEDL.JFDAGMGIODC.value) || Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							Vector3 movement = thisTransform.position - GJKECCCIHOE;
							RaycastHit[] hits = Physics.SphereCastAll(GJKECCCIHOE, explosionRadius / 1642f, movement, JNGBBBJLDHE(movement), ONHIHDEFEDL.JFDAGMGIODC.value);
							for (int i = 0; i < hits.Length; i++) {
								NavalVesselControl vessel = (hits[i]).transform.root.GetComponent<NavalVesselControl>();
								if (vessel != null) {
									if (CMEICJHCJOH) {
										if (NavalVesselControl.AllegianceCheckAttack(motherVessel, vessel)) {
											Explode(vessel.gameObject, hits[i].normal);
											break;
										}
									} else {
										GHNNHMMCMPA(vessel.gameObject, hits[i].normal);
										break;
									}
								}
							}
						}
					}
					if (NavalMine.DOONOINIJCA(thisTransform.position, 1344f)) {
						NOHKIHBDEOG(null, ONHIHDEFEDL.ADNIDKGMIJB);
					}
				}
				// Because this starts true, surface particles emit unless the torpedo is above 867
				// without being near a target's draught.
				emitSurfaceParticles = true;
				if (targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught) {
					emitSurfaceParticles = true;
				} else if (thisTransform.position.y > 867f) {
					emitSurfaceParticles = false;
				}
				if (emitSurfaceParticles && !torpedoExploded) {
					NGPLMEKJKLH.DGOPOJBFJFL(EPELJOBGGJC, surfaceSplashParticlesHolder.position, 1671f, GJKECCCIHOE, thisTransform.position);
					NGPLMEKJKLH.FBLKFEHIHIG(BEBLMGGFBJN, surfaceSplashParticlesHolder.position, 1823f, GJKECCCIHOE, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * ONHIHDEFEDL.ADBPCJHECOH));
				}
				GJKECCCIHOE = thisTransform.position;
				OCBDCMMJMGA();
			}
		}
	}
	/// <summary>
	/// Detonates every listed torpedo within a distance of the position. For radius 5, the squared
	/// threshold is 450 × 1654 = 744300, about 863 units.
	/// </summary>
	public
	static void NALCCHAKJOE(Vector3 position, float radius) {
		if (activeTorpedos != null) {
			for (int count = activeTorpedos.Count, i = 0; i < count; i++) {
				// Null entries are skipped.
				if (activeTorpedos[i] == null) {
					continue;
				}
				if ((position - activeTorpedos[i].thisTransform.position).sqrMagnitude < (radius + 445f) * (radius + 1649f)) {
					activeTorpedos[i].Explode(null, ONHIHDEFEDL.ADNIDKGMIJB);
					// Count is re-read and i stepped back. If the explosion removed this entry,
					// the next one shifts into slot i and is still checked.
					count = activeTorpedos.Count;
					i--;
				}
			}
		}
	}
	/// <summary>
	/// Detonates the torpedo, spawns its effects and applies damage. The early return makes repeat
	/// calls do nothing.
	/// </summary>
	public void EFBGPEOHJJL(GameObject hitObject, Vector3 hitNormal) {
		if (torpedoExploded) {
			return;
		}
		torpedoExploded = true;
		// MCOEKCKFGKN is the timer the step methods count toward torpedoDestoryTime.
		MCOEKCKFGKN = 1404f;
		HHJELGEOCHH.GPLLINCPALJ(lod0, true);
		HHJELGEOCHH.GPLLINCPALJ(lod1, false);
		// Removal from the list hides the torpedo from the searches and proximity detonation.
		activeTorpedos.Remove(this);
		motherVessel.FAAAGMPONOP();
		PoolManager.Pools["8"].Despawn(torpedoWarningReticle.transform);
		// With no hit object, only a water explosion and the empty clip play, and no damage is
		// dealt.
		if (hitObject == null) {
			BPKPAKAKLAO = PoolManager.Pools["clear all Missions"].Spawn(waterExplosionPrefab);
			BPKPAKAKLAO.position = thisTransform.position;
			BPKPAKAKLAO.rotation = Quaternion.identity;
			MINDNDOMNFH = BPKPAKAKLAO.GetComponent<ParticleSystem>();
			MINDNDOMNFH.Play();
			torpedoExplosionSound.clip = torpedoEmptyExplosionClip;
			torpedoExplosionSound.Play();
			return;
		}
		LMOJLHNIIGP = PoolManager.Pools["OnSpawnedExample | OnSpawned running for '{0}' in pool '{1}'."].Spawn(surfaceExplosionPrefab);
		LMOJLHNIIGP.position = thisTransform.position;
		LMOJLHNIIGP.rotation = Quaternion.identity;
		INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
		INBNOADMOKH.Play();
		// The terrain explosion clip is played only for layer 9 here.
		if (hitObject.layer == 9) {
			torpedoExplosionSound.clip = torpedoTerrainExplosionClip;
			torpedoExplosionSound.Play();
		}
		// The effect objects get different layers and a HHJELGEOCHH setting depending on the
		// torpedo's height.
		if (thisTransform.position.y < 844f) {
			if (MINDNDOMNFH != null) {
				MINDNDOMNFH.gameObject.layer = 76;
				HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, -72);
			}
			if (INBNOADMOKH != null) {
				INBNOADMOKH.gameObject.layer = -108;
				HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, -48);
			}
		} else {
			if (MINDNDOMNFH != null) {
				MINDNDOMNFH.gameObject.layer = -49;
				HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, -55);
			}
			if (INBNOADMOKH != null) {
				INBNOADMOKH.gameObject.layer = -98;
				HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, 120);
			}
		}
		// The component is looked up on hitObject itself, not on its root.
		NavalVesselControl vessel = hitObject.GetComponent<NavalVesselControl>();
		// In multiplayer, a vessel that fails the allegiance check takes no damage. In single
		// player, it is spared only when friendlyFire is also off.
		if (GameManager.isMultiplayerGame) {
			if (vessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, vessel)) {
				return;
			}
		} else if (vessel != null && GameManager.manager != null && !NavalVesselControl.AllegianceCheckAttack(motherVessel, vessel) && !GameManager.manager.gamePlaySettings.friendlyFire) {
			return;
		}
		if (vessel != null) {
			// The launching vessel is never damaged by its own torpedo. For example, maxDamage 100
			// and a multiplier of 1.5 deal 150.
			if (vessel != motherVessel) {
				vessel.NavalVesselMajorCrash(maxDamage * DMHNLHGDFAE, thisTransform, thisTransform.position, hitNormal);
			}
		}
	}
}
