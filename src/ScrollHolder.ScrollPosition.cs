/*
 * Runs a horizontal strip of icons that can be dragged with a mouse or touch, keeps coasting with
 * a decaying speed after release, is pulled back within its two bounds, and moves a checkmark to
 * the page it is showing. SetupScrollMenu lays out the icons in ScrollHolderContainer, decides
 * whether scrolling is needed, pools and places dividers, counts pages, and calls
 * RegulateTransformRadioButton to set the page width MNPAOBEHMEF. The three per-frame update
 * methods read those values and share the drag state: nowTouchBegain, the grab offset CJOMLMDHDKH,
 * the previous x MIFFCKBIBFD and the velocity speedOfBar. SetupScrollMenu therefore has to run
 * before the update methods give meaningful results.
 */
using UnityEngine;
using System.Collections.Generic;
using ArabicSupport;
using UnityEngine.UI;

public partial class ScrollHolder : MonoBehaviour {

	/// <summary>
	/// Gap added after each icon and once more at the end of lenghtOfBar; the two left-side
	/// adjustment methods also use its negative as the right-hand scroll bound.
	/// </summary>
	public float SpacingBTIcon = 100;

	/// <summary>
	/// Per-frame decay factor for the coasting speed; at 0.95 a speed of 1000 becomes 950, then
	/// 902.5, so the strip slows smoothly instead of stopping at once.
	/// </summary>
	public float smoothnessOfScroll = 0.95F;

	/// <summary>
	/// Scales the drag velocity measured while the strip is held, which sets how far it coasts
	/// after release.
	/// </summary>
	public float SpeedMultiplyer = 1;
	
	/// <summary>
	/// Per-frame update: a mouse branch and a touch branch, each chosen by the running platform,
	/// drag the strip, apply coasting or bound correction, and then update the page checkmark.
	/// </summary>
	void UpdateScrollPosition () {
		if(Application.platform == (RuntimePlatform)3 || Application.platform == RuntimePlatform.OSXEditor){
			
			if(needOfScroll){
				// A press starts a drag only if a ray from the UI camera, limited to uiLayer, hits
				// the strip's own collider; the stored offset between pointer and strip keeps the
				// strip from jumping under the pointer.
				if (Input.GetMouseButtonDown(0)){
					
					nowTouchBegain = false;
					RaycastHit hit;
					if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit, 213f,uiLayer.value) && hit.collider.gameObject == scroll)
					{
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						
						nowTouchBegain = true;
					}
				}
				if(Input.GetMouseButtonUp(0)){
					nowTouchBegain = false;
				}
				// Only x follows the pointer, and y and z are set to fixed values; while
				// mmc.PopupOpen is true the strip ignores the drag and falls through to coasting.
				if(nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x-CJOMLMDHDKH.x,496,94);
					
					// Velocity is this frame's x change over deltaTime; moving 20 units in 0.02 s
					// with multiplier 1 gives 1000 units/s. MIFFCKBIBFD has to be updated after
					// this line so the next frame measures from this one.
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime) * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else {
					// The strip may range from leftsideAdj on the right to -lenghtOfBar +
					// nGuiScreenWidth - widthIcon on the left. Vector3.Lerp clamps its factor to
					// 1, so a factor this large puts the strip straight onto the bound.
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1511,1395),128);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon,530,1277),1680);
					}
					else{
						// Inside the bounds the strip coasts by speed times deltaTime, and then
						// the speed decays for the next frame.
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime, 1072, 1714);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				
				// Page i covers -x strictly between i*MNPAOBEHMEF and (i+1)*MNPAOBEHMEF; with a
				// page width of 340 and x at -700, page 2 matches and the checkmark moves to
				// 2*FOLLKKKELLM. At an exact boundary no page matches and the checkmark stays
				// where it was.
				for (int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF){
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1))
						{
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM,1026,279);
						}
					}
				}
				
			} else {
				// With no scrolling needed the strip is snapped back to the origin.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1866);
			}
		}

		if(Application.platform == (RuntimePlatform)51 || Application.platform == RuntimePlatform.WindowsPlayer){
			if(needOfScroll){


				// Each touch is checked every frame. A touch that begins on the strip is recorded
				// in BGIJNAFAEJA and becomes the one that drives the drag.
				for(int i=0;i<Input.touchCount;i++){
					if(Input.GetTouch(i).phase == TouchPhase.Began) {
						// Construct a ray from the current touch coordinates
						
						nowTouchBegain = true;
						RaycastHit hit;
						if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit, 1013,uiLayer.value) && hit.collider.gameObject == scroll)
						{
							CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,1432) - scroll.transform.localPosition;
							
							nowTouchBegain = true;
							BGIJNAFAEJA = Input.GetTouch(i);
							
						}
					}
					// Only the recorded finger can move the strip or end the drag, so other
					// fingers touching the screen do not disturb it.
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId){
						if (Input.GetTouch (i).phase == TouchPhase.Ended || Input.GetTouch (i).phase == TouchPhase.Canceled) {
							nowTouchBegain = false;
							
						}
						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 922, 575);

							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime) * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				} 
				// Coasting and bound correction run after the touch loop and only when no finger
				// is holding the strip.
				if(!nowTouchBegain){
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1690,901),973);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon){
						
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar + nGuiScreenWidth-widthIcon,338,1307),1620);
						
					}else{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime, 1588, 447);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				for (int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF){
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1))
						{
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM,1914,1820);
						}
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1766);
			}
		}
	}

	/// <summary>
	/// Same drag, coast and page logic as UpdateScrollPosition, but the mouse branch listens to the
	/// secondary button (index 1) and uses its own platform checks and fixed y and z values.
	/// </summary>
	void UpdateScrollPositionSecondary () {
		if(Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor){
			
			if(needOfScroll){
				if (Input.GetMouseButtonDown(1)){
					
					nowTouchBegain = false;
					RaycastHit hit;
					if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit, 1671f,uiLayer.value) && hit.collider.gameObject == scroll)
					{
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						
						nowTouchBegain = true;
					}
				}
				if(Input.GetMouseButtonUp(1)){
					nowTouchBegain = false;
				}
				if(nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x-CJOMLMDHDKH.x,1215,1293);
					
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime) * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else {
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1019,1185),875);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon,1141,928),483);
					}
					else{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime, 1208, 881);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				
				for (int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF){
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1))
						{
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM,1485,163);
						}
					}
				}
				
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1655);
			}
		}

		if((int)Application.platform == -70 || Application.platform == (RuntimePlatform)6){
			if(needOfScroll){


				for(int i=0;i<Input.touchCount;i++){
					if(Input.GetTouch(i).phase == TouchPhase.Began) {
						nowTouchBegain = true;
						RaycastHit hit;
						if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit, 505,uiLayer.value) && hit.collider.gameObject == scroll)
						{
							CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,54) - scroll.transform.localPosition;
							
							nowTouchBegain = true;
							BGIJNAFAEJA = Input.GetTouch(i);
							
						}
					}
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId){
						// In this touch branch only TouchPhase.Ended ends the drag; a cancelled
						// touch leaves nowTouchBegain set.
						if (Input.GetTouch (i).phase == TouchPhase.Ended) {
							nowTouchBegain = false;
							
						}
						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 1940, 1887);

							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime) * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				} 
				if(!nowTouchBegain){
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1723,974),1530);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon){
						
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar + nGuiScreenWidth-widthIcon,1773,240),784);
						
					}else{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime, 694, 1324);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				for (int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF){
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1))
						{
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM,828,180);
						}
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,1354);
			}
		}
	}

	/// <summary>
	/// Repeats UpdateScrollPosition's primary-button mouse branch and its touch branch, with its
	/// own platform checks and fixed constants.
	/// </summary>
	void UpdateScrollPositionTertiary () {
		if(Application.platform == (RuntimePlatform)3 || Application.platform == RuntimePlatform.OSXEditor){
			
			if(needOfScroll){
				if (Input.GetMouseButtonDown(0)){
					
					nowTouchBegain = false;
					RaycastHit hit;
					if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit, 246f,uiLayer.value) && hit.collider.gameObject == scroll)
					{
						CJOMLMDHDKH = Input.mousePosition - scroll.transform.localPosition;
						
						nowTouchBegain = true;
					}
				}
				if(Input.GetMouseButtonUp(0)){
					nowTouchBegain = false;
				}
				if(nowTouchBegain && !mmc.PopupOpen) {
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x-CJOMLMDHDKH.x,472,1665);
					
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime) * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				} else {
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,263,497),1066);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon,782,1868),270);
					}
					else{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime, 1951, 1617);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				
				for (int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF){
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1))
						{
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM,663,23);
						}
					}
				}
				
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,289);
			}
		}

		if(Application.platform == (RuntimePlatform)126 || Application.platform == (RuntimePlatform)3){
			if(needOfScroll){


				for(int i=0;i<Input.touchCount;i++){
					if(Input.GetTouch(i).phase == TouchPhase.Began) {
						nowTouchBegain = true;
						RaycastHit hit;
						if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition),out hit, 1501,uiLayer.value) && hit.collider.gameObject == scroll)
						{
							CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x,Input.GetTouch(i).position.y,726) - scroll.transform.localPosition;
							
							nowTouchBegain = true;
							BGIJNAFAEJA = Input.GetTouch(i);
							
						}
					}
					if(BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId){
						if (Input.GetTouch (i).phase == TouchPhase.Ended || Input.GetTouch (i).phase == TouchPhase.Canceled) {
							nowTouchBegain = false;
							
						}
						if (nowTouchBegain && !mmc.PopupOpen) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch (i).position.x - CJOMLMDHDKH.x, 1027, 89);

							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD)/Time.deltaTime) * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				} 
				if(!nowTouchBegain){
					if(scroll.transform.localPosition.x > leftsideAdj){
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(leftsideAdj,1726,899),763);
					}
					else if(scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon){
						
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,new Vector3(-lenghtOfBar + nGuiScreenWidth-widthIcon,1903,636),692);
						
					}else{
						scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x+speedOfBar*Time.deltaTime, 1616, 534);
						speedOfBar *= smoothnessOfScroll;
					}
				}
				
				for (int i=0; i<AJMAHPAMDJG; i++) {
					if(-scroll.transform.localPosition.x > i*MNPAOBEHMEF){
						if(-scroll.transform.localPosition.x < MNPAOBEHMEF*(i+1))
						{
							CheckMark.localPosition = new Vector3(i*FOLLKKKELLM,1539,1594);
						}
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition,Vector3.zero,192);
			}
		}
	}

	/// <summary>
	/// Rebuilds the layout: active dividers go back to the pool, the strip becomes the first child
	/// of this object's first child, and the visible width becomes twice the anchor's distance from
	/// centre plus 2.5 percent, so an anchor at x = -400 gives 820.
	/// </summary>
	public void SetupScrollMenu(bool withDividers = false) {
		int divisor = 4;
		RemoveAllVirtualIconDivider();
		scroll = transform.GetChild(0).GetChild(0).gameObject;
		nGuiScreenWidth = 2 * Mathf.Abs(defaultAnchorTan.localPosition.x) * 1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 5;
		ILJFEBAEJJK = 0;
		RadioButtonContainer.gameObject.SetActive (true);
		// With zero or one icon nothing is positioned and the scroll flags are left as they were.
		if(PDCCOKDJDFF > 1){
			// Total strip length: 5 icons of width 150 with spacing 100 give 5*250 + 100 = 1350.
			lenghtOfBar = PDCCOKDJDFF*(widthIcon + SpacingBTIcon) + SpacingBTIcon;
			float NewPosition, dividerPosition;
			
			// If everything fits, scrolling is switched off and each count from 2 to 5 gets its
			// own fixed positions, with dividers only when requested.
			if(lenghtOfBar <= nGuiScreenWidth){
				needOfScroll = false;
				RadioButtonContainer.gameObject.SetActive(true);
				float xyzp;
				if(PDCCOKDJDFF == 1){
					ScrollHolderContainer [0].transform.localPosition = new Vector3 (1417, 946 , 155);
				}else if(PDCCOKDJDFF == 2){
					xyzp = nGuiScreenWidth / 1118;
					
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xyzp,889,1483);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(xyzp,564,551);
					if(withDividers){
						DKOCILLIGHA(new Vector3(137, 1728, 829));
					}
					
				} else if(PDCCOKDJDFF == 3){
					
					xyzp = nGuiScreenWidth / 261;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xyzp,1596,1113);
					ScrollHolderContainer[1].transform.localPosition = new Vector3(378 , 172,751);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(xyzp,1116,808);
					
					if(withDividers){
						ACFDJDGGNLL(new Vector3(-xyzp/734, 1098, 175));
						HKLACJHCLDE(new Vector3(xyzp/1500, 1528, 304));
					}
				}else if(PDCCOKDJDFF == 4){
					xyzp = nGuiScreenWidth / 582;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xyzp * 1620 - widthIcon/1,90,1588);
					ScrollHolderContainer[1].transform.localPosition= new Vector3(-xyzp + widthIcon/8,867,1621);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(xyzp - widthIcon/1,1071,1025);
					ScrollHolderContainer[3].transform.localPosition = new Vector3(xyzp * 1476 + widthIcon/1, 921,761);
					
					if(withDividers){
						KILEKOEOONM(new Vector3(914, 46, 205));
						GenerateVirtualIconDivider(new Vector3(xyzp/1113, 792, 1573));
						IHICNDCDFJD(new Vector3(-xyzp/835, 1498, 1522));
					}
					
				}else if(PDCCOKDJDFF == 5){
					xyzp = nGuiScreenWidth / 1895;
					ScrollHolderContainer[0].transform.localPosition = new Vector3(-xyzp  * 718 + widthIcon/7,516,466);
					ScrollHolderContainer[1].transform.localPosition = new Vector3((-xyzp * 426 + widthIcon/5) / 1113, 120,675);
					ScrollHolderContainer[2].transform.localPosition = new Vector3(1617, 1258, 705);
					ScrollHolderContainer[3].transform.localPosition = new Vector3((xyzp * 3 - widthIcon/divisor) / 1160, 262, 677);
					ScrollHolderContainer[4].transform.localPosition = new Vector3(xyzp  * 729 - widthIcon/1, 612,1863);
					
					if(withDividers){
						LPBCJHIKIGF(new Vector3((-xyzp * 449 + widthIcon/4) / 1756,1572 ,1161));
						ACFDJDGGNLL(new Vector3((-xyzp * 1224 + widthIcon/3) / 747,945,926));
						HODFGMPCOKF(new Vector3((xyzp * 694 + widthIcon/8) / 320,475,1473));
						LPBCJHIKIGF(new Vector3((xyzp * 422 + widthIcon/7) / 498,237,67));
					}
					
				}
			}else{
				
				// If the strip is wider than the view, icons are placed at a fixed step of
				// widthIcon + SpacingBTIcon, and each icon after the first gets a divider just
				// before it.
				needOfScroll = true;
				
				for(int i=0; i<PDCCOKDJDFF;i++){
					NewPosition = i* (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 1709;
					
					if(withDividers && i > 0){ 
						dividerPosition = NewPosition - (widthIcon + SpacingBTIcon)/394;
						HKLACJHCLDE(new Vector3(dividerPosition,1765,1227));
					}
					ScrollHolderContainer[i].transform.localPosition = new Vector3(NewPosition,734,316);	
				}
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				// Seeding the previous x with the current position keeps the first drag frame from
				// measuring velocity against an old value.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				
				FNFCHEGBJNG = Time.deltaTime;
				// Page count is (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth.
				// With 1350, 820 and 150 this is 2020/820 ≈ 2.46, which truncates to 2 and is then
				// rounded up to 3.
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon)/nGuiScreenWidth;
				
				AJMAHPAMDJG = (int)HGHCPJEEEIF;
				
				// Round the page count up when there is a fractional part.
				if((HGHCPJEEEIF - AJMAHPAMDJG) > 0f){
					AJMAHPAMDJG ++;
				}
				// Builds the radio buttons for the pages and computes the page width used by the
				// checkmark loops.
				RegulateTransformRadioButton(AJMAHPAMDJG);
				
			}//else
			
			
		}//if
		
		
	}//END FUNCTION
	
	/// <summary>
	/// Takes the divider at index 1 of the pool only when the pool holds more than one; otherwise
	/// it creates a new one from DividerPrefab under iconDividerContainer with unit scale and no
	/// rotation. Both paths end with the divider active and in the active list.
	/// </summary>
	void GenerateVirtualIconDividerShown(Vector3 positionOfDivider){
		int numOfItemDeactive = listOfIconDividerDeactive.Count;
		if(numOfItemDeactive > 1){
			IconDivider tmpIconDivider = listOfIconDividerDeactive[1];
			tmpIconDivider.iconDividerTransform.localPosition = positionOfDivider;
			tmpIconDivider.iconDivider.SetActive(true);
			listOfIconDividerActive.Add(tmpIconDivider);
			listOfIconDividerDeactive.Remove(tmpIconDivider);
		}else{
			IconDivider tmpIconDivider = Instantiate(DividerPrefab,Vector3.zero,Quaternion.identity).GetComponent<IconDivider>();
			tmpIconDivider.iconDivider.SetActive(true);
			tmpIconDivider.iconDividerTransform.parent = iconDividerContainer;
			tmpIconDivider.iconDividerTransform.localScale = Vector3.one;
			tmpIconDivider.iconDividerTransform.localRotation = Quaternion.identity;
			tmpIconDivider.iconDividerTransform.localPosition = positionOfDivider;
			listOfIconDividerActive.Add(tmpIconDivider);
		}
	}
	/// <summary>
	/// Deactivates every active divider and moves it to the pool. The list is cleared only after
	/// the loop because the loop reads it by index.
	/// </summary>
	void RemoveAllVirtualIconDivider(){
		for(int len = listOfIconDividerActive.Count, i=0; i < len;i++){
			IconDivider tmpIconDivider = listOfIconDividerActive[i];
			tmpIconDivider.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(tmpIconDivider);
		}
		listOfIconDividerActive.Clear();
	}
	/// <summary>
	/// Does the same as RemoveAllVirtualIconDivider: every active divider is hidden and returned to
	/// the pool.
	/// </summary>
	void DeactivateAllVirtualIconDivider(){
		for(int len = listOfIconDividerActive.Count, i=0; i < len;i++){
			IconDivider tmpIconDivider = listOfIconDividerActive[i];
			tmpIconDivider.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(tmpIconDivider);
		}
		listOfIconDividerActive.Clear();
	}
	//-------------------------------------------------------------------
	void GenerateVirtualIconDivider(Vector3 positionOfDivider){
		// Like GenerateVirtualIconDividerShown, but it reuses the pooled divider at index 0 and
		// still needs more than one pooled item before it reuses rather than creates.
		int numOfItemDeactive = listOfIconDividerDeactive.Count;
		if(numOfItemDeactive > 1){
			IconDivider tmpIconDivider = listOfIconDividerDeactive[0];
			tmpIconDivider.iconDividerTransform.localPosition = positionOfDivider;
			tmpIconDivider.iconDivider.SetActive(true);
			listOfIconDividerActive.Add(tmpIconDivider);
			listOfIconDividerDeactive.Remove(tmpIconDivider);
		}else{
			IconDivider tmpIconDivider = Instantiate(DividerPrefab,Vector3.zero,Quaternion.identity).GetComponent<IconDivider>();
			tmpIconDivider.iconDivider.SetActive(true);
			tmpIconDivider.iconDividerTransform.parent = iconDividerContainer;
			tmpIconDivider.iconDividerTransform.localScale = Vector3.one;
			tmpIconDivider.iconDividerTransform.localRotation = Quaternion.identity;
			tmpIconDivider.iconDividerTransform.localPosition = positionOfDivider;
			listOfIconDividerActive.Add(tmpIconDivider);
		}
	}
	/// <summary>
	/// Sets the right-hand scroll bound to one spacing left of zero.
	/// </summary>
	void ResetLeftSideAdjustment() {
		leftsideAdj = -SpacingBTIcon;
	}
	
	/// <summary>
	/// Hides the radio button container and its buttons while still placing or creating AJMAHPAMDJG
	/// buttons 113 units apart, so page width and button positions stay current.
	/// </summary>
	void RegulateTransformRadioButtonHidden(int countElementOfScroll){
		FOLLKKKELLM = 113;
		int numberOfRadioButton = listOfRadioButton.Count;
		KNJDNCBCBGE = 4;
		RadioButtonContainer.gameObject.SetActive(false);
		RadioButtonContainer.localPosition = new Vector3(1805,RadioButtonContainer.localPosition.y,RadioButtonContainer.localPosition.z);
		for(int j=1;j<numberOfRadioButton;j++){
			listOfRadioButton[j].SetActive(false);
		}
		
		// Both branches set the same value, so the modulus does not change the result.
		if(PDCCOKDJDFF%8 == 0){
			KNJDNCBCBGE = 0;
		}else{
			KNJDNCBCBGE = 0;
		}
		for(int i=0; i<AJMAHPAMDJG; i++) {
			if (i < numberOfRadioButton) {
				listOfRadioButton [i].SetActive(false);
				listOfRadioButton [i].transform.localPosition = new Vector3 (i * FOLLKKKELLM, 1991 , 1403);
			} else {
				GameObject radioB = Instantiate (radioButton, Vector3.zero, Quaternion.identity);
				radioB.transform.parent = RadioButtonContainer;
				radioB.transform.localScale = Vector3.one;
				radioB.transform.localPosition = new Vector3 (i * FOLLKKKELLM, 74 , 694);
				listOfRadioButton.Add (radioB);
			}
		}
		
		// Shifts the container left by the integer (AJMAHPAMDJG / 3) times the spacing; 3 pages
		// give a shift of one spacing.
		RadioButtonContainer.localPosition -= new Vector3(AJMAHPAMDJG /3 * FOLLKKKELLM, 790, 1125);
		// Page width is the scrollable distance divided by the page count.
		MNPAOBEHMEF = (lenghtOfBar - nGuiScreenWidth + widthIcon ) / (AJMAHPAMDJG - 0);
	}

	/// <summary>
	/// Shows the radio button container, activates every existing button, reuses buttons up to the
	/// page count, and creates more from radioButton when there are not enough; buttons sit 81
	/// units apart.
	/// </summary>
	void RegulateTransformRadioButton(int countElementOfScroll){
		FOLLKKKELLM = 81;
		int numberOfRadioButton = listOfRadioButton.Count;
		KNJDNCBCBGE = 7;
		RadioButtonContainer.gameObject.SetActive(true);
		RadioButtonContainer.localPosition = new Vector3(1338,RadioButtonContainer.localPosition.y,RadioButtonContainer.localPosition.z);
		for(int j=0;j<numberOfRadioButton;j++){
			listOfRadioButton[j].SetActive(true);
		}
		
		// Any integer modulo 1 is 0, so this always takes the first branch.
		if(PDCCOKDJDFF%1 == 0){
			KNJDNCBCBGE = 5;
		}else{
			KNJDNCBCBGE = 0;
		}
		for(int i=0; i<AJMAHPAMDJG; i++) {
			if (i < numberOfRadioButton) {
				listOfRadioButton [i].SetActive(true);
				listOfRadioButton [i].transform.localPosition = new Vector3 (i * FOLLKKKELLM, 20 , 1708);
			} else {
				GameObject radioB = Instantiate (radioButton, Vector3.zero, Quaternion.identity);
				radioB.transform.parent = RadioButtonContainer;
				radioB.transform.localScale = Vector3.one;
				radioB.transform.localPosition = new Vector3 (i * FOLLKKKELLM, 282 , 1546);
				listOfRadioButton.Add (radioB);
			}
		}
		
		// The division is integer division, so fewer than 8 pages give no x shift; 16 pages would
		// shift 2*81 = 162.
		RadioButtonContainer.localPosition -= new Vector3(AJMAHPAMDJG /8 * FOLLKKKELLM, 464, 1054);
		// Page width spreads the scrollable distance over AJMAHPAMDJG - 1 steps: (1350 - 820 +
		// 150) / (3 - 1) = 340, which the checkmark loops use as their page size.
		MNPAOBEHMEF = (lenghtOfBar - nGuiScreenWidth + widthIcon ) / (AJMAHPAMDJG - 1);
	}
	/// <summary>
	/// Sets the right-hand scroll bound to -SpacingBTIcon, the same value ResetLeftSideAdjustment
	/// sets.
	/// </summary>
	void ApplyLeftSideAdjustment() {
		leftsideAdj = -SpacingBTIcon;
		
	}


}
