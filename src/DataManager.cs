// What the loading scene and gameplay read of the menu's data: the player data, the graphics settings and the multiplayer data, all kept in GameData's one store.
public class DataManager
{
	public static readonly DataManager instance = new DataManager();
	public static PlayerData PlayerData { get => GameData.playerData; set => GameData.playerData = value; }
	public static GraphicsSettings GraphicsOptions { get => GameData.graphicsSettings; set => GameData.graphicsSettings = value; }
	public PlayerDataMultiplayer mpData { get => GameData.playerDataMultiplayer; set => GameData.playerDataMultiplayer = value; }
}
