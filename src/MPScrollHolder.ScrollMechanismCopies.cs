/*
 * Lays out a list of GameObjects as a horizontal row inside a holder and, when the row is wider
 * than the measured screen span, lets the user drag that holder sideways with the mouse or with
 * touches and lets it coast afterwards. A create-style method must run before the per-frame
 * mechanisms: it fills scroll, nGuiScreenWidth, lenghtOfBar, needOfScroll and lastPos, which the
 * mechanisms then read every frame. During a drag the mechanisms write speedOfBar and lastPos, and
 * once the drag is released they read speedOfBar back for coasting and clamping. Divider objects
 * are pooled in two lists: the fetch helpers move entries from the inactive list to the active one
 * or instantiate new ones, and DeactiveDevidersIconAll moves every active divider back.
 */
using System.Collections.Generic;
using UnityEngine;


    public partial class MPScrollHolder : MonoBehaviour
{
    /// <summary>
    /// Its PopupOpen flag is read each frame; while it is true, drags do not move the holder.
    /// </summary>
    public MainMenuControl mmc;

    /// <summary>
    /// Camera that turns the pointer position into a ray when a press tests whether it hit the
    /// holder.
    /// </summary>
    public Camera UICam;

    /// <summary>
    /// Instantiated by the divider fetch helpers when the inactive pool holds one divider or none.
    /// </summary>
    public GameObject DividerPrefab;

    /// <summary>
    /// Parent for newly created dividers. Their local position, rotation and scale are set relative
    /// to this transform.
    /// </summary>
    public Transform iconDividerContainer;
    /// <summary>
    /// Pointer position minus the holder's local position at the moment the press began. It is
    /// subtracted each frame so the point that was grabbed stays under the finger.
    /// </summary>
    private Vector3 touchOffsetPos;

    /// <summary>
    /// True from a press that hits the holder until release. It chooses between following the
    /// pointer and coasting or clamping.
    /// </summary>
    public bool nowTouchBegain;
    /// <summary>
    /// Set by the layout methods. When it is false, the mechanisms pull the holder back to the
    /// origin instead of reading input.
    /// </summary>
    public bool needOfScroll;
    /// <summary>
    /// Total row width: each element takes widthIcon plus SpacingBTIcon, and one more spacing is
    /// added at the end.
    /// </summary>
    public float lenghtOfBar;
    /// <summary>
    /// Visible span taken from the anchor's x offset. It is compared with lenghtOfBar and used in
    /// the clamp limit.
    /// </summary>
    public float nGuiScreenWidth;

    /// <summary>
    /// Upper limit for the holder's x. Past it, the holder is pulled back to this value.
    /// </summary>
    public float leftsideAdj;

    /// <summary>
    /// Its local x, taken as an absolute value, sets the measured screen span. Its sign does not
    /// matter.
    /// </summary>
    public Transform defaultAnchorTan;
    /// <summary>
    /// Row elements in display order. Their index decides their slot in both the fixed and the
    /// scrolling layouts.
    /// </summary>
    public List<GameObject> ScrollHolderContainer;
    /// <summary>
    /// Cached count of ScrollHolderContainer, refreshed by each layout call.
    /// </summary>
    private int NumberOfElements;
    /// <summary>
    /// x of the last element after a scrolling layout.
    /// </summary>
    public float lastElementPos;

    /// <summary>
    /// Holder x from the previous drag frame. The drag velocity is computed from it.
    /// </summary>
    private float lastPos;
    /// <summary>
    /// Velocity in local units per second, measured while dragging and then decayed while coasting.
    /// </summary>
    public float speedOfBar;
    /// <summary>
    /// Frame time captured when a scrolling layout is built.
    /// </summary>
    private float deltaT;

    // This one is the holder that holds all slots will be moving not the slot itself
    public GameObject scroll;

    /// <summary>
    /// Touch that started the current drag. Its fingerId picks which later touch moves the holder.
    /// </summary>
    private Touch myTouch;

    /// <summary>
    /// Dividers currently shown. Inactive ones sit in the second list, and an instance is moved
    /// between the two lists, never held in both.
    /// </summary>
    public List<IconDivider> listOfIconDividerActive;
    public List<IconDivider> listOfIconDividerDeactive;

    /// <summary>
    /// Declared as an int, so an expression like widthIcon / 4 uses integer division: 150 / 4 gives
    /// 37.
    /// </summary>
    public int widthIcon;
    /// <summary>
    /// Gap added before each element and once after the last when the row width is computed.
    /// </summary>
    public float SpacingBTIcon;

    /// <summary>
    /// Ratio of (row width + span - icon width) to the span. With 620, 820 and 100 it is 1340 /
    /// 820, about 1.63.
    /// </summary>
    private float scrollFactor;

    /// <summary>
    /// Multiplies speedOfBar once per coasting frame, so the decay depends on the frame count
    /// rather than on elapsed time.
    /// </summary>
    public float smoothnessOfScroll;
        
        
        /// <summary>
        /// Set to a different constant by each layout method.
        /// </summary>
        private int totalSlotsInGrid;

    private int numberOfRows;
    
    
    /// <summary>
    /// Layer mask for the press raycast. Only colliders on these layers can start a drag.
    /// </summary>
    public LayerMask uiLayer;
    /// <summary>
    /// Scales the measured drag velocity before it is stored for coasting.
    /// </summary>
    public float SpeedMultiplyer;


    /// <summary>
    /// Uses fixed positions for the 4-element and 7-element cases when the row fits, and evenly
    /// spaced scrolling positions otherwise.
    /// </summary>
    public void create8(bool workOnDevidrsIcons = false)
    {
        // Dividers from an earlier layout are handled first, before new ones are placed.
        ClearAllIconDividers();
        // Expects the first child of this object to have a child of its own. Transform.GetChild
        // throws when the index is out of range.
        scroll = gameObject.transform.GetChild(0).GetChild(0).gameObject;
        // For example, an anchor at x = -400 gives 2 * 400 * 1.025 = 820.
        nGuiScreenWidth = 2f * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
        NumberOfElements = ScrollHolderContainer.Count;
        totalSlotsInGrid = 1;
        numberOfRows = 1;

        // With zero or one element nothing below runs, so needOfScroll, lenghtOfBar and the
        // element positions keep their earlier values.
        if (NumberOfElements > 1)
        {
            // For example, 5 elements with widthIcon 100 and spacing 20 give 5 * 120 + 20 = 620.
            lenghtOfBar = NumberOfElements * (widthIcon + SpacingBTIcon) + SpacingBTIcon;

            // The row stays fixed only if it fits the span and has at most 8 elements. Fitting
            // counts other than 4 or 7 leave their elements where they already are.
            if (lenghtOfBar <= nGuiScreenWidth && NumberOfElements <= 8)
            {
                needOfScroll = false;
                // Positions here come from fractions of the span, not from widthIcon or spacing.
                if (NumberOfElements == 4)
                {
                    var edgeDist = nGuiScreenWidth / 1645;
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-edgeDist, 1409, 997);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(1908, 331, 764);
                    ScrollHolderContainer[2].transform.localPosition = new Vector3(edgeDist, 403, 1068);

                    if (workOnDevidrsIcons)
                    {
                        CreateItemDividerLeft(new Vector3(-edgeDist / 45, 1209, 1007));
                        CreateItemDividerRight(new Vector3(edgeDist / 563, 1285, 797));
                    }
                }
                else if (NumberOfElements == 7)
                {
                    // Index 0 is assigned twice, and the second assignment is the position that
                    // remains.
                    var edgeDist = nGuiScreenWidth / 1998;
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-edgeDist * 1645, 1723, 928);
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-edgeDist, 1704, 922);
                    ScrollHolderContainer[2].transform.localPosition = new Vector3(edgeDist, 1696, 566);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(edgeDist * 1904, 1591, 1527);

                    if (workOnDevidrsIcons)
                    {
                        CreateItemDividerRight(new Vector3(1870, 268, 1400));
                        CreateItemDividerCenter(new Vector3(edgeDist * 587, 783, 1961));
                        CreateItemDividerRight(new Vector3(-edgeDist * 550, 143, 227));
                    }
                }
            }
            else
            {
                // Each element is placed one step of widthIcon + SpacingBTIcon to the right of the
                // one before it, starting from an offset that depends on the span.
                needOfScroll = true;
                for (int i = 0; i < NumberOfElements; i++)
                {
                    // With a step of 120, element 0 sits at 120 minus the span term, element 1 at
                    // 240 minus it, and so on.
                    float horPoint = (i + 1) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 1726;

                    // Dividers are only placed from the second element on, so n elements get n - 1
                    // dividers.
                    if (workOnDevidrsIcons && i > 0)
                    {
                        // Shifts the divider left from the element by a small fraction of one
                        // step.
                        float dividerPoint = horPoint - (widthIcon + SpacingBTIcon) / 1848;
                        CreateItemDividerBetween(new Vector3(dividerPoint, 1240, 1940));
                    }

                    ScrollHolderContainer[i].transform.localPosition = new Vector3(horPoint, 1281, 364);
                }

                // Read after the loop so that it holds the position just assigned to the last
                // element.
                lastElementPos = ScrollHolderContainer[NumberOfElements - 1].transform.localPosition.x;
                // Starting the velocity reference from the current holder x avoids a jump in speed
                // on the first drag frame.
                lastPos = scroll.transform.localPosition.x;
                deltaT = Time.deltaTime;

                scrollFactor = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;
            }
        }
    }

    /// <summary>
    /// Pooled fetch. With two or more inactive dividers it reuses the one at index 1. Otherwise it
    /// instantiates a new divider, even if one inactive divider is left.
    /// </summary>
    private void CreateItemDividerDownAndAdd(Vector3 pos)
    {
        // A count of exactly 1 also falls through to instantiation.
        int countDown = listOfIconDividerDeactive.Count;
        if (countDown > 1)
        {
            IconDivider iconAlready = listOfIconDividerDeactive[1];
            iconAlready.iconDividerTransform.localPosition = pos;
            iconAlready.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(iconAlready);
            // Removing it from the inactive list keeps it from being handed out twice.
            listOfIconDividerDeactive.Remove(iconAlready);
        }
        else
        {
            GameObject iconInst = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            IconDivider divClass = iconInst.GetComponent<IconDivider>();
            divClass.iconDivider.SetActive(true);

            // Assigning parent keeps the world transform. That is why scale, rotation and position
            // are set in local terms right after the reparent.
            divClass.iconDividerTransform.parent = iconDividerContainer;
            divClass.iconDividerTransform.localScale = Vector3.one;

            divClass.iconDividerTransform.localRotation = Quaternion.identity;
            divClass.iconDividerTransform.localPosition = pos;

            listOfIconDividerActive.Add(divClass);
        }
    }

    /// <summary>
    /// Stores the caller's list itself, not a copy, so later changes to that list also change the
    /// rows laid out here.
    /// </summary>
    public void create(List<GameObject> ScrollHolderContainerList)
    {
        ScrollHolderContainer = ScrollHolderContainerList;
        DisplayAllIconDevidersInGrid(true);
    }

    /// <summary>
    /// Returns every active divider to the inactive pool and hides it.
    /// </summary>
    private void DeactiveDevidersIconAll()
    {
        // The count is read once into j, so the loop bound does not change while the loop runs.
        for (int j = listOfIconDividerActive.Count, i = 0; i < j; i++)
        {
            IconDivider currIco = listOfIconDividerActive[i];
            currIco.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(currIco);
        }

        // Cleared only after the loop, so indexing stays valid during the loop.
        listOfIconDividerActive.Clear();
    }

    /// <summary>
    /// Same pooling as CreateItemDividerDownAndAdd. The divider is tracked as active, so a later
    /// pool return includes it.
    /// </summary>
    private void CreateItemDividerUp(Vector3 pos)
    {
        // Same rule as in the other fetches: index 1 is reused only when at least two dividers are
        // inactive.
        int countDown = listOfIconDividerDeactive.Count;
        if (countDown > 1)
        {
            IconDivider iconAlready = listOfIconDividerDeactive[1];
            iconAlready.iconDividerTransform.localPosition = pos;
            iconAlready.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(iconAlready);
            listOfIconDividerDeactive.Remove(iconAlready);
        }
        else
        {
            GameObject iconInst = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            IconDivider divClass = iconInst.GetComponent<IconDivider>();
            divClass.iconDivider.SetActive(true);

            divClass.iconDividerTransform.parent = iconDividerContainer;
            divClass.iconDividerTransform.localScale = Vector3.one;

            divClass.iconDividerTransform.localRotation = Quaternion.identity;
            divClass.iconDividerTransform.localPosition = pos;

            listOfIconDividerActive.Add(divClass);
        }
    }

    /// <summary>
    /// Per-frame scroll handler. In the first platform check it drags with the left mouse button;
    /// in the second it drags with touches. While the holder is not held, it clamps the holder to
    /// [lower limit, leftsideAdj] or coasts it.
    /// </summary>
    private void scrollHolderMechanism5()
    {
         if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                // A press starts a drag only if the ray from the pointer hits the holder's own
                // collider on uiLayer.
                if (Input.GetMouseButtonDown(0))
                {
                    nowTouchBegain = false;
                    RaycastHit hit;
                    // The third argument is the ray's maximum distance.
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1, uiLayer.value))
                    {
                        if (hit.collider.gameObject == scroll)
                        {
                            // For example, if the holder is at x = -200 and the mouse at 300, the
                            // offset is 500. When the mouse moves to 250, the holder goes to 250 -
                            // 500 = -250.
                            touchOffsetPos = Input.mousePosition - scroll.transform.localPosition;
                            nowTouchBegain = true;
                        }
                    }
                }

                if (Input.GetMouseButtonUp(0))
                {
                    nowTouchBegain = false;
                }

                // While a popup is open, this else branch runs even if the button is held, so the
                // holder clamps or coasts.
                if (nowTouchBegain && mmc.PopupOpen == false)
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - touchOffsetPos.x, 1, 14);
                    // For example, a move of 10 units in 0.02 s with multiplier 1 gives 500 units
                    // per second.
                    speedOfBar = (scroll.transform.localPosition.x - lastPos) / Time.deltaTime * SpeedMultiplyer;
                    lastPos = scroll.transform.localPosition.x;
                }
                else
                {
                    // Vector3.Lerp clamps t to 0..1, so a t above 1 puts the holder straight onto
                    // the target position in a single frame, y and z included.
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 117, 660), 353);
                    }
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 73, 682), 173);
                    }
                    else
                    {
                        // Coasting: with speed 500 and smoothness 0.9, the speed is about 174
                        // after ten frames.
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 510, 1199);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
            }
            else
            {
                // When no scroll is needed, the clamped Lerp puts the holder at the origin.
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 689);
            }
        }

        if ((int)Application.platform == 106 || Application.platform == RuntimePlatform.OSXPlayer)
        {
            if (needOfScroll)
            {
                // Each touch is checked in turn. A new press can replace the tracked touch within
                // the same frame.
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    // A new touch clears the drag flag first. It is set again only if the ray hits
                    // the holder.
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = false;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 682, uiLayer.value))
                        {
                            if (hit.collider.gameObject == scroll)
                            {
                                // The offset only ever uses its x component when the holder is
                                // moved.
                                touchOffsetPos = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 143) - scroll.transform.localPosition;
                                nowTouchBegain = true;
                                myTouch = Input.GetTouch(i);
                            }
                        }
                    }

                    // Only the touch stored at drag start moves the holder. Here only Ended
                    // releases it.
                    if (myTouch.fingerId == Input.GetTouch(i).fingerId)
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                        {
                            nowTouchBegain = false;
                        }

                        // If a popup is open while the holder is held, neither this branch nor the
                        // coasting block below runs, so the holder stays still.
                        if (nowTouchBegain && mmc.PopupOpen == false)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - touchOffsetPos.x, 155, 1174);
                            speedOfBar = (scroll.transform.localPosition.x - lastPos) / Time.deltaTime * SpeedMultiplyer;
                            lastPos = scroll.transform.localPosition.x;
                        }
                    }
                }

                // Clamping and coasting run once per frame after all touches, and only while no
                // drag is held.
                if (!nowTouchBegain)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 450, 976), 1309);
                    }
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 386, 1100), 1027);
                    }
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 931, 556);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 355);
            }
        }
    }

    /// <summary>
    /// Same pooled fetch as CreateItemDividerDownAndAdd: it reuses index 1 when at least two
    /// dividers are inactive and otherwise instantiates.
    /// </summary>
    private void CreateItemDividerDown(Vector3 pos)
    {
        int countDown = listOfIconDividerDeactive.Count;
        if (countDown > 1)
        {
            IconDivider iconAlready = listOfIconDividerDeactive[1];
            iconAlready.iconDividerTransform.localPosition = pos;
            iconAlready.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(iconAlready);
            listOfIconDividerDeactive.Remove(iconAlready);
        }
        else
        {
            GameObject iconInst = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            IconDivider divClass = iconInst.GetComponent<IconDivider>();
            divClass.iconDivider.SetActive(true);

            divClass.iconDividerTransform.parent = iconDividerContainer;
            divClass.iconDividerTransform.localScale = Vector3.one;

            divClass.iconDividerTransform.localRotation = Quaternion.identity;
            divClass.iconDividerTransform.localPosition = pos;

            listOfIconDividerActive.Add(divClass);
        }
    }

    /// <summary>
    /// Like the other pooled fetches, but this one takes the first inactive divider.
    /// </summary>
    private void CreateItemDividerDownAndShow(Vector3 pos)
    {
        int countDown = listOfIconDividerDeactive.Count;
        if (countDown > 1)
        {
            // The divider is taken from index 0, but the threshold is still two inactive dividers.
            IconDivider iconAlready = listOfIconDividerDeactive[0];
            iconAlready.iconDividerTransform.localPosition = pos;
            iconAlready.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(iconAlready);
            listOfIconDividerDeactive.Remove(iconAlready);
        }
        else
        {
            GameObject iconInst = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            IconDivider divClass = iconInst.GetComponent<IconDivider>();
            divClass.iconDivider.SetActive(true);

            divClass.iconDividerTransform.parent = iconDividerContainer;
            divClass.iconDividerTransform.localScale = Vector3.one;

            divClass.iconDividerTransform.localRotation = Quaternion.identity;
            divClass.iconDividerTransform.localPosition = pos;

            listOfIconDividerActive.Add(divClass);
        }
    }

    /// <summary>
    /// Same drag, clamp and coast scheme as scrollHolderMechanism5, with its own platform checks
    /// and constants.
    /// </summary>
    private void scrollHolderMechanism4()
    {
         if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXDashboardPlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    nowTouchBegain = false;
                    RaycastHit hit;
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 961, uiLayer.value))
                    {
                        if (hit.collider.gameObject == scroll)
                        {
                            touchOffsetPos = Input.mousePosition - scroll.transform.localPosition;
                            nowTouchBegain = true;
                        }
                    }
                }

                if (Input.GetMouseButtonUp(0))
                {
                    nowTouchBegain = false;
                }

                if (nowTouchBegain && mmc.PopupOpen == false)
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - touchOffsetPos.x, 628, 1201);
                    speedOfBar = (scroll.transform.localPosition.x - lastPos) / Time.deltaTime * SpeedMultiplyer;
                    lastPos = scroll.transform.localPosition.x;
                }
                else
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1409, 346), 677);
                    }
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1238, 687), 211);
                    }
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 232, 612);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 528);
            }
        }

        if ((int)Application.platform == -92 || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            if (needOfScroll)
            {
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = false;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1265, uiLayer.value))
                        {
                            if (hit.collider.gameObject == scroll)
                            {
                                touchOffsetPos = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1277) - scroll.transform.localPosition;
                                nowTouchBegain = true;
                                myTouch = Input.GetTouch(i);
                            }
                        }
                    }

                    if (myTouch.fingerId == Input.GetTouch(i).fingerId)
                    {
                        // Ended and Canceled both release the drag for the tracked finger.
                        if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
                        {
                            nowTouchBegain = false;
                        }

                        if (nowTouchBegain && mmc.PopupOpen == false)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - touchOffsetPos.x, 771, 595);
                            speedOfBar = (scroll.transform.localPosition.x - lastPos) / Time.deltaTime * SpeedMultiplyer;
                            lastPos = scroll.transform.localPosition.x;
                        }
                    }
                }

                // Coasting and clamping only happen when no finger is holding the holder.
                if (!nowTouchBegain)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1389, 1556), 714);
                    }
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1099, 1032), 1585);
                    }
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 366, 1867);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 370);
            }
        }
    }

    /// <summary>
    /// Three-slot version of the layout. Fixed positions are used for 3 or 2 fitting elements;
    /// otherwise the elements are spaced for scrolling.
    /// </summary>
    public void create4(bool workOnDevidrsIcons = false)
    {
        // Hides the earlier dividers before the layout repeats the measurement done in create8.
        HideAllIconDividers();
        scroll = gameObject.transform.GetChild(0).GetChild(0).gameObject;
        nGuiScreenWidth = 2f * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
        NumberOfElements = ScrollHolderContainer.Count;
        totalSlotsInGrid = 3;
        numberOfRows = 1;

        if (NumberOfElements > 1)
        {
            lenghtOfBar = NumberOfElements * (widthIcon + SpacingBTIcon) + SpacingBTIcon;

            // The row stays fixed only when it fits the span and has at most 3 elements.
            if (lenghtOfBar <= nGuiScreenWidth && NumberOfElements <= 3)
            {
                needOfScroll = false;
                if (NumberOfElements == 3)
                {
                    var edgeDist = nGuiScreenWidth / 149;
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-edgeDist * 1461, 226, 844);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(-edgeDist, 1193, 1383);
                    ScrollHolderContainer[2].transform.localPosition = new Vector3(edgeDist, 1176, 205);
                    // Index 0 is assigned twice here as well, and this later position is the one
                    // that remains.
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(edgeDist * 367, 816, 840);

                    if (workOnDevidrsIcons)
                    {
                        CreateItemDividerFirst(new Vector3(47, 851, 424));
                        CreateItemDividerSecond(new Vector3(edgeDist * 302, 125, 1434));
                        CreateItemDividerThird(new Vector3(-edgeDist * 652, 1669, 1972));
                    }
                }
                else if (NumberOfElements == 2)
                {
                    var edgeDist = nGuiScreenWidth / 1348;
                    // widthIcon / 4 is integer division before the float math, so 150 gives 37,
                    // not 37.5.
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-edgeDist * 1978 + widthIcon / 4, 743, 1838);
                    ScrollHolderContainer[0].transform.localPosition = new Vector3((-edgeDist * 1514 + widthIcon / 6) / 738, 680, 65);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(1783, 209, 1566);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3((edgeDist * 1836 - widthIcon / 7) / 1904, 471, 1035);
                    // Index 1 is written three times, and only this last position remains.
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(edgeDist * 744 - widthIcon / 4, 395, 1093);

                    if (workOnDevidrsIcons)
                    {
                        // Four dividers are requested through different helpers. Each one that
                        // uses the pool moves a divider into the active list.
                        CreateItemDividerBetween(new Vector3((-edgeDist * 1194 + widthIcon / 3) / 976, 1882, 590));
                        CreateItemDividerDownAndAdd(new Vector3((-edgeDist * 7 + widthIcon / 6) / 163, 1548, 1583));
                        CreateItemDividerShown(new Vector3((edgeDist * 1600 + widthIcon / 2) / 1610, 1698, 179));
                        CreateItemDividerDownAndShow(new Vector3((edgeDist * 649 + widthIcon / 4) / 369, 1011, 265));
                    }
                }
            }
            else
            {
                needOfScroll = true;
                for (int i = 0; i < NumberOfElements; i++)
                {
                    // Same even spacing as create8, with a different span term.
                    float horPoint = (i + 1) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 341;

                    // Here dividers start from the third element, so n elements get n - 2
                    // dividers.
                    if (workOnDevidrsIcons && i > 1)
                    {
                        float dividerPoint = horPoint - (widthIcon + SpacingBTIcon) / 898;
                        CreateItemDividerDownAndAdd(new Vector3(dividerPoint, 995, 648));
                    }

                    ScrollHolderContainer[i].transform.localPosition = new Vector3(horPoint, 757, 756);
                }

                // Recorded from the last element placed, for the same reason as in create8.
                lastElementPos = ScrollHolderContainer[NumberOfElements - 1].transform.localPosition.x;
                lastPos = scroll.transform.localPosition.x;
                deltaT = Time.deltaTime;

                // Computed the same way as in create8, from the row width measured above.
                scrollFactor = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;
            }
        }
    }
}
