/*
 * Draws a textured button in the bottom-right corner of every scene except build index 0, and
 * clicking it shows an ad and loads scene 0. Duplicates are destroyed in Awake, and the remaining
 * object persists across scene loads unless no texture is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Photon;

public class ToHubButton : MonoBehaviour
{
	private static ToHubButton instance;

	public Texture2D ButtonTexture;

	private Rect offsetSize;

	public static ToHubButton Instance
	{
		get
		{
			if(instance == null)
				instance = FindObjectOfType(typeof(ToHubButton)) as ToHubButton;

			return instance;
		}
	}


	void Awake()
	{
		if(Instance != null && Instance != this)
			Destroy(gameObject);
	}


	void Start()
	{
		if (ButtonTexture == null)
        {
			gameObject.SetActive(false);
			return;
		}

		DontDestroyOnLoad(gameObject);
	}

	void OnGUI () 
	{
		bool isMenu = false;

		isMenu = SceneManager.GetActiveScene().buildIndex == 0;


		if (isMenu == false)
		{
			// Each side gets 4 extra pixels, so a 64x32 texture yields a 68x36 rect at
			// (Screen.width-68, Screen.height-36).
			Vector2 buttonScaleOffset = new Vector2( (ButtonTexture.width + 4),( ButtonTexture.height + 4));

			offsetSize = new Rect(Screen.width - buttonScaleOffset.x, Screen.height - buttonScaleOffset.y, buttonScaleOffset.x, buttonScaleOffset.y );
			if(GUI.Button(offsetSize, ButtonTexture, GUIStyle.none))
			{
				AdManager.ShowAdvertisement();


				SceneManager.LoadScene(0);
			}
		}
	}
}
