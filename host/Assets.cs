// The assets the game loads from Resources: prefabs built in code, registered under the paths the code uses.
using System;
using System.IO;
using UnityEngine;

public static class Assets
{
	public const int VesselLayer = 8, TerrainLayer = 9;

	// The escorted liner of convoy-escort levels and story level 12: it has no data row, so its values are the prefab's own.
	static readonly VesselParameters britannic = new VesselParameters { vesselClass = VesselClass.BritannicClass, name = "Britannic", health = 300f, speed = 12f };

	public static void Register()
	{
		// I2 Localization's language source, which ships with the game's code (src/Resources/I2Languages.csv).
		EngineHost.RegisterResource("I2Languages", new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv"))));
		// A boot starts from no objects: the weapons' prefabs are built anew for this one.
		torpedo = depthCharge = deckGunShell = null;
		foreach (VesselParameters v in Data.Vessels()) RegisterVessel(v);
		RegisterVessel(britannic);
		EngineHost.RegisterResource(UnderWaterPlants, EngineHost.CreateAsset("UnderWaterPlants", null));
	}

	// The under-water plants TerrainManager loads by the path its inspector names.
	public const string UnderWaterPlants = "Environment/UnderWaterPlants";

	// Single player loads Ships/Ship_<Class> or Submarines/Submarine_<Class>; multiplayer instantiates MP_Ship_<Class> or MP_Submarine_<Class> through Photon.
	static void RegisterVessel(VesselParameters v)
	{
		bool submarine = IsSubmarine(v.vesselClass);
		string kind = submarine ? "Submarine" : "Ship";
		EngineHost.RegisterResource((submarine ? "Submarines/" : "Ships/") + kind + "_" + v.vesselClass, Vessel(v, false));
		EngineHost.RegisterResource("MP_" + kind + "_" + v.vesselClass, Vessel(v, true));
	}

	public static bool IsSubmarine(VesselClass c) { return c.CompareTo(VesselClass.TenchClass) >= 0 && c.CompareTo(VesselClass.VictorIIaClass) <= 0; }

	// A vessel: the root on the vessel layer with its Rigidbody, hull collider and NavalVesselControl, the child points its fields name, and the
	// values its physics, weapons and AI read. Sizes are in metres, speeds in knots, displacement in tons.
	public static GameObject Vessel(VesselParameters v, bool multiplayer)
	{
		bool submarine = IsSubmarine(v.vesselClass);
		return EngineHost.CreateAsset((submarine ? "Submarine_" : "Ship_") + v.vesselClass, go =>
		{
			go.layer = VesselLayer;
			Transform t = go.transform;
			float length = submarine ? 70f : 90f, width = 9f, height = submarine ? 8f : 12f, draught = submarine ? 4f : 4f;
			Rigidbody body = go.AddComponent<Rigidbody>();
			body.useGravity = false;
			body.angularDrag = 1f;
			BoxCollider hull = go.AddComponent<BoxCollider>();
			hull.size = new Vector3(width, height, length);
			NavalVesselControl n = go.AddComponent<NavalVesselControl>();
			if (multiplayer)
			{
				PhotonView view = go.AddComponent<PhotonView>();
				n.mpNavalVesselControl = go.AddComponent<MPNavalVesselControl>();
				// The view sends and receives the vessel's multiplayer state.
				view.ObservedComponents.Add(n.mpNavalVesselControl);
			}
			n.thisTransform = t;
			n.thisRigidbody = body;
			n.mainMeshCollider = hull;
			// The hull's colliders, all switched off when she breaks apart.
			n.masterCollidersHolder = go;
			n.vesselSubColliders = new Collider[] { hull };
			n.vesselClass = v.vesselClass;
			n.vesselType = submarine ? VesselType.Submarine : VesselType.Ship;
			n.vesselName = v.name;
			n.health = v.health;
			n.offensiveMultiplier = 1f;
			n.defensiveMultiplier = 1f;
			n.maxSpeedSurfaced = v.speed;
			n.maxSpeedSubmerged = submarine ? v.speed * 0.8f : v.speed;
			n.vesselLength = length; n.vesselWidth = width; n.vesselHeight = height; n.vesselDraught = draught;
			// Afloat at the surface: the buoyancy at surfacedDepth carries the mass, more of the hull under water carries more.
			// A submarine's flooded tanks make her as heavy as the water her hull displaces submerged: she settles at submergedDepth and
			// below it her planes hold the depth; blown, she rises to the surface.
			n.displacementSurfaced = 1000f;
			n.displacementSubmerged = submarine ? 1100f : 2000f;
			n.displacementFlooded = submarine ? 1100f : 0f;
			n.surfacedDepth = 0f;
			n.submergedDepth = submarine ? -15f : -height;
			n.floodedDepth = -3f * height;
			n.maxSubmarineDepth = submarine ? -200f : 0f;
			n.ballastTanksVolume = submarine ? 100f : 0f;
			n.ballastTankSpeed = 20f;
			n.bouyantInput = 1f; // surfaced: the ballast tanks start empty
			n.maxVerticalSpeed = 2f;
			float mass = n.displacementSurfaced * GameData.kgPerTon;
			n.maxEngineThrust = mass * 0.6f;
			n.maxYawTorque = mass * 800f;
			n.maxPitchTorque = mass * 400f;
			n.maxYawAngularVelocity = 0.15f;
			n.maxRollAngularVelocity = 0.1f;
			n.maxPitchAngle = 15f;
			// The water's drag across the hull (and up and down it) is far stronger than along it: the course follows the heading.
			n.dragCoefficient = 20000f;
			n.dragCurve = AnimationCurve.Linear(0f, 1f, 1f, 10f);
			n.visibilityDepthCurve = AnimationCurve.Linear(0f, 1f, 1f, 0f);
			n.silentRunningEngineLimit = 0.5f;
			// Weapons: reloads in seconds, the gun's reach and turn rate.
			n.torpedoFireInterval = 4f;
			n.depthChargeFireInterval = 3f;
			n.deckGunFireInterval = 2f;
			n.deckGunLaunchImpulse = 100f;
			n.deckGunRotationSpeed = 90f;
			n.maxDeckGunHitDistance = 1000f;
			n.torpedoAvoidanceMinDistance = 50f; n.torpedoAvoidanceMaxDistance = 300f;
			n.targetVesselAvoidanceMinDistance = 60f; n.targetVesselAvoidanceMaxDistance = 200f;
			n.sonarPingGameEffectTime = 5f;
			// Lookouts see a hull 600 m off and sonar hears one at 400 m: an enemy fleet across the sea keeps to its patrol until it closes.
			n.surfaceDetectionRange = 600f;
			n.sonarDetectionRange = 400f;
			n.terrainCollisionDamageMultiplier = 1f;
			n.vesselCollisionDamageMultilier = 1f;
			n.particleCollisionLayer = 1 << TerrainLayer;
			// Wake and bubble effects: emission spacing along and across the hull, particles per metre moved.
			n.distanceBetweenZParticles = 5f; n.distanceBetweenXParticles = 2f;
			n.underWaterParticleFactor = 0.05f; n.postCrashParticleFactor = 0.05f; n.propellerRadius = 1f;
			// The hull's exposure: cross-sections along its length, each the outline of the hull's box from keel to deck.
			n.exposureData = new ExpsoureData { exposureSlices = new System.Collections.Generic.List<ExposureSliceData>() };
			for (int i = 0; i < 5; i++)
			{
				float z = (i / 4f - 0.5f) * length * 0.9f;
				n.exposureData.exposureSlices.Add(new ExposureSliceData { exposureSliceVertices = new System.Collections.Generic.List<Vector3> {
					new Vector3(-width * 0.5f, -draught, z), new Vector3(width * 0.5f, -draught, z), new Vector3(width * 0.5f, height - draught, z), new Vector3(-width * 0.5f, height - draught, z) } });
			}
			n.exposureResolution = 1f;
			// The editor's tool that measures the hull's exposure and inertia, kept on the prefab as in the project.
			NavalVesselExposure exposure = go.AddComponent<NavalVesselExposure>();
			exposure.navalVessel = n;
			exposure.navalVesselLayer = 1 << VesselLayer;
			// Moving parts turn about their axes; torpedo doors swing open.
			n.propRotAxis = Vector3.forward; n.propAcceleration = 1f; n.maxPropRotSpeed = 600f;
			n.rudderRotAxis = Vector3.up; n.rudderRotSpeed = 30f; n.maxRudderAngle = 30f;
			n.aftDivePlaneRotAxis = Vector3.right; n.aftDivePlaneRotSpeed = 20f; n.maxAftDivePlaneAngle = 20f;
			n.bowDivePlaneRotAxis = Vector3.right; n.bowDivePlaneRotSpeed = 20f; n.maxBowDivePlaneAngle = 20f;
			n.bowTorpedoDoorSwings = new float[] { 90f }; n.bowTorpedoDoorSwingAxii = new Vector3[] { Vector3.up }; n.bowTorpedoDoorSpeed = 90f;
			n.aftTorpedoDoorSwings = new float[] { 90f }; n.aftTorpedoDoorSwingAxii = new Vector3[] { Vector3.up }; n.aftTorpedoDoorSpeed = 90f;
			n.smokePointRadii = new float[] { 2f };
			// The scope's zoom levels: field of view, near and far clip.
			n.scopeZoomLevels = new Vector3[] { new Vector3(30f, 1f, 5000f), new Vector3(10f, 1f, 5000f) };
			n.sonarZoomLevel = 1f;
			// Three levels of detail, as the scope's choice by the hull's size on screen (CameraControl.GetVesselLODValueIfScoping) gives.
			n.lodGroupDistances = new float[] { 150f, 1000f, 100000f };
			n.lodGroups = new[] { Build.Child(t, "LOD0"), Build.Child(t, "LOD1"), Build.Child(t, "LOD2") };
			n.lodGroups[1].SetActive(false);
			n.lodGroups[2].SetActive(false);
			n.pitchPID = Build.Child<PID>(t, "pitchPID");
			n.pitchPID.outPutLimit = 1f;
			n.pitchInputPID = Build.Child<PID>(t, "pitchInputPID");
			n.pitchInputPID.outPutLimit = 1f;
			// The points the code places weapons and effects at: bow and stern along the hull (no depth charges off a submarine).
			n.bowTorpedoLaunchPoints = new[] { Point(t, "bowTorpedoLaunchPoint", 0f, -1f, length * 0.5f + 2f) };
			n.aftTorpedoLaunchPoints = new[] { Point(t, "aftTorpedoLaunchPoint", 0f, -1f, -length * 0.5f - 2f, 180f) };
			n.bowTorpedoDoors = new[] { Point(t, "bowTorpedoDoor", 0f, -1f, length * 0.5f) };
			n.aftTorpedoDoors = new[] { Point(t, "aftTorpedoDoor", 0f, -1f, -length * 0.5f) };
			n.depthChargeLaunchPoints = submarine ? new Transform[0] : new[] { Point(t, "depthChargeLaunchPoint", 0f, 1f, -length * 0.5f + 2f) };
			n.bowDeckGun = Point(t, "bowDeckGun", 0f, height * 0.5f, length * 0.3f);
			n.aftDeckGun = Point(t, "aftDeckGun", 0f, height * 0.5f, -length * 0.3f, 180f);
			// The guns' muzzles, where shells leave and the fire effect plays: above the deck, ahead of each gun.
			n.bowDeckGunParticles = Point(n.bowDeckGun, "bowDeckGunParticles", 0f, 1f, 4f);
			n.aftDeckGunParticles = Point(n.aftDeckGun, "aftDeckGunParticles", 0f, 1f, 4f);
			n.scopePoint = Point(t, "scopePoint", 0f, height * 0.5f + 2f, 5f);
			n.navalVesselExplosionPoints = new[] { Point(t, "explosionPointBow", 0f, 0f, length * 0.3f), Point(t, "explosionPointStern", 0f, 0f, -length * 0.3f) };
			n.elevatorCheckPoints = new[] { Point(t, "elevatorCheckPoint", 0f, height * 0.5f, length * 0.4f) };
			n.crashDetectionTransformsHolder = Point(t, "crashDetection", 0f, 0f, 0f);
			n.centerFwdCrashDetection = Point(n.crashDetectionTransformsHolder, "centerFwd", 0f, 0f, length * 0.5f);
			n.rightFwdCrashDetection = Point(n.crashDetectionTransformsHolder, "rightFwd", width * 0.5f, 0f, length * 0.4f);
			n.leftFwdCrashDetection = Point(n.crashDetectionTransformsHolder, "leftFwd", -width * 0.5f, 0f, length * 0.4f);
			n.rightCrashDetectionPoint = Point(n.crashDetectionTransformsHolder, "right", width * 0.5f, 0f, 0f);
			n.leftCrashDetectionPoint = Point(n.crashDetectionTransformsHolder, "left", -width * 0.5f, 0f, 0f);
			n.rearCrashDetectionPoint = Point(n.crashDetectionTransformsHolder, "rear", 0f, 0f, -length * 0.5f);
			// The hull breaks in two: each crash part has its transform, object and collider.
			n.crashGroupHolder = Build.Child(t, "crashGroupHolder");
			n.crashSeperationGOs = new GameObject[2];
			n.crashSeperationTransforms = new Transform[2];
			n.crashSeperationColliders = new BoxCollider[2];
			for (int i = 0; i < 2; i++)
			{
				GameObject part = Build.Child(n.crashGroupHolder.transform, "crashPart" + i);
				part.transform.localPosition = new Vector3(0f, 0f, (i == 0 ? 0.25f : -0.25f) * length);
				n.crashSeperationGOs[i] = part;
				n.crashSeperationTransforms[i] = part.transform;
				n.crashSeperationColliders[i] = part.AddComponent<BoxCollider>();
				n.crashSeperationColliders[i].size = new Vector3(width, height, length * 0.5f);
				n.crashSeperationColliders[i].enabled = false;
			}
			// The weapons and effects it spawns from the pools.
			n.torpedoPrefab = Torpedo;
			n.depthChargePrefab = DepthCharge;
			n.deckGunShellPrefab = DeckGunShell;
			n.deckGunTargetIndicatorPrefab = Effect("DeckGunTargetIndicator");
			n.aboveWaterExplosionPrefab = Effect("VesselExplosion");
			n.PostExplosionSurfacePrefab = Effect("PostExplosionSurface");
			n.underWaterExplosionPrefab = Effect("UnderWaterExplosion");
			n.underWaterExplosionOnSurfacePrefab = Effect("UnderWaterExplosionOnSurface");
			Build.Fill(n, 1, "patrolPath", "navalVesselBlip", "navalVesselButton", "navalVesselReticle", "navalVesselMPDistIndicator", "navalVesselData",
				"sonarAttackingVessel", "surfaceAttackingVessel", "creationPoint", "lastDamageTakenFrom", "mpNavalVesselControl");
			n.crashGroupHolder.SetActive(false);
			MissionScenes.Materials(go);
		});
	}

	static Transform Point(Transform parent, string name, float x, float y, float z, float yaw = 0f)
	{
		Transform p = Build.Child(parent, name).transform;
		p.localPosition = new Vector3(x, y, z);
		p.localRotation = Quaternion.Euler(0f, yaw, 0f);
		return p;
	}

	// The weapons' prefabs, built once and shared by every vessel.
	static GameObject torpedo, depthCharge, deckGunShell;
	public static GameObject Torpedo { get { return torpedo ?? (torpedo = Weapon<Torpedo>("Torpedo")); } }
	public static GameObject DepthCharge { get { return depthCharge ?? (depthCharge = Weapon<DepthCharge>("DepthCharge")); } }
	public static GameObject DeckGunShell { get { return deckGunShell ?? (deckGunShell = Weapon<DeckGunShell>("DeckGunShell")); } }

	static GameObject Weapon<T>(string name) where T : MonoBehaviour
	{
		return EngineHost.CreateAsset(name, go =>
		{
			// On the explosions' layer: a hull takes damage from a blast on it (NavalVesselControl.NavalVesselMajorCrash).
			go.layer = 10;
			T w = go.AddComponent<T>();
			Build.Set(w, "thisTransform", go.transform);
			foreach (string effect in new[] { "surfaceExplosionPrefab", "waterExplosionPrefab", "depthChargeExplosionPrefab", "splashEffectPrefab", "DeckGunFirePrefab", "waterSplashPrefab" })
				if (w.GetType().GetField(effect) != null && w.GetType().GetField(effect).FieldType == typeof(GameObject)) Build.Set(w, effect, Effect(name + "_" + effect));
			// Their timings and reach: a torpedo runs out and a charge sinks for 20 s, effects stay 3 s; a charge arms 5 m down.
			foreach (string life in new[] { "depthChargeLifeTime" }) if (w.GetType().GetField(life) != null) Build.Set(w, life, 20f);
			foreach (string gone in new[] { "torpedoDestoryTime", "depthChargeDestoryTime", "destroyTime" }) if (w.GetType().GetField(gone) != null) Build.Set(w, gone, 3f);
			foreach (string field in new[] { "maxDamage" }) if (w.GetType().GetField(field) != null) Build.Set(w, field, 60f);
			// A torpedo hits nothing for its first second, clear of its own hull.
			if (w.GetType().GetField("parentVelocityTime") != null) Build.Set(w, "parentVelocityTime", 1f);
			foreach (string field in new[] { "explosionRadius" }) if (w.GetType().GetField(field) != null) Build.Set(w, field, 20f);
			foreach (string field in new[] { "objectRadius" }) if (w.GetType().GetField(field) != null) Build.Set(w, field, 0f);
			foreach (string field in new[] { "lodDist" }) if (w.GetType().GetField(field) != null) Build.Set(w, field, 200f);
			if (w.GetType().GetField("minExplosionDepth") != null) Build.Set(w, "minExplosionDepth", -5f);
			Build.Fill(w, 1, "motherShip", "motherVessel", "targetVessel");
		});
	}

	// An effect: a particle system the code plays where it spawns it.
	public static GameObject Effect(string name)
	{
		return EngineHost.CreateAsset(name, go => go.AddComponent<ParticleSystem>());
	}
}
