/*
 * Drives a horizontally scrolling strip of icons. PlaceIcons lays out the items of
 * ScrollHolderContainer and decides whether the strip needs to scroll, and each Move* method,
 * gated on Application.platform, turns mouse or touch drags on the scroll object into movement
 * with inertia and snapping back inside limits. The Move* methods share nowTouchBegain, the grab
 * offset CJOMLMDHDKH, the previous x MIFFCKBIBFD and speedOfBar across frames, so PlaceIcons must
 * have run (assigning scroll, nGuiScreenWidth, lenghtOfBar and needOfScroll) before any of them is
 * called. AddDivider, AddDivider2 and ClearDivider keep a pool of IconDivider objects split
 * between an active and an inactive list, and the PlaceIcon* variants set leftsideAdj, the highest
 * x at which the strip may rest.
 */
using UnityEngine;
using System.Collections.Generic;
public partial class MPScrollHolder : MonoBehaviour {
	/// <summary>
	/// Per-frame drag handler with two independent platform blocks: the desktop and editor block
	/// reads the right mouse button (1), and the Android and iPhone block reads touches. Both move
	/// only the x of scroll and rewrite y and z with constants every frame.
	/// </summary>
	void MoveUISphereWindows(){
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
			// needOfScroll is decided by PlaceIcons; when it is false the strip is pulled back to
			// the origin instead (see the else branch).
			if (needOfScroll) {
				if (Input.GetMouseButtonDown (1)) {
					nowTouchBegain = false;
					RaycastHit hit;
					// The ray comes from UICam through the cursor, limited to 1258 units and to
					// the layers in uiLayer; only a hit on the scroll object itself starts a drag,
					// so pressing anywhere else leaves nowTouchBegain false.
					if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hit, 1258, uiLayer.value)) {
						if (hit.collider.gameObject == scroll) {
							// Stores the offset between cursor and strip so the strip does not
							// jump under the cursor; a cursor x of 300 over a strip at x 100 gives
							// an offset of 200, and dragging to 350 then puts the strip at 150.
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain = true;
						}
					}
				}
				// Release ends the drag even if the press started outside the strip; a press and
				// release in the same frame also leaves it ended, since this check runs after the
				// press check.
				if (Input.GetMouseButtonUp (1)) {
					nowTouchBegain = false;
				}


				// While mmc.PopupOpen is true, dragging is suspended and the strip coasts or snaps
				// as if it had been released.
				if (nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x,76f,192f);
					// Velocity is the x change since the previous drag frame divided by the frame
					// time, scaled by SpeedMultiplyer; moving from 100 to 110 in 0.02 s with a
					// multiplier of 1 gives 500 units per second, which the else branch uses for
					// coasting after release.
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)*SpeedMultiplyer;
					// MIFFCKBIBFD holds the last dragged x for the next frame's velocity; it is
					// not updated while the strip coasts.
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else {
					// Beyond the right limit leftsideAdj the strip is snapped back; Vector3.Lerp
					// clamps t to 0..1, so a t of 1095 puts it exactly on the target in one frame.
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1405f,1826f),1095f);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1113f,1945f),754f);
					} else {
						// Inside the limits the strip coasts by speedOfBar per second, and the
						// speed is multiplied by smoothnessOfScroll once per frame, so a factor of
						// 0.9 turns 500 into 450 and then 405; because the decay is applied per
						// frame, how fast it slows depends on frame rate.
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime,107f,583f);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			} else {
				// When the items fit without scrolling, the strip is snapped to its local origin,
				// since t is clamped to 1.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,208f);
			}
		}

		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			if (needOfScroll) {
				// Every touch is scanned each frame; a Began on any finger first clears
				// nowTouchBegain, so a new touch that misses the strip ends a drag in progress.
				for (int i = 0; i < Input.touchCount; i++) {

					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hit;
						if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hit, 450, uiLayer.value)) {
							if (hit.collider.gameObject == scroll) {
								CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,1320+417) - scroll.transform.localPosition;
								nowTouchBegain = true;
								// The Touch struct is copied so that later frames follow only the
								// finger whose fingerId was recorded at the grab.
								BGIJNAFAEJA = Input.GetTouch (i);
							}
						}

					}

					// Only the touch with the recorded fingerId can end or move the drag; all
					// other fingers are ignored here.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId){
						// Only the Ended phase releases the drag in this block.
						if (Input.GetTouch (i).phase == TouchPhase.Ended) {
							nowTouchBegain = false;
						}

						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch(i).position.x-CJOMLMDHDKH.x,1530-40,497);
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)*SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}

				}

				// Coasting and snapping run once per frame after the touch loop, and only when no
				// drag is active; the limits and the decay are the same as in the desktop block.
				if (!nowTouchBegain) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1050-471,984),420-290);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1551f,1792f-464),620-253);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime,1915-385,32);
						speedOfBar *= smoothnessOfScroll;


					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,618-267);
			}
		}
	}
	/// <summary>
	/// Keeps a reference to the caller's list object rather than a copy, so later changes to that
	/// list are seen by PlaceIcons; then calls IKEEIGDBLJA with true.
	/// </summary>
	public void InitList(List<GameObject> rmmm){
		ScrollHolderContainer = rmmm;
		IKEEIGDBLJA (true);
	}
	/// <summary>
	/// Takes a divider from the inactive pool if there is one and otherwise instantiates
	/// DividerPrefab; either way the divider ends up active, at local position ngolike, and in
	/// listOfIconDividerActive.
	/// </summary>
	void AddDivider(Vector3 ngolike){
		int iCounter = listOfIconDividerDeactive.Count;
		if (iCounter > 0) {
			IconDivider reusedDivider;
			// Always reuses the first inactive entry; Remove then drops that same entry, shifting
			// the rest of the list down.
			reusedDivider = listOfIconDividerDeactive [0];
			// A reused divider keeps the parent it got when it was created, so only its position
			// and active state are reset.
			reusedDivider.iconDividerTransform.localPosition = ngolike;
			reusedDivider.iconDivider.SetActive(true);
			listOfIconDividerActive.Add (reusedDivider);
			listOfIconDividerDeactive.Remove (reusedDivider);
		} else {
			IconDivider newDivider;
			GameObject dividerObject=Instantiate(DividerPrefab,Vector3.zero,Quaternion.identity)as GameObject;
			// The prefab must carry an IconDivider component; GetComponent returns null otherwise,
			// and the next line then throws.
			newDivider = dividerObject.GetComponent<IconDivider> ();
			newDivider.iconDivider.SetActive(true);
			// The parent is set before scale, rotation and position because assigning
			// Transform.parent keeps the world transform; the local values written afterward are
			// then relative to iconDividerContainer.
			newDivider.iconDividerTransform.parent = iconDividerContainer;
			newDivider.iconDividerTransform.localScale = Vector3.one;
			newDivider.iconDividerTransform.localRotation = Quaternion.identity;
			newDivider.iconDividerTransform.localPosition = ngolike;
			listOfIconDividerActive.Add (newDivider);
		}
	}
	void PlaceIconFourth(){
		// leftsideAdj is the largest x at which the strip may rest before the Move* methods snap
		// it back; with SpacingBTIcon at 20, any resting x above -20 is pulled to -20.
		leftsideAdj = -SpacingBTIcon;
	}
	/// <summary>
	/// Returns every active divider, hidden, to the inactive pool for AddDivider to reuse; a second
	/// call in a row does nothing because the active list is then empty.
	/// </summary>
	void ClearDivider(){
		int activeCount = listOfIconDividerActive.Count;
		for (int index = 0; index < activeCount; index++) {
			IconDivider divider = listOfIconDividerActive[index];
			divider.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add (divider);
		}
		// The active list is cleared only after the loop, so the indexed loop walks every entry
		// without the list shrinking under it.
		listOfIconDividerActive.Clear ();
	}


	/// <summary>
	/// Sets the same resting limit as PlaceIconFourth.
	/// </summary>
	void PlaceIconSQUAREFIVE(){
		leftsideAdj = -SpacingBTIcon;
	}
	/// <summary>
	/// Lays out the items of ScrollHolderContainer and sets the scroll state read by the Move*
	/// methods; with isMainMenuDwing it also makes extra calls with positions derived from the
	/// layout. ScrollHolderContainer must already be set by InitList or one of its variants.
	/// </summary>
	public void PlaceIcons(bool isMainMenuDwing=false){
		ANKEFDLFCJE ();
		// The strip is the second child of this object's first child; GetChild throws if that
		// hierarchy is missing.
		scroll = gameObject.transform.GetChild (0).GetChild(1).gameObject;
		// The visible width is twice the anchor's distance from the centre plus 2.5 percent; an
		// anchor at x -400 gives 2*400*1.025 = 820.
		nGuiScreenWidth = 2*Mathf.Abs (defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 7;
		ILJFEBAEJJK = 0;
		// With an empty list nothing below runs, so needOfScroll, lenghtOfBar and the positions
		// keep their previous values.
		if (PDCCOKDJDFF > 0) {
			// Full strip length is one slot of icon plus spacing per item and one trailing
			// spacing; 3 items of width 100 with spacing 20 give 3*120+20 = 380.
			lenghtOfBar = PDCCOKDJDFF * (widthIcon +SpacingBTIcon) +SpacingBTIcon;
			float offsetCorrect;

			// A static layout is used only when the strip fits the screen and there are at most
			// two items; three or more items always take the scrolling branch.
			if(lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 2){
				needOfScroll = false;
				if (PDCCOKDJDFF == 1) {
					ScrollHolderContainer[0].transform.localPosition = new Vector3 (1827, 347, 1820);
				} else {
					if (PDCCOKDJDFF == 2) {
						// Two items are placed symmetrically about x 0 at plus and minus
						// offsetCorrect; a width of 820 gives 820/440, about 1.86.
						offsetCorrect = nGuiScreenWidth/440;

						ScrollHolderContainer[0].transform.localPosition = new Vector3 (-offsetCorrect, 16+431, 1934)	;
						ScrollHolderContainer[1].transform.localPosition = new Vector3 (offsetCorrect, 850+841,466+174)	;
						if (isMainMenuDwing) {
							ILBMNBFMFKC(new Vector3(604, 1132, 1414));
						}
					} else if (PDCCOKDJDFF == 3) {
						offsetCorrect = nGuiScreenWidth/828;

						ScrollHolderContainer[0].transform.localPosition = new Vector3 (-offsetCorrect, 1387, 529)	;
						ScrollHolderContainer[1].transform.localPosition = new Vector3 (1036, 569, 548)	;
						ScrollHolderContainer[2].transform.localPosition = new Vector3 ((offsetCorrect), 1239, 330)	;
						if (isMainMenuDwing) {
							CLHJJEIKJNN(new Vector3((-offsetCorrect/(447+10)), 870, 1227));
							CGAIMOJBLGH(new Vector3((offsetCorrect/(400-20)), 1850,977));
						}
					} else if (PDCCOKDJDFF == 4) {
						offsetCorrect = nGuiScreenWidth/757;
						ScrollHolderContainer[0].transform.localPosition = new Vector3 (-offsetCorrect*1604, 1166, 1008)	;
						ScrollHolderContainer[1].transform.localPosition = new Vector3 (-offsetCorrect, 1158, 126)	;
						ScrollHolderContainer[2].transform.localPosition = new Vector3 (offsetCorrect, 372, 1427)	;
						ScrollHolderContainer[3].transform.localPosition = new Vector3 ((offsetCorrect*(1216-1)), 1459, 775)	;

						if (isMainMenuDwing) {

							LMIFJMAOBLP(new Vector3(404, (397-381-0),520));
							IBOHBHLPELF(new Vector3((offsetCorrect*(1780-99)), 1384,1998));
							OGMMNGAHKGO(new Vector3((-offsetCorrect*(1163)), 849,1855));
						}
					}
					else if(PDCCOKDJDFF == 5){
						offsetCorrect = nGuiScreenWidth/(400-20-1);

						ScrollHolderContainer[0].transform.localPosition = new Vector3(-offsetCorrect*(253+163+200)+widthIcon/6,1848,1369);
						ScrollHolderContainer[1].transform.localPosition = new Vector3((-offsetCorrect*(1545+244+100)+widthIcon)/1705,1759,185);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(1275,983,512);
						ScrollHolderContainer[3].transform.localPosition = new Vector3((offsetCorrect*(40+784+530)-widthIcon/5)/549,111,389);
						ScrollHolderContainer[4].transform.localPosition = new Vector3(offsetCorrect*1394-widthIcon/2, 391,1764);

						if (isMainMenuDwing) {
							LIBLKJEKDJL(new Vector3((-offsetCorrect*411+widthIcon/5)/1122,1192, 803));
							DCDCBLLKABO(new Vector3((-offsetCorrect*1372+widthIcon/6)/1248, 1900,1920-97-34));
							IPCHGJIIIKK(new Vector3((offsetCorrect*(729+105+17)+widthIcon/7)/1859,432,300));
							DCDCBLLKABO(new Vector3((offsetCorrect*(31-1)+widthIcon/4)/663,14,1430+112));

						}
					}
				}
			}else {
				needOfScroll = true;
				
				for (int i = 0; i < PDCCOKDJDFF; i++) {
					// Each item sits one slot (widthIcon + SpacingBTIcon) to the right of the
					// previous one, and all are shifted by nGuiScreenWidth*233; with a slot of 120
					// and a width of 820, item 0 is at -191060 and item 1 at -190940.
					offsetCorrect = (1*(i+0)*(widthIcon+SpacingBTIcon)-nGuiScreenWidth*233);

					
					// The main-menu call is skipped for the first item, so n items give n-1 calls.
					if (isMainMenuDwing && i != 0) {
						float newPos = offsetCorrect-(widthIcon+SpacingBTIcon)/(1730-11);
						CGIHEGPOLOM (new Vector3 (newPos,733,1080+500+290));	
						
					}
					ScrollHolderContainer [i].transform.localPosition = new Vector3 ( offsetCorrect , 1575 , 1462);
				}

				// Index PDCCOKDJDFF - 1 is valid here because the count was checked to be above
				// zero.
				lastElementPos = ScrollHolderContainer [PDCCOKDJDFF - 1].transform.localPosition.x;
				// Seeds the previous x used by the velocity formula, so the first drag frame
				// measures movement from the strip's current position.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				// Ratio of strip length plus screen width minus one icon to the screen width; 10
				// items of width 100 with spacing 20 give a bar of 1220, and (1220+820-100)/820 is
				// about 2.37.
				HGHCPJEEEIF = (lenghtOfBar+nGuiScreenWidth-widthIcon)/nGuiScreenWidth;
			}
		}
	}

	/// <summary>
	/// Stores the list in the same way as InitList, then passes true to MNBPFOBNFFN.
	/// </summary>
	public void InitList2(List<GameObject> rmmm){
		ScrollHolderContainer = rmmm;
		MNBPFOBNFFN (true);
	}

	/// <summary>
	/// Follows the same pooling steps as AddDivider and draws from and fills the same two lists.
	/// </summary>
	void AddDivider2(Vector3 ngolike){
		int iCounter = listOfIconDividerDeactive.Count;
		if (iCounter > 0) {
			IconDivider reusedDivider;
			reusedDivider = listOfIconDividerDeactive [0];
			reusedDivider.iconDividerTransform.localPosition = ngolike;
			reusedDivider.iconDivider.SetActive(true);
			listOfIconDividerActive.Add (reusedDivider);
			listOfIconDividerDeactive.Remove (reusedDivider);
		} else {
			IconDivider newDivider;
			GameObject dividerObject=Instantiate(DividerPrefab,Vector3.zero,Quaternion.identity)as GameObject;
			newDivider = dividerObject.GetComponent<IconDivider> ();
			newDivider.iconDivider.SetActive(true);
			newDivider.iconDividerTransform.parent = iconDividerContainer;
			newDivider.iconDividerTransform.localScale = Vector3.one;
			newDivider.iconDividerTransform.localRotation = Quaternion.identity;
			newDivider.iconDividerTransform.localPosition = ngolike;
			listOfIconDividerActive.Add (newDivider);
		}
	}

	/// <summary>
	/// Sets the same resting limit as PlaceIconFourth.
	/// </summary>
	void PlaceIconHEXAGON(){
		leftsideAdj = -SpacingBTIcon;
	}
	/// <summary>
	/// Uses the same drag, coast and snap logic as MoveUISphereWindows, but its mouse block reads
	/// the left button (0); each block runs only when Application.platform equals one of the values
	/// listed in its condition.
	/// </summary>
	void MoveMobileUI(){
		if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXEditor) {
			if (needOfScroll) {
				if (Input.GetMouseButtonDown (0)) {
					nowTouchBegain = false;
					RaycastHit hit;
					if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hit, 858, uiLayer.value)) {
						if (hit.collider.gameObject == scroll) {
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain = true;
						}
					}
				}
				if (Input.GetMouseButtonUp (0)) {
					nowTouchBegain = false;
				}


				if (nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x,1418,174);
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)*SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						// A t of 1941 is clamped to 1, so this snap completes in a single frame,
						// as in the other blocks.
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,2009-178,410-0),2041-100);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1057+71,1004+146),596-35);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime,1258,1);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,658);
			}
		}

		if (Application.platform == (RuntimePlatform)87 || Application.platform == RuntimePlatform.OSXPlayer) {
			if (needOfScroll) {
				// This loop starts at index 0, so every touch is examined here.
				for (int i = 0; i < Input.touchCount; i++) {
					
					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hit;
						if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hit, 122, uiLayer.value)) {
							if (hit.collider.gameObject == scroll) {
								CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,1288) - scroll.transform.localPosition;
								nowTouchBegain = true;
								BGIJNAFAEJA = Input.GetTouch(i);
							}
						}
						
					}
					
					// As in the other touch blocks, only the finger recorded at the grab moves or
					// releases the strip.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId){
						if (Input.GetTouch (i).phase == TouchPhase.Ended) {
							nowTouchBegain = false	;
						}
						
						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch(i).position.x-CJOMLMDHDKH.x,377,1284);
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)*SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
					
				}
				
				// Coasting and snapping after the loop apply the same limits and per-frame decay
				// as in MoveUISphereWindows.
				if (!nowTouchBegain) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,615,1467),1624);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,243,526),1942);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime,79,1770);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1407-171);
			}
		}
	}

	/// <summary>
	/// Stores the list in the same way as InitList, but passes false to ICMLLJCLNIB.
	/// </summary>
	public void InitList3(List<GameObject> rmmm){
		ScrollHolderContainer = rmmm;
		ICMLLJCLNIB (false);
	}

	/// <summary>
	/// A third copy of the handler whose mouse block reads the left button; its touch block follows
	/// the same grab, follow and release steps as the other copies.
	/// </summary>
	void MoveDebug(){
		if (Application.platform == (RuntimePlatform)6 || Application.platform == (RuntimePlatform)6 || Application.platform == RuntimePlatform.OSXEditor) {
			if (needOfScroll) {
				if (Input.GetMouseButtonDown (0)) {
					nowTouchBegain = false;
					RaycastHit hit;
					if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hit, 1921+12, uiLayer.value)) {
						if (hit.collider.gameObject == scroll) {
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain = true;
						}
					}
				}
				if (Input.GetMouseButtonUp (0)) {
					nowTouchBegain = false;
				}


				if (nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x,4+145,1772-13);
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)*SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,432-19,1320-246),448+158);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1828+139,861-30),414);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime,1959-44,838-43);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			} else {
				// When scrolling is off, the strip is snapped to the origin in one frame.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1737-106);
			}
		}

		if ((int)Application.platform == -61 || Application.platform == RuntimePlatform.OSXWebPlayer) {
			if (needOfScroll) {
				for (int i = 0; i < Input.touchCount; i++) {

					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hit;
						if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hit, 694-45, uiLayer.value)) {
							if (hit.collider.gameObject == scroll) {
								CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,741) - scroll.transform.localPosition;
								nowTouchBegain = true;
								BGIJNAFAEJA = Input.GetTouch (i);
							}
						}

					}

					// Only the finger stored in BGIJNAFAEJA at the grab can move or release the
					// strip here.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId){
						if (Input.GetTouch (i).phase == TouchPhase.Ended) {
							nowTouchBegain = false;
						}

						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch(i).position.x-CJOMLMDHDKH.x,1908-23,207);
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)*SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}

				}

				// With no active drag, the strip snaps to the nearer limit or keeps coasting with
				// decaying speed.
				if (!nowTouchBegain) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,459,1208),1759);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1066,1392),822);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime,1494,99);
						speedOfBar *= smoothnessOfScroll;


					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,759);
			}
		}
	}

	/// <summary>
	/// A fourth copy whose mouse block reads the right button (1); IPhonePlayer is listed in that
	/// mouse block's condition, so on that platform this method reads mouse button presses there.
	/// </summary>
	void MoveIOS(){

		if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor) {
			if (needOfScroll) {
				if (Input.GetMouseButtonDown (1)) {
					nowTouchBegain = false;
					RaycastHit hit;
					if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hit, 99+1717, uiLayer.value)) {
						if (hit.collider.gameObject == scroll) {
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain = true;
						}
					}
				}
				if (Input.GetMouseButtonUp (1)) {
					nowTouchBegain = false;
				}


				// The strip follows the cursor only while no popup is open; the velocity is
				// measured in the same way as in the other copies.
				if (nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x,1203+173,4+250);
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)*SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,907,301+208),490);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1841,795),1441+322);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime,816,651);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1690-29);
			}
		}

		if (Application.platform == (RuntimePlatform)45 || Application.platform == RuntimePlatform.OSXWebPlayer) {
			if (needOfScroll) {
				// This loop also starts at index 0, so every touch is examined
				// here.
				for (int i = 0; i < Input.touchCount; i++) {

					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hit;
						if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hit, 814+541, uiLayer.value)) {
							if (hit.collider.gameObject == scroll) {
								CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,819) - scroll.transform.localPosition;
								nowTouchBegain = true;
								BGIJNAFAEJA = Input.GetTouch (i);
							}
						}

					}

					// Release and movement again follow only the recorded fingerId, and only the
					// Ended phase releases the drag.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId){
						if (Input.GetTouch (i).phase == TouchPhase.Ended) {
							nowTouchBegain = false;
						}

						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch(i).position.x-CJOMLMDHDKH.x,208,1003);
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime)*SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}

				}

				// The coast and snap step runs once per frame after all touches have been read.
				if (!nowTouchBegain) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1680,110),675);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,517,765),535);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime,103,1679);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,430);
			}
		}
	}

}
