/*
 * Runs PoolManager's example scripts through the host's frame loop and checks their pools and the
 * messages they print. The constructor redirects console output into a StringWriter and Dispose
 * restores it; xUnit makes a new instance per test, so each test's Lines sees only its own log.
 * Prefab builds an asset carrying OnSpawnedExample, whose spawn and despawn lines the tests count
 * and order.
 */
using System;
using System.IO;
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

// PoolManager's example scripts run through the host's frame loop against the pool stand-in.
public class PoolManagerTests : Stage, IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	public PoolManagerTests() { Console.SetOut(log); }
	public void Dispose() { Console.SetOut(console); }

	/// <summary>
	/// Splits on '\n' and trims each match, which also drops a trailing '\r'.
	/// </summary>
	string[] Lines(string part) { return log.ToString().Split('\n').Where(l => l.Contains(part)).Select(l => l.Trim()).ToArray(); }

	static Transform Prefab(string name) { return EngineHost.CreateAsset(name, go => go.AddComponent<OnSpawnedExample>()).transform; }

	[Fact]
	public void CreationExampleSpawnsPreloadedClonesReusesTheOldestAtItsLimitAndDespawnsNewestFirst()
	{
		Transform cube = Prefab("Cube");
		PoolManager.Pools.Create("Shapes").CreatePrefabPool(new PrefabPool(cube));
		CreationExample creator = Make<CreationExample>("Creator");
		creator.transform.position = new Vector3(0f, 0f, 10f);
		creator.testPrefab = Prefab("Box");
		creator.spawnAmount = 7;

		// After one frame the Creator pool holds five clones, one of them spawned: Box001 at x 1.5
		// from the creator, with the Shapes pool's cube renamed.
		EngineHost.RunFrames(1);
		SpawnPool pool = PoolManager.Pools["Creator"];
		Assert.Equal(1, pool.Count);
		Assert.Equal(5, pool.group.childCount);
		Assert.Equal("Box001", pool[0].name);
		Assert.True(pool[0].gameObject.activeInHierarchy);
		Assert.NotSame(creator.testPrefab, pool[0]);
		Assert.Equal(new Vector3(1.5f, 0f, 10f), pool[0].position);
		Assert.Equal("Cube (Spawned By CreationExample.cs)", PoolManager.Pools["Shapes"][0].name);
		Assert.Equal("OnSpawnedExample | OnSpawned running for 'Box001' in pool 'Creator'.", Lines("OnSpawned running")[0]);

		// Seven spawns at a limit of five: the sixth and seventh reuse the two oldest.
		EngineHost.RunFrames(51);
		Assert.Equal(5, pool.Count);
		Assert.Equal(5, pool.group.childCount);
		Assert.Equal(new[] { "Box003", "Box004", "Box005", "Box001", "Box002" }, Enumerable.Range(0, 5).Select(i => pool[i].name));
		Assert.Equal(new[] { 2f, 3f, 4f, 5f, 6f }, Enumerable.Range(0, 5).Select(i => pool[i].localPosition.x));
		// Each name sits between the first pair of single quotes, so splitting on the quote takes
		// index 1.
		Assert.Equal(new[] { "Box001", "Box002" }, Lines("OnDespawned").Select(l => l.Split('\'')[1]));

		EngineHost.RunFrames(48);
		Assert.Equal(0, pool.Count);
		Assert.Equal(5, pool.group.childCount);
		Assert.All(pool.group.Cast<Transform>(), t => Assert.False(t.gameObject.activeSelf));
		// The final despawns run newest first, Box002 and Box001, then Box005 down to Box003.
		Assert.Equal(new[] { "Box001", "Box002", "Box002", "Box001", "Box005", "Box004", "Box003" }, Lines("OnDespawned").Select(l => l.Split('\'')[1]));
		// Seven Box spawns plus the Shapes cube's one.
		Assert.Equal(7 + 1, Lines("OnSpawned running").Length);
	}

	[Fact]
	public void CreationExampleWithoutAShapesPoolStopsAtTheUnknownKeyButKeepsSpawning()
	{
		CreationExample creator = Make<CreationExample>("Creator");
		creator.testPrefab = Prefab("Box");
		EngineHost.RunFrames(10);
		// The missing Shapes key is printed once, yet the Creator pool goes on to two spawns.
		Assert.Single(Lines("Exception: KeyNotFoundException"));
		Assert.Equal(2, PoolManager.Pools["Creator"].Count);
	}

	[Fact]
	public void PoolsDestroyedAndRecreatedInOneFrameKeepTheNewPoolAndRunTheCreatedDelegateEachTime()
	{
		SpawnPool poolPrefab = EngineHost.CreateAsset("AudioPool", go => go.AddComponent<SpawnPool>()).GetComponent<SpawnPool>();
		Make<OnCreatedDelegateExample>("Listener");
		Make<DeleteAndCreateInSameFrame>("Recreator").poolPrefab = poolPrefab;

		EngineHost.RunFrames(1);
		SpawnPool first = PoolManager.Pools["Audio"];
		Assert.Single(Lines("Delegate ran for pool Audio"));

		EngineHost.RunSeconds(2.1f);
		SpawnPool second = PoolManager.Pools["Audio"];
		// A destroyed pool compares equal to null by Unity's equality, so first is gone and the
		// key now names the recreated pool.
		Assert.True(first == null);
		Assert.True(second != null);
		Assert.Equal(2, Lines("Delegate ran for pool Audio").Length);

		EngineHost.RunSeconds(2.1f);
		Assert.True(second == null);
		Assert.True(PoolManager.Pools["Audio"] != null);
		// Each recreation replaces the pool under the same key, leaving one pool, and the delegate
		// has run once per creation, three times.
		Assert.Equal(1, PoolManager.Pools.Count);
		Assert.Equal(3, Lines("Delegate ran for pool Audio").Length);
	}
}

public class SimpleSpawnerTests : Stage
{
	[Fact]
	public void SimpleSpawnerSpawnsNewClonesThenDespawnsThemForReuse()
	{
		Transform box = EngineHost.CreateAsset("Box", null).transform;
		SpawnPool pool = PoolManager.Pools.Create("Boxes");
		SimpleSpawner spawner = Make<SimpleSpawner>("Spawner");
		spawner.poolName = "Boxes";
		spawner.particlesPoolName = "";
		spawner.testPrefab = box;
		spawner.spawnAmount = 3;

		EngineHost.RunFrames(20);
		Assert.Equal(3, pool.Count);
		Assert.Equal(new[] { "Box001", "Box002", "Box003" }, Enumerable.Range(0, 3).Select(i => pool[i].name));
		Assert.Equal(new[] { 2f, 3f, 4f }, Enumerable.Range(0, 3).Select(i => pool[i].localPosition.x));

		EngineHost.RunFrames(35);
		Assert.Equal(0, pool.Count);
		// All three despawned clones stay as children of the group.
		Assert.Equal(3, pool.group.childCount);
		Transform reused = pool.Spawn(box);
		// Box003 comes back from the group with no new child made.
		Assert.Equal("Box003", reused.name);
		Assert.Equal(3, pool.group.childCount);
	}
}
