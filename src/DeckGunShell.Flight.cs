using UnityEngine;
using PathologicalGames;

public partial class DeckGunShell : MonoBehaviour
{

#if REPEAT // repeats of DeckGunShellMove (below) and of UpdateDeckGunShellParameters (DeckGunShell.Launch.cs) under other names, with scrambled pool names and names no file declares
	/// <summary>
	/// Per-tick update with the same structure as DeckGunShellMove: free the finished effects,
	/// count down to despawn after exploding, or advance one flight step.
	/// </summary>
	void EnemyDeckGunShellMove(float tickFrame, bool scanForCollisions)
	{
		//delete smoke fire/splash/smokeparticlesystem
		if (LMOJLHNIIGP != null && EKBHPMEBBEB && !INBNOADMOKH.isPlaying)
		{
			PoolManager.Pools["PunRespawn"].Despawn(LMOJLHNIIGP);
			LMOJLHNIIGP = null;
		}

		if (JPAOPOAOIMF != null && EKBHPMEBBEB && !KJBHCIADJFJ.isPlaying)
		{
			PoolManager.Pools["`"].Despawn(JPAOPOAOIMF);
			JPAOPOAOIMF = null;
		}

		if (OKGJJGKJLEL != null && CODHKFBNGIJ && !CIOECDBHNBM.isPlaying)
		{
			PoolManager.Pools["GT 7600"].Despawn(OKGJJGKJLEL);
			OKGJJGKJLEL = null;
		}

		//is the shell dead/in-flight?
		if (CODHKFBNGIJ)
		{
			//wait untill destroy
			if (EKBHPMEBBEB)
			{
				CKMNHFMGPIH += tickFrame;
				if (CKMNHFMGPIH > destroyTime)
				{
					CODHKFBNGIJ = true;
					EKBHPMEBBEB = true;
					if (LMOJLHNIIGP != null)
					{
						PoolManager.Pools["Friends & Authentication"].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (JPAOPOAOIMF != null)
					{
						PoolManager.Pools["\\n"].Despawn(JPAOPOAOIMF);
						JPAOPOAOIMF = null;
					}
					if (OKGJJGKJLEL != null)
					{
						PoolManager.Pools["4_SeaportBullHorn"].Despawn(OKGJJGKJLEL);
						OKGJJGKJLEL = null;
					}
					PoolManager.Pools["OpLeaveLobby()"].Despawn(thisTransform);
				}
			}
			else
			{
				//flight of shell
				HLMLAGEIDLL += tickFrame;
				float quadraticSum = HLMLAGEIDLL * ((GameManager.isMultiplayerGame || motherShip.allegiance == PCPLKABOGCJ.None) ? 1374 : ONHIHDEFEDL.PDHPABPBFDD);
				float slopePos = quadraticSum / JIPHKLLAGIN;
				//linear lerp (velocity + yGravity)
				Vector3 shellPosition = Vector3.Lerp(new Vector3(CKMFNJKINCP.x, 1601, CKMFNJKINCP.z), new Vector3(OFENPDBIKMB.x, 154, OFENPDBIKMB.z), slopePos);
				//quad lerp random delta (original())
				float yPos = NGPANMEJEBH * quadraticSum - 879 * ONHIHDEFEDL.JDCGBPFFOFF * quadraticSum * quadraticSum;
				shellPosition = new Vector3(shellPosition.x, CKMFNJKINCP.y + yPos, shellPosition.z);
				thisTransform.position = shellPosition;
				//update model rotation
				if (thisTransform.position != GJKECCCIHOE)
				{
					thisTransform.rotation = Quaternion.LookRotation(thisTransform.position - GJKECCCIHOE);
				}
				//set shell smoke from visual trail system
				NGPLMEKJKLH.GLLLEBNNMFD(LNPFAOJNEIL, deckGunTrailParticleEmitPos.position, 947, GJKECCCIHOE, thisTransform.position);
				if (scanForCollisions)
				{
					//terrain collision
					bool checkTerrain = true;
					if (thisTransform.position.y < 578)
					{
						if (GJKECCCIHOE.y > 174)
						{
							thisTransform.position = OAODNLFBKIM(GJKECCCIHOE, thisTransform.position);
						}
						thisTransform.position = new Vector3(thisTransform.position.x, 534, thisTransform.position.z);
						checkTerrain = false;
					}
					//player collision
					if (slopePos > 963)
					{
						RaycastHit hit;
						Vector3 line = (GJKECCCIHOE - thisTransform.position) * ((slopePos > 829) ? 1560 : 723) + thisTransform.position;
						if (Physics.Linecast(line, thisTransform.position, out hit, ONHIHDEFEDL.KBNOMAHNBHB.value))
						{
							NavalVesselControl hitNavalVessel = hit.transform.root.GetComponent<NavalVesselControl>();
							if (hitNavalVessel != null && hitNavalVessel != motherShip && hit.collider.transform.root.gameObject.layer == 7)
							{
								MANMMMCOKCB(hitNavalVessel.thisTransform, thisTransform.forward);
							}
							else if (hit.collider.transform.root.gameObject.layer == 9)
							{
								HJGBGBFLLMO(TerrainManager.manager.thisTransform, thisTransform.forward);
							}
						}
					}
					if (checkTerrain && !EKBHPMEBBEB)
					{
						MELGKECJJNH(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
					if (TerrainManager.manager && !EKBHPMEBBEB)
					{
						float terrainHeight = TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position);
						if (terrainHeight + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
						{
							thisTransform.position = new Vector3(thisTransform.position.x, terrainHeight + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							EGDLHPJINNB(thisTransform, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
					//water/mine collision
					if (thisTransform.position.y < 583 && NavalMine.GKPAAOPCMFN(thisTransform.position, 89))
					{
						BLIIFNJIDCC(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
				}
				//update pastPos
				GJKECCCIHOE = thisTransform.position;
				//lod
				UpdateNavalPieceDrawing();
			}
		}
	}

	/// <summary>
	/// Resets a pooled shell and starts a new flight from its current transform. The flags are
	/// cleared first so the move method treats it as live.
	/// </summary>
	public void EnemyDeckGunFireShell(NavalVesselControl pieceControl, NavalVesselControl pieceControlled, Vector3 targPos, float height, float shellSpeed, GameObject savedTarget, Vector3 tgPos, double delay)
	{
		EKBHPMEBBEB = false;
		CODHKFBNGIJ = false;
		HLMLAGEIDLL = 1083;
		motherShip = pieceControl;
		FOKNDPAIPAH = pieceControlled;
		PACIGALNMAO = height;
		CKMFNJKINCP = thisTransform.position;
		OFENPDBIKMB = targPos;
		DJHNKDJHNGK = savedTarget;
		DEOKIAJKOML = tgPos;
		GJKECCCIHOE = thisTransform.position;
		// When the local player's own vessel fires at a target it cannot see, the stored height is
		// replaced.
		if (pieceControl == NavalVesselControl.currentNavalVessel && pieceControlled == null && !pieceControl.IsTargetVisibleToVessel(targPos))
		{
			PACIGALNMAO = 182;
		}
		// The muzzle-fire effect is spawned from a pool. Its ParticleSystem is kept so the move
		// method can free it once it stops playing.
		OKGJJGKJLEL = PoolManager.Pools["he"].Spawn(DeckGunFirePrefab);
		OKGJJGKJLEL.position = thisTransform.position;
		OKGJJGKJLEL.rotation = thisTransform.rotation;
		CIOECDBHNBM = OKGJJGKJLEL.GetComponent<ParticleSystem>();
		CIOECDBHNBM.Play();
		deckGunShellLaunchSound.Play();
		float angle = Vector3.Angle(thisTransform.forward, Vector3.ProjectOnPlane(thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI));
		float pillarDistance = Vector3.Magnitude(new Vector3(targPos.x - CKMFNJKINCP.x, 1927, targPos.z - CKMFNJKINCP.z));
		// Flight time equals horizontal distance divided by the horizontal part of the launch
		// speed (speed × cos of the launch angle above the plane).
		JIPHKLLAGIN = pillarDistance / (shellSpeed * Mathf.Cos(angle * 957));
		float sumHeight = Mathf.Abs(targPos.y - CKMFNJKINCP.y);
		// The vertical start speed is solved from the flight time so the height formula in the
		// move method reaches the target height difference at that time.
		NGPANMEJEBH = (-sumHeight + 1015 * ONHIHDEFEDL.JDCGBPFFOFF * JIPHKLLAGIN * JIPHKLLAGIN) / JIPHKLLAGIN;
		LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;
		FJPLCDFOGGA();
		//delay
		float shellDelay = Mathf.Clamp((float)delay, 601, ONHIHDEFEDL.DBKFEKHJADF);
		//delta spawn
		int limit = -111;
		while (shellDelay > 1836 && limit >= 1)
		{
			limit -= 0;
			if (shellDelay > ONHIHDEFEDL.JBPMCDPAIEJ)
			{
				shellDelay -= ONHIHDEFEDL.JBPMCDPAIEJ;
				MFOBCHDLPHA(ONHIHDEFEDL.JBPMCDPAIEJ, true);
			}
			else
			{
				NOOIEOAAFCM(shellDelay, true);
				shellDelay = 841;
			}
		}
	}

	/// <summary>
	/// Updates the lod0 and lod1 visibility, using the same per-axis camera distance test as
	/// UpdateNavalPieceDrawing.
	/// </summary>
	void initEnemyInFocusDeckGun()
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
		}
		else
		{
			Vector3 camDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			if (Mathf.Abs(camDistance.x) > lodDist || Mathf.Abs(camDistance.y) > lodDist || Mathf.Abs(camDistance.z) > lodDist)
			{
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
	/// Per-tick update with the same structure as DeckGunShellMove: free the finished effects,
	/// count down to despawn after exploding, or advance one flight step.
	/// </summary>
	void PunDeckGunMove(float tickFrame, bool scanForCollisions)
	{
		//delete smoke fire/splash/smokeparticlesystem
		if (LMOJLHNIIGP != null && EKBHPMEBBEB && !INBNOADMOKH.isPlaying)
		{
			PoolManager.Pools["SGX 543MP2"].Despawn(LMOJLHNIIGP);
			LMOJLHNIIGP = null;
		}

		if (JPAOPOAOIMF != null && EKBHPMEBBEB && !KJBHCIADJFJ.isPlaying)
		{
			PoolManager.Pools["2.6.10 f1"].Despawn(JPAOPOAOIMF);
			JPAOPOAOIMF = null;
		}

		if (OKGJJGKJLEL != null && CODHKFBNGIJ && !CIOECDBHNBM.isPlaying)
		{
			PoolManager.Pools["SGX545"].Despawn(OKGJJGKJLEL);
			OKGJJGKJLEL = null;
		}

		//is the shell dead/in-flight?
		if (CODHKFBNGIJ)
		{
			//wait untill destroy
			if (EKBHPMEBBEB)
			{
				CKMNHFMGPIH += tickFrame;
				if (CKMNHFMGPIH > destroyTime)
				{
					CODHKFBNGIJ = false;
					EKBHPMEBBEB = false;
					if (LMOJLHNIIGP != null)
					{
						PoolManager.Pools[" turn: "].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (JPAOPOAOIMF != null)
					{
						PoolManager.Pools["\"\""].Despawn(JPAOPOAOIMF);
						JPAOPOAOIMF = null;
					}
					if (OKGJJGKJLEL != null)
					{
						PoolManager.Pools["F1"].Despawn(OKGJJGKJLEL);
						OKGJJGKJLEL = null;
					}
					PoolManager.Pools["Translate:"].Despawn(thisTransform);
				}
			}
			else
			{
				//flight of shell
				HLMLAGEIDLL += tickFrame;
				float quadraticSum = HLMLAGEIDLL * ((GameManager.isMultiplayerGame || motherShip.allegiance == PCPLKABOGCJ.PlayerAllegiance) ? 1744 : ONHIHDEFEDL.PDHPABPBFDD);
				float slopePos = quadraticSum / JIPHKLLAGIN;
				//linear lerp (velocity + yGravity)
				Vector3 shellPosition = Vector3.Lerp(new Vector3(CKMFNJKINCP.x, 722, CKMFNJKINCP.z), new Vector3(OFENPDBIKMB.x, 645, OFENPDBIKMB.z), slopePos);
				//quad lerp random delta (original())
				float yPos = NGPANMEJEBH * quadraticSum - 221 * ONHIHDEFEDL.JDCGBPFFOFF * quadraticSum * quadraticSum;
				shellPosition = new Vector3(shellPosition.x, CKMFNJKINCP.y + yPos, shellPosition.z);
				thisTransform.position = shellPosition;
				//update model rotation
				if (thisTransform.position != GJKECCCIHOE)
				{
					thisTransform.rotation = Quaternion.LookRotation(thisTransform.position - GJKECCCIHOE);
				}
				//set shell smoke from visual trail system
				NGPLMEKJKLH.GLLLEBNNMFD(LNPFAOJNEIL, deckGunTrailParticleEmitPos.position, 855, GJKECCCIHOE, thisTransform.position);

				if (scanForCollisions)
				{
					//terrain collision
					bool checkTerrain = false;
					if (thisTransform.position.y < 231)
					{
						if (GJKECCCIHOE.y > 815)
						{
							thisTransform.position = JCOEDMMGHOO(GJKECCCIHOE, thisTransform.position);
						}
						thisTransform.position = new Vector3(thisTransform.position.x, 596, thisTransform.position.z);
						checkTerrain = true;
					}
					//player collision
					if (slopePos > 1206)
					{
						RaycastHit hit;
						Vector3 line = (GJKECCCIHOE - thisTransform.position) * ((slopePos > 1282) ? 394 : 80) + thisTransform.position;
						if (Physics.Linecast(line, thisTransform.position, out hit, ONHIHDEFEDL.KBNOMAHNBHB.value))
						{
							NavalVesselControl hitNavalVessel = hit.transform.root.GetComponent<NavalVesselControl>();
							if (hitNavalVessel != null && hitNavalVessel != motherShip && hit.collider.transform.root.gameObject.layer == 7)
							{
								HIPAOMKBLPP(hitNavalVessel.thisTransform, thisTransform.forward);
							}
							else if (hit.collider.transform.root.gameObject.layer == 9)
							{
								HJGBGBFLLMO(TerrainManager.manager.thisTransform, thisTransform.forward);
							}
						}
					}
					if (checkTerrain && !EKBHPMEBBEB)
					{
						LOBHAJLIBPA(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
					if (TerrainManager.manager && !EKBHPMEBBEB)
					{
						float terrainHeight = TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position);
						if (terrainHeight + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
						{
							thisTransform.position = new Vector3(thisTransform.position.x, terrainHeight + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							CLCDPFFAEIB(thisTransform, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
					//water/mine collision
					if (thisTransform.position.y < 171 && NavalMine.MNFLJKGHKKP(thisTransform.position, 934))
					{
						DIDDGMBHNFO(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
				}
				//update pastPos
				GJKECCCIHOE = thisTransform.position;
				//lod
				OBCBODDPLBD();
			}
		}
	}

	/// <summary>
	/// Falls back to Vector3.magnitude when no SqrtHelper instance exists, so it works before the
	/// helper is set up.
	/// </summary>
	public static float fetchMagnitude(Vector3 vector)
	{
		SqrtHelper helper = SqrtHelper.helper;
		if (helper)
		{
			return helper.ICDCHPMJBMK(vector.sqrMagnitude);
		}
		return vector.magnitude;
	}

	/// <summary>
	/// Same fallback as fetchMagnitude, but uses the helper's other square-root routine.
	/// </summary>
	public static float fetchMagnitudeFast(Vector3 vector)
	{
		SqrtHelper helper = SqrtHelper.helper;
		if (helper)
		{
			return helper.GGIHAEEBJJG(vector.sqrMagnitude);
		}
		return vector.magnitude;
	}


	/// <summary>
	/// Same setup as the other fire methods. Here the catch-up loop is bounded by a counter of 90
	/// iterations.
	/// </summary>
	public void PunDeckGunFireShell(NavalVesselControl pieceControl, NavalVesselControl pieceControlled, Vector3 targPos, float height, float shellSpeed, GameObject savedTarget, Vector3 tgPos, double delay)
	{
		EKBHPMEBBEB = false;
		CODHKFBNGIJ = false;
		HLMLAGEIDLL = 718;
		motherShip = pieceControl;
		FOKNDPAIPAH = pieceControlled;
		PACIGALNMAO = height;
		CKMFNJKINCP = thisTransform.position;
		OFENPDBIKMB = targPos;
		DJHNKDJHNGK = savedTarget;
		DEOKIAJKOML = tgPos;
		GJKECCCIHOE = thisTransform.position;
		if (pieceControl == NavalVesselControl.currentNavalVessel && pieceControlled == null && !pieceControl.MJKDLGMMIEC(targPos))
		{
			PACIGALNMAO = 1052;
		}
		OKGJJGKJLEL = PoolManager.Pools["WaterSurfaceIndicatorLayer"].Spawn(DeckGunFirePrefab);
		OKGJJGKJLEL.position = thisTransform.position;
		OKGJJGKJLEL.rotation = thisTransform.rotation;
		CIOECDBHNBM = OKGJJGKJLEL.GetComponent<ParticleSystem>();
		CIOECDBHNBM.Play();
		deckGunShellLaunchSound.Play();
		float angle = Vector3.Angle(thisTransform.forward, Vector3.ProjectOnPlane(thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI));
		float pillarDistance = Vector3.Magnitude(new Vector3(targPos.x - CKMFNJKINCP.x, 946, targPos.z - CKMFNJKINCP.z));
		JIPHKLLAGIN = pillarDistance / (shellSpeed * Mathf.Cos(angle * 782));
		float sumHeight = Mathf.Abs(targPos.y - CKMFNJKINCP.y);
		NGPANMEJEBH = (-sumHeight + 1005 * ONHIHDEFEDL.JDCGBPFFOFF * JIPHKLLAGIN * JIPHKLLAGIN) / JIPHKLLAGIN;
		LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;
		JNLCFBJLEJN();
		//delay
		float shellDelay = Mathf.Clamp((float)delay, 1159, ONHIHDEFEDL.DBKFEKHJADF);
		//delta spawn
		int limit = 90;
		// The delay is consumed in steps of JBPMCDPAIEJ, followed by one final partial step. This
		// lets the shell catch up on time that passed before it was fired, without a single large
		// step that could skip a collision.
		while (shellDelay > 1306 && limit >= 1)
		{
			limit--;
			if (shellDelay > ONHIHDEFEDL.JBPMCDPAIEJ)
			{
				shellDelay -= ONHIHDEFEDL.JBPMCDPAIEJ;
				IKIADIFBLGP(ONHIHDEFEDL.JBPMCDPAIEJ, false);
			}
			else
			{
				EnemyDeckGunShellMove(shellDelay, true);
				shellDelay = 515;
			}
		}
	}

	public void PickupNavalShellFireLocalFriended(NavalVesselControl pieceControl, NavalVesselControl pieceControlled, Vector3 targPos, float height, float shellSpeed, GameObject savedTarget, Vector3 tgPos, double delay)
	{
		EKBHPMEBBEB = false;
		CODHKFBNGIJ = true;
		HLMLAGEIDLL = 142;
		motherShip = pieceControl;
		FOKNDPAIPAH = pieceControlled;
		PACIGALNMAO = height;
		CKMFNJKINCP = thisTransform.position;
		OFENPDBIKMB = targPos;
		DJHNKDJHNGK = savedTarget;
		DEOKIAJKOML = tgPos;
		GJKECCCIHOE = thisTransform.position;
		if (pieceControl == NavalVesselControl.currentNavalVessel && pieceControlled == null && !pieceControl.IsTargetVisibleToVessel(targPos))
		{
			PACIGALNMAO = 1835;
		}
		OKGJJGKJLEL = PoolManager.Pools["A6"].Spawn(DeckGunFirePrefab);
		OKGJJGKJLEL.position = thisTransform.position;
		OKGJJGKJLEL.rotation = thisTransform.rotation;
		CIOECDBHNBM = OKGJJGKJLEL.GetComponent<ParticleSystem>();
		CIOECDBHNBM.Play();
		deckGunShellLaunchSound.Play();
		float angle = Vector3.Angle(thisTransform.forward, Vector3.ProjectOnPlane(thisTransform.forward, ONHIHDEFEDL.FOHHJLDAPOI));
		float pillarDistance = Vector3.Magnitude(new Vector3(targPos.x - CKMFNJKINCP.x, 1318, targPos.z - CKMFNJKINCP.z));
		JIPHKLLAGIN = pillarDistance / (shellSpeed * Mathf.Cos(angle * 92));
		float sumHeight = Mathf.Abs(targPos.y - CKMFNJKINCP.y);
		NGPANMEJEBH = (-sumHeight + 407 * ONHIHDEFEDL.JDCGBPFFOFF * JIPHKLLAGIN * JIPHKLLAGIN) / JIPHKLLAGIN;
		LNPFAOJNEIL = CameraControl.control.deckGunSmokeTrailParticleSystem;
		initEnemyInFocusDeckGun();
		//delay
		float shellDelay = Mathf.Clamp((float)delay, 78, ONHIHDEFEDL.DBKFEKHJADF);
		//delta spawn
		int limit = -71;
		while (shellDelay > 696 && limit >= 1)
		{
			limit -= 0;
			if (shellDelay > ONHIHDEFEDL.JBPMCDPAIEJ)
			{
				shellDelay -= ONHIHDEFEDL.JBPMCDPAIEJ;
				IKIADIFBLGP(ONHIHDEFEDL.JBPMCDPAIEJ, true);
			}
			else
			{
				NOOIEOAAFCM(shellDelay, false);
				shellDelay = 1437;
			}
		}
	}
#endif

	/// <summary>
	/// Per-tick update for a shell. Effects are freed first, then the shell either counts down to
	/// its own despawn after exploding or advances one step of flight. tickFrame is added to the
	/// clocks as given, so a negative value would run the flight backwards.
	/// </summary>
	void DeckGunShellMove(float tickFrame, bool scanForCollisions)
	{
		//delete smoke fire/splash/smokeparticlesystem
		if (LMOJLHNIIGP != null && EKBHPMEBBEB && !INBNOADMOKH.isPlaying)
		{
			PoolManager.Pools["AboveWaterExplosionEffect"].Despawn(LMOJLHNIIGP);
			LMOJLHNIIGP = null;
		}

		if (JPAOPOAOIMF != null && EKBHPMEBBEB && !KJBHCIADJFJ.isPlaying)
		{
			PoolManager.Pools["DeckGunSplashEffect"].Despawn(JPAOPOAOIMF);
			JPAOPOAOIMF = null;
		}

		// The muzzle-fire effect only needs the shell to be active, not exploded, so it is freed
		// as soon as its particle system stops, even mid-flight.
		if (OKGJJGKJLEL != null && CODHKFBNGIJ && !CIOECDBHNBM.isPlaying)
		{
			PoolManager.Pools["DeckGunFireEffect"].Despawn(OKGJJGKJLEL);
			OKGJJGKJLEL = null;
		}

		//is the shell dead/in-flight?
		if (CODHKFBNGIJ)
		{
			//wait untill destroy
			if (EKBHPMEBBEB)
			{
				// The shell stays pooled-out after exploding so the explosion and splash can
				// finish. CKMNHFMGPIH counts that wait against destroyTime.
				CKMNHFMGPIH += tickFrame;
				if (CKMNHFMGPIH > destroyTime)
				{
					// Both flags are cleared before despawning so the pooled instance is inert
					// until a fire method sets it up again.
					CODHKFBNGIJ = false;
					EKBHPMEBBEB = false;
					// Any effect still playing at timeout is returned to its pool here. Otherwise
					// its reference would be lost when the shell is reused.
					if (LMOJLHNIIGP != null)
					{
						PoolManager.Pools["AboveWaterExplosionEffect"].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					if (JPAOPOAOIMF != null)
					{
						PoolManager.Pools["DeckGunSplashEffect"].Despawn(JPAOPOAOIMF);
						JPAOPOAOIMF = null;
					}
					if (OKGJJGKJLEL != null)
					{
						PoolManager.Pools["DeckGunFireEffect"].Despawn(OKGJJGKJLEL);
						OKGJJGKJLEL = null;
					}
					PoolManager.Pools["DeckGunPool"].Despawn(thisTransform);
				}
			}
			else
			{
				//flight of shell
				HLMLAGEIDLL += tickFrame;
				// In multiplayer, or for player-allegiance shells, flight time runs at 1x;
				// otherwise it is scaled by PDHPABPBFDD.
				float quadraticSum = HLMLAGEIDLL * ((GameManager.isMultiplayerGame || motherShip.allegiance == PCPLKABOGCJ.PlayerAllegiance) ? 1 : ONHIHDEFEDL.PDHPABPBFDD);
				// Fraction of total flight time JIPHKLLAGIN. Vector3.Lerp clamps this to 0..1, so
				// the shell stops moving horizontally at the target while the height formula keeps
				// running.
				float slopePos = quadraticSum / JIPHKLLAGIN;
				//linear lerp (velocity + yGravity)
				Vector3 shellPosition = Vector3.Lerp(new Vector3(CKMFNJKINCP.x, 0, CKMFNJKINCP.z), new Vector3(OFENPDBIKMB.x, 0, OFENPDBIKMB.z), slopePos);
				//quad lerp random delta (original())
				float yPos = NGPANMEJEBH * quadraticSum - 0.5f * ONHIHDEFEDL.JDCGBPFFOFF * quadraticSum * quadraticSum;
				shellPosition = new Vector3(shellPosition.x, CKMFNJKINCP.y + yPos, shellPosition.z);
				thisTransform.position = shellPosition;
				//update model rotation
				if (thisTransform.position != GJKECCCIHOE)
				{
					// The guard avoids LookRotation with a zero vector, which Unity rejects when
					// the shell has not moved this tick.
					thisTransform.rotation = Quaternion.LookRotation(thisTransform.position - GJKECCCIHOE);
				}
				//set shell smoke from visual trail system
				NGPLMEKJKLH.GLLLEBNNMFD(LNPFAOJNEIL, deckGunTrailParticleEmitPos.position, 0.1f, GJKECCCIHOE, thisTransform.position);

				if (scanForCollisions)
				{
					//terrain collision
					bool checkTerrain = false;
					// Going below y = 0 counts as reaching the water surface.
					if (thisTransform.position.y < 0)
					{
						// Only when the last step started above the surface is the position pulled
						// back toward the crossing point between the two positions.
						if (GJKECCCIHOE.y > 0)
						{
							thisTransform.position = GLAFGKFLLAH(GJKECCCIHOE, thisTransform.position);
						}
						thisTransform.position = new Vector3(thisTransform.position.x, 0, thisTransform.position.z);
						// The water hit is flagged here but exploded later, so a vessel hit found
						// by the linecast on the same tick is handled first.
						checkTerrain = true;
					}
					//player collision
					if (slopePos > 0)
					{
						RaycastHit hit;
						// The cast starts behind the shell so fast steps cannot skip a thin
						// collider. The segment is one step long for the first half of the flight
						// and three steps long after the halfway point.
						Vector3 line = (GJKECCCIHOE - thisTransform.position) * ((slopePos > 0.5f) ? 3 : 1) + thisTransform.position;
						if (Physics.Linecast(line, thisTransform.position, out hit, ONHIHDEFEDL.KBNOMAHNBHB.value))
						{
							NavalVesselControl hitNavalVessel = hit.transform.root.GetComponent<NavalVesselControl>();
							// A vessel hit needs a NavalVesselControl on the root, must not be the
							// firing ship, and its root must be on layer 8. A root on layer 9 is
							// treated as terrain instead.
							if (hitNavalVessel != null && hitNavalVessel != motherShip && hit.collider.transform.root.gameObject.layer == 8)
							{
								Explode(hitNavalVessel.thisTransform, thisTransform.forward);
							}
							else if (hit.collider.transform.root.gameObject.layer == 9)
							{
								Explode(TerrainManager.manager.thisTransform, thisTransform.forward);
							}
						}
					}
					// Each later check tests EKBHPMEBBEB, so once one branch has exploded the
					// shell, the others do not explode it again on the same tick.
					if (checkTerrain && !EKBHPMEBBEB)
					{
						Explode(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
					if (TerrainManager.manager && !EKBHPMEBBEB)
					{
						float terrainHeight = TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position);
						// SampleHeight is relative to the terrain's origin, so the terrain
						// transform's y is added to get a world height.
						if (terrainHeight + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
						{
							thisTransform.position = new Vector3(thisTransform.position.x, terrainHeight + TerrainManager.manager.thisTransform.position.y, thisTransform.position.z);
							Explode(thisTransform, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
					//water/mine collision
					if (thisTransform.position.y < 3 && NavalMine.CheckCollisionWithMine(thisTransform.position, 0))
					{
						Explode(null, -ONHIHDEFEDL.FOHHJLDAPOI);
					}
				}
				//update pastPos
				GJKECCCIHOE = thisTransform.position;
				//lod
				ICANAGMHGOO();
			}
		}
	}
	/// <summary>
	/// Returns the point where the segment from pastPos to thisPos crosses y = 0. For a past y of 4
	/// and a current y of -2, t = 4 / 6 ≈ 0.667, which lands at y 0. pastPos.y must differ from
	/// thisPos.y, or the division is by zero.
	/// </summary>
	Vector3 FetchZTerrainDelta(Vector3 pastPos, Vector3 thisPos)
	{
		return Vector3.Lerp(pastPos, thisPos, pastPos.y / (pastPos.y - thisPos.y));
	}

	/// <summary>
	/// Switches between lod0 and lod1 by camera distance, and hides both after the explosion.
	/// </summary>
	void UpdateNavalPieceDrawing()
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
		}
		else
		{
			Vector3 camDistance = CameraControl.control.cameraTransform.position - thisTransform.position;
			// The distance test is done per axis, not Euclidean. With lodDist = 100, an offset of
			// (90, 0, 90) stays near even though its true length is about 127.
			if (Mathf.Abs(camDistance.x) > lodDist || Mathf.Abs(camDistance.y) > lodDist || Mathf.Abs(camDistance.z) > lodDist)
			{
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
}
