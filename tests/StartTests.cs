using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The program's start as a player sees it: the splash, the plugins, then the menu set up from the data files and the saved player data.
public class StartTests : Stage
{
	[Fact]
	public void TheSplashStartsThePluginsAndOpensTheMenuWithANewPlayersOilDollarsAndMap()
	{
		Player.Boot(dataPath);
		Assert.Equal("Splash", SceneManager.GetActiveScene().name);
		EngineHost.RunSeconds(4f);
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
		Assert.True(PluginManager.manager != null);
		Assert.True(Object.FindObjectOfType<MultiplayerManager>() != null);
		MainMenuControl menu = Object.FindObjectOfType<MainMenuControl>();
		Assert.True(menu.mainMenuScreen.activeInHierarchy);
		Assert.Equal("1000", menu.oilLabel.text);
		Assert.Equal("1000", menu.dollarLabel.text);
		// Every location of the data file but the tutorial's (the first, with an icon of its own) stands on the map, none owned yet; the first story mission waits there.
		Assert.Equal(Data.StratLocs().Skip(1).Select(s => s.stratLocId), menu.listOfStratLocIcons.Select(i => i.stratlocid));
		Assert.DoesNotContain(menu.listOfStratLocIcons, i => i.fuelbar.thisGameObj.activeSelf);
		ButtonScript mission = menu.mapGO.GetComponentsInChildren<ButtonScript>(true).Single(b => b.buttonType == ButtonType.Mission);
		Assert.Equal(LevelType.StoryMission, mission.thisButtonLevelData.levelType);
		Assert.Equal(1, mission.thisButtonLevelData.variant);
	}
}
