// The host's `click NAME`: delivers a click to the active object of that name the way the UI receives it (uGUI, or NGUI through UICamera), else to an OnGUI button of that caption.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Click
{
	public static bool Object(string name)
	{
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
			if (go.name == name && (UGui(go) || Ngui(go))) return true;
		GUI.HostClick(name);
		EngineHost.Frame();
		return GUI.HostClickTaken;
	}

	// uGUI: the nearest object from go up its parents with pointer-click handlers gets the click (a Button's onClick, the game's own handlers).
	// Taken unless every handler there is a Selectable that can't be used.
	static bool UGui(GameObject go)
	{
		GameObject target = ExecuteEvents.GetEventHandler<IPointerClickHandler>(go);
		if (target == null) return false;
		bool taken = false;
		foreach (IPointerClickHandler h in target.GetComponents<IPointerClickHandler>())
		{
			Selectable s = h as Selectable;
			if (s == null || (s.IsActive() && s.IsInteractable())) taken = true;
		}
		PointerEventData data = new PointerEventData(EventSystem.current) { position = Input.mousePosition, pressPosition = Input.mousePosition, button = PointerEventData.InputButton.Left, clickCount = 1, clickTime = Time.unscaledTime, pointerPress = target, pointerEnter = go };
		ExecuteEvents.Execute(target, data, ExecuteEvents.pointerClickHandler);
		return taken;
	}

	// NGUI: an object with a collider on a layer a UICamera sees gets OnPress(true), OnPress(false) and OnClick from UICamera, as a pointer press and release over it would.
	static bool Ngui(GameObject go)
	{
		if (go.GetComponent<Collider>() == null || UICamera.FindCameraForLayer(go.layer) == null) return false;
		return UICamera.Click(go);
	}
}
