/*
 * Pushes the object once in a random direction, then after one second shrinks and fades its
 * particles each frame, and destroys it at 2.5 seconds.
 */
using UnityEngine;

public class Particle_force_No_Gravity : MonoBehaviour {

	// Use this for initialization

	void Start () {

		transform.eulerAngles = new Vector3(Random.Range(-90f,90f), Random.Range(-180f,180f), 0);
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward*30f);
	}
	
	float elapsed;
	// Update is called once per frame
	void Update () {
		elapsed+=Time.deltaTime;

		if(elapsed>1f)
		{
		// Each frame closes a thirtieth of the gap to zero, so size 1 becomes about 0.967.
		GetComponent<ParticleSystem>().startSize+=(0-GetComponent<ParticleSystem>().startSize)/30;
		// Only alpha shrinks here, by a tenth per frame, since the target keeps the current color.
		GetComponent<ParticleSystem>().startColor+= (new Color(GetComponent<ParticleSystem>().startColor.r,GetComponent<ParticleSystem>().startColor.g,GetComponent<ParticleSystem>().startColor.b,0) - GetComponent<ParticleSystem>().startColor)/10;
		}
		if(elapsed>2.5f)
		{   
			Destroy(gameObject);
		}
	}
}
