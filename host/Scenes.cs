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
		EngineHost.RegisterScene("DummyLevel", DummyLevel);
		EngineHost.RegisterScene("AreaTestScene", AreaTestScene);
		MultiplayerScenes.Register();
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
	// A developer's stand-in level (opened with `load DummyLevel`): its uGUI buttons complete the level being played or go home; its debug buttons show.
	static void DummyLevel()
	{
		DummyLevel level = Build.Root<DummyLevel>("DummyLevel");
		level.GuiSystem = true;
		level.PlayerDataHolderPrefab = EngineHost.CreateAsset("PlayerDataHolder", go => go.AddComponent<PlayerDataHolder>());
		foreach (string handler in new[] { "MissionCompleted", "HomeButtonClicked" })
		{
			UnityEngine.UI.Button button = Build.Child<UnityEngine.UI.Button>(level.transform, handler);
			button.onClick.AddListener((UnityEngine.Events.UnityAction)System.Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction), level, handler));
		}
		Build.Wake();
	}

	// A developer's level picker (opened with `load AreaTestScene`): its OnGUI buttons store the level's number and open the seaport scene.
	static void AreaTestScene()
	{
		Build.Root<AreaTestSceneScript>("AreaTestSceneScript");
		Build.Wake();
	}

	static void Loading() { MissionScenes.Loading(); }
	static void Mission() { MissionScenes.Mission(); }
}
