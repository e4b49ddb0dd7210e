/*
 * Serializable data for one cloud: its transform, motion values and reset state.
 */
using UnityEngine;

[System.Serializable]
public class Cloud {
	public Transform cloudTrans;
	public Vector3 startingPoint;
	public float speed;
	public float ferqunecy;
	public float amplitude;
	public float randomOffeset;
	public Vector3 resetingPos;
	public bool resentlyReseted;
}
