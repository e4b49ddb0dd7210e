/*
 * Builds a pool at runtime for testPrefab under this object, spawns instances in a row at one per
 * spawnInterval, then despawns them one by one; it also spawns a cube from a "Shapes" pool that it
 * expects to exist already.
 */
#region

using System.Collections;
using PathologicalGames;
using UnityEngine;

// ReSharper disable once CheckNamespace
#endregion

public class CreationExample : MonoBehaviour
{
    public Transform testPrefab;
    public string poolName = "Creator";
    public int spawnAmount = 50;
    public float spawnInterval = 0.25f;

    private SpawnPool _pool;

    private IEnumerator DepoolAll()
    {
        while (_pool.Count > 0)
        {
            // Taking the last entry on each pass works from the end of the pool until Count
            // reaches zero.
            Transform nextActive = _pool[_pool.Count - 1];
            _pool.Despawn(nextActive);
            yield return new WaitForSeconds(spawnInterval);
        }
    }

    private IEnumerator DepoolCube()
    {
        int remaining = spawnAmount;
        while (remaining > 0)
        {
            Transform spawned = _pool.Spawn(testPrefab, Vector3.zero, Quaternion.identity);

            // Places each instance by spawn order: with spawnAmount 50, the first lands at x 0 and
            // the last at x 49.
            spawned.localPosition = new Vector3(spawnAmount - remaining, 0, 0);
            --remaining;
            yield return new WaitForSeconds(spawnInterval);
        }

        // Despawning begins only after every spawn has run.
        StartCoroutine(DepoolAll());
    }

    private void Start()
    {
        _pool = PoolManager.Pools.Create(poolName);

        _pool.group.parent = transform;
        _pool.group.localPosition = new Vector3(1.5f, 0f, 0f);
        _pool.group.localRotation = Quaternion.identity;

        PrefabPool prefabPool = new PrefabPool(testPrefab);

        prefabPool.preloadAmount = 5;
        prefabPool.cullDespawned = true;
        prefabPool.cullAbove = 10;
        prefabPool.cullDelay = 1;
        prefabPool.limitInstances = true;
        prefabPool.limitAmount = 5;
        prefabPool.limitFIFO = true;

        _pool.CreatePrefabPool(prefabPool);

        StartCoroutine(DepoolCube());
        Transform cubePrefab = PoolManager.Pools["Shapes"].prefabs["Cube"];
        Transform instance = PoolManager.Pools["Shapes"].Spawn(cubePrefab);
        instance.name = "Cube (Spawned By CreationExample.cs)";
    }
}
