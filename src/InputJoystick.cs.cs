/*
 * Drives an on-screen joystick knob from touch input and turns its position into two axis values.
 * Each frame while its panel is nearly opaque, Update raycasts the touches against the UI layer
 * and picks a target knob position inside sliderParent. That target is clamped to a box and then
 * to a circle of radius swingX, and the knob eases toward it. A finger that begins on the
 * foreground collider is remembered by id and keeps steering the knob even after it leaves the
 * colliders. The knob offset is then stretched from the circle onto the square and divided by
 * swingX and swingY, and GetValueXY hands out the result.
 */
using UnityEngine;

public class InputJoystick : MonoBehaviour
{
    #region Public Variables
    public Camera uiCamera;
    public Transform sliderHolder;
    public Transform sliderParent;
    public Collider foreGroundCollider;
    public Collider backGroundCollider;
    public Collider[] disableColliders;
    public LayerMask uiLayer;

    public float movementSpeed;
    public float swingX;
    public float swingY;
    public SliderType sliderType;
    public UIPanel parentPanel;
    public static Vector3[] touchPoints;
    public static Collider[] touchColliders;
    public static Vector3[] touchPositions;
    public static int[] touchIds;
    public static TouchPhase[] touchPhases;
    #endregion

    #region Private Variables
    /// <summary>
    /// Target local position in sliderParent space that Update moves sliderHolder toward. Its z is
    /// always set to the holder's own z.
    /// </summary>
    Vector3 sliderPosition;
    int touchIndex;
    /// <summary>
    /// -100 means no finger is captured. It is set by a touch that began on the foreground collider
    /// and cleared when that finger ends or is cancelled.
    /// </summary>
    private int touchID = -100;
    private float touchValueX;
    private float touchValueY;
    private bool isTouched;
    private float vX;
    private float vY;
    #endregion

    void Update()
    {
        //Force each frame, so we can react fast in gameplay
        if (parentPanel.alpha > 0.95f)
        {
            RaycastHit hit;

            var shouldReset = false;

            // The background collider is enabled only for the raycasts in the loop below and is
            // switched off again after it.
            backGroundCollider.enabled = true;
            for (var i = 0; i < Input.touchCount; i++)
            {
                var t = Input.GetTouch(i);
                var p = t.phase;

                var ray = uiCamera.ScreenPointToRay(t.position);

                if (Physics.Raycast(ray, out hit, float.PositiveInfinity, uiLayer.value))
                {
                    if (hit.collider == backGroundCollider || hit.collider == foreGroundCollider)
                    {
                        if (hit.collider == foreGroundCollider && p == TouchPhase.Began)
                        {
                            touchID = t.fingerId;
                            shouldReset = true;
                            sliderPosition = sliderParent.InverseTransformPoint(hit.point);
                            // Clamps to the ±swingX by ±swingY box, then trims to a circle of
                            // radius swingX. With swingX and swingY both 100, a point at (100,100)
                            // ends at about (70.7,70.7).
                            sliderPosition = new Vector3(Mathf.Clamp(sliderPosition.x, -swingX, swingX), Mathf.Clamp(sliderPosition.y, -swingY, swingY), sliderHolder.localPosition.z);
                            ClampMagnitudeVector();

                            // Leaving the loop here means later touches are not examined this
                            // frame, and this touch skips the finger-tracking step below.
                            break;
                        }

                        if (p == TouchPhase.Stationary || p == TouchPhase.Moved)
                        {
                            shouldReset = true;
                            sliderPosition = sliderParent.InverseTransformPoint(hit.point);
                            sliderPosition = new Vector3(Mathf.Clamp(sliderPosition.x, -swingX, swingX), Mathf.Clamp(sliderPosition.y, -swingY, swingY), sliderHolder.localPosition.z);
                            ClampMagnitudeVector();
                            break;
                        }

                        if (p == TouchPhase.Ended || p == TouchPhase.Canceled)
                        {
                            shouldReset = false;
                            touchID = -100;
                        }
                    }
                }

                // The captured finger steers even off the colliders. Its screen-space offset from
                // the knob's screen position becomes a sliderParent-local direction, clamped the
                // same way.
                if (t.fingerId == touchID && p != TouchPhase.Canceled && p != TouchPhase.Ended)
                {
                    shouldReset = true;
                    var dif = new Vector3(t.position.x, t.position.y, 0) - uiCamera.WorldToScreenPoint(sliderHolder.position);
                    if (dif != Vector3.zero)
                    {
                        sliderPosition = sliderParent.InverseTransformDirection(dif);
                        sliderPosition = new Vector3(Mathf.Clamp(sliderPosition.x, -swingX, swingX), Mathf.Clamp(sliderPosition.y, -swingY, swingY), sliderHolder.localPosition.z);
                        ClampMagnitudeVector();
                    }
                }
                else if (t.fingerId == touchID)
                {
                    // The captured finger ended or was cancelled, so it is released.
                    touchID = -100;
                }
            }

            backGroundCollider.enabled = false;

            // When nothing steered the knob this frame, only a Bouncing slider sends its target
            // back to the centre. Other types keep the last target.
            if (!shouldReset)
            {
                if (sliderType == SliderType.Bouncing)
                {
                    sliderPosition = Vector3.zero;
                }
            }


            // Unscaled delta time keeps the knob moving at movementSpeed local units per second
            // even when Time.timeScale changes.
            sliderHolder.localPosition = Vector3.MoveTowards(sliderHolder.localPosition, sliderPosition, Time.unscaledDeltaTime * movementSpeed);


            var localPos = new Vector3(sliderHolder.localPosition.x, sliderHolder.localPosition.y, 0);

            //stop forcing if in the middle
            if (localPos.x == 0 || localPos.y == 0)
            {
                // On an axis the plain ratio is used, which also keeps the atan below from
                // dividing by a zero x.
                touchValueX = sliderHolder.localPosition.x / swingX;
                touchValueY = sliderHolder.localPosition.y / swingY;
                return;
            }
            else
            {
                var givenTouch = Vector3.zero;
                var radians = 0f;
                var tanTemp = Mathf.Atan(Mathf.Abs(localPos.y / localPos.x));

                // The quadrant turns the first-quadrant angle into a full angle in 0..2π. For
                // example, x -1 and y 1 give π - π/4 = 3π/4.
                if (localPos.x > 0 && localPos.y > 0)
                {
                    radians = tanTemp;
                }
                else if (localPos.x < 0 && localPos.y > 0)
                {
                    radians = Mathf.PI - tanTemp;
                }
                else if (localPos.x < 0 && localPos.y < 0)
                {
                    radians = Mathf.PI + tanTemp;
                }
                else if (localPos.x > 0 && localPos.y < 0)
                {
                    radians = 2 * Mathf.PI - tanTemp;
                }

                radians = GetRadians(radians);

                var valueRange = 0f;

                // The sectors pick 1/max(|cos|,|sin|), the factor that stretches a point on the
                // circle onto the enclosing square. At 45° it is about 1.414, so (0.5,0.5) becomes
                // about (0.707,0.707). Exactly π/2 and 3π/2 fall in no sector, but they only occur
                // when x is 0, which returns earlier.
                if (radians >= 0 && radians <= Mathf.PI / 4 || radians >= 7 * Mathf.PI / 4 && radians <= 2 * Mathf.PI)
                {
                    valueRange = 1 / Mathf.Cos(radians);
                }
                else if (radians > Mathf.PI / 4 && radians < Mathf.PI / 2 || radians > Mathf.PI / 2 && radians < 3 * Mathf.PI / 4)
                {
                    valueRange = 1 / Mathf.Sin(radians);
                }
                else if (radians >= 3 * Mathf.PI / 4 && radians <= 5 * Mathf.PI / 4)
                {
                    valueRange = -1 / Mathf.Cos(radians);
                }
                else if (radians > 5 * Mathf.PI / 4 && radians < 3 * Mathf.PI / 2 || radians > 3 * Mathf.PI / 2 && radians < 7 * Mathf.PI / 4)
                {
                    valueRange = -1 / Mathf.Sin(radians);
                }

                givenTouch = localPos * valueRange;
                touchValueX = givenTouch.x / swingX;
                touchValueY = givenTouch.y / swingY;
            }
        }
    }

    #region Start/Stop Check
    void Awake()
    {
        sliderPosition = Vector3.zero;
    }

    void Start()
    {
        // Start runs after Awake, so the target becomes the knob's current place and the knob
        // begins with no pending movement.
        sliderPosition = sliderHolder.localPosition;
    }

    #endregion

    #region Update Values
    /// <summary>
    /// Limits the x,y part of the target to length swingX while keeping its z. swingY plays no part
    /// here.
    /// </summary>
    void ClampMagnitudeVector()
    {
        var t = new Vector3(sliderPosition.x, sliderPosition.y, 0);
        t = Vector3.ClampMagnitude(t, swingX);
        sliderPosition = new Vector3(t.x, t.y, sliderPosition.z);
    }

    /// <summary>
    /// Wraps an angle to 0..2π by working in degrees. Magnitudes over 360 are reduced by modulo,
    /// and negatives get 360 added and are checked again recursively; for example, -30° becomes
    /// 330°. Exactly 360° is kept as is.
    /// </summary>
    float GetRadians(float radians)
    {
        var degrees = radians * Mathf.Rad2Deg;
        if (Mathf.Abs(degrees) > 360f)
        {
            degrees = Mathf.Sign(degrees) * (Mathf.Abs(degrees) % 360f);
        }

        if (degrees > 360f)
        {
            degrees -= 360f;
            degrees = GetRadians(degrees * Mathf.Deg2Rad);
        }
        else if (degrees < 0f)
        {
            degrees += 360f;
            degrees = GetRadians(degrees * Mathf.Deg2Rad);
        }

        return degrees * Mathf.Deg2Rad;
    }
    #endregion

    #region Public Values
    /// <summary>
    /// Hands out the values from the most recent Update: first the horizontal one, then the
    /// vertical one.
    /// </summary>
    public void GetValueXY(out float huRotation, out float androidX)
    {
        huRotation = touchValueX;
        androidX = touchValueY;
    }
    #endregion
}
