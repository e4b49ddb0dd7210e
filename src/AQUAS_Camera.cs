/*
 * Keeps the attached camera rendering a depth texture while this component is enabled and switches
 * it off when disabled.
 */
using UnityEngine;
[RequireComponent(typeof(Camera))]
[AddComponentMenu ("AQUAS/AQUAS Camera")]

public class AQUAS_Camera : MonoBehaviour {

	/// <summary>
	/// Filled from this GameObject's Camera when unassigned; RequireComponent ensures one exists.
	/// </summary>
	public Camera attachedCamera;

	void Start() {
		EnsureDepthTexture ();
	}

	void OnDisable() {
		if (attachedCamera == null ) {
			attachedCamera = GetComponent<Camera> ();
		}
		attachedCamera.depthTextureMode = DepthTextureMode.None;
	}

	private void EnsureDepthTexture() {
		if (attachedCamera == null ) {
			attachedCamera = GetComponent<Camera> ();
		}
		// Only replaces None, so other existing modes survive here.
		if (attachedCamera.depthTextureMode == DepthTextureMode.None ) {
			attachedCamera.depthTextureMode = DepthTextureMode.Depth;
		}
	}

	void OnEnable() {
		if (attachedCamera == null ) {
			attachedCamera = GetComponent<Camera> ();
		}
		// Overwrites any existing mode, unlike EnsureDepthTexture.
		attachedCamera.depthTextureMode = DepthTextureMode.Depth;
	}
}
