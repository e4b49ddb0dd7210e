// What the menu remembers across a trip to a mission and back: where to return and what to open.
using UnityEngine;

public static class StaticMenuData
{
	public static bool returnToMultiplayerLobby;
	public static bool openPlayAfterPurchase;
	public static GameLevelData levelToPlay;
	// The multiplayer screen's oil counter pulses around its own size.
	public static Vector3 originalScaleMpScreenOilHolder = Vector3.one;
	public static Vector3 v1IncreaseVector => originalScaleMpScreenOilHolder;
}
