// The loading scene and the mission scenes: LoadingSceneScript, and each mission's GamePlayManager with its level content, HUD, camera and pools.
using UnityEngine;

public static class MissionScenes
{
	public static void Loading() { }

	public static void Mission() { }
}
