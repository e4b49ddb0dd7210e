/*
 * Counts frames as the camera renders and draws the resulting frames-per-second in the top-left
 * corner as white text over a black shadow.
 */
using UnityEngine;

public class TFFPS : MonoBehaviour {
	string fpsText = "---";
	float updateRate = 2;
	
	float frameCount, elapsed;
	
	
	public TFFPS() {}
	
	// Use this for initialization
	private void Start () { }
	void OnPreRender () {
		frameCount ++;
		elapsed += UnityEngine.Time.deltaTime;
		// Updates about updateRate times a second; for example, 31 frames in 0.52 s shows 59.
		if (elapsed > 1/updateRate) {
			fpsText = ""+(int)((1.0f*frameCount)/elapsed);
			frameCount = 0;
			// Subtracting the window, rather than zeroing, carries any overshoot into the next
			// window.
			elapsed -= 1/updateRate;
		}
	}
	
	private void OnGUI()
	{
		Rect rect = new Rect(10, 10, 200, 30);
		// Drawn first, one pixel down and right in black, so the white label drawn over it has a
		// shadow.
		Rect rec = new Rect(11, 11, 200, 30);
		GUI.color = Color.black;
		GUI.Label(rec, fpsText);
		GUI.color = Color.white;
		GUI.Label(rect, fpsText);
	}
}
