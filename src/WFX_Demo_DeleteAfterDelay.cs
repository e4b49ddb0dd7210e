/*
 * Counts a timer down each frame and destroys this GameObject once it drops below zero.
 */
using UnityEngine;

public class WFX_Demo_DeleteAfterDelay : MonoBehaviour {

	public float delay = 1;

	void Update () {
		delay -= Time.deltaTime;
		// Strict less-than, so landing exactly on zero waits one more frame.
		if (delay < 0){
			Destroy(gameObject);
		}
	}
}
