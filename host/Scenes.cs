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

	// The first scene: the splash's own code starts the plugins and loads Menu; PluginManager and MultiplayerManager keep themselves alive.
	static void Splash()
	{
		SplashScreenManager splash = Build.Root<SplashScreenManager>("SplashScreenManager");
		splash.bannerSound = splash.gameObject.AddComponent<AudioSource>();
		splash.bannerSound.clip = (AudioClip)Build.Placeholder(typeof(AudioClip), "banner");
		Build.Fill(Build.Root<PluginManager>("PluginManager"));
		Build.Root<MultiplayerManager>("MultiplayerManager");
		Build.Wake();
	}
	static void Menu() { MenuScene.Create(); }
	static void Loading() { MissionScenes.Loading(); }
	static void Mission() { MissionScenes.Mission(); }
}
