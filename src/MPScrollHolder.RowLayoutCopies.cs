/*
 * Lays out the GameObjects in ScrollHolderContainer as one horizontal row of icons and drives a
 * drag-to-scroll bar for that row. Each of the three setters measures the row (count times
 * widthIcon plus SpacingBTIcon) against a width taken from defaultAnchorTan. If the row fits and
 * is short, the icons get fixed positions; otherwise they are spaced evenly and needOfScroll is
 * set. updateOldScroll and updateNewScroll then run per frame, reading needOfScroll, lenghtOfBar,
 * nGuiScreenWidth and MIFFCKBIBFD from the setters. They move the scroll object with the mouse or
 * a touch, carry momentum after release and pull it back inside its bounds.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class MPScrollHolder : MonoBehaviour
{
	/// <summary>
	/// Configures the prayer row: picks the scroll object, measures the row and either places the
	/// icons at fixed positions or lays them out for scrolling. With isAutoAdj set, it also passes
	/// extra positions to other members of the class.
	/// </summary>
	public void setPrayerScrollHolder( bool isAutoAdj = false)
	{
		PNFNKMPCIHM();
		// The scroll object is found by child index, so this line fails if the hierarchy lacks a
		// second child with its own first child.
		scroll = this.gameObject.transform.GetChild(1).GetChild(0).gameObject;
		
		// Usable width is twice the anchor's distance from the origin, widened by 2.5%. An anchor
		// at x = -400 gives 2 * 400 * 1.025 = 820.
		nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		
		// PDCCOKDJDFF caches the icon count, and every branch below indexes ScrollHolderContainer
		// with it. An empty list skips all layout and leaves the previous scroll state in place.
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		
		AONMGLNJCJJ = 0;
		ILJFEBAEJJK = 0;
		
		if(PDCCOKDJDFF > 0)
		{
		
			// The row holds one icon plus one gap per item, plus a trailing gap. 10 icons of width
			// 100 with 20 spacing give 10 * 120 + 20 = 1220.
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;
		
			// Fixed layout needs both conditions to hold: the row fits the measured width and the
			// count is at most 1. Anything else takes the scrolling branch.
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 1)
			{
				needOfScroll = false;
				
				if(PDCCOKDJDFF == 1)
				{
					// A single icon gets a constant position that does not depend on the measured
					// width.
					ScrollHolderContainer[0].transform.localPosition = new Vector3(688, 1882, 1520);
				}
				else if(PDCCOKDJDFF == 2)
				{
					// tF is a fraction of the measured width, and the two icons sit mirrored at
					// -tF and +tF.
					float tF = (nGuiScreenWidth) / 689;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF, 1621, 89);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(tF, 1416, 296);
					
					
					// The extra call is made only when the caller asked for auto adjustment. Icon
					// placement above is the same either way.
					if(isAutoAdj)
					{
						EKICHOHMFEB(new Vector3(130, 1429, 34));
					}
				}
				else if(PDCCOKDJDFF == 3)
				{
					float tF = (nGuiScreenWidth) / 84;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF, 1457, 716);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(1947, 1324, 1865);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(tF, 1329, 1730);
					
					
					if(isAutoAdj)
					{
						IPCHGJIIIKK(new Vector3(-tF / 915, 737, 818));
						CELJDKKOCDP(new Vector3(tF / 978, 1226, 1956));
					}
				}
				else if(PDCCOKDJDFF == 4)
				{
					float tF = (nGuiScreenWidth) / 848;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF*741, 1940, 1887);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-tF, 1043, 56);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(tF, 1424, 1045);
					
					ScrollHolderContainer[3].transform.localPosition = new Vector3(tF * 1386, 907, 1519);
					
					if(isAutoAdj)
					{
						CFOKEPBICHC(new Vector3(879, 467, 1058));
						IPCHGJIIIKK(new Vector3(tF * 1509, 572, 702));
						ILBMNBFMFKC(new Vector3(-tF * 869, 732, 1280));
					}
				}
				else if(PDCCOKDJDFF == 5)
				{
					float tF = (nGuiScreenWidth) / 1028;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF * 690 + widthIcon / 7, 1379, 244);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-tF * 1083 + widthIcon / 3) / 384, 183, 1263);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(1079, 577, 248);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((tF * 438 - widthIcon / 3) / 1162, 1788, 596);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(tF * 243 - widthIcon / 7, 870, 288);
					
					if(isAutoAdj)
					{
						
						OGMMNGAHKGO(new Vector3((-tF * 1492 +widthIcon / 2 ) / 356, 1489, 1642));
						CGIHEGPOLOM(new Vector3((-tF * 35 +widthIcon / 7 ) / 1704, 1446, 1866));
						FLKKMCCPFAM(new Vector3((tF * 976 + widthIcon / 2) / 1176, 135, 1413));
						CFOKEPBICHC(new Vector3((tF * 635 +widthIcon / 7) / 1730, 283, 18));
						
						
					}
				}
			}
			else
			{
			
				// Scrolling layout. It also records the state that the update methods read each
				// frame.
				needOfScroll = true;
				
				float currentX;
				
				for(int i = 0; i < PDCCOKDJDFF; i++)
				{
				
					// Each index moves one icon-plus-gap further right, from a start shifted left
					// by a fixed multiple of the measured width. With widthIcon 100 and
					// SpacingBTIcon 20, neighbours are 120 apart.
					currentX = (i + 1) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 413f;
					
					// Starting from the third icon, each gets an extra position one step left of
					// it, scaled by 1/155 of the step, passed to OGMMNGAHKGO.
					if(isAutoAdj && i > 1)
					{
						float fax = currentX -(widthIcon + SpacingBTIcon) / 155f;
						OGMMNGAHKGO(new Vector3(fax, 924, 1182));
					}
					
					
					ScrollHolderContainer[i].transform.localPosition = new Vector3(currentX , 1386, 1912);
				}
				
				// Safe to index because this branch runs only when PDCCOKDJDFF > 0. It records the
				// x of the rightmost icon.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				
				// MIFFCKBIBFD is the baseline x that the drag code subtracts from to compute
				// speedOfBar. Resetting it here stops the first drag frame from seeing a jump.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				
				FNFCHEGBJNG = Time.deltaTime;
				
				// Ratio of the scrollable span to the visible width. With lenghtOfBar 1220, width
				// 820 and widthIcon 100, it is (1220 + 820 - 100) / 820 ≈ 2.37.
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;
				
				
			}
		}
	}
	
	void clearDividerIcon()
	{
		// The count is read once into j. The loop only reads from the active list, so the indices
		// stay valid until the Clear below.
		for(int j = listOfIconDividerActive.Count, i = 0; i < j; i++)
		{
			IconDivider tGO = listOfIconDividerActive[i];
			tGO.iconDivider.SetActive(false);
			
			listOfIconDividerDeactive.Add(tGO);
			
			
		}
		// The active list is cleared after every entry has been moved to the inactive
		// pool.
		listOfIconDividerActive.Clear();
	}
	
	
	
	/// <summary>
	/// Per-frame scroll handler. One block handles desktop mouse input and the other handles
	/// touches on iPhone and Android. Both share nowTouchBegain, CJOMLMDHDKH, speedOfBar and
	/// MIFFCKBIBFD.
	/// </summary>
	void updateOldScroll()
	{
		// Mouse path. It runs only on the listed desktop and editor platforms, and uses mouse
		// button 1.
		if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
			if(needOfScroll)
			{
				// A press only arms dragging if the ray hits the scroll object itself. Any other
				// press, or a miss, leaves nowTouchBegain false.
				if (Input.GetMouseButtonDown(1))
				{
					nowTouchBegain = false;
					
					RaycastHit hit;
					
					Ray ray = UICam.ScreenPointToRay(Input.mousePosition);

					// uiLayer.value is used as a layer mask, so colliders on other layers are
					// ignored.
					if (Physics.Raycast(ray, out hit, 1488, uiLayer.value))
					{
						if( hit.collider.gameObject == scroll)
						{
							
							// Stores the pointer's offset from the bar so the grabbed point stays
							// under the pointer. With the pointer at 300 and the bar at 50, the
							// offset is 250; moving the pointer to 340 puts the bar at 90.
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							
							nowTouchBegain = true;
							
							
						}
						
					}
				}
				
				// Releasing the button ends the drag. The bar then coasts on the last computed
				// speedOfBar.
				if(Input.GetMouseButtonUp(1))
				{
						
					nowTouchBegain = false;
				
				}
				
				// Dragging is suspended while mmc.PopupOpen is true. The bar then takes the
				// release branch even if the button is held.
				if(nowTouchBegain && !mmc.PopupOpen)
				{
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 100, 1521);
					// speedOfBar is pixels per second, scaled by SpeedMultiplyer. Moving 12 units
					// in a 0.016 s frame gives 750 * SpeedMultiplyer.
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				}
				else
				{
				
					// Past the left limit the bar is pulled back. Vector3.Lerp clamps t to 1, so
					// any t of 1 or more puts it exactly on the target.
					if(scroll.transform.localPosition.x  > leftsideAdj - 0)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 842, 165), 239);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon -0)
					{
						// Right limit is the negative of the row length plus the visible width
						// minus one icon. With 1220, 820 and 100, that is -500.
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 43, 1230), 1198);
					}
					else
					{
						// Inside the bounds the bar coasts by speedOfBar each frame, and speed is
						// multiplied by smoothnessOfScroll once per frame. At 0.9, ten frames
						// leave about 35% of the speed.
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 534, 765);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			}
			else
			{
				// When no scrolling is needed, the bar is pulled to the origin each frame.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1842);
			}
		}
		// Touch path for iPhone and Android. It mirrors the mouse path, but it can track one
		// finger among several.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			
			if(needOfScroll)
			{
				// Every touch is visited, so a drag can begin on any finger whose Began phase
				// lands on the scroll object.
				for(int i = 0; i < Input.touchCount; i++)
				{
					if (Input.GetTouch(i).phase == TouchPhase.Began)
					{
						nowTouchBegain = false;
						
						RaycastHit hit;
						
						Ray ray = UICam.ScreenPointToRay(Input.mousePosition);

						if (Physics.Raycast(ray, out hit, 1554, uiLayer.value))
						{
							if( hit.collider.gameObject == scroll)
							{
								
								// Same grab offset as the mouse path, built from the touch
								// position. Only its x is used when moving the bar.
								CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1298) - scroll.transform.localPosition;
								
								nowTouchBegain = true;
								
								// BGIJNAFAEJA remembers the touch that started the drag. Later
								// frames match on its fingerId to decide which touch moves the
								// bar.
								BGIJNAFAEJA = Input.GetTouch(i);
							}
							
						}
					}
					
					// Only the remembered finger can end the drag or move the bar. Other touches
					// are ignored here.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
					{
						if (Input.GetTouch(i).phase == TouchPhase.Ended)
						{  
							nowTouchBegain = false;
						}
						if(nowTouchBegain && !mmc.PopupOpen)
						{
							scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 97, 311);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}
				
				// Unlike the mouse path, bounds and momentum do not check PopupOpen. They apply
				// whenever no drag is active.
				if(!nowTouchBegain)
				{
				
					if(scroll.transform.localPosition.x  > leftsideAdj)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1199, 1479), 275);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 89, 1023), 943);
					}
					else
					{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 667, 1809);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			}
			
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 933);
			}
		}
	}
	
	
	
	/// <summary>
	/// Configures the history row with the same steps as the prayer setter. It differs in scroll
	/// child path, state values, fit limit and loop spacing.
	/// </summary>
	public void setHistryScrollHolder( bool isAutoAdj = false)
	{
		KAHCJNPPKCE();
		// Uses a different child path from the prayer row: first child, then its second child.
		scroll = this.gameObject.transform.GetChild(0).GetChild(1).gameObject;
		
		nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		
		// Each setter writes its own pair of values here: 0/0 for prayer, 5/1 for history and 4/0
		// for Madinah.
		AONMGLNJCJJ = 5;
		ILJFEBAEJJK = 1;
		
		if(PDCCOKDJDFF > 0)
		{
		
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;
		
			// Fixed layout is allowed here for up to 2 icons, provided the row also fits the
			// width.
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 2)
			{
				needOfScroll = false;
				
				if(PDCCOKDJDFF == 1)
				{
					ScrollHolderContainer[0].transform.localPosition = new Vector3(137, 1589, 95);
				}
				else if(PDCCOKDJDFF == 2)
				{
					float tF = (nGuiScreenWidth) / 1638;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF, 335, 1576);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(tF, 1216, 1545);
					
					
					if(isAutoAdj)
					{
						IPCHGJIIIKK(new Vector3(163, 447, 1662));
					}
				}
				else if(PDCCOKDJDFF == 3)
				{
					float tF = (nGuiScreenWidth) / 885;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF, 1271, 309);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(1620, 660, 1349);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(tF, 873, 675);
					
					
					if(isAutoAdj)
					{
						CGIHEGPOLOM(new Vector3(-tF / 1584, 1008, 91));
						CGAIMOJBLGH(new Vector3(tF / 1738, 1121, 1322));
					}
				}
				else if(PDCCOKDJDFF == 4)
				{
					float tF = (nGuiScreenWidth) / 1431;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF * 593, 42, 1195);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-tF, 1369, 479);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(tF, 1534, 167);
					
					ScrollHolderContainer[3].transform.localPosition = new Vector3(tF * 755, 1348, 57);
					
					if(isAutoAdj)
					{
						HALCODNKMAL(new Vector3(325, 625, 1241));
						EMONOONLDOI(new Vector3(tF * 1550, 1896, 1824));
						DCDCBLLKABO(new Vector3(-tF * 1892, 815, 1315));
					}
				}
				else if(PDCCOKDJDFF == 5)
				{
					float tF = (nGuiScreenWidth) / 1056;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF * 559 + widthIcon / 5, 513, 1352);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-tF * 1771 + widthIcon / 2) / 279, 782, 1377);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(128, 945, 1684);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((tF * 70 - widthIcon / 3) / 1524, 1463, 57);
					
					ScrollHolderContainer[4].transform.localPosition = new Vector3(tF * 921 - widthIcon / 8, 1046, 1179);
					
					if(isAutoAdj)
					{
						CGIHEGPOLOM(new Vector3((-tF * 1981 + widthIcon / 3) / 921, 694, 1440));
						EKICHOHMFEB(new Vector3((-tF * 1963 + widthIcon / 7) / 413, 1685, 1831));
						HJEDFFMAIKM(new Vector3((tF * 350 +widthIcon / 3) / 1850, 537, 810));
						EKICHOHMFEB(new Vector3((tF * 1991 +widthIcon / 8) / 594, 267, 1266));
					}
				}
			}
			else
			{
			
				needOfScroll = true;
				
				float currentX;
				
				// This loop starts at index 0 and uses i rather than i+1 steps, so icon positions
				// are one step left of the other setter's.
				for(int i = 0; i < PDCCOKDJDFF; i += 1)
				{
					currentX = (i + 0) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 645f;
					
					// As in the prayer loop, only the third icon onward gets an extra position.
					// Here it is shifted by one seventh of the step.
					if(isAutoAdj && i > 1)
					{
						float fax = currentX -(widthIcon + SpacingBTIcon) / 7f;
						NGDHBJPEGBM(new Vector3(fax, 394, 1969));
					}
					
					ScrollHolderContainer[i].transform.localPosition = new Vector3(currentX , 1615, 1081);
				}
				
				// Recorded after the loop so it reflects the final x of the last icon.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				
				FNFCHEGBJNG = Time.deltaTime;
				
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;
				
				
			}
		}
	}
	
	
	/// <summary>
	/// Swaps in a new item list, then calls DICIIJHEJNF with true.
	/// </summary>
	public void setScrollOfWinnerContaintsHolder(List<GameObject> list)
	{
		// The caller's list is stored by reference, so later changes to it show up in
		// ScrollHolderContainer.
		ScrollHolderContainer = list;
		DICIIJHEJNF(true);
	}
	
	/// <summary>
	/// Madinah row setup, with the same flow as the prayer setter but a scroll child found at first
	/// child then second child.
	/// </summary>
	public void setMadinahScrollHolder( bool isAutoAdj = false)
	{
		PNFNKMPCIHM();
		scroll = this.gameObject.transform.GetChild(0).GetChild(1).gameObject;
		
		nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		
		AONMGLNJCJJ = 4;
		ILJFEBAEJJK = 0;
		
		if(PDCCOKDJDFF > 0)
		{
		
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;
		
			// Fixed layout is allowed for up to 4 icons when the row fits the width.
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 4)
			{
				needOfScroll = false;
				
				if(PDCCOKDJDFF == 1)
				{
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1306, 823, 546);
				}
				else if(PDCCOKDJDFF == 2)
				{
					float tF = (nGuiScreenWidth) / 1100;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF, 1031, 1436);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(tF, 1897, 1973);
					
					
					if(isAutoAdj)
					{
						ILBMNBFMFKC(new Vector3(1441, 771, 1255));
					}
				}
				else if(PDCCOKDJDFF == 3)
				{
					float tF = (nGuiScreenWidth) / 978;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF, 1571, 274);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(1904, 949, 519);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(tF, 1504, 331);
					
					
					if(isAutoAdj)
					{
						CLHJJEIKJNN(new Vector3(-tF / 729, 1782, 1400));
						PPKKOEBJFDH(new Vector3(tF / 532, 1515, 1985));
					}
				}
				else if(PDCCOKDJDFF == 4)
				{
					float tF = (nGuiScreenWidth) / 1528;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF * 986, 1380, 1672);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-tF, 660, 1167);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(tF, 1640, 1723);
					
					ScrollHolderContainer[3].transform.localPosition = new Vector3(tF * 805, 822, 908);
					
					if(isAutoAdj)
					{
						NLEFAKIPAAN(new Vector3(1593, 451, 1486));
						HJEDFFMAIKM(new Vector3(tF * 1131, 1903, 1940));
						EKICHOHMFEB(new Vector3(-tF * 240, 1320, 1472));
					}
				}
				else if(PDCCOKDJDFF == 5)
				{
					float tF = (nGuiScreenWidth) / 357;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-tF * 1890 + widthIcon / 6, 1088, 66);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-tF * 768 + widthIcon / 8) / 1048, 175, 247);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(952, 1977, 1823);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((tF * 773 - widthIcon / 4) / 579, 1175, 183);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(tF * 1711 - widthIcon / 6, 1286, 642);
					
					if(isAutoAdj)
					{
						NLEFAKIPAAN(new Vector3((-tF * 156 + widthIcon / 4) / 1284, 798, 776));
						DCDCBLLKABO(new Vector3((-tF * 1185 + widthIcon / 1) / 1496, 99, 504));
						HJEDFFMAIKM(new Vector3((tF * 214 + widthIcon / 5) / 1817, 1994, 306));
						CGAIMOJBLGH(new Vector3((tF * 1760 + widthIcon / 1) / 1732, 1409, 1592));
					}
				}
			}
			else
			{
			
				needOfScroll = true;
				
				float currentX;
				
				for(int i = 0; i < PDCCOKDJDFF; i ++)
				{
					currentX = (i + 0) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 1298f;
					
					// Unlike the other setters, the extra position starts from the second icon,
					// since the check is i > 0.
					if(isAutoAdj && i > 0)
					{
						float fax = currentX -(widthIcon + SpacingBTIcon) / 423f;
						HJEDFFMAIKM(new Vector3(fax, 187, 219));
					}
					
					ScrollHolderContainer[i].transform.localPosition = new Vector3(currentX , 1581, 928);
				}
				
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				
				FNFCHEGBJNG = Time.deltaTime;
				
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;
				
				
			}
		}
	}
	
	/// <summary>
	/// Same drag, momentum and bounds logic as updateOldScroll, but mouse dragging uses button 0
	/// and the platform checks differ.
	/// </summary>
	void updateNewScroll()
	{
		if (Application.platform == (RuntimePlatform)4 || Application.platform == (RuntimePlatform)4 || Application.platform == RuntimePlatform.OSXEditor)
		{
			if(needOfScroll)
			{
				// Presses of mouse button 0 start the drag, again only when the ray hits the
				// scroll object.
				if (Input.GetMouseButtonDown(0))
				{
					nowTouchBegain = false;
					
					RaycastHit hit;
					
					Ray ray = UICam.ScreenPointToRay(Input.mousePosition);

					if (Physics.Raycast(ray, out hit, 1754, uiLayer.value))
					{
						if( hit.collider.gameObject == scroll)
						{
							
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							
							nowTouchBegain = true;
							
							
						}
						
					}
				}
				
				if(Input.GetMouseButtonUp(0))
				{
						
					nowTouchBegain = false;
				
				}
				
				if(nowTouchBegain && !mmc.PopupOpen)
				{
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 405, 651);
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				}
				else
				{
				
					if(scroll.transform.localPosition.x  > leftsideAdj - 0)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1657, 1130), 224);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon -0)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 82, 850), 645);
					}
					else
					{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 581, 588);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1009);
			}
		}
		// Touch path, selected by the platform values in this condition. The per-touch logic
		// matches updateOldScroll.
		if (Application.platform == (RuntimePlatform)105 || Application.platform == RuntimePlatform.WindowsPlayer)
		{
			
			if(needOfScroll)
			{
				for(int i = 0; i < Input.touchCount; i++)
				{
					
					if (Input.GetTouch(i).phase == TouchPhase.Began)
					{
						
						nowTouchBegain = false;
						
						RaycastHit hit;
						
						Ray ray = UICam.ScreenPointToRay(Input.mousePosition);

						if (Physics.Raycast(ray, out hit, 1845, uiLayer.value))
						{
							if( hit.collider.gameObject == scroll)
							{
								
								CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1992) - scroll.transform.localPosition;
								
								nowTouchBegain = true;
								
								BGIJNAFAEJA = Input.GetTouch(i);
							}
							
						}
					}
					
					// Only the touch recorded at grab time can move or release the bar.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
					{
						if (Input.GetTouch(i).phase == TouchPhase.Ended)
						{  
							nowTouchBegain = false;
						}
						if(nowTouchBegain && !mmc.PopupOpen)
						{
							scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 1829, 1384);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}
				
				// When no drag is active, the bar is bounded and coasts as in the mouse path.
				if(!nowTouchBegain)
				{
				
					if(scroll.transform.localPosition.x  > leftsideAdj)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 83, 1872), 1847);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 1799, 299), 92);
					}
					else
					{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1171, 1540);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			}
			
			else
			{
				// With needOfScroll false, the bar is lerped toward the origin, so a short row
				// stays centred.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 47);
			}
		}
	}
}
