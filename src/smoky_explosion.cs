/*
 * Once delay seconds pass, pushes the object forward once, then fades its particles and destroys
 * it seven seconds later; Update advances the timer that FixedUpdate checks.
 */
using UnityEngine;

public class smoky_explosion : MonoBehaviour {
	float icrement = 0f;
	float icrement2 = 0f;
	public float delay ;
	public float force_k = 1f;
	
	
	void fire1()
	{
		fired= true;
		// Force is 200 times force_k, randomly scaled by 0.9 to 1.1.
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * 200 * force_k*Random.Range (0.9f,1.1f));
		
	}


	bool fired;

	void FixedUpdate()
	{
		if (icrement >= delay && ! fired)
		{
			fire1();
		}
	}


	void Update()
	{
		icrement+=Time.deltaTime;
		if (icrement >= delay )
		{
			icrement2 += Time.deltaTime;
			
			// Each frame past 0.2 seconds moves size a thirtieth and alpha a tenth toward zero,
			// e.g. size 3 to 2.9.
			if (icrement2 > 0.2f ) 
			{
				print(GetComponent<ParticleSystem>().startSize);
				GetComponent<ParticleSystem>().startSize += (0- GetComponent<ParticleSystem>().startSize) /30;
				GetComponent<ParticleSystem>().startColor += (new Color(GetComponent<ParticleSystem>().startColor.r ,GetComponent<ParticleSystem>().startColor.g , GetComponent<ParticleSystem>().startColor.b , 0) -  GetComponent<ParticleSystem>().startColor) /10;
				
				
			}
			if (icrement2 > 7) 
			{
				Destroy (gameObject);
				

			}
		}
	}
	}
