/*
 * Forwards scroll and drag events on this object to a UIDraggableCamera, but only while this
 * component is enabled and its object is active.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Drag Camera")]
[ExecuteInEditMode]
public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;

	void Awake ()
	{
		// An assigned camera is kept; otherwise the parent search may leave it null, which both
		// handlers check before forwarding.
		if (draggableCamera == null) draggableCamera = NGUITools.FindInParents<UIDraggableCamera>(gameObject);
	}
	void OnScroll (float xyDistance)
	{
		if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null)
			draggableCamera.Scroll(xyDistance);
	}
	void OnDrag (Vector2 xyDistance)
	{
		if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null)
			draggableCamera.Drag(xyDistance);
	}
}
