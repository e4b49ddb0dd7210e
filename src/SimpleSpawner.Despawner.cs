// The PoolManager SimpleSpawner example's despawn loop, which its Spawner starts and no file declares: returns the spawned instances one per interval, newest first.
using System.Collections;
using PathologicalGames;
using UnityEngine;

public partial class SimpleSpawner
{
	private IEnumerator Despawner()
	{
		SpawnPool spawnPool = PoolManager.Pools[poolName];
		while (spawnPool.Count > 0)
		{
			spawnPool.Despawn(spawnPool[spawnPool.Count - 1]);
			yield return new WaitForSeconds(spawnInterval);
		}
	}
}
