/*
 * Keeps four settings in fields and in PlayerPrefs, and draws centred IMGUI controls that save all
 * fields whenever one of them changes. Start seeds storage with the field values when the
 * player-name key is absent, then reads everything back. Update reloads from PlayerPrefs on any
 * key-down frame, so values edited elsewhere replace the fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>The GUI view is used to modify and save settings with GUI controls.</summary>
public class GUIView : MonoBehaviour
{
    private float progress;
    private bool isSoundMuted;
    private int highscore;
    string playerName = "Noname";

    private const string ProgressKey = "Progress";
    private const string IsSoundMutedKey = "IsSoundMuted";
    private const string HighscoreKey = "Highscore";
    private const string PlayerNameKey = "PlayerName";

    private void Start()
    {
      // On first run this writes the field values (0, false, 0, "Noname"), so the GetFloat,
      // GetString and GetInt fallbacks in RefreshData apply only when other keys are missing while
      // the player-name key exists.
      if (!UnityEngine.PlayerPrefs.HasKey(PlayerNameKey))
        {
            SaveData();
        }

      RefreshData();

    }
    public void SaveData()
    {
      PlayerPrefs.SetFloat(ProgressKey, progress);
      // The bool is stored as text; RefreshData treats only the exact string "true" as muted.
      PlayerPrefs.SetString(IsSoundMutedKey, isSoundMuted ? "true" : "false");
      PlayerPrefs.SetInt(HighscoreKey, highscore);
      PlayerPrefs.SetString(PlayerNameKey, playerName);
    }

    public void RefreshData()
    {
      progress = UnityEngine.PlayerPrefs.GetFloat(ProgressKey, 100f);
      isSoundMuted = UnityEngine.PlayerPrefs.GetString(IsSoundMutedKey, "true") == "true";
      highscore = UnityEngine.PlayerPrefs.GetInt(HighscoreKey, 123);
      playerName = UnityEngine.PlayerPrefs.GetString(PlayerNameKey, "Noname");
    }
    private void OnGUI()
    {
      const int width = 450;
      const int height = 400;
      // Centres a 450×400 box: on a 1920-wide screen x is 960 - 225 = 735.
      GUILayout.BeginArea(new Rect(UnityEngine.Screen.width/2 - width /2, UnityEngine.Screen.height/2 - height/2, width, height));
      GUILayout.BeginVertical();
      string g = "Unfortunately, this will take a a few seconds. This is due Unity working different on a Mac :(";
      // Each {0} becomes a newline, and the extra sentence in g is inserted only in the Windows
      // editor.
      GUILayout.TextArea(string.Format("Instructions: {0} 1) Open the Advanced PlayerPrefs Window and dock it somewhere. {0} 2) Change the values in the scene using the gui widgets. {0} 3) Go back to the Advanced PlayerPrefs Window and click the refresh button. " + (Application.platform == RuntimePlatform.WindowsEditor ? g : string.Empty) + " {0} 4) Observe that the values in the Advanced PlayerPrefs Window has changed to your scene input. {0}{0} 5) Now in the Advanced PlayerPrefs Window, change the values and save those changes {0} 6) Go give the scene focus by clicking in the sceneview. {0} 7) Watch the gui values update to your changes", System.Environment.NewLine));

      GUILayout.Space(12);
      // The cast truncates, so 99.7 shows as 99%.
      GUILayout.Label("Progress: " + (int)progress + "%");
      var NewProgress = GUILayout.HorizontalSlider(progress, 0f, 100f);
        // Compares with tolerance so the slider writes PlayerPrefs only when it actually moves,
        // not on every repaint.
        if (!Mathf.Approximately(NewProgress, progress))
        {
          progress = NewProgress;
          SaveData();
        }

      GUILayout.Space(12);
      bool NewIsAudioMuted = GUILayout.Toggle(isSoundMuted, "Is Audio Muted?");
        if (NewIsAudioMuted != isSoundMuted)
        {
          isSoundMuted = NewIsAudioMuted;
          SaveData();
        }

      GUILayout.Space(12);
      GUILayout.Label("Highscore: " + highscore);
      GUILayout.Space(12);
      GUILayout.Label("Playername");
      var PlayerNameField = GUILayout.TextField(playerName);
      if (PlayerNameField != playerName)
      {
        playerName = PlayerNameField;
        SaveData();
      }

      GUILayout.EndVertical();
      GUILayout.EndArea();
    }
    private void Update()
    {
      // Any key-down frame overwrites unsaved field values with what is stored.
      if (Input.anyKeyDown)
        {
            RefreshData();
        }

    }
}
