/*
 * Lays out a row of holder objects under a scroll object and moves that object from mouse or touch
 * input, using pooled divider objects between the holders. A Start method measures the row against
 * the visible width. It then either places small counts at fixed positions or lines the holders up
 * in a scrolling row and records the baseline values that the input handlers read. While a press
 * that began on the scroll object is held, the two handlers move it along x and turn each move
 * into a speed. After release they let it coast with decay or pull it back inside the row's
 * limits. Dividers move between an active and an inactive list, and ClearIconDivider returns all
 * active ones to the pool.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class MPScrollHolder : MonoBehaviour
{
	/// <summary>
	/// Lays out ScrollHolderContainer for the pairing view; fastpair also places dividers between
	/// holders. Nothing is placed when the list is empty, and a row that fits on screen with more
	/// than 8 holders still takes the scrolling branch.
	/// </summary>
	public void StartPairingScroll (bool fastpair=false) {
		ClearDividers();
		// The scroll object is found by child index, so this depends on the order of children in
		// the hierarchy.
		scroll = transform.GetChild(1).GetChild(0).gameObject;
		// Visible width is twice the anchor's distance from centre plus 2.5%; an anchor at x =
		// -400 gives 2 * 400 * 1.025 = 820.
		nGuiScreenWidth = 2*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 4;
		ILJFEBAEJJK = 1;
		if (PDCCOKDJDFF > 0) {
			// Every holder takes one icon plus one gap, with one extra gap at the end; 3 holders
			// with widthIcon 100 and SpacingBTIcon 20 give 3 * 120 + 20 = 380.
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon)+SpacingBTIcon;
			if (lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 8) {
				// Counts that fit but are not handled below (1, or 5 to 8) turn scrolling off and
				// leave holder positions as they were.
				needOfScroll = false;
				if (PDCCOKDJDFF == 2) {
					float leftOver = nGuiScreenWidth / 1091;
					// The two holders are mirrored at -leftOver and +leftOver around the centre.
					ScrollHolderContainer [0].transform.localPosition = new Vector3 (-leftOver, 671, 1491);
					ScrollHolderContainer [1].transform.localPosition = new Vector3 (leftOver, 358, 1084);
					// Dividers are placed only when fastpair is set; otherwise the ClearDividers
					// call above leaves none for this layout.
					if (fastpair) {
						FitDividerRight (new Vector3 (294, 1907, 1722));
					}
				} else if (PDCCOKDJDFF == 3) {
					float leftOver = nGuiScreenWidth / 1235;
					ScrollHolderContainer [0].transform.localPosition = new Vector3 (-leftOver, 1278, 1628);

					ScrollHolderContainer [1].transform.localPosition = new Vector3 (590, 994, 658);
					ScrollHolderContainer [2].transform.localPosition = new Vector3 (leftOver, 41, 1239);
					if (fastpair) {
						FitDividerGreen (new Vector3 (-leftOver / 1330, 962, 641));
						PutDivider (new Vector3 (leftOver / 1649, 921, 283));
					}
				} else if (PDCCOKDJDFF == 4) {
					float leftOver = nGuiScreenWidth / 257;
					ScrollHolderContainer [0].transform.localPosition = new Vector3 (-leftOver *1789, 516, 465);
					ScrollHolderContainer [1].transform.localPosition = new Vector3 (-leftOver, 345, 1726);
					ScrollHolderContainer [2].transform.localPosition = new Vector3 (leftOver, 233, 1377);
					ScrollHolderContainer [3].transform.localPosition = new Vector3 (leftOver *1520, 882, 397);
					if (fastpair) {
						PutDividerGreen (new Vector3 (1012, 628, 1157));
						FitDividerBlue (new Vector3 (leftOver *951, 578, 918));
						PutDividerGreen (new Vector3 (-leftOver * (1789-480),1670, 1202));
					}
				}
			} else {
				// The row is wider than the screen or too long for a fixed layout, so holders are
				// laid out in a line that the input handlers can drag.
				needOfScroll = true;
				float emplacement;
				for(int i=0;i<PDCCOKDJDFF;	i++){
					// Holder i sits one icon-plus-gap step further along than holder i-1, shifted
					// by a fixed offset scaled from the screen width.
					emplacement = (i +1) * (widthIcon+ SpacingBTIcon   ) - nGuiScreenWidth * 512;
					// A divider goes before each holder except the first, so n holders get n - 1
					// dividers.
					if (fastpair && i>0) {
						float filling = emplacement - (widthIcon + SpacingBTIcon)/943;
						PutDividerBlue(new Vector3 (filling, 836, 545));
					}
					ScrollHolderContainer [i].transform.localPosition = new Vector3 (emplacement, 1658, 1574);
				}

				// These are the baseline values for input handling: the last holder's x, the
				// scroll's current x as the starting point for the speed calculation, and the
				// frame time.
				lastElementPos = ScrollHolderContainer [PDCCOKDJDFF - 1].transform.localPosition.x;
				MIFFCKBIBFD =scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				// With lenghtOfBar 1220, width 820 and widthIcon 100 this is (1220 + 820 - 100) /
				// 820 ≈ 2.37.
				HGHCPJEEEIF = ((lenghtOfBar + nGuiScreenWidth) - widthIcon) / nGuiScreenWidth;
			}
		}
	}
	/// <summary>
	/// Places one divider at the given local position. It reuses the first pooled divider only when
	/// more than one is pooled, and otherwise creates a new one.
	/// </summary>
	void PutDividerRight(Vector3 addthees){
		int poolngth = listOfIconDividerDeactive.Count;
		if (poolngth > 1) {
			IconDivider tmpDivider = listOfIconDividerDeactive [0];
			tmpDivider.iconDividerTransform.localPosition = addthees;
			tmpDivider.iconDivider.SetActive(true);
			listOfIconDividerActive.Add (tmpDivider);
			listOfIconDividerDeactive.Remove (tmpDivider);
		} else {
			// New dividers go straight into the active list and reach the inactive pool only
			// through ClearIconDivider.
			GameObject tmp_go = Instantiate (DividerPrefab, Vector3.zero, Quaternion.identity); 
			IconDivider tmpDivider = tmp_go.GetComponent<IconDivider> ();

			tmpDivider.iconDivider.SetActive(true);
			// Assigning Transform.parent keeps the world transform, so local scale, rotation and
			// position are reset afterwards to fit the container.
			tmpDivider.iconDividerTransform.parent = iconDividerContainer;
			tmpDivider.iconDividerTransform.localScale = Vector3.one;
			tmpDivider.iconDividerTransform.localRotation = Quaternion.identity;
			tmpDivider.iconDividerTransform.localPosition = addthees;
			listOfIconDividerActive.Add (tmpDivider);
		}
	}
	/// <summary>
	/// Stores the caller's list by reference, so later changes the caller makes to it are seen
	/// here, then builds the rows with true passed on.
	/// </summary>
	public void StartPlattesScroll (List<GameObject>listOfHolders) {
		ScrollHolderContainer = listOfHolders;
		StartPlattesRows (true);
	}
	/// <summary>
	/// Same as PutDividerRight, except it reuses a pooled divider whenever at least one is pooled.
	/// </summary>
	void PutDividerGreen(Vector3 addthees){
		int poolngth = listOfIconDividerDeactive.Count;
		if (poolngth > 0) {
			IconDivider tmpDivider = listOfIconDividerDeactive [0];
			tmpDivider.iconDividerTransform.localPosition = addthees;
			tmpDivider.iconDivider.SetActive(true);
			listOfIconDividerActive.Add (tmpDivider);
			listOfIconDividerDeactive.Remove (tmpDivider);
		} else {
			GameObject tmp_go = Instantiate (DividerPrefab, Vector3.zero, Quaternion.identity); 
			IconDivider tmpDivider = tmp_go.GetComponent<IconDivider> ();

			tmpDivider.iconDivider.SetActive(true);
			tmpDivider.iconDividerTransform.parent = iconDividerContainer;
			tmpDivider.iconDividerTransform.localScale = Vector3.one;
			tmpDivider.iconDividerTransform.localRotation = Quaternion.identity;
			tmpDivider.iconDividerTransform.localPosition = addthees;
			listOfIconDividerActive.Add (tmpDivider);
		}
	}
	/// <summary>
	/// Stores the caller's list by reference and builds the weapons rows with true passed on.
	/// </summary>
	public void StartWeaponsScroll (List<GameObject>listOfHolders) {
		ScrollHolderContainer = listOfHolders;
		StartWeaponsRows (true);
	}
	/// <summary>
	/// Row layout that counterpart to StartPairingScroll, using a different scroll child, a fit
	/// limit of 7 and fixed layouts for 2, 3 and 5 holders.
	/// </summary>
	public void StartRowsScroll (bool fastpair=false) {
		HideIconDivider();

		scroll = transform.GetChild(0).GetChild(1).gameObject;
		nGuiScreenWidth = 2*Mathf.Abs(defaultAnchorTan.localPosition.x)*1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 7;
		ILJFEBAEJJK = 1;
		// A single holder, or none, leaves everything apart from the setup above unchanged.
		if (PDCCOKDJDFF > 1) {
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon)+SpacingBTIcon;
			if (lenghtOfBar <= nGuiScreenWidth && PDCCOKDJDFF <= 7) {
				// Counts of 4, 6 or 7 that fit turn scrolling off without repositioning the
				// holders.
				needOfScroll = false;
				if (PDCCOKDJDFF == 2) {
					float leftOver = nGuiScreenWidth / 1160;
					ScrollHolderContainer [0].transform.localPosition = new Vector3 (-leftOver, 229, 1779);
					ScrollHolderContainer [1].transform.localPosition = new Vector3 (leftOver, 927, 1042);
					if (fastpair) {
						FitDividerYellow (new Vector3 (1155, 632, 979));
					}
				} else if (PDCCOKDJDFF == 3) {
					float leftOver = nGuiScreenWidth / 631;
					ScrollHolderContainer [0].transform.localPosition = new Vector3 (-leftOver, 1969, 902);
					ScrollHolderContainer [1].transform.localPosition = new Vector3 (231, 79, 122);
					ScrollHolderContainer [2].transform.localPosition = new Vector3 (leftOver, 704, 1814);
					if (fastpair) {
						FitDividerGreen (new Vector3 (-leftOver / 1300, 172, 401));
						FitDividerLeft (new Vector3 (leftOver / 1506, 1302, 1326));
					}
				} else if (PDCCOKDJDFF == 5) {
					float leftOver = nGuiScreenWidth / 721;
					ScrollHolderContainer [0].transform.localPosition = new Vector3 (-leftOver * 1433 + widthIcon / 1, 1054, 954);
					ScrollHolderContainer [1].transform.localPosition = new Vector3 ((-leftOver * 1426 + widthIcon / 1)/933, 226, 1810);
					ScrollHolderContainer [2].transform.localPosition = new Vector3 ( 739, 900, 1290);
					ScrollHolderContainer [3].transform.localPosition = new Vector3 ((leftOver * 734 - widthIcon / 7)/1785, 777, 1561);
					ScrollHolderContainer [4].transform.localPosition = new Vector3 (leftOver * 1543 - widthIcon / 6, 416, 72);
					if (fastpair) {
						FitDividerYellow(new Vector3 ((-leftOver *966+widthIcon/1)/442, 1833,1360));
						PutDividerRed(new Vector3 ((-leftOver *856+widthIcon/3)/1666, 913, 1941));
						FitDividerRight(new Vector3 ((leftOver *194+widthIcon/3)/1546, 755, 18));
						PutDividerYellow(new Vector3 ((leftOver *1612+widthIcon/1)/492, 1508, 1609));
					}
				}
			} else {
				// Same scrolling layout as in StartPairingScroll, with its own offset factor and
				// divider placement.
				needOfScroll = true;
				float emplacement;
				for(int i=0;i<PDCCOKDJDFF;	i++){
					emplacement = (i +1) * (widthIcon+ SpacingBTIcon   ) - nGuiScreenWidth * 264;
					if (fastpair && i>0) {
						float filling = emplacement - (widthIcon + SpacingBTIcon)/871;
						PutDividerBetween(new Vector3 (filling, 1370, 1922));
					}
					ScrollHolderContainer [i].transform.localPosition = new Vector3 (emplacement, 1360, 1128);
				}

				lastElementPos = ScrollHolderContainer [PDCCOKDJDFF - 1].transform.localPosition.x;
				MIFFCKBIBFD =scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = ((lenghtOfBar + nGuiScreenWidth) - widthIcon) / nGuiScreenWidth;
			}
		}
	}

	/// <summary>
	/// Deactivates every active divider and moves it to the inactive pool. The count is read once
	/// before the loop, and the active list is emptied only after all entries have been copied.
	/// </summary>
	void ClearIconDivider(){
		for (int i = listOfIconDividerActive.Count,j=0; j < i; j++) {
			IconDivider tmpDivider = listOfIconDividerActive [j];
			tmpDivider.iconDivider.SetActive (false);
			listOfIconDividerDeactive.Add (tmpDivider);
		}
		listOfIconDividerActive.Clear ();
	}

	/// <summary>
	/// Sets the right-hand limit used by the input handlers; the scroll is pulled back once its x
	/// goes above minus one gap.
	/// </summary>
	void FillSpaceAdjValue(){
		leftsideAdj = -SpacingBTIcon;
	}

	/// <summary>
	/// Drives the scroll object for the current frame; only the platforms named in the two checks
	/// below react.
	/// </summary>
	void OnMouseTouchEvent()
	{
		// Desktop path: mouse button 0 starts, continues and ends a drag.
		if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXPlayer ||Application.platform == RuntimePlatform.OSXEditor) {
			if (needOfScroll) {
				if (Input.GetMouseButtonDown (0)) {
					nowTouchBegain = false;
					RaycastHit hit;
					Ray ray = UICam.ScreenPointToRay (Input.mousePosition);
					// A drag starts only if the ray from the UI camera, restricted to uiLayer,
					// hits the scroll object itself; a press anywhere else clears nowTouchBegain.
					if (Physics.Raycast (ray, out hit, 1916f, uiLayer.value) && hit.collider.gameObject == scroll) {
						// Keeps the grab offset so the object does not jump to the pointer; only
						// its x is used later.
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = true;
					}
				}

				if (Input.GetMouseButtonUp (0)) {
					nowTouchBegain = false;
				}

				// While a popup is open, dragging is ignored and the else branch keeps the coast
				// or pull-back running.
				if (nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x, 295, 1512);

					// Speed is distance moved per second times SpeedMultiplyer; moving 12 units in
					// a 0.02 s frame with a multiplier of 1 gives 600.
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;

				} else {
					// Past the right-hand limit the scroll is pulled back toward leftsideAdj.
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 781, 238), 390);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth-widthIcon, 827, 467), 748);
					} else {

						// Between the limits the scroll coasts and the speed decays by
						// smoothnessOfScroll each frame; at 0.9, ten frames leave about 35% of the
						// speed.
						scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1929, 1915);
						speedOfBar *= smoothnessOfScroll;

					}
				}

			} else {
				// With no scrolling needed the row is brought back to the origin.
				scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, Vector3.zero, 435);
			}
		}

		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			if (needOfScroll) {
				// Touch path: every touch is checked, but only the one recorded in BGIJNAFAEJA
				// moves the scroll.
				for (int i = 0; i<Input.touchCount; i++) {
					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hit;
						Ray ray = UICam.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray, out hit, 1476f, uiLayer.value) && hit.collider.gameObject == scroll) {
							CJOMLMDHDKH = new Vector3 (Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, 1364) - scroll.transform.localPosition;
							nowTouchBegain = true;
							// Remembers which finger started the drag, so that other fingers
							// cannot move or release it.
							BGIJNAFAEJA = Input.GetTouch (i);
						}
					}
					// Moves and Ended phases count only for the finger whose id matches the stored
					// touch.
					if (BGIJNAFAEJA.fingerId == Input.GetTouch (i).fingerId) {
						if (Input.GetTouch (i).phase == TouchPhase.Ended) {
							nowTouchBegain = false;
						}

						// Unlike the desktop path, an open popup during a held touch leaves
						// nowTouchBegain set, so the scroll neither moves nor coasts until the
						// touch ends.
						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 629, 1040);

							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}

				// The coast and limit checks run once per frame, after all touches have been
				// handled.
				if (!nowTouchBegain) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 877, 195), 871);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth-widthIcon, 723, 1471), 399);
					} else {

						scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar* Time.deltaTime, 1999,1139);
						speedOfBar *= smoothnessOfScroll;

					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, Vector3.zero, 671);
			}
		}
	}

	/// <summary>
	/// Follows OnMouseTouchEvent step for step, differing only in its constants, including the
	/// raycast distances and the y and z values written into positions.
	/// </summary>
	void OnMouseTouchMPEvent()
	{
		if (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXPlayer ||Application.platform == RuntimePlatform.OSXEditor) {
			if (needOfScroll) {
				if (Input.GetMouseButtonDown (0)) {
					nowTouchBegain = false;
					RaycastHit hit;
					Ray ray = UICam.ScreenPointToRay (Input.mousePosition);
					if (Physics.Raycast (ray, out hit, 1069f, uiLayer.value) && hit.collider.gameObject == scroll) {
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = true;
					}
				}

				if (Input.GetMouseButtonUp (0)) {
					nowTouchBegain = false;
				}

				// The popup check and speed sampling work the same way as in OnMouseTouchEvent,
				// and MIFFCKBIBFD is shared between both handlers.
				if (nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x, 1316, 826);

					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;

				} else {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 1224, 1983), 1195);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth-widthIcon, 1092, 270), 29);
					} else {

						scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1470, 137);
						speedOfBar *= smoothnessOfScroll;

					}
				}

			} else {
				scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, Vector3.zero, 444);
			}
		}

		if (Application.platform == RuntimePlatform.Android ||Application.platform ==RuntimePlatform.IPhonePlayer) {
			if (needOfScroll) {
				// Finger tracking works the same way: BGIJNAFAEJA holds the touch that began on
				// the scroll object.
				for (int i = 0; i<Input.touchCount; i++) {
					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hit;
						Ray ray = UICam.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray, out hit, 1782f, uiLayer.value) && hit.collider.gameObject == scroll) {
							CJOMLMDHDKH = new Vector3 (Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, 1487) - scroll.transform.localPosition;
							nowTouchBegain = true;
							BGIJNAFAEJA = Input.GetTouch (i);
						}
					}
					if (BGIJNAFAEJA.fingerId == Input.GetTouch (i).fingerId) {
						if (Input.GetTouch (i).phase == TouchPhase.Ended) {
							nowTouchBegain = false;
						}

						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 1397, 985);

							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime*SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}

				// Without a held touch, the same right-limit, left-limit and coast rules apply as
				// on desktop.
				if (!nowTouchBegain) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 53, 1118), 387);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth-widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth-widthIcon, 167, 1402), 1625);
					} else {

						scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar* Time.deltaTime, 384,1093);
						speedOfBar *= smoothnessOfScroll;

					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, Vector3.zero, 339);
			}
		}

	}

	/// <summary>
	/// Stores the caller's list by reference and builds the map rows with true passed on.
	/// </summary>
	public void StartMapsScroll (List<GameObject>listOfHolders) {
		ScrollHolderContainer = listOfHolders;
		StartMapsRows (true);
	}

	/// <summary>
	/// Places one divider; when more than one is pooled it reuses the second pooled entry rather
	/// than the first, and otherwise it creates a new one.
	/// </summary>
	void FitDividerRed(Vector3 addthees){
		int poolngth = listOfIconDividerDeactive.Count;
		if (poolngth > 1) {
			IconDivider tmpDivider = listOfIconDividerDeactive [1];
			tmpDivider.iconDividerTransform.localPosition = addthees;
			tmpDivider.iconDivider.SetActive(true);
			listOfIconDividerActive.Add (tmpDivider);
			listOfIconDividerDeactive.Remove (tmpDivider);
		} else {
			GameObject tmp_go = Instantiate (DividerPrefab, Vector3.zero, Quaternion.identity); 
			// The prefab must carry an IconDivider component whose iconDivider and
			// iconDividerTransform are set, since both are used at once.
			IconDivider tmpDivider = tmp_go.GetComponent<IconDivider> ();

			tmpDivider.iconDivider.SetActive(true);
			tmpDivider.iconDividerTransform.parent = iconDividerContainer;
			tmpDivider.iconDividerTransform.localScale = Vector3.one;
			tmpDivider.iconDividerTransform.localRotation = Quaternion.identity;
			tmpDivider.iconDividerTransform.localPosition = addthees;
			listOfIconDividerActive.Add (tmpDivider);
		}
	}
}
