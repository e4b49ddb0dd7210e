/*
 * Runs a splash sequence: it starts game time fast and eases it back to normal, plays the banner
 * sound once after the first frame, then starts the plugin manager if present and loads the menu
 * scene asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreenManager : MonoBehaviour
{
    public float timeScale = 4f;
    public float nextSceneTime = 2f;

    private float timeMark;
    private bool firstFrame = true;
    private bool activatingNextLevel = true;
    private bool playingLogoSound;

    public Cloth logoCloth;
    public AudioSource bannerSound;

    private void Start()
    {
        timeMark = Time.unscaledTime;
        Time.timeScale = timeScale;
    }

    private void Update()
    {
        // Eases from timeScale to normal speed over the first real second; for example, 0.5s in
        // gives 2.5.
        Time.timeScale = Mathf.Lerp(timeScale, 1f, Mathf.InverseLerp(0f, 1f, Time.unscaledTime - timeMark));
        if (firstFrame)
        {
            firstFrame = false;
        }
        else if (!bannerSound.isPlaying && !playingLogoSound)
        {
            playingLogoSound = true;
            bannerSound.Play();
        }
        if (activatingNextLevel && Time.unscaledTime > timeMark + nextSceneTime)
        {
            // Cleared so the scene load is requested only once.
            activatingNextLevel = false;
            if ((bool)PluginManager.manager)
            {
                PluginManager.manager.StartPluginManager();
            }
            SceneManager.LoadSceneAsync("Menu");
        }
    }
}
