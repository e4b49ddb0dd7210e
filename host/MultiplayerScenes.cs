// The multiplayer mission scenes: one builder for the game areas a room names, made of the mission scenes' parts, with the HUD's deploy buttons.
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

	// The HUD, camera, terrain and pools of a mission scene, and its GamePlayManager with the multiplayer spawn points, oil well and result
	// checkpoints (the single-player levels it also holds, those of the first location, stay unused: a multiplayer match loads none).
	static void Area()
	{
		Camera uiCamera = Build.UICamera("UICamera");
		GameManager hud = MissionScenes.Hud(uiCamera);
		MissionScenes.CameraControl();
		MissionScenes.Terrain(SceneManager.GetActiveScene().name);
		foreach (string pool in MissionScenes.Pools) Build.Root<PathologicalGames.SpawnPool>(pool).poolName = pool;
		MissionScenes.GamePlay(1);
		Build.Wake();
		// The HUD's ship-or-submarine popup deploys the vessel chosen in the menu.
		GamePlayManager gpm = Object.FindObjectOfType<GamePlayManager>();
		Build.Button(hud.selectShipOrSubPopupGO.transform, gpm, "DeployMPShip");
		Build.Button(hud.selectShipOrSubPopupGO.transform, gpm, "DeployMPSub");
	}
}
