using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The developers' tools, each run where its code expects: the stand-in level in its own scene, the editor's table import in the Menu scene.
public class DevToolsTests : Stage
{
	[Fact]
	public void TheDummyLevelCompletesTheMissionBeingPlayedAndTheMenuGrantsItsLocation()
	{
		Player.Boot(dataPath);
		EngineHost.RunSeconds(4f);
		MainMenuControl menu = Object.FindObjectOfType<MainMenuControl>();
		GameLevelData conquest = new GameLevelData { stratLocId = 2, levelType = LevelType.ConquerStrategicLocation, variant = 1 };
		menu.playerData.playerProgress = 17;
		menu.playerData.currentLevelsData.Add(conquest);
		menu.playerData.currentlyPlayingLevel = conquest;
		menu.SavePlayerData();
		Player.Run("load DummyLevel");
		Player.Run("click MissionCompleted");
		EngineHost.RunSeconds(1f);
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
		PlayerData data = Object.FindObjectOfType<MainMenuControl>().playerData;
		Assert.Contains(data.playerStratLocs, s => s.stratLocId == 2);
		Assert.DoesNotContain(data.currentLevelsData, l => l.stratLocId == 2 && l.levelType == LevelType.ConquerStrategicLocation);
		Assert.Equal(1, data.playCount);
	}

	[Fact]
	public void TheEditorsImportReadsTheShippedLevelTableIntoTheMenusLevelsAndSetsTheirFleetAndTributeTypes()
	{
		// The game played in the editor.
		EngineHost.Boot(dataPath, RuntimePlatform.WindowsEditor);
		Scenes.Register();
		Assets.Register();
		EngineHost.LoadSceneNow(0);
		EngineHost.RunSeconds(4f);
		MainMenuControl menu = Object.FindObjectOfType<MainMenuControl>();
		LevelParameters[] levels = menu.stratLocParameters.SelectMany(s => s.levelParameters).ToArray();
		int[] oil = levels.Select(l => l.oilRequired).ToArray();
		foreach (LevelParameters l in levels) { l.oilRequired = -1; l.fleetType = FleetType.Ship; l.tribuneType = TribuneType.Dollar; }
		Object.FindObjectOfType<CSVReader>().updateValues = true;
		EngineHost.Frame();
		Assert.Equal(oil, levels.Select(l => l.oilRequired));
		Assert.All(levels.Where(l => l.levelType == LevelType.TreasureHuntMission), l => Assert.Equal(FleetType.Submarine, l.fleetType));
		Assert.All(levels.Where(l => l.levelType == LevelType.ConquerStrategicLocation), l => Assert.Equal(FleetType.Any, l.fleetType));
		Assert.All(levels.Where(l => l.levelType == LevelType.ConvoyEscort), l => Assert.Equal(TribuneType.Oil, l.tribuneType));
	}
}
