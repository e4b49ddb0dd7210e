// The loading scene and the mission scenes: LoadingSceneScript, and each mission's GamePlayManager with its level content, HUD, camera and pools.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class MissionScenes
{
	// The loading scene's tips: terms of the shipped language source (the map's how-to lines).
	static readonly string[] tips = { "TUTORIAL/_MAP_TUT1", "TUTORIAL/_MAP_TUT2", "TUTORIAL/_MAP_TUT3", "TUTORIAL/_MAP_TUT4" };

	// The pools the game spawns from, by the plain names the code uses.
	public static readonly string[] Pools = { "TorpedoPool", "DepthChargePool", "DeckGunPool", "DeckGunTargetIndicatorEffect", "DeckGunFireEffect", "DeckGunSplashEffect",
		"AboveWaterExplosionEffect", "UnderWaterExplosionEffect", "UnderWaterExplosionOnSurfaceEffect", "VesselExplolsionEffect", "PostExplosionSurfaceEffect",
		"DepthChargeExplosionEffect", "DepthChargeSplashEffect", "SonarExplosionBlipPool", "TorpedoReticlePool" };

	// Where the fleets start: the player's in the south heading north, the enemy's in the north heading south, the sea 2 km across.
	public static readonly Vector3 PlayerStart = new Vector3(0f, 0f, -400f), EnemyStart = new Vector3(0f, 0f, 500f);
	public const float SeaBedDepth = -250f;

	// LoadingSceneScript saves the player data once the next scene has loaded, so its object outlives the switch; it destroys itself then.
	public static void Loading()
	{
		GameObject root = Build.Root("LoadingScene", Build.UILayer);
		UnityEngine.Object.DontDestroyOnLoad(root);
		Camera cam = Build.Child<Camera>(root.transform, "LoadingCamera");
		cam.orthographic = true;
		cam.cullingMask = 1 << Build.UILayer;
		LoadingSceneScript loading = root.AddComponent<LoadingSceneScript>();
		loading.cam = cam;
		loading.ThisGameObj = root;
		loading.tips = tips;
		Build.Fill(loading);
		Build.Wake();
	}

	// One builder for the ten mission scenes: the scene's name picks its location, whose levels (and story missions) its GamePlayManager offers.
	public static void Mission()
	{
		string scene = SceneManager.GetActiveScene().name;
		int location = Array.IndexOf(Scenes.Missions, scene);
		Camera uiCamera = Build.UICamera("UICamera");
		GameManager hud = Hud(uiCamera);
		CameraControl();
		Terrain(scene);
		foreach (string pool in Pools) Build.Root<PathologicalGames.SpawnPool>(pool).poolName = pool;
		GamePlay(location);
		Build.Wake();
	}

	#region HUD
	public static GameManager Hud(Camera uiCamera)
	{
		GameManager hud = Build.Root<GameManager>("HUD", Build.UILayer);
		Transform t = hud.transform;
		// The UI camera sees one unit per pixel: the HUD is laid out in screen pixels about the screen's centre.
		uiCamera.orthographicSize = Screen.height / 2f;
		hud.uiCamera = uiCamera;
		hud.uiLayer = 1 << Build.UILayer;
		hud.hudPanel = hud.gameObject.AddComponent<UIPanel>();
		Build.lengths["tutorialObjects"] = 17;
		// The story tutorials read the third of each group of vessel icons.
		Build.lengths["shipGroupedIcons"] = Build.lengths["submarineGroupedIcons"] = 3;
		// No collider that the camera ignores or the joystick disables: a placeholder one would stand in the controls' way.
		Build.lengths["cameraIgnoreColliders"] = Build.lengths["disableColliders"] = 0;
		// What the HUD spawns for each vessel and torpedo.
		hud.navalVesselReticlePrefab = Marker<NavalVesselReticle>("NavalVesselReticle", "linkedNavalVessel", "mpPlayerName");
		hud.navalVesselBlipPrefab = Marker<NavalVesselBlip>("NavalVesselBlip", "linkedNavalVessel");
		// A list entry is an NGUI button: its collider, and a tap selecting its vessel.
		hud.navalVesselButtonPrefab = EngineHost.CreateAsset("NavalVesselButton", go =>
		{
			NavalVesselButton entry = go.AddComponent<NavalVesselButton>();
			BoxCollider box = go.AddComponent<BoxCollider>();
			box.size = new Vector3(80f, 80f, 0f);
			entry.thisCollider = box;
			go.AddComponent<UIButton>().onClick.Add(new EventDelegate(entry, "SelectNavalVessel"));
			Build.Fill(entry, 1, "linkedNavalVessel");
		});
		// The vessel list down the screen's top left, its entries below the holder.
		hud.buttonHolder = Build.Child(t, "buttonHolder").transform;
		hud.buttonHolder.localPosition = new Vector3(-440f, 340f, 0f);
		hud.navalVesselMPDistIndicatorPrefab = Marker<NavalVesselMPDistIndicator>("NavalVesselMPDistIndicator", "linkedNavalVessel");
		hud.torpedoWarningPrefab = Marker<TorpedoWarning>("TorpedoWarning", "linkedTorpedo").transform;
		// The controls: sliders and the joystick, and the buttons wired to the HUD's handlers.
		GameObject controls = Build.Child(t, "Controls");
		// The throttle and ballast sliders on the left (the silent-running button by the throttle), the joystick at the bottom right, the
		// buttons in a column at the top right.
		hud.enginePowerSlider = Slider(controls.transform, "EnginePowerSlider", uiCamera, new Vector3(-560f, -140f, 0f));
		hud.ballastTanksSlider = Slider(controls.transform, "BallastTanksSlider", uiCamera, new Vector3(-440f, -140f, 0f));
		hud.ballastTankSliderGO = hud.ballastTanksSlider.gameObject;
		hud.silentRunButtonOnEngine = Place(Build.Button(controls.transform, hud, "SilentRunningButtonClicked"), -560f, 60f);
		hud.yawAndPitchJoystick = Build.Child<InputJoystick>(controls.transform, "YawAndPitchJoystick");
		Build.Set(hud.yawAndPitchJoystick, "uiCamera", uiCamera);
		InputJoystick stick = hud.yawAndPitchJoystick;
		stick.transform.localPosition = new Vector3(480f, -200f, 0f);
		stick.swingX = stick.swingY = 80f;
		stick.movementSpeed = 1000f;
		Knob(stick.transform, new Vector2(80f, 80f), out stick.sliderParent, out stick.sliderHolder, out stick.backGroundCollider, out stick.foreGroundCollider);
		string[] handlers = { "FireTorpedoButtonClicked", "FireDeckGunButtonClicked", "LaunchDepthChargeButtonClicked", "ScopeButtonClicked", "CameraResetButtonClicked", "MapButtonClicked" };
		for (int i = 0; i < handlers.Length; i++) Place(Build.Button(controls.transform, hud, handlers[i]), 570f, 320f - i * 60f);
		hud.periscopeButtonGO = controls.transform.Find("ScopeButtonClicked").gameObject;
		// Depth charges are a ship's, the ballast tanks a submarine's: the HUD shows each for the vessel under control.
		hud.shipOnlyHudObjects = new[] { controls.transform.Find("LaunchDepthChargeButtonClicked").gameObject };
		hud.submarineOnlyHudObjects = new[] { hud.ballastTankSliderGO };
		// The map screen with its map, and the level's end screens with their buttons.
		hud.mapScreenGO = Build.Child(t, "MapScreen");
		hud.mapManager = Build.Child<MapManager>(hud.mapScreenGO.transform, "MapManager");
		hud.mapManager.manager = hud;
		hud.mapManager.uiCamera = uiCamera;
		Place(Build.Button(hud.mapScreenGO.transform, hud, "MapBackButtonClicked"), -570f, 320f);
		hud.levelCompletedScreenGO = Build.Child(t, "LevelCompletedScreen");
		Place(Build.Button(hud.levelCompletedScreenGO.transform, hud, "ContinueButtonClicked"), 0f, -250f);
		hud.levelFailedScreenGO = Build.Child(t, "LevelFailedScreen");
		Place(Build.Button(hud.levelFailedScreenGO.transform, hud, "RestartButtonClicked"), 0f, -250f);
		hud.conversationHolder = Build.Child<ConversationHolder>(t, "ConversationHolder");
		// The bubble's text types out (the typewriter on its label), and its end moves the conversation on.
		ConversationHolder talk = hud.conversationHolder;
		talk.conversationText = Build.Child<UILabel>(talk.transform, "conversationText");
		talk.thisTypeWriter = talk.conversationText.gameObject.AddComponent<TypewriterEffect>();
		talk.thisTypeWriter.mLabel = talk.conversationText;
		talk.thisTypeWriter.typeWriterSound = talk.conversationText.gameObject.AddComponent<AudioSource>();
		talk.thisTypeWriter.onFinished.Add(new EventDelegate(talk, "TypeWriterFinish"));
		hud.hudTargetIndicator = Build.Child<GameManager.HudTargetIndicator>(t, "HudTargetIndicator");
		hud.hudTargetIndicator.thisTransform = hud.hudTargetIndicator.transform;
		Build.Fill(hud, 2, "allNavalVessels");
		// The map's vessel selection circle has three triangles, its direction indicator four arrows.
		Build.lengths["vesselSelectCircleTriangles"] = 3;
		Build.lengths["vesselDirectionArrows"] = 4;
		// The map fills the screen: its frame takes the touches, and the map (twice the screen's width at full zoom) pans inside it.
		MapManager map = hud.mapManager;
		map.mapFrameHolder = Build.Child(map.transform, "MapFrame").transform;
		BoxCollider frame = map.mapFrameHolder.gameObject.AddComponent<BoxCollider>();
		frame.size = new Vector3(Screen.width, Screen.height, 0f);
		frame.center = new Vector3(0f, 0f, 1f);
		map.mapCollider = frame;
		map.mapHolder = Build.Child(map.mapFrameHolder, "MapHolder").transform;
		map.mapSprite = Build.Child<UISprite>(map.mapHolder, "MapSprite");
		map.mapSprite.width = map.mapSprite.height = Screen.width * 2;
		map.mapBottomLeftBoundary = Build.Child(map.mapFrameHolder, "MapBottomLeft").transform;
		map.mapBottomLeftBoundary.localPosition = new Vector3(-Screen.width / 2f, -Screen.height / 2f, 0f);
		map.mapTopRightBoundary = Build.Child(map.mapFrameHolder, "MapTopRight").transform;
		map.mapTopRightBoundary.localPosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		hud.mapManager.vesselPathIndicatorPrefab = EngineHost.CreateAsset("VesselPathIndicator", go => go.AddComponent<UISprite>());
		Build.Fill(hud.mapManager, 1, "currentNavalVesselBlip");
		// The editor's helper that lays out the map's path markers.
		Build.Child<GenericHelperScript>(t, "GenericHelperScript").mapManager = hud.mapManager;
		foreach (Component c in new Component[] { hud.enginePowerSlider, hud.ballastTanksSlider, hud.yawAndPitchJoystick, hud.conversationHolder, hud.hudTargetIndicator })
			Build.Fill(c, 1);
		Link(hud.gameObject, "uiCamera", uiCamera);
		Link(hud.gameObject, "uiLayer", (LayerMask)(1 << Build.UILayer));
		Link(hud.gameObject, "parentPanel", hud.hudPanel);
		// The screens that open on demand start closed.
		foreach (GameObject screen in new[] { hud.mapScreenGO, hud.scopingPanelGO, hud.levelCompletedScreenGO, hud.levelFailedScreenGO, hud.notificationGO, hud.multiplayerJoinPopupGO,
			hud.multiplayerWaitingScreenGO, hud.selectShipOrSubPopupGO, hud.disconnectedPopupGO, hud.spectatorModeInfo, hud.conversationHolder.gameObject })
			screen.SetActive(false);
		foreach (GameObject tutorial in hud.tutorialObjects) tutorial.SetActive(false);
		return hud;
	}

	// A vertical slider with 100 pixels of travel each way from its centre; it stays where the finger leaves it.
	static InputSlider Slider(Transform parent, string name, Camera uiCamera, Vector3 at)
	{
		InputSlider slider = Build.Child<InputSlider>(parent, name);
		slider.transform.localPosition = at;
		slider.uiCamera = uiCamera;
		slider.sliderDirection = InputSlider.Direction.Vertical;
		slider.sliderType = InputSlider.SliderType.Fixed;
		slider.segments = new float[] { 0f, 1f };
		slider.swing = 100f;
		slider.movementSpeed = 1000f;
		Knob(slider.transform, new Vector2(0f, 100f), out slider.sliderParent, out slider.sliderHolder, out slider.backGroundCollider, out slider.foreGroundCollider);
		return slider;
	}

	// A control's track, its collider as large as the knob's travel and just behind the knob, and the knob (80 pixels square) on it.
	static void Knob(Transform control, Vector2 travel, out Transform track, out Transform knob, out Collider background, out Collider foreground)
	{
		track = Build.Child(control, "Track").transform;
		BoxCollider back = track.gameObject.AddComponent<BoxCollider>();
		back.size = new Vector3(travel.x * 2f + 80f, travel.y * 2f + 80f, 0f);
		back.center = new Vector3(0f, 0f, 1f);
		knob = Build.Child(track, "Knob").transform;
		BoxCollider front = knob.gameObject.AddComponent<BoxCollider>();
		front.size = new Vector3(80f, 80f, 0f);
		background = back;
		foreground = front;
	}

	// A button at its place on the screen (in pixels from the centre).
	static GameObject Place(GameObject button, float x, float y)
	{
		button.transform.localPosition = new Vector3(x, y, 0f);
		return button;
	}

	// A HUD prefab: its component, filled, with the run-time links left empty.
	static GameObject Marker<T>(string name, params string[] links) where T : Component
	{
		return EngineHost.CreateAsset(name, go => Build.Fill(go.AddComponent<T>(), 1, links));
	}

	// Sets a field of that name on every component under root that has one (the designer's links to the one UI camera and layer).
	static void Link(GameObject root, string field, object value)
	{
		foreach (Component c in root.GetComponentsInChildren<Component>(true))
		{
			FieldInfo f = c == null ? null : c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null && f.FieldType.IsAssignableFrom(value.GetType())) f.SetValue(c, value);
		}
	}
	#endregion

	#region Camera and terrain
	public static void CameraControl()
	{
		CameraControl control = Build.Root<CameraControl>("CameraControl");
		Transform t = control.transform;
		control.cameraShakeTransform = Build.Child(t, "CameraShake").transform;
		control.HeightCamTransform = Build.Child(control.cameraShakeTransform, "HeightCam").transform;
		Camera cam = Build.Child<Camera>(control.HeightCamTransform, "Main Camera");
		cam.tag = "MainCamera";
		cam.farClipPlane = 5000f;
		control.thisCamera = cam;
		control.cameraTransform = t;
		// The point the camera orbits: its own object, which follows the target and keeps the heading a reset gives it.
		control.dummyTargetTransform = Build.Root("CameraDummyTarget").transform;
		// A broken-apart hull's pieces sink under their own object, apart from the moving camera.
		control.vesselCrashPartsHolder = Build.Root("VesselCrashPartsHolder").transform;
		control.aboveWaterLayerMask = ~(1 << Build.UILayer);
		control.underWaterLayerMask = ~(1 << Build.UILayer);
		control.cameraCollisionLayers = 1 << Assets.TerrainLayer;
		control.rotationDamping = 3f;
		control.heightDamping = 2f;
		control.cameraCollisionCheckDistance = 5f;
		control.maxShakeValue = 1f;
		control.maxShakeExplosionDitance = 300f;
		control.sonarPingVisualEffectTime = 2f;
		control.sonarPingVisualScaling = 1f;
		control.torpedoPathResolution = 20;
		control.deckGunPathResolution = 20;
		control.zoomTime = 0.3f;
		control.camScopeAngleFactor = 1f;
		control.isAboveWater = true;
		Build.lengths["lowQualityLayers"] = 1;
		Build.lengths["fishParticles"] = 1;
		Build.Fill(control, 1);
		// AQUAS's lens: the main camera, the lens and ocean-sound objects with their renderers and sources, the water plane.
		AQUAS_Parameters.GameObjects lens = control.aquasLensEffectsScript.gameObjects;
		lens.mainCamera = cam.gameObject;
		foreach (GameObject go in new[] { lens.waterLens, lens.airLens }) { go.AddComponent<MeshRenderer>(); go.AddComponent<AudioSource>(); }
		lens.oceanAboveWaterSoundHolder.AddComponent<AudioSource>();
		lens.oceanBelowWaterSoundHolder.AddComponent<AudioSource>();
		lens.waterPlanes.Add(control.aquasHighQualityWaterGO);
		// The wet lens's spray animation (its frames and their cutouts), played when the camera surfaces.
		AQUAS_Parameters.WetLens wet = control.aquasLensEffectsScript.wetLens;
		wet.sprayFrames = new Texture2D[4];
		wet.sprayFramesCutout = new Texture2D[4];
		for (int i = 0; i < 4; i++) { wet.sprayFrames[i] = new Texture2D(1, 1); wet.sprayFramesCutout[i] = new Texture2D(1, 1); }
		// The lens's four clips: below water, surfacing, submerging, above water.
		control.aquasLensEffectsScript.soundEffects.sounds = new AudioClip[4];
		for (int i = 0; i < 4; i++) control.aquasLensEffectsScript.soundEffects.sounds[i] = (AudioClip)Build.Placeholder(typeof(AudioClip), "oceanSound" + i);
		control.aquasHighQualityWaterGO.AddComponent<MeshRenderer>();
		// The square-root table the particle effects read.
		Build.Child<SqrtHelper>(t, "SqrtHelper");
		Materials(control.gameObject);
	}

	// Each renderer of a scene file has its material.
	public static void Materials(GameObject root)
	{
		foreach (Renderer r in root.GetComponentsInChildren<Renderer>(true))
			if (r.sharedMaterial == null) r.sharedMaterial = (Material)Build.Placeholder(typeof(Material), r.name);
	}

	public static void Terrain(string scene)
	{
		TerrainManager terrain = Build.Root<TerrainManager>("TerrainManager", Assets.TerrainLayer);
		terrain.sceneName = scene;
		terrain.thisTransform = terrain.transform;
		terrain.terrainSize = 3000f;
		terrain.baseMapDisance = 1000f;
		terrain.mapMaxZoom = 1f; terrain.mapMidZoom = 0.5f; terrain.mapMinZoom = 0.25f;
		terrain.terrainMaxPixelError = 50; terrain.terrainMinPixelError = 5;
		terrain.maxdepth = -SeaBedDepth;
		terrain.underWaterPlantsResourceLocation = Assets.UnderWaterPlants;
		terrain.gameTerrain = Build.Child<Terrain>(terrain.transform, "Terrain");
		// The sea bed: the terrain layer's floor under the whole sea.
		terrain.transform.position = new Vector3(0f, SeaBedDepth, 0f);
		terrain.seaBedTransform = Build.Child(terrain.transform, "SeaBed").transform;
		terrain.seaBedTransform.gameObject.AddComponent<BoxCollider>().size = new Vector3(terrain.terrainSize, 2f, terrain.terrainSize);
		Build.Fill(terrain, 1);
	}
	#endregion

	#region Levels
	// The GamePlayManager with a LevelData root for each level type the location's data offers (variant 1 at index 0), the story missions at their
	// locations, the multiplayer spawn points and checkpoints.
	public static void GamePlay(int location)
	{
		GamePlayManager gpm = Build.Root<GamePlayManager>("GamePlayManager");
		Transform levels = Build.Root("Levels").transform;
		StratLocParameters loc = Data.StratLocs()[location];
		int tier = Math.Max(1, loc.tierNo);
		VesselParameters[] vessels = Data.Vessels();
		Dictionary<LevelType, LevelData> byType = new Dictionary<LevelType, LevelData>();
		foreach (LevelParameters p in loc.levelParameters)
			byType[p.levelType] = Level(levels, p.levelType + "_1", p.levelType, p.missionHeading, p.missiontext, Enemies(vessels, tier, p.noOfEnemyShips, p.noOfSubmarines));
		gpm.mainConquestMissions = OfType(byType, LevelType.ConquerStrategicLocation);
		gpm.mainDefenceMissions = OfType(byType, LevelType.DefendStrategicLocation);
		gpm.oilWellConquestMissions = OfType(byType, LevelType.ConquerOilWellLocation);
		gpm.oilWellDefendMissions = OfType(byType, LevelType.DefendOilWellLocation);
		gpm.convoyEscortMissions = OfType(byType, LevelType.ConvoyEscort);
		gpm.convoyAmbushMissions = OfType(byType, LevelType.ConvoyAmbush);
		gpm.treasureHuntMissions = OfType(byType, LevelType.TreasureHuntMission);
		gpm.falseFlagMissions = OfType(byType, LevelType.BreakOutMission);
		// The story missions this location holds, each with its own enemies and checkpoints (StoryLevels).
		List<int> ids = new List<int>();
		List<LevelData> stories = new List<LevelData>();
		foreach (StoryMissionParameters s in Data.StoryMissions())
		{
			if (s.connectedStratLocId != location) continue;
			ids.Add(s.storyMissionId);
			stories.Add(StoryLevels.Level(levels, s.storyMissionId));
			// Mission 10 defends an offshore drilling well beside the player's start: its pillars, which the mission moves to another layer.
			if (s.storyMissionId == 10)
			{
				GameObject pillars = Build.Child(stories[stories.Count - 1].transform, "DrillingWell_Pillars");
				pillars.layer = Assets.TerrainLayer;
				pillars.transform.position = PlayerStart + new Vector3(200f, 0f, 100f);
				pillars.AddComponent<BoxCollider>().size = new Vector3(20f, 40f, 20f);
			}
		}
		gpm.storyMissionIds = ids.ToArray();
		gpm.storyMissions = stories.ToArray();
		// Multiplayer: spawn points in pairs facing each other, the oil well in the middle, the waiting camera above it.
		gpm.twoPlayerSpawnLocations = Spawns(levels, 2);
		gpm.fourPlayerSpawnLocations = Spawns(levels, 4);
		gpm.sixPlayerSpawnLocations = Spawns(levels, 6);
		gpm.eightPlayerSpawnLocations = Spawns(levels, 8);
		gpm.multiplayerOilWellTransform = Build.Child(levels, "MultiplayerOilWell").transform;
		gpm.multiplayerWaitingCameraTransform = Build.Child(levels, "MultiplayerWaitingCamera").transform;
		gpm.multiplayerWaitingCameraTransform.position = new Vector3(0f, 200f, -300f);
		gpm.multiplayerWaitingCameraTransform.LookAt(Vector3.zero);
		gpm.oilWellRingTransform = Build.Child(gpm.multiplayerOilWellTransform, "OilWellRing").transform;
		gpm.oilWellRing = gpm.oilWellRingTransform.gameObject;
		gpm.oilWellRing.AddComponent<MeshRenderer>();
		// The level and fleet the scene file holds for playing it in the editor (the menu's data takes their place): its conquest, one Flower.
		gpm.levelType = LevelType.ConquerStrategicLocation;
		gpm.vesselDataForLevel = new List<VesselData> { new VesselData(VesselClass.FlowerClass, 100f) };
		Build.Fill(gpm, 1, "levelType", "vesselDataForLevel", "currentLevelData", "playerVessels", "enemyVessels");
		foreach (CheckPoint cp in gpm.GetComponentsInChildren<CheckPoint>(true)) Message(cp, CheckPointMessageType.SlidingMessage, "");
		// The fled commander's checkpoint holds the message the code writes into it.
		gpm.playerFledBattleFieldCP.hasCheckPointMessage = true;
		// The match's notices: its start, the oil well taken and lost by either side, and its results.
		Message(gpm.mpLevelStartCP, CheckPointMessageType.SlidingMessage, "Hold the oil well or sink the enemy fleet!");
		Message(gpm.mpOilWellControlTakenCP, CheckPointMessageType.SlidingMessage, "You have taken the oil well!");
		Message(gpm.mpOilWellControlEnemyTakenCP, CheckPointMessageType.SlidingMessage, "The enemy has taken the oil well!");
		Message(gpm.mpOilWellControlLostCP, CheckPointMessageType.SlidingMessage, "You have lost the oil well!");
		Message(gpm.mpOilWellControlEnemyLostCP, CheckPointMessageType.SlidingMessage, "The enemy has lost the oil well!");
		Message(gpm.mpOilWellControlVictoryCP, CheckPointMessageType.FullScreenMessage, "Victory! The oil well is yours!");
		Message(gpm.mpOilWellControlDefeatCP, CheckPointMessageType.FullScreenMessage, "Defeat! The enemy holds the oil well!");
		Message(gpm.mpVictoryByEnemyFleetSunkCP, CheckPointMessageType.FullScreenMessage, "Victory! The enemy fleet has been sunk!");
		Message(gpm.mpDefeatByFleetSunkCP, CheckPointMessageType.FullScreenMessage, "Defeat! Your fleet has been sunk!");
		// The info shown a second after an enemy first goes after the player's fleet.
		gpm.infoEnemyClosingIn.checkPointType = CheckPointType.TimeTrigger;
		gpm.infoEnemyClosingIn.triggerTime = 1f;
		Message(gpm.infoEnemyClosingIn, CheckPointMessageType.SlidingMessage, "Enemy closing in!");
	}

	static LevelData[] OfType(Dictionary<LevelType, LevelData> byType, LevelType type)
	{
		LevelData level;
		return byType.TryGetValue(type, out level) ? new[] { level } : new LevelData[0];
	}

	// The level's enemy fleet: as many ships and submarines as its data row says, of the location's tier (ships first: an ambush's convoy is the
	// first enemy).
	static VesselClass[] Enemies(VesselParameters[] vessels, int tier, int ships, int submarines)
	{
		List<VesselClass> enemies = new List<VesselClass>();
		foreach (bool submarine in new[] { false, true })
		{
			List<VesselClass> classes = new List<VesselClass>();
			foreach (VesselParameters v in vessels) if (v.tierNo == tier && Assets.IsSubmarine(v.vesselClass) == submarine) classes.Add(v.vesselClass);
			int count = submarine ? submarines : ships;
			for (int i = 0; i < count; i++) enemies.Add(classes[i % classes.Count]);
		}
		return enemies.ToArray();
	}

	// A level: three player fleet slots, the enemies in a line ahead, each on a patrol path towards the player's start, and the checkpoints
	// its type needs: the briefing, then the objective (sink the fleet, sink the convoy, reach the treasure or the open sea).
	public static LevelData Level(Transform parent, string name, LevelType type, string heading, string text, VesselClass[] enemies)
	{
		GameObject go = Build.Child(parent, name);
		LevelData level = go.AddComponent<LevelData>();
		Transform t = go.transform;
		level.levelType = type;
		level.playerFleetLocations = new Transform[3];
		for (int i = 0; i < 3; i++)
			level.playerFleetLocations[i] = Spot(t, "PlayerFleetLocation" + i, PlayerStart + new Vector3((i - 1) * 80f, 0f, -Math.Abs(i - 1) * 60f), 0f);
		bool submerged = type == LevelType.TreasureHuntMission;
		if (submerged) foreach (Transform p in level.playerFleetLocations) p.position += new Vector3(0f, -20f, 0f);
		level.enemyFleetVesselClasses = enemies;
		level.enemyFleetLocations = new Transform[enemies.Length];
		level.enemyVesselPatrolPaths = new PatrolPath[enemies.Length];
		level.enemyVesselAllegiances = new VesselAllegiance[enemies.Length];
		level.enemyVesselStances = new VesselStance[enemies.Length];
		level.enemyVesselStartingStates = new bool[enemies.Length];
		for (int i = 0; i < enemies.Length; i++)
		{
			float depth = Assets.IsSubmarine(enemies[i]) ? -20f : 0f;
			Vector3 start = EnemyStart + new Vector3((i - (enemies.Length - 1) * 0.5f) * 120f, depth, 0f);
			level.enemyFleetLocations[i] = Spot(t, "EnemyFleetLocation" + i, start, 180f);
			PatrolPath path = Build.Child<PatrolPath>(t, "PatrolPath" + i);
			path.patrolType = PatrolType.Destination;
			path.patrolPoints = new[] { Spot(path.transform, "PatrolPoint0", start + new Vector3(0f, 0f, -300f), 180f), Spot(path.transform, "PatrolPoint1", new Vector3(start.x, depth, PlayerStart.z + 150f), 180f) };
			level.enemyVesselPatrolPaths[i] = path;
			level.enemyVesselAllegiances[i] = VesselAllegiance.EnemyAllegiance;
			level.enemyVesselStances[i] = VesselStance.Aggressive;
			level.enemyVesselStartingStates[i] = true;
		}
		level.waitBeforePatrolTimes = new float[enemies.Length];
		level.hasDifferentEnemyStances = true;
		// The convoy of an escort: the Britannic's start and the path it sails, the harbour past the enemy line.
		level.convoyEscortLocation = Spot(t, "ConvoyEscortLocation", PlayerStart + new Vector3(0f, 0f, 100f), 0f);
		PatrolPath escort = Build.Child<PatrolPath>(t, "EscortPath");
		escort.patrolType = PatrolType.Destination;
		escort.patrolPoints = new[] { Spot(escort.transform, "EscortPoint0", new Vector3(0f, 0f, 0f), 0f), Spot(escort.transform, "EscortPoint1", new Vector3(0f, 0f, 900f), 0f) };
		// The minefield off the enemies' lanes, moored at a hull's depth: a vessel that leaves the lanes meets it.
		foreach (Vector3 at in Mines) Mine(t, at);
		// The checkpoints: the briefing after two seconds, then the objective.
		List<CheckPoint> checkPoints = new List<CheckPoint>();
		CheckPoint briefing = Build.Child<CheckPoint>(t, "Briefing");
		briefing.checkPointType = CheckPointType.TimeTrigger;
		briefing.triggerTime = 2f;
		Message(briefing, CheckPointMessageType.FullScreenMessage, heading);
		checkPoints.Add(briefing);
		// A mission's level: the admiral tells the mission's text in a conversation, two seconds before the objective.
		if (text.Length > 0)
		{
			CheckPoint conversation = Build.Child<CheckPoint>(t, "Conversation");
			conversation.checkPointType = CheckPointType.TimeTrigger;
			conversation.triggerTime = 2f;
			conversation.messageAuthor = CheckPointMessageAuthor.Admiral;
			Message(conversation, CheckPointMessageType.ConversationMessage, text);
			checkPoints.Add(conversation);
		}
		CheckPoint objective = Build.Child<CheckPoint>(t, "Objective");
		objective.hasCheckPointTarget = true;
		objective.isTargetIndicatorRed = true;
		objective.checkPointTarget = level.enemyFleetLocations.Length > 0 ? level.enemyFleetLocations[0] : level.convoyEscortLocation;
		Message(objective, CheckPointMessageType.SlidingMessage, "");
		if (type == LevelType.TreasureHuntMission || type == LevelType.BreakOutMission)
		{
			// Reach the point past the enemy line.
			objective.checkPointType = CheckPointType.AreaEnter;
			objective.checkPointArea = Spot(t, type == LevelType.TreasureHuntMission ? "Treasure" : "OpenSea", new Vector3(300f, 0f, 900f), 0f);
			objective.checkPointTarget = objective.checkPointArea;
			objective.isTargetIndicatorRed = false;
			objective.triggerDistance = 60f;
		}
		else
		{
			// Sink the enemy fleet, or only its convoy (the ambush's first enemy).
			objective.checkPointType = CheckPointType.NAmongMVesselsDead;
			objective.vesselDeathTransforms = type == LevelType.ConvoyAmbush ? new[] { level.enemyFleetLocations[0] } : level.enemyFleetLocations;
			objective.nValue = objective.vesselDeathTransforms.Length;
		}
		checkPoints.Add(objective);
		level.checkPoints = checkPoints.ToArray();
		// The failure checkpoint, which the code arms as the mission is lost: its message triggers it.
		CheckPoint failure = Build.Child<CheckPoint>(t, "FailureCheckPoint");
		failure.isfailureCheckPoint = true;
		failure.checkPointType = CheckPointType.MessageTriggered;
		string loss;
		Message(failure, CheckPointMessageType.FullScreenMessage, Losses.TryGetValue(type, out loss) ? loss : "");
		level.failureCheckPoint = failure;
		foreach (CheckPoint cp in go.GetComponentsInChildren<CheckPoint>(true)) cp.checkPointArea = cp.checkPointArea ?? t;
		go.SetActive(false);
		return level;
	}

	// What each kind of level tells as it is lost: the escorted convoy sunk, the ambushed convoy escaped, a vessel of the breakout lost.
	static readonly Dictionary<LevelType, string> Losses = new Dictionary<LevelType, string>
	{
		{ LevelType.ConvoyEscort, "The convoy has been sunk!" }, { LevelType.ConvoyAmbush, "The convoy has escaped!" }, { LevelType.BreakOutMission, "A vessel of the fleet has been lost!" }
	};

	public static readonly Vector3[] Mines = { new Vector3(250f, -4f, 0f), new Vector3(-250f, -4f, 100f), new Vector3(400f, -4f, -200f) };

	// A naval mine: it goes off when a hull touches it and damages every vessel within its blast.
	static NavalMine Mine(Transform parent, Vector3 position)
	{
		NavalMine mine = Build.Child<NavalMine>(parent, "NavalMine");
		// On the explosions' layer: a hull takes damage from a blast on it (NavalVesselControl.NavalVesselMajorCrash).
		mine.gameObject.layer = 10;
		mine.transform.position = position;
		mine.thisTransform = mine.transform;
		mine.maxDamage = 80f;
		mine.explosionRadius = 40f;
		mine.objectRadius = 6f;
		mine.explosionEffectsTime = 3f;
		mine.bouyantMaxMovement = 0.3f;
		mine.bouyantMovementSpeed = 1f;
		mine.lodDist = 300f;
		mine.explosionSound = mine.gameObject.AddComponent<AudioSource>();
		mine.surfaceExplosionPrefab = Assets.Effect("MineSurfaceExplosion");
		mine.waterExplosionPrefab = Assets.Effect("MineWaterExplosion");
		Build.Fill(mine, 0);
		return mine;
	}

	public static void Message(CheckPoint cp, CheckPointMessageType type, string message)
	{
		cp.messageType = type;
		cp.hasCheckPointMessage = message.Length > 0;
		cp.checkPointStartMessage = message;
		cp.checkPointMessageId = cp.checkPointMessageId ?? "";
		cp.vesselDeathTransforms = cp.vesselDeathTransforms ?? new Transform[0];
	}

	public static Transform Spot(Transform parent, string name, Vector3 position, float heading)
	{
		Transform spot = Build.Child(parent, name).transform;
		spot.position = position;
		spot.rotation = Quaternion.Euler(0f, heading, 0f);
		return spot;
	}

	static Transform[] Spawns(Transform parent, int players)
	{
		Transform[] spawns = new Transform[players];
		for (int i = 0; i < players; i++)
		{
			bool south = i % 2 == 0;
			spawns[i] = Spot(parent, players + "PlayerSpawn" + i, new Vector3((i / 2) * 100f, 0f, south ? -500f : 500f), south ? 0f : 180f);
		}
		return spawns;
	}
	#endregion
}
