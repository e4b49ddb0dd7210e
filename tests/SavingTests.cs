/*
 * Plays a run through the menu with Player.Run, then clears the in-memory player data and boots
 * again on the same dataPath, checking that the oil, dollars, exchange total and inform setting
 * come back from disk.
 */
using UnityEngine;
using Xunit;

// What a run saves in the data folder is where the next start, with the same folder, begins.
public class SavingTests : Stage
{
	static MainMenuControl Menu => Object.FindObjectOfType<MainMenuControl>();

	[Fact]
	public void TheNextStartReadsBackThePlayersDataAndPlayerPrefs()
	{
		Player.Boot(dataPath);
		EngineHost.RunSeconds(4f);
		foreach (string line in new[] { "click PlayButton", "seconds 2", "click ExchangeMarketDollarLabel", "click ExchangeOilToDollar", "seconds 1" }) Player.Run(line);
		// The exchange takes oil from 1000 down to 900, a total of 100 exchanged.
		int oil = Menu.playerData.oil, dollars = Menu.playerData.dollars;
		Assert.Equal(900, oil);
		foreach (string line in new[] { "click BackButtonExChangeMarket", "click HomeButton", "click SettingButton", "click InformPlayerAboutMPGameButton" }) Player.Run(line);
		Assert.Equal(1, PlayerPrefs.GetInt("InformMPGameDuringSP"));
		// Cleared so the second boot must read the player data back from the data folder.
		GameData.playerData = null;

		Player.Boot(dataPath);
		EngineHost.RunSeconds(4f);
		Assert.Equal(oil, Menu.playerData.oil);
		Assert.Equal(dollars, Menu.playerData.dollars);
		Assert.Equal(oil.ToString(), Menu.oilLabel.text);
		Assert.Equal(100, Menu.playerData.totalOilExchange);
		Assert.Equal(1, PlayerPrefs.GetInt("InformMPGameDuringSP"));
		Assert.Equal("switch_on", Menu.informPlayerAboutMPGameSprite.spriteName);
	}
}
