// Third-party stand-in: PoolManager (PathologicalGames) SpawnPool and PrefabPool, spawning and despawning real clones of their prefabs.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		public string poolName = "";
		// The inspector's per-prefab pools, created on Awake.
		public List<PrefabPool> perPrefabPoolOptions = new List<PrefabPool>();

		readonly List<PrefabPool> prefabPools = new List<PrefabPool>();
		readonly List<Transform> spawned = new List<Transform>();
		readonly Dictionary<string, Transform> prefabsByName = new Dictionary<string, Transform>();

		public Transform group { get; private set; }
		public Dictionary<string, Transform> prefabs { get { return prefabsByName; } }
		// The spawned instances, in the order they were spawned.
		public int Count { get { return spawned.Count; } }
		public Transform this[int index] { get { return spawned[index]; } }

		void Awake()
		{
			group = transform;
			if (string.IsNullOrEmpty(poolName)) poolName = group.name.Replace("Pool", "").Replace("(Clone)", "");
			foreach (PrefabPool options in perPrefabPoolOptions) CreatePrefabPool(options);
			PoolManager.Pools.Add(this);
		}

		void OnDestroy() { PoolManager.Pools.Remove(this); }

		public void CreatePrefabPool(PrefabPool prefabPool)
		{
			if (GetPrefabPool(prefabPool.prefab) != null)
			{
				Debug.LogError("pool " + poolName + ": " + prefabPool.prefab.name + " added twice");
				return;
			}
			prefabPool.spawnPool = this;
			prefabPools.Add(prefabPool);
			prefabsByName[prefabPool.prefab.name] = prefabPool.prefab;
			prefabPool.Preload();
		}

		PrefabPool GetPrefabPool(Transform prefab)
		{
			foreach (PrefabPool p in prefabPools) if (p.prefab == prefab) return p;
			return null;
		}

		public Transform Spawn(Transform prefab) { return Spawn(prefab, prefab.position, prefab.rotation); }
		public Transform Spawn(GameObject prefab) { return Spawn(prefab.transform); }
		public T Spawn<T>(T prefab, Vector3 pos, Quaternion rot) where T : Component
		{
			Transform inst = Spawn(prefab.transform, pos, rot);
			return inst == null ? null : inst.GetComponent<T>();
		}

		// Reuses a despawned instance of the prefab, or clones a new one; null when the pool's limit is reached.
		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			PrefabPool pp = GetPrefabPool(prefab);
			if (pp == null) { pp = new PrefabPool(prefab) { preloadAmount = 0 }; CreatePrefabPool(pp); }
			Transform inst = pp.Take(pos, rot);
			if (inst == null) return null;
			spawned.Add(inst);
			inst.gameObject.SetActive(true);
			inst.BroadcastMessage("OnSpawned", this, SendMessageOptions.DontRequireReceiver);
			return inst;
		}

		public bool IsSpawned(Transform instance) { return spawned.Contains(instance); }

		public void Despawn(Transform instance)
		{
			PrefabPool pp = null;
			foreach (PrefabPool p in prefabPools) if (p.spawned.Contains(instance)) pp = p;
			if (pp == null)
			{
				Debug.LogError("pool " + poolName + ": " + (instance ? instance.name : "null") + " is not one of its spawns");
				return;
			}
			if (instance) instance.BroadcastMessage("OnDespawned", this, SendMessageOptions.DontRequireReceiver);
			pp.spawned.Remove(instance);
			spawned.Remove(instance);
			if (!instance) return;
			pp.despawned.Add(instance);
			if (instance.parent != group) instance.SetParent(group);
			instance.gameObject.SetActive(false);
			if (pp.cullDespawned && pp.totalCount > pp.cullAbove && !pp.culling) StartCoroutine(Cull(pp));
		}

		public void Despawn(Transform instance, float seconds) { StartCoroutine(DespawnLater(instance, seconds)); }

		IEnumerator DespawnLater(Transform instance, float seconds)
		{
			yield return new WaitForSeconds(seconds);
			if (IsSpawned(instance)) Despawn(instance);
		}

		// After cullDelay seconds, destroys despawned instances until no more than cullAbove are left in all.
		IEnumerator Cull(PrefabPool pp)
		{
			pp.culling = true;
			yield return new WaitForSeconds(pp.cullDelay);
			// Clears the whole excess in one pass, while PoolManager removes at most
			// cullMaxPerPass instances per pass and waits cullDelay again between passes.
			while (pp.totalCount > pp.cullAbove && pp.despawned.Count > 0)
			{
				Transform inst = pp.despawned[0];
				pp.despawned.RemoveAt(0);
				if (inst) Destroy(inst.gameObject);
			}
			pp.culling = false;
		}
	}

	[Serializable]
	public class PrefabPool
	{
		public Transform prefab;
		public int preloadAmount = 1;
		public bool limitInstances;
		public int limitAmount = 100;
		public bool limitFIFO;
		public bool cullDespawned;
		public int cullAbove = 50;
		public int cullDelay = 60;

		[NonSerialized] internal SpawnPool spawnPool;
		[NonSerialized] internal List<Transform> spawned = new List<Transform>();
		[NonSerialized] internal List<Transform> despawned = new List<Transform>();
		[NonSerialized] internal bool culling;

		public PrefabPool() { }
		public PrefabPool(Transform prefab) { this.prefab = prefab; }

		public int totalCount { get { return spawned.Count + despawned.Count; } }

		/// <summary>
		/// Preloads the whole amount at once, while PoolManager can spread preloading over frames
		/// when its preloadTime option is on.
		/// </summary>
		internal void Preload()
		{
			int amount = limitInstances ? Mathf.Min(preloadAmount, limitAmount) : preloadAmount;
			while (totalCount < amount)
			{
				Transform inst = NewInstance(prefab.position, prefab.rotation);
				despawned.Add(inst);
				inst.gameObject.SetActive(false);
			}
		}

		Transform NewInstance(Vector3 pos, Quaternion rot)
		{
			Transform inst = UnityEngine.Object.Instantiate(prefab, pos, rot, spawnPool.group);
			inst.name = prefab.name + (totalCount + 1).ToString("000");
			return inst;
		}

		// Takes a despawned instance (or the oldest spawned one under a FIFO limit) or clones a new one, placed at pos, rot.
		internal Transform Take(Vector3 pos, Quaternion rot)
		{
			despawned.RemoveAll(t => !t);
			spawned.RemoveAll(t => !t);
			Transform inst;
			if (despawned.Count > 0) { inst = despawned[0]; despawned.RemoveAt(0); }
			else if (limitInstances && totalCount >= limitAmount)
			{
				if (!limitFIFO || spawned.Count == 0) return null;
				spawnPool.Despawn(spawned[0]);
				inst = despawned[despawned.Count - 1];
				despawned.RemoveAt(despawned.Count - 1);
			}
			else inst = NewInstance(pos, rot);
			spawned.Add(inst);
			inst.SetPositionAndRotation(pos, rot);
			return inst;
		}
	}
}
