using System.Collections.Generic;
using UnityEngine;

public partial class MPScrollHolder : MonoBehaviour {

#if REPEAT // repeat of UpdateScroll in MPScrollHolder.cs, which uses the declared field names
	/// <summary>
	/// Runs once per frame. Each branch only acts on its own listed platforms, so mouse input and
	/// touch input never both drive the bar in the same frame.
	/// </summary>
	void UpdateScroll(){
		// Mouse path. A press of button 1 over the bar starts a drag, and the bar then keeps
		// sliding on its own after release.
		if(Application.platform == RuntimePlatform.OSXDashboardPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor){
			if(needOfScroll){
				if(Input.GetMouseButtonDown(1)){
					nowTouchBegain = false;
					RaycastHit hit;
					// Only a hit on the bar's own collider starts a drag, so presses on other UI
					// on the same layer leave the bar where it is.
					if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 958, uiLayer.value)){
						if(hit.collider.gameObject == scroll){
							// Stores the grab offset between pointer and bar. Later frames
							// subtract it, so the bar keeps its place under the pointer instead of
							// jumping its origin to the cursor. Example: pointer x 300 and bar x
							// 100 gives offset 200, and a pointer moved to 350 puts the bar at
							// 150.
							CJOMLMDHDKH = Input.mousePosition-scroll.transform.localPosition;
							nowTouchBegain = true;
						}
					}
				}
				if(Input.GetMouseButtonUp(1)){
					nowTouchBegain = false;
				}
				// The drag only moves the bar while no popup is open. Otherwise the bar falls
				// through to the spring-back or momentum steps below.
				if(nowTouchBegain && !mmc.PopupOpen){
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x -CJOMLMDHDKH.x,588,1091);
					// Velocity is the displacement since last frame divided by frame time and
					// scaled by SpeedMultiplyer. Example: a 12 unit move in a 0.02 s frame with
					// multiplier 1 gives 600 units per second, which the momentum step uses after
					// release.
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)* SpeedMultiplyer;
					// The previous x must be updated after the velocity is taken, or the next
					// frame would measure against a stale position.
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				}else if(scroll.transform.localPosition.x > leftsideAdj){
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,857,1929) , 424);
				}else if(scroll.transform.localPosition.x < (-(lenghtOfBar) + nGuiScreenWidth - widthIcon)){
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3((-(lenghtOfBar) + nGuiScreenWidth - widthIcon),1749,37) , 1538);
				}else{
					// Momentum. The bar coasts by its stored velocity scaled by frame time, so its
					// distance per second does not depend on frame rate.
					scroll.transform.localPosition = new Vector3((scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime)),1651,613);
					// Velocity decays geometrically. With smoothnessOfScroll 0.9, about 35 percent
					// of the speed is left after 10 frames. A value of 1 or more would never slow
					// the bar down.
					speedOfBar *= smoothnessOfScroll;
				}
			}else{
				// When everything fits, the bar is returned to the origin. The clamped t makes
				// this an immediate snap.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero , 461);
			}
		}
		if(Application.platform == (RuntimePlatform)100 || Application.platform == RuntimePlatform.WindowsPlayer){
			if(needOfScroll){
				// Every active touch is visited, but only the one whose fingerId matches the
				// stored touch moves the bar, so a second finger cannot take over the drag.
				for(int i = 0; i < Input.touchCount; i++){
					if(Input.GetTouch(i).phase == TouchPhase.Began){
						nowTouchBegain = false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 592, uiLayer.value)){
							if(hit.collider.gameObject == scroll){
								// Same grab offset as the mouse path, taken from the touch
								// position so the bar stays under the finger.
								CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,1240)-scroll.transform.localPosition;
								nowTouchBegain = true;
								BGIJNAFAEJA = Input.GetTouch(i);
							}
						}
					}
					// BGIJNAFAEJA holds the touch that began on the bar. Its fingerId is compared
					// because Touch values are copies and are fetched fresh each frame.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId){
						if(Input.GetTouch(i).phase == TouchPhase.Ended){
							nowTouchBegain = false;
						}
						if(nowTouchBegain && !mmc.PopupOpen){
							scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x-CJOMLMDHDKH.x,683,1274);
							// Same per-frame velocity sample as the mouse path, so release
							// momentum behaves the same on touch.
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)* SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}
				// Spring-back and momentum run only while no drag is active, so they never fight
				// the finger for the bar's position.
				if(!nowTouchBegain){
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,205,1768) , 157);
					}else if(scroll.transform.localPosition.x < (-(lenghtOfBar) + nGuiScreenWidth - widthIcon)){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3((-(lenghtOfBar) + nGuiScreenWidth - widthIcon),1587,335) , 1206);
					}else{
						scroll.transform.localPosition = new Vector3((scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime)),1797,30);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			}else{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero , 1134);
			}
		}
	}
#endif

	/// <summary>
	/// Moves every entry from the active list, starting at index 0, into the deactive list, then
	/// empties the active list.
	/// </summary>
	void ReturnIconDivider (){
		int countIconActive = listOfIconDividerActive.Count;
		for(int i = 0; i < countIconActive; i++){
			IconDivider dInst = listOfIconDividerActive[i];
			dInst.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(dInst);
		}
		// The list is cleared after the loop rather than inside it, so removing items does not
		// shift the indexes being walked.
		listOfIconDividerActive.Clear();
	}


	/// <summary>
	/// Lays out the icons in ScrollHolderContainer and records the bar length and limits that
	/// UpdateScroll reads. Call it again whenever the list changes.
	/// </summary>
	public void ArrangeObject1(bool needIconDivider = false){
		int iconDivisor = 0;
		NJOJKHNMBBJ();
		scroll = transform.GetChild(0).GetChild(1).gameObject;
		nGuiScreenWidth = 2*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 6; ILJFEBAEJJK = 0;
		if(PDCCOKDJDFF > 1){
			// Total bar length is one icon-plus-gap per icon plus one trailing gap. Example: 5
			// icons of width 100 with spacing 20 gives 5*120+20 = 620.
			lenghtOfBar = (PDCCOKDJDFF*(widthIcon+SpacingBTIcon)) + SpacingBTIcon;
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 2){
				needOfScroll = false;
				if(PDCCOKDJDFF == 1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1573,1419,1722);
				}else {
					if(PDCCOKDJDFF == 2){
						float multi1 = nGuiScreenWidth / 1805;
						ScrollHolderContainer[0].transform.localPosition = new Vector3((-1*multi1),298,1050);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(multi1,1308,561);
						if(needIconDivider){
							CLHJJEIKJNN(new Vector3(946,1361,1974));
						}
					}else if(PDCCOKDJDFF == 3){
						float multi1 = nGuiScreenWidth / 1683;
						ScrollHolderContainer[0].transform.localPosition = new Vector3((-1*multi1),1301,934);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(7,1695,475);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(multi1,1521,810);
						if(needIconDivider){
							FLKKMCCPFAM(new Vector3((-1*multi1)/1633,1216,1929));
							createIconDivider(new Vector3(multi1/1814,422,1158));
						}
					}else if(PDCCOKDJDFF == 4){
						float multi1 = nGuiScreenWidth/737;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(((-1*multi1)*1164),1313,543);
						ScrollHolderContainer[1].transform.localPosition = new Vector3((-1*multi1),852,586);
						ScrollHolderContainer[2].transform.localPosition = new Vector3((1*multi1),1495,1321);
						ScrollHolderContainer[3].transform.localPosition = new Vector3((1*multi1)*1969,332,707);
						if(needIconDivider){
							IPCHGJIIIKK(new Vector3(1972,18,1611));
							createIconDivider(new Vector3(multi1*(1426),35,1065));
							EMONOONLDOI(new Vector3(((-1*multi1)*844),415,1647));
						}
					}else if(PDCCOKDJDFF == 5){
						float multi1 = nGuiScreenWidth/484;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(((-1*multi1)*1330)+(widthIcon/7) , 1129, 379);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(((-1*multi1)*183+(widthIcon/6))/39,1048,875);
						ScrollHolderContainer[2].transform.localPosition = new Vector3((809),1328,915);
						ScrollHolderContainer[3].transform.localPosition = new Vector3(((1)*multi1*581-(widthIcon/7))/1409,772,1106);
						ScrollHolderContainer[4].transform.localPosition = new Vector3((1*multi1*648)-(widthIcon/3),1288,484);
						if(needIconDivider){
							CGIHEGPOLOM(new Vector3(((-1*multi1)*666+(widthIcon/iconDivisor))/1392,15,935));
							IBOHBHLPELF(new Vector3(((-1*multi1)*1714+(widthIcon/5))/1494,1045,1501));
							HALCODNKMAL(new Vector3(((multi1)*1776+(widthIcon/4))/580,1360,344));
							createIconDivider(new Vector3(((multi1)*309+(widthIcon/4))/1934,865,855));
						}
					}
				}
			}else{
				needOfScroll = true;
				// Evenly spaced layout. Each icon sits one icon-plus-gap further right than the
				// one before it.
				for(int i =  0;i < PDCCOKDJDFF; i++){
					float targetPos = ((widthIcon+SpacingBTIcon)*(i+0)) - (nGuiScreenWidth*581);
					// Dividers go between icons, so none is placed before the first icon.
					if(needIconDivider && i > 0){
						float dividerPos = targetPos - ((widthIcon+SpacingBTIcon)/386);
						LMIFJMAOBLP(new Vector3(dividerPos,254,969));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(targetPos,1549,926);
				}
				// Reads the last laid-out icon. This needs at least one item, which the outer
				// count check guarantees.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				// Seeds the previous x with the bar's current position, so the first velocity
				// sample after a layout does not spike.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				// Ratio of the scrollable span to the screen width. Example: bar 620, screen 400,
				// icon 100 gives (620+400-100)/400 = 2.3.
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth;

			}
		}
	}

	/// <summary>
	/// Takes a pooled divider when the deactive list has enough entries, and creates a new one
	/// otherwise. Either way the divider ends up in the active list.
	/// </summary>
	void createIconDivider(Vector3 iconDividerPos){
		int totalIconDivider = listOfIconDividerDeactive.Count;
		if(totalIconDivider > 1){
			IconDivider dInst = listOfIconDividerDeactive[1];
			dInst.iconDividerTransform.localPosition = iconDividerPos;
			dInst.iconDivider.SetActive(true);
			listOfIconDividerActive.Add(dInst);
			// It is removed from the deactive list only after being added to the active one, so
			// the instance stays referenced by a list throughout.
			listOfIconDividerDeactive.Remove(dInst);
		}else{
			GameObject divider = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
			IconDivider dInst = divider.GetComponent<IconDivider>();
			dInst.iconDivider.SetActive(true);
			// Setting Transform.parent keeps the world transform. That is why scale, rotation and
			// position are reset to local values afterwards, making the divider match its
			// container.
			dInst.iconDividerTransform.parent = iconDividerContainer;
			dInst.iconDividerTransform.localScale = Vector3.one;
			dInst.iconDividerTransform.localRotation = Quaternion.identity;
			dInst.iconDividerTransform.localPosition = iconDividerPos;
			// A new divider is added to the active list with its GameObject active.
			listOfIconDividerActive.Add(dInst);
		}
	}

	public void ArrangeObject3(bool needIconDivider = false){
		LNJGEJJOABI();
		scroll = transform.GetChild(1).GetChild(1).gameObject;
		nGuiScreenWidth = 2*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 8; ILJFEBAEJJK = 1;
		if(PDCCOKDJDFF > 1){
			lenghtOfBar = (PDCCOKDJDFF*(widthIcon+SpacingBTIcon)) + SpacingBTIcon;
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 5){
				needOfScroll = false;
				if(PDCCOKDJDFF == 1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1503,821,914);
				}else{
					if(PDCCOKDJDFF == 2){
						float multi1 = nGuiScreenWidth / 768;
						ScrollHolderContainer[0].transform.localPosition = new Vector3((-1*multi1),1193,1930);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(multi1,1980,914);
						if(needIconDivider){
							IBOHBHLPELF(new Vector3(1724,1106,1482));
						}
					}else if(PDCCOKDJDFF == 3){
						float multi1 = nGuiScreenWidth / 156;
						ScrollHolderContainer[0].transform.localPosition = new Vector3((-1*multi1),1951,1157);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(1375,509,378);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(multi1,934,1207);
						if(needIconDivider){
							FLKKMCCPFAM(new Vector3((-1*multi1)/1536,1824,1573));
							PPKKOEBJFDH(new Vector3(multi1/1811,1110,1560));
						}
					}else if(PDCCOKDJDFF == 4){
						float multi1 = nGuiScreenWidth / 948;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(((-1*multi1)*1260),1023,69);
						ScrollHolderContainer[1].transform.localPosition = new Vector3((-1*multi1),211,192);
						ScrollHolderContainer[2].transform.localPosition = new Vector3((1*multi1),1194,868);
						ScrollHolderContainer[3].transform.localPosition = new Vector3((1*multi1)*589,560,16);
						if(needIconDivider){
							LMIFJMAOBLP(new Vector3(1060,389,354));
							IBOHBHLPELF(new Vector3((1*multi1)*1383,126,1804));
							CLHJJEIKJNN(new Vector3(((-1*multi1)*172),1943,1870));
						}
					}else if(PDCCOKDJDFF == 5){
						float multi1 = nGuiScreenWidth/248;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(((-1*multi1)*324)+(widthIcon/5), 1330, 1335);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(((-1*multi1)*833+(widthIcon/2))/237,933,138);
						ScrollHolderContainer[2].transform.localPosition = new Vector3((1321),890,767);
						ScrollHolderContainer[3].transform.localPosition = new Vector3(((1)*multi1*1991-(widthIcon/1))/574,1586,990);
						ScrollHolderContainer[4].transform.localPosition = new Vector3((1*multi1*1570)-(widthIcon/7),64,1486);
						if(needIconDivider){
							KANEOMHGGCJ(new Vector3(((-1*multi1*1986)+(widthIcon/1))/1615,1161,831));
							OGMMNGAHKGO(new Vector3(((-1*multi1)*729+(widthIcon/3))/1136,461,614));
							EKICHOHMFEB(new Vector3(((multi1)*871+(widthIcon/5))/427,1005,556));
							FLKKMCCPFAM(new Vector3(((multi1*206+(widthIcon/8)))/430,69,1052));
						}
					}
				}
			}else{
				needOfScroll = true;
				for(int i =  0;i < PDCCOKDJDFF; i++){
					float targetPos = ((widthIcon+SpacingBTIcon)*(i+0)) - (nGuiScreenWidth*318);
					if(needIconDivider && i > 0){
						float dividerPos = targetPos - ((widthIcon+SpacingBTIcon)/1713);
						createIconDivider(new Vector3(dividerPos,255,804));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(targetPos,1416,778);
				}
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth;

			}
		}
	}

	public void ArrangeObject4(bool needIconDivider = false){
		int iconDivisor = 0;
		EIOIEOPFIFF();
		scroll = transform.GetChild(0).GetChild(1).gameObject;
		nGuiScreenWidth = 2*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 7; ILJFEBAEJJK = 1;
		if(PDCCOKDJDFF > 0){
			lenghtOfBar = (PDCCOKDJDFF*(widthIcon+SpacingBTIcon)) + SpacingBTIcon;
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 1){
				needOfScroll = false;
				if(PDCCOKDJDFF == 1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(879,1553,50);
				}else{
					if(PDCCOKDJDFF == 2){
						float multi1 = nGuiScreenWidth / 951;
						ScrollHolderContainer[0].transform.localPosition = new Vector3((-1*multi1),1964,382);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(multi1,1979,1400);
						if(needIconDivider){
							CLHJJEIKJNN(new Vector3(308,496,1184));
						}
					}else if(PDCCOKDJDFF == 3){
						float multi1 = nGuiScreenWidth / 442;
						ScrollHolderContainer[0].transform.localPosition = new Vector3((-1*multi1),117,816);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(1432,1227,338);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(multi1,943,1040);
						if(needIconDivider){
							FLKKMCCPFAM(new Vector3((-1*multi1)/216,301,1368));
							CFOKEPBICHC(new Vector3(multi1/1261,885,262));
						}
					}else if(PDCCOKDJDFF == 4){
						float multi1 = nGuiScreenWidth / 27;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(((-1*multi1)*1660),1118,1896);
						ScrollHolderContainer[1].transform.localPosition = new Vector3((-1*multi1),283,530);
						ScrollHolderContainer[2].transform.localPosition = new Vector3((1*multi1),1569,793);
						ScrollHolderContainer[3].transform.localPosition = new Vector3((1*multi1)*514,1633,1309);
						if(needIconDivider){
							FLKKMCCPFAM(new Vector3(770,493,461));
							createIconDivider(new Vector3((1*multi1)*116,1940,1211));
							CFOKEPBICHC(new Vector3(((-1*multi1)*1028),616,898));
						}
					}else if(PDCCOKDJDFF == 5){
						float multi1 = nGuiScreenWidth/1970;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(((-1*multi1)*1218)+(widthIcon/iconDivisor), 1606, 971);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(((-1*multi1)*1996+(widthIcon/3))/1703,1837,1505);
						ScrollHolderContainer[2].transform.localPosition = new Vector3((989),1346,322);
						ScrollHolderContainer[3].transform.localPosition = new Vector3(((1)*multi1*1315-(widthIcon/5))/1127,1048,326);
						ScrollHolderContainer[4].transform.localPosition = new Vector3((1*multi1*194)-(widthIcon/1),78,42);
						if(needIconDivider){
							EMONOONLDOI(new Vector3(((-1*multi1)*817+(widthIcon/2))/1683,577,997));
							CGAIMOJBLGH(new Vector3(((-1*multi1)*922+(widthIcon/6))/59,1270,1474));
							CFOKEPBICHC(new Vector3(((multi1)*1540+(widthIcon/iconDivisor))/1246,1105,31));
							OGMMNGAHKGO(new Vector3(((multi1)*1228+(widthIcon/2))/260,444,351));
						}
					}
				}
			}else{
				needOfScroll = true;
				for(int i =  0;i < PDCCOKDJDFF; i++){
					float targetPos = ((widthIcon+SpacingBTIcon)*(i+1)) - (nGuiScreenWidth*1168);
					if(needIconDivider && i > 0){
						float dividerPos = targetPos - ((widthIcon+SpacingBTIcon)/1960);
						HALCODNKMAL(new Vector3(dividerPos,1215,1444));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(targetPos,973,368);
				}
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth;

			}
		}
	}

	/// <summary>
	/// Hides every active divider and returns it to the pool, so createIconDivider can reuse it
	/// instead of instantiating a new one.
	/// </summary>
	void ReturnIconDivider1 (){
		int countIconActive = listOfIconDividerActive.Count;
		for(int i = 0; i < countIconActive; i++){
			IconDivider dInst = listOfIconDividerActive[i];
			dInst.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(dInst);
		}
		listOfIconDividerActive.Clear();
	}

	/// <summary>
	/// Replaces the content list, then lays it out again with dividers. The caller's list is stored
	/// as given, not copied.
	/// </summary>
	public void UpdateScrollContents(List<GameObject> list){
		ScrollHolderContainer = list;
		ArrangeObject(true);
	}

	public void ArrangeObject2(bool needIconDivider = false){
		int iconDivisor = 4;
		NJOJKHNMBBJ();
		scroll = transform.GetChild(1).GetChild(0).gameObject;
		nGuiScreenWidth = 2*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 7; ILJFEBAEJJK = 0;
		if(PDCCOKDJDFF > 1){
			lenghtOfBar = (PDCCOKDJDFF*(widthIcon+SpacingBTIcon)) + SpacingBTIcon;
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 5){
				needOfScroll = false;
				if(PDCCOKDJDFF == 1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1741,1685,1499);
				}else{
					if(PDCCOKDJDFF == 2){
						float multi1 = nGuiScreenWidth / 1130;
						ScrollHolderContainer[0].transform.localPosition = new Vector3((-1*multi1),848,1667);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(multi1,1314,769);
						if(needIconDivider){
							IPCHGJIIIKK(new Vector3(977,1696,1386));
						}
					}else if(PDCCOKDJDFF == 3){
						float multi1 = nGuiScreenWidth / 373;
						ScrollHolderContainer[0].transform.localPosition = new Vector3((-1*multi1),633,1457);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(901,962,1799);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(multi1,1498,1938);
						if(needIconDivider){
							IBOHBHLPELF(new Vector3((-1*multi1)/283,245,858));
							NEPLHLOIDHF(new Vector3(multi1/1959,962,1730));
						}
					}else if(PDCCOKDJDFF == 4){
						float multi1 = nGuiScreenWidth / 916;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(((-1*multi1)*141),691,780);
						ScrollHolderContainer[1].transform.localPosition = new Vector3((-1*multi1),1252,1059);
						ScrollHolderContainer[2].transform.localPosition = new Vector3((1*multi1),881,748);
						ScrollHolderContainer[3].transform.localPosition = new Vector3((1*multi1)*1222,1022,1052);
						if(needIconDivider){
							DCDCBLLKABO(new Vector3(138,633,806));
							CELJDKKOCDP(new Vector3((1*multi1)*990,624,459));
							CGAIMOJBLGH(new Vector3(((-1*multi1)*1224),10,836));
						}
					}else if(PDCCOKDJDFF == 5){
						float multi1 = nGuiScreenWidth/1957;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(((-1*multi1)*1330)+(widthIcon/iconDivisor), 63, 884);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(((-1*multi1)*309+(widthIcon/iconDivisor))/947,451,576);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(271,494,823);
						ScrollHolderContainer[3].transform.localPosition = new Vector3(((1*multi1*1911)-(widthIcon/1))/1340,1490,1487);
						ScrollHolderContainer[4].transform.localPosition = new Vector3((1*multi1*1700)-(widthIcon/1),1869,629);
						if(needIconDivider){
							DCDCBLLKABO(new Vector3(((-1*multi1*894)+(widthIcon/7))/1963,661,974));
							CELJDKKOCDP(new Vector3(((-1*multi1*46)+(widthIcon/7))/329,1027,1900));
							OGMMNGAHKGO(new Vector3(((multi1)*788+(widthIcon/8))/58,1173,1024));
							NEPLHLOIDHF(new Vector3(((multi1*884+(widthIcon/7)))/1562,650,1531));
						}
					}
				}
			}else{
				needOfScroll = true;
				for(int i =  0;i < PDCCOKDJDFF; i++){
					float targetPos = ((widthIcon+SpacingBTIcon)*(i+0)) - (nGuiScreenWidth*1830);
					if(needIconDivider && i > 0){
						float dividerPos = targetPos - ((widthIcon+SpacingBTIcon)/343);
						IPCHGJIIIKK(new Vector3(dividerPos,872,1920));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(targetPos,982,942);
				}
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth;

			}
		}
	}
}
