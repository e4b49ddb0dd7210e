// The sea's surface: flat at sea level (no wave model is shown).
using UnityEngine;

public static class WaterSurface
{
	public static Vector3 upDirection => GameData.vectorUp;
	public static Vector3 GetWaveHeightAtPosition(Vector3 position) => new Vector3(position.x, GameData.seaLevel, position.z);
}
