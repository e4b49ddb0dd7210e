using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour
{
	public float time = 0.05f;
    private float CHANGETIMEVAR;
    private void Start()
    {
        CHANGETIMEVAR = time;
        // Started by name as a string, so renaming the coroutine method silently stops the
        // flicker.
        StartCoroutine("HCIGEADMAFM");
    }
    IEnumerator HCIGEADMAFM ()
		{
		while (true)
		{
			GetComponent<Light>().enabled = !GetComponent<Light>().enabled;
			// Waits at least one frame per toggle, even when time is zero or negative.
			do
			{
				CHANGETIMEVAR -= Time.deltaTime;
				yield return null;
			}
			while (CHANGETIMEVAR > 0);
			// Resetting to time drops each countdown's overshoot instead of carrying it over.
			CHANGETIMEVAR = time;
		}
	}
}
