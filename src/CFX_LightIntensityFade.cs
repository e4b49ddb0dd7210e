/*
 * Fades the attached Light's intensity linearly from its value at Start to finalIntensity over
 * duration seconds, after keeping the light off for delay seconds, and can destroy the object once
 * the fade ends.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

[RequireComponent(typeof(Light))]
public class CFX_LightIntensityFade : MonoBehaviour {
    public float duration = 1.0f;
    public float delay;
    public float finalIntensity;
    private float startIntensity;
    public bool  autodestruct;
    
    private float elapsedTime;
    private float delayTimer;

    private void Start ()
	{
		startIntensity = GetComponent<Light>().intensity;
	}

    private void OnEnable()
    {
        elapsedTime = 0;
        // Resetting here lets each re-enable replay the delay and fade.
        delayTimer = delay;
        if (delay > 0)
        {
            GetComponent<Light>().enabled = false;
        }
    }

    private void Update()
    {
        if (delayTimer > 0)
        {
            delayTimer -= Time.deltaTime;
            if (delayTimer <= 0)
            {
                GetComponent<Light>().enabled = true;
            }
            // The frame that ends the delay returns before fading, so the fade begins next frame.
            return;
        }

        // With duration 0, 0/0 gives NaN and this test fails, so no fade runs.
        if (elapsedTime / duration < 1)
        {
            GetComponent<Light>().intensity = Mathf.Lerp(startIntensity, finalIntensity, elapsedTime / duration);
            elapsedTime += Time.deltaTime;

        }
        else if (autodestruct)
        {
            Destroy(gameObject);
        }
    }
}
