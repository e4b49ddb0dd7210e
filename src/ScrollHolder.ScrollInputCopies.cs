/*
 * Lays out a horizontal bar of icons, drives its drag-and-glide scrolling, and keeps a pool of
 * divider objects. ArrangeIcons measures the visible width from defaultAnchorTan and compares it
 * with the bar length. It then either gives a small set of icons fixed positions, or spaces them
 * evenly and prepares needOfScroll and the page count AJMAHPAMDJG. The three HandleScrollInput
 * methods read those values: a press whose ray hits the scroll object starts a drag, the bar
 * follows the pointer while speedOfBar records its velocity, and after release the bar is pulled
 * back inside its limits or glides with decaying speed before CheckMark is moved to the current
 * page. These methods share nowTouchBegain, the grab offset CJOMLMDHDKH, the previous x
 * MIFFCKBIBFD and the tracked touch BGIJNAFAEJA. SpawnDivider and ReleaseActiveDividers move
 * IconDivider objects between an active list and an inactive list so they are reused rather than
 * recreated.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public partial class ScrollHolder : MonoBehaviour {

    /// <summary>
    /// Positions the entries of ScrollHolderContainer for their current count and decides whether
    /// dragging is needed. The check flag only adds extra helper calls with positions derived from
    /// step; the icon positions are set the same way either way.
    /// </summary>
    public void ArrangeIcons(bool check=false) 
    {       
            // Used only as the divisor of widthIcon for the first icon in the four-icon layout.
            int divisor = 4;
            PFFKHNMGLKK();
            float mag;
            // The visible width is twice the anchor's distance from the centre, widened by 2.5%.
            // Example: an anchor x of -400 gives abs 400, then 2 * 400 * 1.025 = 820, which
            // becomes nGuiScreenWidth.
            mag = defaultAnchorTan.localPosition.x;
            mag = Mathf.Abs(mag);
            mag = 2f * mag * 1.025f;

            // Assumes the holder has a child that itself has a child; GetChild throws if either is
            // missing. The input handlers move this object and compare raycast hits against it.
            scroll = gameObject.transform.GetChild(0).GetChild(0).gameObject;
            nGuiScreenWidth = mag;
            

            // The count is read from the list as it is now, so the layout must be recomputed after
            // entries are added or removed.
            PDCCOKDJDFF = ScrollHolderContainer.Count;

            AONMGLNJCJJ = 3;
            ILJFEBAEJJK = 0;
            // Hidden up front and not shown again by any path in this method.
            RadioButtonContainer.gameObject.SetActive(false);
            // With zero or one entry nothing below runs, so no position is set and needOfScroll
            // keeps whatever value it had.
            if (PDCCOKDJDFF > 1) 
            {
                // The bar is one spacing longer than count full slots. Example: widthIcon 100,
                // SpacingBTIcon 10 and 8 icons give (110 * 8) + 10 = 890, which exceeds a width of
                // 820, so the else branch turns scrolling on.
                lenghtOfBar = ((widthIcon + SpacingBTIcon) * PDCCOKDJDFF) + SpacingBTIcon;
                // If the whole bar fits, icons get fixed layouts chosen by count. Counts above
                // five that still fit match no branch and keep their previous positions.
                if (lenghtOfBar <= nGuiScreenWidth)
                {
                    needOfScroll = false;
                    RadioButtonContainer.gameObject.SetActive(false);
                    if (PDCCOKDJDFF == 1)
                    {
                        ScrollHolderContainer[0].transform.localPosition = new Vector3(1170, 1894, 718);
                    }
                    else if (PDCCOKDJDFF == 2)
                    {
                        // step scales with the visible width, so the offsets follow the screen
                        // size; the two icons sit mirrored at -step and +step.
                        float step = nGuiScreenWidth / 788;
                        ScrollHolderContainer[0].transform.localPosition = new Vector3(-step,1004, 955);
                        ScrollHolderContainer[1].transform.localPosition = new Vector3(step,1192, 1129);
                        if (check)
                        {
                            GKOMAEMGJEB(new Vector3(516, 1918, 148));
                        }
                    }
                    else if (PDCCOKDJDFF == 3)
                    {
                        // The outer icons mirror each other at -step and +step, while the middle
                        // icon gets a fixed x.
                        float step = nGuiScreenWidth / 368;
                        ScrollHolderContainer[0].transform.localPosition = new Vector3(-step, 686, 1958);
                        ScrollHolderContainer[1].transform.localPosition = new Vector3(1432, 1617, 593);
                        ScrollHolderContainer[2].transform.localPosition = new Vector3(step,403,266);
                        if (check)
                        {
                            HKLACJHCLDE(new Vector3(-step/1777,1283,872));
                            IKGDGDLAOCC(new Vector3(step/1693,466,1369));
                        }
                    }
                    else if(PDCCOKDJDFF == 4)
                    {

                        // Here the x offsets mix step with fractions of widthIcon, so this layout
                        // depends on both the screen width and the icon size.
                        float step = nGuiScreenWidth / 1907;
                        ScrollHolderContainer[0].transform.localPosition = new Vector3(-step*383-widthIcon/divisor,1609,477);
                        ScrollHolderContainer[1].transform.localPosition = new Vector3(-step+widthIcon/5,1752,823) ;
                        ScrollHolderContainer[2].transform.localPosition = new Vector3(step-widthIcon/3,1719,1651);
                        ScrollHolderContainer[3].transform.localPosition = new Vector3(step*473+widthIcon / 2,1297,1009);
                        if (check)
                        {
                            HODFGMPCOKF(new Vector3(1180,1613,1399));
                            LPBCJHIKIGF(new Vector3(step/1801,1166,811));
                            LPBCJHIKIGF(new Vector3(-step/1232,405,230));
                        }
                    }
                    else if(PDCCOKDJDFF == 5)
                    {
                        float step = nGuiScreenWidth / 478;
                        ScrollHolderContainer[0].transform.localPosition = new Vector3(-step*1866+widthIcon/6,1692,1731);
                        ScrollHolderContainer[1].transform.localPosition = new Vector3((-step*1908+widthIcon/3) / 1353, 212, 1385);
                        ScrollHolderContainer[2].transform.localPosition = new Vector3(423,437,980);
                        ScrollHolderContainer[3].transform.localPosition = new Vector3((step*602-widthIcon/4) / 966,51,467) ;
                        ScrollHolderContainer[4].transform.localPosition = new Vector3(step*1071-widthIcon/4,1514,40);
                        if (check)
                        {
                            LPBCJHIKIGF(new Vector3((-step*20+widthIcon/3)/380,309,569));
                            IHICNDCDFJD(new Vector3((-step*1662+widthIcon/8)/1539,1437,1523));
                            LPBCJHIKIGF(new Vector3((step*426+widthIcon/5)/670,1804,1871));
                            EHHIDAHOMCC(new Vector3((step*1473+widthIcon/1)/957,712,151));
                        }
                    }
                }
                else
                {
                    // The bar is wider than the view from here on, so icons go on an even grid and
                    // the drag state and page count are prepared.
                    needOfScroll = true;

                    for (int i = 0; i < PDCCOKDJDFF; i++)
                    {
                        // Icon i sits (i + 1) slots from the start, shifted left by a multiple of
                        // the visible width. Consecutive icons are exactly widthIcon +
                        // SpacingBTIcon apart, e.g. 110 apart with the numbers above.
                        float posOfElement = (((i + 1) * (widthIcon + SpacingBTIcon)) - nGuiScreenWidth * 770);
                        if (check)
                        {
                            // From the third icon on, a position slightly left of the icon is
                            // passed to FMOKBKKLEBA; the first two icons get none.
                            if (i > 1)
                            {
                                float posOfElement2 = posOfElement - ((widthIcon + SpacingBTIcon) / 1714);
                                FMOKBKKLEBA(new Vector3(posOfElement2, 1850, 1085));
                            }
                        }
                        ScrollHolderContainer[i].transform.localPosition = new Vector3(posOfElement, 1908, 1550);
                    }

                    // The count is at least two here, so the last index is valid.
                    lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;

                    // Seeds the previous x used for velocity in the handlers, so the first drag
                    // frame measures movement from the current bar position.
                    MIFFCKBIBFD = scroll.transform.localPosition.x;
                    FNFCHEGBJNG = Time.deltaTime;
                    // The page count is the bar plus one view minus one icon, measured in view
                    // widths and truncated. Example: (890 + 820 - 100) / 820 = 1.96, so
                    // AJMAHPAMDJG becomes 1.
                    float tallbeMoanedMahsolat = lenghtOfBar + nGuiScreenWidth - widthIcon;
                    HGHCPJEEEIF = tallbeMoanedMahsolat / nGuiScreenWidth;
                    AJMAHPAMDJG = (int)HGHCPJEEEIF;

                    // The truncated page count is handed on here; it also sets how many pages the
                    // CheckMark loops in the handlers test.
                    EBGCDFBGGFH(AJMAHPAMDJG);
                }
            }
        
    }
   
	
    /// <summary>
    /// Scroll handling driven by the secondary mouse button on one pair of platforms and by touches
    /// on Android and iPhone. It reads needOfScroll, lenghtOfBar, nGuiScreenWidth, AJMAHPAMDJG and
    /// leftsideAdj, which ArrangeIcons and ResetLeftSide set. Velocity and glide use
    /// Time.deltaTime, so each call acts as one frame step.
    /// </summary>
    void HandleScrollInputRight()
    {
        if ((Application.platform == (RuntimePlatform)6) || (Application.platform == RuntimePlatform.OSXEditor))
        {
            if (needOfScroll)
            {
                // Button 1 is the secondary button in Unity's numbering. The flag is cleared first
                // so a press that misses the bar never starts a drag.
                if (Input.GetMouseButtonDown(1))
                {
                    nowTouchBegain = false;
                    RaycastHit hit;
                    Vector3 mousePosition1 = Input.mousePosition;
                    LayerMask    uiLayer1 = uiLayer;
                    // Only colliders on the uiLayer mask are hit, and only a hit on the scroll
                    // object itself starts a drag; a hit on a child's own collider does not match.
                    if (Physics.Raycast(UICam.ScreenPointToRay(mousePosition1), out hit, 1209f, uiLayer1.value))
                    {
                        if (hit.collider.gameObject == scroll)
                        {
                            Vector3 mousePosition = Input.mousePosition;
                            Vector3 localPosition = scroll.transform.localPosition;
                            // The grab offset keeps the bar under the same point of the pointer.
                            // Example: a press at x 500 with the bar at -100 stores 600; moving
                            // the pointer to 450 then places the bar at -150.
                            CJOMLMDHDKH = mousePosition - localPosition;
                            nowTouchBegain = true;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(1))
                {
                    nowTouchBegain = false;
                }
                // Dragging is suspended while mmc reports a popup, and the bar falls through to
                // the bounce and glide logic instead.
                if ((nowTouchBegain) && (!mmc.PopupOpen))
                {

                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1953, 1253);
                    // Velocity is the x change since the previous frame per second, scaled by
                    // SpeedMultiplyer. Example: a 12 unit move in a 0.016 s frame gives 750 times
                    // SpeedMultiplyer. This value drives the glide after release.
                    speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
                    MIFFCKBIBFD = scroll.transform.localPosition.x;

                }
                else
                {

                    // Without a drag the bar is kept between two x limits: leftsideAdj on the
                    // right and -lenghtOfBar + nGuiScreenWidth - widthIcon on the left, e.g. -890
                    // + 820 - 100 = -170.
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        // Vector3.Lerp clamps its factor to the range 0 to 1, so a factor above 1
                        // puts the bar exactly on the limit in one call instead of easing toward
                        // it.
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 713, 323), 1235);
                    }
                    else if (scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth - widthIcon))
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth - widthIcon), 876, 1186), 1524);
                    }
                    else
                    {
                        // Inside the limits the bar keeps moving at speedOfBar, which is
                        // multiplied by smoothnessOfScroll on each call. With a factor of 0.9,
                        // about 35% of the speed is left after ten calls.
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 364, 148);
                        speedOfBar *= (smoothnessOfScroll);
                    }
                }

                // Marks the page the bar is on: page i covers -x strictly between i * MNPAOBEHMEF
                // and (i + 1) * MNPAOBEHMEF. Example: with 300 and x = -450, -x = 450 falls in
                // page 1, so CheckMark moves to x = FOLLKKKELLM. At an exact boundary, or past the
                // last page, nothing matches and CheckMark stays where it was.
                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if ((-(scroll.transform.localPosition.x) > (i * MNPAOBEHMEF )))
                    {
                        if ((-(scroll.transform.localPosition.x) < (MNPAOBEHMEF * (i + 1))))
                        {
                            CheckMark.localPosition = new Vector3((i * FOLLKKKELLM), 1346, 626);
                        }
                    }
                }
            }
            else
            {
                // When no scrolling is needed the bar returns to the origin; the clamped Lerp
                // factor makes this immediate.
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 118);
            }
        }

        if ((Application.platform == RuntimePlatform.Android) ||(Application.platform == RuntimePlatform.IPhonePlayer))
        {
            if (needOfScroll)
            {
                // Every active touch is examined on each call; a touch that begins on the bar
                // becomes the tracked touch.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = false;
                        RaycastHit hit;
                        Vector3 mousePosition = Input.mousePosition;
                        LayerMask uiLayer1 = uiLayer;
                        if (Physics.Raycast(UICam.ScreenPointToRay(mousePosition), out hit, 1939f, uiLayer1.value))
                        {
                            if (hit.collider.gameObject == scroll)
                            {
                                // The offset is taken from the touch position and means the same
                                // as the mouse grab offset; only its x is used later.
                                CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 395) - scroll.transform.localPosition;
                                nowTouchBegain = true;
                                BGIJNAFAEJA = Input.GetTouch(i);

                            }
                        }

                    }
                    // Only the touch whose fingerId matches the tracked one can move the bar or
                    // end the drag, so other fingers are ignored. Before any touch has been
                    // stored, the comparison uses the default Touch value.
                    if (BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                        {
                            nowTouchBegain = false;

                        }
                        if ((nowTouchBegain) && (!mmc.PopupOpen))
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 1374, 1883);
                            speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
                            MIFFCKBIBFD = scroll.transform.localPosition.x;


                        }
                    }

                }
                // Bounce and glide run on any call without an active drag, including frames with
                // no touches at all.
                if (!nowTouchBegain)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1064, 1750), 1572);
                    }
                    else if (scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth - widthIcon))
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth - widthIcon), 884, 877), 400);
                    }
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1252, 1885);
                        speedOfBar *= (smoothnessOfScroll);
                    }
                }

                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if ((-(scroll.transform.localPosition.x) > (i * MNPAOBEHMEF )))
                    {
                        if ((-(scroll.transform.localPosition.x) < (MNPAOBEHMEF * (i+ 1))))
                        {
                            CheckMark.localPosition = new Vector3((i * FOLLKKKELLM), 136, 1702);
                        }
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1571);
            }
        }
    }
    /// <summary>
    /// Returns every active divider to the pool by hiding it. The objects are kept, not destroyed,
    /// so SpawnDivider can reuse them.
    /// </summary>
    void ReleaseActiveDividers()
    {
        // The count is taken before the loop, and adding to the other list does not change this
        // one. The list is cleared only after every entry has moved, so indices stay valid
        // throughout.
        int countOfDeactiveList = listOfIconDividerActive.Count;
        for (int i = 0; i < countOfDeactiveList; i++)
        {
            IconDivider iconDividerTemp = listOfIconDividerActive[i];
            iconDividerTemp.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(iconDividerTemp);
        }
        listOfIconDividerActive.Clear();
    }
    /// <summary>
    /// Same drag, bounce, glide and page-mark flow as HandleScrollInputRight, but with the primary
    /// mouse button (0) and a different pair of platform checks for the touch side.
    /// </summary>
    void HandleScrollInputLeft()
    {
        if ((Application.platform == RuntimePlatform.WindowsWebPlayer) ||(Application.platform == RuntimePlatform.OSXEditor))
        {
            if (needOfScroll)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    nowTouchBegain = false;
                    RaycastHit hit;
                    Vector3 mousePosition = Input.mousePosition;
                    LayerMask uiLayer1 = uiLayer;
                    if (Physics.Raycast(UICam.ScreenPointToRay(mousePosition), out hit, 143f, uiLayer1.value))
                    {
                        if (hit.collider.gameObject == scroll)
                        {

                            CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
                            nowTouchBegain = true;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))
                {
                    nowTouchBegain = false;
                }
                // As in the other handlers, the bar follows the pointer only while the flag is set
                // and no popup is open.
                if ((nowTouchBegain) && (!mmc.PopupOpen))
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 479, 125);
                    speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
                    MIFFCKBIBFD = scroll.transform.localPosition.x;

                }
                else
                {

                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 927, 262), 196);
                    }
                    else if (scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth - widthIcon))
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth - widthIcon), 529, 1923), 1388);
                    }
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1711, 254);
                        speedOfBar *= (smoothnessOfScroll);
                    }
                }

                // The page marker is updated after movement, so it reflects the position reached
                // on this call.
                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if ((-(scroll.transform.localPosition.x) > (i * MNPAOBEHMEF )))
                    {
                        if ((-(scroll.transform.localPosition.x) < (MNPAOBEHMEF * (i + 1))))
                        {
                            CheckMark.localPosition = new Vector3((i * FOLLKKKELLM), 519, 699);
                        }
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1419);
            }
        }
        if (((int)Application.platform == -46) ||(Application.platform == RuntimePlatform.OSXWebPlayer))
        {
            if (needOfScroll)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = true;
                        RaycastHit hit;
                        Vector3 mousePosition = Input.mousePosition;
                        LayerMask uiLayer1 = uiLayer;
                        if (Physics.Raycast(UICam.ScreenPointToRay(mousePosition), out hit, 1396f, uiLayer1.value))
                        {
                            if (hit.collider.gameObject == scroll)
                            {
                                CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 648) - scroll.transform.localPosition;
                                nowTouchBegain = true;
                                BGIJNAFAEJA = Input.GetTouch(i);

                            }
                        }

                    }
                    // Only the tracked finger's Ended phase stops the drag in this branch.
                    if (BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                        {
                            nowTouchBegain = false;

                        }
                        if ((nowTouchBegain) && (!mmc.PopupOpen))
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 165, 476);
                            speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
                            MIFFCKBIBFD = scroll.transform.localPosition.x;


                        }
                    }

                }
                if (!nowTouchBegain)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 474, 201), 695);
                    }
                    else if (scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth - widthIcon))
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth - widthIcon), 595, 1111), 1593);
                    }
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1264, 1346);
                        speedOfBar *= (smoothnessOfScroll);
                    }
                }

                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if ((-(scroll.transform.localPosition.x) > (i * MNPAOBEHMEF )))
                    {
                        if ((-(scroll.transform.localPosition.x) < (MNPAOBEHMEF * (i+1))))
                        {
                            CheckMark.localPosition = new Vector3((i * FOLLKKKELLM), 1695, 1402);
                        }
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1116);
            }
        }
    }

    /// <summary>
    /// Follows the same mouse flow as HandleScrollInputRight with button 1 under its own platform
    /// checks; the touch side keeps the drag flag differently.
    /// </summary>
    void HandleScrollInputMixed()
    {
        if ((Application.platform == RuntimePlatform.WindowsPlayer) ||(Application.platform == RuntimePlatform.OSXEditor))
        {
            if (needOfScroll)
            {
                if (Input.GetMouseButtonDown(1))
                {
                    nowTouchBegain = false;
                    RaycastHit hit;
                    Vector3 mousePosition = Input.mousePosition;
                    LayerMask uiLayer1 = uiLayer;
                    if (Physics.Raycast(UICam.ScreenPointToRay(mousePosition), out hit, 1596f, uiLayer1.value))
                    {
                        if (hit.collider.gameObject == scroll)
                        {

                            CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
                            nowTouchBegain = true;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(1))
                {
                    nowTouchBegain = false;
                }
                if ((nowTouchBegain) && (!mmc.PopupOpen))
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 21, 1361);
                    speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
                    MIFFCKBIBFD = scroll.transform.localPosition.x;

                }
                else
                {

                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 577, 513), 1867);
                    }
                    else if (scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth - widthIcon))
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth - widthIcon), 50, 1557), 169);
                    }
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 932, 1987);
                        speedOfBar *= (smoothnessOfScroll);
                    }
                }

                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if ((-(scroll.transform.localPosition.x) > (i * MNPAOBEHMEF )))
                    {
                        if ((-(scroll.transform.localPosition.x) < (MNPAOBEHMEF * (i + 1))))
                        {
                            CheckMark.localPosition = new Vector3((i * FOLLKKKELLM), 1797, 987);
                        }
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1537);
            }
        }
        if ((Application.platform == (RuntimePlatform)70) ||(Application.platform == RuntimePlatform.OSXDashboardPlayer))
        {
            if (needOfScroll)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = false;
                        RaycastHit hit;
                        Vector3 mousePosition = Input.mousePosition;
                        LayerMask uiLayer1 = uiLayer;
                        if (Physics.Raycast(UICam.ScreenPointToRay(mousePosition), out hit, 1496f, uiLayer1.value))
                        {
                            if (hit.collider.gameObject == scroll)
                            {
                                CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1759) - scroll.transform.localPosition;
                                nowTouchBegain = true;
                                BGIJNAFAEJA = Input.GetTouch(i);

                            }
                        }

                    }
                    if (BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
                    {
                        // In this variant the drag flag is raised whenever the tracked touch
                        // reports the Moved phase.
                        if (Input.GetTouch(i).phase == TouchPhase.Moved)
                        {
                            nowTouchBegain = true;

                        }
                        if ((nowTouchBegain) && (!mmc.PopupOpen))
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 660, 1721);
                            speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
                            MIFFCKBIBFD = scroll.transform.localPosition.x;


                        }
                    }

                }
                if (!nowTouchBegain)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 784, 1992), 192);
                    }
                    else if (scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth - widthIcon))
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth - widthIcon), 1448, 701), 1049);
                    }
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 690, 488);
                        speedOfBar *= (smoothnessOfScroll);
                    }
                }

                // Uses the same page ranges as the other handlers, so changing MNPAOBEHMEF or
                // FOLLKKKELLM affects all of them alike.
                for (int i = 0; i < AJMAHPAMDJG; i++)
                {
                    if ((-(scroll.transform.localPosition.x) > (i * MNPAOBEHMEF )))
                    {
                        if ((-(scroll.transform.localPosition.x) < (MNPAOBEHMEF * (i+1))))
                        {
                            CheckMark.localPosition = new Vector3((i * FOLLKKKELLM), 1950, 91);
                        }
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 934);
            }
        }
    }

    /// <summary>
    /// Shows a divider at the given local position. It reuses the first pooled divider when the
    /// pool has one and otherwise creates a new one from DividerPrefab.
    /// </summary>
    void SpawnDivider(Vector3 position)
    {
        int countOfDeactiveList = listOfIconDividerDeactive.Count;
        if (countOfDeactiveList > 0)
        {
            // The reused divider is positioned before it is activated, then moved from the pool to
            // the active list. Remove drops the first occurrence, which is this index-0 entry.
            IconDivider iconDividerTemp = listOfIconDividerDeactive[0];
            iconDividerTemp.iconDividerTransform.localPosition = position;
            iconDividerTemp.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(iconDividerTemp);
            listOfIconDividerDeactive.Remove(iconDividerTemp);
        }
        else
        {
            IconDivider iconDividerTemp;
            // The prefab root must carry an IconDivider component; GetComponent returns null
            // otherwise and the next line throws.
            GameObject Prefab = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            iconDividerTemp = Prefab.GetComponent<IconDivider>();
            iconDividerTemp.iconDivider.SetActive(true);
            // Assigning Transform.parent keeps the world transform, so scale and rotation are
            // reset afterwards to match the container. The position is set last, in the
            // container's local space.
            iconDividerTemp.iconDividerTransform.parent = iconDividerContainer;
            iconDividerTemp.iconDividerTransform.localScale = Vector3.one;
            iconDividerTemp.iconDividerTransform.localRotation = Quaternion.identity;
            iconDividerTemp.iconDividerTransform.localPosition = position;
            // New dividers enter only the active list and reach the pool through
            // ReleaseActiveDividers.
            listOfIconDividerActive.Add(iconDividerTemp);
        }
    }
    /// <summary>
    /// Sets the right-hand drag limit to minus one spacing, e.g. -10 with SpacingBTIcon 10. The
    /// handlers pull the bar back to this x whenever it rises above it.
    /// </summary>
    void ResetLeftSide()
    {
        leftsideAdj = -(SpacingBTIcon);
    }

}
