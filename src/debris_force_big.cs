/*
 * Keeps a debris piece without collisions until `delay` seconds pass. On the first physics step
 * after that, it gets a random tilt, yaw, scale and forward push, then sinks under extra downward
 * force while its color eases toward white.
 */
using UnityEngine;

public class debris_force_big : MonoBehaviour {
	
	private float _time;
	public float delay=0.7f;
	
	private bool bb;
	
	
	// Use this for initialization
	void Start () 
	{
		GetComponent<Collider>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		_time+=Time.deltaTime;
		// Each frame closes 1/30 of the gap to white, so a channel at 0 goes to about 0.033.
		if (_time>=delay)     
		GetComponent<Renderer>().material.color+=(new Color(1f,1f,1f,1f)-GetComponent<Renderer>().material.color)/30f;
	}
	
	
	void FixedUpdate () 
	{
		if (_time>=delay)
		{
			// `bb` makes the launch run only once.
			if (bb==false) {Launch();}
			GetComponent<Rigidbody>().AddForce(-Vector3.up/2);
			
		}
	}
	
	void Launch()
	{
		bb=true;
		GetComponent<Collider>().enabled = true;
		transform.eulerAngles = new Vector3(Random.Range(-0f,-45f), Random.Range(-180f,180), 0.0f);
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * 30 * Random.Range(1.0f,1.5f));
		transform.localScale = new Vector3(Random.Range(0.9f,1.4f), Random.Range(0.8f,1.2f), Random.Range(0.9f,1.4f)); 
	}
	
}
