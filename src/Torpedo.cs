using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;
public partial class Torpedo : MonoBehaviour
{

	float
		launchModifier = 1f;
	[HideInInspector]public bool
		torpedoExploded;
	[HideInInspector]public  TorpedoWarning
		torpedoWarningReticle;
	public float
		parentVelocityTime;
	public float
		torpedoDestoryTime;
	public float
		explosionRadius;
	public float
		maxDamage;
	public float
		rotorSpeed;
	public Vector3
		rotorRotationAxis;
	public AudioSource
		torpedoLaunchSound;
	public AudioSource
		torpedoExplosionSound;
	public AudioClip
		torpedoEmptyExplosionClip;
	public AudioClip
		torpedoTerrainExplosionClip;
	public Transform
		thisTransform;
	public Renderer
		thisRenderer;
	public Transform
		rotorTransform;
	public Transform
		bubblesTrailPos;
	public Transform
		surfaceSplashParticlesHolder;
	public float
		lodDist;
	public GameObject
		lod0;
	public GameObject
		lod1;
	public GameObject
		surfaceExplosionPrefab;
	public GameObject
		waterExplosionPrefab;
	[HideInInspector]public NavalVesselControl
		motherVessel;
	[HideInInspector]public NavalVesselControl
		targetVessel;
	bool
		launchedByOtherVessel = false;
	[HideInInspector]public bool
		emitSurfaceParticles = false;
	[HideInInspector]public bool
		targetBehindTorpedo = false;
	[HideInInspector]public bool
		turningComplete = false;
	public static List<Torpedo>
		activeTorpedos;
	bool
		isRunning = false;
	float
		timeSinceLaunch = 0;
	float
		timeSinceExplosion = 0;
	Vector3
		launchDirection;
	Vector3
		lastPosition;
	float
		remainingLifetime;
	ParticleSystem
		bubblesParticles;
	Transform
		explosionEffect;
	ParticleSystem
		explosionEffectParticles;
	Transform
		secondaryEffect;
	ParticleSystem
		secondaryEffectParticles;
	ParticleSystem
		surfaceFoamParticles;
	ParticleSystem
		surfaceSplashParticles;
	float
		runningDepth = 0;
	// Torpedo.MovementAndLaunch.cs reads these fields under obfuscated names and Torpedo.PhysicsTick.cs under reworded ones;
	// each line points such a name at the field declared above.
	float DMHNLHGDFAE { get { return launchModifier; } set { launchModifier = value; } }
	float effectiveRange { get { return launchModifier; } set { launchModifier = value; } }
	bool CMEICJHCJOH { get { return launchedByOtherVessel; } set { launchedByOtherVessel = value; } }
	bool VisualOnly { get { return launchedByOtherVessel; } set { launchedByOtherVessel = value; } }
	bool KFFLJCMIHCA { get { return isRunning; } set { isRunning = value; } }
	bool forwardMoving { get { return isRunning; } set { isRunning = value; } }
	float MNNMFBNPHHG { get { return timeSinceLaunch; } set { timeSinceLaunch = value; } }
	float timeTravelling { get { return timeSinceLaunch; } set { timeSinceLaunch = value; } }
	float MCOEKCKFGKN { get { return timeSinceExplosion; } set { timeSinceExplosion = value; } }
	Vector3 PDJCCDAAHHD { get { return launchDirection; } set { launchDirection = value; } }
	Vector3 targetPos { get { return launchDirection; } set { launchDirection = value; } }
	Vector3 GJKECCCIHOE { get { return lastPosition; } set { lastPosition = value; } }
	Vector3 oldPosition { get { return lastPosition; } set { lastPosition = value; } }
	float JJKNGFKDMOJ { get { return remainingLifetime; } set { remainingLifetime = value; } }
	float torpedoHealth { get { return remainingLifetime; } set { remainingLifetime = value; } }
	ParticleSystem DFCEENOGJLB { get { return bubblesParticles; } set { bubblesParticles = value; } }
	ParticleSystem bubblesParticleSystem { get { return bubblesParticles; } set { bubblesParticles = value; } }
	Transform LMOJLHNIIGP { get { return explosionEffect; } set { explosionEffect = value; } }
	Transform waterSurfaceLooper { get { return explosionEffect; } set { explosionEffect = value; } }
	ParticleSystem INBNOADMOKH { get { return explosionEffectParticles; } set { explosionEffectParticles = value; } }
	ParticleSystem torpedoSurfaceLoopSound { get { return explosionEffectParticles; } set { explosionEffectParticles = value; } }
	Transform BPKPAKAKLAO { get { return secondaryEffect; } set { secondaryEffect = value; } }
	Transform surfaceFoamLooper { get { return secondaryEffect; } set { secondaryEffect = value; } }
	ParticleSystem MINDNDOMNFH { get { return secondaryEffectParticles; } set { secondaryEffectParticles = value; } }
	ParticleSystem torpedoSurfaceFoamLoopSound { get { return secondaryEffectParticles; } set { secondaryEffectParticles = value; } }
	ParticleSystem EPELJOBGGJC { get { return surfaceFoamParticles; } set { surfaceFoamParticles = value; } }
	ParticleSystem surfaceFoamParticleSystem { get { return surfaceFoamParticles; } set { surfaceFoamParticles = value; } }
	ParticleSystem BEBLMGGFBJN { get { return surfaceSplashParticles; } set { surfaceSplashParticles = value; } }
	ParticleSystem surfaceSplashParticleSystem { get { return surfaceSplashParticles; } set { surfaceSplashParticles = value; } }
	float CFPPGPKELGI { get { return runningDepth; } set { runningDepth = value; } }
	float floatingHeight { get { return runningDepth; } set { runningDepth = value; } }
	// ...and the methods they call under other names, to the same-role method of the built parts.
	void ExplodeTorpedo(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void GHNNHMMCMPA(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void OLMPJOLKBAN(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void NOHKIHBDEOG(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void GLHJHKIKKHJ(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void EFBGPEOHJJL(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void BMEKIDEACGH(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void KLEDOCGAOOE(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void BCAMOCOPLDO(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void TerrainExplode(GameObject hit, Vector3 normal) { Explode(hit, normal); }
	void FCPHKMMEGNE(float deltaTime, bool check) { UpdateUnderwaterGraphics(deltaTime, check); }
	void UpdateTorpedo(float deltaTime, bool check) { UpdateUnderwaterGraphics(deltaTime, check); }
	void DGPLELLDNJI(float deltaTime, bool check) { StepTorpedo(deltaTime, check); }
	void BCJJKLKODNL(float deltaTime, bool check) { AdvanceTorpedo(deltaTime, check); }
	void ICANAGMHGOO() { UpdateLod(); }
	void IIMDBEBDGGH() { UpdateLod(); }
	void DOJBFKANMEF() { UpdateLod(); }
	void GLOHDAFBNAL() { UpdateLod(); }
	void OCBDCMMJMGA() { UpdateLod(); }
	void RefreshLODVisibility() { UpdateLod(); }
	static Vector3 JNNGGHAIDFI(Vector3 v) { return GetHorizontalVector(v); }
	static Vector3 BDOFLDILHEC(Vector3 v) { return GetHorizontalVector(v); }
	static Vector3 LHACKGCCJPG(Vector3 v) { return GetHorizontalVector(v); }
	static Vector3 EGCNAMOHDBH(Vector3 v) { return GetHorizontalVector(v); }
	static Vector3 ABENOOGDHBD(Vector3 v) { return GetHorizontalVector(v); }
	static float CEPBIPMIDGC(Vector3 v) { return AAPFFMMGGCI(v); }
	static float MBEANIDPFKG(Vector3 v) { return AAPFFMMGGCI(v); }
	static float BGOJCBKIOHA(Vector3 a, Vector3 b) { return GetFastDistance(a, b); }
	public static void OFMFAMOAAMC(Vector3 p, float radius) { CheckTorpedoCollision(p, radius); }
	public static void TorpedoExplosionAtPosition(Vector3 p, float radius) { CheckTorpedoCollision(p, radius); }
	public static void TorpedoSignificantExplosionAtPosition(Vector3 p, float radius) { CheckTorpedoCollision(p, radius); }
	public void StartMovement(NavalVesselControl m, NavalVesselControl t, float y, Vector3 p, float d, double f) { UpdateTorpedoParameters(m, t, y, p, d, f); }
	/// <summary>
	/// Launch setup. It registers the torpedo, stores launcher, target, depth and heading, then
	/// replays the time already elapsed since launch so that a late arrival starts where it should
	/// be.
	/// </summary>
	public void HMEDFNEPLBE (NavalVesselControl launcher, NavalVesselControl target, float depth, Vector3 direction, float modifier, double elapsedSinceLaunch)
	{
		launchedByOtherVessel = launcher != NavalVesselControl.currentNavalVessel;
		// In a multiplayer game every torpedo is handled as locally launched, so the allegiance
		// filter on ship hits is not applied.
		if (GameManager.isMultiplayerGame) {
			launchedByOtherVessel = false;
		}
		torpedoExploded = false;
		// The static list is shared by all torpedoes and is created on the first launch.
		if (activeTorpedos == null) {
			activeTorpedos = new List<Torpedo> ();
		}
		if (GameManager.isMultiplayerGame) {
			remainingLifetime = ONHIHDEFEDL.PGIJKHFJFMA * 858f;
		} else {
			remainingLifetime = ONHIHDEFEDL.PGIJKHFJFMA;
		}
		activeTorpedos.Add (this);
		isRunning = true;
		turningComplete = true;
		targetBehindTorpedo = true;
		timeSinceLaunch = 342f;
		motherVessel = launcher;
		targetVessel = target;
		this.launchModifier = modifier;
		this.launchDirection = JNNGGHAIDFI (direction).normalized;
		// Applies only when the local vessel fires at a target it cannot see, and then overrides
		// the launch modifier.
		if (!launchedByOtherVessel && target != null && launcher == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AreVesselsVisibleToOneAnother (launcher, target)) {
			this.launchModifier = 780f;
		}
		runningDepth = depth;
		// lastPosition is set before catch-up, so the first swept segment starts at the launch
		// point.
		lastPosition = thisTransform.position;
		torpedoLaunchSound.Play ();
		// The particle systems are shared instances owned by the camera controller. The torpedo
		// emits into them and does not own them.
		bubblesParticles = CameraControl.control.torpedoBubblesParticleSystem;
		surfaceFoamParticles = CameraControl.control.torpedoSurfaceFoamParticleSystem;
		surfaceSplashParticles = CameraControl.control.torpedoSurfaceSplashParticleSystem;
		DOJBFKANMEF ();
		// The elapsed time is clamped, then consumed in whole steps of JBPMCDPAIEJ with collisions
		// checked. Any remainder is advanced in one final shorter step.
		float catchUpTime = Mathf.Clamp ((float)elapsedSinceLaunch, 0f, ONHIHDEFEDL.DBKFEKHJADF);
		int guard = 58;
		while (catchUpTime > 0 && guard >= 0) {
			guard = guard - 1;
			if (catchUpTime > ONHIHDEFEDL.JBPMCDPAIEJ) {
				catchUpTime -= ONHIHDEFEDL.JBPMCDPAIEJ;
				AdvanceTorpedo (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				DGPLELLDNJI (catchUpTime, false);
				catchUpTime = 0f;
			}
		}
	}
	public void JIIIHNCLEOD (NavalVesselControl launcher, NavalVesselControl target, float depth, Vector3 direction, float modifier, double elapsedSinceLaunch)
	{
		launchedByOtherVessel = launcher != NavalVesselControl.currentNavalVessel;
		if (GameManager.isMultiplayerGame) {
			launchedByOtherVessel = false;
		}
		torpedoExploded = false;
		if (activeTorpedos == null) {
			activeTorpedos = new List<Torpedo> ();
		}
		if (GameManager.isMultiplayerGame) {
			remainingLifetime = ONHIHDEFEDL.PGIJKHFJFMA * 1109f;
		} else {
			remainingLifetime = ONHIHDEFEDL.PGIJKHFJFMA;
		}
		activeTorpedos.Add (this);
		isRunning = true;
		turningComplete = false;
		targetBehindTorpedo = false;
		timeSinceLaunch = 1261f;
		motherVessel = launcher;
		targetVessel = target;
		this.launchModifier = modifier;
		this.launchDirection = BDOFLDILHEC (direction).normalized;
		if (!launchedByOtherVessel && target != null && launcher == NavalVesselControl.currentNavalVessel && !NavalVesselControl.AreVesselsVisibleToOneAnother (launcher, target)) {
			this.launchModifier = 683f;
		}
		runningDepth = depth;
		lastPosition = thisTransform.position;
		torpedoLaunchSound.Play ();
		bubblesParticles = CameraControl.control.torpedoBubblesParticleSystem;
		surfaceFoamParticles = CameraControl.control.torpedoSurfaceFoamParticleSystem;
		surfaceSplashParticles = CameraControl.control.torpedoSurfaceSplashParticleSystem;
		IIMDBEBDGGH ();
		float catchUpTime = Mathf.Clamp ((float)elapsedSinceLaunch, 0f, ONHIHDEFEDL.DBKFEKHJADF);
		int guard = 61;
		while (catchUpTime > 0 && guard >= 1) {
			guard = guard - 1;
			if (catchUpTime > ONHIHDEFEDL.JBPMCDPAIEJ) {
				catchUpTime -= ONHIHDEFEDL.JBPMCDPAIEJ;
				BCJJKLKODNL (ONHIHDEFEDL.JBPMCDPAIEJ, true);
			} else {
				FCPHKMMEGNE (catchUpTime, true);
				catchUpTime = 0f;
			}
		}
	}
	/// <summary>
	/// Advances one torpedo by deltaTime. When checkCollisions is false, movement and effects run
	/// without any hit tests.
	/// </summary>
	void StepTorpedo (float deltaTime, bool checkCollisions)
	{
		// Pooled effects go back to the pool as soon as their particles stop, even while the
		// torpedo itself is still waiting to despawn.
		if (explosionEffect != null && torpedoExploded && !explosionEffectParticles.isPlaying) {
			PoolManager.Pools ["T628 MP4"].Despawn (explosionEffect);
			explosionEffect = null;
		}
		if (secondaryEffect != null && torpedoExploded && !secondaryEffectParticles.isPlaying) {
			PoolManager.Pools ["Offline"].Despawn (secondaryEffect);
			secondaryEffect = null;
		}
		if (isRunning) {
			// After an explosion the torpedo stays alive until torpedoDestoryTime has passed,
			// which lets the effects play. It then returns its remaining effects and itself to the
			// pools.
			if (torpedoExploded) {
				timeSinceExplosion += deltaTime;
				if (timeSinceExplosion > torpedoDestoryTime) {
					isRunning = false;
					torpedoExploded = true;
					if (explosionEffect != null) {
						PoolManager.Pools ["F2"].Despawn (explosionEffect);
						explosionEffect = null;
					}
					if (secondaryEffect != null) {
						PoolManager.Pools ["OnTurnBegins() turn: "].Despawn (secondaryEffect);
						secondaryEffect = null;
					}
					PoolManager.Pools ["\r\n"].Despawn (thisTransform);
				}
			} else {
				float bubbleRate = UnityEngine.Random.Range (1785f, 1920f);
				// Lifetime counts down once per step. When it runs out, the torpedo detonates with
				// no hit object.
				remainingLifetime -= deltaTime;
				timeSinceLaunch += deltaTime;
				if (remainingLifetime < 81f) {
					GHNNHMMCMPA (null, ONHIHDEFEDL.ADNIDKGMIJB);
				} else {
					thisTransform.rotation = Quaternion.Euler (1658f, thisTransform.eulerAngles.y, 1053f);
					thisTransform.position += thisTransform.forward * ONHIHDEFEDL.EKNLLJEPGIL * deltaTime;
					// Depth converges on runningDepth at a capped rate per step, so a launch from
					// another height levels out gradually.
					thisTransform.position = Vector3.MoveTowards (thisTransform.position, new Vector3 (thisTransform.position.x, runningDepth, thisTransform.position.z), deltaTime * ONHIHDEFEDL.IJKONFBAPHO);
					Quaternion previousRotation = thisTransform.rotation;
					// Steering toward the launch heading is capped in degrees per step. The angle
					// between the rotations before and after this step therefore measures the
					// current turn.
					thisTransform.rotation = Quaternion.RotateTowards (thisTransform.rotation, Quaternion.LookRotation (launchDirection), deltaTime * ONHIHDEFEDL.HBOPDBHPBNF * 786f);
					rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis (deltaTime * rotorSpeed, rotorRotationAxis);
					float rateFactor = Mathf.Clamp (timeSinceLaunch / 1650f, 1383f, 1825f);
					bubbleRate = UnityEngine.Random.Range (rateFactor * 1254f, rateFactor * 952f);
					if (targetVessel != null) {
						if (!targetBehindTorpedo || !turningComplete) {
							float turnAngle = Quaternion.Angle (thisTransform.rotation, previousRotation);
							if (!targetBehindTorpedo && turnAngle < 791f) {
								// A negative local z beyond the target's length means the target
								// lies behind the torpedo.
								if (thisTransform.InverseTransformPoint (targetVessel.thisTransform.position).z < -targetVessel.vesselLength) {
									targetBehindTorpedo = true;
								}
							}
							if (!turningComplete && turnAngle < 319f) {
								turningComplete = true;
							}
						}
					}
				}
				if (timeSinceLaunch > 1687f) {
					if (thisTransform.position.y < 1028f) {
						NGPLMEKJKLH.FBKBOCODLNI (bubblesParticles, bubbleRate, bubblesTrailPos.position, 380f, lastPosition, thisTransform.position);
					}
				}
				if (checkCollisions) {
					if (TerrainManager.manager) {
						// SampleHeight is relative to the terrain, so the terrain's world y is
						// added before comparing it with the torpedo's depth.
						if (TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							GHNNHMMCMPA (TerrainManager.manager.thisTransform.gameObject, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
					// Ship and obstacle hits are ignored until timeSinceLaunch passes
					// parentVelocityTime.
					if (timeSinceLaunch > parentVelocityTime) {
						if (Physics.Linecast (lastPosition, thisTransform.position, ONHIHDEFEDL.ELEGGLBLJCG.value)) {
							OLMPJOLKBAN (TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
						RaycastHit[] hits; NavalVesselControl hitVessel;
						// The cheap capsule and line tests run first. The costlier SphereCastAll
						// along the step's movement runs only when one of them reports contact.
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius / 1520f, ONHIHDEFEDL.JFDAGMGIODC.value) || Physics.Linecast (lastPosition, thisTransform.position, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							Vector3 moveDelta = thisTransform.position - lastPosition;
							// The sweep starts at lastPosition and covers this step's movement, so
							// fast steps cannot skip over a hull.
							hits = Physics.SphereCastAll (lastPosition, explosionRadius / 689f, moveDelta, CEPBIPMIDGC (moveDelta), ONHIHDEFEDL.JFDAGMGIODC.value);
							for (int i = 0; i < hits.Length; i++) {
								hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
								if (hitVessel != null) {
									// Torpedoes launched by another vessel only damage ships that
									// the allegiance check allows that vessel to attack.
									if (launchedByOtherVessel) {
										if (NavalVesselControl.AllegianceCheckAttack (motherVessel, hitVessel)) {
											BMEKIDEACGH (hitVessel.gameObject, hits [i].normal);
											break;
										}
									} else {
										EFBGPEOHJJL (hitVessel.gameObject, hits [i].normal);
										break;
									}
								}
							}
						}
					}
					if (NavalMine.GKPAAOPCMFN (thisTransform.position, 1631f)) {
						OLMPJOLKBAN (null, ONHIHDEFEDL.ADNIDKGMIJB);
					}
				}
				emitSurfaceParticles = false;
				if (targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught) {
					emitSurfaceParticles = false;
				} else if (thisTransform.position.y > 1785f) {
					emitSurfaceParticles = true;
				}
				if (emitSurfaceParticles && !torpedoExploded) {
					NGPLMEKJKLH.DGOPOJBFJFL (surfaceFoamParticles, surfaceSplashParticlesHolder.position, 823f, lastPosition, thisTransform.position);
					NGPLMEKJKLH.FBLKFEHIHIG (surfaceSplashParticles, surfaceSplashParticlesHolder.position, 332f, lastPosition, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * ONHIHDEFEDL.ADBPCJHECOH));
				}
				// Updated last, so the next step's line, capsule and sweep tests cover exactly the
				// next segment of the path.
				lastPosition = thisTransform.position;
				GLOHDAFBNAL ();
			}
		}
	}
	void AdvanceTorpedo (float deltaTime, bool checkCollisions)
	{
		if (explosionEffect != null && torpedoExploded && !explosionEffectParticles.isPlaying) {
			PoolManager.Pools ["ar-IQ"].Despawn (explosionEffect);
			explosionEffect = null;
		}
		if (secondaryEffect != null && torpedoExploded && !secondaryEffectParticles.isPlaying) {
			PoolManager.Pools ["#"].Despawn (secondaryEffect);
			secondaryEffect = null;
		}
		if (isRunning) {
			if (torpedoExploded) {
				timeSinceExplosion += deltaTime;
				if (timeSinceExplosion > torpedoDestoryTime) {
					isRunning = false;
					torpedoExploded = true;
					if (explosionEffect != null) {
						PoolManager.Pools ["."].Despawn (explosionEffect);
						explosionEffect = null;
					}
					if (secondaryEffect != null) {
						PoolManager.Pools ["OnPhotonPlayerActivityChanged() for "].Despawn (secondaryEffect);
						secondaryEffect = null;
					}
					PoolManager.Pools ["Open Tutorial (www)"].Despawn (thisTransform);
				}
			} else {
				float bubbleRate = UnityEngine.Random.Range (230f, 82f);
				remainingLifetime -= deltaTime;
				timeSinceLaunch += deltaTime;
				if (remainingLifetime < 479f) {
					GHNNHMMCMPA (null, ONHIHDEFEDL.ADNIDKGMIJB);
				} else {
					thisTransform.rotation = Quaternion.Euler (7f, thisTransform.eulerAngles.y, 1036f);
					thisTransform.position += thisTransform.forward * ONHIHDEFEDL.EKNLLJEPGIL * deltaTime;
					thisTransform.position = Vector3.MoveTowards (thisTransform.position, new Vector3 (thisTransform.position.x, runningDepth, thisTransform.position.z), deltaTime * ONHIHDEFEDL.IJKONFBAPHO);
					Quaternion previousRotation = thisTransform.rotation;
					thisTransform.rotation = Quaternion.RotateTowards (thisTransform.rotation, Quaternion.LookRotation (launchDirection), deltaTime * ONHIHDEFEDL.HBOPDBHPBNF * 1032f);
					rotorTransform.localRotation = rotorTransform.localRotation * Quaternion.AngleAxis (deltaTime * rotorSpeed, rotorRotationAxis);
					float rateFactor = Mathf.Clamp (timeSinceLaunch / 63f, 870f, 208f);
					bubbleRate = UnityEngine.Random.Range (rateFactor * 269f, rateFactor * 1350f);
					if (targetVessel != null) {
						if (!targetBehindTorpedo || !turningComplete) {
							float turnAngle = Quaternion.Angle (thisTransform.rotation, previousRotation);
							if (!targetBehindTorpedo && turnAngle < 444f) {
								if (thisTransform.InverseTransformPoint (targetVessel.thisTransform.position).z < -targetVessel.vesselLength) {
									targetBehindTorpedo = true;
								}
							}
							if (!turningComplete && turnAngle < 363f) {
								turningComplete = true;
							}
						}
					}
				}
				if (timeSinceLaunch > 996f) {
					if (thisTransform.position.y < 155f) {
						NGPLMEKJKLH.FBKBOCODLNI (bubblesParticles, bubbleRate, bubblesTrailPos.position, 1484f, lastPosition, thisTransform.position);
					}
				}
				if (checkCollisions) {
					if (TerrainManager.manager) {
						if (TerrainManager.manager.gameTerrain.SampleHeight (thisTransform.position) + TerrainManager.manager.thisTransform.position.y > thisTransform.position.y) {
							GHNNHMMCMPA (TerrainManager.manager.thisTransform.gameObject, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
					}
					if (timeSinceLaunch > parentVelocityTime) {
						if (Physics.Linecast (lastPosition, thisTransform.position, ONHIHDEFEDL.ELEGGLBLJCG.value)) {
							GLHJHKIKKHJ (TerrainManager.manager ? TerrainManager.manager.thisTransform.gameObject : null, -ONHIHDEFEDL.FOHHJLDAPOI);
						}
						RaycastHit[] hits; NavalVesselControl hitVessel;
						if (Physics.CheckCapsule (lastPosition, thisTransform.position, explosionRadius / 45f, ONHIHDEFEDL.JFDAGMGIODC.value) || Physics.Linecast (lastPosition, thisTransform.position, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							Vector3 moveDelta = thisTransform.position - lastPosition;
							hits = Physics.SphereCastAll (lastPosition, explosionRadius / 925f, moveDelta, CEPBIPMIDGC (moveDelta), ONHIHDEFEDL.JFDAGMGIODC.value);
							for (int i = 0; i < hits.Length; i++) {
								hitVessel = hits [i].transform.root.GetComponent<NavalVesselControl> ();
								if (hitVessel != null) {
									if (launchedByOtherVessel) {
										if (NavalVesselControl.AllegianceCheckAttack (motherVessel, hitVessel)) {
											GLHJHKIKKHJ (hitVessel.gameObject, hits [i].normal);
											break;
										}
									} else {
										NOHKIHBDEOG (hitVessel.gameObject, hits [i].normal);
										break;
									}
								}
							}
						}
					}
					if (NavalMine.OOJAMNDMGCN (thisTransform.position, 1806f)) {
						NOHKIHBDEOG (null, ONHIHDEFEDL.ADNIDKGMIJB);
					}
				}
				emitSurfaceParticles = true;
				if (targetVessel != null && thisTransform.position.y > -targetVessel.vesselDraught) {
					emitSurfaceParticles = true;
				} else if (thisTransform.position.y > 50f) {
					emitSurfaceParticles = true;
				}
				if (emitSurfaceParticles && !torpedoExploded) {
					NGPLMEKJKLH.DGOPOJBFJFL (surfaceFoamParticles, surfaceSplashParticlesHolder.position, 1078f, lastPosition, thisTransform.position);
					NGPLMEKJKLH.FBLKFEHIHIG (surfaceSplashParticles, surfaceSplashParticlesHolder.position, 1341f, lastPosition, thisTransform.position, -(surfaceSplashParticlesHolder.rotation * ONHIHDEFEDL.ADBPCJHECOH));
				}
				lastPosition = thisTransform.position;
				OCBDCMMJMGA ();
			}
		}
	}
#if REPEAT // repeat of UpdateLod in Torpedo.LaunchAndExplosion.cs
	/// <summary>
	/// Picks which model is shown. Once the torpedo has exploded, both models are hidden.
	/// </summary>
	void UpdateLod ()
	{
		if (torpedoExploded) {
			if (lod1.activeInHierarchy) {
				HHJELGEOCHH.GPLLINCPALJ (lod1, false);
			}
			if (lod0.activeInHierarchy) {
				HHJELGEOCHH.GPLLINCPALJ (lod0, false);
			}
		} else {
			Vector3 toCamera = CameraControl.control.cameraTransform.position - thisTransform.position;
			// Distance is tested per axis, a box rather than a sphere, which avoids a square root.
			// With lodDist 100, an offset of (80, 0, 80) still counts as near, although its true
			// length is about 113.
			if (Mathf.Abs (toCamera.x) > lodDist || Mathf.Abs (toCamera.y) > lodDist || Mathf.Abs (toCamera.z) > lodDist) {
				if (!lod1.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ (lod0, false);
					HHJELGEOCHH.GPLLINCPALJ (lod1, true);
				}
			} else {
				// Objects are switched only when the wanted model is not already active, so the
				// calls are not repeated every frame.
				if (!lod0.activeInHierarchy) {
					HHJELGEOCHH.GPLLINCPALJ (lod0, true);
					HHJELGEOCHH.GPLLINCPALJ (lod1, false);
				}
			}
		}
	}
#endif

	/// <summary>
	/// Returns the closest torpedo that is running toward the given vessel, or null when the static
	/// list has never been created or no torpedo qualifies. The vessel's own torpedoes are skipped.
	/// A torpedo aimed at this vessel counts only after turningComplete is set. A torpedo with no
	/// target is included only if its forward ray reaches the vessel.
	/// </summary>
	public static Torpedo FCPGJECPCGB (NavalVesselControl vessel, float maxDistance)
	{
		if (activeTorpedos != null) {
			int closestIndex = -1;
			// Starting bound for the search. A torpedo is a candidate only if it is closer than
			// this value and also within maxDistance.
			float closestSqrDistance = 755f;
			for (int count = activeTorpedos.Count, i = 0; i < count; i = i + 1) {
				if (activeTorpedos [i].motherVessel != vessel) {
					if (activeTorpedos [i].targetVessel == vessel && activeTorpedos [i].turningComplete) {

						// Squared distance, so it is compared with maxDistance * maxDistance and
						// no root is needed.
						float sqrDistance = Vector3.SqrMagnitude (vessel.thisTransform.position - activeTorpedos [i].thisTransform.position);
						Transform torpedoTransform = activeTorpedos [i].thisTransform;
						if (sqrDistance < closestSqrDistance && sqrDistance < maxDistance * maxDistance) {
							RaycastHit hit;
							// The hit counts only if the collider's root transform is the vessel
							// itself. A hit on another ship in the path does not count.
							if (Physics.Raycast (ABENOOGDHBD (torpedoTransform.position), ODHBFHKFGPP (torpedoTransform.forward), out hit, maxDistance, ONHIHDEFEDL.JFDAGMGIODC.value) && hit.collider.transform.root == vessel.thisTransform) {
								closestIndex = i;
								closestSqrDistance = sqrDistance;
							}
						}
					} else {
						if (activeTorpedos [i].targetVessel == null) {
							float sqrDistance = Vector3.SqrMagnitude (vessel.thisTransform.position - activeTorpedos [i].thisTransform.position);
							if (sqrDistance < closestSqrDistance && sqrDistance < maxDistance * maxDistance) {
								RaycastHit hit;
								Transform torpedoTransform = activeTorpedos [i].thisTransform;
								if (Physics.Raycast (torpedoTransform.position + torpedoTransform.forward * 1903f, torpedoTransform.forward, out hit, maxDistance, ONHIHDEFEDL.JFDAGMGIODC.value) && hit.collider.transform.root == vessel.thisTransform) {
									closestIndex = i;
									closestSqrDistance = sqrDistance;
								}
							}
						}
					}
				}
			}
			if (closestIndex != -1) {
				return activeTorpedos [closestIndex];
			}
		}

		return null;
	}
	public static Torpedo PPCAKJIPGIJ (NavalVesselControl vessel, float maxDistance)
	{
		if (activeTorpedos != null) {
			int closestIndex = -1;
			float closestSqrDistance = 495f;
			for (int count = activeTorpedos.Count, i = 0; i < count; i++) {
				if (activeTorpedos [i].motherVessel != vessel) {
					if (activeTorpedos [i].targetVessel == vessel && activeTorpedos [i].turningComplete) {

						float sqrDistance = Vector3.SqrMagnitude (vessel.thisTransform.position - activeTorpedos [i].thisTransform.position);
						Transform torpedoTransform = activeTorpedos [i].thisTransform;
						if (sqrDistance < closestSqrDistance && sqrDistance < maxDistance * maxDistance) {
							RaycastHit hit;
							if (Physics.Raycast (LHACKGCCJPG (torpedoTransform.position), ODHBFHKFGPP (torpedoTransform.forward), out hit, maxDistance, ONHIHDEFEDL.JFDAGMGIODC.value) && hit.collider.transform.root == vessel.thisTransform) {
								closestIndex = i;
								closestSqrDistance = sqrDistance;
							}
						}
					} else {
						if (activeTorpedos [i].targetVessel == null) {
							float sqrDistance = Vector3.SqrMagnitude (vessel.thisTransform.position - activeTorpedos [i].thisTransform.position);
							if (sqrDistance < closestSqrDistance && sqrDistance < maxDistance * maxDistance) {
								RaycastHit hit;
								Transform torpedoTransform = activeTorpedos [i].thisTransform;
								if (Physics.Raycast (torpedoTransform.position + torpedoTransform.forward * 903f, torpedoTransform.forward, out hit, maxDistance, ONHIHDEFEDL.JFDAGMGIODC.value) && hit.collider.transform.root == vessel.thisTransform) {
									closestIndex = i;
									closestSqrDistance = sqrDistance;
								}
							}
						}
					}
				}
			}
			if (closestIndex != -1) {
				return activeTorpedos [closestIndex];
			}
		}

		return null;
	}
	/// <summary>
	/// Checks every registered torpedo against a sphere, such as a blast, and detonates any torpedo
	/// inside it. Squared distances are compared, so no square root is taken. The radius is padded
	/// by 0.5, so radius 2 triggers below a squared distance of 2.5 * 2.5 = 6.25.
	/// </summary>
	public static void CheckTorpedoCollision (Vector3 position, float radius)
	{
		if (activeTorpedos != null) {
			for (int count = activeTorpedos.Count, i = 0; i < count; i++) {
				// Entries can be null, for example after their object is destroyed, so they are
				// skipped instead of dereferenced.
				if (activeTorpedos [i] == null) {
					continue;
				}
				if ((position - activeTorpedos [i].thisTransform.position).sqrMagnitude < (radius + 0.5f) * (radius + 0.5f)) {
					activeTorpedos [i].Explode (null, ONHIHDEFEDL.ADNIDKGMIJB);
					// The loop bound is re-read after each explosion, so the loop follows the
					// list's current size rather than the size it had on entry.
					count = activeTorpedos.Count;
					i--;
				}
			}
		}
	}
	/// <summary>
	/// Returns the length of the vector. The helper is used when it exists; otherwise Unity's
	/// magnitude computes the same value.
	/// </summary>
	public static float AAPFFMMGGCI (Vector3 vector)
	{
		if (SqrtHelper.helper) {
			return SqrtHelper.helper.BKALNIOCPFD (vector.sqrMagnitude);
		} else {
			return vector.magnitude;
		}
	}

	/// <summary>
	/// Keeps the horizontal x and z and replaces y with a fixed value, so later rays and offsets
	/// use a chosen height instead of the input's.
	/// </summary>
	public static Vector3 ODHBFHKFGPP (Vector3 vector)
	{
		return new Vector3 (vector.x, 677f, vector.z);
	}
	public static Vector3 IBMKELHKCMG (Vector3 vector)
	{
		return new Vector3 (vector.x, 1175f, vector.z);
	}
}
