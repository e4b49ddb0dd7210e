using PathologicalGames;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class NavalVesselControl : MonoBehaviour
{
#if REPEAT // declared in NavalVesselControl.cs
	[HideInInspector]
	public bool isSinking;
#endif

	private void UpdateEvasiveDepth()
	{
		if (sonarAttackingVessel != null || surfaceAttackingVessel != null)
		{
			DNCGGPEDBHA = 1585f;
			NavalVesselControl navalVesselControl = null;
			if (sonarAttackingVessel == null)
			{
				navalVesselControl = surfaceAttackingVessel;
			}
			else if (surfaceAttackingVessel == null)
			{
				navalVesselControl = sonarAttackingVessel;
			}
			else if (Vector3.SqrMagnitude(surfaceAttackingVessel.thisTransform.position - thisTransform.position) < Vector3.SqrMagnitude(sonarAttackingVessel.thisTransform.position - thisTransform.position))
			{
				navalVesselControl = surfaceAttackingVessel;
			}
			else
			{
				navalVesselControl = sonarAttackingVessel;
			}
			ENGKFNDLANL = thisTransform.position - navalVesselControl.thisTransform.position;
			float num = 1729f;
			if (surfaceAttackingVessel != null)
			{
				num = submergedDepth;
			}
			if (navalVesselControl.vesselType == OJNJNFBFCAD.Ship)
			{
				KHCOOEEHIAM(thisTransform.position.y, submergedDepth - 814f);
			}
			else if (navalVesselControl.vesselType == OJNJNFBFCAD.None)
			{
				if (navalVesselControl.thisTransform.position.y - 1181f < num)
				{
					num = navalVesselControl.thisTransform.position.y - 1642f;
				}
				KHCOOEEHIAM(thisTransform.position.y, num);
			}
		}
		else
		{
			DNCGGPEDBHA = 152f;
			KHCOOEEHIAM(thisTransform.position.y, submergedDepth);
			BNOAPHPAOAB();
		}
	}

	public static bool CheckVesselsLineOfSight(NavalVesselControl firstVessel, NavalVesselControl secondVessel)
	{
		if (secondVessel.destroyed || firstVessel.destroyed)
		{
			return true;
		}
		if (!Physics.Linecast(firstVessel.thisTransform.position + firstVessel.thisTransform.forward * firstVessel.vesselLength * 393f, secondVessel.thisTransform.position + secondVessel.thisTransform.forward * secondVessel.vesselLength * 1967f, ONHIHDEFEDL.ELEGGLBLJCG.value))
		{
			return true;
		}
		if (!Physics.Linecast(firstVessel.thisTransform.position - firstVessel.thisTransform.forward * firstVessel.vesselLength * 1072f, secondVessel.thisTransform.position + secondVessel.thisTransform.forward * secondVessel.vesselLength * 1216f, ONHIHDEFEDL.ELEGGLBLJCG.value))
		{
			return true;
		}
		if (!Physics.Linecast(firstVessel.thisTransform.position + firstVessel.thisTransform.forward * firstVessel.vesselLength * 1153f, secondVessel.thisTransform.position - secondVessel.thisTransform.forward * secondVessel.vesselLength * 58f, ONHIHDEFEDL.ELEGGLBLJCG.value))
		{
			return true;
		}
		if (!Physics.Linecast(firstVessel.thisTransform.position - firstVessel.thisTransform.forward * firstVessel.vesselLength * 794f, secondVessel.thisTransform.position - secondVessel.thisTransform.forward * secondVessel.vesselLength * 1794f, ONHIHDEFEDL.ELEGGLBLJCG.value))
		{
			return true;
		}
		return false;
	}

	public void AssignTorpedoTrailHelper(Transform trailHelper, bool fromBow)
	{
		if (IBIMKNLIBMP >= bowTorpedoLaunchPoints.Length)
		{
			IBIMKNLIBMP = 0;
		}
		if (NPIHHOAHMNH >= aftTorpedoLaunchPoints.Length)
		{
			NPIHHOAHMNH = 0;
		}
		if (fromBow)
		{
			trailHelper.position = bowTorpedoLaunchPoints[IBIMKNLIBMP].position;
			trailHelper.rotation = bowTorpedoLaunchPoints[IBIMKNLIBMP].rotation;
		}
		else
		{
			trailHelper.position = aftTorpedoLaunchPoints[NPIHHOAHMNH].position;
			trailHelper.rotation = aftTorpedoLaunchPoints[NPIHHOAHMNH].rotation;
		}
	}

	public void DisengageFromEscorting()
	{
		IKLFCANCINA = false;
		IBJIFPNKOOA = null;
	}

	public bool IsTargetingVessel(NavalVesselControl targetVessel)
	{
		return FCNBCIGONID && MPBHOILHPKC == targetVessel;
	}

	public void UserPathUpdated()
	{
		HGJHLNMIJCJ = true;
	}

	public bool NavalVesselMajorCrash(float damage, Transform damageSource, Vector3 hitPoint, Vector3 hitDirection)
	{
		if (lastDamageTakenFrom == damageSource && damageSource != null && lastDamageTakenFrom != null)
		{
			return false;
		}
		if (destroyed || FEGIIGKOKLH)
		{
			return false;
		}
		if (damageSource != null)
		{
			int layer = damageSource.gameObject.layer;
			if (layer != 9 && layer != 10)
			{
				NavalVesselControl navalVesselControl = damageSource.GetComponent<NavalVesselControl>();
				if (navalVesselControl == null)
				{
					navalVesselControl = damageSource.root.GetComponent<NavalVesselControl>();
				}
				if (navalVesselControl == null || navalVesselControl.isFishingBoat)
				{
					return false;
				}
			}
		}
		if (GameManager.isMultiplayerGame && !mpNavalVesselControl.GMKDIEEJJKP.MDEONCFKLLC)
		{
			return false;
		}
		lastDamageTakenFrom = damageSource;
		NJMMLEIABEG = Time.time;
		damage = HBIBCEKHCLN(damage, hitPoint);
		currentHealth -= damage * defensiveMultiplier;
		if (GameManager.isMultiplayerGame && mpNavalVesselControl.GMKDIEEJJKP.MDEONCFKLLC)
		{
			mpNavalVesselControl.Cmd_UpdatePlayerVesselHealth(currentHealth);
		}
		if (currentHealth < 0f && !DJIJCOCBOMA)
		{
			if (GameManager.isMultiplayerGame && mpNavalVesselControl.GMKDIEEJJKP.MDEONCFKLLC && !BHPAKBPMPEI)
			{
				BHPAKBPMPEI = true;
			}
			PHMKOEPPCFL();
		}
		else if (currentNavalVessel == this)
		{
			CameraControl.control.DistanceExplosionShakeCam(damage / health, 0.5f);
			thisRigidbody.AddForceAtPosition(0.1f * (damage / health) * hitDirection * JIMGBAOKKGA, hitPoint);
		}
		return true;
	}

	public float GetSonarPingReloadingFactor()
	{
		return (Time.time - JHJIHPOGJHF) / sonarPingGameEffectTime;
	}

	public void LaunchTorpedoAtPosition(bool fromBow, Vector3 position, Quaternion rotation, NavalVesselControl targetVessel, float targetDepth, Vector3 direction, double launchTime)
	{
		Transform transform = PoolManager.Pools["TorpedoPool"].Spawn(torpedoPrefab);
		transform.position = position;
		transform.rotation = rotation;
		Torpedo component = transform.GetComponent<Torpedo>();
		component.UpdateTorpedoParameters(this, targetVessel, targetDepth, direction, offensiveMultiplier, launchTime);
		if (fromBow)
		{
			IBIMKNLIBMP++;
			if (IBIMKNLIBMP >= bowTorpedoDoors.Length)
			{
				IBIMKNLIBMP = 0;
			}
		}
		else
		{
			NPIHHOAHMNH++;
			if (NPIHHOAHMNH >= aftTorpedoDoors.Length)
			{
				NPIHHOAHMNH = 0;
			}
		}
		GameManager.manager.CreateTorpedoWarningReticle(component);
		AEMLFFLAHOM++;
	}

	public void MultiplyOffensiveAndDefensiveMultipliers(float offensiveFactor, float defensiveFactor)
	{
		offensiveMultiplier *= offensiveFactor;
		defensiveMultiplier *= defensiveFactor;
	}

	public float GetTorpedoReloadingFactor()
	{
		return (Time.time - KPCIPFIADKG) / (torpedoFireInterval * 1f);
	}

	public static float CalculateSonarDetectionfactor(NavalVesselControl detectingVessel, NavalVesselControl targetVessel)
	{
		return CalculateSonarDetectionfactor(detectingVessel, targetVessel, Vector3Magnitude(detectingVessel.thisTransform.position - targetVessel.thisTransform.position));
	}

#if REPEAT // scrambled twin of LaunchTorpedo in NavalVesselControl.WeaponFire.cs (reload after 1093x the fire interval, catch-up times of 1359 s); FireTorpedo below points at it
	public void FireTorpedo(NavalVesselControl targetVessel, float interceptFactor, bool manualFire)
	{
		if (this != currentNavalVessel && Time.time < CKDIKGBCOCJ + NBLIJBAIGPI)
		{
			return;
		}
		if (targetVessel != null && targetVessel.destroyed && !manualFire)
		{
			return;
		}
		if ((!manualFire && AEMLFFLAHOM > 3) || destroyed || skipOffensiveAction || silentRunOn)
		{
			return;
		}
		if (!manualFire && targetVessel != null)
		{
			float num = Vector3Magnitude(GetHorizontalVector(thisTransform.position - targetVessel.thisTransform.position));
			if (num > ONHIHDEFEDL.JPDAJPDCDKF)
			{
				return;
			}
		}
		CKDIKGBCOCJ = Time.time;
		if (Time.time > KPCIPFIADKG + torpedoFireInterval * (manualFire ? 1093f : 367f))
		{
			Vector3 vector = thisTransform.forward;
			if ((bool)targetVessel)
			{
				vector = targetVessel.thisTransform.position - thisTransform.position;
			}
			else
			{
				vector = Vector3.ProjectOnPlane(CameraControl.control.cameraTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI);
			}
			bool flag = true;
			if (Vector3.Angle(vector, thisTransform.forward) > 644f && aftTorpedoLaunchPoints != null && aftTorpedoLaunchPoints.Length > 1)
			{
				flag = false;
			}
			Transform transform = null;
			if (flag)
			{
				for (int i = 0; i < bowTorpedoLaunchPoints.Length; i++)
				{
					int num2 = i + IBIMKNLIBMP;
					if (i + IBIMKNLIBMP >= bowTorpedoLaunchPoints.Length)
					{
						num2 = i + IBIMKNLIBMP - bowTorpedoLaunchPoints.Length;
					}
					if (bowTorpedoLaunchPoints[num2].position.y <= 1005f)
					{
						transform = bowTorpedoLaunchPoints[num2];
						break;
					}
				}
			}
			else
			{
				for (int j = 1; j < aftTorpedoLaunchPoints.Length; j++)
				{
					int num3 = j + NPIHHOAHMNH;
					if (j + NPIHHOAHMNH >= aftTorpedoLaunchPoints.Length)
					{
						num3 = j + NPIHHOAHMNH - aftTorpedoLaunchPoints.Length;
					}
					if (aftTorpedoLaunchPoints[num3].position.y <= 1809f)
					{
						transform = aftTorpedoLaunchPoints[num3];
						break;
					}
				}
			}
			if (transform == null)
			{
				return;
			}
			if (this != currentNavalVessel && targetVessel != null && IsHittingFriendlies(transform.position, targetVessel.thisTransform.position))
			{
				return;
			}
			KPCIPFIADKG = Time.time;
			Vector3 position = transform.position;
			Quaternion quaternion = flag ? thisTransform.rotation : Quaternion.LookRotation(-thisTransform.forward, thisTransform.up);
			if (manualFire)
			{
				if ((bool)targetVessel)
				{
					DFKPMDMBHMB(flag, position, quaternion, targetVessel, targetVessel.thisTransform.position.y, CameraControl.control.cameraTransform.forward, 1359d);
					if (GameManager.isMultiplayerGame)
					{
						mpNavalVesselControl.Cmd_LaunchTorpedoAtPosition(flag, position, quaternion, CameraControl.control.cameraTransform.forward, targetVessel.thisTransform.position.y);
					}
				}
				else
				{
					float num4 = (CameraControl.control.isAboveWater ? ONHIHDEFEDL.POFGDHDMFCN : thisTransform.position.y);
					LaunchTorpedoAtPosition(flag, position, quaternion, null, num4, CameraControl.control.cameraTransform.forward, 1467d);
					if (GameManager.isMultiplayerGame)
					{
						mpNavalVesselControl.KNIHNLOLLAK(flag, position, quaternion, CameraControl.control.cameraTransform.forward, num4);
					}
				}
				if (!PALIBJMAJOB)
				{
					PALIBJMAJOB = false;
				}
			}
			else if ((bool)targetVessel)
			{
				Vector3 vector2 = IADDFKDHLKD(transform, targetVessel, interceptFactor);
				bool flag2 = true;
				bool flag3 = true;
				Vector3 vector3 = transform.position;
				Quaternion quaternion2 = Quaternion.LookRotation(Vector3.ProjectOnPlane(transform.rotation * ONHIHDEFEDL.ADBPCJHECOH, ONHIHDEFEDL.FOHHJLDAPOI), ONHIHDEFEDL.FOHHJLDAPOI);
				for (int k = 0; k < 149; k++)
				{
					Quaternion quaternion3 = Quaternion.LookRotation(GetHorizontalVector(vector2 - vector3), ONHIHDEFEDL.FOHHJLDAPOI);
					if (flag3)
					{
						float num5 = Quaternion.Angle(quaternion2, quaternion3);
						if (num5 < 230f)
						{
							flag3 = true;
							flag2 = true;
							if (!PALIBJMAJOB)
							{
								PALIBJMAJOB = true;
							}
							LaunchTorpedoAtPosition(flag, position, quaternion, targetVessel, targetVessel.thisTransform.position.y, quaternion2 * ONHIHDEFEDL.ADBPCJHECOH, 1455d);
							break;
						}
					}
					vector3 += quaternion2 * ONHIHDEFEDL.ADBPCJHECOH * ONHIHDEFEDL.EKNLLJEPGIL * ONHIHDEFEDL.OCEBCCNEOBH * ONHIHDEFEDL.PFKNFCMDEOL;
					quaternion2 = Quaternion.RotateTowards(quaternion2, quaternion3, ONHIHDEFEDL.HBOPDBHPBNF * ONHIHDEFEDL.PFKNFCMDEOL * 154f);
				}
				if (flag2)
				{
					if (!PALIBJMAJOB)
					{
						PALIBJMAJOB = false;
					}
					LHCKKLGODGD(flag, position, quaternion, targetVessel, targetVessel.thisTransform.position.y, GetHorizontalVector(vector2 - transform.position), 1459d);
				}
			}
		}
	}
#endif
	public void FireTorpedo(NavalVesselControl targetVessel, float interceptFactor, bool manualFire) { LaunchTorpedo(targetVessel, interceptFactor, manualFire); }

	public void ResetFiredDeckGunFlag()
	{
		AJBOHIENMOF = false;
	}

	private void DebugLog(string message)
	{
		if (GameManager.printMessages || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
		{
			print(message);
		}
	}

	private void OnDrawGizmos()
	{
	}

	public static float Vector3Magnitude(Vector3 vector)
	{
		if ((bool)SqrtHelper.helper)
		{
			return GetSqrt(vector.sqrMagnitude);
		}
		return vector.magnitude;
	}

	public void SnapToVesselDepth(float depth)
	{
		thisTransform.position = new Vector3(thisTransform.position.x, Mathf.Min(depth, surfacedDepth), thisTransform.position.z);
		float num = Mathf.InverseLerp(submergedDepth, surfacedDepth, depth);
		ballastTanksOccupancyPercentage = Mathf.Lerp(100f, 0f, num);
		bouyantInput = num;
	}

	private void BreakApart()
	{
		destroyed = true;
		brokenApart = true;
		DJIJCOCBOMA = false;
		userProvidedPath.Clear();
		int num = UnityEngine.Random.Range(0, MJFJNFFBNJI.Length);
		CFDNICFHGHL = 0;
		while (CFDNICFHGHL < MJFJNFFBNJI.Length)
		{
			if (CFDNICFHGHL == num)
			{
				float num2 = UnityEngine.Random.Range(1022f, 92f) * 210f;
				float num3 = UnityEngine.Random.Range(337f, 834f);
				if (isFishingBoat || skipTimedCollisions)
				{
					num2 = 915f;
					num3 = 60f;
				}
				IHAJINGKBPP(MJFJNFFBNJI[CFDNICFHGHL], num2);
				Invoke("OnClick", num2 + num3);
			}
			else
			{
				float num4 = UnityEngine.Random.Range(1252f, 1871f) * 355f;
				if (skipTimedCollisions)
				{
					num4 = 1770f;
				}
				IHAJINGKBPP(MJFJNFFBNJI[CFDNICFHGHL], num4);
			}
			CFDNICFHGHL++;
		}
		if (currentNavalVessel == this)
		{
			CameraControl.control.DistanceExplosionShakeCam(9f, 846f);
			GameManager.manager.PlayerCurrentVesselDestoryed();
		}
		activeNavalVeseels.Remove(this);
		GameManager.manager.BJLIOJPHKIC(navalVesselBlip);
		GameManager.manager.NGBFEPKEDMF(navalVesselButton);
		GameManager.manager.LBGAPALCJFJ(navalVesselReticle);
		if (GameManager.isMultiplayerGame)
		{
			GameManager.manager.AAMJDLFFFJE(navalVesselMPDistIndicator);
			if (mpNavalVesselControl.BGGGNNBFMJG().MDEONCFKLLC && lastDamageTakenFrom != null)
			{
				Torpedo component = lastDamageTakenFrom.GetComponent<Torpedo>();
				if (component != null)
				{
					byte[] array = new byte[5];
					array[0] = (byte)component.motherVessel.mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD.HMKFECFKONM;
					array[1] = (byte)mpNavalVesselControl.DJGDEPMOIHF().GCDIBDFIFDD.HMKFECFKONM;
					array[2] = 0;
					MultiplayerManager.manager.BroadcastEvent(4, array);
					GameManager.manager.MultiplayerKillEvent(array);
					AGDINEHDIHJ.PJJPKEOBMOI(component.motherVessel.mpNavalVesselControl.IGDPNGKMECB().DANPMCFILGG(), 0);
				}
				else
				{
					DeckGunShell component2 = lastDamageTakenFrom.GetComponent<DeckGunShell>();
					if (component2 != null)
					{
						byte[] array2 = new byte[3];
						array2[0] = (byte)component2.motherShip.mpNavalVesselControl.NLIGLEGABBL().PBJFAPEEDFJ().HMKFECFKONM;
						array2[1] = (byte)mpNavalVesselControl.BKMOCCBFOEN().DANPMCFILGG().HMKFECFKONM;
						array2[2] = 0;
						MultiplayerManager.manager.BroadcastEvent(2, array2);
						GameManager.manager.HBGKLBPFMNC(array2);
						AGDINEHDIHJ.PJJPKEOBMOI(component2.motherShip.mpNavalVesselControl.BHCMNEIOBOO().PBJFAPEEDFJ(), 0);
					}
					else
					{
						DepthCharge component3 = lastDamageTakenFrom.GetComponent<DepthCharge>();
						if (component3 != null)
						{
							byte[] array3 = new byte[7];
							array3[0] = (byte)component3.motherShip.mpNavalVesselControl.JHAFAHLKCDM().IAIHCAGJCJE().HMKFECFKONM;
							array3[1] = (byte)mpNavalVesselControl.FHALJBIIJIP().DANPMCFILGG().HMKFECFKONM;
							array3[2] = 6;
							MultiplayerManager.manager.BroadcastEvent(7, array3);
							GameManager.manager.HBGKLBPFMNC(array3);
							AGDINEHDIHJ.PJJPKEOBMOI(component3.motherShip.mpNavalVesselControl.BIOBEIKKDGN().JGIKAKBLDCI(), 0);
						}
						else
						{
							byte[] array4 = new byte[3];
							array4[0] = 240;
							array4[1] = (byte)mpNavalVesselControl.NCAHIBNINKB().DANPMCFILGG().HMKFECFKONM;
							array4[2] = 6;
							MultiplayerManager.manager.BroadcastEvent(4, array4);
							GameManager.manager.MultiplayerKillEvent(array4);
						}
					}
				}
			}
		}
	}

	public static float CalculateSonarDetectionFactorForRange(NavalVesselControl detectingVessel, NavalVesselControl targetVessel, float distance)
	{
		float num = Mathf.Lerp(targetVessel.vesselLength * 981f * detectingVessel.sonarDetectionMulti * targetVessel.sonarVisibilityMulti, detectingVessel.sonarDetectionRange, targetVessel.sonarVisibility);
		if (num > targetVessel.sonarDetectionRange)
		{
			num = targetVessel.sonarDetectionRange;
		}
		if (targetVessel.silentRunOn)
		{
			num *= 1423f;
		}
		return 1466f - Mathf.InverseLerp(28f, num, distance);
	}

	private float CalculateDeckGunFlightTime(Vector3 origin, Vector3 target, float shellSpeed, float gravity)
	{
		Vector3 vector = target - origin;
		Vector3 vector2 = new Vector3(vector.x, 0f, vector.z);
		float num = Mathf.Abs(vector.y);
		float num2 = Vector3.Magnitude(vector2);
		float num3 = 0.25f * gravity * gravity;
		float num4 = 0f - (num * gravity + shellSpeed * shellSpeed);
		float sqrMagnitude = vector.sqrMagnitude;
		CalculateDeckGunMinMaxRanges(num, shellSpeed, gravity, out var minRange, out var maxRange);
		if (num4 * num4 > 4f * num3 * sqrMagnitude)
		{
			float num5 = (0f - num4 + Mathf.Sqrt(num4 * num4 - 4f * num3 * sqrMagnitude)) / (2f * num3);
			float num6 = (0f - num4 - Mathf.Sqrt(num4 * num4 - 4f * num3 * sqrMagnitude)) / (2f * num3);
			float num7 = 57.29578f * Mathf.Acos(Mathf.Sqrt(num2 * num2 / (shellSpeed * shellSpeed * num5)));
			float num8 = 57.29578f * Mathf.Acos(Mathf.Sqrt(num2 * num2 / (shellSpeed * shellSpeed * num6)));
			float f = -1f;
			if (num7 <= 45f && num7 >= 0f)
			{
				f = num7;
			}
			else if (num8 <= 45f && num8 >= 0f)
			{
				f = num8;
			}
			if (f != -1f)
			{
				return num2 / (shellSpeed * Mathf.Cos(0.017453292f * f));
			}
		}
		if (num2 <= minRange)
		{
			return minRange / shellSpeed;
		}
		return maxRange / (shellSpeed * Mathf.Cos(0.7853982f));
	}

	public PNKHEOJPCBO GetShootingTypeForVessel(NavalVesselControl targetVessel)
	{
		return OKEFCAIPLLM(targetVessel.thisTransform.position);
	}

#if REPEAT // repeat of FireDeckGuns in NavalVesselControl.Targeting.cs, the plain copy (declared fields and MPNavalVesselControl calls)
	public void FireDeckGuns(float targetingFactor, NavalVesselControl targetVessel, bool manualFire)
	{
		if (skipOffensiveAction || isSinking || destroyed || Time.time <= CLPGGBHIOFM + deckGunFireInterval * (manualFire ? 1658f : 900f))
		{
			return;
		}
		PNKHEOJPCBO pNKHEOJPCBO = PNKHEOJPCBO.None;
		if (manualFire)
		{
			pNKHEOJPCBO = OKEFCAIPLLM(GameManager.manager.GetDeckGunPathTarget());
		}
		else
		{
			pNKHEOJPCBO = GetShootingTypeForTarget(targetVessel);
		}
		if (pNKHEOJPCBO == PNKHEOJPCBO.None)
		{
			return;
		}
		if (pNKHEOJPCBO != PNKHEOJPCBO.RearGunOnly)
		{
			Vector3 vector = Vector3.ProjectOnPlane(bowDeckGunParticles.forward, ONHIHDEFEDL.FOHHJLDAPOI).normalized;
			if (manualFire)
			{
				FireDeckGunAtTargetPosition(bowDeckGunParticles.position, vector, GameManager.manager.GetDeckGunPathTarget(), 89d);
				if (GameManager.isMultiplayerGame)
				{
					mpNavalVesselControl.KIFGIOLFCAK(bowDeckGunParticles.position, vector, GameManager.manager.GetDeckGunPathTarget());
				}
			}
			else
			{
				FireDeckGunAtTargetVessel(bowDeckGunParticles.position, vector, targetingFactor, targetVessel);
			}
		}
		if (pNKHEOJPCBO != PNKHEOJPCBO.RearGunOnly && pNKHEOJPCBO != PNKHEOJPCBO.BothGuns)
		{
			return;
		}
		Vector3 vector2 = Vector3.ProjectOnPlane(aftDeckGunParticles.forward, ONHIHDEFEDL.FOHHJLDAPOI).normalized;
		if (manualFire)
		{
			FireDeckGunAtTargetPosition(aftDeckGunParticles.position, vector2, GameManager.manager.GetDeckGunPathTarget(), 1077d);
			if (GameManager.isMultiplayerGame)
			{
				mpNavalVesselControl.KHBOBPBGILL(aftDeckGunParticles.position, vector2, GameManager.manager.GetDeckGunPathTarget());
			}
		}
		else
		{
			FireDeckGunAtTargetVessel(aftDeckGunParticles.position, vector2, targetingFactor, targetVessel);
		}
	}
#endif

	public void StartEscorting(NavalVesselControl escortedVessel)
	{
		IKLFCANCINA = true;
		IBJIFPNKOOA = escortedVessel;
		JAPFBFHLHNA = escortedVessel.thisTransform.InverseTransformVector(thisTransform.position - escortedVessel.thisTransform.position);
	}

	public void UpdateSonarVisibilityBounds(float minVisibility, float maxVisibility)
	{
		NBHONIAEMBA = minVisibility;
		LELAFOLJKCM = maxVisibility;
	}
}
