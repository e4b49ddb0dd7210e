// ButtonScript: Setup, the map's mission button placement (the PlaceAsMission family's plain name).
using UnityEngine;

public partial class ButtonScript
{
	public void Setup(Transform parent, Vector3 localPos, GameLevelData levelData) { PlaceAsMission1(parent, localPos, levelData); }
}
