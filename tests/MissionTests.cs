using System;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// A mission as the player plays it: the host's loading and mission scenes, entered the way the menu's start leaves the player data.
public class MissionTests : PlayerStage
{
	PlayerData player;

	// Boots the program (splash and its plugins), then starts the level as MainMenuControl.LoadMission does: the player data with the level
	// and the chosen fleet, then loadingScene, which shows its tip for two seconds and loads the level's scene.
	void StartMission(LevelType type, int stratLocId, int variant, params VesselClass[] fleet)
	{
		Player.Boot(dataPath);
		player = new PlayerData
		{
			vesselsPlayerCanBuy = new List<VesselClass>(), vesselsPlayerHasBought = new List<VesselData>(), playerStratLocs = new List<StratLocData>(),
			playerOilFields = new List<OilFieldData>(), currentLevelsData = new List<GameLevelData>(), historicLevelsData = new List<GameLevelData>(),
			playerFleetForLevel = new List<VesselData>()
		};
		foreach (VesselClass c in fleet) player.playerFleetForLevel.Add(new VesselData(c, 100f));
		player.currentlyPlayingLevel = new GameLevelData { stratLocId = stratLocId, levelType = type, variant = variant };
		player.currentLevelsData.Add(player.currentlyPlayingLevel);
		GameData.playerData = player;
		SceneManager.LoadScene("loadingScene");
		Player.Run("frames 2");
	}

	static MainMenuControl Menu { get { return Object.FindObjectOfType<MainMenuControl>(); } }

	static void Tap(Camera cam, Vector3 world)
	{
		Vector3 p = cam.WorldToScreenPoint(world);
		Player.Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "tap {0} {1}", p.x, p.y));
		Player.Run("seconds 0.5");
	}

	static GamePlayManager Level { get { return GamePlayManager.manager; } }
	static NavalVesselControl Current { get { return NavalVesselControl.currentNavalVessel; } }

	static float Flat(Vector3 a, Vector3 b) { return Vector3.Distance(new Vector3(a.x, 0f, a.z), new Vector3(b.x, 0f, b.z)); }

	[Fact]
	public void LoadingSceneShowsATipThenLoadsTheLevelsSceneWithBothFleets()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass, VesselClass.TenchClass);
		LoadingSceneScript loading = Object.FindObjectOfType<LoadingSceneScript>();
		Assert.Equal("Tap your vessel on the map to select it.", loading.tipsLabel.text);
		Assert.Equal(1, player.lastTipNo);
		Player.Run("seconds 3");

		Assert.Equal("1_RunwaySingle", SceneManager.GetActiveScene().name);
		Assert.Null(Object.FindObjectOfType<LoadingSceneScript>());
		Assert.True(File.Exists(Path.Combine(dataPath, "PlayerDataInfo.dat")));
		// The chosen fleet at the level's player locations; the enemy fleet the location's data lists (2 ships and a submarine at tier 1).
		Assert.Equal(new[] { VesselClass.FlowerClass, VesselClass.TenchClass }, Level.playerVessels.ConvertAll(v => v.vesselClass).ToArray());
		Assert.Equal(new[] { VesselClass.FlowerClass, VesselClass.FlowerClass, VesselClass.TenchClass }, Level.enemyVessels.ConvertAll(v => v.vesselClass).ToArray());
		Assert.Equal(LevelType.ConquerStrategicLocation, Level.currentLevelData.levelType);
		Assert.True(Level.currentLevelData.gameObject.activeSelf);
		Assert.Same(Level.playerVessels[0], Current);
		Assert.All(Level.enemyVessels, v => Assert.Equal(VesselAllegiance.EnemyAllegiance, v.allegiance));
		// The HUD made a reticle and a map blip for every vessel, a list button for each of the player's.
		Assert.All(Level.playerVessels, v => Assert.NotNull(v.navalVesselButton));
		Assert.All(Level.enemyVessels, v => { Assert.NotNull(v.navalVesselReticle); Assert.NotNull(v.navalVesselBlip); });
		Assert.Equal(5, GameManager.manager.allNavalVessels.Count);
		// The terrain takes the detail of the terrain quality setting (0..1, full on a desktop): the least pixel error.
		Assert.Equal(TerrainManager.manager.terrainMinPixelError, TerrainManager.manager.gameTerrain.heightmapPixelError);
	}

	// From the menu as a player past the story missions: the map's mission, its briefing, the fleet, Start; the level's location picks the scene.
	// Once its enemy fleet is sunk, Continue goes back to the menu, which gives the player the location the mission conquered.
	[Fact]
	public void AMissionStartedFromTheMenuPlaysWithTheChosenFleetAndItsConquestComesBack()
	{
		Player.Boot(dataPath);
		Player.Run("seconds 4");
		Menu.playerData.playerProgress = 17;
		Menu.playerData.vesselsPlayerHasBought.Add(new VesselData(VesselClass.FlowerClass, 1f));
		Menu.playerData.vesselsPlayerHasBought.Add(new VesselData(VesselClass.TenchClass, 1f));
		// Location 1 is the player's: the map offers the locations beside it.
		Menu.playerData.playerStratLocs.Add(new StratLocData { stratLocId = 1, lastTribunetime = DateTime.Now });
		Menu.SavePlayerData();
		Player.Boot(dataPath);
		Player.Run("seconds 4");
		Player.Run("click MultiplayerInformPopupClosed");
		Player.Run("click PlayButton");
		Player.Run("seconds 2");
		ButtonScript mission = Menu.mapGO.GetComponentsInChildren<ButtonScript>().First(b => b.buttonType == ButtonType.Mission && b.thisButtonLevelData.levelType == LevelType.ConquerStrategicLocation);
		int stratLocId = mission.thisButtonLevelData.stratLocId;
		Tap(Camera.main, mission.transform.position);
		Assert.True(Menu.PopUpMissonBriefing.activeInHierarchy);
		Player.Run("click OkPlayMissionBrief");
		Player.Run("seconds 1");
		Assert.True(Menu.vesselSectionScreen.activeInHierarchy);
		VesselIconButtonScript tench = Object.FindObjectsOfType<VesselIconButtonScript>().First(i => i.playerVesselsOfcertainClass.vesselClass == VesselClass.TenchClass);
		Tap(Menu.uiCamera, tench.GetComponent<Collider>().bounds.center);
		Assert.Equal(VesselClass.TenchClass, Assert.Single(Menu.playerData.playerFleetForLevel).vesselClass);
		// The whole way from Start to the mission prints no error.
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try
		{
			Player.Run("click StartMission");
			Player.Run("seconds 1");
			Assert.Equal("loadingScene", SceneManager.GetActiveScene().name);
			Player.Run("seconds 3");
		}
		finally { Console.SetOut(console); }
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.DoesNotContain("Error:", log.ToString());
		Assert.Equal(Scenes.Missions[stratLocId], SceneManager.GetActiveScene().name);
		Assert.Equal(VesselClass.TenchClass, Assert.Single(Level.playerVessels).vesselClass);
		Assert.Same(Level.playerVessels[0], Current);
		Assert.NotEmpty(Level.enemyVessels);
		foreach (NavalVesselControl enemy in Level.enemyVessels) enemy.NavalVesselMajorCrash(enemy.health * 4f, null, enemy.transform.position, Vector3.up);
		Player.Run("seconds 4");
		Player.Run("click ContinueButtonClicked");
		Player.Run("seconds 2");
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
		Assert.Contains(Menu.playerData.playerStratLocs, s => s.stratLocId == stratLocId);
		Assert.Equal(1, Menu.playerData.playCount);
	}

	// The briefing checkpoint shows the level's heading, a conversation its text; the map button opens the map with a blip for each vessel, its back button closes it.
	[Fact]
	public void BriefingShowsTheHeadingAndTheMapOpensWithTheVesselsBlips()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 5");
		Assert.True(GameManager.manager.notificationGO.activeSelf);
		Assert.Equal("Conquer Strategic Location", GameManager.manager.notificationText.text);
		// Then the admiral tells the mission in a conversation, its text typed out, before the objective.
		Player.Run("seconds 1.5");
		Assert.Equal(CheckPointMessageAuthor.Admiral, GameManager.manager.conversationHolder.linkedCheckPoint.messageAuthor);
		Assert.Equal("Take the strategic location from the enemy fleet.", GameManager.manager.conversationHolder.conversationText.text);
		Player.Run("click MapButtonClicked");
		Assert.True(GameManager.manager.mapScreenGO.activeSelf);
		Assert.Equal(4, GameManager.manager.mapManager.mapHolder.GetComponentsInChildren<NavalVesselBlip>().Length);
		Player.Run("click MapBackButtonClicked");
		Assert.False(GameManager.manager.mapScreenGO.activeSelf);
	}

	// The camera takes the first of the player's vessels and keeps with her as she gets under way.
	[Fact]
	public void CameraFollowsThePlayersVessel()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		Transform cam = CameraControl.control.cameraTransform;
		Assert.Same(Camera.main, CameraControl.control.thisCamera);
		Vector3 start = Current.transform.position;
		Vector3 before = cam.position - start;
		Assert.True(new Vector2(before.x, before.z).magnitude < 2f * Current.vesselLength, "camera at " + before);
		Player.Run("hold Space");
		Player.Run("seconds 3");
		Player.Run("release Space");
		Player.Run("seconds 3");
		Assert.True(Current.transform.position.z - start.z > 5f);
		Vector3 after = cam.position - Current.transform.position;
		Assert.True((after - before).magnitude < 5f, "camera moved from " + before + " to " + after + " of her");
		// It looks her way (at a point above her).
		Vector3 toHer = Current.transform.position - cam.position;
		Assert.True(Vector2.Dot(new Vector2(cam.forward.x, cam.forward.z).normalized, new Vector2(toHer.x, toHer.z).normalized) > 0.95f, "looks " + cam.forward + " to her " + toHer);
	}

	// A convoy escort adds the Britannic, which has no data row, at the level's ConvoyEscortLocation as the player's last vessel; it is the
	// protected one and sails the level's EscortPath while the fleet escorts it. Either convoy's loss loses its level: the escort's sunk,
	// the ambushed one (the first enemy) left 1000 m behind once spotted.
	[Fact]
	public void ConvoyEscortSailsTheBritannicAlongTheEscortPathAndEitherConvoyLostFailsItsLevel()
	{
		StartMission(LevelType.ConvoyEscort, 2, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		NavalVesselControl convoy = Level.playerVessels[Level.playerVessels.Count - 1];
		Assert.Equal(2, Level.playerVessels.Count);
		Assert.Equal(VesselClass.BritannicClass, convoy.vesselClass);
		Assert.Same(Level.currentLevelData.transform.Find("ConvoyEscortLocation"), convoy.creationPoint);
		Assert.Equal(VesselAllegiance.PlayerProtectionAllegiance, convoy.allegiance);
		Assert.Same(Level.currentLevelData.transform.Find("EscortPath").GetComponent<PatrolPath>(), convoy.patrolPath);
		float z = convoy.transform.position.z;
		Player.Run("seconds 6");
		Assert.True(convoy.transform.position.z - z > 5f, "sailed " + (convoy.transform.position.z - z));
		// Her loss loses the level, the escort afloat: the failure checkpoint tells it.
		convoy.NavalVesselMajorCrash(convoy.health * 4f, null, convoy.transform.position, Vector3.up);
		Player.Run("seconds 12");
		Assert.False(Level.playerVessels[0].brokenApart);
		Assert.True(GameManager.manager.levelFailedScreenGO.activeSelf);
		Assert.Equal("The convoy has been sunk!", GameManager.manager.notificationText.text);
		StartMission(LevelType.ConvoyAmbush, 2, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		Current.thisRigidbody.position = Level.enemyVessels[0].transform.position + new Vector3(0f, 0f, -1100f);
		Player.Run("seconds 2");
		Assert.True(GameManager.manager.levelFailedScreenGO.activeSelf);
		Assert.Equal("The convoy has escaped!", GameManager.manager.notificationText.text);
	}

	// A defended oil well is won once its enemies are sunk, and the level runs on after the win without an error.
	[Fact]
	public void DefendOilWellIsWonAndRunsOnQuietly()
	{
		StartMission(LevelType.DefendOilWellLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		foreach (NavalVesselControl enemy in Level.enemyVessels) enemy.NavalVesselMajorCrash(enemy.health * 4f, null, enemy.transform.position, Vector3.up);
		Player.Run("seconds 10");
		Assert.True(GameManager.manager.levelCompletedScreenGO.activeSelf);
		NoErrors();
	}

	[Fact]
	public void PlayersVesselMovesAndTurnsUnderHeldKeys()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		Vector3 start = Current.transform.position;
		// Space raises the throttle while held; the throttle stays where it was let go.
		Player.Run("hold Space");
		Player.Run("seconds 2");
		Player.Run("release Space");
		Player.Run("seconds 4");
		Assert.True(Current.speedInKnots > 5f, "speed " + Current.speedInKnots);
		Assert.True(Current.transform.position.z - start.z > 5f, "moved " + (Current.transform.position - start));
		// D (the Horizontal axis) turns her to starboard.
		Player.Run("hold D");
		Player.Run("seconds 4");
		float heading = Current.transform.eulerAngles.y;
		Assert.True(heading > 5f && heading < 90f, "heading " + heading);
		// Her course follows her heading: the water's drag across the hull takes the sideways way off her.
		Player.Run("release D");
		Player.Run("seconds 3");
		float course = Vector3.Angle(Current.transform.forward, Vector3.ProjectOnPlane(Current.thisRigidbody.velocity, Vector3.up));
		Assert.True(course < 10f, "course " + course + " off her heading");
	}

	[Fact]
	public void EnemyClosesOnThePlayerAlongItsPatrolPath()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		NavalVesselControl enemy = Level.enemyVessels[0];
		Assert.Same(Level.currentLevelData.enemyVesselPatrolPaths[0], enemy.patrolPath);
		float before = Flat(enemy.transform.position, Current.transform.position);
		Player.Run("seconds 10");
		float after = Flat(enemy.transform.position, Current.transform.position);
		Assert.True(before - after > 30f, "closed from " + before + " to " + after);
		// Heading south towards the patrol path's points.
		Assert.True(Vector3.Dot(enemy.transform.forward, Vector3.back) > 0.9f);
	}

	[Fact]
	public void LevelFailsWhenThePlayersFleetIsSunk()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass, VesselClass.TenchClass);
		Player.Run("seconds 3");
		foreach (NavalVesselControl vessel in Level.playerVessels) vessel.NavalVesselMajorCrash(vessel.health * 4f, null, vessel.transform.position, Vector3.up);
		// Each sinking hull breaks apart a few seconds after its last hit; the level fails once all have.
		Player.Run("seconds 8");
		Assert.All(Level.playerVessels, v => Assert.True(v.brokenApart, "destroyed " + v.destroyed + " health " + v.currentHealth + " t=" + Time.time + " scene " + SceneManager.GetActiveScene().name));
		Assert.True(GameManager.manager.levelFailedScreenGO.activeSelf);
		Assert.False(GameManager.manager.levelCompletedScreenGO.activeSelf);
		Assert.Null(player.lastCompletedLevel);
		Player.Run("click RestartButtonClicked");
		Player.Run("frames 2");
		Assert.Equal("loadingScene", SceneManager.GetActiveScene().name);
	}

	// A mission won as a player wins it, with what the weapons' own tests leave out: the player's submarine sinks the enemies (two ships and
	// a submarine) one after another with the HUD's torpedoes, each held ahead in their lane once the wreck before it has gone down; the
	// level completes and Continue takes the conquered location back to the menu.
	[Fact]
	public void MissionIsWonBySinkingTheEnemyWithTheHudsWeapons()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.TenchClass);
		Player.Run("seconds 3");
		GameLevelData level = player.currentlyPlayingLevel;
		Vector3 ahead = Current.transform.position + Current.transform.forward * 200f;
		foreach (NavalVesselControl enemy in Level.enemyVessels.ToArray())
		{
			HoldEnemyAt(enemy, ahead);
			for (int i = 0; i < 6 && !enemy.destroyed; i++) Run("click FireTorpedoButtonClicked", "seconds 4.5");
			Assert.True(enemy.destroyed, enemy.vesselClass + " left at health " + enemy.currentHealth);
			enemy.enabled = true;
			Player.Run("seconds 8");
		}
		Assert.True(GameManager.manager.levelCompletedScreenGO.activeSelf);
		Assert.False(GameManager.manager.levelFailedScreenGO.activeSelf);
		Assert.Equal(Level.enemyVessels.Count, player.totalEnemyShipDestoryed);
		Assert.Same(level, player.lastCompletedLevel);
		Assert.Equal(1, player.playCount);
		Assert.DoesNotContain(level, player.currentLevelsData);
		Player.Run("click ContinueButtonClicked");
		Player.Run("seconds 2");
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
		Assert.Contains(Menu.playerData.playerStratLocs, s => s.stratLocId == 1);
	}

	// A hit does all the damage its weapon dealt, scaled by the vessel's defence: two hits of 30 take 60 from a hull of 100.
	[Fact]
	public void AHitDoesAllItsDamage()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		NavalVesselControl enemy = HoldEnemyAt(VesselType.Ship, Current.transform.position + Current.transform.forward * 300f);
		float health = enemy.currentHealth;
		Assert.True(enemy.NavalVesselMajorCrash(30f, null, enemy.transform.position, Vector3.up));
		Assert.True(enemy.NavalVesselMajorCrash(30f, null, enemy.transform.position, Vector3.up));
		Assert.Equal(health - 60f * enemy.defensiveMultiplier, enemy.currentHealth, 3);
	}

	// The submarine floods her tanks and settles below the surface, holds her depth with her planes, and blows them to surface again.
	[Fact]
	public void SubmarineDivesHoldsHerDepthAndSurfaces()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.TenchClass);
		Player.Run("seconds 3");
		foreach (NavalVesselControl enemy in Level.enemyVessels) HoldEnemyAt(enemy, new Vector3(enemy.transform.position.x, 0f, 2000f));
		Run("hold Space", "seconds 1", "release Space", "hold DownArrow", "seconds 1", "release DownArrow", "seconds 20");
		float depth = Current.transform.position.y;
		Assert.True(depth < Current.submergedDepth + 1f, "depth " + depth);
		// The planes take her deeper; level again, she stays there, far above the sea bed.
		Run("hold W", "seconds 4", "release W", "seconds 6");
		float deeper = Current.transform.position.y;
		Assert.True(deeper < depth - 1f, "from " + depth + " to " + deeper);
		Run("seconds 10");
		Assert.True(Mathf.Abs(Current.transform.position.y - deeper) < 3f, "held " + deeper + " then " + Current.transform.position.y);
		Run("hold UpArrow", "seconds 1", "release UpArrow", "seconds 25");
		Assert.True(Current.transform.position.y > Current.surfacedDepth - 3f, "surfaced at " + Current.transform.position.y);
		Assert.False(Current.destroyed, "hit by " + Current.lastDamageTakenFrom + " at " + Current.transform.position);
	}

	// The rule an evading submarine rests on: the AI's depth keeping floods her tanks, and flooded she is no heavier than the water she
	// displaces, so she dives from the player's ship close by and stays far off the sea bed.
	[Fact]
	public void EvadingEnemySubmarineDivesAndKeepsOffTheSeaBed()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		NavalVesselControl sub = Level.enemyVessels.Find(v => v.vesselType == VesselType.Submarine);
		foreach (NavalVesselControl enemy in Level.enemyVessels) if (enemy != sub) HoldEnemyAt(enemy, new Vector3(enemy.transform.position.x, 0f, 2000f));
		sub.thisRigidbody.position = sub.transform.position = Current.transform.position + Current.transform.forward * 300f;
		float deepest = 0f;
		for (int i = 0; i < 30; i++)
		{
			Player.Run("seconds 1");
			deepest = Mathf.Min(deepest, sub.transform.position.y);
		}
		Assert.True(deepest < -8f && deepest > -40f, "deepest " + deepest);
	}

	// The stances the AI rests on: off the player's starboard bow, an aggressive enemy turns towards her, a defensive one turns away
	// from her (and returns her fire).
	[Fact]
	public void AggressiveEnemyTurnsOnThePlayerADefensiveOneTurnsAway()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		NavalVesselControl[] ships = Level.enemyVessels.FindAll(v => v.vesselType == VesselType.Ship).ToArray();
		HoldEnemyAt(VesselType.Submarine, new Vector3(0f, 0f, 3000f));
		for (int i = 0; i < 2; i++)
		{
			ships[i].vesselStance = i == 0 ? VesselStance.Defensive : VesselStance.Aggressive;
			ships[i].thisRigidbody.position = ships[i].transform.position = Current.transform.position + Current.transform.forward * (300f + 100f * i) + Current.transform.right * (250f + 170f * i);
			ships[i].transform.rotation = Quaternion.LookRotation(-Current.transform.forward);
		}
		Player.Run("seconds 4");
		Assert.True(ships[1].transform.eulerAngles.y > 182f, "aggressive heading " + ships[1].transform.eulerAngles.y);
		Assert.True(ships[0].transform.eulerAngles.y < 177f, "defensive heading " + ships[0].transform.eulerAngles.y);
	}

	// The rule the AI's cost rests on: each AI vessel looks for its targets once in eleven frames (its own tick), not each time its scan
	// over the vessels is done.
	[Fact]
	public void AnAiVesselLooksForItsTargetsOnceInElevenFrames()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		NavalVesselControl enemy = Level.enemyVessels[0];
		enemy.thisRigidbody.position = enemy.transform.position = Current.transform.position + Current.transform.forward * 300f;
		int searches = 0;
		for (int frame = 0; frame < 66; frame++)
		{
			Player.Run("frames 1");
			if (enemy.surfaceAttackingVessel != null)
				searches++;
			enemy.surfaceAttackingVessel = null;
		}
		Assert.Equal(6, searches);
	}

	// The scope takes the camera to the periscope; a far enemy under it shows its farthest level of detail (the third group).
	[Fact]
	public void ScopeLooksFromThePeriscopeAndShowsFarVesselsAtTheirLeastDetail()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		NavalVesselControl enemy = HoldEnemyAt(VesselType.Ship, Current.transform.position + Current.transform.forward * 900f);
		enemy.enabled = true;
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try { Run("click ScopeButtonClicked", "seconds 1"); }
		finally { Console.SetOut(console); }
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.True(CameraControl.control.scopeOn);
		Assert.True(Vector3.Distance(CameraControl.control.cameraTransform.position, Current.scopePoint.position) < 1f);
		Assert.True(enemy.lodGroups[2].activeSelf && !enemy.lodGroups[1].activeSelf, "lod " + enemy.lodGroups[0].activeSelf + enemy.lodGroups[1].activeSelf + enemy.lodGroups[2].activeSelf + " " + enemy.navalVesselReticle.currentIndicatorType + " " + enemy.surfaceVisibility);
		Run("click ScopeButtonClicked", "frames 2");
		Assert.False(CameraControl.control.scopeOn);
		Assert.True(enemy.lodGroups[1].activeSelf && !enemy.lodGroups[2].activeSelf);
	}

	static void Run(params string[] lines) { foreach (string line in lines) Player.Run(line); }

	// An enemy of that type held still at a point (its own control off), as a target.
	internal static NavalVesselControl HoldEnemyAt(VesselType type, Vector3 position) { return HoldEnemyAt(Level.enemyVessels.Find(v => v.vesselType == type), position); }

	internal static NavalVesselControl HoldEnemyAt(NavalVesselControl enemy, Vector3 position)
	{
		enemy.enabled = false;
		enemy.thisRigidbody.velocity = Vector3.zero;
		enemy.thisRigidbody.position = position;
		enemy.transform.position = position;
		return enemy;
	}

	[Fact]
	public void DepthChargeGoesOffNearASubmarineAndDamagesIt()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		// The charge rolls off the stern (45 m aft) and sinks; the submarine lies 20 m down under it.
		NavalVesselControl sub = HoldEnemyAt(VesselType.Submarine, Current.depthChargeLaunchPoints[0].position + new Vector3(0f, -20f, -2f));
		Player.Run("click LaunchDepthChargeButtonClicked");
		DepthCharge charge = Object.FindObjectOfType<DepthCharge>();
		Assert.NotNull(charge);
		Assert.Same(Current, charge.motherShip);
		// It arms 5 m down, where the hull is inside its blast: it goes off, and is back in its pool once its effects are done.
		Player.Run("seconds 10");
		Assert.True(sub.currentHealth < sub.health && sub.currentHealth > 0f, "health " + sub.currentHealth);
		Assert.False(charge.gameObject.activeSelf);
		Assert.False(PathologicalGames.PoolManager.Pools["DepthChargePool"].IsSpawned(charge.transform));
	}

	// A mine moored at a hull's depth goes off under a ship that comes over it: the surface blast, the damage, the mine spent.
	[Fact]
	public void MineGoesOffUnderAShipThatComesOverIt()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		NavalMine mine = Level.currentLevelData.GetComponentsInChildren<NavalMine>()[0];
		Assert.Equal(MissionScenes.Mines[0], mine.transform.position, new Vector3Comparer());
		NavalVesselControl ship = Current;
		ship.thisRigidbody.position = new Vector3(mine.transform.position.x, ship.transform.position.y, mine.transform.position.z);
		Player.Run("frames 3");
		Assert.True(ship.currentHealth < ship.health && ship.currentHealth >= ship.health - mine.maxDamage, "health " + ship.currentHealth);
		Assert.Equal(1, PathologicalGames.PoolManager.Pools["AboveWaterExplosionEffect"].Count);
		float health = ship.currentHealth;
		Player.Run("seconds 2");
		Assert.Equal(health, ship.currentHealth);
		// Once its effects are done it stays spent: a blast at its point later sets off nothing.
		Player.Run("seconds 2");
		NavalMine.CheckCollisionWithMine(mine.transform.position, 1f);
		Player.Run("frames 3");
		Assert.Equal(health, ship.currentHealth);
		NoErrors();
	}

	// The rule the mines rest on: each level starts with its own mines only (GameManager.CleraGameStaticContent clears the last level's), so a
	// weapon's blast near a mine of the second level sets off that mine.
	[Fact]
	public void ASecondLevelsMinesAreTheOnesAWeaponSetsOff()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		foreach (NavalVesselControl vessel in Level.playerVessels) vessel.NavalVesselMajorCrash(vessel.health * 4f, null, vessel.transform.position, Vector3.up);
		Run("seconds 8", "click RestartButtonClicked", "seconds 4");
		NavalMine mine = Level.currentLevelData.GetComponentsInChildren<NavalMine>()[0];
		Assert.True(mine.lod0.activeSelf);
		Assert.True(NavalMine.CheckCollisionWithMine(mine.transform.position, 1f));
		Assert.False(mine.lod0.activeSelf);
		NoErrors();
	}

	// Once she has turned, a tap on the HUD's camera reset swings the follow camera behind the heading she had, where it stays.
	[Fact]
	public void CameraResetPutsTheCameraBehindHerAndItStays()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Run("seconds 3", "hold Space", "seconds 2", "release Space", "hold D", "seconds 5", "release D", "seconds 2");
		float heading = Current.transform.eulerAngles.y;
		Assert.True(heading > 10f && heading < 90f, "heading " + heading);
		Run("click CameraResetButtonClicked", "seconds 6");
		Transform cam = CameraControl.control.cameraTransform;
		float yaw = cam.eulerAngles.y;
		Run("seconds 2");
		Assert.True(Mathf.Abs(Mathf.DeltaAngle(yaw, cam.eulerAngles.y)) < 1f, "yaw " + yaw + " to " + cam.eulerAngles.y);
		Assert.True(Mathf.Abs(Mathf.DeltaAngle(heading, yaw)) < 5f, "yaw " + yaw + " heading " + heading);
		NoErrors();
	}

	// The rule the info rests on: the first time an enemy goes after the player's fleet, "enemy closing in" shows a second later; with no
	// vessel chosen there is no fleet to go after, and the level goes on without an error.
	[Fact]
	public void EnemyClosingInShowsOnceAnEnemyGoesAfterTheFleet()
	{
		StartMission(LevelType.ConquerStrategicLocation, 1, 1, VesselClass.FlowerClass);
		Player.Run("seconds 3");
		NavalVesselControl enemy = Level.enemyVessels[0];
		enemy.thisRigidbody.position = Current.transform.position + Current.transform.forward * 400f;
		Player.Run("seconds 3");
		Assert.True(GameManager.manager.notificationGO.activeSelf);
		Assert.Equal("Enemy closing in!", GameManager.manager.notificationText.text);
		StartMission(LevelType.ConquerStrategicLocation, 1, 1);
		Player.Run("seconds 8");
		Assert.Empty(Level.playerVessels);
		NoErrors();
	}

	class Vector3Comparer : IEqualityComparer<Vector3>
	{
		public bool Equals(Vector3 a, Vector3 b) { return (a - b).magnitude < 0.5f; }
		public int GetHashCode(Vector3 v) { return 0; }
	}
}
