/*
 * Loops forever spawning a particle prefab from a named pool at the prefab's own position and
 * rotation, pausing between spawns.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class ParticleWaitTest : MonoBehaviour
{
	public string particlesPoolName;
	public ParticleSystem particleSystemPrefab;
	public float spawnInterval = 0.25f;

	IEnumerator Start()
	{
		SpawnPool pool = PoolManager.Pools[this.particlesPoolName];
		ParticleSystem prefab = this.particleSystemPrefab;
		Vector3 loc = this.particleSystemPrefab.transform.position;
		Quaternion rot = this.particleSystemPrefab.transform.rotation;

		while (true)
		{
			ParticleSystem s;

			yield return new WaitForSeconds(this.spawnInterval);
			s = pool.Spawn(prefab, loc, rot);

			// Aliveness is polled only every 3 seconds, so the loop can resume up to 3 seconds
			// after the system finishes.
			while (s.IsAlive())
			{
				yield return new WaitForSeconds(3f);
			}

			s = pool.Spawn(prefab, loc,rot);
			pool.Despawn(s.transform, 2f);

			yield return new WaitForSeconds(2f);
			pool.Spawn(prefab, loc, rot);
		}
	}
}
