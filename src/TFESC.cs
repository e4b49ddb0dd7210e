using UnityEngine;

/// <summary>
/// Escape the application by pressing the back button on Android.
/// </summary>

public class TFESC : MonoBehaviour
{
	void Update ()
	{
		// Android delivers its back button as KeyCode.Escape.
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
}
