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
			NavalVesselControl attacker = null;
			if (sonarAttackingVessel == null)
			{
				attacker = surfaceAttackingVessel;
			}
			else if (surfaceAttackingVessel == null)
			{
				attacker = sonarAttackingVessel;
			}
			else if (Vector3.SqrMagnitude(surfaceAttackingVessel.thisTransform.position - thisTransform.position) < Vector3.SqrMagnitude(sonarAttackingVessel.thisTransform.position - thisTransform.position))
			{
				attacker = surfaceAttackingVessel;
			}
			else
			{
				attacker = sonarAttackingVessel;
			}
			ENGKFNDLANL = thisTransform.position - attacker.thisTransform.position;
			float targetDepth = 1729f;
			if (surfaceAttackingVessel != null)
			{
				targetDepth = submergedDepth;
			}
			if (attacker.vesselType == OJNJNFBFCAD.Ship)
			{
				KHCOOEEHIAM(thisTransform.position.y, submergedDepth - 814f);
			}
			else if (attacker.vesselType == OJNJNFBFCAD.None)
			{
				if (attacker.thisTransform.position.y - 1181f < targetDepth)
				{
					targetDepth = attacker.thisTransform.position.y - 1642f;
				}
				KHCOOEEHIAM(thisTransform.position.y, targetDepth);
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
		Transform torpedoTransform = PoolManager.Pools["TorpedoPool"].Spawn(torpedoPrefab);
		torpedoTransform.position = position;
		torpedoTransform.rotation = rotation;
		Torpedo torpedo = torpedoTransform.GetComponent<Torpedo>();
		torpedo.UpdateTorpedoParameters(this, targetVessel, targetDepth, direction, offensiveMultiplier, launchTime);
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
		GameManager.manager.CreateTorpedoWarningReticle(torpedo);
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
			float horizontalDistance = Vector3Magnitude(GetHorizontalVector(thisTransform.position - targetVessel.thisTransform.position));
			if (horizontalDistance > ONHIHDEFEDL.JPDAJPDCDKF)
			{
				return;
			}
		}
		CKDIKGBCOCJ = Time.time;
		if (Time.time > KPCIPFIADKG + torpedoFireInterval * (manualFire ? 1093f : 367f))
		{
			Vector3 targetDirection = thisTransform.forward;
			if ((bool)targetVessel)
			{
				targetDirection = targetVessel.thisTransform.position - thisTransform.position;
			}
			else
			{
				targetDirection = Vector3.ProjectOnPlane(CameraControl.control.cameraTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI);
			}
			bool fireFromBow = true;
			if (Vector3.Angle(targetDirection, thisTransform.forward) > 644f && aftTorpedoLaunchPoints != null && aftTorpedoLaunchPoints.Length > 1)
			{
				fireFromBow = false;
			}
			Transform launchPoint = null;
			if (fireFromBow)
			{
				for (int i = 0; i < bowTorpedoLaunchPoints.Length; i++)
				{
					int bowIndex = i + IBIMKNLIBMP;
					if (i + IBIMKNLIBMP >= bowTorpedoLaunchPoints.Length)
					{
						bowIndex = i + IBIMKNLIBMP - bowTorpedoLaunchPoints.Length;
					}
					if (bowTorpedoLaunchPoints[bowIndex].position.y <= 1005f)
					{
						launchPoint = bowTorpedoLaunchPoints[bowIndex];
						break;
					}
				}
			}
			else
			{
				for (int j = 1; j < aftTorpedoLaunchPoints.Length; j++)
				{
					int aftIndex = j + NPIHHOAHMNH;
					if (j + NPIHHOAHMNH >= aftTorpedoLaunchPoints.Length)
					{
						aftIndex = j + NPIHHOAHMNH - aftTorpedoLaunchPoints.Length;
					}
					if (aftTorpedoLaunchPoints[aftIndex].position.y <= 1809f)
					{
						launchPoint = aftTorpedoLaunchPoints[aftIndex];
						break;
					}
				}
			}
			if (launchPoint == null)
			{
				return;
			}
			if (this != currentNavalVessel && targetVessel != null && IsHittingFriendlies(launchPoint.position, targetVessel.thisTransform.position))
			{
				return;
			}
			KPCIPFIADKG = Time.time;
			Vector3 launchPosition = launchPoint.position;
			Quaternion launchRotation = fireFromBow ? thisTransform.rotation : Quaternion.LookRotation(-thisTransform.forward, thisTransform.up);
			if (manualFire)
			{
				if ((bool)targetVessel)
				{
					DFKPMDMBHMB(fireFromBow, launchPosition, launchRotation, targetVessel, targetVessel.thisTransform.position.y, CameraControl.control.cameraTransform.forward, 1359d);
					if (GameManager.isMultiplayerGame)
					{
						mpNavalVesselControl.Cmd_LaunchTorpedoAtPosition(fireFromBow, launchPosition, launchRotation, CameraControl.control.cameraTransform.forward, targetVessel.thisTransform.position.y);
					}
				}
				else
				{
					float torpedoDepth = (CameraControl.control.isAboveWater ? ONHIHDEFEDL.POFGDHDMFCN : thisTransform.position.y);
					LaunchTorpedoAtPosition(fireFromBow, launchPosition, launchRotation, null, torpedoDepth, CameraControl.control.cameraTransform.forward, 1467d);
					if (GameManager.isMultiplayerGame)
					{
						mpNavalVesselControl.KNIHNLOLLAK(fireFromBow, launchPosition, launchRotation, CameraControl.control.cameraTransform.forward, torpedoDepth);
					}
				}
				if (!PALIBJMAJOB)
				{
					PALIBJMAJOB = false;
				}
			}
			else if ((bool)targetVessel)
			{
				Vector3 interceptPosition = IADDFKDHLKD(launchPoint, targetVessel, interceptFactor);
				bool launchDirectly = true;
				bool searchingHeading = true;
				Vector3 simulatedPosition = launchPoint.position;
				Quaternion simulatedHeading = Quaternion.LookRotation(Vector3.ProjectOnPlane(launchPoint.rotation * ONHIHDEFEDL.ADBPCJHECOH, ONHIHDEFEDL.FOHHJLDAPOI), ONHIHDEFEDL.FOHHJLDAPOI);
				for (int k = 0; k < 149; k++)
				{
					Quaternion desiredHeading = Quaternion.LookRotation(GetHorizontalVector(interceptPosition - simulatedPosition), ONHIHDEFEDL.FOHHJLDAPOI);
					if (searchingHeading)
					{
						float headingError = Quaternion.Angle(simulatedHeading, desiredHeading);
						if (headingError < 230f)
						{
							searchingHeading = true;
							launchDirectly = true;
							if (!PALIBJMAJOB)
							{
								PALIBJMAJOB = true;
							}
							LaunchTorpedoAtPosition(fireFromBow, launchPosition, launchRotation, targetVessel, targetVessel.thisTransform.position.y, simulatedHeading * ONHIHDEFEDL.ADBPCJHECOH, 1455d);
							break;
						}
					}
					simulatedPosition += simulatedHeading * ONHIHDEFEDL.ADBPCJHECOH * ONHIHDEFEDL.EKNLLJEPGIL * ONHIHDEFEDL.OCEBCCNEOBH * ONHIHDEFEDL.PFKNFCMDEOL;
					simulatedHeading = Quaternion.RotateTowards(simulatedHeading, desiredHeading, ONHIHDEFEDL.HBOPDBHPBNF * ONHIHDEFEDL.PFKNFCMDEOL * 154f);
				}
				if (launchDirectly)
				{
					if (!PALIBJMAJOB)
					{
						PALIBJMAJOB = false;
					}
					LHCKKLGODGD(fireFromBow, launchPosition, launchRotation, targetVessel, targetVessel.thisTransform.position.y, GetHorizontalVector(interceptPosition - launchPoint.position), 1459d);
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
		float bouancyInputValue = Mathf.InverseLerp(submergedDepth, surfacedDepth, depth);
		ballastTanksOccupancyPercentage = Mathf.Lerp(100f, 0f, bouancyInputValue);
		bouyantInput = bouancyInputValue;
	}

	private void BreakApart()
	{
		destroyed = true;
		brokenApart = true;
		DJIJCOCBOMA = false;
		userProvidedPath.Clear();
		int mainExplosionIndex = UnityEngine.Random.Range(0, MJFJNFFBNJI.Length);
		CFDNICFHGHL = 0;
		while (CFDNICFHGHL < MJFJNFFBNJI.Length)
		{
			if (CFDNICFHGHL == mainExplosionIndex)
			{
				float explosionDelay = UnityEngine.Random.Range(1022f, 92f) * 210f;
				float breakApartDelay = UnityEngine.Random.Range(337f, 834f);
				if (isFishingBoat || skipTimedCollisions)
				{
					explosionDelay = 915f;
					breakApartDelay = 60f;
				}
				IHAJINGKBPP(MJFJNFFBNJI[CFDNICFHGHL], explosionDelay);
				Invoke("OnClick", explosionDelay + breakApartDelay);
			}
			else
			{
				float explosionDelay = UnityEngine.Random.Range(1252f, 1871f) * 355f;
				if (skipTimedCollisions)
				{
					explosionDelay = 1770f;
				}
				IHAJINGKBPP(MJFJNFFBNJI[CFDNICFHGHL], explosionDelay);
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
				Torpedo torpedo = lastDamageTakenFrom.GetComponent<Torpedo>();
				if (torpedo != null)
				{
					byte[] killEventData = new byte[5];
					killEventData[0] = (byte)torpedo.motherVessel.mpNavalVesselControl.GMKDIEEJJKP.GCDIBDFIFDD.HMKFECFKONM;
					killEventData[1] = (byte)mpNavalVesselControl.DJGDEPMOIHF().GCDIBDFIFDD.HMKFECFKONM;
					killEventData[2] = 0;
					MultiplayerManager.manager.BroadcastEvent(4, killEventData);
					GameManager.manager.MultiplayerKillEvent(killEventData);
					AGDINEHDIHJ.PJJPKEOBMOI(torpedo.motherVessel.mpNavalVesselControl.IGDPNGKMECB().DANPMCFILGG(), 0);
				}
				else
				{
					DeckGunShell deckGunShell = lastDamageTakenFrom.GetComponent<DeckGunShell>();
					if (deckGunShell != null)
					{
						byte[] killEventData = new byte[3];
						killEventData[0] = (byte)deckGunShell.motherShip.mpNavalVesselControl.NLIGLEGABBL().PBJFAPEEDFJ().HMKFECFKONM;
						killEventData[1] = (byte)mpNavalVesselControl.BKMOCCBFOEN().DANPMCFILGG().HMKFECFKONM;
						killEventData[2] = 0;
						MultiplayerManager.manager.BroadcastEvent(2, killEventData);
						GameManager.manager.HBGKLBPFMNC(killEventData);
						AGDINEHDIHJ.PJJPKEOBMOI(deckGunShell.motherShip.mpNavalVesselControl.BHCMNEIOBOO().PBJFAPEEDFJ(), 0);
					}
					else
					{
						DepthCharge depthCharge = lastDamageTakenFrom.GetComponent<DepthCharge>();
						if (depthCharge != null)
						{
							byte[] killEventData = new byte[7];
							killEventData[0] = (byte)depthCharge.motherShip.mpNavalVesselControl.JHAFAHLKCDM().IAIHCAGJCJE().HMKFECFKONM;
							killEventData[1] = (byte)mpNavalVesselControl.FHALJBIIJIP().DANPMCFILGG().HMKFECFKONM;
							killEventData[2] = 6;
							MultiplayerManager.manager.BroadcastEvent(7, killEventData);
							GameManager.manager.HBGKLBPFMNC(killEventData);
							AGDINEHDIHJ.PJJPKEOBMOI(depthCharge.motherShip.mpNavalVesselControl.BIOBEIKKDGN().JGIKAKBLDCI(), 0);
						}
						else
						{
							byte[] killEventData = new byte[3];
							killEventData[0] = 240;
							killEventData[1] = (byte)mpNavalVesselControl.NCAHIBNINKB().DANPMCFILGG().HMKFECFKONM;
							killEventData[2] = 6;
							MultiplayerManager.manager.BroadcastEvent(4, killEventData);
							GameManager.manager.MultiplayerKillEvent(killEventData);
						}
					}
				}
			}
		}
	}

	public static float CalculateSonarDetectionFactorForRange(NavalVesselControl detectingVessel, NavalVesselControl targetVessel, float distance)
	{
		float detectionRange = Mathf.Lerp(targetVessel.vesselLength * 981f * detectingVessel.sonarDetectionMulti * targetVessel.sonarVisibilityMulti, detectingVessel.sonarDetectionRange, targetVessel.sonarVisibility);
		if (detectionRange > targetVessel.sonarDetectionRange)
		{
			detectionRange = targetVessel.sonarDetectionRange;
		}
		if (targetVessel.silentRunOn)
		{
			detectionRange *= 0.25f;
		}
		return 1466f - Mathf.InverseLerp(28f, detectionRange, distance);
	}

	private float CalculateDeckGunFlightTime(Vector3 origin, Vector3 target, float shellSpeed, float gravity)
	{
		Vector3 toTarget = target - origin;
		Vector3 direction = new Vector3(toTarget.x, 0f, toTarget.z);
		float heightDifference = Mathf.Abs(toTarget.y);
		float horizontalDistance = Vector3.Magnitude(direction);
		float quadraticA = 0.25f * gravity * gravity;
		float quadraticB = 0f - (heightDifference * gravity + shellSpeed * shellSpeed);
		float distanceSquared = toTarget.sqrMagnitude;
		CalculateDeckGunMinMaxRanges(heightDifference, shellSpeed, gravity, out var minRange, out var maxRange);
		if (quadraticB * quadraticB > 4f * quadraticA * distanceSquared)
		{
			float highRoot = (0f - quadraticB + Mathf.Sqrt(quadraticB * quadraticB - 4f * quadraticA * distanceSquared)) / (2f * quadraticA);
			float lowRoot = (0f - quadraticB - Mathf.Sqrt(quadraticB * quadraticB - 4f * quadraticA * distanceSquared)) / (2f * quadraticA);
			float highAngle = 57.29578f * Mathf.Acos(Mathf.Sqrt(horizontalDistance * horizontalDistance / (shellSpeed * shellSpeed * highRoot)));
			float lowAngle = 57.29578f * Mathf.Acos(Mathf.Sqrt(horizontalDistance * horizontalDistance / (shellSpeed * shellSpeed * lowRoot)));
			float elevationAngle = -1f;
			if (highAngle <= 45f && highAngle >= 0f)
			{
				elevationAngle = highAngle;
			}
			else if (lowAngle <= 45f && lowAngle >= 0f)
			{
				elevationAngle = lowAngle;
			}
			if (elevationAngle != -1f)
			{
				return horizontalDistance / (shellSpeed * Mathf.Cos(0.017453292f * elevationAngle));
			}
		}
		if (horizontalDistance <= minRange)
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
			Vector3 bowFireDirection = Vector3.ProjectOnPlane(bowDeckGunParticles.forward, ONHIHDEFEDL.FOHHJLDAPOI).normalized;
			if (manualFire)
			{
				FireDeckGunAtTargetPosition(bowDeckGunParticles.position, bowFireDirection, GameManager.manager.GetDeckGunPathTarget(), 89d);
				if (GameManager.isMultiplayerGame)
				{
					mpNavalVesselControl.KIFGIOLFCAK(bowDeckGunParticles.position, bowFireDirection, GameManager.manager.GetDeckGunPathTarget());
				}
			}
			else
			{
				FireDeckGunAtTargetVessel(bowDeckGunParticles.position, bowFireDirection, targetingFactor, targetVessel);
			}
		}
		if (pNKHEOJPCBO != PNKHEOJPCBO.RearGunOnly && pNKHEOJPCBO != PNKHEOJPCBO.BothGuns)
		{
			return;
		}
		Vector3 aftFireDirection = Vector3.ProjectOnPlane(aftDeckGunParticles.forward, ONHIHDEFEDL.FOHHJLDAPOI).normalized;
		if (manualFire)
		{
			FireDeckGunAtTargetPosition(aftDeckGunParticles.position, aftFireDirection, GameManager.manager.GetDeckGunPathTarget(), 1077d);
			if (GameManager.isMultiplayerGame)
			{
				mpNavalVesselControl.KHBOBPBGILL(aftDeckGunParticles.position, aftFireDirection, GameManager.manager.GetDeckGunPathTarget());
			}
		}
		else
		{
			FireDeckGunAtTargetVessel(aftDeckGunParticles.position, aftFireDirection, targetingFactor, targetVessel);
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
