// Shows or hides a game object the way NGUITools.SetActive does, under the many names the variant files give that job.
using UnityEngine;

public static class Utility
{
	public static Quaternion oneEighty => GameData.one80;

	public static void SetActive(GameObject go, bool state) => NGUITools.SetActive(go, state);
	public static void ActivateGameObject(GameObject go, bool state) => SetActive(go, state);
	public static void SetActiveState(GameObject go, bool state) => SetActive(go, state);
	public static void EnableGameObject(GameObject go, bool state) => SetActive(go, state);
	public static void SetActivationState(GameObject go, bool state) => SetActive(go, state);
	public static void DoProFreeOrProSpecificStuffForThisScript(GameObject go, bool state) => SetActive(go, state);
	public static void ToggleDisableMaterialTintColorOfObjects(GameObject go, bool state) => SetActive(go, state);
}
