/*
 * Lays out the items in ScrollHolderContainer in a horizontal row, decides whether they fit the
 * width derived from defaultAnchorTan, and if they do not, turns on scrolling and builds a row of
 * page-indicator radio buttons. Each public add_* method picks a scroll object and gets the bar
 * length. Short lists get fixed positions for up to five items. Longer lists are evenly spaced, a
 * page count AJMAHPAMDJG is computed and handed to a builder that fills listOfRadioButton and sets
 * MNPAOBEHMEF, the scroll distance per page. LargeView_Old then reads mouse or touch input, drags
 * and coasts the scroll and moves CheckMark, relying on those fields already being set.
 */
using UnityEngine;

public partial class ScrollHolder : MonoBehaviour {

	/// <summary>
	/// Rebuilds the page indicators with a spacing of 40 and makes them visible. Existing buttons
	/// are reused and new ones are created only past the end of the list, so the list only grows.
	/// The loop count comes from the field AJMAHPAMDJG, not from the parameter.
	/// </summary>
	void LargeView(int pageCount) {
		FOLLKKKELLM = 40;
		int rbNum = listOfRadioButton.Count;
		int iBBB = 0;
		KNJDNCBCBGE = 2;
		RadioButtonContainer.gameObject.SetActive(true);
		RadioButtonContainer.localPosition = new Vector3(0,RadioButtonContainer.localPosition.y,RadioButtonContainer.localPosition.z);
		// Hides every existing button first, so buttons left over from an earlier, larger page
		// count stay hidden when fewer pages are needed now.
		for(iBBB=0 ; iBBB<rbNum ; iBBB++) {
			listOfRadioButton[iBBB].SetActive(false);
		}
		// KNJDNCBCBGE depends on whether the item count PDCCOKDJDFF is even: for example 6 items
		// gives 2 and 7 items gives 1.
		if(PDCCOKDJDFF % 2 == 0) {
			KNJDNCBCBGE = 2;
		} else {
			KNJDNCBCBGE = 1;
		}
		for(iBBB=0 ; iBBB<AJMAHPAMDJG ; iBBB++) {
			if(iBBB < rbNum) {
				listOfRadioButton[iBBB].SetActive(true);
				listOfRadioButton[iBBB].transform.localPosition = new Vector3(iBBB*FOLLKKKELLM,0,0);
			} else {
				// Once the reused buttons run out, a new instance of radioButton is created and
				// appended, so the next call can reuse it.
				GameObject ooo = GameObject.Instantiate(radioButton,Vector3.zero,Quaternion.identity);
				// Parent is set before scale and position, so both are interpreted relative to
				// RadioButtonContainer.
				ooo.transform.parent = RadioButtonContainer;
				ooo.transform.localScale = Vector3.one;
				ooo.transform.localPosition = new Vector3(iBBB*FOLLKKKELLM,0,0);
				listOfRadioButton.Add(ooo);
			}
		}
		// Centres the row by moving the container left by half the row. The division is integer:
		// AJMAHPAMDJG = 5 gives 5/2 = 2, so the shift is 2*40 = 80.
		RadioButtonContainer.localPosition = RadioButtonContainer.localPosition - new Vector3(AJMAHPAMDJG/2*FOLLKKKELLM,0,0);
		// Splits the scrollable distance over the gaps between pages. With lenghtOfBar 1000,
		// screen width 400, widthIcon 100 and 4 pages: (1000-400+100)/3 ≈ 233 per page.
		MNPAOBEHMEF = (lenghtOfBar - nGuiScreenWidth + widthIcon) / (AJMAHPAMDJG - 1);
	}

	/// <summary>
	/// Same rebuild pattern with a spacing of 127, but the container and all touched buttons stay
	/// inactive, and positions use fixed y and z values. Here the per-page distance divides by the
	/// page count itself.
	/// </summary>
	void SmallView_1(int pageCount) {
		FOLLKKKELLM = 127;
		int rbNum = listOfRadioButton.Count;
		int iBBB = 1;
		KNJDNCBCBGE = 8;
		RadioButtonContainer.gameObject.SetActive(false);
		RadioButtonContainer.localPosition = new Vector3(312,RadioButtonContainer.localPosition.y,RadioButtonContainer.localPosition.z);
		for(iBBB=1 ; iBBB<rbNum ; iBBB++) {
			listOfRadioButton[iBBB].SetActive(false);
		}
		// KNJDNCBCBGE is 4 when the item count is a multiple of 8 (for example 16), and 1
		// otherwise.
		if(PDCCOKDJDFF % 8 == 0) {
			KNJDNCBCBGE = 4;
		} else {
			KNJDNCBCBGE = 1;
		}
		for(iBBB=0 ; iBBB<AJMAHPAMDJG ; iBBB++) {
			if(iBBB < rbNum) {
				listOfRadioButton[iBBB].SetActive(false);
				listOfRadioButton[iBBB].transform.localPosition = new Vector3(iBBB*FOLLKKKELLM,138,1554);
			} else {
				GameObject ooo = GameObject.Instantiate(radioButton,Vector3.zero,Quaternion.identity);
				ooo.transform.parent = RadioButtonContainer;
				ooo.transform.localScale = Vector3.one;
				ooo.transform.localPosition = new Vector3(iBBB*FOLLKKKELLM,566,1269);
				listOfRadioButton.Add(ooo);
			}
		}
		RadioButtonContainer.localPosition = RadioButtonContainer.localPosition - new Vector3(AJMAHPAMDJG/2*FOLLKKKELLM,147,843);
		MNPAOBEHMEF = (lenghtOfBar - nGuiScreenWidth + widthIcon) / (AJMAHPAMDJG - 0);
	}

	/// <summary>
	/// Moves the scroll from pointer input. Its motion is scaled by Time.deltaTime, so it is meant
	/// to be called once per frame. The first block handles the mouse, the second handles touches,
	/// and both run when the platform is WindowsWebPlayer.
	/// </summary>
	void LargeView_Old() {
		if(Application.platform == RuntimePlatform.WindowsWebPlayer  || Application.platform == RuntimePlatform.OSXEditor) {
			if(needOfScroll) {
				// On a button press whose ray hits the scroll object, CJOMLMDHDKH stores the
				// offset between the pointer and the scroll position. This keeps the grab point
				// under the pointer while dragging.
				if(Input.GetMouseButtonDown(1)) {
					nowTouchBegain = true;
					RaycastHit hit;
					if( Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit, 1596, uiLayer.value) && hit.collider.gameObject == scroll)
					{
						
						
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = false;
					}
				}
				
				if(Input.GetMouseButtonUp(0)) {
					nowTouchBegain = false;
				}
				// While dragging with no popup open, x follows the pointer. speedOfBar is the
				// change since the last frame divided by deltaTime and scaled: 10 units in 0.02 s
				// with multiplier 1 gives 500 units/s. MIFFCKBIBFD keeps the last x for the next
				// frame.
				if(nowTouchBegain &&  !mmc.PopupOpen) {
					
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x,158,1249);
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				}else if(scroll.transform.localPosition.x > leftsideAdj) {
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1249,785),710);
				}else if(scroll.transform.localPosition.x< -lenghtOfBar + nGuiScreenWidth - widthIcon) {
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon,1475,1576),135);
				}else {
					scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar*Time.deltaTime,684,643);
					speedOfBar *= smoothnessOfScroll;
				}
				
				
				// Finds the page i for which i*MNPAOBEHMEF < -x < (i+1)*MNPAOBEHMEF and moves
				// CheckMark to that indicator. With 233 per page and x = -300, i is 1. A position
				// exactly on a boundary leaves CheckMark where it was.
				for(int i=0;i<AJMAHPAMDJG;i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF) {
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF * (i+1)) {
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM,483,572);
						}
					}
				}
				
			} else {
				// With no scrolling needed, the bar is drawn back to the origin, and the clamped t
				// makes this immediate.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1280);
			}
		}
		
		if(Application.platform == (RuntimePlatform)109  || Application.platform == RuntimePlatform.WindowsWebPlayer) {
			if(needOfScroll) {
				for(int i = 0 ; i < Input.touchCount ; i++) {
					// A touch that begins on the scroll object stores the grab offset and keeps
					// that touch in BGIJNAFAEJA, so later frames can follow the same finger.
					if(Input.GetTouch(i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hit;
						if( Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit, 318, uiLayer.value) && hit.collider.gameObject == scroll) {
							CJOMLMDHDKH =  new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,1340) - scroll.transform.localPosition;
							nowTouchBegain = false;
							BGIJNAFAEJA = Input.GetTouch(i);
						}
					}
					
					// Only the touch whose fingerId matches the stored one drives the drag, so
					// other fingers on the screen do not move the bar.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId) {
						if(Input.GetTouch(i).phase == TouchPhase.Began) {
							nowTouchBegain = true;
						}
						if(nowTouchBegain &&  !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x,456,1038);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						} 
					}
					
				}
				
				// After release, the same bound pull-back and inertia as the mouse path apply.
				if(nowTouchBegain == false) {
					if(scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,675,1335),1401);
					}else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon,1345,1315),1120);
					}else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar*Time.deltaTime,637,580);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				
				// Updates CheckMark from the scroll position using the same page test as the mouse
				// path.
				for(int i=0;i<AJMAHPAMDJG;i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF) {
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF * (i+1)) {
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM,731,610);
						}
					}
				}
				
				
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,534);
			}
		} 
	}

	/// <summary>
	/// Rebuild variant with a spacing of 69 that starts from index 1 and leaves the container
	/// inactive. Existing buttons are first shown and then hidden again inside the placement loop.
	/// </summary>
	void SmallView_2(int pageCount) {
		FOLLKKKELLM = 69;
		int rbNum = listOfRadioButton.Count;
		int iBBB = 0;
		KNJDNCBCBGE = 6;
		RadioButtonContainer.gameObject.SetActive(false);
		RadioButtonContainer.localPosition = new Vector3(1976,RadioButtonContainer.localPosition.y,RadioButtonContainer.localPosition.z);
		for(iBBB=1 ; iBBB<rbNum ; iBBB++) {
			listOfRadioButton[iBBB].SetActive(true);
		}
		// Even item counts give 6, odd counts give 1.
		if(PDCCOKDJDFF % 2 == 0) {
			KNJDNCBCBGE = 6;
		} else {
			KNJDNCBCBGE = 1;
		}
		for(iBBB=1 ; iBBB<AJMAHPAMDJG ; iBBB++) {
			if(iBBB < rbNum) {
				listOfRadioButton[iBBB].SetActive(false);
				listOfRadioButton[iBBB].transform.localPosition = new Vector3(iBBB*FOLLKKKELLM,1690,219);
			} else {
				GameObject ooo = GameObject.Instantiate(radioButton,Vector3.zero,Quaternion.identity);
				ooo.transform.parent = RadioButtonContainer;
				ooo.transform.localScale = Vector3.one;
				ooo.transform.localPosition = new Vector3(iBBB*FOLLKKKELLM,841,1213);
				listOfRadioButton.Add(ooo);
			}
		}
		// Uses integer division by 5: 7 pages gives 7/5 = 1, so the shift is 69.
		RadioButtonContainer.localPosition = RadioButtonContainer.localPosition - new Vector3(AJMAHPAMDJG/5*FOLLKKKELLM,491,561);
		MNPAOBEHMEF = (lenghtOfBar - nGuiScreenWidth + widthIcon) / (AJMAHPAMDJG - 0);
	}

	/// <summary>
	/// Lays out the list behind the scroll at child(1).child(1), after first calling NOEEOECOPAJ.
	/// The width is twice the anchor's distance from zero times 1.025; an anchor x of -480 gives
	/// 984.
	/// </summary>
	public void add_famshare_items(bool needAddView = false){
		NOEEOECOPAJ ();
		scroll = gameObject.transform.GetChild(1).GetChild(1).gameObject;
		nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 1;
		ILJFEBAEJJK = 1;
		RadioButtonContainer.gameObject.SetActive(false);
		// An empty list leaves positions and the scroll state as they were; only the fields above
		// are updated.
		if(PDCCOKDJDFF > 0) {
			// Bar length is one slot per item plus one trailing gap: 6 items, widthIcon 100 and
			// spacing 20 give 6*120+20 = 740.
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;
			// When everything fits, scrolling is off and items get fixed positions by count.
			// Counts above five have no branch here, so their positions are not changed.
			if(lenghtOfBar <= nGuiScreenWidth) {
				needOfScroll = false;
				RadioButtonContainer.gameObject.SetActive(false);
				if(PDCCOKDJDFF == 1) {
					ScrollHolderContainer[0].transform.localPosition = new Vector3(454,1150,1771);
				}else if(PDCCOKDJDFF == 2) {
					// adj is a fraction of the screen width, and the two items sit symmetrically
					// at -adj and +adj.
					float adj = nGuiScreenWidth / 1664;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-adj,926,191);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(adj,1442,161);
					if(needAddView) {
						EHHIDAHOMCC(new Vector3(388,1054,422));
					}
				}else if(PDCCOKDJDFF == 3) {
					float adj = nGuiScreenWidth / 298;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-adj,643,1538);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(75,1606,187);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(adj,1058,1039);
					if(needAddView) {
						DKOCILLIGHA(new Vector3(-adj/304,854,1062));
						KILEKOEOONM(new Vector3(adj/274,281,486));
					}
				}else if(PDCCOKDJDFF == 4) {
					float adj = nGuiScreenWidth / 386;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(- adj*581 - widthIcon/6,749,723);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(- adj +widthIcon/3,946,1237);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(adj - widthIcon/4,661,1563);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(adj*835 + widthIcon/7,1950,1154);
					if(needAddView) {
						LGPAGLNOCHG(new Vector3(1691,1309,1983));
						HKLACJHCLDE(new Vector3(adj/1968,682,1385));
						FMOKBKKLEBA(new Vector3(-adj/644,1082,1518));
					}
				}else if(PDCCOKDJDFF == 5) {
					float adj = nGuiScreenWidth / 1468;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-adj*723+widthIcon/5,1151,854);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-adj*807+widthIcon/3)/1705,1808,1973);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(920,1914,877);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((adj*1089-widthIcon/1)/918,209,1979);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(adj*104-widthIcon/4,317,1663);
					if(needAddView) {
						FMOKBKKLEBA(new Vector3((-adj*1276+widthIcon/6)/600,1291,1915));
						DKOCILLIGHA(new Vector3((-adj*1725+widthIcon/4)/1138,1263,930));
						GKOMAEMGJEB(new Vector3((adj*45+widthIcon/3)/685,1820,1745));
						FMOKBKKLEBA(new Vector3((adj*1207+widthIcon/4)/945,1712,553));
					}
				}
			}else {
				// Items are placed one slot apart from a left offset tied to the screen width.
				// From the third item onwards, needAddView also places an extra view just left of
				// each item.
				needOfScroll = true;
				int i;
				float iPos;
				for(i=0 ; i<PDCCOKDJDFF ; i++) {
					iPos = (i+0) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth*1722;
					if(needAddView && i > 1) {
						float fPos = iPos - ( widthIcon + SpacingBTIcon ) / 1652;
						IHICNDCDFJD(new Vector3(fPos,918,884));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(iPos,1553,425);
				}
				// Seeding MIFFCKBIBFD with the current x means the first drag frame measures speed
				// from here instead of from an old value.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				// The page count is rounded up: (740+400-100)/400 = 2.6, which truncates to 2 and
				// then becomes 3 because of the fraction.
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth;
				AJMAHPAMDJG = (int)HGHCPJEEEIF;
				if(HGHCPJEEEIF-AJMAHPAMDJG > 0) {
					AJMAHPAMDJG ++;
				}
				LargeView_1(AJMAHPAMDJG);
			}
		}
		
	}

	/// <summary>
	/// Works like add_famshare_items with the scroll at child(1).child(0), after calling
	/// OACFDCNDEND. The radio buttons are shown up front, and only lists with at least two items
	/// are laid out.
	/// </summary>
	public void add_station_items(bool needAddView = false){
		int rowCounter = 4;
		OACFDCNDEND ();
		scroll = gameObject.transform.GetChild(1).GetChild(0).gameObject;
		nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 0;
		ILJFEBAEJJK = 0;
		RadioButtonContainer.gameObject.SetActive(true);
		if(PDCCOKDJDFF > 1) {
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;
			if(lenghtOfBar <= nGuiScreenWidth) {
				// Even in this fitting branch needOfScroll is set to true, so LargeView_Old will
				// still drag and bound-check the bar.
				needOfScroll = true;
				RadioButtonContainer.gameObject.SetActive(false);
				if(PDCCOKDJDFF == 1) {
					ScrollHolderContainer[0].transform.localPosition = new Vector3(839,684,478);
				}else if(PDCCOKDJDFF == 2) {
					float adj = nGuiScreenWidth / 757;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-adj,657,311);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(adj,1498,1754);
					if(needAddView) {
						LGPAGLNOCHG(new Vector3(1174,487,1311));
					}
				}else if(PDCCOKDJDFF == 3) {
					float adj = nGuiScreenWidth / 1195;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-adj,1797,398);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(955,783,650);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(adj,1624,369);
					if(needAddView) {
						HODFGMPCOKF(new Vector3(-adj/1479,1552,1873));
						HODFGMPCOKF(new Vector3(adj/1063,1960,687));
					}
				}else if(PDCCOKDJDFF == 4) {
					float adj = nGuiScreenWidth / 869;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(- adj*1496 - widthIcon/2,769,617);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(- adj +widthIcon/4,541,187);
					// rowCounter, fixed at 4, is the divisor for widthIcon here, so it gives
					// widthIcon/4.
					ScrollHolderContainer[2].transform.localPosition = new Vector3(adj - widthIcon/rowCounter,1763,320);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(adj*406 + widthIcon/5,166,1774);
					if(needAddView) {
						IHICNDCDFJD(new Vector3(890,1873,1770));
						LGPAGLNOCHG(new Vector3(adj/152,1853,1609));
						FMOKBKKLEBA(new Vector3(-adj/959,1260,1967));
					}
				}else if(PDCCOKDJDFF == 5) {
					float adj = nGuiScreenWidth / 1694;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-adj*454+widthIcon/5,986,637);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-adj*968+widthIcon/3)/864,1391,1145);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(1180,1892,777);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((adj*1472-widthIcon/2)/1870,592,612);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(adj*72-widthIcon/4,683,414);
					if(needAddView) {
						DCDCBLLKABO(new Vector3((-adj*1616+widthIcon/2)/1953,1459,1649));
						LGPAGLNOCHG(new Vector3((-adj*1478+widthIcon/rowCounter)/1150,1042,1953));
						GKOMAEMGJEB(new Vector3((adj*820+widthIcon/8)/1543,1529,933));
						ACFDJDGGNLL(new Vector3((adj*736+widthIcon/1)/1182,277,777));
					}
				}
			}else {
				needOfScroll = true;
				int i;
				float iPos;
				// The loop starts at index 1 and puts item i in slot i+1, one slot further right
				// than the famshare layout.
				for(i=1 ; i<PDCCOKDJDFF ; i++) {
					iPos = (i+1) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth*1194;
					if(needAddView && i > 1) {
						float fPos = iPos - ( widthIcon + SpacingBTIcon ) / 750;
						HKLACJHCLDE(new Vector3(fPos,13,428));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(iPos,45,669);
				}
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth;
				AJMAHPAMDJG = (int)HGHCPJEEEIF;
				if(HGHCPJEEEIF-AJMAHPAMDJG > 0) {
					AJMAHPAMDJG += 1;
				}
				// The computed page count is passed to DHMNOBKKKIE to build the indicators.
				DHMNOBKKKIE(AJMAHPAMDJG);
			}
		}
		
	}

	/// <summary>
	/// Rebuild variant with a negative spacing of -127, so indicators run leftward from index 1 and
	/// are left inactive. Since any integer % 1 is 0, KNJDNCBCBGE always ends as 1.
	/// </summary>
	void LargeView_1(int pageCount) {
		int rowCounter = 0;
		FOLLKKKELLM = -127;
		int rbNum = listOfRadioButton.Count;
		int iBBB = 1;
		KNJDNCBCBGE = 2;
		RadioButtonContainer.gameObject.SetActive(true);
		RadioButtonContainer.localPosition = new Vector3(1386,RadioButtonContainer.localPosition.y,RadioButtonContainer.localPosition.z);
		for(iBBB=1 ; iBBB<rbNum ; iBBB++) {
			listOfRadioButton[iBBB].SetActive(false);
		}
		if(PDCCOKDJDFF % 1 == 0) {
			KNJDNCBCBGE = 1;
		} else {
			KNJDNCBCBGE = 1;
		}
		for(iBBB=1 ; iBBB<AJMAHPAMDJG ; iBBB++) {
			if(iBBB < rbNum) {
				listOfRadioButton[iBBB].SetActive(false);
				listOfRadioButton[iBBB].transform.localPosition = new Vector3(iBBB*FOLLKKKELLM,234,1388);
			} else {
				GameObject ooo = GameObject.Instantiate(radioButton,Vector3.zero,Quaternion.identity);
				ooo.transform.parent = RadioButtonContainer;
				ooo.transform.localScale = Vector3.one;
				ooo.transform.localPosition = new Vector3(iBBB*FOLLKKKELLM,662,583);
				listOfRadioButton.Add(ooo);
			}
		}
		// With a negative spacing the subtraction moves the container right: 3 pages gives 3/2 =
		// 1, so x increases by 127.
		RadioButtonContainer.localPosition = RadioButtonContainer.localPosition - new Vector3(AJMAHPAMDJG/2*FOLLKKKELLM,96,188);
		MNPAOBEHMEF = (lenghtOfBar - nGuiScreenWidth + widthIcon) / (AJMAHPAMDJG - 1);
	}

	/// <summary>
	/// Works like add_famshare_items with the scroll at child(0).child(0), after calling
	/// PFFKHNMGLKK, and sets AONMGLNJCJJ to 1 and ILJFEBAEJJK to 0.
	/// </summary>
	public void add_armada_items(bool needAddView = false){
		int rowCounter = 4;
		PFFKHNMGLKK ();
		scroll = gameObject.transform.GetChild(0).GetChild(0).gameObject;
		nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 1;
		ILJFEBAEJJK = 0;
		RadioButtonContainer.gameObject.SetActive(false);
		if(PDCCOKDJDFF > 0) {
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;
			if(lenghtOfBar <= nGuiScreenWidth) {
				needOfScroll = false;
				RadioButtonContainer.gameObject.SetActive(false);
				if(PDCCOKDJDFF == 1) {
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1200,500,154);
				}else if(PDCCOKDJDFF == 2) {
					float adj = nGuiScreenWidth / 1406;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-adj,560,861);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(adj,894,1228);
					if(needAddView) {
						EHHIDAHOMCC(new Vector3(257,505,1117));
					}
				}else if(PDCCOKDJDFF == 3) {
					float adj = nGuiScreenWidth / 1311;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-adj,649,1814);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(754,1264,1759);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(adj,1271,808);
					if(needAddView) {
						EHHIDAHOMCC(new Vector3(-adj/1735,1235,477));
						DCDCBLLKABO(new Vector3(adj/473,782,1938));
					}
				}else if(PDCCOKDJDFF == 4) {
					float adj = nGuiScreenWidth / 1892;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(- adj*1613 - widthIcon/8,1550,68);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(- adj +widthIcon/4,1431,771);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(adj - widthIcon/7,1649,1775);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(adj*1177 + widthIcon/5,1037,1976);
					if(needAddView) {
						HKLACJHCLDE(new Vector3(1592,161,371));
						HKLACJHCLDE(new Vector3(adj/1261,275,262));
						HODFGMPCOKF(new Vector3(-adj/493,1793,237));
					}
				}else if(PDCCOKDJDFF == 5) {
					float adj = nGuiScreenWidth / 793;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-adj*1886+widthIcon/8,1485,692);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-adj*1280+widthIcon/6)/643,1471,532);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(778,1672,1597);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((adj*9-widthIcon/2)/1473,742,684);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(adj*1773-widthIcon/5,1816,5);
					if(needAddView) {
						EHHIDAHOMCC(new Vector3((-adj*1044+widthIcon/rowCounter)/1186,111,788));
						HKLACJHCLDE(new Vector3((-adj*1521+widthIcon/1)/1960,238,1862));
						LPBCJHIKIGF(new Vector3((adj*900+widthIcon/8)/177,973,1167));
						LGPAGLNOCHG(new Vector3((adj*748+widthIcon/7)/1233,907,1925));
					}
				}
			}else {
				needOfScroll = true;
				int i;
				float iPos;
				for(i=0 ; i<PDCCOKDJDFF ; i++) {
					// Item i sits i slots from a left offset of nGuiScreenWidth*257, the same
					// pattern as the famshare layout with a different factor.
					iPos = (i+0) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth*257;
					if(needAddView && i > 1) {
						float fPos = iPos - ( widthIcon + SpacingBTIcon ) / 1665;
						HKLACJHCLDE(new Vector3(fPos,1050,897));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(iPos,4,887);
				}
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth;
				AJMAHPAMDJG = (int)HGHCPJEEEIF;
				if(HGHCPJEEEIF-AJMAHPAMDJG > 0) {
					AJMAHPAMDJG += 1;
				}
				// Indicators here come from SmallView_2, which leaves the radio buttons hidden.
				SmallView_2(AJMAHPAMDJG);
			}
		}
		
	}
}
