// Engine stand-in: OnMouseDown for the collider under the mouse when the left button goes down, seen through the cameras from the highest depth down.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class MouseEvents
	{
		internal static void Send()
		{
			if (!Input.GetMouseButtonDown(0)) return;
			Vector3 mouse = Input.mousePosition;
			List<Camera> cams = new List<Camera>(Camera.allCameras);
			cams.Sort((a, b) => b.depth.CompareTo(a.depth));
			foreach (Camera cam in cams)
			{
				if (!cam.pixelRect.Contains(mouse)) continue;
				RaycastHit hit;
				int mask = cam.cullingMask & cam.eventMask & ~(1 << Physics.IgnoreRaycastLayer);
				if (!Physics.Raycast(cam.ScreenPointToRay(mouse), out hit, cam.farClipPlane, mask, QueryTriggerInteraction.UseGlobal)) continue;
				GameObject go = hit.collider.gameObject;
				foreach (Component c in go.GetComponents<MonoBehaviour>()) if (((MonoBehaviour)c).isActiveAndEnabled) EngineHost.SendMessageTo(c, "OnMouseDown", null);
				return;
			}
		}
	}
}
