/*
 * Turns mouse input into an orbit camera: left-drag changes pitch and yaw, middle-drag pans the
 * pivot along the current yaw, and the scroll wheel zooms. Each change rebuilds the transform from
 * pivot, angles and distance.
 */
using UnityEngine;

public class TFOrbitCamera : MonoBehaviour {
    
    /// <summary>
    /// x is pitch and y is yaw, both in degrees.
    /// </summary>
    private float x = 45, y = 0, distance = 300;
    private Vector3 pivotPoint = Vector3.zero;
    
    private Vector3 mousePosition = Vector3.zero;

    void Start () {
        UpdateCameraTransform();
    }

    void Update () {
        // Storing the press position keeps the first drag frame from jumping.
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(2))
            mousePosition = Input.mousePosition;
        
        if (Input.GetMouseButton(0))
        {
            Vector3 mouseDelta = Input.mousePosition - mousePosition;
            mousePosition = Input.mousePosition;

            float dx = mouseDelta.x * 0.5f;
            float dy = mouseDelta.y * 0.5f;

            x -= dy;
            y += dx;
            // Wraps yaw into 0–360, so 370 becomes 10.
            while (y > 360.0f)
                y -= 360.0f;
            while (y < 0.0f)
                y += 360.0f;
            // Keeps pitch between 1 and 89 so the camera stays above the pivot and never flips.
            x = Mathf.Clamp(x, 1f, 89f);

            UpdateCameraTransform();
        }

        if (Input.GetMouseButton(2))
        {
            Vector3 mouseDelta = Input.mousePosition - mousePosition;
            mousePosition = Input.mousePosition;

            Vector3 dir = new Vector3();
            dir.z = -mouseDelta.y;
            dir.x = -mouseDelta.x;
            
            // Scaling by distance keeps the pan speed steady on screen at any zoom.
            pivotPoint += Quaternion.AngleAxis(y, Vector3.up) * dir * distance * 0.005f;

            UpdateCameraTransform();
        }
        
        float deltaScroll = Input.GetAxis("Mouse ScrollWheel");
        if (deltaScroll != 0) {
            // Zoom is proportional: a scroll of 0.1 at distance 300 gives 270.
            distance -= deltaScroll * distance;
            distance = Mathf.Clamp(distance, 10, 2000f);

            UpdateCameraTransform();
        }
    }

    void UpdateCameraTransform()
    {
        transform.position = pivotPoint;

        transform.rotation = Quaternion.Euler(x, y, 0f);
        // Translate runs in local space after the rotation, so it backs away along the view
        // direction.
        transform.Translate(0f, 0, -distance);
    }
}
