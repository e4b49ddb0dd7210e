// What the menu hands to the next scenes: the player data and settings (all kept in GameData's one store) and a few menu vectors.
using UnityEngine;

public static class SharedData
{
	public static PlayerData sharedPlayerData { get => GameData.playerData; set => GameData.playerData = value; }
	public static PlayerData playerData { get => GameData.playerData; set => GameData.playerData = value; }
	public static GraphicsSettings sharedGraphicSettingData { get => GameData.graphicsSettings; set => GameData.graphicsSettings = value; }
	public static GameplaySettings sharedGameplaySettingData { get => GameData.gameplaySettings; set => GameData.gameplaySettings = value; }
	public static Vector3 upDirection => GameData.vectorUp;
	// A tribute icon sits on its map point (the code never shows an offset).
	public static Vector3 dollarIconOffset = Vector3.zero;
	public static Vector3 MapOffset => dollarIconOffset;
	public static Vector3 BaseScale => GameData.vectorOne;
}
