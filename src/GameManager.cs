// The mission scene's HUD and flow manager (GamePlayHUDScript is the same class under another name).
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager manager;

	public static bool isMultiplayerGame;
}
