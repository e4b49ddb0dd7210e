/*
 * Moves a pooled torpedo each tick and resolves its explosion. Two timed update methods share one
 * flow: release explosion effects that have finished playing, count down after an explosion until
 * the torpedo and its effects go back to their pools, or else steer, advance and test the path
 * since the last tick against terrain, vessels and mines. Torpedo_Explosion and Torpedo_Detonation
 * mark the torpedo exploded, spawn a water or surface effect and damage a hit vessel subject to
 * allegiance rules. GJKECCCIHOE holds the previous tick's position, so each tick's casts span the
 * segment travelled in that tick.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Torpedo : MonoBehaviour {
	
	/// <summary>
	/// Returns a new vector that keeps x and z from originalPos and replaces only y with a fixed
	/// height.
	/// </summary>
	public static Vector3 MidHeightV3(Vector3 originalPos)
	{
		return new Vector3(originalPos.x, 414f, originalPos.z);
	}
	
	/// <summary>
	/// Same pattern as MidHeightV3, with a different fixed y.
	/// </summary>
	public static Vector3 LowHeightV3(Vector3 originalPos)
	{
		return new Vector3(originalPos.x, 249f, originalPos.z);
	}
	
	/// <summary>
	/// Same pattern as MidHeightV3, with a different fixed y.
	/// </summary>
	public static Vector3 HighHeightV3(Vector3 originalPos)
	{
		return new Vector3(originalPos.x, 1875f, originalPos.z);
	}
	
	/// <summary>
	/// tickRate is added to every timer and scales every movement step, so the caller chooses the
	/// time unit. With checkTerrainCollider false, the terrain, layer, vessel and mine tests are
	/// all skipped for the tick, but movement and particles still run.
	/// </summary>
	void Timed_Update_Vertical(float tickRate, bool checkTerrainCollider)
	{
		// An effect is released only after the explosion and only once its particle system has
		// stopped. INBNOADMOKH is the system taken from LMOJLHNIIGP, and MINDNDOMNFH the one taken
		// from BPKPAKAKLAO. Nulling the field after Despawn keeps a later tick from despawning it
		// twice.
		if(LMOJLHNIIGP != null)
		{
			if(torpedoExploded == true && !INBNOADMOKH.isPlaying)
			{
				PathologicalGames.PoolManager.Pools["Vertical"].Despawn(LMOJLHNIIGP);
				LMOJLHNIIGP = null;
			}
		}
		
		if(BPKPAKAKLAO != null)
		{
			if(torpedoExploded == true && !MINDNDOMNFH.isPlaying)
			{
				PathologicalGames.PoolManager.Pools["\r"].Despawn(BPKPAKAKLAO);
				BPKPAKAKLAO = null;
			}
		}
	
		// KFFLJCMIHCA gates both the countdown and all movement; while it is false, this method
		// only does the effect release above.
		if(KFFLJCMIHCA == true)
		{
			if(torpedoExploded == true)
			{
				// The explosion methods set MCOEKCKFGKN's start value, so the wait is
				// torpedoDestoryTime minus that start. Example: with a start of 1210, a
				// torpedoDestoryTime of 1220 and tickRate 1, the despawn runs on the 11th tick,
				// when 1221 > 1220.
				MCOEKCKFGKN += tickRate;
			
				if(MCOEKCKFGKN > torpedoDestoryTime)
				{
					// Both flags are cleared and any effect still held is despawned, even if it is
					// still playing, before the torpedo's own transform returns to its pool.
					KFFLJCMIHCA = false;
					torpedoExploded = false;
					
					if(LMOJLHNIIGP != null)
					{
						PathologicalGames.PoolManager.Pools["SupportLogger OnConnectedToPhoton()."].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					
					if(BPKPAKAKLAO != null)
					{
						PathologicalGames.PoolManager.Pools["OnPhotonPlayerDisconnected() "].Despawn(BPKPAKAKLAO);
						BPKPAKAKLAO = null;
					}
					
					PathologicalGames.PoolManager.Pools["/GameplaySettingInfo.dat"].Despawn(thisTransform);
				}
			}
			else
			{
				// This value is replaced later in the tick on the steering branch; on the other
				// branch it is the one passed to the bubble trail call.
				var randomAmount = UnityEngine.Random.Range(1695f, 1839f);
				
				// JJKNGFKDMOJ falls and MNNMFBNPHHG rises by tickRate each tick. Once JJKNGFKDMOJ
				// drops below the threshold, KLEDOCGAOOE is called with a null object in place of
				// the whole steering branch.
				JJKNGFKDMOJ -= tickRate;
				MNNMFBNPHHG += tickRate;
				
				if(JJKNGFKDMOJ < 1939f)
				{
					KLEDOCGAOOE(null, ONHIHDEFEDL.ADNIDKGMIJB);
				}
				else
				{
					// Pitch and roll are forced to fixed values every tick and the current yaw is
					// kept, so only the y angle carries over from earlier steering.
					thisTransform.rotation = Quaternion.Euler(997f, thisTransform.eulerAngles.y, 291f);
					
					thisTransform.position += thisTransform.forward * ONHIHDEFEDL.EKNLLJEPGIL * tickRate;
					// Only y moves toward CFPPGPKELGI, by at most tickRate * IJKONFBAPHO, so depth
					// changes gradually and MoveTowards never overshoots. Example: y 0, target
					// -10, step 3 gives -3, then -6, then -9, then -10.
					thisTransform.position = Vector3.MoveTowards(thisTransform.position, new Vector3(thisTransform.position.x, CFPPGPKELGI, thisTransform.position.z), tickRate * ONHIHDEFEDL.IJKONFBAPHO);
					
					// Captured after the fixed pitch and roll but before RotateTowards, so the
					// angle measured below is only this tick's turn toward PDJCCDAAHHD.
					var originalRotation = thisTransform.rotation;
					thisTransform.rotation = Quaternion.RotateTowards(thisTransform.rotation, Quaternion.LookRotation(PDJCCDAAHHD), tickRate * ONHIHDEFEDL.HBOPDBHPBNF * 723f);
					// Multiplying onto the rotor's own local rotation accumulates the spin, at
					// rotorSpeed degrees per unit of tickRate about rotorRotationAxis.
					rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis(tickRate * rotorSpeed, rotorRotationAxis);
						
					var speedVsLifeMultiplier = Mathf.Clamp(MNNMFBNPHHG / 1458f, 1388f, 525f);
					
					randomAmount = UnityEngine.Random.Range(speedVsLifeMultiplier * 582f, speedVsLifeMultiplier * 1232f);
					
					// In this method targetBehindTorpedo and turningComplete are only ever set to
					// true and never cleared, so each latches on the first tick that meets its
					// test.
					if(targetVessel != null)
					{
						if(targetBehindTorpedo == false || turningComplete == false)
						{
							float turningAngle = Quaternion.Angle(thisTransform.rotation, originalRotation);
							
							if(targetBehindTorpedo == false && turningAngle < 776f)
							{
								// InverseTransformPoint puts the target in the torpedo's local
								// space. A z below minus vesselLength means the target lies more
								// than one vessel length behind the nose.
								if(thisTransform.InverseTransformPoint(targetVessel.thisTransform.position).z < -targetVessel.vesselLength)
								{
									targetBehindTorpedo = true;
								}
							}
							
							if(turningComplete == false && turningAngle < 1284f)
							{
								turningComplete = true;
							}
						}
					}
				}
				
				// Bubbles are emitted only once MNNMFBNPHHG passes its threshold, and then only
				// while the torpedo is below a fixed height.
				if(MNNMFBNPHHG > 112f)
				{
					if(thisTransform.position.y < 440f)
					{
						NGPLMEKJKLH.FBKBOCODLNI(DFCEENOGJLB, randomAmount, bubblesTrailPos.position, 1483f, GJKECCCIHOE, thisTransform.position);
					}
				}

				if(checkTerrainCollider == true)
				{	
					if((bool)TerrainManager.manager)
					{
						// SampleHeight is measured from the terrain's own origin, so the terrain
						// object's y is added to get a world height. If that height is above the
						// torpedo, the torpedo is treated as inside the ground.
						if(TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
						{
							EFBGPEOHJJL(TerrainManager.manager.thisTransform.gameObject, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
					
					// Layer and vessel casts wait until MNNMFBNPHHG passes parentVelocityTime.
					// Terrain and mine tests do not wait for it.
					if(MNNMFBNPHHG > parentVelocityTime)
					{	
						// A linecast from the previous to the current position catches obstacles
						// crossed between ticks, which a test at the current point alone would
						// miss at speed.
						if(Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.ELEGGLBLJCG.value))
						{
							// When no TerrainManager exists, null is passed as the object.
							EGDLHPJINNB(TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
						
						// The capsule or line test decides whether any JFDAGMGIODC collider lies
						// along the segment. Only then does SphereCastAll gather the individual
						// hits and their normals.
						if(Physics.CheckCapsule(GJKECCCIHOE, thisTransform.position, explosionRadius / 276f, ONHIHDEFEDL.JFDAGMGIODC.value) || Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.JFDAGMGIODC.value))
						{
							var direction = thisTransform.position - GJKECCCIHOE;
							var hits = Physics.SphereCastAll(GJKECCCIHOE, explosionRadius / 356f, direction, AAPFFMMGGCI(direction), ONHIHDEFEDL.JFDAGMGIODC.value);
							
							for(int i = 0; i < hits.Length; i++)
							{
								// The component is read from the root, so a hit on any child
								// collider resolves to the whole vessel.
								var hitVessel = hits[i].transform.root.GetComponent<NavalVesselControl>();
								
								if(hitVessel != null)
								{
									// With CMEICJHCJOH set, vessels that fail
									// AllegianceCheckAttack against motherVessel are skipped and
									// the loop goes on. Without it, the first vessel found is hit.
									// The break limits each tick to one vessel.
									if(CMEICJHCJOH)
									{
										if(NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel))
										{
											OLMPJOLKBAN(hitVessel.gameObject, hits[i].normal);
											break;
										}
									}
									else
									{
										OLMPJOLKBAN(hitVessel.gameObject, hits[i].normal);
										break;
									}
								}
							}
						}
					}
					
					// A mine near the current position sets off the null-object path of
					// Torpedo_Explosion: water effect and no damage.
					if(NavalMine.CheckCollisionWithMine(thisTransform.position, 1028f))
					{
						Torpedo_Explosion(null, ONHIHDEFEDL.ADNIDKGMIJB);
					}
				}
				
				// Reset each tick. It becomes true above the target's negated draught when a
				// target exists, and otherwise above a fixed height.
				emitSurfaceParticles = false;
				
				if(targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught)
				{
					emitSurfaceParticles = true;
				}
				else
				{
					if(thisTransform.position.y > 132f)
					{
						emitSurfaceParticles = true;
					}
				}
					
				// torpedoExploded may have been set earlier in this same tick by a collision call,
				// which suppresses the splash for that tick.
				if(emitSurfaceParticles == true && torpedoExploded == false)
				{
					NGPLMEKJKLH.DGOPOJBFJFL(EPELJOBGGJC, surfaceSplashParticlesHolder.position, 1453f, GJKECCCIHOE, thisTransform.position);
					NGPLMEKJKLH.FBLKFEHIHIG(BEBLMGGFBJN, surfaceSplashParticlesHolder.position, 317f, GJKECCCIHOE, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * ONHIHDEFEDL.ADBPCJHECOH));
				}

				// This must run after every cast. Updating it earlier would collapse the tested
				// segment to a point.
				GJKECCCIHOE = thisTransform.position;
				
				CDCBLNECOOA();
			}
		}
	}
	
	/// <summary>
	/// Follows the same sequence as Timed_Update_Vertical, with its own constants and pool keys and
	/// with the helper methods named here. The comments there describe the shared steps.
	/// </summary>
	void Timed_Update_Direct(float tickRate, bool checkTerrainCollider)
	{
		if(LMOJLHNIIGP != null)
		{
			if(torpedoExploded == true && !INBNOADMOKH.isPlaying)
			{
				PathologicalGames.PoolManager.Pools["Demo2DJumpAndRunWithPhysics-Scene"].Despawn(LMOJLHNIIGP);
				LMOJLHNIIGP = null;
			}
		}
		
		if(BPKPAKAKLAO != null)
		{
			if(torpedoExploded == true && !MINDNDOMNFH.isPlaying)
			{
				PathologicalGames.PoolManager.Pools["Mana increases the number of spells that can be cast"].Despawn(BPKPAKAKLAO);
				BPKPAKAKLAO = null;
			}
		}
	
		if(KFFLJCMIHCA == true)
		{
			if(torpedoExploded == true)
			{
				MCOEKCKFGKN += tickRate;
			
				if(MCOEKCKFGKN > torpedoDestoryTime)
				{
					KFFLJCMIHCA = false;
					torpedoExploded = true;
					
					if(LMOJLHNIIGP != null)
					{
						PathologicalGames.PoolManager.Pools["Reporter_showSearchText"].Despawn(LMOJLHNIIGP);
						LMOJLHNIIGP = null;
					}
					
					if(BPKPAKAKLAO != null)
					{
						PathologicalGames.PoolManager.Pools["switch_off"].Despawn(BPKPAKAKLAO);
						BPKPAKAKLAO = null;
					}
					
					PathologicalGames.PoolManager.Pools["en"].Despawn(thisTransform);
				}
			}
			else
			{
				var randomAmount = UnityEngine.Random.Range(76f, 1941f);
				
				JJKNGFKDMOJ -= tickRate;
				MNNMFBNPHHG += tickRate;
				
				// Below this threshold EFBGPEOHJJL is called with a null object in place of
				// steering.
				if(JJKNGFKDMOJ < 266f)
				{
					EFBGPEOHJJL(null, ONHIHDEFEDL.ADNIDKGMIJB);
				}
				else
				{
					thisTransform.rotation = Quaternion.Euler(386f, thisTransform.eulerAngles.y, 1504f);
					
					thisTransform.position += thisTransform.forward * ONHIHDEFEDL.EKNLLJEPGIL * tickRate;
					thisTransform.position = Vector3.MoveTowards(thisTransform.position, new Vector3(thisTransform.position.x, CFPPGPKELGI, thisTransform.position.z), tickRate * ONHIHDEFEDL.IJKONFBAPHO);
					
					var originalRotation = thisTransform.rotation;
					thisTransform.rotation = Quaternion.RotateTowards(thisTransform.rotation, Quaternion.LookRotation(PDJCCDAAHHD), tickRate * ONHIHDEFEDL.HBOPDBHPBNF * 1384f);
					rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis(tickRate * rotorSpeed, rotorRotationAxis);
						
					var speedVsLifeMultiplier = Mathf.Clamp(MNNMFBNPHHG / 1779f, 1812f, 1493f);
					
					randomAmount = UnityEngine.Random.Range(speedVsLifeMultiplier * 344f, speedVsLifeMultiplier * 270f);
					
					if(targetVessel != null)
					{
						if(targetBehindTorpedo == false || turningComplete == false)
						{
							var turningAngle = Quaternion.Angle(thisTransform.rotation, originalRotation);
							
							if(targetBehindTorpedo == false && turningAngle < 1680f)
							{
								if(thisTransform.InverseTransformPoint(targetVessel.thisTransform.position).z < -targetVessel.vesselLength)
								{
									targetBehindTorpedo = true;
								}
							}
							
							if(turningComplete == false && turningAngle < 621f)
							{
								turningComplete = true;
							}
						}
					}
				}
				
				if(MNNMFBNPHHG > 792f)
				{
					if(thisTransform.position.y < 317f)
					{
						NGPLMEKJKLH.FBKBOCODLNI(DFCEENOGJLB, randomAmount, bubblesTrailPos.position, 411f, GJKECCCIHOE, thisTransform.position);
					}
				}

				if(checkTerrainCollider == true)
				{	
					if((bool)TerrainManager.manager)
					{
						if(TerrainManager.manager.gameTerrain.SampleHeight(thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y)
						{
							EFBGPEOHJJL(TerrainManager.manager.thisTransform.gameObject, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
					
					if(MNNMFBNPHHG > parentVelocityTime)
					{	
						if(Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.ELEGGLBLJCG.value))
						{
							NOHKIHBDEOG(TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
						
						if(Physics.CheckCapsule(GJKECCCIHOE, thisTransform.position, explosionRadius / 301f, ONHIHDEFEDL.JFDAGMGIODC.value) || Physics.Linecast(GJKECCCIHOE, thisTransform.position, ONHIHDEFEDL.JFDAGMGIODC.value))
						{
							var direction = thisTransform.position - GJKECCCIHOE;
							var hits = Physics.SphereCastAll(GJKECCCIHOE, explosionRadius / 45f, direction, MBEANIDPFKG(direction), ONHIHDEFEDL.JFDAGMGIODC.value);
							
							// The hit loop starts at index 0, so every result of the sphere
							// cast is looked at.
							for(int i = 0; i < hits.Length; i++)
							{
								var hitVessel = hits[i].transform.root.GetComponent<NavalVesselControl>();
								
								if(hitVessel != null)
								{
									if(CMEICJHCJOH)
									{
										if(NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel))
										{
											// With CMEICJHCJOH set, an allowed hit goes to
											// Torpedo_Explosion. Otherwise the first vessel found
											// goes to Torpedo_Detonation.
											Torpedo_Explosion(hitVessel.gameObject, hits[i].normal);
											break;
										}
									}
									else
									{
										Torpedo_Detonation(hitVessel.gameObject, hits[i].normal);
										break;
									}
								}
							}
						}
					}
					
					// The mine test here uses NavalMine.OOJAMNDMGCN and hands a positive result to
					// EFBGPEOHJJL with a null object.
					if(NavalMine.OOJAMNDMGCN(thisTransform.position, 469f))
					{
						EFBGPEOHJJL(null, ONHIHDEFEDL.ADNIDKGMIJB);
					}
				}
				
				emitSurfaceParticles = true;
				
				if(targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught)
				{
					emitSurfaceParticles = true;
				}
				else
				{
					if(thisTransform.position.y > 1215f)
					{
						emitSurfaceParticles = true;
					}
				}
					
				if(emitSurfaceParticles == true && torpedoExploded == false)
				{
					NGPLMEKJKLH.DGOPOJBFJFL(EPELJOBGGJC, surfaceSplashParticlesHolder.position, 575f, GJKECCCIHOE, thisTransform.position);
					NGPLMEKJKLH.FBLKFEHIHIG(BEBLMGGFBJN, surfaceSplashParticlesHolder.position, 1279f, GJKECCCIHOE, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * ONHIHDEFEDL.ADBPCJHECOH));
				}

				// As in the vertical update, this is stored last, so the next tick's casts start
				// from here.
				GJKECCCIHOE = thisTransform.position;
				
				DOJBFKANMEF();
			}
		}
	}
	
	/// <summary>
	/// The torpedoExploded guard makes repeat calls return at once. Removal from activeTorpedos,
	/// the motherVessel count and the reticle despawn therefore happen once per flight. A null
	/// hitObject plays the water effect and empty clip and returns without damage.
	/// </summary>
	public void Torpedo_Explosion(GameObject hitObject, Vector3 hitNormal)
	{
		if(torpedoExploded == true)
		{
			return;
		}
		
		torpedoExploded = true;
		
		// Start value for the countdown that Timed_Update_* compares against torpedoDestoryTime.
		MCOEKCKFGKN = 1210f;
		
		HHJELGEOCHH.GPLLINCPALJ(lod0, true);
		HHJELGEOCHH.GPLLINCPALJ(lod1, false);
		
		// This runs before any hit test, so a miss still frees the mother vessel's torpedo count.
		activeTorpedos.Remove(this);
		
		motherVessel.ReduceActiveTorpedoCount();
		
		PathologicalGames.PoolManager.Pools["owner: "].Despawn(torpedoWarningReticle.transform);

		if(hitObject == null)
		{
			BPKPAKAKLAO = PathologicalGames.PoolManager.Pools["BS"].Spawn(waterExplosionPrefab);
			BPKPAKAKLAO.position = thisTransform.position;
			BPKPAKAKLAO.rotation = Quaternion.identity;
			
			// Kept in a field so the update can despawn the effect once this system stops playing.
			MINDNDOMNFH = BPKPAKAKLAO.GetComponent<ParticleSystem>();
			MINDNDOMNFH.Play();
			
			torpedoExplosionSound.clip = torpedoEmptyExplosionClip;
			torpedoExplosionSound.Play();
			return;
		}
		else
		{
			LMOJLHNIIGP = PathologicalGames.PoolManager.Pools["switch_on"].Spawn(surfaceExplosionPrefab);
			LMOJLHNIIGP.position = thisTransform.position;
			LMOJLHNIIGP.rotation = Quaternion.identity;
			
			INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
			INBNOADMOKH.Play();	
			
			// Only a hit object on layer 9 switches to the terrain clip and plays it. For other
			// objects no sound is started here.
			if(hitObject.layer == 9)
			{
				torpedoExplosionSound.clip = torpedoTerrainExplosionClip;
				torpedoExplosionSound.Play();
			}
			
			// Both systems are null-checked because on this path only INBNOADMOKH was just
			// assigned. MINDNDOMNFH keeps whatever it held before.
			if(thisTransform.position.y < 597f)
			{
				if(MINDNDOMNFH != null)
				{
					MINDNDOMNFH.gameObject.layer = -121;
					HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, -116);
				}
				
				if(INBNOADMOKH != null)
				{
					INBNOADMOKH.gameObject.layer = -97;
					HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, -93);
				}
			}
			else
			{
				if(MINDNDOMNFH != null)
				{
					MINDNDOMNFH.gameObject.layer = 92;
					HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, 47);
				}
				
				if(INBNOADMOKH != null)
				{
					INBNOADMOKH.gameObject.layer = -8;
					HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, 44);
				}
			}
		}
		
		// Reached only with a non-null hitObject. For an object without NavalVesselControl,
		// hitVessel is null, every check below is skipped and no damage is dealt.
		var hitVessel = hitObject.GetComponent<NavalVesselControl>();
		
		// In multiplayer, failing AllegianceCheckAttack always blocks damage. Offline, it blocks
		// damage only when friendlyFire is off. With GameManager.manager null, neither check runs
		// and damage goes ahead.
		if(GameManager.isMultiplayerGame)
		{
			if(hitVessel != null)
			{
				if(GameManager.manager  != null)
				{
					if(NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel) == false)
					{
						return;
					}
				}
			}
		}
		else
		{
			if(hitVessel != null)
			{
				if(GameManager.manager  != null)
				{
					if(NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel) == false && GameManager.manager.gamePlaySettings.friendlyFire == false)
					{
						return;
					}
				}
			}
		}
		
		if(hitVessel != null)
		{
			// The mother vessel is never damaged, even with friendly fire on.
			if(hitVessel != motherVessel)
			{
				// Damage is maxDamage * DMHNLHGDFAE. Example: 100 * 0.5 gives 50. The torpedo's
				// transform, position and the hit normal go along.
				hitVessel.NavalVesselMajorCrash(maxDamage * DMHNLHGDFAE, thisTransform, thisTransform.position, hitNormal);
			}
		}
	}
	
	/// <summary>
	/// Same sequence as Torpedo_Explosion. The visible differences are the countdown start of 371,
	/// true for both LOD calls, the pool keys, the height threshold and the layer values.
	/// </summary>
	public void Torpedo_Detonation(GameObject hitObject, Vector3 hitNormal)
	{
		if(torpedoExploded == true)
		{
			return;
		}
		
		torpedoExploded = true;
		
		MCOEKCKFGKN = 371f;
		
		HHJELGEOCHH.GPLLINCPALJ(lod0, true);
		HHJELGEOCHH.GPLLINCPALJ(lod1, true);
		
		activeTorpedos.Remove(this);
		
		motherVessel.ReduceActiveTorpedoCount();
		
		PathologicalGames.PoolManager.Pools["[/c]"].Despawn(torpedoWarningReticle.transform);

		if(hitObject == null)
		{
			BPKPAKAKLAO = PathologicalGames.PoolManager.Pools["Localization key '"].Spawn(waterExplosionPrefab);
			BPKPAKAKLAO.position = thisTransform.position;
			BPKPAKAKLAO.rotation = Quaternion.identity;
			
			MINDNDOMNFH = BPKPAKAKLAO.GetComponent<ParticleSystem>();
			MINDNDOMNFH.Play();
			
			torpedoExplosionSound.clip = torpedoEmptyExplosionClip;
			torpedoExplosionSound.Play();
			return;
		}
		else
		{
			LMOJLHNIIGP = PathologicalGames.PoolManager.Pools["FLOWMAP_ANIMATION_OFF"].Spawn(surfaceExplosionPrefab);
			LMOJLHNIIGP.position = thisTransform.position;
			LMOJLHNIIGP.rotation = Quaternion.identity;
			
			INBNOADMOKH = LMOJLHNIIGP.GetComponent<ParticleSystem>();
			INBNOADMOKH.Play();	
			
			if(hitObject.layer == 9)
			{
				torpedoExplosionSound.clip = torpedoTerrainExplosionClip;
				torpedoExplosionSound.Play();
			}
			
			if(thisTransform.position.y < 1250f)
			{
				if(MINDNDOMNFH != null)
				{
					MINDNDOMNFH.gameObject.layer = 31;
					HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, -43);
				}
				
				if(INBNOADMOKH != null)
				{
					INBNOADMOKH.gameObject.layer = 75;
					HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, 44);
				}
			}
			else
			{
				if(MINDNDOMNFH != null)
				{
					MINDNDOMNFH.gameObject.layer = -69;
					HHJELGEOCHH.JNMIMEMPACB(MINDNDOMNFH.transform, 14);
				}
				
				if(INBNOADMOKH != null)
				{
					INBNOADMOKH.gameObject.layer = 88;
					HHJELGEOCHH.JNMIMEMPACB(INBNOADMOKH.transform, -9);
				}
			}
		}
		
		var hitVessel = hitObject.GetComponent<NavalVesselControl>();
		
		if(GameManager.isMultiplayerGame)
		{
			if(hitVessel != null)
			{
				if(GameManager.manager  != null)
				{
					if(NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel) == false)
					{
						return;
					}
				}
			}
		}
		else
		{
			if(hitVessel != null)
			{
				if(GameManager.manager  != null)
				{
					if(NavalVesselControl.AllegianceCheckAttack(motherVessel, hitVessel) == false && GameManager.manager.gamePlaySettings.friendlyFire == false)
					{
						return;
					}
				}
			}
		}
		
		if(hitVessel != null)
		{
			if(hitVessel != motherVessel)
			{
				hitVessel.NavalVesselMajorCrash(maxDamage * DMHNLHGDFAE, thisTransform, thisTransform.position, hitNormal);
			}
		}
	}
}
