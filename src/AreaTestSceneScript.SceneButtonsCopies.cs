/*
 * Draws groups of immediate-mode GUI buttons. When a button is clicked, it writes one integer into
 * PlayerPrefs, saves PlayerPrefs to storage and loads a scene by name. The five DrawSceneButtons
 * methods share no fields and differ only in their rectangles, labels, keys, values and scene
 * names. The EmptyHook methods have no bodies. Each button runs the same three steps in the same
 * order: SetInt, then Save, then SceneManager.LoadScene, so the value is stored before the current
 * scene is replaced. GUI.Button only draws and reports clicks during an OnGUI pass, so these
 * methods do nothing visible when called from anywhere else.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class AreaTestSceneScript : MonoBehaviour
{
  /// <summary>
  /// The body is empty, so a call returns at once with no side effect; the same holds for every
  /// other EmptyHook method here.
  /// </summary>
  private void EmptyHookA() {

  }
  private void EmptyHookB() {

  }
  private void EmptyHookC() {

  }
  /// <summary>
  /// Checks fourteen buttons in a fixed order on every call, and each one acts independently. A
  /// button's branch runs only on the GUI event in which that button reports a click, so the method
  /// usually changes nothing and just draws.
  /// </summary>
  private void DrawSceneButtonsA() {
        // Rect takes x, y, width and height in GUI pixels from the top-left corner. For example,
        // Rect(931, 691, 316, 1458) covers x 931 to 1247 and y 691 to 2149, and a click must land
        // inside that area.
        if (GUI.Button(new Rect(931f, 691f, 316f, 1458f), "fi")) {
            // SetInt replaces any value already stored under the same key, so clicking twice
            // leaves only the last value, not a count.
            PlayerPrefs.SetInt("MaskBlendMaterial", 0);
            // Save is called before the scene change so the value is written out even if the
            // application stops before PlayerPrefs would otherwise be saved. Values set without
            // Save can still be read in the next scene in the same session.
            PlayerPrefs.Save();
            // LoadScene with a name and no mode replaces the open scenes, which also destroys this
            // component's object unless it is kept across loads. The load happens on the next
            // frame, so the remaining buttons in this call are still checked. A name that is not
            // in the build's scene list only logs an error, and the current scene stays open.
            SceneManager.LoadScene("RADEON");
        }
        if (GUI.Button(new Rect(1200f, 105f, 1902f, 876f), "\" to target: ")) {
            PlayerPrefs.SetInt("PowerVR", 0);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Input Highlight");
        }
        // This rectangle is only 4 pixels wide, covering x 99 to 103 and y 1160 to 1604, so it
        // accepts clicks only in that narrow strip.
        if (GUI.Button(new Rect(99f, 1160f, 4f, 444f), "Ground Explosion")) {
            PlayerPrefs.SetInt(", our prefix is ", 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene("is your color\nyou are the Master Client");
        }
        if (GUI.Button(new Rect(1771f, 1035f, 608f, 138f), "score")) {
            // The stored value here is 6. Later buttons store larger numbers and negatives such as
            // -75, and SetInt keeps any 32-bit int unchanged.
            PlayerPrefs.SetInt("The ad was skipped before reaching the end.", 6);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Start");
        }
        if (GUI.Button(new Rect(1270f, 860f, 277f, 435f), "i am state ")) {
            PlayerPrefs.SetInt(" [", 7);
            PlayerPrefs.Save();
            SceneManager.LoadScene("GEFORCE");
        }
        // The label and the key are independent strings: the text drawn on the button has no
        // effect on which PlayerPrefs entry is written.
        if (GUI.Button(new Rect(418f, 226f, 170f, 1337f), "MB/_HEADING_CONVOYAMBUSH")) {
            PlayerPrefs.SetInt("[CFX_SpawnSystem.GetNextObject()] A new instance has been created for \"", 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene("SGX 544MP2");
        }
        if (GUI.Button(new Rect(378f, 962f, 837f, 845f), " > ")) {
            PlayerPrefs.SetInt("AmbushMaestro", 0);
            PlayerPrefs.Save();
            SceneManager.LoadScene("no");
        }
        if (GUI.Button(new Rect(1421f, 1455f, 1180f, 1724f), "playing")) {
            PlayerPrefs.SetInt("English/New Zealand", 8);
            PlayerPrefs.Save();
            SceneManager.LoadScene("M6");
        }
        if (GUI.Button(new Rect(1687f, 1675f, 706f, 1662f), " is Master Client now.")) {
            PlayerPrefs.SetInt("Randomly Distroy Ship", 31);
            PlayerPrefs.Save();
            SceneManager.LoadScene("All custom code for connection, player and scene management.\nAuto synchronization of room levels.\nUses PhotonAnimatoView for Animator synch.\nNew Unity UI all around, for Menus and player health HUD.\nFull step by step tutorial available online.");
        }
        if (GUI.Button(new Rect(782f, 1042f, 1607f, 1198f), "Ins")) {
            // A negative value is stored as given. Code that reads this key later gets -75 back,
            // not a clamped or default value.
            PlayerPrefs.SetInt("OpSetPropertiesOfRoom()", -75);
            PlayerPrefs.Save();
            SceneManager.LoadScene("UnityEngine.Vector2");
        }
        if (GUI.Button(new Rect(1613f, 1152f, 957f, 1439f), "0")) {
            PlayerPrefs.SetInt("terrorOfHighSeasLeaderboard", -9);
            PlayerPrefs.Save();
            SceneManager.LoadScene("com.ixnelix.enemywaters.dumsofoil");
        }
        // This rectangle (x 1173 to 2902, y 602 to 1575) overlaps the next one (x 1444 to 3173, y
        // 1128 to 2481), for example at (1500, 1200). There, the button called first takes the
        // mouse-down event and uses it, so only this earlier button reports the click.
        if (GUI.Button(new Rect(1173f, 602f, 1729f, 973f), "0_SeaportTutorial")) {
            PlayerPrefs.SetInt("PublishMessage parameters must be non-null and not empty.", -108);
            PlayerPrefs.Save();
            SceneManager.LoadScene("[/c]");
        }
        if (GUI.Button(new Rect(1444f, 1128f, 1729f, 1353f), "TweenVolume needs an AudioSource to work with")) {
            PlayerPrefs.SetInt("UnityEngine.", -5);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Server: {0}");
        }
        if (GUI.Button(new Rect(1348f, 1684f, 1887f, 1758f), "False")) {
            PlayerPrefs.SetInt("PunBasics-Room for 1", 37);
            PlayerPrefs.Save();
            SceneManager.LoadScene("0.0");
        }
  }
  /// <summary>
  /// Has the same structure as DrawSceneButtonsA: fourteen independent buttons, each doing SetInt,
  /// Save and LoadScene when clicked.
  /// </summary>
  private void DrawSceneButtonsB() {
        if (GUI.Button(new Rect(1095f, 339f, 805f, 65f), "Device not connected to Internet")) {
            PlayerPrefs.SetInt("TransferOwnership() view ", 0);
            PlayerPrefs.Save();
            SceneManager.LoadScene("zh-TW");
        }
        if (GUI.Button(new Rect(1719f, 634f, 388f, 1198f), "qu")) {
            PlayerPrefs.SetInt("sv", 8);
            PlayerPrefs.Save();
            SceneManager.LoadScene("[-]");
        }
        if (GUI.Button(new Rect(1231f, 301f, 392f, 1820f), "Reporter_show")) {
            PlayerPrefs.SetInt("Collecting terrain trees", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("ms-BN");
        }
        if (GUI.Button(new Rect(1811f, 1120f, 1677f, 1220f), "^")) {
            PlayerPrefs.SetInt("Boxes send ~10 updates per second when moving.", 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene("_");
        }
        // This rectangle starts 4 pixels from the left edge and covers x 4 to 331 and y 1777 to
        // 2064, so it lies near the left edge of the GUI area.
        if (GUI.Button(new Rect(4f, 1777f, 327f, 287f), "ReJoining previous room: ")) {
            PlayerPrefs.SetInt("Playername", 5);
            PlayerPrefs.Save();
            SceneManager.LoadScene("'!");
        }
        if (GUI.Button(new Rect(506f, 797f, 914f, 361f), "DeckGunPool")) {
            PlayerPrefs.SetInt("English", 8);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Network Error!");
        }
        if (GUI.Button(new Rect(1729f, 1703f, 900f, 268f), "\"\"")) {
            PlayerPrefs.SetInt("myRoom", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Unsubscribe called while not connected to front end server.");
        }
        if (GUI.Button(new Rect(335f, 1027f, 1737f, 188f), "id")) {
            PlayerPrefs.SetInt("Expected protocol set to UDP, due to encryption mode DatagramEncryption. Changing protocol in PhotonServerSettings from: ", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("OnPan");
        }
        if (GUI.Button(new Rect(128f, 1591f, 284f, 1872f), "TagPlayer: ")) {
            // Writes 90 under its key. Any other button that writes the same key would overwrite
            // it, because PlayerPrefs keeps one value per key.
            PlayerPrefs.SetInt("GC1000", 90);
            PlayerPrefs.Save();
            SceneManager.LoadScene("R");
        }
        if (GUI.Button(new Rect(571f, 688f, 919f, 1657f), "Serbian/Serbia and Montenegro")) {
            PlayerPrefs.SetInt("Chinese/Hong Kong", 22);
            PlayerPrefs.Save();
            SceneManager.LoadScene("_Emission");
        }
        if (GUI.Button(new Rect(785f, 649f, 1482f, 1558f), "\n")) {
            PlayerPrefs.SetInt("SP", 0);
            PlayerPrefs.Save();
            SceneManager.LoadScene("fr-CA");
        }
        // A width of 2 pixels limits this button to x 1649 to 1651, with y from 735 to 1662.
        if (GUI.Button(new Rect(1649f, 735f, 2f, 927f), "Playing")) {
            PlayerPrefs.SetInt("[NGUI] ", -107);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Mecanim Demo");
        }
        // This is one of the largest rectangles here, covering x 225 to 1666 and y 225 to 2004.
        // Any button called earlier in this method that overlaps it takes a shared click first.
        if (GUI.Button(new Rect(225f, 225f, 1441f, 1779f), "mr")) {
            PlayerPrefs.SetInt("_YellowLight", -90);
            PlayerPrefs.Save();
            SceneManager.LoadScene("open");
        }
        if (GUI.Button(new Rect(918f, 250f, 786f, 94f), "ar-OM")) {
            PlayerPrefs.SetInt("DrillingWell_Pillars", -104);
            PlayerPrefs.Save();
            SceneManager.LoadScene("fr");
        }
  }
  /// <summary>
  /// Like EmptyHookA, this has no body, as do the hooks that follow it.
  /// </summary>
  private void EmptyHookD() {

  }
  private void EmptyHookE() {

  }
  private void EmptyHookF() {

  }
  private void EmptyHookG() {

  }
  private void EmptyHookH() {

  }
  /// <summary>
  /// Works the same way as the earlier DrawSceneButtons methods: fourteen independent buttons, each
  /// writing one PlayerPrefs key and then loading a scene.
  /// </summary>
  private void DrawSceneButtonsC() {
        if (GUI.Button(new Rect(283f, 1331f, 1993f, 822f), "http://tinyurl.com/nmylf44")) {
            PlayerPrefs.SetInt("OnConnectedToMaster() was called by PUN. Now this client is connected and could join a room. Calling: PhotonNetwork.JoinRandomRoom();", 0);
            PlayerPrefs.Save();
            SceneManager.LoadScene(" (inactive)");
        }
        if (GUI.Button(new Rect(990f, 507f, 489f, 951f), " Mobile")) {
            PlayerPrefs.SetInt("Show Hide Time", 3);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Basics");
        }
        if (GUI.Button(new Rect(1484f, 1381f, 1376f, 1329f), "Concrete")) {
            PlayerPrefs.SetInt("Swedish/Finland", 7);
            PlayerPrefs.Save();
            SceneManager.LoadScene("\"");
        }
        // An x of 0 puts this button's left edge on the left edge of the GUI area; it spans x 0 to
        // 1099 and y 1170 to 2755.
        if (GUI.Button(new Rect(0f, 1170f, 1099f, 1585f), "wss://{0}:{1}")) {
            PlayerPrefs.SetInt("_RedLight", 3);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Fire1");
        }
        if (GUI.Button(new Rect(914f, 363f, 1713f, 1968f), "is your color")) {
            PlayerPrefs.SetInt("Tatar", 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene("PostExplosionSurfaceEffect");
        }
        if (GUI.Button(new Rect(146f, 1554f, 855f, 1960f), "\\")) {
            PlayerPrefs.SetInt("OnCreatedRoom", 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Ownership Transfer");
        }
        if (GUI.Button(new Rect(1536f, 1291f, 229f, 246f), " GameServer:")) {
            PlayerPrefs.SetInt("{0}{1}{2}={3}", 5);
            PlayerPrefs.Save();
            SceneManager.LoadScene("GC 800");
        }
        if (GUI.Button(new Rect(417f, 1629f, 1109f, 774f), "switch_off")) {
            // The key is just a string to PlayerPrefs. Writing it stores an integer under that
            // name and does not create or change any file with that name.
            PlayerPrefs.SetInt("/PlayerDataInfo.dat", 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene("K1");
        }
        if (GUI.Button(new Rect(360f, 935f, 96f, 1716f), "Kazakh")) {
            // This key is also written by a button in DrawSceneButtonsD with 27. Whichever of the
            // two buttons was clicked last decides the stored value, either -75 or 27.
            PlayerPrefs.SetInt("OEDBKFLNICC", -75);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Synchronize Parameters");
        }
        if (GUI.Button(new Rect(1845f, 85f, 1099f, 1343f), "GO==null")) {
            PlayerPrefs.SetInt("ar-SA", 25);
            PlayerPrefs.Save();
            SceneManager.LoadScene("InformMPGameDuringSP");
        }
        if (GUI.Button(new Rect(753f, 1469f, 475f, 438f), "SGX 543MP3")) {
            PlayerPrefs.SetInt("vi", -81);
            PlayerPrefs.Save();
            SceneManager.LoadScene("PunRespawn");
        }
        if (GUI.Button(new Rect(2f, 777f, 1871f, 889f), "ar-LY")) {
            // PlayerPrefs accepts long keys with spaces and line breaks. The whole string must
            // match exactly when the value is read back.
            PlayerPrefs.SetInt("Demonstrates how to use the PhotonTransformView component to synchronize position updates smoothly using inter- and extrapolation.\n\nThis demo also shows how to setup a Mecanim Animator to update animations automatically based on received position updates (without sending explicit animation updates).", -25);
            PlayerPrefs.Save();
            SceneManager.LoadScene("7XT");
        }
        if (GUI.Button(new Rect(1708f, 770f, 860f, 372f), "?")) {
            PlayerPrefs.SetInt("|", 67);
            PlayerPrefs.Save();
            SceneManager.LoadScene("OnStatusChanged: {0} current State: {1}");
        }
        if (GUI.Button(new Rect(538f, 759f, 1770f, 749f), "OnNavigate")) {
            PlayerPrefs.SetInt("PlayerName", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Menu");
        }
  }
  /// <summary>
  /// Follows the same pattern again, with fourteen buttons. One key here is shared with
  /// DrawSceneButtonsC, so the two methods can overwrite each other's stored value.
  /// </summary>
  private void DrawSceneButtonsD() {
        if (GUI.Button(new Rect(763f, 840f, 1810f, 660f), "Show Hide Memory")) {
            PlayerPrefs.SetInt("false", 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene("_WaterLevel");
        }
        if (GUI.Button(new Rect(983f, 1953f, 1476f, 1627f), "TIER2_VESSEL_REC")) {
            PlayerPrefs.SetInt("_LinearStrength", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("_Parameter");
        }
        if (GUI.Button(new Rect(1028f, 995f, 424f, 1888f), "Unity Version = ")) {
            PlayerPrefs.SetInt("/GameplaySettingInfo.dat", 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Is Audio Muted?");
        }
        if (GUI.Button(new Rect(1460f, 188f, 923f, 1401f), "clear all Missions")) {
            PlayerPrefs.SetInt("EKBCGPNICAC", 6);
            PlayerPrefs.Save();
            SceneManager.LoadScene("]");
        }
        if (GUI.Button(new Rect(65f, 185f, 1627f, 1222f), "TestingLevelIndex")) {
            PlayerPrefs.SetInt("Using Stopwatch as precision timer for PUN.", 3);
            PlayerPrefs.Save();
            SceneManager.LoadScene("ku");
        }
        // The x of 1991 means this rectangle starts far to the right. It covers x 1991 to 3427 and
        // y 1449 to 2764, so it is reachable only where the GUI area is at least that large.
        if (GUI.Button(new Rect(1991f, 1449f, 1436f, 1315f), "pl")) {
            PlayerPrefs.SetInt("Looking For Game/Group", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Icon_");
        }
        if (GUI.Button(new Rect(580f, 776f, 1661f, 1302f), "UnityEngine.Vector2")) {
            PlayerPrefs.SetInt("Multiplayer_lobby_BaseCharlie", 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene(". Client is not the MasterClient in this room.");
        }
        if (GUI.Button(new Rect(774f, 1624f, 1033f, 694f), "Cause: ")) {
            PlayerPrefs.SetInt(" /(),", 5);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Direction");
        }
        if (GUI.Button(new Rect(1962f, 26f, 191f, 1211f), "DrillingWell_Pillars")) {
            PlayerPrefs.SetInt("\":", 62);
            PlayerPrefs.Save();
            SceneManager.LoadScene("settings_btn_active");
        }
        if (GUI.Button(new Rect(415f, 1647f, 227f, 640f), "Not sending leave operation. State is not 'Joined': ")) {
            // This writes 27 to the same key that DrawSceneButtonsC sets to -75. After this click,
            // reads of that key return 27 until the other button is clicked.
            PlayerPrefs.SetInt("OEDBKFLNICC", 27);
            PlayerPrefs.Save();
            SceneManager.LoadScene("val");
        }
        if (GUI.Button(new Rect(1414f, 1299f, 368f, 1873f), "Avoid using this directly. Thanks.")) {
            PlayerPrefs.SetInt("Vessel Class", -67);
            PlayerPrefs.Save();
            SceneManager.LoadScene(" ");
        }
        // At 25 pixels high, this is the shortest rectangle in this method: it covers y 1601 to
        // 1626 and x 223 to 1254.
        if (GUI.Button(new Rect(223f, 1601f, 1031f, 25f), "Start")) {
            // The key is a single newline character. PlayerPrefs treats it like any other key
            // string and stores -37 under it.
            PlayerPrefs.SetInt("\n", -37);
            PlayerPrefs.Save();
            SceneManager.LoadScene("TankerOfOil Purchased");
        }
        if (GUI.Button(new Rect(1034f, 1788f, 1088f, 1585f), "2")) {
            PlayerPrefs.SetInt("Exception caught! ", 39);
            PlayerPrefs.Save();
            SceneManager.LoadScene("de-LU");
        }
        if (GUI.Button(new Rect(1362f, 361f, 933f, 1683f), "{0}.{1}.{2}")) {
            PlayerPrefs.SetInt("Guest", -54);
            PlayerPrefs.Save();
            SceneManager.LoadScene("com.ixnelix.enemywaters.tankerofoil");
        }
  }
  private void EmptyHookI() {

  }
  private void EmptyHookJ() {

  }
  private void EmptyHookK() {

  }
  /// <summary>
  /// The last group of fourteen buttons, built the same way as the others. Several of them share
  /// the same label text.
  /// </summary>
  private void DrawSceneButtonsE() {
        // This label is used by three buttons in this method. That is allowed, because GUI.Button
        // tells controls apart by call order and rectangle, not by text.
        if (GUI.Button(new Rect(1781f, 758f, 167f, 1662f), "Icon_")) {
            PlayerPrefs.SetInt("LevelFailed", 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene("data");
        }
        if (GUI.Button(new Rect(786f, 187f, 78f, 718f), "}")) {
            PlayerPrefs.SetInt("Bot", 3);
            PlayerPrefs.Save();
            SceneManager.LoadScene(", ");
        }
        if (GUI.Button(new Rect(1486f, 839f, 1222f, 1954f), "_RgbTex")) {
            PlayerPrefs.SetInt("_TintColor", 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene("UnityEngine.Color");
        }
        // Uses the same label as the first button, but a separate rectangle, key and scene.
        // Clicking either one only runs its own branch.
        if (GUI.Button(new Rect(1782f, 1558f, 517f, 1231f), "Icon_")) {
            PlayerPrefs.SetInt("Light-BulbGreen", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene("This Naval Warfare game by %40ixnelix is awesome. Check it out! %23Battleships %23Submarines");
        }
        if (GUI.Button(new Rect(1426f, 1054f, 1339f, 226f), "MovementSmoothing")) {
            PlayerPrefs.SetInt("DemoAnimator/Launcher: OnConnectedToMaster() was called by PUN. Now this client is connected and could join a room.\n Calling: PhotonNetwork.JoinRandomRoom(); Operation will fail if no room found", 6);
            PlayerPrefs.Save();
            SceneManager.LoadScene(" has no Animation component");
        }
        if (GUI.Button(new Rect(1474f, 270f, 1716f, 500f), "Pickup, Teams, Scores")) {
            PlayerPrefs.SetInt("en", 7);
            PlayerPrefs.Save();
            SceneManager.LoadScene("es");
        }
        if (GUI.Button(new Rect(459f, 233f, 245f, 1154f), ". Prefab must have a PhotonView component.")) {
            PlayerPrefs.SetInt("SupportLogger ", 3);
            PlayerPrefs.Save();
            SceneManager.LoadScene("switch_off");
        }
        if (GUI.Button(new Rect(1331f, 1113f, 323f, 311f), "This Naval Warfare game by %40ixnelix is awesome. Check it out! %23Battleships %23Submarines")) {
            PlayerPrefs.SetInt("ConnectToMaster() enabled isMessageQueueRunning. Needs to be able to dispatch incoming messages.", 4);
            PlayerPrefs.Save();
            SceneManager.LoadScene(" SecondsBeforeRespawn: ");
        }
        // The label "0.0" is only display text. The value actually stored is the integer -43.
        if (GUI.Button(new Rect(713f, 1807f, 1001f, 1872f), "0.0")) {
            PlayerPrefs.SetInt("DoJump", -43);
            PlayerPrefs.Save();
            SceneManager.LoadScene("TestingLevelIndex");
        }
        // The third button with this label. Reordering these calls changes which button takes a
        // click where rectangles overlap, because the earlier call gets the mouse-down first.
        if (GUI.Button(new Rect(379f, 988f, 1708f, 383f), "Icon_")) {
            PlayerPrefs.SetInt("ReJoinRoom failed. Client is not on Master Server or not yet ready to call operations. Wait for callback: OnJoinedLobby or OnConnectedToMaster.", -17);
            PlayerPrefs.Save();
            SceneManager.LoadScene("%20");
        }
        if (GUI.Button(new Rect(226f, 1404f, 907f, 270f), "Submarines/Submarine_")) {
            PlayerPrefs.SetInt("Date", -89);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Spanish/Guatemala");
        }
        if (GUI.Button(new Rect(340f, 1531f, 1224f, 844f), "Ignoring Connect() because app gets closed. If this is an error, check PhotonHandler.AppQuits.")) {
            PlayerPrefs.SetInt("Settings", -6);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Rhaeto-Romanic");
        }
        if (GUI.Button(new Rect(1890f, 727f, 792f, 309f), "Metal")) {
            PlayerPrefs.SetInt("Playing", 48);
            PlayerPrefs.Save();
            SceneManager.LoadScene("FToA");
        }
        // The last button checked in each call. It takes a click only where no earlier button in
        // this method overlaps the point clicked, with its rectangle covering x 6 to 252 and y 841
        // to 1634.
        if (GUI.Button(new Rect(6f, 841f, 246f, 793f), "Traffic-LightA")) {
            PlayerPrefs.SetInt("Please assign a camera to the ThirdPersonCamera script.", -105);
            PlayerPrefs.Save();
            SceneManager.LoadScene("Destroy(targetPhotonView) failed, cause targetPhotonView is null.");
        }
  }
}
