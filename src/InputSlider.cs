/*
 * A touch-driven slider whose handle moves along one axis. Each frame Update raycasts every touch
 * against the UI layer. A finger that begins on the foreground collider is tracked by its
 * fingerId, and later moves over either collider drag the target position (localPos), clamped to
 * ±swing. That target is snapped to the nearest segment when the slider is segmented. The holder
 * then eases toward the target at movementSpeed. GetValue reads the holder's actual position,
 * GetValueInstant reads the target, and the Set methods map 0..1 onto -swing..swing.
 */
using UnityEngine;
using System.Collections.Generic;

public class InputSlider : MonoBehaviour {

    public Camera uiCamera;
    public Transform sliderHolder;
    public Transform sliderParent;
    public Collider foreGroundCollider;
    public Collider backGroundCollider;
    public LayerMask uiLayer;
    public float movementSpeed;

    [HideInInspector]
    public bool isBeingTouched;

    public float swing;

    public enum Direction { Horizontal, Vertical}
    public Direction sliderDirection;

    public enum SliderType { Bouncing, Fixed}
    public SliderType sliderType;

    public enum SegmentType { Continuous, Segmented}
    public SegmentType segmentType;
    public float[] segments;

    public UIPanel parentPanel;

    public static Vector3[] touchPoints;
    public static Collider[] touchColliders;
    public static Vector3[] touchPositions;
    public static int[] touchIds;
    public static TouchPhase[] touchPhases;

    private Vector3 localPos;
    /// <summary>
    /// Shared loop counter for the loops in Update, SegmentSnap and GetValue; none of these loops
    /// calls another, so they never reset each other's count.
    /// </summary>
    private int i;
    /// <summary>
    /// Finger ids that began on the foreground collider and have not yet ended; only these fingers
    /// can drag the slider.
    /// </summary>
    private List<int> activeFingers;

    void Awake() {
        localPos = Vector3.zero;
        activeFingers = new List<int>();
    }

    void Start()
    {
        // Taking the holder's starting position as the target keeps a Fixed slider where it was
        // placed until it is touched.
        localPos = sliderHolder.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        // Set when a tracked finger moved the target this frame; otherwise the release logic below
        // applies.
        bool free = false;
        isBeingTouched = false;
        for (i = 0; i < Input.touchCount; i++)
        {
            Touch t = Input.GetTouch(i);
            if (Physics.Raycast(uiCamera.ScreenPointToRay(t.position), out hit, Mathf.Infinity, uiLayer.value))
            {

                // Only a touch that begins on the foreground claims the slider; the background
                // collider can only continue a drag already in progress.
                if (hit.collider == foreGroundCollider && t.phase == TouchPhase.Began)
                {
                    {
                        activeFingers.Add(t.fingerId);
                        {
                            free = true;
                            isBeingTouched = true;
                            // The hit point is taken into sliderParent's space, and only the
                            // slider's axis is kept; the other axes come from the holder's current
                            // position. With swing 2, a local y of 3.5 clamps to 2.
                            localPos = sliderParent.InverseTransformPoint(hit.point);
                            if (sliderDirection == Direction.Vertical)
                            {
                                localPos = new Vector3(sliderHolder.localPosition.x, Mathf.Clamp(localPos.y, -swing, swing), sliderHolder.localPosition.z);
                            }
                            else if (sliderDirection == Direction.Horizontal)
                            {
                                localPos = new Vector3(Mathf.Clamp(localPos.x, -swing, swing), sliderHolder.localPosition.y, sliderHolder.localPosition.z);
                            }
                            // Ends the touch loop, so the first touch that sets the target decides
                            // this frame's position.
                            break;
                        }
                    }
                }
                else if ((t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved) 
                    && (hit.collider == backGroundCollider || hit.collider == foreGroundCollider))
                {
                    {
                        // A finger that started elsewhere and slides onto the slider is ignored.
                        if (activeFingers.Contains(t.fingerId))
                        {
                            free = true;
                            isBeingTouched = true;
                            localPos = sliderParent.InverseTransformPoint(hit.point);
                            if (sliderDirection == Direction.Vertical)
                            {
                                localPos = new Vector3(sliderHolder.localPosition.x, Mathf.Clamp(localPos.y, -swing, swing), sliderHolder.localPosition.z);
                            }
                            else if (sliderDirection == Direction.Horizontal)
                            {
                                localPos = new Vector3(Mathf.Clamp(localPos.x, -swing, swing), sliderHolder.localPosition.y, sliderHolder.localPosition.z);
                            }
                            break;
                        }
                    }
                }
                else if(t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
				{
					{
						if (activeFingers.Contains(t.fingerId))
						{
                            activeFingers.Remove(t.fingerId);
						}
					}
				}
			}
			else if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
			{
				// A touch that ends off the UI layer still releases its finger; removing an id
				// that is not in the list does nothing.
				activeFingers.Remove(t.fingerId);
			}
		}

        // With no finger driving it, a Bouncing slider returns its target to the origin, while a
        // Fixed slider keeps its last target.
        if (!free)
        {
            if (sliderType == SliderType.Bouncing)
            {
                localPos = Vector3.zero;
            }
        }

        // Snapping is applied to the target, so the handle glides to the chosen segment instead of
        // following the raw finger position.
        SegmentSnap();

        // Each frame's step is capped at movementSpeed times unscaled delta time, so the slider
        // keeps moving while timeScale is zero. For example, a speed of 5 and a frame of 0.02 s
        // allow 0.1 units per frame.
        sliderHolder.localPosition = Vector3.MoveTowards(sliderHolder.localPosition, localPos, movementSpeed * Time.unscaledDeltaTime);
    }

    /// <summary>
    /// Replaces the target's axis coordinate with the closest entry in segments. On a tie the
    /// strict comparison keeps the earlier index. An empty array leaves the target unchanged.
    /// </summary>
    private void SegmentSnap()
    {
        if (segmentType == SegmentType.Segmented)
        {
            int minSegment = -1;
            float segmentDifference = Mathf.Infinity;
            for (i = 0; i < segments.Length; i++)
            {
                // Distance is measured on the slider's own local axis.
                float temp = Mathf.Abs(segments[i] - (sliderDirection == Direction.Horizontal ? localPos.x : localPos.y));
                if (temp < segmentDifference)
                {
                    segmentDifference = temp;
                    minSegment = i;
                }
            }
            if (minSegment != -1)
            {
                if (sliderDirection == Direction.Horizontal)
                {
                    localPos = new Vector3(segments[minSegment], localPos.y, localPos.z);
                }
                else
                {
                    localPos = new Vector3(localPos.x, segments[minSegment], localPos.z);
                }
            }
        }
    }

    public float GetValue()
    {
        if (segmentType == SegmentType.Segmented)
        {
            int minSegment = -1;
            float segmentDifference = Mathf.Infinity;
            for (i = 0; i < segments.Length; i++)
            {
                float temp = Mathf.Abs(segments[i] - (sliderDirection == Direction.Horizontal ? sliderHolder.localPosition.x : sliderHolder.localPosition.y));
                if (temp < segmentDifference)
                {
                    segmentDifference = temp;
                    minSegment = i;
                }
            }
            if (minSegment != -1)
            {
                // The result reduces to index / (segments.Length - 1) and depends only on the
                // index, not on the segment values. With 3 segments, index 2 gives 1.0.
                float segmentPortion = swing * 2 / (float)(segments.Length - 1);
                return minSegment * segmentPortion / (swing*2);
            }
        }
        else
        {
            if (sliderDirection == Direction.Vertical)
            {
                // Maps -swing..swing onto 0..1; with swing 2 and y = 1 the result is 0.75.
                return (sliderHolder.localPosition.y + swing) / (swing * 2);
            }
            else if (sliderDirection == Direction.Horizontal)
            {
                return (sliderHolder.localPosition.x + swing) / (swing * 2);
            }
        }
        // Reached when Segmented is set and segments is empty.
        return 0;
    }

    /// <summary>
    /// Reads the target rather than the holder, so it reports where the handle is heading.
    /// </summary>
    public float GetValueInstant()
    {
        if (sliderDirection == Direction.Vertical)
        {
            return (localPos.y + swing) / (swing * 2);
        }
        else if (sliderDirection == Direction.Horizontal)
        {
            return (localPos.x + swing) / (swing * 2);
        }
        return 0;
    }

    /// <summary>
    /// Snaps the target, then jumps the holder straight to it without easing.
    /// </summary>
    public void SetValueInstant(float f)
    {
        SetValue(f);
        sliderHolder.localPosition = localPos;
    }

    /// <summary>
    /// Maps f from 0..1 onto -swing..swing and zeroes the other axes. With swing 2, f = 0.25 gives
    /// -1. On a Bouncing slider, the next untouched Update resets this target to zero.
    /// </summary>
    public void SetValue(float f)
    {
        if (sliderDirection == Direction.Vertical)
        {
            localPos = new Vector3(0f, 2f * swing * f - swing, 0f);
        }
        else if (sliderDirection == Direction.Horizontal)
        {
            localPos = new Vector3(2f * swing * f - swing, 0f, 0f);
        }
        SegmentSnap();
    }

    /// <summary>
    /// Ends in the same state as SetValueInstant: the holder is placed at the snapped target.
    /// </summary>
    public void SetValueInstant2(float f)
    {
        if (sliderDirection == Direction.Vertical)
        {
            localPos = new Vector3(0f, 2f * swing * f - swing, 0f);
        }
        else if (sliderDirection == Direction.Horizontal)
        {
            localPos = new Vector3(2f * swing * f - swing, 0f, 0f);
        }
        sliderHolder.localPosition = localPos;
        SegmentSnap();
        sliderHolder.localPosition = localPos;
    }

}
