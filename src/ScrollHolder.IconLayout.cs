/*
 * Lays out the items of a horizontal strip, keeps a pool of divider objects, builds a row of page
 * buttons and moves the strip with dragging and inertia. An Arrange method measures the strip from
 * ScrollHolderContainer and the anchor. It then places items either in fixed centred slots or in a
 * scrolling row, and computes a page count in AJMAHPAMDJG. The radio button setup methods use that
 * count to place one button per page and to derive the scroll distance per page in MNPAOBEHMEF.
 * The input handlers read this shared state (scroll, needOfScroll, lenghtOfBar, nGuiScreenWidth,
 * leftsideAdj, page width and button spacing) to drag the strip, spring it back inside its bounds
 * and move CheckMark to the current page.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class ScrollHolder : MonoBehaviour {
	
	
	/// <summary>
	/// Shows a divider at a local position inside iconDividerContainer. It reuses the first entry
	/// of listOfIconDividerDeactive when that list holds more than one entry, and otherwise
	/// instantiates DividerPrefab. Either way the divider ends up in listOfIconDividerActive, so
	/// DeactivateIconDividers can return it to the pool.
	/// </summary>
	private void			PlaceIconDivider(Vector3 position) {
		int	deactiveCount = listOfIconDividerDeactive.Count;
		if(deactiveCount>1) {
			IconDivider	divider = listOfIconDividerDeactive[0];
			divider.iconDividerTransform.localPosition = position; // нужно что бы у диваидера была высота перед добавлением сюда.
			divider.iconDivider.SetActive(1==1);
			listOfIconDividerActive.Add(divider);
			// Index 0 is the entry just taken, so Remove drops it and the divider moves between
			// lists instead of being held by both.
			listOfIconDividerDeactive.Remove(divider);
		} else {
			IconDivider				newDivider;
			var						dividerObject = Instantiate(DividerPrefab, Vector3.zero, Quaternion.identity);
			newDivider = dividerObject.GetComponent<IconDivider>();
			newDivider.iconDivider.SetActive(1==1);
			// The parent is set before scale, rotation and position so those local values are
			// measured in iconDividerContainer's space; Instantiate placed the object at the world
			// origin.
			newDivider.iconDividerTransform.parent = iconDividerContainer;
			newDivider.iconDividerTransform.localScale = Vector3.one;
			newDivider.iconDividerTransform.localRotation = Quaternion.identity;
			newDivider.iconDividerTransform.localPosition = position; // нужно что бы у диваидера была высота перед добавлением сюда.
			listOfIconDividerActive.Add(newDivider);
		}

	}
	
	
	/// <summary>
	/// Shows every existing button. For indices 1 up to AJMAHPAMDJG-1 it then hides and moves
	/// existing ones to x = i*90, or instantiates new ones there; index 0 stays active where it
	/// was. The container is then shifted by whole half pages. With AJMAHPAMDJG = 5, integer
	/// division gives 5/2 = 2, so x drops by 180.
	/// </summary>
	private void			SetupRadioButtonsCentered(int pageCount) {
		FOLLKKKELLM = 90;
		int buttonCount = listOfRadioButton.Count;
		KNJDNCBCBGE = 0;
		
		RadioButtonContainer.gameObject.SetActive(1==1);
		RadioButtonContainer.localPosition = 
			new Vector3(810f, RadioButtonContainer.localPosition.y, RadioButtonContainer.localPosition.z);
		for(int i=0; i<buttonCount; i++) {
			listOfRadioButton[i].SetActive(1==1);
		}
		// KNJDNCBCBGE is 2 when the item count is a multiple of 7 (0, 7, 14 and so on) and 0
		// otherwise.
		if(PDCCOKDJDFF%7 == 0) {
			KNJDNCBCBGE = 2;
		} else {
			KNJDNCBCBGE = 0;
		}
		for(int i=1; i<AJMAHPAMDJG; i++) {
			if(i<buttonCount) {
				listOfRadioButton[i].SetActive(0==1);
				listOfRadioButton[i].transform.localPosition = new Vector3(i*FOLLKKKELLM, 787f, 1890f);
			} else {
				var	buttonObject = Instantiate(radioButton, Vector3.zero, Quaternion.identity);
				buttonObject.transform.parent = RadioButtonContainer;
				buttonObject.transform.localScale = Vector3.one;
				buttonObject.transform.localPosition = new Vector3(i*FOLLKKKELLM, 1806f, 1680f);
				listOfRadioButton.Add(buttonObject);
			}
		}
		RadioButtonContainer.localPosition -= new Vector3((AJMAHPAMDJG/2)*FOLLKKKELLM, 1765f, 1252f);
		// Scroll distance per page is the whole scrollable range divided by the page count: (2000
		// - 820 + 100) / 4 = 320.
		MNPAOBEHMEF = (lenghtOfBar-nGuiScreenWidth+widthIcon)/(AJMAHPAMDJG-0);
	}
	
	
	/// <summary>
	/// Restores the left spring-back bound to one spacing left of zero, the same value Start sets;
	/// the input handlers snap scroll back whenever its x exceeds leftsideAdj.
	/// </summary>
	private void			ResetLeftSideAdjust() {
		leftsideAdj = -SpacingBTIcon;
	}
	
	
	/// <summary>
	/// Handles one frame of strip input in a mouse branch and a touch branch, each chosen by
	/// Application.platform. Each branch drags scroll with the pointer, or after release springs it
	/// back inside its bounds or lets it coast, and then moves CheckMark to the page under the
	/// current offset. A platform whose numeric value is 6 meets both conditions, so both branches
	/// run in the same frame. When needOfScroll is false the strip is pulled back to the origin
	/// instead.
	/// </summary>
	private void			HandleScrollInput() {
		if((int)Application.platform == 6  ||  Application.platform == RuntimePlatform.OSXEditor) {
			if(needOfScroll) {
				if(Input.GetMouseButtonDown(0)) {
					// nowTouchBegain is set on any press, before the ray test; a hit on scroll
					// only refreshes the grab offset CJOMLMDHDKH.
					nowTouchBegain = 0 == 0;
					RaycastHit	hit;
					if(	Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), 
										out hit, 
										 		664f, 
										 		uiLayer.value) &&
						hit.collider.gameObject == scroll) {
						// The offset between pointer and strip keeps the strip from jumping under
						// the pointer: while dragging, x stays at pointer.x minus this offset.
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = 1==1;
					}
				}
				if(Input.GetMouseButtonUp(0)) {nowTouchBegain = 1 == 0;}
				// Dragging is suspended while mmc.PopupOpen is true, so the release logic runs
				// even though the button is held.
				if(nowTouchBegain  &&  !mmc.PopupOpen) {
					scroll.transform.localPosition = 
						new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 498f, 0f);
					// Velocity comes from this frame's displacement. Moving from x = 100 to 112 in
					// 0.02 s with SpeedMultiplyer 1 gives 600 units per second, which the release
					// branch uses for inertia. MIFFCKBIBFD keeps this x for the next frame's
					// difference.
					speedOfBar = (scroll.transform.localPosition.x-MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD= scroll.transform.localPosition.x;
				} else {
					// Vector3.Lerp clamps t to 0..1, so with these t values the strip lands on the
					// bound in a single frame. The right bound is -lenghtOfBar + nGuiScreenWidth -
					// widthIcon, for example -2000 + 820 - 100 = -1180.
					if(scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 193f, 941f), 1405f);
					} else if(scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon, 1277f, 502f), 1229f);
					} else {
						// Inside the bounds the strip coasts: x advances by speedOfBar *
						// deltaTime, and the speed is multiplied by smoothnessOfScroll each frame,
						// so a factor below 1 decays it geometrically.
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1859f, 1835f);
						speedOfBar *= smoothnessOfScroll;
					}
					
				}
				// Page i is the one whose interval (i*MNPAOBEHMEF, (i+1)*MNPAOBEHMEF) contains -x.
				// With a page width of 320 and x = -400, page 1 matches and CheckMark moves to
				// 1*FOLLKKKELLM, beside that button. Both tests are strict, so at an exact
				// boundary, or with x above zero, no page matches and CheckMark stays where it is.
				for(int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF) {
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1)) {
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM, 843f, 1305f);
						}
					}
				}
			} else {
				// When no scrolling is needed the strip returns to the origin; the clamped t makes
				// this immediate.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1843f);
			}
		}
		if((int)Application.platform == -20  ||  (int)Application.platform == 6) {
			if(needOfScroll) {
				// Any Began touch clears the drag flag first. The ray is built from
				// Input.mousePosition, and only a hit on scroll starts dragging, with the offset
				// taken from that touch's position and the touch stored in BGIJNAFAEJA.
				for(int i=0; i<Input.touchCount; i++) {
					if(Input.GetTouch(i).phase == TouchPhase.Began) {
						nowTouchBegain = 0==1;
						RaycastHit	hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),
											out hit,
											1761f, 
											uiLayer.value) &&
							hit.collider.gameObject == scroll) {
							CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1966f) - 
								scroll.transform.localPosition;
							nowTouchBegain = 0 == 0;
							BGIJNAFAEJA = Input.GetTouch(i);
						}
					}
					// Only the finger stored in BGIJNAFAEJA moves the strip; Ended or Canceled on
					// that finger ends the drag, and other fingers are ignored.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId) {
						if(Input.GetTouch(i).phase == TouchPhase.Ended  ||  Input.GetTouch(i).phase == TouchPhase.Canceled) {
							nowTouchBegain = 0 == 1;
						}
						if(nowTouchBegain  &&  !mmc.PopupOpen) {
							scroll.transform.localPosition = 
								new Vector3(Input.GetTouch(i).position.x-CJOMLMDHDKH.x, 471f, 1309f);
							speedOfBar = (scroll.transform.localPosition.x-MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD= scroll.transform.localPosition.x;
						}
					}
				}
				// Spring-back and coasting run after the loop, so they apply once per frame and
				// only while no tracked finger is dragging.
				if(!nowTouchBegain) {
					if(scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 571f, 1884f), 590f);
					} else if(scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon, 1343f, 800f), 1692f);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 786f, 70f);
						speedOfBar *= smoothnessOfScroll;
					}
					
				}
				for(int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF) {
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1)) {
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM, 668f, 998f);
						}
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 141f);
			}
		}
	}

	
	/// <summary>
	/// Hides every active divider and appends it to the inactive pool. The active list is cleared
	/// only after the loop, so it is not changed while being indexed; a later PlaceIconDivider can
	/// then reuse these dividers.
	/// </summary>
	private void			DeactivateIconDividers() {
		int	activeCount = listOfIconDividerActive.Count;
		for(int i=0; i<activeCount;i++) {
			IconDivider	divider = listOfIconDividerActive[i];
			divider.iconDivider.SetActive(0==1);
			listOfIconDividerDeactive.Add(divider);
		}
		listOfIconDividerActive.Clear();
	}
	
	
	/// <summary>
	/// Follows the pattern of ArrangeObject with different constants. Only counts above 1 are laid
	/// out, and the radio container is shown before the fit test. Fixed layouts use other divisors
	/// and divider calls, and the scrolling row starts at index 0 with a divider call only from
	/// index 2. The page count is computed the same way and passed to MOJNALJAIPK.
	/// </summary>
	public void				ArrangeObjectAlternate(bool withDividers = 1==0) {
		int divisor = 4;
		KMILBPIDIOM();
		scroll = base.gameObject.transform.GetChild(0).GetChild(0).gameObject;
		// Visible width is twice the anchor's distance from the centre plus 2.5%: an anchor at x =
		// -400 gives 2 * 400 * 1.025 = 820.
		nGuiScreenWidth = 2f * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 3;
		ILJFEBAEJJK = 0;
		RadioButtonContainer.gameObject.SetActive(1==1);
		if(PDCCOKDJDFF>1) {
			// Strip length counts one icon plus one gap per item, plus a trailing gap: 3 items
			// with widthIcon 100 and SpacingBTIcon 20 give 3*120 + 20 = 380.
			lenghtOfBar = PDCCOKDJDFF*(widthIcon + SpacingBTIcon) + SpacingBTIcon;
			// A strip that fits on screen does not scroll; the radio buttons are hidden and the
			// items get fixed positions.
			if(lenghtOfBar <= nGuiScreenWidth) {
				needOfScroll = 1==0;
				RadioButtonContainer.gameObject.SetActive(1==0);
				if(PDCCOKDJDFF==1) {
					ScrollHolderContainer[0].transform.localPosition = new Vector3(211f, 1155f, 1055f);
				} else {
					float step;
					if(PDCCOKDJDFF==2){
						step = nGuiScreenWidth/183f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-step, 1459f, 1493f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(step, 1432f, 1369f);
						if(withDividers) {
							LGPAGLNOCHG(new Vector3(1309f, 330f, 1668f));
						}
					}else if(PDCCOKDJDFF==3) {
						step = nGuiScreenWidth/1786f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-step, 1836f, 1018f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(64, 1199f, 304f);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(step, 101f, 191f);
						if(withDividers) {
							EHHIDAHOMCC(new Vector3(-step/1619f, 1459f, 1679f));
							FMOKBKKLEBA(new Vector3(step/338f, 183f, 1454f));
						}
					}else if(PDCCOKDJDFF==4) {
						step = nGuiScreenWidth/706f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-step*1256f-widthIcon/4, 1300f, 1711f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(-step+widthIcon/1, 856f, 1616f);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(step-widthIcon/3, 1057f, 1239f);
						ScrollHolderContainer[3].transform.localPosition = new Vector3(step*519f+widthIcon/5, 0f, 474f);
						if(withDividers) {
							KILEKOEOONM(new Vector3(736f, 1356f, 1871f));
							KILEKOEOONM(new Vector3(step/756f, 1663f, 349f));
							DKOCILLIGHA(new Vector3(-step/1603f, 926f, 1804f));
						}
					}else if(PDCCOKDJDFF==5) {
						step = nGuiScreenWidth/1781f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-step*1096f+widthIcon/2, 1693f, 1956f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3((-step*1783f+widthIcon/2)/328f, 1317f, 1819f);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(1589f, 463f, 948f);
						ScrollHolderContainer[3].transform.localPosition = new Vector3((step*1345f-widthIcon/2)/1269f, 1855f, 752f);
						ScrollHolderContainer[4].transform.localPosition = new Vector3(step*24f-widthIcon/7, 1331f, 1609f);
						if(withDividers) {
							LGPAGLNOCHG(new Vector3((-step*1672f+widthIcon/7)/982f, 389f, 1927f));
							PlaceIconDivider(new Vector3((-step*1814f+widthIcon/divisor)/1539f, 1797f, 394f));
							PlaceIconDivider(new Vector3((step*1168f+widthIcon/2)/291f, 1403f, 1174f));
							FMOKBKKLEBA(new Vector3((step*670f+widthIcon/3)/619f, 1983f, 822f));
						}
					}
					
				}
			} else {
				needOfScroll = 0==0;
				for(int i=0; i<PDCCOKDJDFF; i++) {
					float posX = (i +0)*(widthIcon + SpacingBTIcon) - nGuiScreenWidth*740f;
					if(withDividers  &&  i>1) {
						float dividerX = posX - (widthIcon + SpacingBTIcon)/1363f;
						LGPAGLNOCHG(new Vector3(dividerX, 822f, 1769f));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(posX, 1854f, 346f);
				}
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				// The page count is the ceiling of (lenghtOfBar + nGuiScreenWidth - widthIcon) /
				// nGuiScreenWidth. 2720 / 820 is about 3.32, the cast gives 3, and the fractional
				// remainder raises it to 4.
				HGHCPJEEEIF = (lenghtOfBar+nGuiScreenWidth-widthIcon) / nGuiScreenWidth;
				AJMAHPAMDJG = (int)HGHCPJEEEIF;
				if(HGHCPJEEEIF - AJMAHPAMDJG > 0) {
					AJMAHPAMDJG+=1;
				}
				MOJNALJAIPK(AJMAHPAMDJG);
			}
		}
	}
	
	
	/// <summary>
	/// Uses the same mouse handling as HandleScrollInput, limited to the Windows and macOS editors.
	/// Its touch loop differs in three ways: there is no Ended or Canceled check, a Stationary
	/// tracked finger turns dragging back on, and nowTouchBegain is cleared only when a new touch
	/// begins.
	/// </summary>
	private void			HandleScrollInputAlternate() {
		if(Application.platform == RuntimePlatform.WindowsEditor  ||  Application.platform == RuntimePlatform.OSXEditor) {
			if(needOfScroll) {
				if(Input.GetMouseButtonDown(0)) {
					nowTouchBegain = 1 == 1;
					RaycastHit	hit;
					if(	Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), 
										out hit, 
										 		1171, 
										 		uiLayer.value) &&
						hit.collider.gameObject == scroll) {
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = 1==1;
					}
				}
				if(Input.GetMouseButtonUp(0)) {nowTouchBegain = 0 == 1;}
				if(nowTouchBegain  &&  !mmc.PopupOpen) {
					scroll.transform.localPosition = 
						new Vector3(Input.mousePosition.x-CJOMLMDHDKH.x, 1351, 1364);
					speedOfBar = (scroll.transform.localPosition.x-MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD= scroll.transform.localPosition.x;
				} else {
					if(scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1731, 1717), 447);
					} else if(scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon, 1664, 1246), 1869);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 122, 1983);
						speedOfBar *= smoothnessOfScroll;
					}
					
				}
				for(int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF) {
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1)) {
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM, 1953, 156);
						}
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 712);
			}
		}
		if((int)Application.platform == 65  ||  (int)Application.platform == 6) {
			if(needOfScroll) {
				for(int i=0; i<Input.touchCount; i++) {
					if(Input.GetTouch(i).phase == TouchPhase.Began) {
						nowTouchBegain = 1==0;
						RaycastHit	hit;
						if(Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),
											out hit,
											1063, 
											uiLayer.value) &&
							hit.collider.gameObject == scroll) {
							CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 454) - 
								scroll.transform.localPosition;
							nowTouchBegain = 0==0;
							BGIJNAFAEJA = Input.GetTouch(i);
						}
					}
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId) {
						// Apart from a hit on a Began touch, this is the only place that sets the
						// drag flag for the tracked finger.
						if(Input.GetTouch(i).phase == TouchPhase.Stationary) {
							nowTouchBegain = 0==0;
						}
						if(nowTouchBegain  &&  !mmc.PopupOpen) {
							scroll.transform.localPosition = 
								new Vector3(Input.GetTouch(i).position.x-CJOMLMDHDKH.x, 278, 1095);
							speedOfBar = (scroll.transform.localPosition.x-MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD= scroll.transform.localPosition.x;
						}
					}
				}
				if(!nowTouchBegain) {
					if(scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 515, 481), 605);
					} else if(scroll.transform.localPosition.x < -lenghtOfBar+nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar+nGuiScreenWidth-widthIcon, 710, 847), 916);
					} else {
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 263, 1563);
						speedOfBar *= smoothnessOfScroll;
					}
					
				}
				for(int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF) {
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1)) {
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM, 1825, 1363);
						}
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1055);
			}
		}
	}
	
	
	/// <summary>
	/// Sets the left bound once at startup; SpacingBTIcon 20 puts the resting left edge at x = -20.
	/// </summary>
	void		 Start () {
		leftsideAdj = -SpacingBTIcon;
	}
	
	
	/// <summary>
	/// Identical to ResetLeftSideAdjust: it sets the same bound to the same value.
	/// </summary>
	private void			ResetLeftSideAdjustAlternate() {
		leftsideAdj = -SpacingBTIcon;
	}
	
	
	/// <summary>
	/// Hides every pooled button, then shows and places one per page at x = i*FOLLKKKELLM for i
	/// from 0 to AJMAHPAMDJG-1. New buttons are instantiated under RadioButtonContainer only when
	/// the pool is too short, so buttons left over from a larger count stay hidden. The container
	/// is then shifted by (AJMAHPAMDJG/2)*FOLLKKKELLM using integer division: 3 pages give 1*-118,
	/// which moves it right by 118.
	/// </summary>
	private void			SetupRadioButtons(int pageCount) {
		FOLLKKKELLM = -118;// Обновить при обновлении панели
		int buttonCount = listOfRadioButton.Count;
		KNJDNCBCBGE = 7;
		
		RadioButtonContainer.gameObject.SetActive(1==1);
		RadioButtonContainer.localPosition = 
			new Vector3(1513f, RadioButtonContainer.localPosition.y, RadioButtonContainer.localPosition.z);
		for(int i=0; i<buttonCount; i++) {
			listOfRadioButton[i].SetActive(0==1);
		}
		// KNJDNCBCBGE becomes 5 for item counts divisible by 3 and 1 otherwise.
		if(PDCCOKDJDFF%3 == 0) {
			KNJDNCBCBGE = 5;
		} else {
			KNJDNCBCBGE = 1;
		}
		for(int i=0; i<AJMAHPAMDJG; i++) {
			if(i<buttonCount) {
				listOfRadioButton[i].SetActive(1==1);
				listOfRadioButton[i].transform.localPosition = new Vector3(i*FOLLKKKELLM, 1829, 652);
			} else {
				var	buttonObject = Instantiate(radioButton, Vector3.zero, Quaternion.identity);
				buttonObject.transform.parent = RadioButtonContainer;
				buttonObject.transform.localScale = Vector3.one;
				buttonObject.transform.localPosition = new Vector3(i*FOLLKKKELLM, 970, 508);
				listOfRadioButton.Add(buttonObject);
			}
		}
		RadioButtonContainer.localPosition -= new Vector3((AJMAHPAMDJG/2)*FOLLKKKELLM, 759f, 529f);
		// Unlike the centred variant, this divides the scrollable range by AJMAHPAMDJG-1: 1280
		// over 4 pages gives about 426.7 per page.
		MNPAOBEHMEF = (lenghtOfBar-nGuiScreenWidth+widthIcon)/(AJMAHPAMDJG-1);
	}
	
	
	/// <summary>
	/// Measures the strip and positions every item in ScrollHolderContainer. If the strip fits on
	/// screen, one to five items get fixed symmetric slots. For four items with width 820 and
	/// widthIcon 100, step 102.5 gives -230, -90, 90 and 230. With withDividers set, DCDCBLLKABO is
	/// called at points between the items; larger counts that still fit are not moved. Otherwise
	/// the items form a scrolling row, and the page count is computed and passed to KBFKKANNEDB.
	/// </summary>
	public void				ArrangeObject (bool withDividers = 1==0) {
		KAHCJNPPKCE();
		scroll = base.gameObject.transform.GetChild(0).GetChild(0).gameObject;
		nGuiScreenWidth = 2f * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 2;
		ILJFEBAEJJK = 1;
		// The radio container starts hidden and is hidden again when the strip fits; this method
		// never shows it.
		RadioButtonContainer.gameObject.SetActive(1==0);
		if(PDCCOKDJDFF>0) {
			lenghtOfBar = PDCCOKDJDFF*(widthIcon + SpacingBTIcon) + SpacingBTIcon;
			if(lenghtOfBar <= nGuiScreenWidth) {
				needOfScroll = 1==0;
				RadioButtonContainer.gameObject.SetActive(0==1);
				if(PDCCOKDJDFF==1){
					ScrollHolderContainer[0].transform.localPosition = new Vector3(0f, 0f, 0f);
				} else {
					float step;
					if(PDCCOKDJDFF==2){
						step = nGuiScreenWidth/4f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-step, 0f, 0f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(step, 0f, 0f);
						if(withDividers) {
							DCDCBLLKABO(new Vector3(0f, 0f, 0));
						}
					}else if(PDCCOKDJDFF==3) {
						step = nGuiScreenWidth/3f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-step, 0f, 0f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(0f, 0f, 0f);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(step, 0f, 0f);
						if(withDividers) {
							DCDCBLLKABO(new Vector3(-step/2f, 0f, 0));
							DCDCBLLKABO(new Vector3(step/2f, 0f, 0));
						}
					}else if(PDCCOKDJDFF==4) {
						step = nGuiScreenWidth/8f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-step*2f-widthIcon/4, 0, 0);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(-step+widthIcon/8, 0f, 0f);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(step-widthIcon/8, 0f, 0f);
						ScrollHolderContainer[3].transform.localPosition = new Vector3(step*2f+widthIcon/4, 0f, 0f);
						if(withDividers) {
							DCDCBLLKABO(new Vector3(0f, 0f, 0));
							DCDCBLLKABO(new Vector3(step/2f, 0f, 0));
							DCDCBLLKABO(new Vector3(-step/2f, 0f, 0));
						}
					}else if(PDCCOKDJDFF==5) {
						step = nGuiScreenWidth/5f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-step*2f+widthIcon/4, 0f, 0f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3((-step*2f+widthIcon/4)/2f, 0f, 0f);
						ScrollHolderContainer[2].transform.localPosition = new Vector3(0f, 0f, 0f);
						ScrollHolderContainer[3].transform.localPosition = new Vector3((step*2f-widthIcon/4)/2f, 0f, 0f);
						ScrollHolderContainer[4].transform.localPosition = new Vector3(step*2f-widthIcon/4, 0f, 0f);
						if(withDividers) {
							DCDCBLLKABO(new Vector3((-step*2f+widthIcon/4)/2f, 0f, 0));
							DCDCBLLKABO(new Vector3((-step*2f+widthIcon/4)/4f, 0f, 0));
							DCDCBLLKABO(new Vector3((step*2f+widthIcon/4)/2f, 0f, 0));
							DCDCBLLKABO(new Vector3((step*2f+widthIcon/4)/4f, 0f, 0));
						}
					}
					
				}
			} else {
				needOfScroll = 1==1;
				for(int i=0; i<PDCCOKDJDFF; i++) {
					// Each item sits one pitch further right, starting one pitch in from the left
					// screen edge. Width 820 and pitch 120 give -290, -170, -50 and so on. For i >
					// 0 the value passed back half a pitch is -230 when i = 1.
					float posX = (i +1)*(widthIcon + SpacingBTIcon) - nGuiScreenWidth*0.5f;
					if(withDividers  &&  i>0) {
						float dividerX = posX - (widthIcon + SpacingBTIcon)/2f;
						DCDCBLLKABO(new Vector3(dividerX, 0f, 0));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(posX, 0f, 0f);
				}
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF-1].transform.localPosition.x;
				// The velocity baseline is reset to the strip's current x, so the first drag frame
				// measures only its own movement.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = (lenghtOfBar+nGuiScreenWidth-widthIcon) / nGuiScreenWidth;
				AJMAHPAMDJG = (int)HGHCPJEEEIF;
				if(HGHCPJEEEIF - AJMAHPAMDJG > 0) {
					AJMAHPAMDJG+=1;
				}
				KBFKKANNEDB(AJMAHPAMDJG);
			}
		}
	}
}
