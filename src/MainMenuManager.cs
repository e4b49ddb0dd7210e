// What gameplay reads of the menu: the player data (kept in GameData's one store) and the oil-well capture bar's speeds.
public static class MainMenuManager
{
	public static PlayerData localPlayerData { get => GameData.playerData; set => GameData.playerData = value; }
	// Bar units per second (the bar runs from -1 to 1; the code shows no speed: ten seconds from neutral to held).
	public static float unitsPerSecond = 0.1f;
	public static float unitsPerSecondHighPriority = 0.1f;
}
