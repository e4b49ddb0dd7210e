using UnityEngine;

public class Rotate : MonoBehaviour {

	/// <summary>
	/// Cached so Update accumulates its own angle instead of reading back Unity's normalized euler
	/// values each frame.
	/// </summary>
	private Vector3 eulerAngles;
	
	// Use this for initilization

	void Start () {
		//Grabbing original rotation to know how much to increment
		eulerAngles = transform.eulerAngles;
		
	}
	
	// Update is called once per frame
	void Update () {

		//incriment the y rotation by 100 degrees per second - this is variable and not specific to frame rate
		eulerAngles.y += Time.deltaTime * 100;

		// Writing the whole vector back keeps the starting x and z tilt fixed while only y
		// advances.
		transform.eulerAngles = eulerAngles;
		
	}
}
