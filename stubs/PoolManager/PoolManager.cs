// Third-party stand-in: PoolManager (PathologicalGames) registry of spawn pools by name, with created delegates.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPoolsDict
	{
		public delegate void OnCreatedDelegate(SpawnPool pool);

		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();
		readonly Dictionary<string, OnCreatedDelegate> onCreated = new Dictionary<string, OnCreatedDelegate>();

		// An unknown name throws KeyNotFoundException, as a dictionary does.
		public SpawnPool this[string key] { get { return pools[key]; } }
		public int Count { get { return pools.Count; } }

		// A new object named "<poolName>Pool" holding the pool; it registers itself on Awake.
		public SpawnPool Create(string poolName)
		{
			GameObject go = new GameObject(poolName + "Pool");
			go.SetActive(false);
			SpawnPool pool = go.AddComponent<SpawnPool>();
			pool.poolName = poolName;
			go.SetActive(true);
			return pool;
		}

		public bool Destroy(string poolName)
		{
			SpawnPool pool;
			if (!pools.TryGetValue(poolName, out pool))
			{
				Debug.LogError("no pool " + poolName + " to destroy");
				return false;
			}
			pools.Remove(poolName);
			Object.Destroy(pool.gameObject);
			return true;
		}

		public void DestroyAll()
		{
			foreach (SpawnPool pool in new List<SpawnPool>(pools.Values)) Object.Destroy(pool.gameObject);
			pools.Clear();
		}

		// Runs each time a pool of that name is created from now on (a pool that already exists doesn't run it).
		public void AddOnCreatedDelegate(string poolName, OnCreatedDelegate createdDelegate)
		{
			OnCreatedDelegate d;
			onCreated.TryGetValue(poolName, out d);
			onCreated[poolName] = d + createdDelegate;
		}

		internal void Add(SpawnPool pool)
		{
			if (pools.ContainsKey(pool.poolName))
			{
				Debug.LogError("pool " + pool.poolName + " added twice");
				return;
			}
			pools.Add(pool.poolName, pool);
			OnCreatedDelegate d;
			if (!onCreated.TryGetValue(pool.poolName, out d)) return;
			foreach (OnCreatedDelegate one in d.GetInvocationList())
			{
				// A delegate whose owner has been destroyed is dropped.
				Object owner = one.Target as Object;
				if (!ReferenceEquals(owner, null) && !owner) { onCreated[pool.poolName] -= one; continue; }
				one(pool);
			}
		}

		internal void Remove(SpawnPool pool)
		{
			SpawnPool registered;
			if (pool.poolName != null && pools.TryGetValue(pool.poolName, out registered) && ReferenceEquals(registered, pool)) pools.Remove(pool.poolName);
		}
	}
}
