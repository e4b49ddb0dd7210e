/*
 * Drives a horizontal strip of items. The layout methods place the items along x and decide
 * whether the strip needs scrolling. The per-frame handlers then move the strip's first
 * grandchild, held in scroll: they drag it, let it coast with inertia, and pull it back inside its
 * bounds. The handlers read what layout leaves in lenghtOfBar, nGuiScreenWidth, needOfScroll and
 * MIFFCKBIBFD. Mouse and touch paths share nowTouchBegain and the grab offset in CJOMLMDHDKH, and
 * divider objects move between an active list and an inactive pool.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class MPScrollHolder : MonoBehaviour {

	/// <summary>
	/// Per-frame drag handler. A press or touch that starts on the scroll collider begins a drag
	/// that follows the pointer on x. Once released, the strip keeps moving at speedOfBar, which
	/// decays by smoothnessOfScroll on each call, unless it sits past an edge, in which case it is
	/// put back on that edge. When needOfScroll is false the strip is returned to the origin
	/// instead.
	/// </summary>
	void HandleScrollInput(){
		if(Application.platform == (RuntimePlatform)6||Application.platform == RuntimePlatform.WindowsPlayer||Application.platform == RuntimePlatform.OSXEditor){
			if(needOfScroll==true){
				// A new press always clears the drag first, so a press that misses the strip stops
				// any drag in progress.
				if(Input.GetMouseButtonDown(0)){
					nowTouchBegain=false;
					RaycastHit hit;
					// The ray goes from UICam through the cursor and only hits colliders on
					// uiLayer; the drag starts only if the hit object is the strip itself.
					if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit,361f, uiLayer.value)){
						if(hit.collider.gameObject==scroll){
							// The offset between the pointer and the strip's local position is
							// kept for the whole drag, so the strip does not jump to the cursor.
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain=true;
						}
					}
				}
				// Releasing the button anywhere ends the drag, whether or not the pointer is still
				// over the strip.
				if(Input.GetMouseButtonUp(0)){
					nowTouchBegain=false;
				}

				if(nowTouchBegain==true&&mmc.PopupOpen==false){
					// Only x follows the pointer, minus the stored offset. For example, a press at
					// x 500 on a strip at -200 gives an offset of 700, and moving the pointer to
					// 520 places the strip at -180. Dragging is suspended while mmc.PopupOpen is
					// true, and the strip then falls through to the coast and edge branches.
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1772f, 73f);
					// Velocity is the x change since the last frame divided by the frame time and
					// scaled by SpeedMultiplyer. Moving 6 units in 0.02 s with a multiplier of 1
					// gives 300 units per second, which becomes the fling speed after release.
					// MIFFCKBIBFD then holds this frame's x for the next difference.
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				}
				else if(scroll.transform.localPosition.x > leftsideAdj){
					// Past the upper bound leftsideAdj. Vector3.Lerp clamps its factor to 1, so a
					// factor this large places the strip exactly on the bound in a single frame,
					// along with the fixed y and z.
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj,1816f, 826f),1349f);
				}
				else if(scroll.transform.localPosition.x<-lenghtOfBar+nGuiScreenWidth-widthIcon){
					// The lower bound is -lenghtOfBar + nGuiScreenWidth - widthIcon. With a bar of
					// 1220, a width of 820 and icons of 100 it is -500, and the clamped factor
					// snaps the strip there in one frame.
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1395f, 930f),327f);
				}
				else{
					// Inside the bounds and not dragged, the strip coasts. With smoothnessOfScroll
					// at 0.9, a speed of 300 becomes 270 and then 243, so the motion dies out
					// geometrically when that value is below 1.
					scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar*Time.deltaTime, 1183f, 418f);
					speedOfBar*=smoothnessOfScroll;
				}
			}
			else{
				// Without scrolling the strip goes back to the origin, again in one frame because
				// the Lerp factor is clamped.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,541f);
			}
		}

		if(Application.platform == RuntimePlatform.Android||Application.platform == RuntimePlatform.IPhonePlayer||Application.platform == RuntimePlatform.WindowsWebPlayer){
			if(needOfScroll==true){
				// Every touch is checked. A touch that begins on the strip becomes the tracked
				// one, and only the touch whose fingerId matches BGIJNAFAEJA can move or release
				// the strip.
				for(int i=0; i<Input.touchCount;i++){

					// Any new touch clears the drag before testing whether it landed on the strip.
					if (Input.GetTouch(i).phase == TouchPhase.Began){
						nowTouchBegain=false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit,1953f, uiLayer.value)){
							if(hit.collider.gameObject==scroll){
								// The offset is taken from the touch's own position with a fixed
								// z, minus the strip's position.
								CJOMLMDHDKH = new Vector3(Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, 912f)- scroll.transform.localPosition;
								nowTouchBegain=true;
								// Touch is a struct, so this stores a snapshot; only its fingerId
								// is compared on later frames.
								BGIJNAFAEJA = Input.GetTouch (i);
							}
						}
					}

					if(BGIJNAFAEJA.fingerId==Input.GetTouch(i).fingerId){
						// Lifting the tracked finger ends the drag.
						if(Input.GetTouch(i).phase == TouchPhase.Ended){
							nowTouchBegain=false;
						}

						if(nowTouchBegain==true && mmc.PopupOpen==false){
							scroll.transform.localPosition = new Vector3(Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 469f, 1778f);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}

				// Coasting and edge handling run once per call, after all touches have been
				// processed, and only when no drag is active.
				if(nowTouchBegain==false){
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj,65f, 1859f),457f);
					}
					else if(scroll.transform.localPosition.x<-lenghtOfBar+nGuiScreenWidth-widthIcon){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,899f, 1288f),1225f);
					}
					else{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar*Time.deltaTime, 1254f, 1810f);
						speedOfBar*=smoothnessOfScroll;
					}
				}
			}
			else{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,156f);
			}
		}
	}

	/// <summary>
	/// Same drag, snap and coast logic as HandleScrollInput under different platform tests. Each
	/// branch writes its own fixed y, z and Lerp factor.
	/// </summary>
	void HandleScrollInputReleased(){
		if(Application.platform == (RuntimePlatform)6||Application.platform == RuntimePlatform.OSXWebPlayer||Application.platform == RuntimePlatform.OSXEditor){
			if(needOfScroll==true){
				if(Input.GetMouseButtonDown(0)){
					nowTouchBegain=false;
					RaycastHit hit;
					if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit,1820f, uiLayer.value)){
						if(hit.collider.gameObject==scroll){
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain=true;
						}
					}
				}
				if(Input.GetMouseButtonUp(0)){
					nowTouchBegain=false;
				}

				if(nowTouchBegain==true&&mmc.PopupOpen==false){
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1477f, 1640f);
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				}
				else if(scroll.transform.localPosition.x > leftsideAdj){
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj,1802f, 624f),1407f);
				}
				else if(scroll.transform.localPosition.x<-lenghtOfBar+nGuiScreenWidth-widthIcon){
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1139f, 1965f),641f);
				}
				else{
					scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar*Time.deltaTime, 1333f, 1587f);
					speedOfBar*=smoothnessOfScroll;
				}
			}
			else{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,526f);
			}
		}

		if((int)Application.platform == -58||Application.platform == RuntimePlatform.OSXEditor){
			if(needOfScroll==true){
				for(int i=0; i<Input.touchCount;i++){

					if (Input.GetTouch(i).phase == TouchPhase.Began){
						nowTouchBegain=false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit,765f, uiLayer.value)){
							if(hit.collider.gameObject==scroll){
								CJOMLMDHDKH = new Vector3(Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, 1326f)- scroll.transform.localPosition;
								nowTouchBegain=true;
								BGIJNAFAEJA = Input.GetTouch (i);
							}
						}
					}

					if(BGIJNAFAEJA.fingerId==Input.GetTouch(i).fingerId){
						if(Input.GetTouch(i).phase == TouchPhase.Ended){
							nowTouchBegain=false;
						}

						if(nowTouchBegain==true && mmc.PopupOpen==false){
							scroll.transform.localPosition = new Vector3(Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 735f, 1625f);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}

				if(nowTouchBegain==false){
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj,682f, 583f),1370f);
					}
					else if(scroll.transform.localPosition.x<-lenghtOfBar+nGuiScreenWidth-widthIcon){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,153f, 239f),907f);
					}
					else{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar*Time.deltaTime, 318f, 1939f);
						speedOfBar*=smoothnessOfScroll;
					}
				}
			}
			else{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,503f);
			}
		}
	}

	/// <summary>
	/// Keeps the caller's list itself rather than a copy, because List is a reference type; later
	/// changes the caller makes are therefore seen by layout.
	/// </summary>
	public void InitializeScrollBar(List<GameObject> ScrollHolderContainerTemp){
		ScrollHolderContainer = ScrollHolderContainerTemp;
		PHGOMLKHBJD(false);
	}

	/// <summary>
	/// leftsideAdj is the upper x bound that the input handlers snap the strip back to.
	/// </summary>
	void ResetLeftSideAdjustment(){
		leftsideAdj=- SpacingBTIcon;
	}

	/// <summary>
	/// Places a divider at targetPos. It reuses an inactive pooled divider when more than one is
	/// available and otherwise instantiates DividerPrefab; either way the divider ends up in
	/// listOfIconDividerActive.
	/// </summary>
	void CreateIconDivider(Vector3 targetPos){
		int sizeListOfIconDivider = listOfIconDividerDeactive.Count;
		if(sizeListOfIconDivider>1){
			// The entry at index 1 is taken, then moved from the inactive list to the active list.
			IconDivider tempIcon=listOfIconDividerDeactive[1];
			tempIcon.iconDividerTransform.localPosition = targetPos;
			tempIcon.iconDivider.SetActive(true);
			listOfIconDividerActive.Add(tempIcon);
			listOfIconDividerDeactive.Remove(tempIcon);
		}
		else{
			IconDivider tempIcon;
			var newObjectGameObject = GameObject.Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
			tempIcon = newObjectGameObject.GetComponent<IconDivider>();
			tempIcon.iconDivider.SetActive(true);
			// New dividers are parented under iconDividerContainer with unit scale and no
			// rotation, so targetPos is read in that container's local space.
			tempIcon.iconDividerTransform.parent = iconDividerContainer;
			tempIcon.iconDividerTransform.localScale = Vector3.one;
			tempIcon.iconDividerTransform.localRotation = Quaternion.identity;
			tempIcon.iconDividerTransform.localPosition = targetPos;
			listOfIconDividerActive.Add(tempIcon);
		}
	}

	/// <summary>
	/// Lays out the items and sets needOfScroll. Up to three items that fit within nGuiScreenWidth
	/// are spread evenly around the centre with no scrolling. Otherwise items are placed one icon
	/// pitch apart from the left edge and the strip becomes scrollable. With AnimationBool set,
	/// DCDCBLLKABO receives positions between neighbouring items. An empty list positions nothing.
	/// </summary>
	public void ArrangeObject(bool AnimationBool = false){
		KAHCJNPPKCE();

		// scroll is the first child of the first child, so the hierarchy must have that shape or
		// GetChild throws.
		scroll = transform.gameObject.transform.GetChild(0).GetChild(0).gameObject;
		// The visible width is twice the anchor's distance from the centre plus 2.5 percent: an
		// anchor at x -400 gives 2 × 400 × 1.025 = 820.
		nGuiScreenWidth = 2f*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ=2;
		ILJFEBAEJJK=1;

		if(PDCCOKDJDFF>0){
			// The full length is one spacing more than count times pitch: 10 icons of 100 with
			// spacing 20 give 10 × 120 + 20 = 1220.
			lenghtOfBar = PDCCOKDJDFF*(widthIcon + SpacingBTIcon) + SpacingBTIcon;
			// Both conditions must hold, so four items that fit still take the scrolling path.
			if(lenghtOfBar<=nGuiScreenWidth&&PDCCOKDJDFF<=3){
				needOfScroll=false;
				if(PDCCOKDJDFF==1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(0,0,0);	
				}
				else  if(PDCCOKDJDFF==2){
					// Two items sit a quarter of the width either side of the centre. With a width
					// of 820 they go to -205 and 205, and the call receives the centre between
					// them.
					float difference = nGuiScreenWidth/4;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-difference,0,0);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(difference,0,0);
					if(AnimationBool==true){
						DCDCBLLKABO( new Vector3(0,0,0));
					}
				}
				else if(PDCCOKDJDFF==3){
					// Three items sit at -width/3, 0 and width/3. The calls receive the midpoints
					// ±difference/2, e.g. ±136.7 for a width of 820.
					float difference = nGuiScreenWidth/3;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-difference,0,0);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(0,0,0);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(difference,0,0);
					if(AnimationBool==true){
						DCDCBLLKABO( new Vector3(-difference/2,0,0));
						DCDCBLLKABO(new Vector3(difference/2,0,0));	
					}
				}
				else if(PDCCOKDJDFF==4){
					// Four items sit at odd multiples of an eighth of the width, giving equal
					// gaps; the calls receive the three midpoints 0 and ±2·difference.
					float difference = nGuiScreenWidth/8;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-difference*3,0,0);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-difference,0,0);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(difference,0,0);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(difference*3,0,0);
					if(AnimationBool==true){
						DCDCBLLKABO(new Vector3(0,0,0));
						DCDCBLLKABO(new Vector3(difference*2,0,0));
						DCDCBLLKABO(new Vector3(-difference*2,0,0));
					}
				}
				else if(PDCCOKDJDFF==5){

					// With five items, the outer ones sit at ±2/5 of the width pulled in by a
					// quarter icon. The inner ones sit halfway between those and the centre.
					float difference = nGuiScreenWidth/5;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-difference*2+ widthIcon/4,0,0);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-difference*2+ widthIcon/4)/2,0,0);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(0,0,0);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((difference*2- widthIcon/4)/2,0,0);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(difference*2- widthIcon/4,0,0);
					if(AnimationBool==true){
						DCDCBLLKABO(new Vector3((-difference*2+ widthIcon/4)/2,0,0));
						DCDCBLLKABO(new Vector3((-difference*2+ widthIcon/4)/4,0,0));
						DCDCBLLKABO(new Vector3((difference*2+ widthIcon/4)/2,0,0));
						DCDCBLLKABO(new Vector3((difference*2+ widthIcon/4)/4,0,0));
					}
				}
			}
			else{
				needOfScroll=true;
				for(int i = 0; i<PDCCOKDJDFF;i++){
					// Item i sits (i+1) pitches from the left edge at -width/2. With a pitch of
					// 120 and a width of 820, item 0 is at -290 and item 1 at -170.
					float difference = (i+1)*(widthIcon+SpacingBTIcon)-(nGuiScreenWidth*0.5f);
					if(AnimationBool==true){
						if(i>0){
							// For every item after the first, stepping half a pitch back gives the
							// midpoint between it and the previous item, e.g. -230 between -290
							// and -170.
							float halfDifference = difference-(widthIcon+SpacingBTIcon)/2;
							DCDCBLLKABO(new Vector3(halfDifference,0,0));
						}
					}
							ScrollHolderContainer[i].transform.localPosition = new Vector3(difference,0,0);
				}
				lastElementPos=ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				// Resets the drag reference to the strip's current x, so the first drag frame
				// after layout does not produce a spike in speedOfBar.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG=Time.deltaTime;
				// Ratio of total travel to visible width: (1220 + 820 - 100) / 820 ≈ 2.37 with the
				// numbers above.
				HGHCPJEEEIF = (lenghtOfBar+nGuiScreenWidth-widthIcon)/nGuiScreenWidth;
			}
		}
	}

	/// <summary>
	/// Like InitializeScrollBar, this keeps the caller's list by reference before making the call
	/// below.
	/// </summary>
	public void InitializeScrollBarSevold(List<GameObject> ScrollHolderContainerTemp){
		ScrollHolderContainer = ScrollHolderContainerTemp;
		KABBJIFKDKJ(true);
	}

	/// <summary>
	/// Variant of HandleScrollInput whose mouse drag uses button 1, Unity's secondary (right)
	/// button, for both press and release. Its touch block runs for the platforms in its own test.
	/// </summary>
	void HandleScrollInputAlternate(){
		if(Application.platform == RuntimePlatform.WindowsWebPlayer||Application.platform == RuntimePlatform.WindowsPlayer||Application.platform == RuntimePlatform.OSXEditor){
			if(needOfScroll==true){
				if(Input.GetMouseButtonDown(1)){
					nowTouchBegain=false;
					RaycastHit hit;
					if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit,1415f, uiLayer.value)){
						if(hit.collider.gameObject==scroll){
							CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
							nowTouchBegain=true;
						}
					}
				}
				if(Input.GetMouseButtonUp(1)){
					nowTouchBegain=false;
				}

				if(nowTouchBegain==true&&mmc.PopupOpen==false){
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1617f, 82f);
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				}
				else if(scroll.transform.localPosition.x > leftsideAdj){
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj,1424f, 539f),947f);
				}
				else if(scroll.transform.localPosition.x<-lenghtOfBar+nGuiScreenWidth-widthIcon){
					scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1315f, 1503f),729f);
				}
				else{
					scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar*Time.deltaTime, 240f, 296f);
					speedOfBar*=smoothnessOfScroll;
				}
			}
			else{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1754f);
			}
		}

		if((int)Application.platform == -13||Application.platform == RuntimePlatform.WindowsWebPlayer){
			if(needOfScroll==true){
				for(int i=0; i<Input.touchCount;i++){

					if (Input.GetTouch(i).phase == TouchPhase.Began){
						nowTouchBegain=false;
						RaycastHit hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit,1218f, uiLayer.value)){
							if(hit.collider.gameObject==scroll){
								CJOMLMDHDKH = new Vector3(Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, 1881f)- scroll.transform.localPosition;
								nowTouchBegain=true;
								BGIJNAFAEJA = Input.GetTouch (i);
							}
						}
					}

					if(BGIJNAFAEJA.fingerId==Input.GetTouch(i).fingerId){
						if(Input.GetTouch(i).phase == TouchPhase.Ended){
							nowTouchBegain=false;
						}

						if(nowTouchBegain==true && mmc.PopupOpen==false){
							scroll.transform.localPosition = new Vector3(Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 1063f, 1741f);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}

				if(nowTouchBegain==false){
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj,585f, 1983f),1323f);
					}
					else if(scroll.transform.localPosition.x<-lenghtOfBar+nGuiScreenWidth-widthIcon){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon,1202f, 1637f),1871f);
					}
					else{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar*Time.deltaTime, 59f, 1759f);
						speedOfBar*=smoothnessOfScroll;
					}
				}
			}
			else{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1917f);
			}
		}
	}

	/// <summary>
	/// Returns every active divider to the pool: each one is deactivated and appended to
	/// listOfIconDividerDeactive. The active list is emptied only after the loop, so indices stay
	/// valid while iterating.
	/// </summary>
	void ClearIconDivider(){
		int activeListCount = listOfIconDividerActive.Count;
		for(int i = 0;i<activeListCount;i++){
			IconDivider tempIcon = listOfIconDividerActive[i];
			tempIcon.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(tempIcon);	
		}
		listOfIconDividerActive.Clear ();
	}

	/// <summary>
	/// Same assignment as ResetLeftSideAdjustment: the strip's upper x bound becomes
	/// -SpacingBTIcon.
	/// </summary>
	void ApplyLeftSideAdjustment(){
		leftsideAdj=- SpacingBTIcon;
	}

	/// <summary>
	/// Lays out the items with the same structure as ArrangeObject but its own constants. It calls
	/// LCJJAHFPIIJ first and passes positions to several separately named methods instead of one.
	/// </summary>
	public void RestartLoadMaterials(bool AnimationBool=false)
	{
		LCJJAHFPIIJ();
		scroll = transform.gameObject.transform.GetChild(0).GetChild(0).gameObject;


		nGuiScreenWidth = 2f*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ=7;
		ILJFEBAEJJK=1;
		// With one item or none, nothing below runs, and only the fields set above change.
		if(PDCCOKDJDFF>1){
			lenghtOfBar = PDCCOKDJDFF*(widthIcon + SpacingBTIcon) + SpacingBTIcon;
			if(lenghtOfBar<=nGuiScreenWidth&&PDCCOKDJDFF<=1){
				needOfScroll=false;
				if(PDCCOKDJDFF==1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1618,614,665);	
				}
				else if(PDCCOKDJDFF==2){
					float difference = nGuiScreenWidth/886;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-difference,1882,376);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(difference,1656,589);
					if(AnimationBool==true){
						LIBLKJEKDJL( new Vector3(755,766,814));
					}
				}
				else if(PDCCOKDJDFF==3){
					float difference = nGuiScreenWidth/1169;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-difference,856,318);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(1107,1811,172);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(difference,175,1288);
					if(AnimationBool==true){
						ILBMNBFMFKC( new Vector3(-difference/382,453,988));
						HALCODNKMAL(new Vector3(difference/1729,1454,581));	
					}
				}
				else if(PDCCOKDJDFF==4){
					float difference = nGuiScreenWidth/1127;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-difference*1101,1450,1546);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(-difference,80,1220);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(difference,1231,45);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(difference*424,1235,1292);
					if(AnimationBool==true){
						CreateIconDivider(new Vector3(1582,171,1455));
						EKICHOHMFEB(new Vector3(difference*1823,220,424));
						CLHJJEIKJNN(new Vector3(-difference*974,1037,481));
					}
				}
				else if(PDCCOKDJDFF==5){
					float difference = nGuiScreenWidth/1322;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-difference*1772+ widthIcon/1,78,1794);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-difference*902+ widthIcon/6)/721,1731,1919);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(1955,1273,146);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((difference*1284- widthIcon/7)/1747,41,1138);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(difference*845- widthIcon/5,1203,1956);
					if(AnimationBool==true){
						PPKKOEBJFDH(new Vector3((-difference*1119+ widthIcon/2)/338,691,1395));
						CGIHEGPOLOM(new Vector3((-difference*1577+ widthIcon/3)/1815,378,146));
						CFOKEPBICHC(new Vector3((difference*1265+ widthIcon/1)/1084,666,1798));
						FLKKMCCPFAM(new Vector3((difference*833+ widthIcon/6)/1251,444,1364));
					}
				}
			}
			else{
				needOfScroll=true;
				for(int i = 0; i<PDCCOKDJDFF;i++){
					// Uses the same pitch-based spacing as ArrangeObject, offset by
					// nGuiScreenWidth × 468; the divider calls start from the third item (i > 1).
					float difference = (i+1)*(widthIcon+SpacingBTIcon)-(nGuiScreenWidth*468f);
					if(AnimationBool==true){
						if(i>1){
							float halfDifference = difference-(widthIcon+SpacingBTIcon)/535;
							FLKKMCCPFAM(new Vector3(halfDifference,142,846));
						}
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(difference,1926,207);
				}
				// Same bookkeeping as at the end of ArrangeObject: the last item's x, a reset drag
				// reference, and the length-to-width ratio.
				lastElementPos=ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG=Time.deltaTime;
				HGHCPJEEEIF = (lenghtOfBar+nGuiScreenWidth-widthIcon)/nGuiScreenWidth;
			}
		}
	}
}
