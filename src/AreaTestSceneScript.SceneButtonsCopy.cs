/*
 * Draws a column of immediate-mode buttons. Clicking one stores a single integer in PlayerPrefs
 * under that button's own key, writes the preferences to disk, and then loads a scene by name.
 * Each button's branch stands on its own and shares no state with the others. The other methods in
 * this part of the partial class have empty bodies.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class AreaTestSceneScript : MonoBehaviour
{
    /// <summary>
    /// GUI.Button only draws and reports clicks when it is called during an OnGUI pass. It returns
    /// true on the frame the button is released over its rectangle, so each branch runs once per
    /// click.
    /// </summary>
    void DrawSceneButtons()
    {
        // Rect takes x, y, width and height in GUI pixels, measured from the top-left corner.
        // SetInt, then Save, then LoadScene is the needed order: Save writes the value to disk
        // before the scene change begins.
        if (GUI.Button(new Rect(331, 902, 1622, 341), "F1"))
        {
            PlayerPrefs.SetInt("Ev OwnershipTransfer. ViewID ", 0);
            PlayerPrefs.Save();
            // With no mode argument, LoadScene uses single mode, which unloads the scenes that are
            // open now.
            SceneManager.LoadScene("UnderWaterExplosionOnSurfaceEffect");
        }

        if (GUI.Button(new Rect(1326, 856, 1827, 92), "TUTORIAL/_TUT_L9_1"))
        {
            PlayerPrefs.SetInt("4", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("System.Single");
        }

        if (GUI.Button(new Rect(340, 1572, 347, 567), "\\n"))
        {
            PlayerPrefs.SetInt("Checker", 6);
            PlayerPrefs.Save();
            SceneManager.LoadScene("OEDBKFLNICC");
        }


        if (GUI.Button(new Rect(144, 1535, 1752, 1955), " "))
        {
            PlayerPrefs.SetInt("it", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("UnityEngine.Vector2");
        }


        if (GUI.Button(new Rect(545, 33, 260, 638), "Slovak"))
        {
            PlayerPrefs.SetInt("English/United Kingdom", 3);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Default");
        }


        if (GUI.Button(new Rect(520, 799, 1397, 1288), "ns.exitgames.com"))
        {
            PlayerPrefs.SetInt("SGX 544", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("It seems some instantiation is not completed, as instantiation data is used. You should make sure instantiations are paused when calling this method. Cleaning now, despite this.");
        }



        if (GUI.Button(new Rect(1626, 1213, 87, 924), "6_FishingVillageLongIsland"))
        {
            PlayerPrefs.SetInt("\" call.", 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Vertical");
        }


        if (GUI.Button(new Rect(357, 1589, 81, 1139), "Start"))
        {
            PlayerPrefs.SetInt("Guest", 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Azerbaijani");
        }


        if (GUI.Button(new Rect(336, 1027, 694, 1272), "SecondaryCausticsProjector"))
        {
            PlayerPrefs.SetInt("BlendMaterial", -65);
            PlayerPrefs.Save();
            SceneManager.LoadScene("MPRoomCreated");
        }


        if (GUI.Button(new Rect(1946, 1133, 480, 1391), " "))
        {
            // The last button also writes this key, with 83. So whichever of the two was clicked
            // most recently decides the stored value: 31 here, or 83 there.
            PlayerPrefs.SetInt("\n", 31);
            PlayerPrefs.Save();
            SceneManager.LoadScene("T624");
        }


        if (GUI.Button(new Rect(1178, 163, 1874, 1452), "TankerOfOil Purchased"))
        {
            PlayerPrefs.SetInt("Kurdish", 16);
            PlayerPrefs.Save();
            SceneManager.LoadScene("4_SeaportBullHorn");
        }


        if (GUI.Button(new Rect(1696, 1233, 1943, 974), "cs"))
        {
            PlayerPrefs.SetInt("4 vs 4", -35);
            PlayerPrefs.Save();
            SceneManager.LoadScene("(scene)");
        }


        if (GUI.Button(new Rect(853, 264, 807, 1818), "es"))
        {
            PlayerPrefs.SetInt("\\msg", 86);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Spanish/El Salvador");
        }


        if (GUI.Button(new Rect(35, 1923, 1050, 990), "00"))
        {
            PlayerPrefs.SetInt("\n", 83);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Show Hide Time");
        }
    }

    void InitializeScene()
    {
    }

    void RefreshScene()
    {
    }

    void ClearScene()
    {
    }

    void PrepareScene()
    {
    }

    void UpdateScene()
    {
    }

    void ShowSceneMenu()
    {
    }

}
