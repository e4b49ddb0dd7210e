/*
 * Drives a horizontally draggable strip of UI icons. Each ScrollByInput variant reads mouse or
 * touch input and moves the scroll object along x while a press that began on it is held.
 * Otherwise the strip coasts with a decaying speed, or snaps back inside the range from
 * leftsideAdj down to -lenghtOfBar + nGuiScreenWidth - widthIcon. Each variant then places
 * CheckMark at the page whose band of width pageWidth holds the scrolled distance. Drag state
 * (touchOffset, lastScrollX, speedOfBar, nowTouchBegain, activeTouch) carries over between calls
 * and is scaled by Time.deltaTime, so the input methods depend on being called every frame.
 * Divider objects cycle between an active list and an idle list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public partial class ScrollHolder : MonoBehaviour
{
    /// <summary>
    /// Only PopupOpen is read from this reference; while it is true, a held press does not move the
    /// bar.
    /// </summary>
    public MainMenuControl mmc;
    /// <summary>
    /// Its ScreenPointToRay turns the pointer's screen position into the ray used to test whether a
    /// press landed on the scroll object.
    /// </summary>
    public Camera UICam;
    public GameObject DividerPrefab;
    /// <summary>
    /// Newly instantiated dividers are parented here. Their local position, scale and rotation are
    /// then measured relative to this container.
    /// </summary>
    public Transform iconDividerContainer;
    /// <summary>
    /// Horizontal step between check mark positions. When the bar is on page i, CheckMark moves to
    /// local x = i * checkMarkSpacing, so with a spacing of 30 page 2 puts it at x = 60.
    /// </summary>
    int checkMarkSpacing;
    /// <summary>
    /// Largest x the bar may keep after release. SetLeftSideAdj sets it to the negative of
    /// SpacingBTIcon, and a bar coasting past it is snapped back onto it.
    /// </summary>
    public float leftsideAdj;
    public Transform defaultAnchorTan;
    public List<GameObject> ScrollHolderContainer;
    /// <summary>
    /// Subtracted when computing the leftmost allowed x, so the bar may travel one icon width
    /// further left than the bar length alone allows.
    /// </summary>
    public int widthIcon;
    /// <summary>
    /// Layer mask passed to every raycast, so only colliders on these layers can be hit when
    /// testing a press.
    /// </summary>
    public LayerMask uiLayer;
    /// <summary>
    /// Both the object that is moved and the collider a press must hit to start a drag. Only its
    /// local x changes from input; y and z are overwritten with fixed values on every move.
    /// </summary>
    public GameObject scroll;
    /// <summary>
    /// Pointer position minus the bar's local position, taken at the moment of the press.
    /// Subtracting it while dragging keeps the bar from jumping to the pointer.
    /// </summary>
    Vector3 touchOffset;
    /// <summary>
    /// True while the bar follows the pointer. When false, the input methods instead clamp the bar
    /// or let it coast on speedOfBar.
    /// </summary>
    public bool nowTouchBegain;
    /// <summary>
    /// When false, no input is read and the bar is set to the origin every frame.
    /// </summary>
    public bool needOfScroll;
    /// <summary>
    /// Together with nGuiScreenWidth and widthIcon, this gives the left limit -lenghtOfBar +
    /// nGuiScreenWidth - widthIcon. For example, 3000, 1280 and 200 give -1920.
    /// </summary>
    public float lenghtOfBar;
    public float nGuiScreenWidth;
    int elementCount;
    public float lastElementPos;
    /// <summary>
    /// Bar x from the previous drag frame. The next frame's speed is measured from it.
    /// </summary>
    float lastScrollX;
    /// <summary>
    /// Bar velocity in local units per second, scaled by SpeedMultiplyer. It is measured while
    /// dragging, then applied and multiplied by smoothnessOfScroll on each coasting frame.
    /// </summary>
    public float speedOfBar;
    float scrollValue;
    /// <summary>
    /// A copy of the touch that hit the bar. Only its fingerId is read afterwards, to pick the same
    /// finger out of later frames' touches.
    /// </summary>
    Touch activeTouch;
    /// <summary>
    /// Number of pages the page-indicator loops test; with zero the check mark is never moved.
    /// </summary>
    int pageCount;
    public Transform RadioButtonContainer;
    public Transform CheckMark;
    public GameObject radioButton;
    public List<GameObject> listOfRadioButton;
    /// <summary>
    /// Dividers currently shown. Release methods hide every entry, move it to the idle list and
    /// empty this list.
    /// </summary>
    public List<IconDivider> listOfIconDividerActive;
    /// <summary>
    /// Hidden dividers kept for reuse. Placement takes from index 0 before it falls back to
    /// instantiating a new one.
    /// </summary>
    public List<IconDivider> listOfIconDividerDeactive;
    int dividerCount;
    float iconOffset;
    /// <summary>
    /// Width of one page in bar units. Page i covers scrolled distances strictly between i *
    /// pageWidth and (i + 1) * pageWidth.
    /// </summary>
    float pageWidth;
    int firstIndex;
    int lastIndex;
    // The other parts use obfuscated names for the private fields above; each is the same field
    // (the last five, written only, are paired by type).
    int AJMAHPAMDJG { get { return pageCount; } set { pageCount = value; } }
    /// <summary>
    /// Each of these properties reads and writes its backing field directly, with no checks, so a
    /// write through either name is seen through the other.
    /// </summary>
    Touch BGIJNAFAEJA { get { return activeTouch; } set { activeTouch = value; } }
    Vector3 CJOMLMDHDKH { get { return touchOffset; } set { touchOffset = value; } }
    int FOLLKKKELLM { get { return checkMarkSpacing; } set { checkMarkSpacing = value; } }
    float MIFFCKBIBFD { get { return lastScrollX; } set { lastScrollX = value; } }
    float MNPAOBEHMEF { get { return pageWidth; } set { pageWidth = value; } }
    int PDCCOKDJDFF { get { return elementCount; } set { elementCount = value; } }
    float HGHCPJEEEIF { get { return scrollValue; } set { scrollValue = value; } }
    float FNFCHEGBJNG { get { return iconOffset; } set { iconOffset = value; } }
    int KNJDNCBCBGE { get { return dividerCount; } set { dividerCount = value; } }
    int AONMGLNJCJJ { get { return firstIndex; } set { firstIndex = value; } }
    int ILJFEBAEJJK { get { return lastIndex; } set { lastIndex = value; } }
    // ...and for the divider, page-dot and pool methods of ScrollHolder.IconLayout.cs.
    void DCDCBLLKABO(Vector3 p) { PlaceIconDivider(p); }
    /// <summary>
    /// Each of these aliases passes its position unchanged to PlaceIconDivider and differs from the
    /// others only by name.
    /// </summary>
    void LGPAGLNOCHG(Vector3 p) { PlaceIconDivider(p); }
    void FMOKBKKLEBA(Vector3 p) { PlaceIconDivider(p); }
    void LPBCJHIKIGF(Vector3 p) { PlaceIconDivider(p); }
    void KILEKOEOONM(Vector3 p) { PlaceIconDivider(p); }
    void EHHIDAHOMCC(Vector3 p) { PlaceIconDivider(p); }
    void IHICNDCDFJD(Vector3 p) { PlaceIconDivider(p); }
    void HKLACJHCLDE(Vector3 p) { PlaceIconDivider(p); }
    void DKOCILLIGHA(Vector3 p) { PlaceIconDivider(p); }
    void ACFDJDGGNLL(Vector3 p) { PlaceIconDivider(p); }
    void HODFGMPCOKF(Vector3 p) { PlaceIconDivider(p); }
    void GKOMAEMGJEB(Vector3 p) { PlaceIconDivider(p); }
    /// <summary>
    /// These three forward to DeactivateIconDividers without arguments.
    /// </summary>
    void KAHCJNPPKCE() { DeactivateIconDividers(); }
    void KMILBPIDIOM() { DeactivateIconDividers(); }
    void CHCBNDBKEBN() { DeactivateIconDividers(); }
    /// <summary>
    /// Both pass the page count straight through to SetupRadioButtons.
    /// </summary>
    void KBFKKANNEDB(int pages) { SetupRadioButtons(pages); }
    void MOJNALJAIPK(int pages) { SetupRadioButtons(pages); }
    /// <summary>
    /// Public entry point; it forwards the divider flag unchanged to ArrangeObject.
    /// </summary>
    public void HorizontalPanning(bool withDividers) { ArrangeObject(withDividers); }
    /// <summary>
    /// Moves the bar for one frame. It runs a mouse branch and a touch branch, each gated on
    /// Application.platform. Each branch either drags, coasts or clamps the bar, then updates the
    /// page check mark. Both branches can run in the same frame only if the platform satisfies both
    /// tests.
    /// </summary>
    void ScrollByInputA()
    {
        // Mouse branch: a left-button press that hits the bar starts a drag.
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform ==
RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    // Cleared before the hit test, so a new press that misses the bar ends any
                    // drag still in progress.
                    nowTouchBegain = false;
                    RaycastHit hit;
                    // Casts from UICam through the mouse position, limited by the given distance
                    // and uiLayer. The drag starts only if the first collider hit is the scroll
                    // object itself.
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 420, uiLayer.value) && hit.collider.gameObject == scroll)
                    {
                        // Example: a press at mouse x 500 while the bar sits at x -200 gives an
                        // offset of 700. Moving the mouse to 450 then places the bar at -250.
                        touchOffset = Input.mousePosition - scroll.transform.localPosition;
                        nowTouchBegain = true;
                    }
                }
                if (Input.GetMouseButtonUp(1))
                    nowTouchBegain = false;
                // An open popup blocks dragging. The bar then falls through to the coasting and
                // clamping branch below even while the button is held.
                if (nowTouchBegain == true && mmc.PopupOpen == false)
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - touchOffset.x, 728, 1307);
                    // Speed is the x change since last frame divided by the frame time. Example:
                    // -100 to -130 in 0.02 s gives -1500 per second before SpeedMultiplyer is
                    // applied.
                    speedOfBar = (scroll.transform.localPosition.x - lastScrollX) / Time.deltaTime * SpeedMultiplyer;
                    lastScrollX = scroll.transform.localPosition.x;
                }
                else
                {
                    // Vector3.Lerp clamps its t to the range 0 to 1, so these large factors move
                    // the bar straight onto the limit rather than easing toward it.
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1062, 452), (float)1801);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 403, 135), (float)984);
                    else
                    {
                        // Inside the limits, the bar keeps moving by the last measured speed. Each
                        // frame the speed is then multiplied by smoothnessOfScroll, which shrinks
                        // it geometrically when that factor is below 1.
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 635, 1929);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
                // Scrolled distance is -x. Example: with pageWidth 800 and x = -1000, only i = 1
                // satisfies 800 < 1000 < 1600. A distance exactly on a page boundary matches no
                // page, and the check mark stays where it was.
                for (int i = 0; i < pageCount; i += 1)
                {
                    if (-scroll.transform.localPosition.x > i * pageWidth)
                    {
                        if (-scroll.transform.localPosition.x < pageWidth * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * checkMarkSpacing, 127, 918);
                        }
                    }
                }
            }
            else
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, (float)1124);
        }
        // Touch branch: the platform is compared as raw integers here rather than by named values.
        if ((int)Application.platform == -48 || (int)Application.platform == 6)
        {
            if (needOfScroll)
            {
                // Every current touch is examined. A touch that begins on the bar becomes the
                // tracked finger.
                for (int i = 0; i < Input.touchCount; i += 1)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = true;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 794, uiLayer.value) && hit.collider.gameObject == scroll)
                        {
                            // The offset uses the touch position; its z is a fixed value and does
                            // not affect the x-only drag.
                            touchOffset = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 329) - scroll.transform.localPosition;
                            nowTouchBegain = true;
                            // Touch is a struct, so this stores a snapshot whose fingerId links
                            // later frames to this finger.
                            activeTouch = Input.GetTouch(i);
                        }
                    }
                    // Only the tracked finger can end or drive the drag; other fingers are ignored
                    // here.
                    if (activeTouch.fingerId == Input.GetTouch(i).fingerId)
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                            nowTouchBegain = false;
                        // If the popup is open while the finger is still down, neither this drag
                        // step nor the coasting block below runs, so the bar stays still that
                        // frame.
                        if (nowTouchBegain == true && mmc.PopupOpen == false)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - touchOffset.x, 1472, 1132);
                            speedOfBar = (scroll.transform.localPosition.x - lastScrollX) / Time.deltaTime * SpeedMultiplyer;
                            lastScrollX = scroll.transform.localPosition.x;
                        }
                    }
                }
                // Coasting and clamping run once per frame after all touches, and only when no
                // drag is active.
                if (nowTouchBegain == false)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1600, 1787), (float)635);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1481, 98), (float)384);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1372, 1972);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
                // Page testing starts at i = 1 here, so the first page's range is not checked by
                // this loop.
                for (int i = 1; i < pageCount; i = i + 1)
                {
                    if (-scroll.transform.localPosition.x > i * pageWidth)
                    {
                        if (-scroll.transform.localPosition.x < pageWidth * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * checkMarkSpacing, 475, 1463);
                        }
                    }
                }
            }
            else
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, (float)49);
        }
    }
    /// <summary>
    /// Makes the rightmost allowed bar position the negative of SpacingBTIcon. The bar can
    /// therefore rest one spacing to the left of the origin.
    /// </summary>
    void SetLeftSideAdjA()
    {
        leftsideAdj = -SpacingBTIcon;
    }
    /// <summary>
    /// Shows one divider at the given local position, taking it from the idle list or creating it.
    /// In this variant, an idle divider is reused only when at least two are idle; with one or none
    /// a new one is instantiated.
    /// </summary>
    void PlaceIconDividerA(Vector3 position)
    {
        int count = listOfIconDividerDeactive.Count;
        if (count > 1)
        {
            // The front idle entry is taken. Remove then deletes the first matching reference,
            // which is this same index 0.
            IconDivider divider = listOfIconDividerDeactive[0];
            divider.iconDividerTransform.localPosition = position;
            divider.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(divider);
            listOfIconDividerDeactive.Remove(divider);
        }
        else
        {
            // Instantiated at the world origin. Its final placement comes from the local values
            // set after parenting.
            GameObject dividerObject = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            IconDivider newDivider = dividerObject.GetComponent<IconDivider>();
            newDivider.iconDivider.SetActive(true);
            // Assigning Transform.parent keeps the world pose. Local scale and rotation are
            // therefore reset afterwards, so the divider ends up unscaled and unrotated relative
            // to the container.
            newDivider.iconDividerTransform.parent = iconDividerContainer;
            newDivider.iconDividerTransform.localScale = Vector3.one;
            newDivider.iconDividerTransform.localRotation = Quaternion.identity;
            // Set after parenting, so the position is taken relative to iconDividerContainer
            // rather than to the world.
            newDivider.iconDividerTransform.localPosition = position;
            // New dividers go straight to the active list and reach the idle list only through a
            // release method.
            listOfIconDividerActive.Add(newDivider);
        }
    }
    /// <summary>
    /// Same as the variant above, except that a single idle divider is enough to be reused instead
    /// of instantiating.
    /// </summary>
    void PlaceIconDividerB(Vector3 position)
    {
        int count = listOfIconDividerDeactive.Count;
        if (count > 0)
        {
            IconDivider divider = listOfIconDividerDeactive[0];
            divider.iconDividerTransform.localPosition = position;
            divider.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(divider);
            listOfIconDividerDeactive.Remove(divider);
        }
        else
        {
            GameObject dividerObject = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            IconDivider newDivider = dividerObject.GetComponent<IconDivider>();
            newDivider.iconDivider.SetActive(true);
            newDivider.iconDividerTransform.parent = iconDividerContainer;
            newDivider.iconDividerTransform.localScale = Vector3.one;
            newDivider.iconDividerTransform.localRotation = Quaternion.identity;
            newDivider.iconDividerTransform.localPosition = position;
            listOfIconDividerActive.Add(newDivider);
        }
    }
    /// <summary>
    /// Identical to SetLeftSideAdjA: it sets the right limit to the negative of SpacingBTIcon.
    /// </summary>
    void SetLeftSideAdjB()
    {
        leftsideAdj = -SpacingBTIcon;
    }
    /// <summary>
    /// Another per-frame variant of the same drag, coast, clamp and page-indicator flow. It differs
    /// in its platform tests, ray lengths, fixed y and z values, and where page testing starts.
    /// </summary>
    void ScrollByInputB()
    {
        if (Application.platform == RuntimePlatform.OSXEditor || Application.platform ==
RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    nowTouchBegain = false;
                    RaycastHit hit;
                    // Same hit test as before, with a shorter ray limit of 21 units.
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 21, uiLayer.value) && hit.collider.gameObject == scroll)
                    {
                        touchOffset = Input.mousePosition - scroll.transform.localPosition;
                        nowTouchBegain = true;
                    }
                }
                if (Input.GetMouseButtonUp(1))
                    nowTouchBegain = false;
                if (nowTouchBegain == true && mmc.PopupOpen == false)
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - touchOffset.x, 908, 322);
                    // Speed measurement matches the other variants: x change per second, times
                    // SpeedMultiplyer.
                    speedOfBar = (scroll.transform.localPosition.x - lastScrollX) / Time.deltaTime * SpeedMultiplyer;
                    lastScrollX = scroll.transform.localPosition.x;
                }
                else
                {
                    // The right limit is leftsideAdj and the left limit is -lenghtOfBar +
                    // nGuiScreenWidth - widthIcon. Each snap lands exactly on its limit because
                    // Lerp clamps t to 1.
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 696, 1311), (float)949);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 940, 147), (float)252);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 302, 1071);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
                // This mouse branch tests pages from index 0, so the first page can set the check
                // mark to x = 0.
                for (int i = 0; i < pageCount; i = i + 1)
                {
                    if (-scroll.transform.localPosition.x > i * pageWidth)
                    {
                        if (-scroll.transform.localPosition.x < pageWidth * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * checkMarkSpacing, 59, 1261);
                        }
                    }
                }
            }
            else
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, (float)658);
        }
        // Touch branch, gated by one raw integer value or the Windows editor.
        if ((int)Application.platform == 48 || Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (needOfScroll)
            {
                for (int i = 0; i < Input.touchCount; i = i + 1)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = false;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1480, uiLayer.value) && hit.collider.gameObject == scroll)
                        {
                            touchOffset = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 349) - scroll.transform.localPosition;
                            nowTouchBegain = false;
                            activeTouch = Input.GetTouch(i);
                        }
                    }
                    // Touches whose fingerId differs from the stored touch are skipped.
                    if (activeTouch.fingerId == Input.GetTouch(i).fingerId)
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                            nowTouchBegain = false;
                        if (nowTouchBegain == true && mmc.PopupOpen == false)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - touchOffset.x, 167, 606);
                            speedOfBar = (scroll.transform.localPosition.x - lastScrollX) / Time.deltaTime * SpeedMultiplyer;
                            lastScrollX = scroll.transform.localPosition.x;
                        }
                    }
                }
                // With no active drag, the bar is clamped back or coasts, as in the mouse branch.
                if (nowTouchBegain == false)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1238, 93), (float)558);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 7, 494), (float)676);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1603, 667);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
                // Page testing starts at 1, so distances below pageWidth leave CheckMark
                // unchanged.
                for (int i = 1; i < pageCount; i += 1)
                {
                    if (-scroll.transform.localPosition.x > i * pageWidth)
                    {
                        if (-scroll.transform.localPosition.x < pageWidth * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * checkMarkSpacing, 348, 1838);
                        }
                    }
                }
            }
            else
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, (float)846);
        }
    }
    /// <summary>
    /// Same placement logic as PlaceIconDividerA: it reuses the front idle divider only when more
    /// than one is idle, otherwise it instantiates and parents a new one.
    /// </summary>
    void PlaceIconDividerC(Vector3 position)
    {
        int count = listOfIconDividerDeactive.Count;
        if (count > 1)
        {
            IconDivider divider = listOfIconDividerDeactive[0];
            divider.iconDividerTransform.localPosition = position;
            divider.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(divider);
            listOfIconDividerDeactive.Remove(divider);
        }
        else
        {
            GameObject dividerObject = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            IconDivider newDivider = dividerObject.GetComponent<IconDivider>();
            newDivider.iconDivider.SetActive(true);
            newDivider.iconDividerTransform.parent = iconDividerContainer;
            newDivider.iconDividerTransform.localScale = Vector3.one;
            newDivider.iconDividerTransform.localRotation = Quaternion.identity;
            newDivider.iconDividerTransform.localPosition = position;
            listOfIconDividerActive.Add(newDivider);
        }
    }
    /// <summary>
    /// Per-frame variant whose mouse branch starts on button 1 and ends on button 0. Its drag,
    /// coasting and page steps match the other variants.
    /// </summary>
    void ScrollByInputC()
    {
        if (Application.platform == RuntimePlatform.OSXEditor || Application.platform ==
RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                if (Input.GetMouseButtonDown(1))
                {
                    nowTouchBegain = true;
                    RaycastHit hit;
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1825, uiLayer.value) && hit.collider.gameObject == scroll)
                    {
                        touchOffset = Input.mousePosition - scroll.transform.localPosition;
                        nowTouchBegain = true;
                    }
                }
                if (Input.GetMouseButtonUp(0))
                    nowTouchBegain = false;
                if (nowTouchBegain == true && mmc.PopupOpen == false)
                {
                    // While dragging, x follows the pointer minus the stored offset; y and z are
                    // replaced with fixed values.
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - touchOffset.x, 741, 1230);
                    speedOfBar = (scroll.transform.localPosition.x - lastScrollX) / Time.deltaTime * SpeedMultiplyer;
                    lastScrollX = scroll.transform.localPosition.x;
                }
                else
                {
                    // Out-of-range positions snap onto the nearer limit; in-range positions coast
                    // and decay.
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 756, 1834), (float)1349);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1002, 74), (float)719);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1272, 1814);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
                for (int i = 1; i < pageCount; i = i + 1)
                {
                    if (-scroll.transform.localPosition.x > i * pageWidth)
                    {
                        if (-scroll.transform.localPosition.x < pageWidth * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * checkMarkSpacing, 143, 1690);
                        }
                    }
                }
            }
            else
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, (float)1596);
        }
        // Touch branch gated on two raw integer platform values.
        if ((int)Application.platform == -79 || (int)Application.platform == 6)
        {
            if (needOfScroll)
            {
                for (int i = 0; i < Input.touchCount; i = i + 1)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = true;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1900, uiLayer.value) && hit.collider.gameObject == scroll)
                        {
                            touchOffset = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1614) - scroll.transform.localPosition;
                            nowTouchBegain = false;
                            activeTouch = Input.GetTouch(i);
                        }
                    }
                    // Before any touch has been stored, activeTouch holds a default value, and its
                    // fingerId is compared as it stands.
                    if (activeTouch.fingerId == Input.GetTouch(i).fingerId)
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                            nowTouchBegain = false;
                        if (nowTouchBegain == true && mmc.PopupOpen == false)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - touchOffset.x, 1474, 991);
                            speedOfBar = (scroll.transform.localPosition.x - lastScrollX) / Time.deltaTime * SpeedMultiplyer;
                            lastScrollX = scroll.transform.localPosition.x;
                        }
                    }
                }
                // Clamping and coasting apply only when no drag is active after all touches are
                // processed.
                if (nowTouchBegain == false)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 814, 580), (float)1681);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1338, 766), (float)109);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 763, 1294);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
                // Pages are tested from index 0 in this branch.
                for (int i = 0; i < pageCount; i = i + 1)
                {
                    if (-scroll.transform.localPosition.x > i * pageWidth)
                    {
                        if (-scroll.transform.localPosition.x < pageWidth * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * checkMarkSpacing, 1464, 489);
                        }
                    }
                }
            }
            else
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, (float)1927);
        }
    }
    /// <summary>
    /// Hides every active divider and moves it to the idle list for reuse, then empties the active
    /// list. An empty active list leaves both lists unchanged.
    /// </summary>
    void ReleaseIconDividersA()
    {
        int count = listOfIconDividerActive.Count;
        // The count is read once before the loop, and the list is only read inside it, so every
        // index stays valid.
        for (int i = 0; i < count; i += 1)
        {
            IconDivider divider = listOfIconDividerActive[i];
            divider.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(divider);
        }
        // Cleared only after the loop, so no divider is in both lists once the method returns.
        listOfIconDividerActive.Clear();
    }
    /// <summary>
    /// Same as the other SetLeftSideAdj variants.
    /// </summary>
    void SetLeftSideAdjC()
    {
        leftsideAdj = -SpacingBTIcon;
    }
    /// <summary>
    /// Identical to ReleaseIconDividersA: each active divider is hidden and moved to the idle list,
    /// then the active list is cleared.
    /// </summary>
    void ReleaseIconDividersB()
    {
        int count = listOfIconDividerActive.Count;
        for (int i = 0; i < count; i = i + 1)
        {
            IconDivider divider = listOfIconDividerActive[i];
            divider.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(divider);
        }
        listOfIconDividerActive.Clear();
    }
    /// <summary>
    /// Per-frame variant that presses and releases with button 0. The mouse branch is gated on one
    /// raw platform value or the macOS editor.
    /// </summary>
    void ScrollByInputD()
    {
        if ((int)Application.platform == 4 || Application.platform ==
RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    nowTouchBegain = true;
                    RaycastHit hit;
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 162, uiLayer.value) && hit.collider.gameObject == scroll)
                    {
                        touchOffset = Input.mousePosition - scroll.transform.localPosition;
                        nowTouchBegain = true;
                    }
                }
                // Releasing the left button ends the drag; coasting then starts from the last
                // measured speed.
                if (Input.GetMouseButtonUp(0))
                    nowTouchBegain = false;
                if (nowTouchBegain == true && mmc.PopupOpen == false)
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - touchOffset.x, 1765, 290);
                    // Example: x going from 40 to 70 in 0.05 s measures 600 per second before
                    // SpeedMultiplyer is applied.
                    speedOfBar = (scroll.transform.localPosition.x - lastScrollX) / Time.deltaTime * SpeedMultiplyer;
                    lastScrollX = scroll.transform.localPosition.x;
                }
                else
                {
                    // The same two-sided clamp as the other variants, with each snap landing
                    // exactly on its limit.
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1139, 1765), (float)1758);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1573, 1809), (float)1473);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1933, 335);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
                // Pages are tested from 1 upward, so the check mark is not moved for the first
                // page.
                for (int i = 1; i < pageCount; i = i + 1)
                {
                    if (-scroll.transform.localPosition.x > i * pageWidth)
                    {
                        if (-scroll.transform.localPosition.x < pageWidth * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * checkMarkSpacing, 678, 1542);
                        }
                    }
                }
            }
            else
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, (float)1154);
        }
        // Touch branch gated on two raw integer platform values.
        if ((int)Application.platform == 66 || (int)Application.platform == 3)
        {
            if (needOfScroll)
            {
                for (int i = 0; i < Input.touchCount; i = i + 1)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = true;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1035, uiLayer.value) && hit.collider.gameObject == scroll)
                        {
                            touchOffset = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1638) - scroll.transform.localPosition;
                            nowTouchBegain = false;
                            activeTouch = Input.GetTouch(i);
                        }
                    }
                    // Only the stored finger's touches can end the drag or move the bar.
                    if (activeTouch.fingerId == Input.GetTouch(i).fingerId)
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                            nowTouchBegain = false;
                        if (nowTouchBegain == true && mmc.PopupOpen == false)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - touchOffset.x, 1551, 1183);
                            speedOfBar = (scroll.transform.localPosition.x - lastScrollX) / Time.deltaTime * SpeedMultiplyer;
                            lastScrollX = scroll.transform.localPosition.x;
                        }
                    }
                }
                // Runs after every touch has been handled, so coasting is applied at most once per
                // frame.
                if (nowTouchBegain == false)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 268, 562), (float)309);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 486, 605), (float)6);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 910, 1658);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
                // Example: with pageWidth 500 and x = -1200, i = 2 matches (1000 < 1200 < 1500)
                // and CheckMark moves to x = 2 * checkMarkSpacing.
                for (int i = 1; i < pageCount; i += 1)
                {
                    if (-scroll.transform.localPosition.x > i * pageWidth)
                    {
                        if (-scroll.transform.localPosition.x < pageWidth * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * checkMarkSpacing, 1575, 524);
                        }
                    }
                }
            }
            else
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, (float)1093);
        }
    }
}
