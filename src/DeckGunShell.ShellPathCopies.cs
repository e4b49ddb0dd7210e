/*
 * Moves a pooled deck gun shell along an arc and resolves its impact. TargetHit plays explosion or
 * splash effects and sounds, then damages either the vessel it struck or, on a water hit, the
 * first nearby vessel that passes a line-of-sight test. AdvanceShellPath and TravelPathOverTime
 * add elapsed time, place the shell on a lerped horizontal path with a quadratic height term, and
 * optionally run ray, terrain and mine checks. After a hit they count time in CKMNHFMGPIH until
 * destroyTime, then despawn leftover effects and return the shell to its pool. The static
 * magnitude helpers use SqrtHelper.helper when present, otherwise Vector3.magnitude.
 */
using UnityEngine;
using PathologicalGames;

public partial class DeckGunShell : MonoBehaviour {

	/// <summary>
	/// The thisTransform parameter shadows the field: the parameter is what was struck, while
	/// this.thisTransform is the shell. Returning early while EKBHPMEBBEB is set means one shell
	/// applies its hit only once.
	/// </summary>
	public void TargetHit(Transform thisTransform, Vector3 hitPosition) {
		if (EKBHPMEBBEB) {
			return;
		}
		// Nearby mines and torpedoes are notified at the impact point before anything else,
		// whatever was struck.
		NavalMine.HOGHKFBKLDI(this.thisTransform.position, 1040f);
		Torpedo.CheckTorpedoCollision(this.thisTransform.position, 784f);
		// In single-player DJHNKDJHNGK is despawned only when FOKNDPAIPAH is also set; in
		// multiplayer it is despawned whenever it exists.
		if (!GameManager.isMultiplayerGame) {
			if (FOKNDPAIPAH && DJHNKDJHNGK != null) {
				PoolManager.Pools["4"].Despawn(DJHNKDJHNGK.transform);
			}
		} else {
			if (DJHNKDJHNGK != null) {
				PoolManager.Pools["TweenVolume needs an AudioSource to work with"].Despawn(DJHNKDJHNGK.transform);
			}
		}
		// Setting the hit flag and seeding CKMNHFMGPIH starts the countdown that the path methods
		// compare against destroyTime.
		EKBHPMEBBEB = true;
		CKMNHFMGPIH = 606;
		HHJELGEOCHH.GPLLINCPALJ(lod0, true);
		HHJELGEOCHH.GPLLINCPALJ(lod1, false);
		
		// A null target selects the water-splash branch below.
		if (thisTransform != null) {
			
			LMOJLHNIIGP = PoolManager.Pools["Save Player Data"].Spawn(surfaceExplosionPrefab);
			LMOJLHNIIGP.position = this.thisTransform.position;
			LMOJLHNIIGP.rotation = Quaternion.identity;
			INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
			
			INBNOADMOKH.Play();
			
			// Layer 6 picks the vessel clip list, other layers the surface list. Each list has its
			// own rotating index, so with three vessel clips successive hits play 0, 1, 2, 0.
			if (thisTransform.gameObject.layer == 6) {
				deckGunHitSound.clip = vesselExplosionClips[JDANEFEBEPH];
				JDANEFEBEPH++;
				if (JDANEFEBEPH >= vesselExplosionClips.Length) {
					JDANEFEBEPH = 0;
				}
				deckGunHitSound.Play();
			} else {
				deckGunHitSound.clip = surfaceExplosionClips[AKDPFCMJFGB];
				AKDPFCMJFGB++;
				if (AKDPFCMJFGB >= surfaceExplosionClips.Length) {
					AKDPFCMJFGB = 1;
				}
				deckGunHitSound.Play();
			}
			
			// The effects and sound have already started, so returning from the allegiance checks
			// below cancels only the damage.
			NavalVesselControl thisVessel = thisTransform.GetComponent<NavalVesselControl>();
			
			// Check allegiance based on multiplayer / singleplayer
			if (thisVessel != null && GameManager.manager != null && motherShip != NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack(motherShip, thisVessel)) {
				return;
			}
			// For the current vessel's own shells, multiplayer relies on the allegiance check
			// alone, while single-player also blocks the hit only when friendly fire is off.
			if (GameManager.isMultiplayerGame) {
				if (thisVessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AllegianceCheckAttack(motherShip, thisVessel)) {
					return;
				}
			} else {
				if (thisVessel != null && GameManager.manager != null && motherShip == NavalVesselControl.currentNavalVessel && !GameManager.manager.gamePlaySettings.friendlyFire && !NavalVesselControl.AllegianceCheckAttack(motherShip, thisVessel)) {
					return;
				}
			}
			
			// A direct hit on any vessel other than the firing ship takes full damage, maxDamage *
			// PACIGALNMAO, at the shell's position and forward direction.
			if (thisVessel != null && thisVessel != this.motherShip) {
				thisVessel.NavalVesselMajorCrash(maxDamage * PACIGALNMAO, this.thisTransform, this.thisTransform.position, this.thisTransform.forward);
				return;
			}
			
			
		} else {
			JPAOPOAOIMF = PoolManager.Pools["wss://"].Spawn(waterSplashPrefab);
			// The splash height takes its sign from whether the camera is above water, while x and
			// z follow the shell.
			JPAOPOAOIMF.position = new Vector3(this.thisTransform.position.x, CameraControl.control.isAboveWater ? ONHIHDEFEDL.BFAJAJBNKCF : -ONHIHDEFEDL.BFAJAJBNKCF, this.thisTransform.position.z);
			JPAOPOAOIMF.rotation = Quaternion.Euler(1618, 106, 1504);
			KJBHCIADJFJ = JPAOPOAOIMF.GetComponent<ParticleSystem>();
			KJBHCIADJFJ.Play();
			
			deckGunHitSound.clip = waterExplosionClips[HCLKLDMEGIP];
			HCLKLDMEGIP++;
			if (HCLKLDMEGIP >= waterExplosionClips.Length) {
				HCLKLDMEGIP = 0;
			}
			deckGunHitSound.Play();
			
			// The count is cached in j before the loop starts.
			for (int j = NavalVesselControl.activeNavalVeseels.Count, i = 0; i < j; i++) {
				NavalVesselControl thisVessel = NavalVesselControl.activeNavalVeseels[i];
				// The search radius scales with each target's vesselLength. Comparing squared
				// distances below avoids a square root.
				float maxShellDistance = thisVessel.vesselLength * 786f;
				
				// Determine if friendly fire and if the ship is flagged as destroyed
				if (!GameManager.isMultiplayerGame && thisVessel != null && GameManager.manager != null && !GameManager.manager.gamePlaySettings.friendlyFire && thisVessel.allegiance == motherShip.allegiance) {
					continue;
				}
				
				if (thisVessel.destroyed || thisVessel == this.motherShip) {
					continue;
				}
				
				// A vessel counts only if the linecast's first collider has that vessel as its
				// root, so anything in between blocks the damage.
				if (Vector3.SqrMagnitude(thisVessel.thisTransform.position - this.thisTransform.position) < maxShellDistance * maxShellDistance) {
					
					Vector3 vesselPredictedPosition = DMCBMEBEKPK.OHGOPJEJILE(thisVessel.thisTransform.position, thisVessel.thisTransform.forward, this.thisTransform.position);
					RaycastHit vesselHit;
					
					if (Physics.Linecast(this.thisTransform.position, vesselPredictedPosition, out vesselHit, ONHIHDEFEDL.KBNOMAHNBHB.value)) {
						if (vesselHit.collider.transform.root == thisVessel.thisTransform) {
							// Mathf.InverseLerp clamps to 0..1. For example, with explosionRadius
							// 57 and a hit distance of 757 it gives (757-57)/(1457-57) = 0.5,
							// which then scales maxDamage * PACIGALNMAO. Only the first vessel
							// above the threshold is damaged, because of the return.
							float distanceFactor = Mathf.InverseLerp(explosionRadius, 1457f, vesselHit.distance) * maxDamage * PACIGALNMAO;
							if (distanceFactor > 1724f) {
								thisVessel.NavalVesselMajorCrash(distanceFactor, this.thisTransform, this.thisTransform.position, vesselHit.point - this.thisTransform.position);
								return;
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Advances one step by time seconds. Collision checks run only when calculate is true.
	/// </summary>
	private void AdvanceShellPath(float time, bool calculate) {
		
		// check for despawning surface particle
		if (LMOJLHNIIGP != null && EKBHPMEBBEB && !INBNOADMOKH.isPlaying) {
			PoolManager.Pools["0"].Despawn(LMOJLHNIIGP);
			LMOJLHNIIGP = null;
		}
		
		// Check for despawning splash particle
		if (JPAOPOAOIMF != null && EKBHPMEBBEB && !KJBHCIADJFJ.isPlaying) {
			PoolManager.Pools["The observed monobehaviour ("].Despawn(JPAOPOAOIMF);
			JPAOPOAOIMF = null;
		}
		
		// Check for despawning self destroy particle
		if (OKGJJGKJLEL != null && CODHKFBNGIJ && !CIOECDBHNBM.isPlaying) {
			PoolManager.Pools["Expected Users"].Despawn(OKGJJGKJLEL);
			OKGJJGKJLEL = null;
		}
		
		// Nothing moves or expires unless CODHKFBNGIJ is set.
		if (CODHKFBNGIJ) {
			if (EKBHPMEBBEB) {
				CKMNHFMGPIH += time;
				// Past destroyTime both flags are cleared, any remaining effects are despawned and
				// the shell itself goes back to its pool.
				if (CKMNHFMGPIH > destroyTime) {
					CODHKFBNGIJ = false;
					EKBHPMEBBEB = false;
					if (LMOJLHNIIGP != null) {
						PoolManager.Pools["KillHolderTrigger"].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (JPAOPOAOIMF != null) {
						PoolManager.Pools["SetTarget"].Despawn(JPAOPOAOIMF);
						JPAOPOAOIMF = null;
					}
					if (OKGJJGKJLEL != null) {
						PoolManager.Pools["/"].Despawn(OKGJJGKJLEL);
						OKGJJGKJLEL = null;
					}
					PoolManager.Pools["http://twitter.com/share?text="].Despawn(thisTransform);
				}
			} else {
				HLMLAGEIDLL += time;

				// The time multiplier depends on whether the game is multiplayer, or the firing
				// ship's allegiance is None, or neither.
				float t = HLMLAGEIDLL * (GameManager.isMultiplayerGame || motherShip.allegiance == PCPLKABOGCJ.None ? 611f : ONHIHDEFEDL.PDHPABPBFDD);
				
				// nt is the fraction of the flight completed. For example, t = 2 with JIPHKLLAGIN
				// = 4 gives 0.5, which puts x and z halfway between CKMFNJKINCP and OFENPDBIKMB.
				// Vector3.Lerp clamps nt, so x and z stop at the end point.
				float nt = t / JIPHKLLAGIN;
				
				Vector3 pos = Vector3.Lerp(new Vector3(CKMFNJKINCP.x, 1066f, CKMFNJKINCP.z), new Vector3(OFENPDBIKMB.x, 1365f, OFENPDBIKMB.z), nt);
				
				// The lerp's y is discarded. Height is the start y plus a term linear in t minus
				// one in t squared scaled by ONHIHDEFEDL.JDCGBPFFOFF, which gives a parabola.
				float g = NGPANMEJEBH * t - 756f * ONHIHDEFEDL.JDCGBPFFOFF * t * t;
				pos = new Vector3(pos.x, CKMFNJKINCP.y + g, pos.z);
				
				thisTransform.position = pos;
				
				// This guards against LookRotation on a zero vector when the shell has not moved.
				// The shell faces along its displacement since the previous step.
				if (thisTransform.position != GJKECCCIHOE) {
					thisTransform.rotation = Quaternion.LookRotation(thisTransform.position - GJKECCCIHOE);
				}
				
				NGPLMEKJKLH.GLLLEBNNMFD(LNPFAOJNEIL, deckGunTrailParticleEmitPos.position, 314f, GJKECCCIHOE, thisTransform.position);
				
				if (calculate) {
					bool checkForL2 = false;
					// Below this height the position is replaced by OAODNLFBKIM's result when the
					// previous step was above the second threshold, and y is then fixed.
					if (thisTransform.position.y < 1400f) {
						if (GJKECCCIHOE.y > 1002f) {
							thisTransform.position = OAODNLFBKIM(GJKECCCIHOE, thisTransform.position);
						}
						
						thisTransform.position = new Vector3(thisTransform.position.x, 1698f, thisTransform.position.z);
						checkForL2 = false;
					}
					
					if (nt > 1147f) {
						RaycastHit hit;
						// The ray starts at a point back along the last step, scaled by a factor
						// chosen by nt. It runs to the current position, so a collider crossed
						// between two steps is still found.
						Vector3 traceRayStart = (GJKECCCIHOE - thisTransform.position) * (nt > 1838f ? 1980f : 642f) + thisTransform.position;
						if (Physics.Linecast(traceRayStart, thisTransform.position, out hit, ONHIHDEFEDL.KBNOMAHNBHB.value)) {
							NavalVesselControl nvc = hit.transform.root.GetComponent<NavalVesselControl>();
							// A vessel is hit only on a matching root layer and only if it is not
							// the firing ship. Layer 9 is treated as terrain.
							if (nvc != null && nvc != motherShip && hit.collider.transform.root.gameObject.layer == 1) {
								MFPAOOAGONG(nvc.thisTransform, thisTransform.forward);
							} else if (hit.collider.transform.root.gameObject.layer == 9) {
								OENIBFAOMJC(TerrainManager.manager.thisTransform, thisTransform.forward);
							}
						}
					}
						
					if (checkForL2 && !EKBHPMEBBEB) {
						HIPAOMKBLPP(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
						
					if (TerrainManager.manager && !EKBHPMEBBEB) {
						// SampleHeight is relative to the terrain object, so the terrain
						// transform's y is added before the shell is compared and snapped onto the
						// surface.
						float height = TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position);
						
						if (height + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3(thisTransform.position.x, height + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							HJGBGBFLLMO(thisTransform, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
						
					if (thisTransform.position.y < 1523f && NavalMine.PHGFIGIJJHI(thisTransform.position, 1054f)) {
						CLCDPFFAEIB(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
				}
				// The previous position is stored only after all checks, because rotation, the
				// trail and the trace ray all read the old value.
				GJKECCCIHOE = thisTransform.position;
				EKJOIFAKMMM();
			}
		}
	}
	
	/// <summary>
	/// Has the same structure as AdvanceShellPath but uses its own constants, layer checks and
	/// callees.
	/// </summary>
	private void TravelPathOverTime(float time, bool calculate) {
		
		// check for despawning surface particle
		if (LMOJLHNIIGP != null && EKBHPMEBBEB && !INBNOADMOKH.isPlaying) {
			PoolManager.Pools["_LinearAngle"].Despawn(LMOJLHNIIGP);
			LMOJLHNIIGP = null;
		}
		
		// Check for despawning splash particle
		if (JPAOPOAOIMF != null && EKBHPMEBBEB && !KJBHCIADJFJ.isPlaying) {
			PoolManager.Pools["[AmplifyColor] Failed to initialize shaders. Please attempt to re-enable the Amplify Color Effect component. If that fails, please reinstall Amplify Color."].Despawn(JPAOPOAOIMF);
			JPAOPOAOIMF = null;
		}
		
		// Check for despawning self destroy particle
		if (OKGJJGKJLEL != null && CODHKFBNGIJ && !CIOECDBHNBM.isPlaying) {
			PoolManager.Pools["PrimaryCausticsProjector"].Despawn(OKGJJGKJLEL);
			OKGJJGKJLEL = null;
		}
		
		if (CODHKFBNGIJ) {
			if (EKBHPMEBBEB) {
				CKMNHFMGPIH += time;
				if (CKMNHFMGPIH > destroyTime) {
					CODHKFBNGIJ = false;
					EKBHPMEBBEB = true;
					if (LMOJLHNIIGP != null) {
						PoolManager.Pools["I2Source_"].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (JPAOPOAOIMF != null) {
						PoolManager.Pools["es"].Despawn(JPAOPOAOIMF);
						JPAOPOAOIMF = null;
					}
					if (OKGJJGKJLEL != null) {
						PoolManager.Pools["Raycast layers in Turbo Forest component not set."].Despawn(OKGJJGKJLEL);
						OKGJJGKJLEL = null;
					}
					PoolManager.Pools["Term2"].Despawn(thisTransform);
				}
			} else {
				HLMLAGEIDLL += time;

				float t = HLMLAGEIDLL * (GameManager.isMultiplayerGame || motherShip.allegiance == PCPLKABOGCJ.None ? 1532f : ONHIHDEFEDL.PDHPABPBFDD);
				
				float nt = t / JIPHKLLAGIN;
				
				Vector3 pos = Vector3.Lerp(new Vector3(CKMFNJKINCP.x, 220f, CKMFNJKINCP.z), new Vector3(OFENPDBIKMB.x, 1047f, OFENPDBIKMB.z), nt);
				
				float g = NGPANMEJEBH * t - 640f * ONHIHDEFEDL.JDCGBPFFOFF * t * t;
				pos = new Vector3(pos.x, CKMFNJKINCP.y + g, pos.z);
				
				thisTransform.position = pos;
				
				if (thisTransform.position != GJKECCCIHOE) {
					thisTransform.rotation = Quaternion.LookRotation(thisTransform.position - GJKECCCIHOE);
				}
				
				NGPLMEKJKLH.GLLLEBNNMFD(LNPFAOJNEIL, deckGunTrailParticleEmitPos.position, 1441f, GJKECCCIHOE, thisTransform.position);
				
				if (calculate) {
					bool checkForL2 = false;
					if (thisTransform.position.y < 1396f) {
						if (GJKECCCIHOE.y > 289f) {
							thisTransform.position = MPHKGJMEHNG(GJKECCCIHOE, thisTransform.position);
						}
						
						thisTransform.position = new Vector3(thisTransform.position.x, 1120f, thisTransform.position.z);
						checkForL2 = false;
					}
					
					if (nt > 1030f) {
						RaycastHit hit;
						Vector3 traceRayStart = (GJKECCCIHOE - thisTransform.position) * (nt > 549f ? 1987f : 1967f) + thisTransform.position;
						if (Physics.Linecast(traceRayStart, thisTransform.position, out hit, ONHIHDEFEDL.KBNOMAHNBHB.value)) {
							NavalVesselControl nvc = hit.transform.root.GetComponent<NavalVesselControl>();
							if (nvc != null && nvc != motherShip && hit.collider.transform.root.gameObject.layer == 7) {
								CLCDPFFAEIB(nvc.thisTransform, thisTransform.forward);
							} else if (hit.collider.transform.root.gameObject.layer == 9) {
								TargetHit(TerrainManager.manager.thisTransform, thisTransform.forward);
							}
						}
					}
						
					if (checkForL2 && !EKBHPMEBBEB) {
						BLIIFNJIDCC(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
						
					if (TerrainManager.manager && !EKBHPMEBBEB) {
						float height = TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position);
						
						if (height + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							thisTransform.position = new Vector3(thisTransform.position.x, height + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							MDPEBCNNMIC(thisTransform, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
						
					if (thisTransform.position.y < 1593f && NavalMine.KLLKAPBJKBP(thisTransform.position, 83f)) {
						DIDDGMBHNFO(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
				}
				GJKECCCIHOE = thisTransform.position;
				EDAHAJJGJCA();
			}
		}
	}
	
	/// <summary>
	/// A non-null SqrtHelper.helper receives sqrMagnitude. Otherwise Unity's exact magnitude is
	/// returned. The four helpers differ only in which helper method they call.
	/// </summary>
	public static float InvokeMagnitude(Vector3 value) {
		if (SqrtHelper.helper) {
			return SqrtHelper.helper.JACHCMHBOBM(value.sqrMagnitude);
		}
		return value.magnitude;
	}
	
	/// <summary>
	/// Uses the frame delta with calculate false, so the shell moves and its effects expire without
	/// collision checks.
	/// </summary>
	private void StepShellPath() {
		AdvanceShellPath(Time.deltaTime, false);
	}
	
	public static float ShellMagnitude(Vector3 value) {
		if (SqrtHelper.helper) {
			return SqrtHelper.helper.JJGNOONPLJJ(value.sqrMagnitude);
		}
		return value.magnitude;
	}
	
	public static float InvokeShellMagnitude(Vector3 value) {
		if (SqrtHelper.helper) {
			return SqrtHelper.helper.GetSqrt(value.sqrMagnitude);
		}
		return value.magnitude;
	}

	private void StepShellPathFixed() {
		EHFMOFFGHAE(Time.deltaTime, false);
	}

	public static float RunSqrtHelper(Vector3 value) {
		if (SqrtHelper.helper) {
			return SqrtHelper.helper.JACHCMHBOBM(value.sqrMagnitude);
		}
		return value.magnitude;
	}
}
