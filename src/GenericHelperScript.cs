/*
 * Builds a batch of path indicators in the editor when its flag is ticked, cloning the map
 * manager's prefab into the manager's three parallel lists.
 */
using UnityEngine;

[ExecuteInEditMode]
public class GenericHelperScript : MonoBehaviour {

	public bool instantiateBlips = false;
	public int instantiateCount;
	public MapManager mapManager;

	void Start () {
	}

	void Update () {
		if (instantiateBlips) {
			// Clearing the flag first makes each tick produce exactly one batch.
			instantiateBlips = false;
			mapManager.pathIndicatorHolders = new System.Collections.Generic.List<Transform> ();
			mapManager.pathIndicatorGOs = new System.Collections.Generic.List<GameObject> ();
			mapManager.pathIndicators = new System.Collections.Generic.List<UISprite> ();
			for (int i = 0; i < instantiateCount; i++) {
				GameObject g = Instantiate (mapManager.vesselPathIndicatorPrefab, Vector3.zero, Quaternion.identity);
				mapManager.pathIndicatorHolders.Add (g.transform);
				mapManager.pathIndicatorGOs.Add (g);
				mapManager.pathIndicators.Add (g.GetComponent<UISprite> ());
				// Index i lines up because the lists were just replaced with empty ones, so three
				// indicators fill indices 0 to 2.
				mapManager.pathIndicatorHolders [i].SetParent (mapManager.pathHolder);
				mapManager.pathIndicatorHolders [i].localPosition = Vector3.zero;
				mapManager.pathIndicatorHolders [i].localRotation = Quaternion.identity;
				// Each indicator's sprite starts disabled.
				mapManager.pathIndicators [i].enabled = false;
			}
		}
	}
}
