/*
 * Drives a first-person walking camera from keyboard and mouse each frame. Start removes any
 * TFOrbitCamera from the main camera and caches the CharacterController. Update turns WASD into
 * movement, left-drag into pitch and yaw, and a quick second press into fast forward travel. It
 * then moves the controller and places the camera 0.8 units above this object.
 */
using UnityEngine;

/// <summary>
/// Simple free-fly camera control script. Resembles the one used in SceneView.
/// </summary>

public class TFFP : MonoBehaviour
{
	Camera theCam;
	CharacterController controller;

	/// <summary>
	/// Pitch and yaw in degrees, accumulated from mouse drag with no clamping.
	/// </summary>
	float ax = 0f;
	float ay = 0f;

	Vector3 lastPos = Vector3.zero;
	float lastClickTime = 0f;

	/// <summary>
	/// Set when a press follows the previous one within 0.5 s; cleared on release.
	/// </summary>
	bool dbl = false;
	bool isMouseDown = false;

    void Start () {
        theCam = Camera.main;
        TFOrbitCamera chase = theCam.GetComponent<TFOrbitCamera>();
        if (chase) Destroy(chase);
        controller = GetComponent<CharacterController>();
        lastPos = Input.mousePosition;
    }

    void Update() {
        Vector3 mov = Vector3.zero;
        if (Input.GetKey(KeyCode.W)) {
            mov.z = 1f;
        }
        if (Input.GetKey(KeyCode.S)) {
            mov.z = -1f;
        }
        if (Input.GetKey(KeyCode.A)) {
            mov.x = -1f;
        }
        if (Input.GetKey(KeyCode.D)) {
            mov.x = 1f;
        }
        // Base speed is 4 units per second, and Shift raises it to 20.
        mov *= 4f;
        if (Input.GetKey(KeyCode.LeftShift)) {
            mov *= 5f;
        }
        if (Input.GetMouseButtonDown(0)) {
            if (isMouseDown || Time.time - lastClickTime < 0.5f) {
                dbl = true;
            }
            isMouseDown = true;
            lastClickTime = Time.time;
            lastPos = Input.mousePosition;
        } else {
            isMouseDown = false;
        }
        if (Input.GetMouseButton(0)) {
            Vector3 delta = lastPos - Input.mousePosition;
            ax -= delta.y * 0.2f;
            ay -= delta.x * 0.2f;
            if (dbl) {
                mov.z = 20f;
            }
        } else {
            dbl = false;
        }
        Quaternion rotH = Quaternion.AngleAxis(ay, Vector3.up);
        Quaternion rotV = Quaternion.AngleAxis(ax, Vector3.left);
        theCam.transform.rotation = rotH * rotV;
        // Constant downward pull; only yaw rotates movement, so pitch never tilts walking.
        mov.y = -100f;
        controller.Move(rotH * mov * Time.deltaTime);
        theCam.transform.position = transform.position + new Vector3(0f, 0.8f, 0f);
        // Refreshed after use, so each frame's delta covers only that frame.
        lastPos = Input.mousePosition;
    }

    public TFFP() {
    }
}
