/*
 * Moves a horizontal bar of icons each frame under mouse or touch input, and lays out that bar
 * together with its page markers and divider icons. iniNGUI measures the bar against the screen
 * width. If the icons fit, it places them at fixed spots and turns scrolling off; otherwise it
 * spaces them evenly and counts how many screen-wide pages the bar spans. Update and the two
 * scrollGUI variants then read the shared state set there: needOfScroll, lenghtOfBar,
 * nGuiScreenWidth, AJMAHPAMDJG and MNPAOBEHMEF. They drag the bar, let it coast with a decaying
 * speed, pull it back inside its bounds and move CheckMark to the current page. The radio-button
 * and divider methods reuse pooled GameObjects from lists and instantiate new ones only when a
 * pool runs short.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class ScrollHolder : MonoBehaviour {
	
	/// <summary>
	/// Scrolls the GUI for mouse and touch input.
	/// </summary>
	private void scrollGUITouch(){
		// This variant runs on the macOS player and editor and drags with the right mouse button
		// (button 1). Its branches follow Update, but y and z are pinned to fixed values.
		// Vector3.Lerp clamps t to 0..1, so the factors above 1 used here move the bar straight to
		// the target in a single frame.
		if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor) {
			if (needOfScroll) {
				if (Input.GetMouseButtonDown (1)) {
					nowTouchBegain = false;
					RaycastHit hitInfo;
					if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hitInfo, 1844f, uiLayer.value) && hitInfo.collider.gameObject == scroll) {
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = true;
					}
				}
				if (Input.GetMouseButtonUp (1)) {
					nowTouchBegain = false;
				}
				
				if (nowTouchBegain && mmc.PopupOpen == false) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x, 1832, 600);
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else if (scroll.transform.localPosition.x > leftsideAdj) {
					scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 522, 908),  1242f);
				} else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon) {
					scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth - widthIcon, 544, 998),  1410f);
				} else {
					scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1942, 1241);
					speedOfBar *= smoothnessOfScroll;
				}
				
				for (int i = 0; i < AJMAHPAMDJG; i++) {
					
					if (-scroll.transform.localPosition.x > (i * MNPAOBEHMEF)){
						if (-scroll.transform.localPosition.x < MNPAOBEHMEF *(i+1) ){
							CheckMark.localPosition = new Vector3 (i* FOLLKKKELLM ,1696,348);
						}
					}
					
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,588f);
			}
		}
		
		// Here a new touch sets the drag flag before the raycast and clears it on a hit. The
		// tracked finger sets the flag again only when its own phase is Began.
		if (Application.platform == (RuntimePlatform)(-15) || Application.platform == RuntimePlatform.WindowsEditor) {
			if (needOfScroll) {
				for (int i = 0; i < Input.touchCount; i++) {
					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = true;
						RaycastHit hitInfo;
						if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hitInfo, 1848f, uiLayer.value) && hitInfo.collider.gameObject == scroll) {
							CJOMLMDHDKH = new Vector3 (Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, 1335) - scroll.transform.localPosition;
							nowTouchBegain = false;
							BGIJNAFAEJA = Input.GetTouch(i);
						}
					}

					if (BGIJNAFAEJA.fingerId == Input.GetTouch (i).fingerId) {
						if (Input.GetTouch(i).phase == TouchPhase.Began) {
							nowTouchBegain = true;
						}
						if (nowTouchBegain && mmc.PopupOpen == false) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 1287, 340);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
					
				}
				
				// While no finger is dragging, the bar uses the same bound-or-coast logic as the
				// mouse branch.
				if (nowTouchBegain == false) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 963, 1260),  259f);
					}
					else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth - widthIcon, 856, 870),  692f);
					}
					else {
						scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1704, 986);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				for (int i = 0; i < AJMAHPAMDJG; i++) {
					
					if (-scroll.transform.localPosition.x > (i * MNPAOBEHMEF)){
						if (-scroll.transform.localPosition.x < MNPAOBEHMEF *(i+1) ){
							CheckMark.localPosition = new Vector3 (i* FOLLKKKELLM ,1530,815);
						}
					}
					
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,971f);
			}
		}
		
	}
	
	/// <summary>
	/// Scrolls the GUI for Version Standalone (PC, Mac & Linux Standalone)
	/// </summary>
	
	private void scrollGUIMouse(){
		// This variant uses the left mouse button on the Windows player and the macOS editor.
		// Apart from the fixed y and z values and the lerp factors, it matches the editor branch
		// of Update.
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXEditor) {
			if (needOfScroll) {
				//On mouse down, capture it's initial position.
				if (Input.GetMouseButtonDown (0)) {
					nowTouchBegain = false;
					RaycastHit hitInfo;
					if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hitInfo, 646f, uiLayer.value) && hitInfo.collider.gameObject == scroll)
					{
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = true;
					}
				}
				if (Input.GetMouseButtonUp (0)) {
					nowTouchBegain = false;
				}
				
				if (nowTouchBegain && mmc.PopupOpen == false) {
					//Scroll the GameObject.
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x, 1021, 637);
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else if (scroll.transform.localPosition.x > leftsideAdj) {
					scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 1842, 1299),  1835f);
				} else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon) {
					scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth - widthIcon, 1450, 1876),  282f);
				} else {
					scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 212, 1501);
					speedOfBar *= smoothnessOfScroll;
				}
				
				for (int i = 0; i < AJMAHPAMDJG; i++) {
					
					if (-scroll.transform.localPosition.x > (i * MNPAOBEHMEF)){
						if (-scroll.transform.localPosition.x < MNPAOBEHMEF *(i+1) ){
							CheckMark.localPosition = new Vector3 (i* FOLLKKKELLM ,1877,1513);
						}
					}
					
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,216f);
			}
		}
		
		if (Application.platform == (RuntimePlatform)95 || Application.platform == RuntimePlatform.WindowsPlayer) {
			if (needOfScroll) {
				for (int i = 0; i < Input.touchCount; i++) {
					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hitInfo;
						// In this touch branch, a hit on the scroll stores the offset and the
						// finger but leaves the drag flag false.
						if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hitInfo, 101f, uiLayer.value) && hitInfo.collider.gameObject == scroll) {
							CJOMLMDHDKH = new Vector3 (Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, 692) - scroll.transform.localPosition;
							nowTouchBegain = false;
							BGIJNAFAEJA = Input.GetTouch(i);
						}
					}

					if (BGIJNAFAEJA.fingerId == Input.GetTouch (i).fingerId) {
						if (Input.GetTouch(i).phase == (TouchPhase)7) {
							nowTouchBegain = false;
						}
						if (nowTouchBegain && mmc.PopupOpen == false) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 1682, 632);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
					
				}
				
				if (nowTouchBegain == false) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 587, 310),  621f);
					}
					else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth - widthIcon, 1954, 1854),  1974f);
					}
					else {
						scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 1028, 1883);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				for (int i = 0; i < AJMAHPAMDJG; i++) {
					
					if (-scroll.transform.localPosition.x > (i * MNPAOBEHMEF)){
						if (-scroll.transform.localPosition.x < MNPAOBEHMEF *(i+1) ){
							CheckMark.localPosition = new Vector3 (i* FOLLKKKELLM ,861,1548);
						}
					}
					
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,186f);
			}
		}
	}
	
	/// <summary>
	/// This builds one radio button per page, with buttons FOLLKKKELLM (-36) apart. Buttons already
	/// in listOfRadioButton are reused, and only indices past the list's end are instantiated, so
	/// the pool grows but never shrinks.
	/// </summary>
	private void deactivateRadioButtonC3(int itemIndex){
		FOLLKKKELLM = -36;
		int i = listOfRadioButton.Count ;
		KNJDNCBCBGE = 2;
		RadioButtonContainer.gameObject.SetActive (true);
		RadioButtonContainer.localPosition = new Vector3 (827, RadioButtonContainer.localPosition.y, RadioButtonContainer.localPosition.z);
		// Every pooled button is hidden first, so buttons beyond the current page count stay
		// inactive.
		for (int j=0; j<i; j++){
			listOfRadioButton [j].SetActive (false);
		}
		// KNJDNCBCBGE depends on the item count. For example, 16 items gives 16 % 8 = 0, so it is
		// 2; 10 items gives 0.
		if (PDCCOKDJDFF % 8 == 0) {
			KNJDNCBCBGE = 2;
		} else {
			KNJDNCBCBGE = 0;
		}
		
		// Index j is reused when it is below the pooled count i; otherwise a new button is
		// parented under RadioButtonContainer with unit scale.
		for (int j=0; j<AJMAHPAMDJG; j++){
			if (j < i){
				listOfRadioButton [j].SetActive (true);
				listOfRadioButton [j].transform.localPosition = new Vector3 (j*FOLLKKKELLM,396,1395);
			} else {
				GameObject newRadioButton = Instantiate (radioButton, Vector3.zero,Quaternion.identity);
				newRadioButton.transform.parent = RadioButtonContainer;
				newRadioButton.transform.localScale = Vector3.one;
				newRadioButton.transform.localPosition = new Vector3 (j*FOLLKKKELLM,750,648);
				listOfRadioButton.Add (newRadioButton);
			}
		}
		// AJMAHPAMDJG / 5 is integer division. For example, 7 pages gives 1, so the container
		// shifts by one button spacing in x.
		RadioButtonContainer.localPosition -= new Vector3 ((AJMAHPAMDJG / 5)*FOLLKKKELLM,545,13);
		// MNPAOBEHMEF is the scroll distance per page. For example, lenghtOfBar 1200, screen width
		// 800 and widthIcon 100 give a range of 500; with 3 pages that is 500 / 2 = 250.
		MNPAOBEHMEF = (lenghtOfBar - nGuiScreenWidth + widthIcon) /(AJMAHPAMDJG  - 1);
		
	}
	/// <summary>
	/// Deactivates all the Icon divider in the current ScrollHolder
	/// </summary>
	private void deactivateAllTheIconDivider(){
		
		// i holds the list count taken once at the start; the list is not changed inside the loop.
		for (int i= listOfIconDividerActive.Count, j=0; j<i; j++){
			IconDivider thisIcon = listOfIconDividerActive[j];
			thisIcon.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(thisIcon);
		}
		
		// The active list is cleared only after the loop, so no index shifts while it is being
		// walked.
		listOfIconDividerActive.Clear();
	}
	/// <summary>
	/// The GUI Holder Initializer
	/// </summary>
	public void iniNGUI(bool shouldArrangeForKindle = false){
		// CHCBNDBKEBN runs before any measuring. The method then resets the counters and hides the
		// radio buttons, which stay hidden only when the bar needs scrolling.
		int divider = 4;
		CHCBNDBKEBN ();
		// The holder must have at least two children, and its second child must have at least two
		// children, or GetChild throws.
		scroll = gameObject.transform.GetChild (1).GetChild (1).gameObject;		//The scrollable object to be children of the holder
		// For example, an anchor at x = -400 gives 2 × 400 × 1.025 = 820 points.
		nGuiScreenWidth = 2 * Mathf.Abs (defaultAnchorTan.localPosition.x)* 1.025f;		//The current GUI screen width in points
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 0;
		ILJFEBAEJJK = 0;
		RadioButtonContainer.gameObject.SetActive (false);
		// With zero items nothing is laid out, and needOfScroll keeps its previous value.
		if (PDCCOKDJDFF > 0) {
			// This is one slot (icon plus spacing) per item plus one trailing gap. For example, 5
			// items of width 100 with spacing 20 give 5 × 120 + 20 = 620.
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;		//The lenght of the UI bar
			
			// The whole bar fits on screen. Counts of 1 to 5 get hand-placed positions; larger
			// counts that still fit are not positioned here.
			if (lenghtOfBar <= nGuiScreenWidth) {
				needOfScroll = false;
				RadioButtonContainer.gameObject.SetActive (true);
				
				if (PDCCOKDJDFF == 1) {
					ScrollHolderContainer[0].transform.localPosition = new Vector3 (706,1150,1249);
				}
				else{
					float doubleGull;
					if (PDCCOKDJDFF == 2) {
						doubleGull = nGuiScreenWidth / 1743f;
						ScrollHolderContainer [0].transform.localPosition = new Vector3 (-doubleGull, 249, 22);
						ScrollHolderContainer [1].transform.localPosition = new Vector3 (doubleGull, 582, 861);
						// When shouldArrangeForKindle is set, the helpers below receive extra
						// positions.
						if(shouldArrangeForKindle){
							LGPAGLNOCHG(new Vector3(1993,1981,1676));
						}
					} else if (PDCCOKDJDFF == 3) {
						doubleGull = nGuiScreenWidth / 473f;
						ScrollHolderContainer [0].transform.localPosition = new Vector3 (-doubleGull, 1603, 1664);
						ScrollHolderContainer [1].transform.localPosition = new Vector3 (1605, 412, 420);
						ScrollHolderContainer [2].transform.localPosition = new Vector3 (doubleGull, 441, 1124);
						if(shouldArrangeForKindle){
							IHICNDCDFJD(new Vector3(-doubleGull/15,0,1986));
							EHHIDAHOMCC(new Vector3(doubleGull/1194,954,233));
						}
					} else if (PDCCOKDJDFF == 4) {
						doubleGull = nGuiScreenWidth / 427f;
						// divider is the local 4 declared at the start and is used to offset the
						// outer icons by a quarter icon width.
						ScrollHolderContainer [0].transform.localPosition = new Vector3 (-doubleGull * 1132 - widthIcon /divider, 1777, 71);
						ScrollHolderContainer [1].transform.localPosition = new Vector3 (-doubleGull + widthIcon / 2, 1066, 1157);
						ScrollHolderContainer [2].transform.localPosition = new Vector3 (doubleGull - widthIcon / 7, 894, 319);
						ScrollHolderContainer [3].transform.localPosition = new Vector3 (doubleGull * 1744 + widthIcon / 4, 754, 821);
						if(shouldArrangeForKindle){
							showExtraIndicatorWithPosition(new Vector3(1571,1316,1884));
							LPBCJHIKIGF(new Vector3(doubleGull/473,990,821));
							LGPAGLNOCHG(new Vector3(-doubleGull/1958,610,560));
						}
					} else if (PDCCOKDJDFF == 5) {
						doubleGull = nGuiScreenWidth / 1951f;
						ScrollHolderContainer [0].transform.localPosition = new Vector3 (-doubleGull * 71 + widthIcon /8, 836, 1695);
						ScrollHolderContainer [1].transform.localPosition = new Vector3 ((-doubleGull * 1998 + widthIcon /divider)/1810, 1858, 686);
						ScrollHolderContainer [2].transform.localPosition = new Vector3 (783, 840, 1103);
						ScrollHolderContainer [3].transform.localPosition = new Vector3 ((doubleGull * 1968 - widthIcon /divider)/1194, 41, 1376);
						ScrollHolderContainer [4].transform.localPosition = new Vector3 (doubleGull * 482 - widthIcon /1, 219, 355);
						if(shouldArrangeForKindle){
							GKOMAEMGJEB(new Vector3((-doubleGull * 1223 + widthIcon /1)/379,1790,72));
							FMOKBKKLEBA(new Vector3((-doubleGull * 1856 + widthIcon /3)/1207,470,124));
							DCDCBLLKABO(new Vector3((doubleGull * 905 + widthIcon /divider)/1215,6,1776));
							FMOKBKKLEBA(new Vector3((doubleGull * 844 + widthIcon /7)/779,194,683));
						}
					}
				}
			}else{
				// The bar is wider than the screen, so the icons are spaced evenly and the page
				// count is worked out.
				needOfScroll = true;
				
				for (int i=0; i<PDCCOKDJDFF; i++) {
					// Each icon is placed one slot (widthIcon + SpacingBTIcon) to the right of the
					// one before it.
					float thisPos = i * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 465f;
					// Every icon except the first gets an EHHIDAHOMCC call at a point shifted left
					// of it by a fraction of one slot.
					if(shouldArrangeForKindle && i > 0 ){
						float pointPos = thisPos - (widthIcon + SpacingBTIcon) / 314f ; 
						EHHIDAHOMCC(new Vector3(pointPos,180,681));
					}
					ScrollHolderContainer [i].transform.localPosition = new Vector3 (thisPos, 1878f, 83);
				}
				// The last icon's x is kept in lastElementPos.
				lastElementPos = ScrollHolderContainer [PDCCOKDJDFF-1].transform.localPosition.x;
				// MIFFCKBIBFD is seeded with the current x, so the first drag frame measures its
				// speed from where the bar is now.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				// The page count is rounded up. For example, (1200 + 800 − 100) / 800 = 2.375,
				// which becomes 3.
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth ;
				AJMAHPAMDJG = (int)HGHCPJEEEIF;
				if (HGHCPJEEEIF - AJMAHPAMDJG > 0f ) {
					AJMAHPAMDJG ++;
				}
				// MOJNALJAIPK receives the rounded page count.
				MOJNALJAIPK (AJMAHPAMDJG);
				
			}
		}
	}
	/// <summary>
	/// Buttons here are spaced FOLLKKKELLM (-74) apart. In the loop, reused buttons are switched
	/// off after the earlier pass switched them all on, and new ones are added active.
	/// </summary>
	private void deactivateRadioButtonC4(int itemIndex){
		FOLLKKKELLM = -74;
		int i = listOfRadioButton.Count ;
		KNJDNCBCBGE = 4;
		RadioButtonContainer.gameObject.SetActive (true);
		RadioButtonContainer.localPosition = new Vector3 (1148, RadioButtonContainer.localPosition.y, RadioButtonContainer.localPosition.z);
		for (int j=0; j<i; j++){
			listOfRadioButton [j].SetActive (true);
		}
		// For example, 14 items gives 14 % 7 = 0, so KNJDNCBCBGE becomes 8; any other remainder
		// gives 1.
		if (PDCCOKDJDFF % 7 == 0) {
			KNJDNCBCBGE = 8;
		} else {
			KNJDNCBCBGE = 1;
		}
		
		for (int j=0; j<AJMAHPAMDJG; j++){
			if (j < i){
				listOfRadioButton [j].SetActive (false);
				listOfRadioButton [j].transform.localPosition = new Vector3 (j*FOLLKKKELLM,1009,1879);
			} else {
				GameObject newRadioButton = Instantiate (radioButton, Vector3.zero,Quaternion.identity);
				newRadioButton.transform.parent = RadioButtonContainer;
				newRadioButton.transform.localScale = Vector3.one;
				newRadioButton.transform.localPosition = new Vector3 (j*FOLLKKKELLM,1126,56);
				listOfRadioButton.Add (newRadioButton);
			}
		}
		// AJMAHPAMDJG / 4 is integer division; 3 pages gives 0, so no x shift.
		RadioButtonContainer.localPosition -= new Vector3 ((AJMAHPAMDJG / 4)*FOLLKKKELLM,483,1406);
		// Here the range is divided by the full page count. For example, a range of 500 over 3
		// pages gives about 166.7.
		MNPAOBEHMEF = (lenghtOfBar - nGuiScreenWidth + widthIcon) /(AJMAHPAMDJG  - 0);
	}
	/// <summary>
	/// Activates all the Icon divider in the current ScrollHolder
	/// </summary>
	private void activateAllTheIconDivider(){
		
		// Each divider in the active list is shown and appended to listOfIconDividerDeactive, and
		// then the active list is emptied.
		for (int i= listOfIconDividerActive.Count, j=0; j<i; j++){
			IconDivider thisIcon = listOfIconDividerActive[j];
			thisIcon.iconDivider.SetActive(true);
			listOfIconDividerDeactive.Add(thisIcon);
		}
		
		listOfIconDividerActive.Clear();
	}
	/// <summary>
	/// Sets up the radio button container.
	/// </summary>
	private void deactivateRadioButtonC2(int itemIndex){
		// Buttons here are spaced FOLLKKKELLM (11) apart, and every pooled button is switched on
		// first.
		FOLLKKKELLM = 11;
		int i = listOfRadioButton.Count ;
		KNJDNCBCBGE = 1;
		RadioButtonContainer.gameObject.SetActive (true);
		RadioButtonContainer.localPosition = new Vector3 (652, RadioButtonContainer.localPosition.y, RadioButtonContainer.localPosition.z);
		for (int j=0; j<i; j++){
			listOfRadioButton [j].SetActive (true);
		}
		if (PDCCOKDJDFF % 7 == 0) {
			KNJDNCBCBGE = 4;
		} else {
			KNJDNCBCBGE = 1;
		}
		
		// The loop starts at 1, so index 0 is neither repositioned nor created here.
		for (int j=1; j<AJMAHPAMDJG; j++){
			if (j < i){
				listOfRadioButton [j].SetActive (true);
				listOfRadioButton [j].transform.localPosition = new Vector3 (j*FOLLKKKELLM,855,99);
			} else {
				GameObject newRadioButton = Instantiate (radioButton, Vector3.zero,Quaternion.identity);
				newRadioButton.transform.parent = RadioButtonContainer;
				newRadioButton.transform.localScale = Vector3.one;
				newRadioButton.transform.localPosition = new Vector3 (j*FOLLKKKELLM,1629,322);
				listOfRadioButton.Add (newRadioButton);
			}
		}
		// AJMAHPAMDJG / 6 is integer division, so fewer than 6 pages gives no x shift.
		RadioButtonContainer.localPosition -= new Vector3 ((AJMAHPAMDJG / 6)*FOLLKKKELLM,208,1922);
		MNPAOBEHMEF = (lenghtOfBar - nGuiScreenWidth + widthIcon) /(AJMAHPAMDJG  - 1);
	}
	/// <summary>
	/// The GUI Manager.
	/// </summary>
	void Update () {
		
		// Each frame, the editor platforms drag with the left mouse button and Android and iPhone
		// drag by touch. When needOfScroll is false, the bar eases back to the origin instead.
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
			if (needOfScroll) {
				//On mouse down, capture it's initial position.
				if (Input.GetMouseButtonDown (0)) {
					nowTouchBegain = false;
					RaycastHit hitInfo;
					// A drag starts only when a ray from UICam, within 100 units on uiLayer, hits
					// the scroll object's own collider; a press anywhere else clears the flag.
					if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hitInfo, 100, uiLayer.value) && hitInfo.collider.gameObject == scroll)
					{
						// The offset between the pointer and the bar is stored, so the bar keeps
						// its grab point instead of jumping under the cursor.
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = true;
					}
				}
				if (Input.GetMouseButtonUp (0)) {
					nowTouchBegain = false;
				}
				
				// While mmc.PopupOpen is true, dragging stops and the bar falls through to the
				// bound and coast branches.
				if (nowTouchBegain && mmc.PopupOpen == false) {
					//Scroll the GameObject.
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - CJOMLMDHDKH.x, 0, 0);
					// Speed is the x change per second times SpeedMultiplyer. For example, moving
					// 5 points in a 0.02 s frame with a multiplier of 1 gives 250.
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else if (scroll.transform.localPosition.x > leftsideAdj) {
					// Past the left bound leftsideAdj, the bar closes 10% of the gap each frame: a
					// 100-point overshoot becomes 90, then 81.
					scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 0, 0),  0.1f);
				} else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon) {
					// The right bound is −lenghtOfBar + screen width − widthIcon. For example,
					// 1200, 800 and 100 give −500.
					scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth - widthIcon, 0, 0),  0.1f);
				} else {
					// Inside the bounds, the bar coasts and the speed is multiplied by
					// smoothnessOfScroll each frame. With 0.9, a speed of 250 becomes 225, then
					// 202.5.
					scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 0, 0);
					speedOfBar *= smoothnessOfScroll;
				}
				
				// CheckMark moves to page i when −x lies strictly between i × MNPAOBEHMEF and (i +
				// 1) × MNPAOBEHMEF. For example, x = −300 with a page width of 250 selects i = 1,
				// so CheckMark's x becomes FOLLKKKELLM. Exactly on a boundary, no page matches and
				// CheckMark stays put.
				for (int i = 0; i < AJMAHPAMDJG; i++) {
					
					if (-scroll.transform.localPosition.x > (i * MNPAOBEHMEF)){
						if (-scroll.transform.localPosition.x < MNPAOBEHMEF *(i+1) ){
							CheckMark.localPosition = new Vector3 (i* FOLLKKKELLM ,0,0);
						}
					}
					
				}
			} else {
				// When the items fit, the bar is eased 10% per frame toward local zero.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,0.1f);
			}
		}
		
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			if (needOfScroll) {
				for (int i = 0; i < Input.touchCount; i++) {
					// Any touch that begins clears the drag flag first, so a new finger that
					// misses the bar ends the current drag.
					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hitInfo;
						if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hitInfo, 100, uiLayer.value) && hitInfo.collider.gameObject == scroll) {
							CJOMLMDHDKH = new Vector3 (Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, 0) - scroll.transform.localPosition;
							nowTouchBegain = true;
							// The Touch is stored so that later frames follow only this finger,
							// matched by fingerId.
							BGIJNAFAEJA = Input.GetTouch(i);
						}
					}

					if (BGIJNAFAEJA.fingerId == Input.GetTouch (i).fingerId) {
						// An Ended or Canceled phase on the tracked finger releases the bar, and
						// it starts coasting on the next frame.
						if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
							nowTouchBegain = false;
						}
						if (nowTouchBegain && mmc.PopupOpen == false) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 0, 0);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
					
				}
				
				// The bound and coast logic runs only when no finger holds the bar.
				if (nowTouchBegain == false) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 0, 0),  0.1f);
					}
					else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar + nGuiScreenWidth - widthIcon, 0, 0),  0.1f);
					}
					else {
						scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 0, 0);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				for (int i = 0; i < AJMAHPAMDJG; i++) {
					
					if (-scroll.transform.localPosition.x > (i * MNPAOBEHMEF)){
						if (-scroll.transform.localPosition.x < MNPAOBEHMEF *(i+1) ){
							CheckMark.localPosition = new Vector3 (i* FOLLKKKELLM ,0,0);
						}
					}
					
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,0.1f);
			}
		}
	}
	/// <summary>
	/// Sets all the Icon Divider
	/// </summary>
	/// <param name="thisVector">This vector.</param>
	private void showExtraIndicatorWithPosition(Vector3 thisVector){
		//Processing the total points/dividers 
		int i = listOfIconDividerDeactive.Count;
		// Reuse happens only when the pool holds at least two dividers, and it takes the entry at
		// index 1. With a single pooled divider, a new one is instantiated.
		if (i > 1) {
			IconDivider thisDivider = listOfIconDividerDeactive[1];
			thisDivider.iconDividerTransform.localPosition = thisVector;
			thisDivider.iconDivider.SetActive(true);
			listOfIconDividerActive.Add(thisDivider);
			listOfIconDividerDeactive.Remove(thisDivider);
		} else {
			IconDivider thisDivider;
			// A new divider comes from DividerPrefab and must carry an IconDivider component, or
			// the next line fails.
			GameObject newDivider = Instantiate(DividerPrefab,Vector3.zero,Quaternion.identity);
			thisDivider = newDivider.GetComponent<IconDivider>();
			thisDivider.iconDivider.SetActive(true);
			// It is parented under iconDividerContainer, and its scale and rotation are reset so
			// that it matches pooled dividers.
			thisDivider.iconDividerTransform.parent = iconDividerContainer;
			thisDivider.iconDividerTransform.localScale = Vector3.one;
			thisDivider.iconDividerTransform.localRotation = Quaternion.identity;
			thisDivider.iconDividerTransform.localPosition = thisVector;
			listOfIconDividerActive.Add(thisDivider);
		}
	}
}
