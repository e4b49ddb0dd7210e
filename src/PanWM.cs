/*
 * Tilts the object toward the mouse cursor each frame, adding a decaying sine shake driven by the
 * shared static shake_value. Update rebuilds the rotation from the one Start records, so Start
 * must run first.
 */
using UnityEngine;

public class PanWM : MonoBehaviour
{
	public Vector2 degrees = new Vector2(5f, 3f);

	private Vector2 sway = new Vector2(5f, 3f);

	public float range = 1f;

	public static float shake_speed = 10f;

	public static float shake_value = 0f;

	private float randomize = 0f;

	private Vector2 mouseAbsolute = Vector2.zero;

	private Transform _transform;

	private Quaternion originalRotation;

	private void  Start (){
		_transform = transform;
		originalRotation = _transform.localRotation;
	}

	private void  Update (){
		// Removes a fiftieth of the shake each frame, so the decay is per frame, not per second:
		// 10 becomes 9.8.
		shake_value += (0f - shake_value) / 50f;
		randomize += shake_speed * Time.deltaTime;
		sway = new Vector2(Mathf.Sin(randomize * 5f) * shake_value, Mathf.Sin(randomize * 3f) * shake_value);
		float smooth = Time.deltaTime;
		Vector3 mousepos = Input.mousePosition;
		float midw = (float)Screen.width * 0.5f;
		float midh = (float)Screen.height * 0.5f;
		if (range < 0.1f) {
			range = 0.1f;
		}
		// Cursor offset from the screen centre, scaled to -1..1 and divided by range; with range
		// 0.5 the tilt is already full halfway to the edge.
		float adjustedWidth = Mathf.Clamp((mousepos.x - midw) / midw / range, -1f, 1f);
		float adjustedHeight = Mathf.Clamp((mousepos.y - midh) / midh / range, -1f, 1f);
		mouseAbsolute = Vector2.Lerp(mouseAbsolute, new Vector2(adjustedWidth, adjustedHeight), smooth * 5f);
		_transform.localRotation = originalRotation * Quaternion.Euler(-mouseAbsolute.y * degrees.y + sway.y, mouseAbsolute.x * degrees.x + sway.x, 0f);
		// Clears the world-space roll left by the parent or the local rotation.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,0);
	}
}
