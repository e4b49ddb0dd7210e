// The multiplayer mission scenes: one builder for the game areas a room names, made of the mission scenes' parts, with the HUD's deploy buttons.
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class MultiplayerScenes
{
	// The code never names a multiplayer scene: MainMenuControl.StartMultiplayerGame has the loading scene load the room's GameArea by its name.
	public static readonly string[] Areas = { GameArea.FishingVillage.ToString(), GameArea.BaseCharlie.ToString(), GameArea.PortRoland.ToString() };

	public static void Register()
	{
		foreach (string area in Areas) EngineHost.RegisterScene(area, Area);
	}

	// A part of the mission scenes' builder (MissionScenes), called as that builder calls it.
	static object Part(string name, params object[] args)
	{
		return typeof(MissionScenes).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, args);
	}

	// The HUD, camera, terrain and pools of a mission scene, and its GamePlayManager with the multiplayer spawn points, oil well and result
	// checkpoints (the single-player levels it also holds, those of the first location, stay unused: a multiplayer match loads none).
	static void Area()
	{
		// Each vessel's view sends and receives its MPNavalVesselControl's state: the multiplayer prefabs' observed component.
		foreach (VesselParameters v in Data.Vessels())
		{
			GameObject prefab = Resources.Load<GameObject>("MP_" + (Assets.IsSubmarine(v.vesselClass) ? "Submarine_" : "Ship_") + v.vesselClass);
			PhotonView view = prefab.GetComponent<PhotonView>();
			if (view.ObservedComponents.Count == 0) view.ObservedComponents.Add(prefab.GetComponent<MPNavalVesselControl>());
		}
		Camera uiCamera = Build.UICamera("UICamera");
		GameManager hud = (GameManager)Part("Hud", uiCamera);
		Part("CameraControl");
		Part("Terrain", SceneManager.GetActiveScene().name);
		foreach (string pool in MissionScenes.Pools) Build.Root<PathologicalGames.SpawnPool>(pool).poolName = pool;
		Part("GamePlay", 1);
		Build.Wake();
		// The HUD's ship-or-submarine popup deploys the vessel chosen in the menu.
		GamePlayManager gpm = Object.FindObjectOfType<GamePlayManager>();
		Build.Button(hud.selectShipOrSubPopupGO.transform, gpm, "DeployMPShip");
		Build.Button(hud.selectShipOrSubPopupGO.transform, gpm, "DeployMPSub");
	}
}
