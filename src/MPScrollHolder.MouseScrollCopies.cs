/*
 * Lays out a horizontal bar of icons, keeps a pool of divider objects, and moves the bar each
 * frame from mouse or touch drags. ArrangeIcons gives each icon a local position and decides
 * whether the bar needs scrolling; it also sets scroll, lenghtOfBar, nGuiScreenWidth and
 * needOfScroll, which the scroll handlers read, so it must run before them. The handlers turn a
 * drag into the bar's x position and a velocity in speedOfBar. Once the drag ends, the bar coasts
 * with decaying speed and is pulled back when it passes either bound. Dividers move between
 * listOfIconDividerActive and listOfIconDividerDeactive instead of being destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
public partial class MPScrollHolder : MonoBehaviour {
	/// <summary>
	/// Takes a divider from the pool only while more than one is pooled, so one always stays in the
	/// pool; otherwise a new one is instantiated. Either way the divider is shown and counted
	/// as active.
	/// </summary>
	private void PlaceDividerKeepingOne(Vector3 pos)
	{

		int count = listOfIconDividerDeactive.Count;		
		// With exactly one pooled divider this takes the instantiate path, so a pool of one is
		// never used up here, while PlaceDivider would reuse that same divider.
		if( count > 1)
		{
			//get divider of listOfIconDividerDeactive
			IconDivider d = listOfIconDividerDeactive[0];
			//Set divider position
			d.iconDividerTransform.localPosition = pos;
			//Activate divider
			d.iconDivider.SetActive(true);
			//Add divider into the listOfIconDividerActive
			listOfIconDividerActive.Add(d);
			//Remove divider from listOfIconDividerDeactive
			listOfIconDividerDeactive.Remove(d);
		}
		else
		{
			//Instantiate divider from DividePrefab
			GameObject go = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
			// A new instance is shown and is parented under iconDividerContainer, with unit
			// scale and zero rotation so its local position matches pooled ones.
			IconDivider d;
			d = go.GetComponent<IconDivider>();
			d.iconDivider.SetActive(true);
			//Set divider parent
			d.iconDividerTransform.parent = iconDividerContainer;
			//Fixed scale 1
			d.iconDividerTransform.localScale = Vector3.one;
			//Fixed local rotatin zero
			d.iconDividerTransform.localRotation = Quaternion.identity;
			//Set local position divider
			d.iconDividerTransform.localPosition = pos;
			//Add in listOfIcodeDividerActive
			listOfIconDividerActive.Add(d);
		}
	}
	/// <summary>
	/// Stores the list that ArrangeIcons later reads for the icon count and positions, then calls
	/// ICNAJIPPEEP with false; SetContainerWithDividers is the same with true.
	/// </summary>
	public void SetContainer( List<GameObject> thisContainer )
	{
		ScrollHolderContainer = thisContainer;
		ICNAJIPPEEP(false);
	}
	/// <summary>
	/// Hides every active divider and returns it to the pool for the Place methods to reuse;
	/// nothing is destroyed.
	/// </summary>
	private void DeactivateAllDividers()
	{
		for (int i = 0; i < listOfIconDividerActive.Count; i++)
		{
			IconDivider d = listOfIconDividerActive[i];

			d.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(d);
		}
		// Cleared only after the loop, since removing items while indexing through the list would
		// skip entries.
		listOfIconDividerActive.Clear();
	}
	/// <summary>
	/// Sets the right-hand bound for the bar's x position: with SpacingBTIcon 20 the bar may go no
	/// further right than -20 before it is pulled back.
	/// </summary>
	private void ResetLeftside(){
		leftsideAdj = -SpacingBTIcon;
	}
	/// <summary>
	/// Reuses the first pooled divider whenever the pool has any, and instantiates only when it is
	/// empty; either way the divider ends up active at pos.
	/// </summary>
	private void PlaceDivider(Vector3 pos)
	{
		
		int count = listOfIconDividerDeactive.Count;		
		if( count > 0)
		{
			//get divider of listOfIconDividerDeactive
			IconDivider d = listOfIconDividerDeactive[0];
			//Set divider position
			d.iconDividerTransform.localPosition = pos;
			//Activate divider
			d.iconDivider.SetActive(true);
			//Add divider into the listOfIconDividerActive
			listOfIconDividerActive.Add(d);
			//Remove divider from listOfIconDviderDeactive
			listOfIconDividerDeactive.Remove(d);
		}
		else
		{
			//Instantiate divider from DividePrefab
			GameObject go = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
			IconDivider d;
			// The new instance is shown, put under iconDividerContainer with unit scale and zero
			// rotation so that pos means the same as for reused dividers, and is never added to
			// the deactive list.
			d = go.GetComponent<IconDivider>();
			d.iconDivider.SetActive(true);
			//Set divider parent
			d.iconDividerTransform.parent = iconDividerContainer;
			//Fixed scale 1
			d.iconDividerTransform.localScale = Vector3.one;
			//Fixed local rotatin zero
			d.iconDividerTransform.localRotation = Quaternion.identity;
			//Set local position divider
			d.iconDividerTransform.localPosition = pos;
			//Add in listOfIcodeDividerActive
			listOfIconDividerActive.Add(d);
		}
	}

	/// <summary>
	/// Drags the bar with the right mouse button on the first platform set and with touches on the
	/// second, then applies coasting and bounds when nothing holds it.
	/// </summary>
	void HandleScrollRightMouse()
	{
		// The first branch reads the mouse; the branch below reads touches. Both share
		// nowTouchBegain, CJOMLMDHDKH and MIFFCKBIBFD.
		if(Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
		{
			if(needOfScroll)
			{
				{
					// Each press first clears the drag flag, so a press that misses the bar stops
					// any earlier drag.
					if(Input.GetMouseButtonDown(1))
					{
						nowTouchBegain = false;
						RaycastHit hit;
						// The drag starts only when the ray from the camera hits the collider of
						// the scroll object itself, not one of its children, within the given
						// distance on uiLayer.
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1618f, uiLayer.value) && hit.collider.gameObject == scroll)
						{
							// Keeps the gap between the pointer and the bar, so the bar does not
							// jump to the pointer: mouse x 500 with bar x -100 gives an offset x
							// of 600.
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain = true;
						}
					}
					if(Input.GetMouseButtonUp(1))
					{
						nowTouchBegain = false;
					}
					// While a popup is open the bar is not moved by the pointer and coasts or
					// springs back instead, even if the button is still held.
					if(nowTouchBegain && !mmc.PopupOpen)
					{
						// Only x follows the pointer (pointer x minus the stored offset); y and z
						// are always set to fixed values.
						scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1682, 1371);						
						// Velocity comes from the x change since the last frame: moving 12 units
						// in a 0.016 s frame gives 750 times SpeedMultiplyer. MIFFCKBIBFD then
						// keeps this frame's x for the next frame.
						speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
						MIFFCKBIBFD = scroll.transform.localPosition.x;
					}
					else
					{
						// The bar may rest between leftsideAdj on the right and (-lenghtOfBar +
						// nGuiScreenWidth) - widthIcon on the left: with length 1220, width 820,
						// icon 100 and spacing 20, x must stay in [-500, -20].
						if(scroll.transform.localPosition.x > leftsideAdj)
						{
							// Vector3.Lerp clamps its t to [0, 1], so a t above 1 puts the bar on
							// the target in a single frame.
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1614, 1714), 1106f);
						}
						else if(scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth) - widthIcon)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth) - widthIcon, 798, 956), 1739f);	
						}
						else
						{
							// Coasting: x moves by speed times frame time, then the speed is
							// multiplied by smoothnessOfScroll. At 0.9 a speed of 1000 becomes
							// 900, then 810, and it only dies out if that factor is below 1.
							scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 1784, 1831);
							speedOfBar *= smoothnessOfScroll;
						}
					}
				}

			}
			else
			{
				// When the icons fit and no scrolling is needed, the bar is pulled back to the
				// container origin.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 970f);
			}
				
		}

		if((int)Application.platform == 100 || Application.platform == RuntimePlatform.WindowsPlayer)
		{
			if(needOfScroll)
			{

					// Every touch is checked each frame, but only the finger recorded in
					// BGIJNAFAEJA moves the bar.
					for (int s = 0; s < Input.touchCount; s++)
					{
						// A new touch clears the drag, and it becomes the tracked finger only if
						// its ray hits the scroll object.
						if(Input.GetTouch(s).phase == TouchPhase.Began)
						{
							nowTouchBegain = false;
							RaycastHit hit;
							if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1568f, uiLayer.value) && hit.collider.gameObject == scroll)
							{
								CJOMLMDHDKH = new Vector3(Input.GetTouch(s).position.x, Input.GetTouch(s).position.y, 1177) - scroll.transform.localPosition;
								nowTouchBegain = true;
								BGIJNAFAEJA = Input.GetTouch(s);
							}
						}
						// Until a touch has been stored, BGIJNAFAEJA is a default Touch, so its
						// fingerId is 0.
						if(BGIJNAFAEJA.fingerId == Input.GetTouch(s).fingerId)
						{
							// Lifting the tracked finger ends the drag, and the coasting below
							// uses the last speedOfBar.
							if(Input.GetTouch(s).phase == TouchPhase.Ended){
								nowTouchBegain = false;
							}
							if(nowTouchBegain && !mmc.PopupOpen)
							{
								
								scroll.transform.localPosition = new Vector3(Input.GetTouch(s).position.x - CJOMLMDHDKH.x, 1980, 1160);
								speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
								MIFFCKBIBFD = scroll.transform.localPosition.x;
							}
						}
					}
					// Checked after all touches are handled, so coasting and bounds apply only in
					// frames where no tracked finger is dragging.
					if(!nowTouchBegain )
					{
					if(scroll.transform.localPosition.x > leftsideAdj)
					{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1223, 1099), 714f);
					}
					else if(scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth) - widthIcon)
					{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth) - widthIcon, 1440, 1261), 1135f);	
					}
					else
					{
							scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 646, 1130);
						speedOfBar *= smoothnessOfScroll;
					}
				}

			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 52f);
			}
		}

	}

	/// <summary>
	/// Same assignment as ResetLeftside and ApplyLeftsideAdj: it restores the right-hand clamp to
	/// -SpacingBTIcon.
	/// </summary>
	void ResetLeftsideAdj()
	{
		leftsideAdj = -SpacingBTIcon;
	}

	/// <summary>
	/// Same drag, coast and bound logic as HandleScrollRightMouse, but with the left mouse button
	/// and other platform checks.
	/// </summary>
	void HandleScrollLeftMouse()
	{
		if(Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
		{
			if(needOfScroll)
			{
				{
					if(Input.GetMouseButtonDown(0))
					{
						nowTouchBegain = false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 249f, uiLayer.value) && hit.collider.gameObject == scroll)
						{
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain = true;
						}
					}
					if(Input.GetMouseButtonUp(0))
					{
						nowTouchBegain = false;
					}
					// The state is as in the right-button handler: offset in CJOMLMDHDKH, previous
					// x in MIFFCKBIBFD.
					if(nowTouchBegain && !mmc.PopupOpen)
					{
						scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1349, 293);						
						speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
						MIFFCKBIBFD = scroll.transform.localPosition.x;
					}
					else
					{
						if(scroll.transform.localPosition.x > leftsideAdj)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 230, 94), 637f);
						}
						else if(scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth) - widthIcon)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth) - widthIcon, 1048, 749), 411f);	
						}
						else
						{
							scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 440, 1525);
							speedOfBar *= smoothnessOfScroll;
						}
					}
				}

			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1061f);
			}

		}

		if((int)Application.platform == -87 || Application.platform == RuntimePlatform.OSXDashboardPlayer)
		{
			if(needOfScroll)
			{
				
				for (int s = 0; s < Input.touchCount; s++)
				{
					if(Input.GetTouch(s).phase == TouchPhase.Began)
					{
						nowTouchBegain = false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 644f, uiLayer.value) && hit.collider.gameObject == scroll)
						{
							CJOMLMDHDKH = new Vector3(Input.GetTouch(s).position.x, Input.GetTouch(s).position.y, 1977) - scroll.transform.localPosition;
							nowTouchBegain = true;
							BGIJNAFAEJA = Input.GetTouch(s);
						}
					}
					// Only the recorded finger can end the drag or move the bar; other fingers are
					// ignored.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(s).fingerId)
					{
						if(Input.GetTouch(s).phase == TouchPhase.Ended){
							nowTouchBegain = false;
						}
						if(nowTouchBegain && !mmc.PopupOpen)
						{
							
							scroll.transform.localPosition = new Vector3(Input.GetTouch(s).position.x - CJOMLMDHDKH.x, 1307, 933);
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}
				// Runs only when no finger is dragging, so a held bar is never pulled back by the
				// bounds.
				if(!nowTouchBegain )
				{
					if(scroll.transform.localPosition.x > leftsideAdj)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 433, 1627), 340f);
					}
					else if(scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth) - widthIcon)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth) - widthIcon, 945, 40), 775f);	
					}
					else
					{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 1586, 994);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1319f);
			}
		}
	}

	/// <summary>
	/// Like SetContainer, but after storing the list it calls NIMLGGNPEFJ with false.
	/// </summary>
	public void SetContainerAlt(List<GameObject> thisContainer)
	{
		ScrollHolderContainer = thisContainer;
		NIMLGGNPEFJ(false);
	}
	/// <summary>
	/// Positions every GameObject in ScrollHolderContainer by local position. includeM adds
	/// dividers at fixed or computed positions.
	/// </summary>
	public void ArrangeIcons(bool includeM=false)
	{
		// Used only in the five-icon divider placement below.
		int divisor = 4;
		ANKEFDLFCJE();

		// Expects this object's second child to have a second child; that grandchild is the bar
		// moved by the scroll handlers.
		scroll = gameObject.transform.GetChild(1).GetChild(1).gameObject;
		
		// Visible width is twice the anchor's distance from the centre plus 2.5%: anchor x -400
		// gives 800 * 1.025 = 820.
		nGuiScreenWidth = (2f * Mathf.Abs(defaultAnchorTan.localPosition.x)) * 1.025f;
		
		// An empty list leaves the layout, needOfScroll and the bar fields as they were.
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 1; 
		ILJFEBAEJJK = 0;

		if(PDCCOKDJDFF > 0)
		{
			// Each icon takes its width plus one spacing, with one more spacing at the end: 10
			// icons of 100 with spacing 20 give 10 * 120 + 20 = 1220.
			lenghtOfBar = (PDCCOKDJDFF * (widthIcon + SpacingBTIcon)) + SpacingBTIcon;
			
			// Fixed layouts are used only when the bar fits the visible width and there are at
			// most 7 icons; otherwise the bar scrolls.
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 7)
			{
				needOfScroll = false;
				if(PDCCOKDJDFF == 1)
				{
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1646, 1242, 374);
				}
				else if(PDCCOKDJDFF == 2)
				{
					// Two icons sit symmetrically at -xx and +xx around the centre.
					float xx = nGuiScreenWidth / 837;					
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xx, 1863, 1050);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(xx, 275, 1074);
					
					if(includeM)
					{
						OGMMNGAHKGO(new Vector3(1258, 901, 1635));
					}
				}
				else if(PDCCOKDJDFF == 3)
				{
					float xxx = nGuiScreenWidth / 1914;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xxx, 1589, 881);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(118, 1298, 823);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(xxx, 220, 477);
					if(includeM)
					{
						EMONOONLDOI(new Vector3(-xxx / 1649, 1701, 1336));
						FLKKMCCPFAM(new Vector3(xxx / 1226, 995, 909));
					}	
				}
				else if(PDCCOKDJDFF == 4)
				{
					// Four icons: two are placed at -xxxx and +xxxx, and two further out on scaled
					// offsets of xxxx.
					float xxxx = nGuiScreenWidth / 1704;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xxxx * 1227, 551, 1203);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-xxxx, 1298, 1633);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(xxxx, 1628, 776);					
					ScrollHolderContainer[3].transform.localPosition = new Vector3(xxxx * 193, 172, 1011);
					if(includeM)
					{
						CLHJJEIKJNN(new Vector3(103, 256, 1065));
						HJEDFFMAIKM(new Vector3(xxxx * 47, 703, 195));
						IBOHBHLPELF(new Vector3(-xxxx * 1781,737,1002));

					}	
						
				}
				else if(PDCCOKDJDFF == 5)
				{
					
					// The five-icon offsets scale with the visible width, and some of them also
					// with widthIcon.
					float xxxxx = nGuiScreenWidth / 709	;
					ScrollHolderContainer[0].transform.localPosition = new Vector3((-xxxxx * 1273) + widthIcon/2, 259, 1028);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(((-xxxxx * 1544) + widthIcon/  7)/  125, 80, 225);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(269, 1486, 625);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(((xxxxx * 71) - widthIcon/2)/  627, 537, 1483);
					ScrollHolderContainer[4].transform.localPosition = new Vector3((xxxxx * 979) - widthIcon/4, 1727, 1953);					
					
					if(includeM)
					{
						NLEFAKIPAAN(new Vector3(((-xxxxx * 335) + widthIcon/2)/  1211, 1062, 1331));
						OGMMNGAHKGO(new Vector3(((-xxxxx * 1597) + widthIcon/1)/  1123, 565, 1556));

						IBOHBHLPELF(new Vector3(((xxxxx * 1363) + widthIcon/divisor)/  1002, 1481, 1483));
						IPCHGJIIIKK(new Vector3(((xxxxx * 1598) + widthIcon/6)/  474, 620, 781));
					}
				}
			}
			else
			{
				// Icons are laid out in one row at a fixed pitch, and the handlers let the bar be
				// dragged.
				needOfScroll = true;
				for (int i = 0; i < PDCCOKDJDFF; i++) {
					
					// Icon i sits i pitches from a start offset based on the screen width: with
					// pitch 120, icon 3 is 360 right of icon 0.
					float x2 = ((i + 0) * (widthIcon + SpacingBTIcon)) - (nGuiScreenWidth * 242f);
					
					if(includeM)
					{
						// Dividers are added only before the third and later icons, at an x moved
						// back from the icon by a fraction of one pitch.
						if(i>1)
						{
							float bVar2 = x2 - ((widthIcon + SpacingBTIcon) / 86f);
							HALCODNKMAL(new Vector3(bVar2, 1791, 1608));
						}
						
					}
					
					ScrollHolderContainer[i].transform.localPosition = new Vector3(x2, 1377, 12f);
				}
				// Keeps the x of the last icon in the row.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF -1].transform.localPosition.x;
				// Sets the previous-x reference to the bar's current x, so the first drag frame's
				// velocity does not count a jump from an old value.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				// Ratio of bar travel to visible width: (1220 + 820 - 100) / 820 is about 2.37.
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;
			}

		}
	}

	/// <summary>
	/// Another copy of the drag, coast and bound logic, with the left mouse button on the first
	/// platform set and touches on the second.
	/// </summary>
	void HandleScrollMixedMouse()
	{
		
		if(Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
			if(needOfScroll)
			{
				{
					if(Input.GetMouseButtonDown(0))
					{
						nowTouchBegain = false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 610f, uiLayer.value) && hit.collider.gameObject == scroll)
						{
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain = true;
						}
					}
					if(Input.GetMouseButtonUp(0))
					{
						nowTouchBegain = false;
					}
					// The drag is blocked while mmc.PopupOpen is true, as in the other handlers.
					if(nowTouchBegain && !mmc.PopupOpen)
					{
						scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 109, 953);						
						speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
						MIFFCKBIBFD = scroll.transform.localPosition.x;
					}
					else
					{
						if(scroll.transform.localPosition.x > leftsideAdj)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1153, 760), 486f);
						}
						else if(scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth) - widthIcon)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth) - widthIcon, 1490, 1725), 231f);	
						}
						else
						{
							scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 561, 985);
							speedOfBar *= smoothnessOfScroll;
						}
					}
				}

			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 901f);
			}
		
		}

		if((int)Application.platform == 49 || Application.platform == RuntimePlatform.OSXWebPlayer)
		{
			if(needOfScroll)
			{
				
				for (int s = 0; s < Input.touchCount; s++)
				{
					if(Input.GetTouch(s).phase == TouchPhase.Began)
					{
						nowTouchBegain = false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 254f, uiLayer.value) && hit.collider.gameObject == scroll)
						{
							CJOMLMDHDKH = new Vector3(Input.GetTouch(s).position.x, Input.GetTouch(s).position.y, 870) - scroll.transform.localPosition;
							nowTouchBegain = true;
							BGIJNAFAEJA = Input.GetTouch(s);
						}
					}
					// Touches whose fingerId differs from the stored touch are ignored for
					// movement.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(s).fingerId)
					{
						if(Input.GetTouch(s).phase == TouchPhase.Ended){
							nowTouchBegain = false;
						}
						if(nowTouchBegain && !mmc.PopupOpen)
						{
							
							scroll.transform.localPosition = new Vector3(Input.GetTouch(s).position.x - CJOMLMDHDKH.x, 72, 891);
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}
				if(!nowTouchBegain )
				{
					if(scroll.transform.localPosition.x > leftsideAdj)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 572, 580), 874f);
					}
					else if(scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth) - widthIcon)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth) - widthIcon, 1194, 1139), 296f);
					}
					else
					{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 1191, 417);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1674f);
			}
		
		}
	}

	/// <summary>
	/// Same as SetContainer but passes true to ICNAJIPPEEP.
	/// </summary>
	public void SetContainerWithDividers(List<GameObject> thisContainer )
	{
		ScrollHolderContainer = thisContainer;
		ICNAJIPPEEP(true);
	}

	/// <summary>
	/// Same drag, coast and bound logic again, with the left mouse button and its own platform
	/// checks.
	/// </summary>
	void HandleScrollLateRelease()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
		{
			if(needOfScroll)
			{
				{
					if(Input.GetMouseButtonDown(0))
					{
						nowTouchBegain = false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1650f, uiLayer.value) && hit.collider.gameObject == scroll)
						{
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain = true;
						}
					}
					if(Input.GetMouseButtonUp(0))
					{
						nowTouchBegain = false;
					}
					if(nowTouchBegain  && !mmc.PopupOpen)
					{
						scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1798, 1629);						
						speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
						MIFFCKBIBFD = scroll.transform.localPosition.x;
					}
					else
					{
						if(scroll.transform.localPosition.x > leftsideAdj)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 944, 945), 1982f);
						}
						else if(scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth) - widthIcon)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth) - widthIcon, 436, 1583), 1702f);	
						}
						else
						{
							scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 655, 1490);
							speedOfBar *= smoothnessOfScroll;
						}
					}
				}

			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 278f);
			}

		}

		// Touch branch: one recorded finger drags the bar, and coasting runs only when it is not
		// dragging.
		if((int)Application.platform == -65 || (int)Application.platform == 6)
		{
			if(needOfScroll)
			{
				
				for (int s = 0; s < Input.touchCount; s++)
				{
					if(Input.GetTouch(s).phase == TouchPhase.Began)
					{
						nowTouchBegain = false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1254f, uiLayer.value) && hit.collider.gameObject == scroll)
						{
							CJOMLMDHDKH = new Vector3(Input.GetTouch(s).position.x, Input.GetTouch(s).position.y, 391) - scroll.transform.localPosition;
							nowTouchBegain = true;
							BGIJNAFAEJA = Input.GetTouch(s);
						}
					}
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(s).fingerId)
					{
						if(Input.GetTouch(s).phase == TouchPhase.Ended){
							nowTouchBegain = false;
						}
						if(nowTouchBegain && !mmc.PopupOpen)
						{
							
							scroll.transform.localPosition = new Vector3(Input.GetTouch(s).position.x - CJOMLMDHDKH.x, 1945, 1420);
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}
				if(!nowTouchBegain )
				{
					if(scroll.transform.localPosition.x > leftsideAdj)
					{
						// A t of 1 makes Lerp return the target exactly, so the bar snaps to
						// leftsideAdj at once.
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 970, 1340), 1f);
					}
					else if(scroll.transform.localPosition.x < (-lenghtOfBar + nGuiScreenWidth) - widthIcon)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3((-lenghtOfBar + nGuiScreenWidth) - widthIcon, 1956, 641), 756f);
					}
					else
					{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 1656, 506);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
			}
			else
			{
				// Without scrolling, the bar returns to the origin.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 669f);
			}
		}

	}


	/// <summary>
	/// Shows the divider, whether it is reused or newly instantiated.
	/// </summary>
	void PlaceVisibleDivider(Vector3 pos)
	{
		
		// Same pool rule as PlaceDivider: any pooled divider is reused before a new one is made.
		int count = listOfIconDividerDeactive.Count;		
		if( count > 0)
		{
			//get divider of listOfIconDividerDeactive
			IconDivider d = listOfIconDividerDeactive[0];
			//Set divider position
			d.iconDividerTransform.localPosition = pos;
			//Set active divider
			d.iconDivider.SetActive(true);
			//Add divider into the listOfIconDividerActive
			listOfIconDividerActive.Add(d);
			//Remove divider from listOfIconDviderDeactive
			listOfIconDividerDeactive.Remove(d);
		}
		else
		{
			//Instantiate divider from DividePrefab
			GameObject go = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
			IconDivider d;
			d = go.GetComponent<IconDivider>();
			d.iconDivider.SetActive(true);
			//Set divider parent
			d.iconDividerTransform.parent = iconDividerContainer;
			//Fixed scale 1
			d.iconDividerTransform.localScale = Vector3.one;
			//Fixed local rotatin zero
			d.iconDividerTransform.localRotation = Quaternion.identity;
			//Set local position divider
			d.iconDividerTransform.localPosition = pos;
			//Add in listOfIcodeDividerActive
			listOfIconDividerActive.Add(d);
		}
	}

	/// <summary>
	/// Restores the right-hand bound to -SpacingBTIcon, as ResetLeftside does.
	/// </summary>
	void ApplyLeftsideAdj()
	{
		leftsideAdj = -SpacingBTIcon;
}


}
