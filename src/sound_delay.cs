using UnityEngine;

public class sound_delay : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
	}


	void Start () {
	
		// This overload counts its delay in samples at 44.1 kHz, so about 2.27 seconds.
		GetComponent<AudioSource>().Play (100200);
	}
}
