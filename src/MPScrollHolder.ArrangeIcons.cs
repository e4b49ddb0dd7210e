/*
 * Lays out the strip of icons in ScrollHolderContainer and moves the bar that holds them when the
 * user drags it. One of the ArrangeIcons methods decides whether the icons fit on screen and, if
 * they don't, turns scrolling on. It also sets scroll, nGuiScreenWidth and lenghtOfBar.
 * UpdateScrollDrag and UpdateScrollDragAlt read that shared state to drag the bar, carry it on
 * with decaying speed after release and pull it back inside its bounds. An Arrange call must
 * therefore come before the drag methods are used, or scroll and the bounds are unset.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class MPScrollHolder : MonoBehaviour {
	/// <summary>
	/// Handles pointer input in two ways: mouse input on the first set of platforms, and per-finger
	/// touch tracking on iPhone and Android. Both paths share the same drag, fling and edge-clamp
	/// logic.
	/// </summary>
	void UpdateScrollDrag(){
			// The first check compares against the platform whose enum value is 6, as the code
			// stands.
			if(Application.platform == (RuntimePlatform)6 || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
			{
				if(needOfScroll){					
					// A press only begins a drag if the raycast hits the bar itself, so presses
					// elsewhere clear nowTouchBegain.
					if(Input.GetMouseButtonDown(0))
					{
						nowTouchBegain=false;
						RaycastHit hit;
						Ray ray =UICam.ScreenPointToRay(Input.mousePosition);
						// The raycast reaches a distance of 669 and only tests colliders on
						// uiLayer.
						if(Physics.Raycast(ray, out hit,669,uiLayer.value))
						{
							if(hit.collider.gameObject == scroll)
							{
								// Keeps the offset between the pointer and the bar, so the bar
								// does not jump to centre on the cursor and the grabbed point
								// stays under it.
								CJOMLMDHDKH = Input.mousePosition-scroll.transform.localPosition;
								nowTouchBegain = true;
							}
						}
					}
					// Releasing the button ends the drag, and the bar switches to inertia or
					// clamping within the same frame.
					if(Input.GetMouseButtonUp(0))
						{
							nowTouchBegain = false;
						}
						// While a popup is open, dragging is held: the else branch runs, so the
						// bar coasts or clamps instead of following the pointer.
						if(nowTouchBegain && !mmc.PopupOpen)
						{
								scroll.transform.localPosition = new Vector3((Input.mousePosition.x-CJOMLMDHDKH.x),221,730);
								// The speed is the change in x since the last frame, per second,
								// scaled. For example, a move of 10 units in 0.02 s with
								// SpeedMultiplyer 1 gives 500. MIFFCKBIBFD then stores this
								// frame's x for the next difference.
								speedOfBar = (scroll.transform.localPosition.x-MIFFCKBIBFD) / Time.deltaTime*SpeedMultiplyer ;
								MIFFCKBIBFD = scroll.transform.localPosition.x;
						}else{
							// leftsideAdj is the largest x allowed (set in Start). Vector3.Lerp
							// clamps its factor to 1, so a factor of 593 puts the bar right on the
							// bound.
							if(scroll.transform.localPosition.x>leftsideAdj){
								scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,648,202),593);
							}else if(scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon){
								scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1778,1391),1257);
							}else{
								// Inside the bounds, the bar keeps moving at the speed left over
								// from the drag.
								scroll.transform.localPosition = new Vector3((scroll.transform.localPosition.x+(speedOfBar * Time.deltaTime)),1432,1700);
								// Each frame the speed is multiplied by smoothnessOfScroll, so a
								// value below 1 slows it down. With 0.9, speeds go 500, 450, 405
								// and so on.
								speedOfBar *= smoothnessOfScroll;
							}
						}
				}else{
					// When no scrolling is needed, the clamped factor snaps the bar back to the
					// origin at once.
					scroll.transform.localPosition= Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,818);
				}
			}
				
			// Tracks a touch by its fingerId, so that other fingers on screen do not move the bar.
			if(Application.platform == RuntimePlatform.IPhonePlayer ||Application.platform == RuntimePlatform.Android)
			{
				if(needOfScroll){					
					for(var i = 0; i < Input.touchCount; ++i){
						// Any finger that begins a touch resets the drag, and it only starts a new
						// one if its ray hits the bar.
						if(Input.GetTouch(i).phase == TouchPhase.Began)
						{
							nowTouchBegain=false;
							RaycastHit hit;
							Ray ray =UICam.ScreenPointToRay(Input.mousePosition);
							if(Physics.Raycast(ray, out hit,1678,uiLayer.value))
							{
								if(hit.collider.gameObject == scroll)
								{
									// The offset here is taken from the touch position rather than
									// the mouse position; z is filled with a constant.
									CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,1370)-scroll.transform.localPosition;
									nowTouchBegain = true;
									// BGIJNAFAEJA stores the touch that grabbed the bar. Later
									// frames match fingers against its fingerId.
									BGIJNAFAEJA = Input.GetTouch(i);
								}
							}
						}
						// Only the finger that grabbed the bar can move or release it.
						if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
						{
							if(Input.GetTouch(i).phase == TouchPhase.Ended)
							{
								nowTouchBegain = false;
							}
							if(nowTouchBegain){
								if(!mmc.PopupOpen)
								{
									scroll.transform.localPosition = new Vector3((Input.GetTouch(i).position.x-CJOMLMDHDKH.x),234,783);
									speedOfBar = (scroll.transform.localPosition.x-MIFFCKBIBFD) / Time.deltaTime*SpeedMultiplyer ;
									MIFFCKBIBFD = scroll.transform.localPosition.x;
								}
							}
						}
					}
						// The clamp and inertia run once per frame after all touches are handled,
						// and only when no finger is dragging.
						if(!nowTouchBegain){
							if(scroll.transform.localPosition.x>leftsideAdj){
								scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,190,996),1151);
							}else if(scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon){
								scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,604,1639),1606);
							}else{
								scroll.transform.localPosition = new Vector3((scroll.transform.localPosition.x+(speedOfBar * Time.deltaTime)),1284,350);
								speedOfBar *= smoothnessOfScroll;
							}
						}
				}else{
					scroll.transform.localPosition= Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,481);
				}
			}
	}
	void Start(){
		// The right bound sits one spacing to the left of zero, so at rest the first icon keeps a
		// gap of SpacingBTIcon from the edge.
		leftsideAdj = -SpacingBTIcon;
	}
	/// <summary>
	/// Same logic as UpdateScrollDrag, except that the mouse path uses button 1 and the two paths
	/// are chosen by a different set of platform checks.
	/// </summary>
	void UpdateScrollDragAlt(){
			if (Application.platform == (RuntimePlatform)6 ||Application.platform == RuntimePlatform.OSXDashboardPlayer
			    ||Application.platform == RuntimePlatform.OSXEditor)
			{
				if(needOfScroll){	
					if(Input.GetMouseButtonDown(1))
					{
						nowTouchBegain=false;
						RaycastHit hit;
						Ray ray =UICam.ScreenPointToRay(Input.mousePosition);
						if(Physics.Raycast(ray, out hit,1754,uiLayer.value))
						{
							if(hit.collider.gameObject == scroll)
							{
								CJOMLMDHDKH = Input.mousePosition-scroll.transform.localPosition;
								nowTouchBegain = true;
							}
						}
					}
					if(Input.GetMouseButtonUp(1))
						{
							nowTouchBegain = false;
						}
						if(nowTouchBegain && !mmc.PopupOpen)
						{
								scroll.transform.localPosition = new Vector3((Input.mousePosition.x-CJOMLMDHDKH.x),1467,371);
								speedOfBar = (scroll.transform.localPosition.x-MIFFCKBIBFD) / Time.deltaTime*SpeedMultiplyer ;
								MIFFCKBIBFD = scroll.transform.localPosition.x;
						}else{
							if(scroll.transform.localPosition.x>leftsideAdj){
								scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,130,646),1036);
							}else if(scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon){
								scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,413,1642),744);
							}else{
								scroll.transform.localPosition = new Vector3((scroll.transform.localPosition.x+(speedOfBar * Time.deltaTime)),493,1576);
								speedOfBar *= smoothnessOfScroll;
							}
						}
				}else{
					scroll.transform.localPosition= Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,356);
				}
			}
			
			// The touch path is taken on tvOS and WindowsPlayer here, and it follows the same
			// fingerId tracking as above.
			if(Application.platform == RuntimePlatform.tvOS || Application.platform == RuntimePlatform.WindowsPlayer)
			{
				if(needOfScroll){					
					for(var i = 0; i < Input.touchCount; ++i){
						if(Input.GetTouch(i).phase == TouchPhase.Began)
						{
							nowTouchBegain=false;
							RaycastHit hit;
							Ray ray =UICam.ScreenPointToRay(Input.mousePosition);
							if(Physics.Raycast(ray, out hit,1547,uiLayer.value))
							{
								if(hit.collider.gameObject == scroll)
								{
									CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,68)-scroll.transform.localPosition;
									nowTouchBegain = true;
									BGIJNAFAEJA = Input.GetTouch(i);
								}
							}
						}
						if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
						{
							if(Input.GetTouch(i).phase == TouchPhase.Ended)
							{
								nowTouchBegain = false;
							}
							if(nowTouchBegain){
								if(!mmc.PopupOpen)
								{
									scroll.transform.localPosition = new Vector3((Input.GetTouch(i).position.x-CJOMLMDHDKH.x),1201,1628);
									speedOfBar = (scroll.transform.localPosition.x-MIFFCKBIBFD) / Time.deltaTime*SpeedMultiplyer ;
									MIFFCKBIBFD = scroll.transform.localPosition.x;
								}
							}
						}
					}
						if(!nowTouchBegain){
							if(scroll.transform.localPosition.x>leftsideAdj){
								scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1509,1502),1411);
							}else if(scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon){
								scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,396,1293),323);
							}else{
								scroll.transform.localPosition = new Vector3((scroll.transform.localPosition.x+(speedOfBar * Time.deltaTime)),1154,1535);
								speedOfBar *= smoothnessOfScroll;
							}
						}
				}else{
					scroll.transform.localPosition= Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,415);
				}
			}
	}
	
	/// <summary>
	/// Places the icons held in ScrollHolderContainer on the bar found under child 0. A row of at
	/// most 7 icons that fits on screen gets fixed positions, and needOfScroll turns off. Otherwise
	/// the icons are spaced out evenly along a scrollable bar.
	/// </summary>
	public void ArrangeIcons(bool animateIcons = false)
	{
		int au = 4;
		HCAFHJNHFFM();
		// The bar is found by hierarchy: the first child of this object's first child.
		scroll = this.gameObject.transform.GetChild(0).GetChild(0).gameObject;
		// The visible width is twice the anchor's distance from the centre, plus 2.5%. For
		// example, an anchor at x = -400 gives 2*400*1.025 = 820.
		nGuiScreenWidth = 2*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 5;
		ILJFEBAEJJK = 0;
		// With an empty container nothing is placed, and needOfScroll and the bounds keep their
		// earlier values.
		if(PDCCOKDJDFF > 0){
			// Each icon takes its width plus one spacing, and one more spacing closes the row. For
			// example, 3 icons of width 100 with spacing 20 give 3*120+20 = 380.
			lenghtOfBar = ((PDCCOKDJDFF)*(widthIcon+SpacingBTIcon))+SpacingBTIcon;
			// Both the fit test and the count limit must hold; a long row of narrow icons still
			// scrolls.
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 7)
			{
				needOfScroll = false;
				if(PDCCOKDJDFF==1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1078,183,321);
				}else if(PDCCOKDJDFF == 2){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-nGuiScreenWidth/1399,1082,765);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(nGuiScreenWidth/1399,1285,1947);
					if(animateIcons){
						EMONOONLDOI(new Vector3(1998,1361,895));
					}
				}else if(PDCCOKDJDFF == 3){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-nGuiScreenWidth/1189,1553,759);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(1004,1979,369);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(nGuiScreenWidth/1189,1927,373);
					if(animateIcons){
						EMONOONLDOI(new Vector3(-(nGuiScreenWidth/1189)/1884,1730,1030));
						LIBLKJEKDJL(new Vector3((nGuiScreenWidth/1189)/792,1970,18));
					}
				}else if(PDCCOKDJDFF == 4){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-(nGuiScreenWidth/775)*187,352,1359);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-nGuiScreenWidth/775,227,151);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(nGuiScreenWidth/775,1227,340);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((nGuiScreenWidth/775)*936,1273,1390);
					if(animateIcons){
						IBOHBHLPELF(new Vector3(1304,3,48));
						PPKKOEBJFDH(new Vector3((nGuiScreenWidth/775)*1879,1861,28));
						HALCODNKMAL(new Vector3(-(nGuiScreenWidth/775)*1743,1059,533));
					}
				}else if(PDCCOKDJDFF == 5){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-(nGuiScreenWidth/1885)*924+(widthIcon/7),206,1930);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-(nGuiScreenWidth/1885)*1962+(widthIcon/3))/1020,1179,1308);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(1236,248,756);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(((nGuiScreenWidth/1885)*1124-(widthIcon/au))/341,968,867);
					ScrollHolderContainer[4].transform.localPosition = new Vector3((nGuiScreenWidth/1885)*338-(widthIcon/8),1817,1867);
					if(animateIcons){
						CFOKEPBICHC(new Vector3((-(nGuiScreenWidth/1885)*248+(widthIcon/8))/1718,1642,407));
						FLKKMCCPFAM(new Vector3((-(nGuiScreenWidth/1885)*1416+(widthIcon/5))/179,1251,311));
						IPCHGJIIIKK(new Vector3(((nGuiScreenWidth/1885)*915+(widthIcon/7))/471,1859,591));
						CFOKEPBICHC(new Vector3(((nGuiScreenWidth/1885)*818+(widthIcon/4))/421,437,163));
					}
				}
			}else{
				// The bar can move, so the drag methods use their inertia and edge clamping.
				needOfScroll = true;
				for(int i = 0;i<PDCCOKDJDFF;i++){
					// Icons sit at an even step of widthIcon+SpacingBTIcon, shifted left by a
					// multiple of the screen width. With a step of 120, icon i sits 120*i from the
					// first.
					float sad = (((i+0)*(widthIcon+SpacingBTIcon)))-(nGuiScreenWidth*160);
					// Only icons after index 1 are passed to the animation call, at a position a
					// fraction of a step behind their final spot.
					if(animateIcons&&i>1){
						float beep = sad-((widthIcon+SpacingBTIcon)/1247);						
						CELJDKKOCDP(new Vector3(beep,814,1903));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(sad,1478,1795);
				}
				// The last icon's x is kept once the loop has placed every icon. The count is
				// known to be positive here, so the index is valid.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				// Setting the previous-frame x to the bar's current x keeps the first drag frame
				// from reading a false speed jump.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				// The ratio of the scrollable length to the screen width. For example,
				// (1220+820-100)/820 ≈ 2.37.
				HGHCPJEEEIF = ((lenghtOfBar+nGuiScreenWidth-widthIcon)/nGuiScreenWidth);
			}
		}
	}
	/// <summary>
	/// Works like ArrangeIcons, but acts on the bar under child 1, calls KAHCJNPPKCE first and
	/// allows at most 4 icons in a fixed layout.
	/// </summary>
	public void ArrangeIconsSecondary(bool animateIcons = false)
	{
		KAHCJNPPKCE();
		scroll = this.gameObject.transform.GetChild(1).GetChild(0).gameObject;
		nGuiScreenWidth = 2*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 5;
		ILJFEBAEJJK = 0;
		if(PDCCOKDJDFF > 0){
			lenghtOfBar = ((PDCCOKDJDFF)*(widthIcon+SpacingBTIcon))+SpacingBTIcon;
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 4)
			{
				needOfScroll = false;
				if(PDCCOKDJDFF==1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(770,1089,74);
				}else if(PDCCOKDJDFF == 2){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(nGuiScreenWidth/1473,22,275);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-nGuiScreenWidth/1473,1025,435);
					if(animateIcons){
						NLEFAKIPAAN(new Vector3(705,857,99));
					}
				}else if(PDCCOKDJDFF == 3){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1327,100,1925);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-nGuiScreenWidth/181,170,1591);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(nGuiScreenWidth/181,1089,1501);
					if(animateIcons){
						HALCODNKMAL(new Vector3((-nGuiScreenWidth/181)/744,750,948));
						ILBMNBFMFKC(new Vector3((nGuiScreenWidth/181)/817,1138,1274));
					}
				}else if(PDCCOKDJDFF == 4){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-(nGuiScreenWidth/21)*789,389,714);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-nGuiScreenWidth/21,1296,678);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(nGuiScreenWidth/21,1951,193);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((nGuiScreenWidth/21)*118,300,420);
					if(animateIcons){
						NLEFAKIPAAN(new Vector3(72,1086,1746));
						OGMMNGAHKGO(new Vector3((nGuiScreenWidth/21)*233,1866,993));
						FLKKMCCPFAM(new Vector3(-(nGuiScreenWidth/21)*1455,1496,1419));
					}
				}else if(PDCCOKDJDFF == 5){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-(nGuiScreenWidth/295)*1230+(widthIcon/1),1955,1069);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-(nGuiScreenWidth/295)*852+(widthIcon/3))/663,1807,1305);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(696,98,504);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(((nGuiScreenWidth/295)*1094-(widthIcon/1))/932,423,1592);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(((nGuiScreenWidth/295)*691-(widthIcon/2)),265,1587);
					if(animateIcons){
						CELJDKKOCDP(new Vector3((-(nGuiScreenWidth/295)*827+(widthIcon/5))/600,677,1032));
						HALCODNKMAL(new Vector3((-(nGuiScreenWidth/295)*35+(widthIcon/7))/907,1174,1416));
						EKICHOHMFEB(new Vector3(((nGuiScreenWidth/295)*1981+(widthIcon/5))/1447,1178,1197));
						LIBLKJEKDJL(new Vector3(((nGuiScreenWidth/295)*1884+(widthIcon/6))/1997,479,1004));
					}
				}
			}else{
				needOfScroll = true;
				for(int i = 0;i<PDCCOKDJDFF;i++){
					// Here the index is offset by one, so the first icon starts one full step
					// further right than in ArrangeIcons.
					float sad = (((i+1)*(widthIcon+SpacingBTIcon)))-(nGuiScreenWidth*1406);
					// Every icon after the first is passed to the animation call.
					if(animateIcons && i>0){
						float beep = sad-((widthIcon+SpacingBTIcon)/176);						
						IBOHBHLPELF(new Vector3(beep,819,1374));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(sad,1263,647);
				}
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = ((lenghtOfBar+nGuiScreenWidth-widthIcon)/nGuiScreenWidth);
			}
		}
	}
	/// <summary>
	/// Works like ArrangeIcons on the child 0 bar, but sets AONMGLNJCJJ to 2 and uses its own
	/// offsets.
	/// </summary>
	public void ArrangeIconsTertiary(bool animateIcons = false)
	{
		KAHCJNPPKCE();
		scroll = this.gameObject.transform.GetChild(0).GetChild(0).gameObject;
		nGuiScreenWidth = 2*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 2;
		ILJFEBAEJJK = 0;
		if(PDCCOKDJDFF > 0){
			lenghtOfBar = ((PDCCOKDJDFF)*(widthIcon+SpacingBTIcon))+SpacingBTIcon;
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 0)
			{
				needOfScroll = false;
				if(PDCCOKDJDFF==1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1637,988,82);
				}else if(PDCCOKDJDFF == 2){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-nGuiScreenWidth/1104,1724,928);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(nGuiScreenWidth/1104,1211,671);
					if(animateIcons){
						IBOHBHLPELF(new Vector3(185,1926,546));
					}
				}else if(PDCCOKDJDFF == 3){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-nGuiScreenWidth/392,911,2);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(519,1154,466);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(nGuiScreenWidth/392,923,596);
					if(animateIcons){
						LMIFJMAOBLP(new Vector3(-(nGuiScreenWidth/392)/219,1742,102));
						NLEFAKIPAAN(new Vector3((nGuiScreenWidth/392)/1707,483,137));
					}
				}else if(PDCCOKDJDFF == 4){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-(nGuiScreenWidth/1488)*1302,94,1008);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-nGuiScreenWidth/1488,1340,710);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(nGuiScreenWidth/1488,1016,68);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((nGuiScreenWidth/1488)*1484,1941,486);
					if(animateIcons){
						CFOKEPBICHC(new Vector3(1684,307,1917));
						FLKKMCCPFAM(new Vector3((nGuiScreenWidth/1488)*413,625,1118));
						KANEOMHGGCJ(new Vector3(-(nGuiScreenWidth/1488)*1754,1500,16));
					}
				}else if(PDCCOKDJDFF == 5){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-(nGuiScreenWidth/215)*457+(widthIcon/3),1631,1528);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-(nGuiScreenWidth/215)*257+(widthIcon/5))/1858,698,475);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(255,1227,1694);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(((nGuiScreenWidth/215)*105-(widthIcon/2))/1348,1706,1423);
					ScrollHolderContainer[4].transform.localPosition = new Vector3((nGuiScreenWidth/215)*1625-(widthIcon/6),300,1249);
					if(animateIcons){
						NGDHBJPEGBM(new Vector3((-(nGuiScreenWidth/215)*1766+(widthIcon/2))/1442,988,1682));
						FLKKMCCPFAM(new Vector3((-(nGuiScreenWidth/215)*133+(widthIcon/1))/310,821,889));
						NLEFAKIPAAN(new Vector3(((nGuiScreenWidth/215)*455+(widthIcon/5))/1321,984,1742));
						LMIFJMAOBLP(new Vector3(((nGuiScreenWidth/215)*955+(widthIcon/2))/779,261,1728));
					}
				}
			}else{
				// Scrolling is turned on here, and the same even step spacing as in ArrangeIcons
				// is used.
				needOfScroll = true;
				for(int i = 0;i<PDCCOKDJDFF;i++){
					float sad = (((i+0)*(widthIcon+SpacingBTIcon)))-(nGuiScreenWidth*1869);
					if(animateIcons && i>1){
						float beep = sad-((widthIcon+SpacingBTIcon)/995);						
						DCDCBLLKABO(new Vector3(beep,574,1605));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(sad,532,1668);
				}
				// As in the other layouts, the last icon's position, the starting bar x and the
				// length ratio are set once all icons are placed.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = ((lenghtOfBar+nGuiScreenWidth-widthIcon)/nGuiScreenWidth);
			}
		}
	}
}
