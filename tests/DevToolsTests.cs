/*
 * Runs the game's developer-only scripts end to end and checks what they leave in scenes, saved
 * data and component fields. Most tests start the game through Player.Boot, then drive it with
 * scripted commands such as "load", "click" and "seconds". The editor-import test boots EngineHost
 * directly and loads the first scene itself. The tools that watch a bool field are triggered by
 * setting that field and running one EngineHost.Frame, after which the results are read.
 * StartFirstMission is shared setup for the tests that need the first story scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The developers' tools, each run where its code expects: the stand-in level and the level picker in their own scenes, the editor's table import in the Menu scene.
public class DevToolsTests : Stage
{
	[Fact]
	public void TheDummyLevelCompletesTheMissionBeingPlayedAndTheMenuGrantsItsLocation()
	{
		Player.Boot(dataPath);
		EngineHost.RunSeconds(4f);
		MainMenuControl menu = Object.FindObjectOfType<MainMenuControl>();
		GameLevelData conquest = new GameLevelData { stratLocId = 2, levelType = LevelType.ConquerStrategicLocation, variant = 1 };
		// A player partway through the game: the conquest entry for location 2 is both listed and
		// marked as being played, so completing the dummy level has a mission to resolve.
		menu.playerData.playerProgress = 17;
		menu.playerData.currentLevelsData.Add(conquest);
		menu.playerData.currentlyPlayingLevel = conquest;
		// Saved before the scene change so the state reaches the level scene and the menu that
		// comes back, not just this object's fields.
		menu.SavePlayerData();
		Player.Run("load DummyLevel");
		Player.Run("click MissionCompleted");
		EngineHost.RunSeconds(1f);
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
		// The menu is looked up again because the reload replaced it; the earlier reference
		// belongs to the unloaded scene.
		PlayerData data = Object.FindObjectOfType<MainMenuControl>().playerData;
		Assert.Contains(data.playerStratLocs, s => s.stratLocId == 2);
		Assert.DoesNotContain(data.currentLevelsData, l => l.stratLocId == 2 && l.levelType == LevelType.ConquerStrategicLocation);
		Assert.Equal(1, data.playCount);
	}

	[Fact]
	public void TheAreaTestScenesLevelButtonStoresItsNumberAndOpensTheSeaportScene()
	{
		Player.Boot(dataPath);
		Player.Run("load AreaTestScene");
		Assert.Equal("AreaTestScene", SceneManager.GetActiveScene().name);
		Player.Run("click Convoy Escort");
		// The button's level number is read from PlayerPrefs, where the seaport scene can pick it
		// up after the load.
		Assert.Equal(12, PlayerPrefs.GetInt("TestingLevelIndex"));
		Assert.Equal("0_SeaportTutorial", SceneManager.GetActiveScene().name);
		// Unity's == reports a destroyed object as null, so this checks that the area-test script
		// went away with its scene.
		Assert.True(Object.FindObjectOfType<AreaTestSceneScript>() == null);
		// With no menu data the scene plays the level and fleet it holds: its conquest, with the Flower under control.
		EngineHost.RunSeconds(2f);
		Assert.Equal(LevelType.ConquerStrategicLocation, GamePlayManager.manager.currentLevelData.levelType);
		Assert.Equal(VesselClass.FlowerClass, NavalVesselControl.currentNavalVessel.vesselClass);
	}

	[Fact]
	public void TheEditorsImportReadsTheShippedLevelTableIntoTheMenusLevelsAndSetsTheirFleetAndTributeTypes()
	{
		// The game played in the editor.
		EngineHost.Boot(dataPath, RuntimePlatform.WindowsEditor);
		// With EngineHost booted directly, scenes and assets are registered before scene index 0
		// can be loaded.
		Scenes.Register();
		Assets.Register();
		EngineHost.LoadSceneNow(0);
		EngineHost.RunSeconds(4f);
		MainMenuControl menu = Object.FindObjectOfType<MainMenuControl>();
		LevelParameters[] levels = menu.stratLocParameters.SelectMany(s => s.levelParameters).ToArray();
		// The shipped oil values are kept so the test can show that the import restores them
		// exactly.
		int[] oil = levels.Select(l => l.oilRequired).ToArray();
		// Each level gets values the import must overwrite (oil -1, Ship fleet, Dollar tribute),
		// so any level the table misses fails the checks below.
		foreach (LevelParameters l in levels) { l.oilRequired = -1; l.fleetType = FleetType.Ship; l.tribuneType = TribuneType.Dollar; }
		// The reader acts on this flag during the next frame.
		Object.FindObjectOfType<CSVReader>().updateValues = true;
		EngineHost.Frame();
		Assert.Equal(oil, levels.Select(l => l.oilRequired));
		// Only these three level types are checked, each for one field; the other fields and types
		// are not asserted.
		Assert.All(levels.Where(l => l.levelType == LevelType.TreasureHuntMission), l => Assert.Equal(FleetType.Submarine, l.fleetType));
		Assert.All(levels.Where(l => l.levelType == LevelType.ConquerStrategicLocation), l => Assert.Equal(FleetType.Any, l.fleetType));
		Assert.All(levels.Where(l => l.levelType == LevelType.ConvoyEscort), l => Assert.Equal(TribuneType.Oil, l.tribuneType));
	}

	// A new player's first story mission, from the menu's map.
	void StartFirstMission()
	{
		Player.Boot(dataPath);
		// Waits let the menu and map finish loading before each click or tap; the tapped object is
		// the first spawned level button.
		foreach (string line in new[] { "seconds 4", "click PlayButton", "seconds 2", "tap LevelButton(Clone)", "seconds 4" }) Player.Run(line);
		Assert.Equal("0_SeaportTutorial", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void TheMapsHelperLaysOutAsManyPathMarkersAsAskedUnderThePathHolder()
	{
		StartFirstMission();
		GenericHelperScript helper = Object.FindObjectOfType<GenericHelperScript>();
		MapManager map = helper.mapManager;
		// Six markers are asked for; setting instantiateBlips makes the helper act on the next
		// frame.
		helper.instantiateCount = 6;
		helper.instantiateBlips = true;
		EngineHost.Frame();
		// The helper clears the flag itself, so the layout runs once per request.
		Assert.False(helper.instantiateBlips);
		Assert.Equal(6, map.pathIndicatorGOs.Count);
		Assert.All(map.pathIndicatorHolders, t => Assert.Same(map.pathHolder, t.parent));
		// The markers are laid out hidden.
		Assert.All(map.pathIndicators, sprite => Assert.False(sprite.enabled));
	}

	[Fact]
	public void TheExposureToolMeasuresTheHullByItsRaysAndReadsItsInertia()
	{
		StartFirstMission();
		NavalVesselControl vessel = NavalVesselControl.currentNavalVessel;
		NavalVesselExposure tool = vessel.GetComponent<NavalVesselExposure>();
		tool.updateExposureData = true;
		EngineHost.Frame();
		// One slice per height step that meets the hull, two mirrored vertices per step along it, on the hull's sides.
		int along = Mathf.RoundToInt(vessel.vesselLength / vessel.exposureResolution + 0.5f);
		Assert.NotEmpty(vessel.exposureData.exposureSlices);
		Assert.All(vessel.exposureData.exposureSlices, slice => Assert.Equal(2 * along, slice.exposureSliceVertices.Count));
		Assert.All(vessel.exposureData.exposureSlices[0].exposureSliceVertices, v => Assert.Equal(vessel.vesselWidth / 2f, Mathf.Abs(v.x), 2));
		tool.calculateInertialTensor = true;
		EngineHost.Frame();
		// The tool's computed tensor is expected to equal the rigidbody's own.
		Assert.Equal(vessel.thisRigidbody.inertiaTensor, vessel.calculatedInertialTensor);
		tool.clearExposureData = true;
		EngineHost.Frame();
		// Clearing drops the whole exposure data object, not just its slices.
		Assert.Null(vessel.exposureData);
		// Measured again after the clear.
		tool.updateExposureData = true;
		EngineHost.Frame();
		Assert.NotEmpty(vessel.exposureData.exposureSlices);
	}
}
