// The start: boots the engine stand-in, registers the build's scenes and assets, loads scene 0 and runs the commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class HostProgram
{
	public static int Main(string[] args)
	{
		string data = "playerdata", file = null;
		bool touch = false;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
			else if (args[i] == "--touch") touch = true;
			else file = args[i];
		}
		Player.Boot(data, touch);
		TextReader input = file == null ? Console.In : new StreamReader(file);
		string line;
		while ((line = input.ReadLine()) != null && !Application.quitRequested)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			try { Player.Run(line); }
			catch (Exception e) when (e is FormatException || e is ArgumentException) { Console.WriteLine("host: " + e.Message); }
		}
		PlayerPrefs.Save();
		return 0;
	}
}

// Plays the Unity player's part for the program and for the tests.
public static class Player
{
	// With touch the player is the phone the game is made for (an Android device): the game's own device check chooses its touch controls.
	public static void Boot(string dataPath, bool touch = false)
	{
		EngineHost.Boot(dataPath, touch ? RuntimePlatform.Android : RuntimePlatform.WindowsPlayer);
		// The device is online: every service it reaches is a stand-in on this machine (the Photon loopback among them).
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Scenes.Register();
		Assets.Register();
		EngineHost.LoadSceneNow(0);
	}

	public static void Run(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
			case "frames": EngineHost.RunFrames(int.Parse(w[1])); break;
			case "seconds": EngineHost.RunSeconds(float.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture)); break;
			case "key": Input.HostPress(Key(w[1])); EngineHost.Frame(); Input.HostRelease(Key(w[1])); EngineHost.Frame(); break;
			case "hold": Input.HostPress(Key(w[1])); break;
			case "release": Input.HostRelease(Key(w[1])); break;
			case "mouse": Input.HostMouse(new Vector3(Num(w[1]), Num(w[2]), 0f)); break;
			case "tap" when Application.isMobilePlatform:
				Input.HostFinger(0, TapPoint(line, w)); EngineHost.Frame();
				Input.HostLift(0); EngineHost.Frame();
				break;
			// Fingers on the touch device: `finger N down X Y`, `finger N move X Y [FRAMES]` (gliding there over that many frames), `finger N up`.
			case "finger":
				int id = int.Parse(w[1]);
				if (w[2] == "up") { Input.HostLift(id); break; }
				Vector2 to = new Vector2(Num(w[3]), Num(w[4]));
				if (w[2] == "down" || w.Length < 6) { Input.HostFinger(id, to); break; }
				if (!Input.touches.Any(t => t.fingerId == id)) throw new ArgumentException("finger " + id + " is not down");
				Vector2 from = Input.touches.First(t => t.fingerId == id).position;
				for (int n = int.Parse(w[5]), i = 1; i <= n; i++) { Input.HostFinger(id, Vector2.Lerp(from, to, (float)i / n)); EngineHost.Frame(); }
				break;
			case "tap":
				Input.HostMouse(TapPoint(line, w));
				Input.HostPress(KeyCode.Mouse0); EngineHost.Frame();
				Input.HostRelease(KeyCode.Mouse0); EngineHost.Frame();
				break;
			case "click":
				if (!Click.Object(line.Substring(6).Trim())) Console.WriteLine("host: nothing to click named " + line.Substring(6).Trim());
				EngineHost.Frame();
				break;
			// Text typed on the device's keyboard (\b a backspace), delivered to the selected input in the next frame.
			case "type": Input.HostType(line.Substring(4).Trim().Replace("\\b", "\b")); EngineHost.Frame(); break;
			case "show": Show(); break;
			case "network": Application.internetReachability = w[1] == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; break;
			// A developer's way in: open a scene as the editor plays it (the dev tools' scenes), at the editor's time scale, not the splash's.
			case "load": UnityEngine.SceneManagement.SceneManager.LoadScene(w[1]); EngineHost.RunFrames(2); Time.timeScale = 1f; break;
			default: throw new ArgumentException("unknown command: " + line);
		}
	}

	static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }
	static float Num(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

	// `tap X Y` taps that screen point; `tap NAME` taps where the main camera sees the active object of that name.
	static Vector3 TapPoint(string line, string[] w)
	{
		float x, y;
		System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
		if (w.Length == 3 && float.TryParse(w[1], System.Globalization.NumberStyles.Float, inv, out x) && float.TryParse(w[2], System.Globalization.NumberStyles.Float, inv, out y))
			return new Vector3(x, y, 0f);
		if (w.Length < 2) throw new ArgumentException("tap needs a name or X Y");
		string name = line.Substring(line.IndexOf(w[1], w[0].Length, StringComparison.Ordinal)).Trim();
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no active object named " + name);
		Camera cam = Camera.main;
		if (cam == null) throw new ArgumentException("no main camera to tap " + name + " through");
		Vector3 p = cam.WorldToScreenPoint(go.transform.position);
		return new Vector3(p.x, p.y, 0f);
	}

	public static void Show()
	{
		Console.WriteLine("scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "  (t=" + Time.time.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "s, frame " + Time.frameCount + ")");
		List<string> roots = new List<string>();
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>()) if (go.transform.parent == null) roots.Add(go.name);
		Console.WriteLine("objects: " + string.Join(", ", roots));
		List<string> screens = new List<string>();
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
			if (System.Text.RegularExpressions.Regex.IsMatch(go.name, "(screen|popup)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase) && go.GetComponent<Collider>() == null) screens.Add(go.name);
		if (screens.Count > 0) Console.WriteLine("screens: " + string.Join(", ", screens));
		// What the main camera shows that a tap can reach, with the screen point `tap X Y` takes.
		List<string> tappable = new List<string>();
		Camera cam = Camera.main;
		if (cam != null)
			foreach (Collider c in UnityEngine.Object.FindObjectsOfType<Collider>())
			{
				Vector3 p = cam.WorldToScreenPoint(c.bounds.center);
				if (c.enabled && p.z > 0f && p.x >= 0f && p.y >= 0f && p.x <= Screen.width && p.y <= Screen.height && (cam.cullingMask & (1 << c.gameObject.layer)) != 0)
					tappable.Add(c.name + " (" + Mathf.RoundToInt(p.x) + " " + Mathf.RoundToInt(p.y) + ")");
			}
		if (tappable.Count > 0) Console.WriteLine("tappable: " + string.Join(", ", tappable));
		// The vessel under control and the view, as the screen shows them.
		NavalVesselControl vessel = NavalVesselControl.currentNavalVessel;
		if (vessel != null && cam != null)
			Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "vessel: {0} at ({1:0} {2:0.0} {3:0}) heading {4:0}, {5:0.0} knots{7}; camera heading {6:0}",
				vessel.name, vessel.transform.position.x, vessel.transform.position.y, vessel.transform.position.z, vessel.transform.eulerAngles.y, vessel.speedInKnots, cam.transform.eulerAngles.y, vessel.silentRunOn ? ", silent running" : ""));
		// The open tactical map: its state, and each vessel's blip at the screen point a finger takes.
		GameManager hud = GameManager.manager;
		if (hud != null && hud.mapScreenGO != null && hud.mapScreenGO.activeInHierarchy)
		{
			MapManager map = hud.mapManager;
			List<string> blips = new List<string>();
			foreach (NavalVesselBlip blip in map.mapHolder.GetComponentsInChildren<NavalVesselBlip>())
			{
				Vector3 p = hud.uiCamera.WorldToScreenPoint(blip.transform.position);
				blips.Add(blip.linkedNavalVessel.name + " (" + Mathf.RoundToInt(p.x) + " " + Mathf.RoundToInt(p.y) + ")");
			}
			Console.WriteLine("map: " + map.screenState + (map.currentNavalVesselBlip != null ? ", selected " + map.currentNavalVesselBlip.linkedNavalVessel.name + " with a path of " + map.currentNavalVesselBlip.linkedNavalVessel.userProvidedPath.Count + " points" : "") + "; blips: " + string.Join(", ", blips));
		}
		if (GUI.HostLastCaptions.Count > 0) Console.WriteLine("gui buttons: " + string.Join(" | ", GUI.HostLastCaptions.Select(Flat)));
		if (GUI.HostLastLabels.Count > 0) Console.WriteLine("gui labels: " + string.Join(" | ", GUI.HostLastLabels.Select(Flat)));
		foreach (UnityEngine.UI.Text t in UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Text>())
			if (t.enabled && t.text.Length > 0) Console.WriteLine("text " + t.name + ": " + Flat(t.text));
		foreach (GUIText t in UnityEngine.Object.FindObjectsOfType<GUIText>())
			if (t.enabled && !string.IsNullOrEmpty(t.text)) Console.WriteLine("text " + t.name + ": " + Flat(t.text));
		foreach (UILabel l in UnityEngine.Object.FindObjectsOfType<UILabel>())
			if (l.enabled && l.text.Length > 0) Console.WriteLine("label " + l.name + ": " + Flat(l.text));
	}

	static string Flat(string text) { return text.Replace("\r", "").Replace("\n", "\\n"); }
}
