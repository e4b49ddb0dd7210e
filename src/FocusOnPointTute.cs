/*
 * Runs a tutorial spotlight over an NGUI screen. FocusOnThisPoint places a clip region and a
 * message at a world target's screen position and starts a fade-in. Update then drives the
 * background alpha along the focus curve, or along the unfocus curve after DoUnfocus, until the
 * overlay hides itself. Both fades share the temp progress value, and the MainMenuControl
 * singleton supplies screen points, the camera holder and the currency container that is hidden
 * during focus.
 */
using UnityEngine;

public partial class FocusOnPointTute: MonoBehaviour
{
    public static FocusOnPointTute fucosOnPointTute;

    public GameObject TuteGameObject;

    public Vector3 posOnScreen;

    public AnimationCurve animCurvefocus;

    public AnimationCurve animCurveUnfocus;

    public float focusInterval;

    public float unfocusInterval;

    [Header("Transfrom Ref")]
    public UIPanel uipannel;

    public UISprite bg;

    public GameObject bgButton;

    public float CamMovementSmoothness;

    [Header("Message refence")]
    public UILabel msg;

    public Transform msgTrans;

    public GameObject msgGameObj;

    public float temp;

    public float nguiWidth;

    public float nguiHeight;

    public bool unfocus;

    public bool focus;

    private float focIntialTime;

    private float unfocIntialTime;

    private Transform prevFocusOnGameObj;

    public bool sequentialDisplay;

    private bool hideBottomBar;


    public void FocusOnThisPoint(Transform target, Vector3 offset, Vector3 msgOffset, float size, string message, bool forceFocus = false, bool sequential = false)
    {
        Vector3 point = MainMenuControl.control.WorldToNguiScreenPoint(target.position);

        // Doubling the anchor's offset gives the full NGUI size; for example, an anchor at (-640,
        // 360) gives 1280 by 720.
        nguiWidth = Mathf.Abs(MainMenuControl.control.defultAnchorTran.transform.localPosition.x) * 2;
        nguiHeight = Mathf.Abs(MainMenuControl.control.defultAnchorTran.transform.localPosition.y) * 2;

        uipannel.baseClipRegion = new Vector2(point.x + offset.x, point.y + offset.y);

        // Seeding with the first target means the first call never counts as a target change, so
        // only forceFocus can open the overlay then.
        if (prevFocusOnGameObj == null)
        {
            prevFocusOnGameObj = target;
        }
        if (forceFocus)
        {
            // Scales size by 16:9 over the real aspect ratio: size 200 stays 200 at 1920x1080 and
            // becomes about 267 at 4:3.
            float dim = size * 1.7777f / ((Screen.width * 1f) / (Screen.height * 1f));
            uipannel.finalClip = new Vector4(0, 0f, dim, dim);
            TuteGameObject.SetActive(true);
            focus = forceFocus;
            unfocus = false;
            focIntialTime = Time.time;
            bgButton.SetActive(true);
            temp = 0;

            msgGameObj.SetActive(true);
            hideBottomBar = false;
            MainMenuControl.control.oilAndDollarContainer.SetActive(false);
        }

        // Only a different target restarts the fade and bumps Tute1done. Calling again with the
        // same target just updates the text, the message position and the sequential flag.
        if (target != prevFocusOnGameObj )
        {
            MainMenuControl.control.Tute1done++;
            MainMenuControl.control.oilAndDollarContainer.SetActive(false);
            float dim = size * 1.7777f / ((Screen.width * 1f) / (Screen.height * 1f));
            uipannel.finalClip = new Vector4(0, 0f, dim, dim);
            TuteGameObject.SetActive(true);
            focus = true;
            unfocus = false;
            hideBottomBar = true;
            focIntialTime = Time.time;
            bgButton.SetActive(true);
            temp = 0;

            msgGameObj.SetActive(true);
        }

        sequentialDisplay = sequential;

        msg.text = message;
        msgTrans.localPosition = point + msgOffset + offset;
        prevFocusOnGameObj = target;

        // This makes one Lerp step per call, and it moves only while focus is still set.
        FocusCamMoveTowards(target.position + offset);
    }

    private void Awake()
    {
        // Stores the single instance so other code can reach it.
        fucosOnPointTute = this;
        TuteGameObject.SetActive(false);
    }

    private void Update()
    {
        if (focus)
        {
            Focus();
        }
        if (unfocus)
        {
            DoingUnfocus();
        }
    }
    private void Start()
    {

    }
    
    private void DoingUnfocus()
    {
        // temp is the elapsed time divided by the interval. A zero interval gives infinity or NaN,
        // which both fail the test, so the fade ends on the first frame without setting alpha.
        temp = (Time.time - unfocIntialTime) / unfocusInterval;
        if (temp <= 1)
        {
            bg.alpha = animCurveUnfocus.Evaluate(temp);
        }
        else
        {
            unfocus = false;
            MainMenuControl.control.oilAndDollarContainer.SetActive(true);
            TuteGameObject.SetActive(false);
        }
    }

    public void Focus()
    {
        temp = (Time.time - focIntialTime) / focusInterval;
        if (temp <= 1)
        {
            bg.alpha = animCurvefocus.Evaluate(temp);
        }
        else
        {
            focus = false;
        }
    }

    public void DoUnfocus()
    {
        // Keeping the existing start time stops repeated calls from restarting a fade-out already
        // under way.
        if (!unfocus)
        {
            unfocIntialTime = Time.time;
        }
        msgGameObj.SetActive(false);
        unfocus = true;
        // Clearing focus stops Focus from overwriting bg.alpha during the fade-out.
        focus = false;
    }


    private void FocusCamMoveTowards(Vector3 nextPos)
    {
        if (focus)
        {
            // Closes a deltaTime * CamMovementSmoothness fraction of the XY gap and keeps z. For
            // example, 0.02 * 10 closes 20% of the gap.
            MainMenuControl.control.mapCameraPanningHolder.position = Vector3.Lerp(MainMenuControl.control.mapCameraPanningHolder.position,
            new Vector3(nextPos.x, nextPos.y,
            MainMenuControl.control.mapCameraPanningHolder.position.z), Time.deltaTime * CamMovementSmoothness);
        }
    }
}
