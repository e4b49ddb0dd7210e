// The build's scenes, in build order: each builder creates the objects the scene holds, with the game's own components.
using UnityEngine;

public static class Scenes
{
	public static readonly string[] Missions = { "0_SeaportTutorial", "1_RunwaySingle", "2_SeaportCrescent", "3_SeaportHighMountain", "4_SeaportBullHorn", "5_RunwayDouble", "6_FishingVillageLongIsland", "7_FishingVillageSmallIsland", "8_HiddenBase", "9_InsectMountain" };

	public static void Register()
	{
		EngineHost.RegisterScene("Splash", Splash);
		EngineHost.RegisterScene("Menu", Menu);
		EngineHost.RegisterScene("loadingScene", Loading);
		foreach (string mission in Missions) EngineHost.RegisterScene(mission, Mission);
	}

	// SplashScreenManager, PluginManager and MultiplayerManager join here when the game's core compiles.
	static void Splash() { }
	static void Menu() { }
	static void Loading() { }
	static void Mission() { }
}
