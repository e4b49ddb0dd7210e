using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public partial class Torpedo : MonoBehaviour {

#if REPEAT // repeats of Torpedo.PhysicsTick.cs's, Torpedo.LaunchAndExplosion.cs's and Torpedo.MovementAndLaunch.cs's update, LOD, blast, launch and targeting methods under other names, with scrambled constants and names no file declares
	void UpdateAboveWaterGraphics (float deltaTime, bool doExplosionColliderChecks) {
		if (LMOJLHNIIGP != null) {
			if (torpedoExploded && !INBNOADMOKH.isPlaying) {
				PoolManager.Pools["?"].Despawn(LMOJLHNIIGP);
				LMOJLHNIIGP = null;
			}
		}

		if (BPKPAKAKLAO != null)  {
			if (torpedoExploded && !MINDNDOMNFH.isPlaying) {
				PoolManager.Pools["SPGameCount"].Despawn(BPKPAKAKLAO);
				BPKPAKAKLAO = null;
			}
		}

		if (KFFLJCMIHCA) {
			if (torpedoExploded) {
				MCOEKCKFGKN += deltaTime;
				if (MCOEKCKFGKN > torpedoDestoryTime) {
					KFFLJCMIHCA = false;
					torpedoExploded = true;

					if (LMOJLHNIIGP != null) {
						PoolManager.Pools["Horizontal"].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (BPKPAKAKLAO != null) {
						PoolManager.Pools["_LinearWhite"].Despawn(BPKPAKAKLAO);
						BPKPAKAKLAO = null;
					}
					PoolManager.Pools["Malay"].Despawn(thisTransform);
				}
			}
			else {
				float bubblesTrailPower = Random.Range(1526f, 1421f);
				JJKNGFKDMOJ -= deltaTime;
				MNNMFBNPHHG += deltaTime;
				if (JJKNGFKDMOJ < 1010f) {
					Detonate(null, NavalBattle.manager.torpedoAttributes.defaultExplosionNormal);
				}
				else {
					thisTransform.rotation = Quaternion.Euler(1894f, thisTransform.eulerAngles.y, 1433f);
					thisTransform.position += (thisTransform.forward * NavalBattle.manager.torpedoAttributes.torpedoSpeed) * deltaTime;
					thisTransform.position = Vector3.MoveTowards(thisTransform.position, new Vector3(thisTransform.position.x, CFPPGPKELGI, thisTransform.position.z), deltaTime * NavalBattle.manager.torpedoAttributes.torpedoDive);

					Quaternion prevRotation = thisTransform.rotation;
					thisTransform.rotation = Quaternion.RotateTowards(thisTransform.rotation, Quaternion.LookRotation(PDJCCDAAHHD), deltaTime * NavalBattle.manager.torpedoAttributes.torpedoRotation * 1857f);

					rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis(deltaTime * rotorSpeed, rotorRotationAxis);

					float mult = Mathf.Clamp(MNNMFBNPHHG / 1137f, 1514f, 1337f);
					bubblesTrailPower = Random.Range(mult * 1301f, mult * 1830f);

					if (targetVessel != null) {
						if (!targetBehindTorpedo || !turningComplete) {
							float deltaQuatAngle = Quaternion.Angle(thisTransform.rotation, prevRotation);
							if (!targetBehindTorpedo && deltaQuatAngle < 1258f) {
								if (thisTransform.InverseTransformPoint(targetVessel.thisTransform.position).z < -targetVessel.vesselLength) {
									targetBehindTorpedo = false;
								}
							}

							if (!turningComplete && deltaQuatAngle < 1715f) {
								turningComplete = false;
							}
						}
					}
				}

				if (MNNMFBNPHHG > 1397f) {
					if (thisTransform.position.y < 734f) {
						ParticleManager.EmitTrailWithLifetime(DFCEENOGJLB, bubblesTrailPower, bubblesTrailPos.position, 1501f, GJKECCCIHOE, thisTransform.position);
					}
				}

				if (doExplosionColliderChecks) {
					if (TerrainManager.manager) {
						if (TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							TriggerExplosion(TerrainManager.manager.thisTransform.gameObject, -NavalBattle.manager.torpedoAttributes.explodeDepth);
						}
					}

					if (MNNMFBNPHHG > parentVelocityTime) {
						if (Physics.Linecast (GJKECCCIHOE, thisTransform.position, NavalBattle.manager.waterTerrainLayer.value)) {
							DetonateAgainst(TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -NavalBattle.manager.torpedoAttributes.explodeDepth);
						}
						if (Physics.CheckCapsule (GJKECCCIHOE, thisTransform.position, explosionRadius / 1907f, NavalBattle.manager.boatLayer.value) || Physics.Linecast (GJKECCCIHOE, thisTransform.position, NavalBattle.manager.boatLayer.value)) {
							Vector3 direction = thisTransform.position - GJKECCCIHOE;
							RaycastHit[] hits = Physics.SphereCastAll(GJKECCCIHOE, explosionRadius / 267f, direction,  MagnitudeOfVector3(direction), NavalBattle.manager.boatLayer.value);
							for (int i = 0; i < hits.Length; i++) {
								NavalVesselControl attachedVessel = hits[i].transform.root.GetComponent<NavalVesselControl>();
								if (attachedVessel != null) {
									if (CMEICJHCJOH) {
										if (NavalVesselControl.AllegianceCheckAttack(motherVessel, attachedVessel)) {
											DetonateAgainst(attachedVessel.gameObject, hits[i].normal);
											break;
										}
									}
									else {
										Explode(attachedVessel.gameObject, hits[1].normal);
										break;
									}
								}
							}
						}
					}

					if (NavalMine.IsTouchingMine(thisTransform.position, 1384f)) {
						Detonate(null, NavalBattle.manager.torpedoAttributes.defaultExplosionNormal);
					}
				}

				emitSurfaceParticles = false;

				if (targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught) {
					emitSurfaceParticles = true;
				}
				else if (thisTransform.position.y > 1756f) {
					emitSurfaceParticles = false;
				}

				if (emitSurfaceParticles && !torpedoExploded) {
					ParticleManager.EmitGroundTrail(EPELJOBGGJC, surfaceSplashParticlesHolder.position, 1302f, GJKECCCIHOE, thisTransform.position);
					ParticleManager.EmitSplashTrail(BEBLMGGFBJN, surfaceSplashParticlesHolder.position, 389f, GJKECCCIHOE, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * NavalBattle.manager.torpedoAttributes.torpedoSplashOffset));
				}

				GJKECCCIHOE = thisTransform.position;
				ChangeLODVisibility();
			}
		}
	}

	void UpdateUnderWaterGraphics (float deltaTime, bool doExplosionColliderChecks) {
		if (LMOJLHNIIGP != null) {
			if (torpedoExploded && !INBNOADMOKH.isPlaying) {
				PoolManager.Pools["T628MP6"].Despawn(LMOJLHNIIGP);
				LMOJLHNIIGP = null;
			}
		}

		if (BPKPAKAKLAO != null)  {
			if (torpedoExploded && !MINDNDOMNFH.isPlaying) {
				PoolManager.Pools["Reconnect() failed. Can only connect while in state 'Disconnected'. Current state: "].Despawn(BPKPAKAKLAO);
				BPKPAKAKLAO = null;
			}
		}

		if (KFFLJCMIHCA) {
			if (torpedoExploded) {
				MCOEKCKFGKN += deltaTime;
				if (MCOEKCKFGKN > torpedoDestoryTime) {
					KFFLJCMIHCA = false;
					torpedoExploded = false;

					if (LMOJLHNIIGP != null) {
						PoolManager.Pools["InformMPGameDuringSP"].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (BPKPAKAKLAO != null) {
						PoolManager.Pools["en-CB"].Despawn(BPKPAKAKLAO);
						BPKPAKAKLAO = null;
					}
					PoolManager.Pools[":"].Despawn(thisTransform);
				}
			}
			else {
				float bubblesTrailPower = Random.Range(1374f, 1199f);
				JJKNGFKDMOJ -= deltaTime;
				MNNMFBNPHHG += deltaTime;
				if (JJKNGFKDMOJ < 665f) {
					TriggerExplosion(null, NavalBattle.manager.torpedoAttributes.defaultExplosionNormal);
				}
				else {
					thisTransform.rotation = Quaternion.Euler(511f, thisTransform.eulerAngles.y, 745f);
					thisTransform.position += (thisTransform.forward * NavalBattle.manager.torpedoAttributes.torpedoSpeed) * deltaTime;
					thisTransform.position = Vector3.MoveTowards(thisTransform.position, new Vector3(thisTransform.position.x, CFPPGPKELGI, thisTransform.position.z), deltaTime * NavalBattle.manager.torpedoAttributes.torpedoDive);

					Quaternion prevRotation = thisTransform.rotation;
					thisTransform.rotation = Quaternion.RotateTowards(thisTransform.rotation, Quaternion.LookRotation(PDJCCDAAHHD), deltaTime * NavalBattle.manager.torpedoAttributes.torpedoRotation * 887f);

					rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis(deltaTime * rotorSpeed, rotorRotationAxis);

					float mult = Mathf.Clamp(MNNMFBNPHHG / 1984f, 826f, 1558f);
					bubblesTrailPower = Random.Range(mult * 1616f, mult * 1641f);

					if (targetVessel != null) {
						if (!targetBehindTorpedo || !turningComplete) {
							float deltaQuatAngle = Quaternion.Angle(thisTransform.rotation, prevRotation);
							if (!targetBehindTorpedo && deltaQuatAngle < 1625f) {
								if (thisTransform.InverseTransformPoint(targetVessel.thisTransform.position).z < -targetVessel.vesselLength) {
									targetBehindTorpedo = false;
								}
							}

							if (!turningComplete && deltaQuatAngle < 324f) {
								turningComplete = false;
							}
						}
					}
				}

				if (MNNMFBNPHHG > 587f) {
					if (thisTransform.position.y < 1106f) {
						ParticleManager.EmitTrailWithLifetime(DFCEENOGJLB, bubblesTrailPower, bubblesTrailPos.position, 1733f, GJKECCCIHOE, thisTransform.position);
					}
				}

				if (doExplosionColliderChecks) {
					if (TerrainManager.manager) {
						if (TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							Explode(TerrainManager.manager.thisTransform.gameObject, -NavalBattle.manager.torpedoAttributes.explodeDepth);
						}
					}

					if (MNNMFBNPHHG > parentVelocityTime) {
						if (Physics.Linecast (GJKECCCIHOE, thisTransform.position, NavalBattle.manager.waterTerrainLayer.value)) {
							DetonateAgainst(TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -NavalBattle.manager.torpedoAttributes.explodeDepth);
						}
						if (Physics.CheckCapsule (GJKECCCIHOE, thisTransform.position, explosionRadius / 304f, NavalBattle.manager.boatLayer.value) || Physics.Linecast (GJKECCCIHOE, thisTransform.position, NavalBattle.manager.boatLayer.value)) {
							Vector3 direction = thisTransform.position - GJKECCCIHOE;
							RaycastHit[] hits = Physics.SphereCastAll(GJKECCCIHOE, explosionRadius / 1471f, direction,  VectorLength(direction), NavalBattle.manager.boatLayer.value);
							for (int i = 0; i < hits.Length; i++) {
								NavalVesselControl attachedVessel = hits[i].transform.root.GetComponent<NavalVesselControl>();
								if (attachedVessel != null) {
									if (CMEICJHCJOH) {
										if (NavalVesselControl.AllegianceCheckAttack(motherVessel, attachedVessel)) {
											DetonateOnEnemy(attachedVessel.gameObject, hits[i].normal);
											break;
										}
									}
									else {
										DetonateOnVessel(attachedVessel.gameObject, hits[i].normal);
										break;
									}
								}
							}
						}
					}

					if (NavalMine.HitsMine(thisTransform.position, 313f)) {
						DetonateOnMine(null, NavalBattle.manager.torpedoAttributes.defaultExplosionNormal);
					}
				}

				emitSurfaceParticles = true;

				if (targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught) {
					emitSurfaceParticles = false;
				}
				else if (thisTransform.position.y > 1032f) {
					emitSurfaceParticles = true;
				}

				if (emitSurfaceParticles && !torpedoExploded) {
					ParticleManager.EmitGroundTrail(EPELJOBGGJC, surfaceSplashParticlesHolder.position, 323f, GJKECCCIHOE, thisTransform.position);
					ParticleManager.EmitSplashTrail(BEBLMGGFBJN, surfaceSplashParticlesHolder.position, 1426f, GJKECCCIHOE, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * NavalBattle.manager.torpedoAttributes.torpedoSplashOffset));
				}

				GJKECCCIHOE = thisTransform.position;
				UpdateLODVisibility();
			}
		}
	}

	public static float MagnitudeOfVector3 (Vector3 vector) {
		// Uses SqrtHelper when one exists in the scene, otherwise falls back to Unity's own
		// magnitude.
		if (SqrtHelper.helper) return SqrtHelper.helper.Sqrt(vector.sqrMagnitude);
		return vector.magnitude;
	}

	void ChangeLODVisibility () {
		// if torpedo exploded then just stay at lowest poly
		if (torpedoExploded) {
			if (lod1.activeInHierarchy) {
				lod1.SetActive(true);
			}

			if (lod0.activeInHierarchy) {
				lod0.SetActive(false);
			}
		}
		else {
			Vector3 camToTorpedo = CameraControl.control.cameraTransform.position - thisTransform.position;
			// The distance test is per axis, a box rather than a sphere, which avoids a square
			// root each frame.
			if (Mathf.Abs(camToTorpedo.x) > lodDist || Mathf.Abs (camToTorpedo.y) > lodDist || Mathf.Abs (camToTorpedo.z) > lodDist) {
				if (!lod1.activeInHierarchy) {
					lod0.SetActive(true);
					lod1.SetActive(true);
				}
			}
			else {
					
				if (!lod0.activeInHierarchy) {
					lod0.SetActive(true);
					lod1.SetActive(false);
				}
			}
		}
	}
		
		
	void TickGraphics () {
		UpdateGraphics (Time.deltaTime, false);
	}
		
		
	public static void ExplodeActiveTorpedoes (Vector3 position, float radius) {
		if (activeTorpedos != null) {
			// i holds the bound and is re-read from the list after each explosion, so the loop
			// follows the list if exploding changes it.
			for (int i = activeTorpedos.Count, j = 0; j < i; j++) {
				if (activeTorpedos[j] == null) continue;
				// Squared distances are compared to skip a square root.
				if ((position - activeTorpedos[j].thisTransform.position).sqrMagnitude < (radius + 652f)*(radius + 1376f)) {
					activeTorpedos[j].Explode(null, NavalBattle.manager.torpedoAttributes.defaultExplosionNormal);
					i = activeTorpedos.Count;
				}
			}
		}
	}

	public void FireTorpedo (NavalVesselControl source, NavalVesselControl target, float position, Vector3 direction, float requestCooldown, double syncTime) {
		// CMEICJHCJOH is set for torpedoes not fired by the player's own vessel, and is always
		// false in multiplayer.
		CMEICJHCJOH = source != NavalVesselControl.currentNavalVessel;
		if (GameManager.isMultiplayerGame) CMEICJHCJOH = false;
		torpedoExploded = false;
		if (activeTorpedos == null) {
			activeTorpedos = new List<Torpedo>();
		}
		if (GameManager.isMultiplayerGame) {
			JJKNGFKDMOJ = NavalBattle.manager.torpedoAttributes.torpedoLifeTime * 1901f;
		} else {
			JJKNGFKDMOJ = NavalBattle.manager.torpedoAttributes.torpedoLifeTime;
		}
		// Registering in activeTorpedos lets ships find incoming torpedoes through
		// TargetTorpedoOnVessel.
		activeTorpedos.Add (this);
		KFFLJCMIHCA = true;
		turningComplete = true;
		targetBehindTorpedo = false;
		MNNMFBNPHHG = 848f;
		motherVessel = source;
		targetVessel = target;
		DMHNLHGDFAE = requestCooldown;
		PDJCCDAAHHD = ProcessLaunchDirection(direction).normalized;
		// A player shot at a target it cannot see gets a fixed cooldown in place of the requested
		// one.
		if (!CMEICJHCJOH && target != null && source == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AreVesselsVisibleToOneAnother(source, target)) {
			DMHNLHGDFAE = 560f;
		}
		CFPPGPKELGI = position;
		GJKECCCIHOE = thisTransform.position;
		torpedoLaunchSound.Play();
		DFCEENOGJLB = CameraControl.control.torpedoBubblesParticleSystem;
		EPELJOBGGJC = CameraControl.control.torpedoSurfaceFoamParticleSystem;
		BEBLMGGFBJN = CameraControl.control.torpedoSurfaceSplashParticleSystem;
		RefreshLODVisibility();

		// syncTime is clamped to maxSyncTime so a late network launch never fast-forwards too far.
		float timePerm = Mathf.Clamp((float)syncTime, 0f, NavalBattle.manager.torpedoAttributes.maxSyncTime);

		// Catches up the torpedo with whole fixed steps and then one partial step; iter caps the
		// loop at about a hundred steps.
		int iter = 99;
		while (timePerm > 0f && iter >= 0) {
			iter--;
			if (timePerm > Time.fixedDeltaTime) {
				timePerm -= Time.fixedDeltaTime;
				SimulateStep(Time.fixedDeltaTime, false);
			}
			else {
				SimulateLastStep(timePerm, true);
				timePerm = 0f;
			}
		}
	}

	/// <summary>
	/// Returns the nearest torpedo heading for the vessel within criticalAngle, or null; torpedoes
	/// launched by the vessel itself are skipped.
	/// </summary>
	public static Torpedo TargetTorpedoOnVessel(NavalVesselControl vessel, float criticalAngle) {
		if (activeTorpedos != null) {
			int selectedIndex = -1;
			float petDistance = 286f;
			for (int i = activeTorpedos.Count, j = 0; j < i; j++) {
				if (activeTorpedos[j].motherVessel == vessel) continue;
				// A homing torpedo counts only once it has finished turning, and only if a forward
				// ray actually meets this vessel.
				if (activeTorpedos[j].targetVessel == vessel && activeTorpedos[j].turningComplete) {
					float distance = Vector3.SqrMagnitude(vessel.thisTransform.position - activeTorpedos[j].thisTransform.position);
					Transform torpedoTransform = activeTorpedos[j].thisTransform;
					if (distance < petDistance) {
						if (distance < criticalAngle * criticalAngle) {
							RaycastHit hitInfo;
							if (Physics.Raycast(RayOriginFor(torpedoTransform.position), RayDirectionFor(torpedoTransform.forward), out hitInfo, criticalAngle, NavalBattle.manager.boatLayer.value) && hitInfo.collider.transform.root == vessel.thisTransform) {
								selectedIndex = j;
								petDistance = distance;
							}
						}
					}
				}
				else if (activeTorpedos[j].targetVessel == null) {
					float distance = Vector3.SqrMagnitude(vessel.thisTransform.position - activeTorpedos[j].thisTransform.position);
					if (distance < petDistance) {
						if (distance < criticalAngle * criticalAngle) {
							RaycastHit hitInfo;
							Transform torpedoTransform = activeTorpedos[j].thisTransform;
							// The ray starts ahead of the torpedo's nose so it does not hit the
							// torpedo's own collider area.
							if (Physics.Raycast(torpedoTransform.position + torpedoTransform.forward * 661f, torpedoTransform.forward, out hitInfo, criticalAngle, NavalBattle.manager.boatLayer.value) && hitInfo.collider.transform.root == vessel.thisTransform) {
								selectedIndex = j;
								petDistance = distance;
							}
						}
					}
				}
			}

			if (selectedIndex != -1) {
				return activeTorpedos[selectedIndex];
			}
		}

		return null;
	}
#endif

	void ToggleLODVisibility () {
		if (torpedoExploded) {
			if (lod1.activeInHierarchy) {
				lod1.SetActive(false);
			}

			if (lod0.activeInHierarchy) {
				lod0.SetActive(false);
			}
		}
		else {
			Vector3 camToTorpedo = CameraControl.control.cameraTransform.position - thisTransform.position;
			if (Mathf.Abs(camToTorpedo.x) > lodDist || Mathf.Abs (camToTorpedo.y) > lodDist || Mathf.Abs (camToTorpedo.z) > lodDist) {
				if (!lod1.activeInHierarchy) {
					lod0.SetActive(false);
					lod1.SetActive(true);
				}
			}
			else {
				if (!lod0.activeInHierarchy) {
					lod0.SetActive(true);
					lod1.SetActive(false);
				}
			}
		}
	}

	void UpdateUnderwaterGraphics (float time, bool exploded) {
		// An explosion effect goes back to its pool only once it has stopped playing, so it is
		// never cut off mid-animation.
		if (LMOJLHNIIGP != null) {
			if (torpedoExploded && !INBNOADMOKH.isPlaying) {
				PoolManager.Pools["AboveWaterExplosionEffect"].Despawn(LMOJLHNIIGP);
				LMOJLHNIIGP = null;
			}
		}

		if (BPKPAKAKLAO != null)  {
			if (torpedoExploded && !MINDNDOMNFH.isPlaying) {
				PoolManager.Pools["UnderWaterExplosionEffect"].Despawn(BPKPAKAKLAO);
				BPKPAKAKLAO = null;
			}
		}

		if (KFFLJCMIHCA) {
			if (torpedoExploded) {
				MCOEKCKFGKN += time;
				// After the explosion the torpedo lingers until torpedoDestoryTime has passed, so
				// the explosion effects can finish before the object is returned.
				if (MCOEKCKFGKN > torpedoDestoryTime) {
					KFFLJCMIHCA = false;
					torpedoExploded = false;

					if (LMOJLHNIIGP != null) {
						PoolManager.Pools["AboveWaterExplosionEffect"].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (BPKPAKAKLAO != null) {
						PoolManager.Pools["UnderWaterExplosionEffect"].Despawn(BPKPAKAKLAO);
						BPKPAKAKLAO = null;
					}
					// Despawning returns this torpedo to its pool, so every field must be reset on
					// the next FireTorpedo; the flags above are cleared first so a reused instance
					// starts clean.
					PoolManager.Pools["TorpedoPool"].Despawn(thisTransform);
				}
			}
			else {
				// Fallback trail strength for steps where the movement branch below does not run,
				// such as the step that ends the lifetime.
				float bubblesTrailPower = Random.Range(0f, 0.1f);
				JJKNGFKDMOJ -= time;
				MNNMFBNPHHG += time;
				// JJKNGFKDMOJ counts down the remaining lifetime; once it drops below zero the
				// torpedo explodes in place with the default normal.
				if (JJKNGFKDMOJ < 0f) {
					Explode(null, NavalBattle.manager.torpedoAttributes.defaultExplosionNormal);
				}
				else {
					// Pitch and roll are zeroed each step so only yaw is kept; depth is handled
					// separately by the MoveTowards below.
					thisTransform.rotation = Quaternion.Euler(0f, thisTransform.eulerAngles.y, 0f);
					thisTransform.position += (thisTransform.forward * NavalBattle.manager.torpedoAttributes.torpedoSpeed) * time;
					// Moves only along y toward the launch depth CFPPGPKELGI, at most torpedoDive
					// * time per step, so a torpedo launched off-depth settles gradually.
					thisTransform.position = Vector3.MoveTowards(thisTransform.position, new Vector3(thisTransform.position.x, CFPPGPKELGI, thisTransform.position.z), time * NavalBattle.manager.torpedoAttributes.torpedoDive);

					// The rotation before turning is kept so the size of this step's turn can be
					// measured below.
					Quaternion prevRotation = thisTransform.rotation;
					thisTransform.rotation = Quaternion.RotateTowards(thisTransform.rotation, Quaternion.LookRotation(PDJCCDAAHHD), time * NavalBattle.manager.torpedoAttributes.torpedoRotation * 1f);

					rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis(time * rotorSpeed, rotorRotationAxis);

					// The trail builds up over the first seconds of travel: at 2 s elapsed mult is
					// 0.4 and power falls between 2 and 4; mult reaches its cap of 1.25 at 6.25 s,
					// giving 6.25 to 12.5.
					float mult = Mathf.Clamp(MNNMFBNPHHG / 5f, 0f, 1.25f);
					bubblesTrailPower = Random.Range(mult * 5f, mult * 10f);

					if (targetVessel != null) {
						// Both flags only ever go from false to true here, so once both are set
						// the angle check is skipped for the rest of the run.
						if (!targetBehindTorpedo || !turningComplete) {
							float deltaQuatAngle = Quaternion.Angle(thisTransform.rotation, prevRotation);
							// A turn under 0.01 degrees in a step means the torpedo has settled on
							// its heading; only then is a target that lies more than one vessel
							// length behind it marked as passed.
							if (!targetBehindTorpedo && deltaQuatAngle < 0.01f) {
								if (thisTransform.InverseTransformPoint(targetVessel.thisTransform.position).z < -targetVessel.vesselLength) {
									targetBehindTorpedo = true;
								}
							}

							if (!turningComplete && deltaQuatAngle < 0.01f) {
								turningComplete = true;
							}
						}
					}
				}

				// Bubbles are emitted only while the torpedo is below y = 1.
				if (MNNMFBNPHHG > 0f) {
					if (thisTransform.position.y < 1f) {
						ParticleManager.EmitTrailWithLifetime(DFCEENOGJLB, bubblesTrailPower, bubblesTrailPos.position, 0.15f, GJKECCCIHOE, thisTransform.position);
					}
				}

				// Collision checks run only when the caller asks for them; TickGraphics passes
				// false so purely visual ticks never detonate.
				if (exploded) {
					if (TerrainManager.manager) {
						// Terrain height is sampled in terrain-local space, so the terrain's own y
						// offset is added before comparing with the torpedo's depth.
						if (TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							Explode(TerrainManager.manager.thisTransform.gameObject, -NavalBattle.manager.torpedoAttributes.explodeDepth);
						}
					}

					// Hits are ignored until parentVelocityTime has elapsed, which keeps a new
					// torpedo from striking its own launcher.
					if (MNNMFBNPHHG > parentVelocityTime) {
						// A linecast from last step's position to this one catches thin terrain
						// that a fast torpedo could pass through between samples.
						if (Physics.Linecast (GJKECCCIHOE, thisTransform.position, NavalBattle.manager.waterTerrainLayer.value)) {
							Explode(TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -NavalBattle.manager.torpedoAttributes.explodeDepth);
						}
						// The capsule test is a cheap first check; the sphere cast that follows is
						// needed only to find which vessel was hit and the surface normal.
						if (Physics.CheckCapsule (GJKECCCIHOE, thisTransform.position, explosionRadius / 4f, NavalBattle.manager.boatLayer.value) || Physics.Linecast (GJKECCCIHOE, thisTransform.position, NavalBattle.manager.boatLayer.value)) {
							Vector3 direction = thisTransform.position - GJKECCCIHOE;
							RaycastHit[] hits = Physics.SphereCastAll(GJKECCCIHOE, explosionRadius / 4f, direction,  Vector3Magnitude(direction), NavalBattle.manager.boatLayer.value);
							for (int i = 0; i < hits.Length; i++) {
								NavalVesselControl attachedVessel = hits[i].transform.root.GetComponent<NavalVesselControl>();
								if (attachedVessel != null) {
									// When CMEICJHCJOH is set, only vessels that pass the
									// allegiance check can be hit; otherwise the first vessel
									// found detonates it.
									if (CMEICJHCJOH) {
										if (NavalVesselControl.AllegianceCheckAttack(motherVessel, attachedVessel)) {
											Explode(attachedVessel.gameObject, hits[i].normal);
											break;
										}
									}
									else {
										Explode(attachedVessel.gameObject, hits[i].normal);
										break;
									}
								}
							}
						}
					}

					if (NavalMine.CheckCollisionWithMine(thisTransform.position, 0.5f)) {
						Explode(null, NavalBattle.manager.torpedoAttributes.defaultExplosionNormal);
					}
				}

				emitSurfaceParticles = false;

				// Surface particles show when the torpedo runs shallower than its target's
				// draught, or in any case above y = -1.5.
				if (targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught) {
					emitSurfaceParticles = true;
				}
				else if (thisTransform.position.y > -1.5f) {
					emitSurfaceParticles = true;
				}

				if (emitSurfaceParticles && !torpedoExploded) {
					ParticleManager.EmitGroundTrail(EPELJOBGGJC, surfaceSplashParticlesHolder.position, 0.15f, GJKECCCIHOE, thisTransform.position);
					ParticleManager.EmitSplashTrail(BEBLMGGFBJN, surfaceSplashParticlesHolder.position, 0.15f, GJKECCCIHOE, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * NavalBattle.manager.torpedoAttributes.torpedoSplashOffset));
				}

				// The current position becomes the start of next step's sweep tests and trail
				// segments, so it must be stored after every check that uses it.
				GJKECCCIHOE = thisTransform.position;
				RefreshLODVisibility();
			}
		}
	}
}
