/*
 * Provides OnSpawned and OnDespawned handlers that each log this object's name together with the
 * name of the pool passed in.
 */
using System;
using PathologicalGames;
using UnityEngine;

public class OnSpawnedExample : UnityEngine.MonoBehaviour
{
	private void OnDespawned( SpawnPool pool )
	{
		UnityEngine.Debug.Log(string . Format("OnSpawnedExample | OnDespawned unning for '{0}' in pool '{1}'.", this.name, pool . poolName));
	}

	private void OnSpawned( SpawnPool pool )
	{
		UnityEngine.Debug.Log(string . Format("OnSpawnedExample | OnSpawned running for '{0}' in pool '{1}'.", this.name, pool . poolName));
	}
}
