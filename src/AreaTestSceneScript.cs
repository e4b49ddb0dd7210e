/*
 * Draws an on-screen grid of test buttons; each click stores a level index in PlayerPrefs under
 * "TestingLevelIndex" and loads the "0_SeaportTutorial" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AreaTestSceneScript : MonoBehaviour 
{

	/// <summary>
	/// Unity's immediate-mode GUI can call this several times per frame, and GUI.Button returns
	/// true only on the pass that handles the click.
	/// </summary>
	void OnGUI()
	{
		// Buttons are 190x90 in three columns at x 10, 210 and 410, with rows every 100 pixels;
		// button "5", for example, sits at (210,110).
		if(GUI.Button(new Rect(10,10,190,90), "1"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 1);
			// Save writes the key to disk right away instead of waiting for the application to
			// quit.
			PlayerPrefs.Save();
			// Every button loads this same scene, so the stored index is the only thing that
			// differs between them.
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(210,10,190,90), "2"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 2);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(410,10,190,90), "3"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 3);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(10,110,190,90), "4"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 4);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(210,110,190,90), "5"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 5);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(410,110,190,90), "6"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 6);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(10,210,190,90), "7"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 7);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(210,210,190,90), "8"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 8);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(410,210,190,90), "9"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 9);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(10,310,190,90), "10"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 10);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		// Named modes carry on the numbering after "10", taking indices 11 through 14.
		if(GUI.Button(new Rect(210,310,190,90), "Convoy Ambush"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 11);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(410,310,190,90), "Convoy Escort"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 12);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(10,410,190,90), "Treasure Hunt"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 13);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}
		if(GUI.Button(new Rect(210,410,190,90), "False Flag"))
		{
			PlayerPrefs.SetInt("TestingLevelIndex", 14);
			PlayerPrefs.Save();
			SceneManager.LoadScene("0_SeaportTutorial");
		}

	}

}
