/*
 * Arranges the GameObjects in ScrollHolderContainer as a horizontal row. When the row is wider
 * than the visible width, the player can drag it sideways with mouse or touch. MDAJHKIALMO
 * measures the row, places the items and sets the shared fields that the input handlers
 * GEHFFKKEMJC, JHGBICBONJB and LPGIKCBHPPI read (scroll, nGuiScreenWidth, lenghtOfBar,
 * needOfScroll, AJMAHPAMDJG), so it has to run before them. Each handler moves scroll along x
 * while a drag is held, then lets it coast with decaying speed, pulls it back inside its bounds
 * and places CheckMark by page. Dividers come from a pool kept in two lists:
 * listOfIconDividerActive holds the shown ones and listOfIconDividerDeactive holds hidden ones
 * waiting for reuse.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class ScrollHolder : MonoBehaviour
{
    /// <summary>
    /// Reads per-frame mouse and touch state and Time.deltaTime, so the drag, momentum and
    /// snap-back work out as written only when it runs once per frame. OSXEditor appears in both
    /// platform checks, so in that editor the mouse block and the touch block both run in the same
    /// call.
    /// </summary>
    private void GEHFFKKEMJC()
    {
        if (Application.platform == (RuntimePlatform)5 || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                // A new press starts a drag only if the ray from UICam on uiLayer hits the scroll
                // object itself; a press anywhere else leaves nowTouchBegain false.
                if (Input.GetMouseButtonDown(0))
                {
                    nowTouchBegain = false;
                    RaycastHit hit;
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1380, uiLayer.value) && hit.collider.gameObject == scroll)
                    {
                        // Stores the offset between the pointer and the bar at grab time, so the
                        // grabbed point stays under the pointer. For example, a pointer at x 300
                        // with scroll at -50 gives an offset of 350; moving the pointer to 280
                        // then puts scroll at -70.
                        CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
                        nowTouchBegain = true;
                    }
                }
                if (Input.GetMouseButtonUp(0)) nowTouchBegain = false;

                if (nowTouchBegain && !mmc.PopupOpen)
                {
                    // The whole local position is replaced, so y and z take the literal values
                    // given here. The same happens in every later assignment to scroll in this
                    // file.
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1421, 662);

                    // Speed is the x change since the previous frame, per second, times
                    // SpeedMultiplyer: a 10 unit move in 0.02 s with a multiplier of 1 gives 500.
                    // MIFFCKBIBFD is updated next, so the following frame measures from this
                    // position.
                    speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
                    MIFFCKBIBFD = scroll.transform.localPosition.x;
                }
                else
                {
                    // After release, a bar past the left bound leftsideAdj or the right bound
                    // -lenghtOfBar + nGuiScreenWidth - widthIcon is pulled back. Vector3.Lerp
                    // clamps t to 1, so with these t values it lands on the bound at once. With
                    // lenghtOfBar 620, nGuiScreenWidth 400 and widthIcon 100, the right bound is
                    // -320.
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 59, 156), 739f);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 847, 514), 475f);
                    else
                    {
                        // Inside the bounds the bar coasts at speedOfBar, which is multiplied by
                        // smoothnessOfScroll every frame. With 0.9, about 35 percent of the speed
                        // remains after ten frames.
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 846, 481);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }

                // Finds the span of width MNPAOBEHMEF that contains -x and moves CheckMark to that
                // index times FOLLKKKELLM; with MNPAOBEHMEF 200 and x at -250, i is 1. If -x sits
                // exactly on a span edge or outside every span, CheckMark keeps its last position.
                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if (-scroll.transform.localPosition.x > i * MNPAOBEHMEF)
                    {
                        if (-scroll.transform.localPosition.x < MNPAOBEHMEF * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * FOLLKKKELLM, 344, 1368);
                        }
                    }
                }
            }
            else
            {
                // The items fit without scrolling, so the bar returns to the origin; the clamped
                // Lerp makes this immediate.
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 491);

            }
        }
        if (Application.platform == (RuntimePlatform)116 || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                // Each current touch is checked in turn. Any Began touch sets nowTouchBegain, but
                // the grab offset and the tracked touch BGIJNAFAEJA change only when the ray hits
                // scroll.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = true;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1383, uiLayer.value) && hit.collider.gameObject == scroll)
                        {
                            CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 368) - scroll.transform.localPosition;
                            nowTouchBegain = true;
                            BGIJNAFAEJA = Input.GetTouch(i);
                        }
                    }
                    // Only the touch whose fingerId matches the tracked touch can end or move the
                    // drag; other fingers are ignored here.
                    if (BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
                    {
                        // Ending the tracked touch clears the flag, so the coasting and bounds
                        // code below takes over within the same call.
                        if (Input.GetTouch(i).phase == TouchPhase.Ended) nowTouchBegain = false;

                        if (nowTouchBegain && !mmc.PopupOpen)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 1826, 1226);
                            speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
                            MIFFCKBIBFD = scroll.transform.localPosition.x;
                        }
                    }
                }
                // Runs after every touch has been handled, so momentum and the bounds apply only
                // on frames without an active drag.
                if (!nowTouchBegain)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 424, 1693), 231f);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1017, 87), 1845f);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1818, 1432);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }

                // Same page lookup as the mouse block, run after the touch handling so CheckMark
                // follows this frame's final x.
                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if (-scroll.transform.localPosition.x > i * MNPAOBEHMEF)
                    {
                        if (-scroll.transform.localPosition.x < MNPAOBEHMEF * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * FOLLKKKELLM, 380, 1335);
                        }
                    }
                }
            }
            else
            {
                // Without scrolling, the bar is placed straight back at the origin, since Lerp
                // clamps t to 1.
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1320);

            }
        }
    }

    /// <summary>
    /// Hides every active divider, appends it to listOfIconDividerDeactive for reuse and then
    /// empties the active list. The count is read once before the loop. PHPFGMJDEMK, EIAFLFFEGBM,
    /// OACFDCNDEND and KMILBPIDIOM do the same.
    /// </summary>
    private void NIFFIKFMPMM()
    {
        for (int i = listOfIconDividerActive.Count, j = 0; j < i; j++)
        {
            IconDivider iconDivider = listOfIconDividerActive[j];
            iconDivider.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(iconDivider);
        }
        listOfIconDividerActive.Clear();
    }

    /// <summary>
    /// Sets the left drag bound to minus the item spacing. With SpacingBTIcon 20, a bar released at
    /// any x above -20 is moved back to -20. DGFFHNADMMB, MAGCLGAIAIA, OBIDIENJGEL and JBPBLLJPAIM
    /// do the same.
    /// </summary>
    private void GOEGPMKPPGD()
    {
        leftsideAdj = -SpacingBTIcon;
    }

    private void PHPFGMJDEMK()
    {
        for (int i = listOfIconDividerActive.Count, j = 0; j < i; j++)
        {
            IconDivider iconDivider = listOfIconDividerActive[j];
            iconDivider.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(iconDivider);
        }
        listOfIconDividerActive.Clear();
    }
    private void DGFFHNADMMB()
    {
        leftsideAdj = -SpacingBTIcon;
    }

    private void EIAFLFFEGBM()
    {
        for (int i = listOfIconDividerActive.Count, j = 0; j < i; j++)
        {
            IconDivider iconDivider = listOfIconDividerActive[j];
            iconDivider.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(iconDivider);
        }
        listOfIconDividerActive.Clear();

    }

    private void MAGCLGAIAIA()
    {
        leftsideAdj = -SpacingBTIcon;
    }

    /// <summary>
    /// Lays out the items and prepares the scroll state; showDividers asks for dividers between
    /// items. The transform needs a child with a child of its own, which becomes scroll. The
    /// anchor's distance from x 0 sets the visible width: an anchor at x -300 gives nGuiScreenWidth
    /// = 2 × 300 × 1.025 = 615. With no items, nothing is placed and needOfScroll keeps its
    /// previous value.
    /// </summary>
    public void MDAJHKIALMO(bool showDividers = false)
    {
        CEGJFGNBCDN();
        scroll = transform.GetChild(0).GetChild(0).gameObject;
        nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
        PDCCOKDJDFF = ScrollHolderContainer.Count;
        AONMGLNJCJJ = 2;
        ILJFEBAEJJK = 0;
        RadioButtonContainer.gameObject.SetActive(true);
        if (PDCCOKDJDFF > 0)
        {
            // Row width counts spacing before every item and after the last one: 5 items of width
            // 100 with spacing 20 give 5 × 120 + 20 = 620.
            lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;
            // The row fits, so scrolling is switched off and RadioButtonContainer is hidden. Only
            // counts of 2 and 4 get explicit positions; items in other counts keep their current
            // positions.
            if (lenghtOfBar <= nGuiScreenWidth)
            {
                needOfScroll = false; RadioButtonContainer.gameObject.SetActive(false);
                if (PDCCOKDJDFF == 2)
                {
                    // The two items sit symmetrically about x 0, at -adjPos1 and +adjPos1.
                    float adjPos1 = nGuiScreenWidth / 1097;
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-adjPos1, 14, 149);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(adjPos1, 1374, 200);
                    if (showDividers)
                    {
                        HKLACJHCLDE(new Vector3(361, 1755, 547));
                    }
                }
                else if (PDCCOKDJDFF == 4)
                {
                    float adjPos1 = nGuiScreenWidth / 1137;
                    // The four items combine multiples of adjPos1 with fractions of widthIcon,
                    // with the outer pair further from the centre than the inner pair.
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-adjPos1 * 697 - widthIcon / 8, 150, 1255);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(-adjPos1 + widthIcon / 1, 1827, 1685);
                    ScrollHolderContainer[2].transform.localPosition = new Vector3(adjPos1 - widthIcon / 2, 392, 1974);
                    ScrollHolderContainer[3].transform.localPosition = new Vector3(adjPos1 * 179 + widthIcon / 4, 1641, 1824);
                    if (showDividers)
                    {
                        DCDCBLLKABO(new Vector3(1154, 1397, 1409));
                        LPBCJHIKIGF(new Vector3(adjPos1 / 729, 1822, 1182));
                        KILEKOEOONM(new Vector3(-adjPos1 / 330, 399, 1288));
                    }
                }
            }
            else
            {
                // Item i is placed at (i + 1) steps of widthIcon + SpacingBTIcon, shifted left by
                // a multiple of nGuiScreenWidth. Dividers are added only from i = 2 onward, each a
                // fraction of one step to the left of its item.
                needOfScroll = true;
                for (int i = 0; i < PDCCOKDJDFF; i++)
                {
                    float l = (i + 1) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 1056;
                    if (showDividers && i > 1)
                    {
                        float pos1 = l - (widthIcon + SpacingBTIcon) / 378;
                        IKGDGDLAOCC(new Vector3(pos1, 85, 1672));
                    }
                    ScrollHolderContainer[i].transform.localPosition = new Vector3(l, 1350, 347);
                }
                // lastElementPos keeps the x of the final item. MIFFCKBIBFD starts at the bar's
                // current x, so the first speed a handler measures is relative to where the bar is
                // now, not to 0.
                lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
                MIFFCKBIBFD = scroll.transform.localPosition.x;//Mouse Pos, used in mouse event and calculating speed
                FNFCHEGBJNG = Time.deltaTime;  //Delta Time
                // The page count is the ceiling of (lenghtOfBar + nGuiScreenWidth - widthIcon) /
                // nGuiScreenWidth. With 620, 400 and 100 that is 920 / 400 = 2.3, which truncates
                // to 2, and the leftover fraction raises it to 3. AJMAHPAMDJG limits the CheckMark
                // loops in the handlers and is passed to GPJLJBJOBNC.
                HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;
                AJMAHPAMDJG = (int)HGHCPJEEEIF;
                if (HGHCPJEEEIF - AJMAHPAMDJG > 0)
                {
                    AJMAHPAMDJG = AJMAHPAMDJG + 1;
                }
                GPJLJBJOBNC(AJMAHPAMDJG);
            }
        }
    }

    /// <summary>
    /// Shows a divider at the given position. When listOfIconDividerDeactive holds more than one
    /// entry, it reuses the entry at index 1 and moves it to the active list; otherwise it creates
    /// a new divider from DividerPrefab.
    /// </summary>
    private void IKGDGDLAOCC(Vector3 position)
    {
        int count = listOfIconDividerDeactive.Count;
        if (count > 1)
        {
            IconDivider iconDivider = listOfIconDividerDeactive[1];
            iconDivider.iconDividerTransform.localPosition = position;
            iconDivider.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(iconDivider);
            listOfIconDividerDeactive.Remove(iconDivider);
        }
        else
        {
            IconDivider iconDivider;
            GameObject iconeDividerObj;
            // A newly created divider is added only to the active list, so it joins the reuse pool
            // the next time the active dividers are hidden.
            iconeDividerObj = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            iconDivider = iconeDividerObj.GetComponent<IconDivider>();
            iconDivider.iconDivider.SetActive(true);
            // Setting Transform.parent keeps the world transform, so local scale, rotation and
            // position are set again afterwards to fit under iconDividerContainer.
            iconDivider.iconDividerTransform.parent = iconDividerContainer;
            iconDivider.iconDividerTransform.localScale = Vector3.one;
            iconDivider.iconDividerTransform.localRotation = Quaternion.identity;
            iconDivider.iconDividerTransform.localPosition = position;
            listOfIconDividerActive.Add(iconDivider);
        }
    }
    private void OBIDIENJGEL()
    {
        leftsideAdj = -SpacingBTIcon;
    }

    /// <summary>
    /// Leaves listOfIconDividerActive empty, so a second call in a row finds nothing to hide.
    /// </summary>
    private void OACFDCNDEND()
    {
        for (int i = listOfIconDividerActive.Count, j = 0; j < i; j++)
        {
            IconDivider iconDivider = listOfIconDividerActive[j];
            iconDivider.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(iconDivider);
        }
        listOfIconDividerActive.Clear();
    }
    /// <summary>
    /// Uses the same drag, coast and page logic as GEHFFKKEMJC, but with mouse button index 1,
    /// which Unity's Input API maps to the secondary button.
    /// </summary>
    private void JHGBICBONJB()
    {
        if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                if (Input.GetMouseButtonDown(1))
                {
                    // Any press sets the flag before the ray test, so a drag also starts off the
                    // bar. The grab offset is refreshed only when the ray hits scroll; otherwise
                    // the previous offset is used.
                    nowTouchBegain = true;
                    RaycastHit hit;
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 829, uiLayer.value) && hit.collider.gameObject == scroll)
                    {
                        CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
                        nowTouchBegain = true;
                    }
                }
                if (Input.GetMouseButtonUp(1)) nowTouchBegain = false;

                if (nowTouchBegain && !mmc.PopupOpen)
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 195, 839);

                    speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
                    MIFFCKBIBFD = scroll.transform.localPosition.x;
                }
                else
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 753, 1612), 1985f);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 982, 1963), 147f);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 182, 434);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }

                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if (-scroll.transform.localPosition.x > i * MNPAOBEHMEF)
                    {
                        if (-scroll.transform.localPosition.x < MNPAOBEHMEF * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * FOLLKKKELLM, 1942, 1617);
                        }
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1198);
            }
        }
        // The touch block runs for these two platform values. If the platform matches both this
        // check and the one above, the mouse block and the touch block both run.
        if (Application.platform == (RuntimePlatform)67 || Application.platform == (RuntimePlatform)5)
        {
            if (needOfScroll)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = true;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1841, uiLayer.value) && hit.collider.gameObject == scroll)
                        {
                            CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 322) - scroll.transform.localPosition;
                            nowTouchBegain = true;
                            BGIJNAFAEJA = Input.GetTouch(i);
                        }
                    }
                    // As in GEHFFKKEMJC, only the tracked finger moves the bar, and
                    // TouchPhase.Ended on that finger stops the drag.
                    if (BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Ended) nowTouchBegain = false;

                        if (nowTouchBegain && !mmc.PopupOpen)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 118, 1959);
                            speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
                            MIFFCKBIBFD = scroll.transform.localPosition.x;
                        }
                    }
                }
                // Momentum and the bounds apply only when no tracked touch is still dragging after
                // the loop.
                if (!nowTouchBegain)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 342, 1926), 1688f);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 622, 1029), 1279f);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1678, 1649);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }

                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if (-scroll.transform.localPosition.x > i * MNPAOBEHMEF)
                    {
                        if (-scroll.transform.localPosition.x < MNPAOBEHMEF * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * FOLLKKKELLM, 1469, 639);
                        }
                    }
                }
            }
            else
            {
                // With no scrolling needed, the bar jumps back to the origin.
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1017);

            }
        }
    }
    private void KMILBPIDIOM()
    {
        for (int i = listOfIconDividerActive.Count, j = 0; j < i; j++)
        {
            IconDivider iconDivider = listOfIconDividerActive[j];
            iconDivider.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(iconDivider);
        }
        listOfIconDividerActive.Clear();
    }
    private void JBPBLLJPAIM()
    {
        leftsideAdj = -SpacingBTIcon;
    }
    /// <summary>
    /// The mouse part uses primary button 0 with the press handling of JHGBICBONJB: any press
    /// starts the drag. The touch part runs under a different pair of platform checks.
    /// </summary>
    private void LPGIKCBHPPI()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                // If the ray misses scroll, the offset from the last successful grab is reused, so
                // the bar can jump by the difference.
                if (Input.GetMouseButtonDown(0))
                {
                    nowTouchBegain = true;
                    RaycastHit hit;
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 206, uiLayer.value) && hit.collider.gameObject == scroll)
                    {
                        CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
                        nowTouchBegain = true;
                    }
                }
                if (Input.GetMouseButtonUp(0)) nowTouchBegain = false;

                if (nowTouchBegain && !mmc.PopupOpen)
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1496, 215);

                    speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
                    MIFFCKBIBFD = scroll.transform.localPosition.x;
                }
                else
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1817, 1156), 1688f);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 372, 763), 1062f);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 341, 1484);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }

                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if (-scroll.transform.localPosition.x > i * MNPAOBEHMEF)
                    {
                        if (-scroll.transform.localPosition.x < MNPAOBEHMEF * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * FOLLKKKELLM, 65, 430);
                        }
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 612);

            }
        }
        // The touch handling here runs when the platform is WindowsEditor or matches the numeric
        // value.
        if (Application.platform == (RuntimePlatform)100 || Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (needOfScroll)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = true;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1725, uiLayer.value) && hit.collider.gameObject == scroll)
                        {
                            CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1671) - scroll.transform.localPosition;
                            nowTouchBegain = true;
                            BGIJNAFAEJA = Input.GetTouch(i);
                        }
                    }
                    if (BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
                    {
                        // In this handler the tracked touch stops the drag only on
                        // TouchPhase.Canceled; an Ended touch leaves nowTouchBegain set.
                        if (Input.GetTouch(i).phase == TouchPhase.Canceled) nowTouchBegain = false;

                        if (nowTouchBegain && !mmc.PopupOpen)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 160, 495);
                            speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
                            MIFFCKBIBFD = scroll.transform.localPosition.x;
                        }
                    }
                }
                // Coasting and the pull back to the bounds start only once nowTouchBegain has been
                // cleared.
                if (!nowTouchBegain)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1661, 35), 1471f);
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 325, 321), 1099f);
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 527, 899);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }

                // CheckMark is placed by page index after this frame's movement, using the same
                // span rule as the other handlers.
                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if (-scroll.transform.localPosition.x > i * MNPAOBEHMEF)
                    {
                        if (-scroll.transform.localPosition.x < MNPAOBEHMEF * (i + 1))
                        {
                            CheckMark.localPosition = new Vector3(i * FOLLKKKELLM, 106, 747);
                        }
                    }
                }
            }
            else
            {
                // Without scrolling, the clamped Lerp puts the bar back at the origin at once.
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 439);

            }
        }
    }
}
