/*
 * Lays out a list of UI icon GameObjects inside a holder and lets the player drag the row
 * horizontally with a mouse or touch. The Init methods store the icon list and pass it to an
 * arrange routine. The CreatIconList methods clear old dividers, pick the scroll object, and work
 * out the visible width and the total row length. Short lists get fixed positions and no
 * scrolling; longer lists are stepped along X and scrolling is switched on. Divider objects are
 * pooled in two lists: a divider is reused from the deactivated list or instantiated when that
 * list is empty, and hiding moves it back. UpdateScroll relies on needOfScroll, lenghtOfBar,
 * nGuiScreenWidth and lastPosScroll, which only a CreatIconList method sets, so one of those must
 * run before it.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class MPScrollHolder : MonoBehaviour 
{
    /// <summary>
    /// Compared with Application.platform in UpdateScroll. It appears in both the mouse condition
    /// and the touch condition, so on this platform both branches run in the same call.
    /// </summary>
    private const RuntimePlatform DashboardPlatform = (RuntimePlatform)4;
    /// <summary>
    /// Platform value that enables only the touch branch of UpdateScroll.
    /// </summary>
    private const RuntimePlatform UnlistedPlatform = (RuntimePlatform)66;

    /// <summary>
    /// While mmc.PopupOpen is true, a held drag does not move the scroll object. In the mouse
    /// branch the row still coasts and snaps back at the edges; in the touch branch it stays
    /// frozen.
    /// </summary>
    public MainMenuControl mmc;
  
    /// <summary>
    /// ScreenPointToRay on this camera turns the pointer position into the ray that must hit the
    /// scroll object before a drag can start.
    /// </summary>
    public Camera UICam;

    /// <summary>
    /// Cloned when the deactivated pool cannot supply a divider; the clone must carry an
    /// IconDivider component, because GetComponent&lt;IconDivider&gt; is used on it right away.
    /// </summary>
    public GameObject DividerPrefab;
    /// <summary>
    /// Becomes the parent of every newly instantiated divider, so divider positions are local to
    /// this transform.
    /// </summary>
    public Transform iconDividerContainer;
    private int dividerCount;

    /// <summary>
    /// Right-hand limit for the scroll object's X; once released past it, the scroll is pulled back
    /// to this value. Each of the four LeftSideAdj helpers sets it to -SpacingBTIcon.
    /// </summary>
    public float leftsideAdj;
    /// <summary>
    /// The absolute value of its local X is half the usable width before the 1.025 factor is
    /// applied (see nGuiScreenWidth).
    /// </summary>
    public Transform defaultAnchorTan;
    /// <summary>
    /// Icons in display order. In the scrolling layout index 0 gets the smallest X, and each later
    /// icon is one step further right.
    /// </summary>
    public List<GameObject> ScrollHolderContainer;

    /// <summary>
    /// Declared as an int, so expressions such as widthIcon / 7 below use integer division: with
    /// widthIcon 100 the result is 14, not 14.28.
    /// </summary>
    public int widthIcon;
    public LayerMask uiLayer;
    /// <summary>
    /// Reassigned by every CreatIconList method to a grandchild of this object (child 1, then child
    /// 0 or child 1), so it is only valid after a build.
    /// </summary>
    public GameObject scroll;
    /// <summary>
    /// Copy of the touch that started the current drag. Only its fingerId is read afterwards;
    /// before any drag it holds the default fingerId of 0.
    /// </summary>
    Touch touchOfFinger;
    public Transform CheckMark;
    /// <summary>
    /// Holds every divider handed out, including the hidden ones added by
    /// CreateDeactiveIconDivider, so not every entry here is visible.
    /// </summary>
    public List<IconDivider> listOfIconDividerActive;
    /// <summary>
    /// Pool of hidden dividers. DestroyAllDevider and DeactivateAllDividers refill it, and the
    /// create methods take from it before instantiating.
    /// </summary>
    public List<IconDivider> listOfIconDividerDeactive;
    /// <summary>
    /// Offset between the pointer and the scroll object at drag start. Subtracting it later keeps
    /// the row from jumping to the pointer.
    /// </summary>
    Vector3 tempForScroll;

    public bool nowTouchBegain;  // is touch screen begain
    public bool needOfScroll;   // is icon list need scroll or not
    /// <summary>
    /// Built as count * (widthIcon + SpacingBTIcon) + SpacingBTIcon: 10 icons of width 100 with
    /// spacing 20 give 10 * 120 + 20 = 1220.
    /// </summary>
    public float lenghtOfBar;  // lenght of holder

    /// <summary>
    /// Calculated as 2 * |defaultAnchorTan local X| * 1.025: a local X of -500 gives 1025.
    /// </summary>
    public float nGuiScreenWidth;

    private int countOfIconInHolder; // count of  icons in holder
    private int iconIndex;
    /// <summary>
    /// Set only on the scrolling path to (lenghtOfBar + nGuiScreenWidth - widthIcon) /
    /// nGuiScreenWidth. With 1220, 1025 and 100 this is 2145 / 1025 ≈ 2.09.
    /// </summary>
    private float scrollRatio;
    private float scrollOffset;
    /// <summary>
    /// Set by the builders to 0 (normal), 2 (horizontal) or 3 (special).
    /// </summary>
    private int listType;
    /// <summary>
    /// Every builder sets this to 1 before it checks the icon count, even if the list turns out too
    /// short to lay out.
    /// </summary>
    private int initState;

    /// <summary>
    /// Stores the caller's list reference, not a copy, so later changes to that list show up here;
    /// then arranges it through DICIIJHEJNF with dividers off.
    /// </summary>
    public void InitForNormalList(List<GameObject> _giso)
    {
        ScrollHolderContainer = _giso;
        DICIIJHEJNF(false);
    }

    /// <summary>
    /// Same as InitForNormalList, but arranges through ICMLLJCLNIB with dividers on.
    /// </summary>
    public void InitForRainbowList(List<GameObject> _giso)
    {
        ScrollHolderContainer = _giso;
        ICMLLJCLNIB(true);
    }

    /// <summary>
    /// Same as InitForRainbowList, but arranges through EJEAMPFFNAI; dividers are also on.
    /// </summary>
    public void InitForLowList(List<GameObject> _giso)
    {
        ScrollHolderContainer = _giso;
        EJEAMPFFNAI(true);
    }

    public float lastElementPos;     // this is just for end point
    private float lastPosScroll;   // it is lastpos of scroll for save number
    private float tempDelta;      // just save delta time for velocity of scroll
    public float speedOfBar = 0;   // this is velocity of scroll
    // The other parts use obfuscated names for the private fields of this file; each is the same field.
    int PDCCOKDJDFF { get { return countOfIconInHolder; } set { countOfIconInHolder = value; } }
    int AONMGLNJCJJ { get { return listType; } set { listType = value; } }
    int ILJFEBAEJJK { get { return initState; } set { initState = value; } }
    float MIFFCKBIBFD { get { return lastPosScroll; } set { lastPosScroll = value; } }
    float FNFCHEGBJNG { get { return tempDelta; } set { tempDelta = value; } }
    float HGHCPJEEEIF { get { return scrollRatio; } set { scrollRatio = value; } }
    /// <summary>
    /// Vector3 is a struct, so this getter returns a copy; assigning to a component of the result
    /// would not change tempForScroll.
    /// </summary>
    Vector3 CJOMLMDHDKH { get { return tempForScroll; } set { tempForScroll = value; } }
    /// <summary>
    /// Touch is also a struct, so reading this returns a snapshot, not a live touch.
    /// </summary>
    Touch BGIJNAFAEJA { get { return touchOfFinger; } set { touchOfFinger = value; } }
    // ...and for the divider, clear and arrange methods of MPScrollHolder.ScrollAndArrange.cs.
    void CELJDKKOCDP(Vector3 p) { CreateIconDivider(p); }
    /// <summary>
    /// Each of these forwards its position unchanged, so whichever alias a caller uses, the result
    /// is the same.
    /// </summary>
    void CFOKEPBICHC(Vector3 p) { CreateIconDivider(p); }
    void CGAIMOJBLGH(Vector3 p) { CreateIconDivider(p); }
    void CGIHEGPOLOM(Vector3 p) { CreateIconDivider(p); }
    void CLHJJEIKJNN(Vector3 p) { CreateIconDivider(p); }
    void DCDCBLLKABO(Vector3 p) { CreateIconDivider(p); }
    void EKICHOHMFEB(Vector3 p) { CreateIconDivider(p); }
    void EMONOONLDOI(Vector3 p) { CreateIconDivider(p); }
    void FLKKMCCPFAM(Vector3 p) { CreateIconDivider(p); }
    void HALCODNKMAL(Vector3 p) { CreateIconDivider(p); }
    void HJEDFFMAIKM(Vector3 p) { CreateIconDivider(p); }
    void IBOHBHLPELF(Vector3 p) { CreateIconDivider(p); }
    void ILBMNBFMFKC(Vector3 p) { CreateIconDivider(p); }
    void IPCHGJIIIKK(Vector3 p) { CreateIconDivider(p); }
    void KANEOMHGGCJ(Vector3 p) { CreateIconDivider(p); }
    void LIBLKJEKDJL(Vector3 p) { CreateIconDivider(p); }
    void LMIFJMAOBLP(Vector3 p) { CreateIconDivider(p); }
    void NEPLHLOIDHF(Vector3 p) { CreateIconDivider(p); }
    void NGDHBJPEGBM(Vector3 p) { CreateIconDivider(p); }
    void NLEFAKIPAAN(Vector3 p) { CreateIconDivider(p); }
    void OGMMNGAHKGO(Vector3 p) { CreateIconDivider(p); }
    void PPKKOEBJFDH(Vector3 p) { CreateIconDivider(p); }
    /// <summary>
    /// Each of these forwards to ClearIconDivider with no arguments.
    /// </summary>
    void EIOIEOPFIFF() { ClearIconDivider(); }
    void HCAFHJNHFFM() { ClearIconDivider(); }
    void JPMCKAHJIOL() { ClearIconDivider(); }
    void KAHCJNPPKCE() { ClearIconDivider(); }
    void LCJJAHFPIIJ() { ClearIconDivider(); }
    void LNJGEJJOABI() { ClearIconDivider(); }
    void NJOJKHNMBBJ() { ClearIconDivider(); }
    /// <summary>
    /// These pass the divider flag straight through; the builders' results depend only on that
    /// flag, not on which alias was used.
    /// </summary>
    void DICIIJHEJNF(bool withDividers) { ArrangeObject(withDividers); }
    void EJEAMPFFNAI(bool withDividers) { ArrangeObject(withDividers); }
    void ICMLLJCLNIB(bool withDividers) { ArrangeObject(withDividers); }
    void KABBJIFKDKJ(bool withDividers) { ArrangeObject(withDividers); }
    void PHGOMLKHBJD(bool withDividers) { ArrangeObject(withDividers); }

  /// <summary>
  /// Nothing is destroyed: each active divider is hidden and moved to the deactivated pool, and its
  /// GameObject stays available for reuse.
  /// </summary>
  void DestroyAllDevider()
  {
    int length = listOfIconDividerActive.Count;
    for(int i=0; i < length ;i++)
    {
      IconDivider tempIcon = listOfIconDividerActive[i];
      tempIcon.iconDivider.SetActive(false);
      listOfIconDividerDeactive.Add(tempIcon);
    }
    // Clearing once after the loop, rather than removing entries inside it, keeps the indices
    // valid while iterating.
    listOfIconDividerActive.Clear();
  }

  /// <summary>
  /// Builds the normal list (listType 0). With creatorproperty set, dividers are placed between the
  /// icons.
  /// </summary>
  public void CreatIconListForNormalList(bool creatorproperty = false)
    {
        // Runs first so that dividers from a previous build are cleared before new ones are added.
        NJOJKHNMBBJ();
        scroll = gameObject.transform.GetChild(1).GetChild(1).gameObject;
        nGuiScreenWidth = 2f * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
        countOfIconInHolder = ScrollHolderContainer.Count;
        listType = 0;
        initState = 1;

        // With an empty list nothing is laid out, and needOfScroll, lenghtOfBar and the scroll
        // limits keep their values from the previous build.
        if (countOfIconInHolder > 0)  // just for  no error
        {
            lenghtOfBar = countOfIconInHolder * (widthIcon + SpacingBTIcon) + SpacingBTIcon;  // calculate lenght of scroll
            float firstPos, dividerPos; // need for calculate position of icon 

            // The no-scroll layout needs the row to fit the width and to have at most 7 icons.
            // Five icons of 100 with spacing 20 make 620, which fits 1025, yet only counts 3 and 4
            // get positions here; other counts keep their current positions.
            if (lenghtOfBar <= nGuiScreenWidth && countOfIconInHolder <= 7)  // checking
            {
                needOfScroll = false;    /// if true  means distance of element > windowsWidth    false means belover 
                // Three icons: the outer two sit at -someShit and +someShit, and the middle one
                // gets a fixed X.
                if (countOfIconInHolder == 3)
                {
                    float someShit = nGuiScreenWidth / 1567f;
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-someShit, 1442f, 1569f);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(1535f, 1003f, 179f);
                    ScrollHolderContainer[2].transform.localPosition = new Vector3(someShit, 679f, 1917f);
                    // Two dividers go on either side of center, one through CLHJJEIKJNN and one
                    // through AddIconDivider, which uses a different pool rule.
                    if (creatorproperty)
                    {
                        CLHJJEIKJNN(new Vector3(-someShit / 1127f, 1266f, 1812f));
                        AddIconDivider(new Vector3(someShit / 1715f, 1377f, 830f));
                    }
                }
                else if (countOfIconInHolder == 4)
                {
                    // Four icons: the outer pair and the inner pair are placed at negative and
                    // positive multiples of someShit.
                    float someShit = nGuiScreenWidth / 863f;
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-someShit * 473f, 5f, 1498f);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(-someShit, 1602f, 1032f);
                    ScrollHolderContainer[2].transform.localPosition = new Vector3(someShit, 1125f, 1183f);
                    ScrollHolderContainer[3].transform.localPosition = new Vector3(someShit * 579f, 1258f, 1889f);
                    if (creatorproperty)
                    {
                        NEPLHLOIDHF(new Vector3(1542f, 1365f, 1158f));
                        EKICHOHMFEB(new Vector3(someShit * 319f, 223f, 996f));
                        // The third divider goes through CreateDeactiveIconDivider, so it is
                        // recorded in the active list but left hidden.
                        CreateDeactiveIconDivider(new Vector3(-someShit * 904f, 1019f, 1759f));
                    }
                }
            }
            else  // if need of scroll
            {
                needOfScroll = true;
                for (int i = 0; i < countOfIconInHolder ; i++)
                {
                    // X grows by widthIcon + SpacingBTIcon per icon: with 100 and 20, icon 1 sits
                    // 120 units right of icon 0 and icon 2 sits 240 units right.
                    firstPos = (i + 0) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 1351f;    // position for first icon

                    // The first icon gets no divider before it, so n icons get n - 1 dividers.
                    if (creatorproperty && i > 0)
                    {
                        // The divider is placed a small fraction of one step to the left of the
                        // icon.
                        dividerPos = firstPos - (widthIcon + SpacingBTIcon) / 1718f;
                        CGIHEGPOLOM(new Vector3(dividerPos, 1029f, 1085f));
                    }

                    ScrollHolderContainer[i].transform.localPosition = new Vector3(firstPos, 1959f, 358f);  // we calculate X of icons
                }
                // Reading the last element is only valid because the outer check guarantees at
                // least one icon.
                lastElementPos = ScrollHolderContainer[countOfIconInHolder - 1].transform.localPosition.x; 
                // Starting lastPosScroll at the current scroll X keeps the first drag frame from
                // reporting a large speed.
                lastPosScroll = scroll.transform.localPosition.x;
                tempDelta = Time.deltaTime;
                scrollRatio = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth ;
            }
        }
    }

    /// <summary>
    /// Works the same as DestroyAllDevider: it hides every active divider, returns it to the pool,
    /// then clears the active list.
    /// </summary>
    private void DeactivateAllDividers()
    {
        int length = listOfIconDividerActive.Count;
        for (int i = 0; i < length; i++)
        {
            IconDivider tempIcon = listOfIconDividerActive[i];
            tempIcon.iconDivider.SetActive(false);
            listOfIconDividerDeactive.Add(tempIcon);
        }
        listOfIconDividerActive.Clear();
    }

    /// <summary>
    /// Builds the horizontal list (listType 2). Unlike the normal list, it takes the scroll object
    /// from child 0 and allows at most 3 icons in the no-scroll layout.
    /// </summary>
    public void CreatIconListForHorizentalList(bool creatorproperty = false)
    {
        // Integer divisor used only for the last icon's X offset below: with widthIcon 100, 100 /
        // au is 25.
        int au = 4;
        NJOJKHNMBBJ();

        scroll = gameObject.transform.GetChild(1).GetChild(0).gameObject;
	    nGuiScreenWidth = 2f * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		countOfIconInHolder = ScrollHolderContainer.Count;
        listType = 2;
        initState = 1;

		if (countOfIconInHolder > 0)  // just for  no error
        {
            lenghtOfBar = countOfIconInHolder * (widthIcon + SpacingBTIcon) + SpacingBTIcon;  // calculate lenght of scroll
			float firstPos, dividerPos; // need for calculate position of icon 

			// Apart from the length check, this also limits the no-scroll layout to 3 icons.
			if (lenghtOfBar <= nGuiScreenWidth && countOfIconInHolder <= 3)  // checking
			{
				needOfScroll = false;    /// if true  means distance of element > windowsWidth    false means belover 
                if (countOfIconInHolder == 3)
                {
                    float someShit = nGuiScreenWidth / 1782f;
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-someShit, 640f, 180f);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(196f, 1763f, 1369f);
                    ScrollHolderContainer[2].transform.localPosition = new Vector3(someShit, 600f, 1906f);
                    if (creatorproperty)
                    {
                        EKICHOHMFEB(new Vector3(-someShit / 1137f, 363f, 144f));
                        NEPLHLOIDHF(new Vector3(someShit / 65f, 471f, 1633f));
                    }
                }
                else if(countOfIconInHolder == 5)
				{
                    float someShit = nGuiScreenWidth/191f;
                    // The widthIcon terms are integer divisions: with widthIcon 100, /7 gives 14
                    // and /3 gives 33, and that whole number is then added as a float.
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-someShit * 173f + widthIcon / 7, 973f, 692f);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3((-someShit * 1716f + widthIcon / 7) / 174f, 151f, 307f);
                    ScrollHolderContainer[2].transform.localPosition = new Vector3(1275f, 757f, 622f);
                    ScrollHolderContainer[3].transform.localPosition = new Vector3((someShit * 1885f - widthIcon / 3) / 1380f, 1167f, 762f);
                    ScrollHolderContainer[4].transform.localPosition = new Vector3(someShit * 503f - widthIcon / au, 484f, 1891f);
                    if (creatorproperty)
                    {
                        // With widthIcon 100 these integer terms are 50 (/2) and 12 (/8).
                        NGDHBJPEGBM(new Vector3((-someShit * 708f + widthIcon / 2) / 905f, 842f, 301f));
                        CGIHEGPOLOM(new Vector3((-someShit * 1025f + widthIcon / 2) / 808f, 224f, 457f));
                        HJEDFFMAIKM(new Vector3((someShit * 1847f + widthIcon / 8) / 527f, 1004f, 1433f));
                        CGIHEGPOLOM(new Vector3((someShit * 1664f + widthIcon / 3) / 189f, 1120f, 1039f));
                    }
                }
            }
            else  // if need of scroll
            {
                needOfScroll = true;
                for (int i = 0; i < countOfIconInHolder; i++)
                {
                    // Same step as the normal list, widthIcon + SpacingBTIcon per icon, but with
                    // its own starting offset.
                    firstPos = (i + 0) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 97f;    // position for first icon

                    if (creatorproperty && i > 0)
                    {
                        dividerPos = firstPos - (widthIcon + SpacingBTIcon) / 1177f;
                        OGMMNGAHKGO(new Vector3(dividerPos, 482f, 1791f));
                    }

                    ScrollHolderContainer[i].transform.localPosition = new Vector3(firstPos, 1890f, 634f);  // we calculate X of icons
                }
                lastElementPos = ScrollHolderContainer[countOfIconInHolder - 1].transform.localPosition.x;
                lastPosScroll = scroll.transform.localPosition.x;
                tempDelta = Time.deltaTime;
                scrollRatio = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth ;
            }
        }
    }

    /// <summary>
    /// Reuses the first pooled divider if there is one, otherwise instantiates a new one. Either
    /// way the divider is shown, positioned and added to the active list.
    /// </summary>
    private void CreateIconDevider(Vector3 _position)  // creator Devider
    {
        int length = listOfIconDividerDeactive.Count;
        if (length > 0)
        {
            IconDivider tempIcon = listOfIconDividerDeactive[0];
            tempIcon.iconDividerTransform.localPosition = _position;
            tempIcon.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(tempIcon);
            // tempIcon is element 0, so Remove takes out exactly that first entry.
            listOfIconDividerDeactive.Remove(tempIcon);
        }
        else
        {
            GameObject clone;
            IconDivider tempIcon;

            // Created at the origin with no rotation, then reparented and reset below.
            clone = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            tempIcon = clone.GetComponent<IconDivider>();
            tempIcon.iconDivider.SetActive(true);

            // Setting Transform.parent keeps the world transform, so scale, rotation and position
            // are reset in local space right after parenting.
            tempIcon.iconDividerTransform.parent = iconDividerContainer;
            tempIcon.iconDividerTransform.localScale = Vector3.one;
            tempIcon.iconDividerTransform.localRotation = Quaternion.identity;
            tempIcon.iconDividerTransform.localPosition = _position;

            listOfIconDividerActive.Add(tempIcon);
        }
    }

    /// <summary>
    /// Reuses the second pooled divider only when the pool holds at least two, and otherwise
    /// instantiates one. The divider is left hidden but still goes into the active list, so a later
    /// clear returns it to the pool.
    /// </summary>
    private void CreateDeactiveIconDivider(Vector3 _position)  // creator Devider
    {
        int length = listOfIconDividerDeactive.Count;
        // With exactly one pooled divider, that one is not used; a new divider is instantiated
        // instead.
        if (length > 1)
        {
            IconDivider tempIcon = listOfIconDividerDeactive[1];
            tempIcon.iconDividerTransform.localPosition = _position;
            tempIcon.iconDivider.SetActive(false);
            listOfIconDividerActive.Add(tempIcon);
            listOfIconDividerDeactive.Remove(tempIcon);
        }
        else
        {
            GameObject clone;
            IconDivider tempIcon;

            clone = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            tempIcon = clone.GetComponent<IconDivider>();

			tempIcon.iconDivider.SetActive(false);
				
            tempIcon.iconDividerTransform.parent = iconDividerContainer;
            tempIcon.iconDividerTransform.localScale = Vector3.one;
            tempIcon.iconDividerTransform.localRotation = Quaternion.identity;
            tempIcon.iconDividerTransform.localPosition = _position;

            listOfIconDividerActive.Add(tempIcon);
        }
    }

    /// <summary>
    /// Builds the special list (listType 3). It needs at least two icons and allows up to 6 icons
    /// in the no-scroll layout.
    /// </summary>
    public void CreatIconListForSpecialList(bool creatorproperty = false)
    {
        JPMCKAHJIOL();

        scroll = gameObject.transform.GetChild(1).GetChild(0).gameObject;
	    nGuiScreenWidth = 2f * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		countOfIconInHolder = ScrollHolderContainer.Count;
        listType = 3;
        initState = 1;

		// A single icon is not laid out at all, so a one-item list keeps its previous state.
		if (countOfIconInHolder > 1)  // just for  no error
        {
            lenghtOfBar = countOfIconInHolder * (widthIcon + SpacingBTIcon) + SpacingBTIcon;  // calculate lenght of scroll
			float firstPos, dividerPos; // need for calculate position of icon 
			if (lenghtOfBar <= nGuiScreenWidth && countOfIconInHolder <= 6)  // checking
			{
				needOfScroll = false;    /// if true  means distance of element > windowsWidth    false means belover 
                // Two icons are placed symmetrically at -someShit and +someShit, with one divider
                // at a fixed position.
                if(countOfIconInHolder == 2)
				{
					float someShit = nGuiScreenWidth /1977f;
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-someShit, 973f, 352f);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(someShit, 434f, 1911f);
                    if (creatorproperty)
                    {
                        HALCODNKMAL(new Vector3(1733f, 1105f, 1178f));
                    }
				}
                else if (countOfIconInHolder == 3)
                {
                    float someShit = nGuiScreenWidth /271f;
                    ScrollHolderContainer[0].transform.localPosition = new Vector3(-someShit, 1796f, 1119f);
                    ScrollHolderContainer[1].transform.localPosition = new Vector3(1606f, 18f, 458f);
                    ScrollHolderContainer[2].transform.localPosition = new Vector3(someShit, 1026f, 1302f);
                    if (creatorproperty)
                    {
                        EMONOONLDOI(new Vector3(-someShit / 1153f, 991f, 1100f));
                        PPKKOEBJFDH(new Vector3(someShit / 1177f, 1610f, 1018f));
                    }
                }
            }
            else  // if need of scroll
            {
                needOfScroll = true;
                for(int i=0; i < countOfIconInHolder;i++)
                {
					// Uses (i + 1), so the whole row starts one step further right than in the
					// other builders: with a step of 120, icon 0 already sits 120 units right of
					// this list's base offset.
					firstPos = (i + 1) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 1184f;    // position for first icon

                    if (creatorproperty && i > 0)
                    {
                        dividerPos = firstPos - (widthIcon + SpacingBTIcon) / 631f;
                        KANEOMHGGCJ(new Vector3(dividerPos, 1798f, 1098f));
                    }

					ScrollHolderContainer[i].transform.localPosition = new Vector3(firstPos, 853f, 252f);  // we calculate X of icons
                }
                lastElementPos = ScrollHolderContainer[countOfIconInHolder - 1].transform.localPosition.x; 
                lastPosScroll = scroll.transform.localPosition.x;
                tempDelta = Time.deltaTime;
                scrollRatio = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth ;
            }
        }
    }

    /// <summary>
    /// Shows and positions a divider, but reuses the first pooled divider only when the pool holds
    /// two or more; with one or none pooled, it instantiates a new one.
    /// </summary>
    private void AddIconDivider(Vector3 _position)  // creator Devider
    {
        int length = listOfIconDividerDeactive.Count;
        if (length > 1)
        {
            IconDivider tempIcon = listOfIconDividerDeactive[0];
            tempIcon.iconDividerTransform.localPosition = _position;
            tempIcon.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(tempIcon);
            listOfIconDividerDeactive.Remove(tempIcon);
        }
        else
        {
            GameObject clone;
            IconDivider tempIcon;

            clone = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            tempIcon = clone.GetComponent<IconDivider>();
            tempIcon.iconDivider.SetActive(true);

            tempIcon.iconDividerTransform.parent = iconDividerContainer;
            tempIcon.iconDividerTransform.localScale = Vector3.one;
            tempIcon.iconDividerTransform.localRotation = Quaternion.identity;
            tempIcon.iconDividerTransform.localPosition = _position;

            listOfIconDividerActive.Add(tempIcon);
        }
    }

    /// <summary>
    /// The four LeftSideAdj helpers all set the same value. With spacing 20 the right limit becomes
    /// -20, so a release past X = -20 pulls the row back to -20.
    /// </summary>
    private void ResetLeftSideAdj() {
        leftsideAdj = -SpacingBTIcon;
    }

    private void SetLeftSideAdj() {
        leftsideAdj = -SpacingBTIcon;
    }

    private void ApplyLeftSideAdj() {
        leftsideAdj = -SpacingBTIcon;
    }

    /// <summary>
    /// Same pool rule as CreateIconDevider: it reuses entry 0 whenever the pool is not empty.
    /// </summary>
    private void CreateAactiveIconDivider(Vector3 _position)  // creator Devider
    {
        int length = listOfIconDividerDeactive.Count;
        if (length > 0)
        {
            IconDivider tempIcon = listOfIconDividerDeactive[0];
            tempIcon.iconDividerTransform.localPosition = _position;
            tempIcon.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(tempIcon);
            listOfIconDividerDeactive.Remove(tempIcon);
        }
        else
        {
            GameObject clone;
            IconDivider tempIcon;

            clone = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            tempIcon = clone.GetComponent<IconDivider>();
            tempIcon.iconDivider.SetActive(true);

            tempIcon.iconDividerTransform.parent = iconDividerContainer;
            tempIcon.iconDividerTransform.localScale = Vector3.one;
            tempIcon.iconDividerTransform.localRotation = Quaternion.identity;
            tempIcon.iconDividerTransform.localPosition = _position;

            listOfIconDividerActive.Add(tempIcon);
        }
    }

    /// <summary>
    /// Moves the scroll object on the X axis: it follows the pointer while dragging, coasts with
    /// decaying speed after release, and is pulled back when it passes either limit. The mouse part
    /// and the touch part share nowTouchBegain, speedOfBar and lastPosScroll.
    /// </summary>
    private void UpdateScroll() {
        if (Application.platform == DashboardPlatform || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (needOfScroll)
            {
                // On press, the drag flag is cleared first, so pressing anywhere ends a previous
                // drag. It is set again only if the ray on uiLayer hits the scroll object itself.
                if (Input.GetMouseButtonDown(0)) // now we touch and value is 0
                {
                    nowTouchBegain = false;
                    RaycastHit hit;
                    if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 782f, uiLayer.value))
                    {
                        if (hit.collider.gameObject == scroll)
                        {
                            // If the mouse X is 400 and the scroll X is -100, the offset is 500;
                            // moving the mouse to 350 then puts the scroll at -150.
                            tempForScroll = Input.mousePosition - scroll.transform.localPosition;
                            nowTouchBegain = true;
                        }
                    }
                }
                if (Input.GetMouseButtonUp(0))  //finger is up
                {
                    nowTouchBegain = false;
                }
                if (nowTouchBegain && mmc.PopupOpen == false)
                {
                    scroll.transform.localPosition = new Vector3(Input.mousePosition.x - tempForScroll.x, 1279f, 185f);
                    // Speed is the X change divided by the frame time, times SpeedMultiplyer: 10
                    // units in 0.02 s gives 500 * SpeedMultiplyer.
                    speedOfBar = (scroll.transform.localPosition.x - lastPosScroll) / Time.deltaTime * SpeedMultiplyer;
                    lastPosScroll = scroll.transform.localPosition.x;
                }
                else
                {
                    // The resting range runs from -lenghtOfBar + nGuiScreenWidth - widthIcon up to
                    // leftsideAdj. With 1220, 1025 and 100 the left limit is -295.
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        // Vector3.Lerp clamps t to the range 0 to 1, so with t above 1 the scroll
                        // snaps to the limit in one frame.
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 603f, 664f), 1998f);
                    }
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1204f, 995f), 913f);
                    }
                    else
                    {
                        // Coasting moves the row by speedOfBar * deltaTime, then scales the speed
                        // by smoothnessOfScroll. A factor of 0.9 leaves about 35% of the speed
                        // after ten frames.
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 598f, 801f);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
            }
            else
            {
                // When no scroll is needed, the row returns to X = 0; because t is clamped to 1,
                // this happens in one call.
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 690f);

            }
        }

        if (Application.platform == UnlistedPlatform || Application.platform == DashboardPlatform)
        {
            if (needOfScroll)
            {
                // Each touch is checked in turn; a touch that begins on the scroll object becomes
                // the dragging finger.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        nowTouchBegain = false;
                        RaycastHit hit;
                        if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1881f, uiLayer.value))
                        {
                            if (hit.collider.gameObject == scroll)
                            {
                                // The offset uses the touch's own position, with a fixed Z.
                                tempForScroll = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1292f) - scroll.transform.localPosition;
                                nowTouchBegain = true;
                                touchOfFinger = Input.GetTouch(i);
                            }
                        }
                    }

                    // Only the touch whose fingerId matches the stored one can end or drive the
                    // drag.
                    if (touchOfFinger.fingerId == Input.GetTouch(i).fingerId)
                    {
                        // Only TouchPhase.Ended clears the drag flag here.
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                        {
                            nowTouchBegain = false;
                        }
                        if (nowTouchBegain && mmc.PopupOpen == false)
                        {
                            scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - tempForScroll.x, 302f, 1898f);
                            speedOfBar = (scroll.transform.localPosition.x - lastPosScroll) / Time.deltaTime * SpeedMultiplyer;
                            lastPosScroll = scroll.transform.localPosition.x;
                        }
                    }
                }
                // Coasting and snap-back run once after the loop and only when no drag is active.
                // A drag blocked by an open popup therefore neither moves nor coasts in this
                // branch.
                if (!nowTouchBegain)
                {
                    if (scroll.transform.localPosition.x > leftsideAdj)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 259f, 208f), 1065f);
                    }
                    else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
                    {
                        scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1841f, 700f), 612f);
                    }
                    else
                    {
                        scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1487f, 21f);
                        speedOfBar *= smoothnessOfScroll;
                    }
                }
            }
            else
            {
                scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1554f);
            }
        }
    }

    /// <summary>
    /// Sets the same value as the other three LeftSideAdj helpers.
    /// </summary>
    private void RestoreLeftSideAdj() {
        leftsideAdj = -SpacingBTIcon;
    }

    /// <summary>
    /// Same pool rule as CreateIconDevider: it reuses pooled entry 0 whenever one exists, otherwise
    /// instantiates, then shows the divider and records it as active.
    /// </summary>
    private void PlaceIconDivider(Vector3 _position)  // creator Devider
    {
        int length = listOfIconDividerDeactive.Count;
        if (length > 0)
        {
            IconDivider tempIcon = listOfIconDividerDeactive[0];
            tempIcon.iconDividerTransform.localPosition = _position;
            tempIcon.iconDivider.SetActive(true);
            listOfIconDividerActive.Add(tempIcon);
            listOfIconDividerDeactive.Remove(tempIcon);
        }
        else
        {
            GameObject clone;
            IconDivider tempIcon;

            clone = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
            tempIcon = clone.GetComponent<IconDivider>();
            tempIcon.iconDivider.SetActive(true);

            tempIcon.iconDividerTransform.parent = iconDividerContainer;
            tempIcon.iconDividerTransform.localScale = Vector3.one;
            tempIcon.iconDividerTransform.localRotation = Quaternion.identity;
            tempIcon.iconDividerTransform.localPosition = _position;

            listOfIconDividerActive.Add(tempIcon);
        }
    }
}
