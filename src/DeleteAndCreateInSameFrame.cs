/*
 * Instantiates a pool prefab, then twice waits two seconds, destroys that pool by name (later all
 * pools) and immediately instantiates a replacement.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public class DeleteAndCreateInSameFrame : MonoBehaviour
{
  public SpawnPool poolPrefab;

  void Start()
  {
    StartCoroutine(DeleteAndCreate());
  }

  IEnumerator DeleteAndCreate()
  {
    var pool = Instantiate(poolPrefab);
    yield return new WaitForSeconds(2);

    PoolManager.Pools.Destroy(pool.poolName);
    // There is no yield after the destroy, so the replacement pool is created in the same frame.
    pool = Instantiate(poolPrefab);
    yield return new WaitForSeconds(2);

    PoolManager.Pools.DestroyAll();
    pool = Instantiate(poolPrefab);
  }
}
