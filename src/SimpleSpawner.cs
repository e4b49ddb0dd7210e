/*
 * Spawns spawnAmount instances of a prefab from a named pool, one every spawnInterval seconds,
 * lined up along x, then starts Despawner. When a particle pool name is set, a second coroutine
 * runs alongside, endlessly spawning particle effects at the prefab's own position and rotation.
 */
using PathologicalGames;
using UnityEngine;
using System.Collections;

public partial class SimpleSpawner : MonoBehaviour
{
    public string poolName;
    public Transform testPrefab;
    public string particlesPoolName;
    public ParticleSystem particleSystemPrefab;
    public int spawnAmount = 50;
    public float spawnInterval = .25f;

	private void Start()
    {
        StartCoroutine(Spawner());
		// Comparing against string.Empty means any non-empty particle pool name starts the
		// particle loop.
		if (particlesPoolName != string.Empty) {
			StartCoroutine(ParticleSpawner());
		}
    }

	private IEnumerator Spawner(){
		var remaining = spawnAmount;
		var spawnPool = PoolManager.Pools[poolName];
		while (remaining > 0) {
			Transform instance = spawnPool.Spawn(testPrefab);
			// With remaining counting down from spawnAmount, x runs 2, 3, … spawnAmount+1, placing
			// objects one unit apart starting at 2.
			instance.localPosition = new Vector3(spawnAmount + 2 - remaining, 0, 0);
			remaining--;
			yield return new WaitForSeconds(spawnInterval);
		}
		// Despawner starts only after the last spawn and its interval have passed.
		StartCoroutine(Despawner());
		yield return null;
	}

	private IEnumerator ParticleSpawner(){
		SpawnPool pool = PoolManager.Pools[particlesPoolName];
		ParticleSystem prefab = particleSystemPrefab;
		Vector3 position = particleSystemPrefab.transform.position;
		Quaternion rotation = particleSystemPrefab.transform.rotation;
		while (true) {
			ParticleSystem instance = pool.Spawn(prefab, position, rotation);
			// IsAlive(true) also checks child systems, so polling each second waits for the whole
			// effect to finish.
			while (instance.IsAlive(true))
				yield return new WaitForSeconds(1);
			ParticleSystem timedInstance = pool.Spawn(prefab, position, rotation);
			// This instance is despawned by the pool after two seconds instead of being polled.
			pool.Despawn(timedInstance.transform, 2);
			yield return new WaitForSeconds(2);
		}
	}
}
