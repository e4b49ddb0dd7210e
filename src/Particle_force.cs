/*
 * Launches a particle emitter upward at a random angle and pull, then shrinks and fades its new
 * particles after one second and destroys the object after two.
 */
using UnityEngine;

public class Particle_force : MonoBehaviour
{
	private float lifetime;

	private void Start()
	{
		// Pitch of -40 to -60 degrees tilts local forward upward; yaw is any direction.
		base.transform.eulerAngles = new Vector3(Random.Range(-40f, -60f), Random.Range(-180f, 180f));
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * 20f * Random.Range(0.75f, 1.5f));
	}

	private void FixedUpdate()
	{
		GetComponent<Rigidbody>().AddForce(-Vector3.up / 4f);
	}

	private void Update()
	{
		lifetime += Time.deltaTime;
		if (lifetime > 1f)
		{
			// Each frame after one second, size moves a thirtieth toward zero and alpha a tenth
			// toward zero, so fading depends on frame rate.
			GetComponent<ParticleSystem>().startSize += (0f - GetComponent<ParticleSystem>().startSize) / 30f;
			ParticleSystem particleSystem = GetComponent<ParticleSystem>();
			particleSystem.startColor += (new Color(GetComponent<ParticleSystem>().startColor.r, GetComponent<ParticleSystem>().startColor.g, GetComponent<ParticleSystem>().startColor.b, 0f) - GetComponent<ParticleSystem>().startColor) / 10f;
		}
		if (lifetime > 2f)
		{
			// Destroys the whole GameObject two seconds after spawning.
			Object.Destroy(base.gameObject);
		}
	}
}
