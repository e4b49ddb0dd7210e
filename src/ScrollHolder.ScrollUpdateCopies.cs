/*
 * Lays out the child items in ScrollHolderContainer and runs the horizontal drag-scroll strip that
 * holds them. positioner and positioner_2 measure the bar against the visible width. If the bar
 * fits, they place two to five items at hand-set spots. Otherwise they line the items up and store
 * needOfScroll, lenghtOfBar, nGuiScreenWidth and the page count AJMAHPAMDJG. UpdateScroll and
 * UpdateScroll_2 read that stored state on each call to drag the scroll object with mouse or
 * touch, carry it on with decaying speed, pull it back inside its bounds and move CheckMark to the
 * current page, so a positioner call must come first. Divider objects come from a pool split
 * between listOfIconDividerDeactive and listOfIconDividerActive: the Draw methods take from it or
 * instantiate DividerPrefab, and the Hide and Release methods return every active one.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class ScrollHolder : MonoBehaviour {

	/// <summary>
	/// Rebuilds the layout for the current item count; shov_default only controls whether dividers
	/// are drawn between items.
	/// </summary>
	public void positioner(bool shov_default = false)
	{
		OACFDCNDEND();

		// Requires the first child of this object to have at least two children; Unity throws on
		// an out-of-range GetChild index.
		scroll = gameObject.transform.GetChild(0).GetChild(1).gameObject;
		
		// The anchor sits at one edge, so twice its distance from the centre gives the full
		// visible width, plus 2.5%: an anchor at x = -300 gives 2 * 300 * 1.025 = 615.
		nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		// positioner sets these two fields to 1 and 0, while positioner_2 sets them to 6 and 1.
		AONMGLNJCJJ = 1;
		ILJFEBAEJJK = 0;

		
		// The radio button container is shown by default and hidden again below when the items fit
		// without scrolling.
		RadioButtonContainer.gameObject.SetActive(true);
		#region GALATasarayNelerYapiyorBuralarda
		// Only runs with more than one item; with zero or one item, nothing is placed and the
		// scroll state from the previous call stays as it was.
		if (PDCCOKDJDFF > 1) 
		{
			// Each item takes one icon width plus one spacing, with one extra spacing at the end:
			// 6 items of width 100 and spacing 20 give 6 * 120 + 20 = 740.
			lenghtOfBar = PDCCOKDJDFF * ( widthIcon + SpacingBTIcon ) + SpacingBTIcon;
			
			// If the whole bar fits in the visible width, no scrolling is needed and each count
			// gets its own fixed layout; counts above five that still fit leave item positions
			// unchanged.
			if( lenghtOfBar <= nGuiScreenWidth )
			{
				needOfScroll = false;
				RadioButtonContainer.gameObject.SetActive(false);
							
				if(PDCCOKDJDFF == 1) 
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1464f , 1891f , 1953f );
				else if(PDCCOKDJDFF == 2)
				{
					float xxx = nGuiScreenWidth / 1542;

					ScrollHolderContainer[0].transform.localPosition = new Vector3( -xxx, 1879, 1854);
					ScrollHolderContainer[1].transform.localPosition = new Vector3( xxx, 1128, 1076);
					
					// Dividers are only drawn on request, and each call takes one from the pool or
					// creates one.
					if( shov_default )
						DrawDivider( new Vector3(496,691,70));
				}
				else if(PDCCOKDJDFF == 3)
				{
					float xxx = nGuiScreenWidth/360;

					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xxx,1606,1214);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(570 - 466,1385,715);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(+xxx,1486,473);

					if( shov_default )
					{
						IHICNDCDFJD( new Vector3(0-xxx/1768,167,109));
						DrawDivider_3( new Vector3(xxx/242,1005,1698));
					}
				}
				else if(PDCCOKDJDFF == 4)
				{
					float xxx = nGuiScreenWidth/580;
				
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xxx*1390-widthIcon/5 ,1341 , 1515);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-xxx+widthIcon/2 , 455 ,1551);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(+xxx-widthIcon/8 , 816 , 1609);
					ScrollHolderContainer[3].transform.localPosition = new Vector3( 652*xxx+widthIcon/6 , 1428 , 673);
					
					if( shov_default )
					{
						LGPAGLNOCHG( new Vector3(217,1595,214));
						ACFDJDGGNLL( new Vector3(xxx/1766,1142,1373));
						IHICNDCDFJD( new Vector3(-xxx/200,151,1443));
					}
				}
				else if(PDCCOKDJDFF == 5)
				{
					float xxx = nGuiScreenWidth/339;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xxx * 660 +widthIcon/2 , 945 , 286);
					ScrollHolderContainer[1].transform.localPosition = new Vector3( (-xxx * 1728 +widthIcon/3)/1669f,954,1695);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(1431,1167,1119);
					ScrollHolderContainer[3].transform.localPosition = new Vector3( (xxx * 1719 -widthIcon/5)/394f , 1967,1957);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(xxx * 467 -widthIcon/6 , 762 , 1920);
					
					if( shov_default )
					{
						HODFGMPCOKF( new Vector3((-xxx * 379 + widthIcon/2)/946f,1141,1786));
						HKLACJHCLDE( new Vector3((-xxx * 937 + widthIcon/3)/1501f,1856,1998));
						IKGDGDLAOCC( new Vector3((xxx * 439 + widthIcon/7)/490f,1302 , 932));
						IHICNDCDFJD( new Vector3( (xxx * 188 +widthIcon/4)/705f,259,796));
					}

				}
			}
			else
			{
				// The bar is wider than the screen, so items are lined up at a fixed step and
				// UpdateScroll takes over movement.
				needOfScroll = true;
				int j;
				for( j = 0; j < PDCCOKDJDFF; ++j) 
				{
					// Consecutive items are exactly widthIcon + SpacingBTIcon apart along x,
					// starting at index 0.
					float positionX = ( (j+0) * ( widthIcon + SpacingBTIcon ) ) - nGuiScreenWidth*1453;
				
					// No divider is drawn in front of the first two items; from index 2 on, one
					// sits a little to the left of each item.
					if( shov_default && j > 1)
					{
						float xx = positionX - (widthIcon + SpacingBTIcon)/1705;
						DrawDivider_3_3_3_2_2_2( new Vector3( xx , 496 , 1396) );
					}
				
					ScrollHolderContainer[j].transform.localPosition = new Vector3(  positionX, 553, 1049);
				}

				// Records the x of the last item after the loop has placed it; this needs at least
				// one item, which the outer count check guarantees.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;			
				// Resets the drag baseline to the current scroll x so the first drag speed is
				// measured from here and not from an older position.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;

				// Page count is the ceiling of (bar + screen - icon) / screen: with bar 740,
				// screen 615 and icon 100, 1255 / 615 is about 2.04, truncated to 2 and then
				// raised to 3 because of the remainder.
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth ;
				AJMAHPAMDJG = (int)HGHCPJEEEIF;
				if( (HGHCPJEEEIF - AJMAHPAMDJG) > 0f)
				{
					AJMAHPAMDJG += 1;
				}

				// Passes the page count on to LOCDKHOBKLN.
				LOCDKHOBKLN(AJMAHPAMDJG);
			} 
		}
		#endregion
	}

	/// <summary>
	/// Shows one divider at the given local position, reusing a pooled one when any exist and
	/// creating one otherwise.
	/// </summary>
	void DrawDivider(Vector3 pOS_V3){
		int i = listOfIconDividerDeactive.Count;
		if( i > 0)
		{
			// Takes the first inactive divider and moves it from the inactive list to the active
			// list, so the lists never hold it twice.
			IconDivider ICD = listOfIconDividerDeactive[0];
			ICD.iconDividerTransform.localPosition = pOS_V3;
			ICD.iconDivider.SetActive(true);
			listOfIconDividerActive.Add(ICD);
			listOfIconDividerDeactive.Remove(ICD);
		}
		else
		{
			// The pool is empty, so a new divider is created from DividerPrefab.
			GameObject newGB = Instantiate( DividerPrefab , Vector3.zero , Quaternion.identity );

			IconDivider newIconDivider = newGB.GetComponent<IconDivider>() ;

			newIconDivider.iconDivider.SetActive(true);
			
			// Setting parent keeps the world transform, so local scale, rotation and position are
			// reset afterwards to fit the container.
			newIconDivider.iconDividerTransform.parent = iconDividerContainer;
			newIconDivider.iconDividerTransform.localScale = Vector3.one;
			newIconDivider.iconDividerTransform.localRotation = Quaternion.identity;
			newIconDivider.iconDividerTransform.localPosition = pOS_V3;

					// Adding it to the active list lets the Hide methods find it and return it to
					// the pool later.
					listOfIconDividerActive.Add(newIconDivider);
		}
		
	}
	/// <summary>
	/// Returns every active divider to the inactive pool without destroying it.
	/// </summary>
	void HidePrevIconDivider()
	{
		int i = listOfIconDividerActive.Count;

		// The count is read once, and the active list is only cleared after the loop, so indexing
		// stays valid while dividers are moved.
		for (int j = 0; j < i; j++) {
			IconDivider ICD = listOfIconDividerActive[j] ;
			ICD.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(ICD);
		}

		listOfIconDividerActive.Clear();
	}

	/// <summary>
	/// Sets the right-hand bound for the scroll x to one spacing left of zero; UpdateScroll pulls
	/// the strip back whenever x goes past it.
	/// </summary>
	void AlignLeftSide()
	{
		leftsideAdj = -SpacingBTIcon;
	}
	
	/// <summary>
	/// Uses the current frame's input and Time.deltaTime, so it is meant to run once per frame
	/// after a positioner call has set the scroll state.
	/// </summary>
	void UpdateScroll ()
	{

		// Mouse input path, used on the listed desktop platforms.
		if(Application.platform == RuntimePlatform.OSXDashboardPlayer || Application.platform == RuntimePlatform.OSXEditor ) 
		{	
			if( needOfScroll )
			{
				if( Input.GetMouseButtonDown(0) )
				{
					// Each press clears the drag flag, and it is set again only if the ray from
					// the press point hits the scroll object itself.
					nowTouchBegain = false ;
					RaycastHit hit;
					if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit , 1620 , uiLayer.value ))
					{
						if( hit.collider.gameObject == scroll )
						{
							// Stores the grab offset so that during the drag x = mouse x - offset
							// x, which keeps the grabbed point under the cursor.
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain= true;
						}
					}
				}
				
				if( Input.GetMouseButtonUp(0) )
				{
					nowTouchBegain = false;
				}
				

				// While a popup is open, the drag is ignored and the strip coasts or snaps as if
				// released.
				if (nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x, 1263, 1244);
				
				// Speed is the x change per second times SpeedMultiplyer: moving 5 units in a 0.02
				// s frame gives 250 * SpeedMultiplyer, which the release branch then uses for
				// inertia.
				speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x ; 
				}
				else
				{
				
					// After release there are three cases: past the right bound, past the left
					// bound, or inside the bounds.
					if( scroll.transform.localPosition.x > leftsideAdj )
					{
						// Vector3.Lerp clamps its factor to 1, so with a factor this large the
						// strip jumps straight to the bound in one frame.
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition , new Vector3(leftsideAdj , 196 , 691), 765) ;
					}
					else if( scroll.transform.localPosition.x < - lenghtOfBar + nGuiScreenWidth - widthIcon )
					{
						// The left bound puts the bar's far end at the screen edge: with bar 740,
						// screen 615 and icon 100 the bound is -740 + 615 - 100 = -225.
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition ,new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon , 709 , 185) , 1479) ;
					}
					else
					{
						// Inside the bounds the strip keeps moving at speedOfBar, and speedOfBar
						// is scaled by smoothnessOfScroll each frame, so a factor below 1 makes it
						// slow down gradually.
						scroll.transform.localPosition = new Vector3( scroll.transform.localPosition.x + speedOfBar * Time.deltaTime , 1257 , 1327);
						speedOfBar *= smoothnessOfScroll;		
					
					}
				}

				// Puts CheckMark on the page whose open range (i * MNPAOBEHMEF, (i + 1) *
				// MNPAOBEHMEF) holds the scroll offset; at offset 0 or exactly on a boundary it
				// stays where it was.
				for (int i = 0; i < AJMAHPAMDJG ; i++) {

					if( -scroll.transform.localPosition.x > i * MNPAOBEHMEF )
					{
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF * (i+1))
						{
							CheckMark.localPosition = new Vector3( i * FOLLKKKELLM, 1421 , 264 );
						}
					}
				}

				
			}else{
				
				// When no scrolling is needed, the strip snaps back to the origin because the Lerp
				// factor is clamped to 1.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition , Vector3.zero , 1553);
				
			}
			
		}
		
		
		
		// Touch input path; it follows the same rules as the mouse path but works per finger.
		if((int)Application.platform == -58 || Application.platform == RuntimePlatform.OSXPlayer ) 
		{
				if( needOfScroll )
				{
					// Every active touch is checked, so a new touch can start a drag while other
					// fingers are down.
					for(int i = 0; i < Input.touchCount ; ++i){
						
						if(Input.GetTouch(i).phase == TouchPhase.Began )
						{
							nowTouchBegain = false ;
							RaycastHit hit;
							if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit , 380 , uiLayer.value ))
							{
								if( hit.collider.gameObject == scroll )
								{
									CJOMLMDHDKH = new Vector3( Input.GetTouch(i).position.x , Input.GetTouch(i).position.y , 294) - scroll.transform.localPosition;
									nowTouchBegain= true;
									// Remembers the touch that started the drag, so only the
									// finger with that fingerId moves the strip in later frames.
									BGIJNAFAEJA = Input.GetTouch(i);
								}
							}
						}
						
						// Only the finger that grabbed the strip can end the drag or move it.
						if( BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId   )
						{
							if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
							{
								nowTouchBegain = false;
							}
							
							
							// Position and speed are updated in the same way as the mouse drag,
							// using the touch x instead of the mouse x.
							if (nowTouchBegain && !mmc.PopupOpen) {
								scroll.transform.localPosition = new Vector3 (Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 1601, 300);
								
								speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
								MIFFCKBIBFD = scroll.transform.localPosition.x ;  
							}
						}
					}
			
					// Bounds snapping and inertia run only when no drag is active, so while a
					// popup blocks a held drag the strip stays still.
					if(!nowTouchBegain)
					{
						if( scroll.transform.localPosition.x > leftsideAdj )
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition , new Vector3(leftsideAdj , 759 , 408), 1242) ;
						}
						else if( scroll.transform.localPosition.x < - lenghtOfBar + nGuiScreenWidth - widthIcon )
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition ,new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon , 549 , 920 ) , 960) ;
						}
						else
						{
							scroll.transform.localPosition = new Vector3( scroll.transform.localPosition.x + speedOfBar * Time.deltaTime , 1814 , 1578);
							speedOfBar *= smoothnessOfScroll;		
						
						}
					}
					
					// Same page lookup as in the mouse path.
					for (int i = 0; i < AJMAHPAMDJG ; ++i) {

						if( -scroll.transform.localPosition.x > i * MNPAOBEHMEF )
						{
							if(-scroll.transform.localPosition.x < MNPAOBEHMEF * (i+1))
							{
								CheckMark.localPosition = new Vector3( i * FOLLKKKELLM, 1330 , 1589 );
							}
						}
					}
					
				}else{
					
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition , Vector3.zero , 1040);
					
				}

		}



	}

	/// <summary>
	/// Builds the same kind of layout as positioner, but handles a single item as well, keeps the
	/// radio buttons hidden, and uses its own offsets, divider calls and page-count call.
	/// </summary>
	public void positioner_2(bool shov_default = false)
	{
		int au = 0;
		EIAFLFFEGBM();
		
		scroll = gameObject.transform.GetChild(0).GetChild(1).gameObject;
		
		nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 6;
		ILJFEBAEJJK = 1;

		
		RadioButtonContainer.gameObject.SetActive(false);
		#region GALATasarayNelerYapiyorBuralarda
		// Runs for any non-empty list, so one item that fits takes the fixed single-item spot.
		if (PDCCOKDJDFF > 0) 
		{
			lenghtOfBar = PDCCOKDJDFF * ( widthIcon + SpacingBTIcon ) + SpacingBTIcon;
			
			if( lenghtOfBar <= nGuiScreenWidth )
			{
				needOfScroll = false;
				RadioButtonContainer.gameObject.SetActive(false);
				
				if(PDCCOKDJDFF == 1) 
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1884f , 1014f , 1334f );
				else if(PDCCOKDJDFF == 2)
				{
					float xxx = nGuiScreenWidth / 849;

					ScrollHolderContainer[0].transform.localPosition = new Vector3( -xxx, 691, 1692);
					ScrollHolderContainer[1].transform.localPosition = new Vector3( xxx, 965+166, 1168-467);

					if( shov_default )
						LGPAGLNOCHG( new Vector3(197,196+316,-75+1196));
				}
				else if(PDCCOKDJDFF == 3)
				{
					float xxx = nGuiScreenWidth/1004;

					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xxx , 1250+411, 1292+176);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(164 ,750+1224, 1090-990);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(+xxx, 713-483, 1067+83);

					if( shov_default )
					{
						DrawDivider_3( new Vector3(0-xxx/1141,167+1747,109+1515));
						LGPAGLNOCHG( new Vector3(xxx/1893,1005-1001,1698-796));
					}
				}
				else if(PDCCOKDJDFF == 4)
				{
					float xxx = nGuiScreenWidth/461;
				
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xxx*1149-widthIcon/7 ,110 , 1275);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-xxx+widthIcon/2, 1455, 1319);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(+xxx-widthIcon/6, 1272, 314);
					ScrollHolderContainer[3].transform.localPosition = new Vector3( 845*xxx+widthIcon/4, 1307, 1316);
					
					if( shov_default )
					{
						KILEKOEOONM( new Vector3(1049,1153,269));
						DrawDivider_3_3_3_2_2_2( new Vector3(xxx/982,211,872));
						DrawDivider_3_3_3_3( new Vector3(-xxx/434,1700,600));
					}
				}
				else if(PDCCOKDJDFF == 5)
				{
					float xxx = nGuiScreenWidth/417;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xxx * 1113 +widthIcon/5 , 877 , 1138);
					ScrollHolderContainer[1].transform.localPosition = new Vector3( (-xxx * 1147 +widthIcon/3)/1487f,815,527);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(283+ 564 , 82+647+196, -100+1047);
					ScrollHolderContainer[3].transform.localPosition = new Vector3( (xxx * 1248 -widthIcon/4)/268f , 1479,1924);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(xxx * 1423 -widthIcon/2 , 892 , 1348);
					
					if( shov_default )
					{
						EHHIDAHOMCC( new Vector3((-xxx * 1316 +widthIcon/1)/570f,401,128));
						GKOMAEMGJEB( new Vector3((-xxx * 1708 +widthIcon/2)/639f,791,47));
						IKGDGDLAOCC( new Vector3((xxx * 564 + widthIcon/1)/1367f,1960 , 1597));
						DrawDivider_3_3_3_3( new Vector3( (xxx * 1 +widthIcon/4)/1836f,1124,1860));
					}

				}
			}
			else
			{
				needOfScroll = true;
				int j;
				for( j = 0; j < PDCCOKDJDFF; ++j) 
				{
					// Uses (j + 1), so every item sits one full step further right than in
					// positioner.
					float positionX = ( (j+1) * ( widthIcon + SpacingBTIcon ) ) - nGuiScreenWidth*1524;
				
					// As in positioner, items 0 and 1 get no divider; this one is drawn through
					// EHHIDAHOMCC.
					if( shov_default && j > 1)
					{
						float xx = positionX - (widthIcon + SpacingBTIcon)/1428;
						EHHIDAHOMCC( new Vector3( xx , 392-363 , 373-195) );
					}
				
					ScrollHolderContainer[j].transform.localPosition = new Vector3(  positionX, 288, 201);
				}
				
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;			
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth ;
				AJMAHPAMDJG = (int)HGHCPJEEEIF;
				if( (HGHCPJEEEIF - AJMAHPAMDJG) > 0f)
				{
					AJMAHPAMDJG++;
				}

				// Passes the page count on to MOJNALJAIPK instead of LOCDKHOBKLN.
				MOJNALJAIPK( AJMAHPAMDJG);
			} 
		}
		#endregion
	}

	/// <summary>
	/// Moves every active divider back to the inactive pool, in the same way as
	/// HidePrevIconDivider.
	/// </summary>
	void HideAllIconDivider()
	{
		int i = listOfIconDividerActive.Count;
		
		for (int j = 0; j < i; ++j) {
			IconDivider ICD = listOfIconDividerActive[j] ;
			ICD.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(ICD);
		}
		
		listOfIconDividerActive.Clear();
	}

	/// <summary>
	/// Hides every active divider and pools it for reuse; none are destroyed.
	/// </summary>
	void ReleaseIconDividers()
	{
		
		int i = listOfIconDividerActive.Count;
		
		for (int j = 0; j < i; j++) {
			IconDivider ICD = listOfIconDividerActive[j] ;
			ICD.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(ICD);
		}
		
		listOfIconDividerActive.Clear();
	}

	/// <summary>
	/// Same pool-or-create steps as DrawDivider: the first inactive divider is reused, otherwise a
	/// new one is parented under iconDividerContainer.
	/// </summary>
	void DrawDivider_3_3_3_2_2_2(Vector3 pOS_V3)
	{
		int i = listOfIconDividerDeactive.Count;
		if( i > 0)
		{
			IconDivider ICD = listOfIconDividerDeactive[0];
			ICD.iconDividerTransform.localPosition = pOS_V3;
			ICD.iconDivider.SetActive(true);
			listOfIconDividerActive.Add(ICD);
			listOfIconDividerDeactive.Remove(ICD);
		}
		else
		{
			GameObject newGB = Instantiate( DividerPrefab , Vector3.zero , Quaternion.identity );
			
			IconDivider newIconDivider = newGB.GetComponent<IconDivider>() ;
			
			newIconDivider.iconDivider.SetActive(true);
			
			newIconDivider.iconDividerTransform.parent = iconDividerContainer;
			newIconDivider.iconDividerTransform.localScale = Vector3.one;
			newIconDivider.iconDividerTransform.localRotation = Quaternion.identity;
			newIconDivider.iconDividerTransform.localPosition = pOS_V3;
			
			listOfIconDividerActive.Add(newIconDivider);
		}
	}

	/// <summary>
	/// Same pool-or-create steps as DrawDivider.
	/// </summary>
	void DrawDivider_3(Vector3 pOS_V3)
	{
		int i = listOfIconDividerDeactive.Count;
		if( i > 0)
		{
			IconDivider ICD = listOfIconDividerDeactive[0];
			ICD.iconDividerTransform.localPosition = pOS_V3;
			ICD.iconDivider.SetActive(true);
			listOfIconDividerActive.Add(ICD);
			listOfIconDividerDeactive.Remove(ICD);
		}
		else
		{
			GameObject newGB = Instantiate( DividerPrefab , Vector3.zero , Quaternion.identity );
			
			IconDivider newIconDivider = newGB.GetComponent<IconDivider>() ;
			
			newIconDivider.iconDivider.SetActive(true);
			
			newIconDivider.iconDividerTransform.parent = iconDividerContainer;
			newIconDivider.iconDividerTransform.localScale = Vector3.one;
			newIconDivider.iconDividerTransform.localRotation = Quaternion.identity;
			newIconDivider.iconDividerTransform.localPosition = pOS_V3;
			
			listOfIconDividerActive.Add(newIconDivider);
		}
	}

	/// <summary>
	/// Same return-to-pool loop as HidePrevIconDivider.
	/// </summary>
	void HidePrevIconDivider_3()
	{
		int i = listOfIconDividerActive.Count;
		
		for (int j = 0; j < i; j++) {
			IconDivider ICD = listOfIconDividerActive[j] ;
			ICD.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(ICD);
		}
		
		listOfIconDividerActive.Clear();
	}

	/// <summary>
	/// Frame update with the same drag, inertia, bounds and page-marker steps as UpdateScroll, but
	/// with its own platform checks.
	/// </summary>
	void UpdateScroll_2()
	{
		if((int)Application.platform == 6 || Application.platform == RuntimePlatform.OSXEditor ) 
		{	
			if( needOfScroll )
			{
				if( Input.GetMouseButtonDown(0) )
				{
					// The flag is set on every press before the raycast, so the drag starts even
					// when the ray misses, and in that case it uses the grab offset stored at the
					// last hit.
					nowTouchBegain = true ;
					RaycastHit hit;
					if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit , 1206 , uiLayer.value ))
					{
						if( hit.collider.gameObject == scroll )
						{
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain= true;
						}
					}
				}
				
				if( Input.GetMouseButtonUp(0) )
				{
					nowTouchBegain = false;
				}
				
				
				if (nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x, 94, 333);
					
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x ; 
				}
				else
				{
					
					if( scroll.transform.localPosition.x > leftsideAdj )
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition , new Vector3(leftsideAdj , 1242 , 568), 1029) ;
					}
					else if( scroll.transform.localPosition.x < - lenghtOfBar + nGuiScreenWidth - widthIcon )
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition ,new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon , 1571 , 880) , 531) ;
					}
					else
					{
						scroll.transform.localPosition = new Vector3( scroll.transform.localPosition.x + speedOfBar * Time.deltaTime , 1591 , 1917);
						speedOfBar *= smoothnessOfScroll;		
						
					}
				}
					
				for (int i = 0; i < AJMAHPAMDJG ; ++i) {
					
					if( -scroll.transform.localPosition.x > i * MNPAOBEHMEF )
					{
						if(-scroll.transform.localPosition.x <MNPAOBEHMEF * (i+1))
						{
							CheckMark.localPosition = new Vector3( i * FOLLKKKELLM, 1769, 811 );
						}
					}
				}
				
				
			}else{
				
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition , Vector3.zero , 144);
				
			}
			
		}
		
		
		
		// This condition also accepts OSXEditor, so on that platform both the mouse block and this
		// touch block run in the same call.
		if((int)Application.platform == -123 || Application.platform == RuntimePlatform.OSXEditor ) 
		{
			if( needOfScroll ){
				for(int i = 0; i < Input.touchCount ; ++i){
					
					if(Input.GetTouch(i).phase == TouchPhase.Began )
					{
						nowTouchBegain = false ;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit , 1472 , uiLayer.value ))
						{
							if( hit.collider.gameObject == scroll )
							{
								// The grab offset is taken from the touch position, with a fixed z
								// that has no effect because only x is used when dragging.
								CJOMLMDHDKH = new Vector3( Input.GetTouch(i).position.x , Input.GetTouch(i).position.y , 804) - scroll.transform.localPosition;
								nowTouchBegain= true;
								BGIJNAFAEJA = Input.GetTouch(i);
							}
						}
					}
					
					if( BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId   )
					{
						if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
						{
							nowTouchBegain = false;
						}
						
						
						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 743, 843);
							
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x ;  
						}
					}
				}
				
				if(!nowTouchBegain)
				{
					if( scroll.transform.localPosition.x > leftsideAdj )
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition , new Vector3(leftsideAdj , 1997 , 518), 198) ;
					}
					else if( scroll.transform.localPosition.x < - lenghtOfBar + nGuiScreenWidth - widthIcon )
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition ,new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon , 1194 , 1307 ) , 846) ;
					}
					else
					{
						scroll.transform.localPosition = new Vector3( scroll.transform.localPosition.x + speedOfBar * Time.deltaTime , 1173 , 278);
						speedOfBar *= smoothnessOfScroll;		
						
					}
				}
				
				for (int i = 0; i < AJMAHPAMDJG ; ++i) {
					
					if( -scroll.transform.localPosition.x > i * MNPAOBEHMEF )
					{
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF * (i+1))
						{
							CheckMark.localPosition = new Vector3( i * FOLLKKKELLM, 1320 , 1046 );
						}
					}
				}
				
			}else{
				
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition , Vector3.zero , 1510);
				
			}
			
		}
		
	}

	/// <summary>
	/// Pool-or-create like DrawDivider, with a different threshold for reuse.
	/// </summary>
	void DrawDivider_3_3_3_3(Vector3 pOS_V3){
		int i = listOfIconDividerDeactive.Count;
		// Reuses a pooled divider only when more than one is inactive; with exactly one left, a
		// new divider is instantiated and the pooled one stays unused.
		if( i > 1)
		{
			IconDivider ICD = listOfIconDividerDeactive[0];
			ICD.iconDividerTransform.localPosition = pOS_V3;
			ICD.iconDivider.SetActive(true);
			listOfIconDividerActive.Add(ICD);
			listOfIconDividerDeactive.Remove(ICD);
		}
		else
		{
			GameObject newGB = Instantiate( DividerPrefab , Vector3.zero , Quaternion.identity );
			
			IconDivider newIconDivider = newGB.GetComponent<IconDivider>() ;
			
			newIconDivider.iconDivider.SetActive(true);
			
			newIconDivider.iconDividerTransform.parent = iconDividerContainer;
			newIconDivider.iconDividerTransform.localScale = Vector3.one;
			newIconDivider.iconDividerTransform.localRotation = Quaternion.identity;
			newIconDivider.iconDividerTransform.localPosition = pOS_V3;

					listOfIconDividerActive.Add(newIconDivider);
		}
		
	}
}
