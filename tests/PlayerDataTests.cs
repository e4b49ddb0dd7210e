using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

// The player's data file: saved as the game saves it, loaded back by PlayerDataHolder into the one store the loading scene and gameplay read.
public class PlayerDataTests : Stage
{
	string SavePath => Application.persistentDataPath + "/PlayerDataInfo.dat";

	// The game's own savers (PluginManager.SavePlayerData, MainMenuControl.SavePlayerData, DummyLevel) don't compile yet;
	// this writes the file the way they all do: File.Create in persistentDataPath, then BinaryFormatter.Serialize.
	void SaveAsTheGameDoes(PlayerData data)
	{
		BinaryFormatter bf = new BinaryFormatter();
		FileStream file = File.Create(SavePath);
		bf.Serialize(file, data);
		file.Close();
	}

	[Fact]
	public void LoadPlayerDataReadsTheSavedFileIntoTheStoreTheLoadingSceneReads()
	{
		DateTime tributeTime = new DateTime(2024, 5, 17, 10, 30, 0);
		PlayerData saved = new PlayerData
		{
			oil = 1250, dollars = 780, playerProgress = 16, lastTipNo = 3, saveCounter = 41, gameTime = 3600.5,
			vesselsPlayerCanBuy = new List<VesselClass> { VesselClass.TenchClass, VesselClass.GearingClass },
			vesselsPlayerHasBought = new List<VesselData> { new VesselData(VesselClass.FlowerClass, 0.75f) },
			playerStratLocs = new List<StratLocData> { new StratLocData { stratLocId = 4, lastTribunetime = tributeTime } },
			currentlyPlayingLevel = new GameLevelData { stratLocId = 4, levelType = LevelType.ConvoyEscort, variant = 2, isFresh = true },
			lastMissionTribune = new TribuneDataLastMission { tribuneAmout = 300, tribuneType = TribuneType.Dollar, posOnMapx = 12f },
		};
		SaveAsTheGameDoes(saved);
		GameData.playerData = null;

		PlayerDataHolder holder = Make<PlayerDataHolder>("PlayerDataHolder");
		holder.LoadPlayerData();

		Assert.Same(holder, PlayerDataHolder.holder);
		PlayerData loaded = holder.playerData;
		Assert.NotSame(saved, loaded);
		Assert.Equal(1250, loaded.oil);
		Assert.Equal(780, loaded.dollars);
		Assert.Equal(16, loaded.playerProgress);
		Assert.Equal(41, loaded.saveCounter);
		Assert.Equal(3600.5, loaded.gameTime);
		Assert.Equal(new[] { VesselClass.TenchClass, VesselClass.GearingClass }, loaded.vesselsPlayerCanBuy);
		Assert.Equal(VesselClass.FlowerClass, loaded.vesselsPlayerHasBought[0].vesselClass);
		Assert.Equal(0.75f, loaded.vesselsPlayerHasBought[0].vesselHealth);
		Assert.Equal(tributeTime, loaded.playerStratLocs[0].lastTribunetime);
		Assert.Equal(LevelType.ConvoyEscort, loaded.currentlyPlayingLevel.levelType);
		Assert.Equal(2, loaded.currentlyPlayingLevel.variant);
		Assert.Equal(TribuneType.Dollars, loaded.lastMissionTribune.tribuneType);
		Assert.Equal(300, loaded.lastMissionTribune.tribuneAmout);
		// what the loading scene, gameplay and the plugin manager read is this same data
		Assert.Same(loaded, DataManager.PlayerData);
		Assert.Same(loaded, MainMenuManager.localPlayerData);
		Assert.Same(loaded, GameData.playerData);
		Assert.Same(loaded, PlayerDataHolder.LocalPlayerData);
	}

	[Fact]
	public void LoadPlayerDataWithoutAFileKeepsTheDataTheMenuHandedOver()
	{
		Assert.False(File.Exists(SavePath));
		PlayerData fromMenu = new PlayerData { oil = 90 };
		SharedData.sharedPlayerData = fromMenu;

		PlayerDataHolder holder = Make<PlayerDataHolder>("PlayerDataHolder");
		holder.LoadPlayerData();

		Assert.Same(holder, PlayerDataHolder.holder);
		Assert.Same(fromMenu, holder.playerData);
		Assert.Same(fromMenu, DataManager.PlayerData);
		Assert.False(File.Exists(SavePath));
	}
}
