using System;
using System.Collections.Generic;
using System.IO;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.SceneManagement;
using PathologicalGames;
using Xunit;

// Torpedoes and deck-gun shells in a mission, fired through the game's own code: the HUD's buttons and the vessels' own fire calls.
public class WeaponTests : Stage
{
	// A conquest mission at location 1 with the given fleet, entered as the menu leaves the player data (as MissionTests does).
	void StartMission(params VesselClass[] fleet)
	{
		Player.Boot(dataPath);
		PlayerData player = new PlayerData
		{
			vesselsPlayerCanBuy = new List<VesselClass>(), vesselsPlayerHasBought = new List<VesselData>(), playerStratLocs = new List<StratLocData>(),
			playerOilFields = new List<OilFieldData>(), currentLevelsData = new List<GameLevelData>(), historicLevelsData = new List<GameLevelData>(),
			playerFleetForLevel = new List<VesselData>()
		};
		foreach (VesselClass c in fleet) player.playerFleetForLevel.Add(new VesselData(c, 100f));
		player.currentlyPlayingLevel = new GameLevelData { stratLocId = 1, levelType = LevelType.ConquerStrategicLocation, variant = 1 };
		player.currentLevelsData.Add(player.currentlyPlayingLevel);
		GameData.playerData = player;
		SceneManager.LoadScene("loadingScene");
		Player.Run("frames 2");
		Player.Run("seconds 3");
		Assert.Equal("1_RunwaySingle", SceneManager.GetActiveScene().name);
	}

	static GamePlayManager Level { get { return GamePlayManager.manager; } }
	static NavalVesselControl Current { get { return NavalVesselControl.currentNavalVessel; } }
	static SpawnPool Pool(string name) { return PoolManager.Pools[name]; }
	static int ActiveTorpedoes { get { return Torpedo.activeTorpedos == null ? 0 : Torpedo.activeTorpedos.FindAll(t => t != null && t.gameObject.activeSelf).Count; } }

	// Runs the commands with the console caught, and fails on any exception or error the run prints.
	static void RunClean(params string[] commands)
	{
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try { foreach (string command in commands) Player.Run(command); }
		finally { Console.SetOut(console); }
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.DoesNotContain("Error", log.ToString());
	}

	[Fact]
	public void TorpedoFiredFromTheHudRunsIntoAnEnemyAheadAndDamagesIt()
	{
		StartMission(VesselClass.FlowerClass);
		NavalVesselControl enemy = MissionTests.HoldEnemyAt(VesselType.Ship, Current.transform.position + Current.transform.forward * 200f);
		RunClean("click FireTorpedoButtonClicked");
		Torpedo torpedo = Object.FindObjectOfType<Torpedo>();
		Assert.NotNull(torpedo);
		Assert.Same(Current, torpedo.motherVessel);
		Assert.True(Pool("TorpedoPool").IsSpawned(torpedo.transform));
		Assert.NotNull(torpedo.torpedoWarningReticle);
		// Launched from the bow along the camera's heading (north, astern of her), it runs under water at 30 m/s.
		Vector3 launched = torpedo.transform.position;
		RunClean("seconds 2");
		Assert.True(torpedo.transform.position.z - launched.z > 50f, "ran " + (torpedo.transform.position - launched));
		Assert.True(torpedo.transform.position.y < 0f);
		Assert.Equal(enemy.health, enemy.currentHealth);
		// It meets the hull within the next seconds and goes off on it: the surface blast, the damage.
		RunClean("seconds 3");
		Assert.True(torpedo.torpedoExploded);
		Assert.DoesNotContain(torpedo, Torpedo.activeTorpedos);
		Assert.True(enemy.currentHealth < enemy.health && enemy.currentHealth > 0f, "health " + enemy.currentHealth);
		Assert.Equal(1, Pool("AboveWaterExplosionEffect").Count);
		// Its effects done, it is back in its pool, and hits nothing more.
		float health = enemy.currentHealth;
		RunClean("seconds 4");
		Assert.False(Pool("TorpedoPool").IsSpawned(torpedo.transform));
		Assert.Equal(0, Pool("AboveWaterExplosionEffect").Count);
		Assert.Equal(health, enemy.currentHealth);
	}

	// The AI's way: an enemy vessel fires its own torpedo at the player's vessel (off her beam, turning onto her), and it hits her.
	[Fact]
	public void EnemysTorpedoFiredAtThePlayersVesselHitsAndDamagesHer()
	{
		StartMission(VesselClass.FlowerClass);
		NavalVesselControl enemy = MissionTests.HoldEnemyAt(VesselType.Ship, Current.transform.position + Current.transform.forward * 250f + Current.transform.right * 100f);
		enemy.transform.rotation = Quaternion.LookRotation(-Current.transform.forward);
		int before = ActiveTorpedoes;
		RunClean("frames 1");
		enemy.LaunchTorpedo(Current, 1f, false);
		Assert.Equal(before + 1, ActiveTorpedoes);
		Torpedo torpedo = Torpedo.activeTorpedos.FindLast(t => t != null && t.gameObject.activeSelf);
		Assert.Same(enemy, torpedo.motherVessel);
		Assert.Same(Current, torpedo.targetVessel);
		for (int i = 0; i < 40 && Current.currentHealth == Current.health; i++) RunClean("seconds 0.5");
		Assert.True(torpedo.torpedoExploded);
		Assert.True(Current.currentHealth < Current.health, "health " + Current.currentHealth);
		Assert.Equal(enemy.health, enemy.currentHealth);
	}

	[Fact]
	public void DeckGunShellFliesLandsOnAnEnemyAndDamagesIt()
	{
		StartMission(VesselClass.FlowerClass);
		NavalVesselControl enemy = MissionTests.HoldEnemyAt(VesselType.Ship, Current.transform.position + Current.transform.forward * 300f);
		Player.Run("frames 30");
		// The vessel's own call, as the AI fires at a vessel it attacks.
		Current.FireDeckGuns(1f, enemy, false);
		DeckGunShell shell = Object.FindObjectOfType<DeckGunShell>();
		Assert.NotNull(shell);
		Assert.Same(Current, shell.motherShip);
		Assert.Equal(1, Pool("DeckGunFireEffect").Count);
		// It flies an arc: up above the deck on its way, then down onto the hull.
		float top = 0f;
		for (int i = 0; i < 30 && enemy.currentHealth == enemy.health; i++)
		{
			RunClean("frames 3");
			top = Mathf.Max(top, shell.transform.position.y);
		}
		Assert.True(top > 5f, "top " + top);
		Assert.True(enemy.currentHealth < enemy.health && enemy.currentHealth > 0f, "health " + enemy.currentHealth);
		Assert.True(Vector3.Distance(shell.transform.position, enemy.transform.position) < enemy.vesselLength, "landed at " + shell.transform.position);
		Assert.Equal(1, Pool("AboveWaterExplosionEffect").Count);
		// Once its effects are done it is back in its pool.
		RunClean("seconds 4");
		Assert.False(Pool("DeckGunPool").IsSpawned(shell.transform));
		Assert.Equal(0, Pool("AboveWaterExplosionEffect").Count);
	}

	// The HUD's deck gun fires where the camera looks: at rest it looks above the horizon, so the shells go out on its bearing to the
	// guns' reach, from the bow gun's muzzle, and land on an enemy there.
	[Fact]
	public void PlayersDeckGunFiresWhereTheCameraLooksAndHitsAnEnemyThere()
	{
		StartMission(VesselClass.FlowerClass);
		// The enemy fleet held far off, out of the guns' reach.
		foreach (NavalVesselControl other in Level.enemyVessels) MissionTests.HoldEnemyAt(other, other.transform.position + Vector3.forward * 3000f);
		Vector3 target = GameManager.manager.GetDeckGunPathTarget();
		Vector3 bearing = Vector3.ProjectOnPlane(CameraControl.control.cameraTransform.forward, Vector3.up).normalized;
		Vector3 offset = target - new Vector3(Current.transform.position.x, 0f, Current.transform.position.z);
		Assert.True(Vector3.Angle(bearing, offset) < 1f && offset.magnitude > 900f && offset.magnitude < 1030f, "target " + offset + " on " + bearing);
		NavalVesselControl enemy = MissionTests.HoldEnemyAt(VesselType.Ship, target);
		RunClean("click FireDeckGunButtonClicked");
		DeckGunShell shell = Object.FindObjectOfType<DeckGunShell>();
		Assert.Same(Current, shell.motherShip);
		// It leaves the bow gun's muzzle, above the deck (one frame out by now).
		Assert.True(Vector3.Distance(shell.transform.position, Current.bowDeckGunParticles.position) < 5f && shell.transform.position.y > Current.bowDeckGun.position.y, "shell at " + shell.transform.position + " muzzle " + Current.bowDeckGunParticles.position + " gun " + Current.bowDeckGun.position);
		RunClean("seconds 16");
		Assert.Equal(enemy.health - shell.maxDamage, enemy.currentHealth, 1);
	}

	// The rule target snapping rests on: with the setting on, an enemy seen within its length of the camera's bearing and within the
	// guns' reach is the deck gun's target; with it off, the sea where the camera looks.
	[Fact]
	public void DeckGunSnapsToAnEnemyNearTheCamerasBearingWhenTheSettingIsOn()
	{
		StartMission(VesselClass.FlowerClass);
		NavalVesselControl enemy = MissionTests.HoldEnemyAt(VesselType.Ship, Current.transform.position + Current.transform.forward * 500f + Current.transform.right * 40f);
		RunClean("frames 1");
		GameplaySettings settings = GameManager.manager.gamePlaySettings;
		bool snapping = settings.deckGunTargetSnapping;
		try
		{
			settings.deckGunTargetSnapping = true;
			Assert.True(Vector3.Distance(GameManager.manager.GetDeckGunPathTarget(), new Vector3(enemy.transform.position.x, 0f, enemy.transform.position.z)) < 0.1f);
			settings.deckGunTargetSnapping = false;
			Assert.True(Vector3.Distance(GameManager.manager.GetDeckGunPathTarget(), enemy.transform.position) > 400f);
		}
		finally { settings.deckGunTargetSnapping = snapping; }
	}

	// The rule a miss rests on: a shell that meets only the sea bursts on the water with its splash and hurts no vessel.
	[Fact]
	public void DeckGunShellThatMissesSplashesOnTheWaterAndDamagesNoVessel()
	{
		StartMission(VesselClass.FlowerClass);
		Vector3 sea = Current.transform.position + Current.transform.forward * 400f + Current.transform.right * 300f;
		Current.FireDeckGunAtTargetPosition(Current.transform.position + Vector3.up * 5f, Current.transform.forward, sea, 0d);
		DeckGunShell shell = Object.FindObjectOfType<DeckGunShell>();
		Assert.NotNull(shell);
		RunClean("seconds 8");
		Assert.True(Mathf.Abs(shell.transform.position.y) < 0.01f && Vector3.Distance(shell.transform.position, sea) < 30f, "landed at " + shell.transform.position);
		Assert.Equal(1, Pool("DeckGunSplashEffect").Count);
		Assert.Equal(0, Pool("AboveWaterExplosionEffect").Count);
		Assert.All(GameManager.manager.allNavalVessels, v => Assert.Equal(v.health, v.currentHealth));
	}

	// The rule the player's torpedo rests on: a tube reloads in the vessel's torpedo fire interval (4 s here), not before.
	[Fact]
	public void PlayersTorpedoReloadsInTheFireInterval()
	{
		StartMission(VesselClass.FlowerClass);
		int before = ActiveTorpedoes;
		Player.Run("click FireTorpedoButtonClicked");
		Assert.Equal(before + 1, ActiveTorpedoes);
		Player.Run("seconds 2");
		Player.Run("click FireTorpedoButtonClicked");
		Assert.Equal(before + 1, ActiveTorpedoes);
		Player.Run("seconds 2.5");
		Player.Run("click FireTorpedoButtonClicked");
		Assert.Equal(before + 2, ActiveTorpedoes);
		// A blast that reaches both (as a shell's explosion checks the torpedoes near it) sets both off, not only the first listed.
		List<Torpedo> running = Torpedo.activeTorpedos.FindAll(t => t != null && t.motherVessel == Current);
		Assert.Equal(2, running.Count);
		Torpedo.CheckTorpedoCollision(Current.transform.position, 300f);
		Assert.All(running, t => Assert.True(t.torpedoExploded));
	}

	// The rule a torpedo's run rests on: it hits nothing near its own hull, and one that meets nothing runs out its time and bursts
	// harmlessly under water.
	[Fact]
	public void TorpedoThatMeetsNothingRunsOutUnderWaterAndDamagesNoVessel()
	{
		StartMission(VesselClass.FlowerClass);
		// Aft, away from the enemy fleet in the north.
		Current.LaunchTorpedoAtPosition(false, Current.aftTorpedoLaunchPoints[0].position, Current.aftTorpedoLaunchPoints[0].rotation, null, -3f, -Current.transform.forward, 0d);
		Torpedo torpedo = Object.FindObjectOfType<Torpedo>();
		RunClean("seconds 1");
		Assert.False(torpedo.torpedoExploded);
		Assert.Equal(Current.health, Current.currentHealth);
		RunClean("seconds 29.5");
		Assert.True(torpedo.torpedoExploded);
		Assert.Equal(1, Pool("UnderWaterExplosionEffect").Count);
		Assert.Equal(0, Pool("AboveWaterExplosionEffect").Count);
		Assert.All(GameManager.manager.allNavalVessels, v => Assert.Equal(v.health, v.currentHealth));
	}

	// A long battle: the AI's vessels close in and fire their guns and torpedoes; three minutes of it run in seconds and print no error.
	[Fact]
	public void ThreeMinutesOfBattleRunQuicklyAndPrintNoError()
	{
		StartMission(VesselClass.FlowerClass, VesselClass.TenchClass);
		System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
		RunClean("seconds 180");
		Assert.True(watch.Elapsed.TotalSeconds < 60, "took " + watch.Elapsed);
		Assert.Contains(Level.playerVessels, v => v.currentHealth < v.health);
		// The player's submarine, under the AI while the ship is controlled, fires back (a hit hangs on where the AI's search ticks fall).
		Assert.True(Level.playerVessels[1].DidVesselFireItsTorpedo());
	}
}
