// Stand-in for War FX's demo controller WFX_Demo_New: spawns a live copy of the current example effect.
using UnityEngine;

public class WFX_Demo_New : MonoBehaviour
{
	public GameObject[] ParticleExamples;
	int exampleIndex;

	public GameObject spawnParticle()
	{
		GameObject particles = Instantiate(ParticleExamples[exampleIndex]);
		particles.SetActive(true);
		return particles;
	}
}
