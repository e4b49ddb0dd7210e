/*
 * Lays out a list of GameObjects in a horizontal row and lets the user drag their parent bar
 * sideways with the mouse or touch, with momentum and spring-back at the ends. ArrangeObject
 * places each item and computes the scroll range, and runs on enable, on start and whenever
 * UpdateScrollContents supplies a new list. Update then reads input every frame: a drag starts
 * only when a raycast from UICam on uiLayer hits the bar, the first child of the first child.
 * After release the bar coasts with decaying speed, or eases back toward leftsideAdj or
 * -lenghtOfBar if outside that range.
 */
using UnityEngine;
using System.Collections.Generic;

public class MPLobbyRoomScrollHolder : MonoBehaviour
{

	public Camera UICam;
	public float leftsideAdj;
	public float rightSideAdj;
	public float SpacingBTIcon = 100;
	public Transform defaultAnchorTan;
	public List<GameObject> ScrollHolderContainer;
	public int widthIcon;
	public float smoothnessOfScroll = 0.95f;
	public float SpeedMultiplyer = 1;

	public LayerMask uiLayer;

	public GameObject scroll;

	private Vector3 touchPosition;
	public bool nowTouchBegain;
	public bool needOfScroll;
	public float lenghtOfBar;

	public float nGuiScreenWidth;
	//alcw width of GUI
	private int widthCoef;
	private int horizontalCoef;

	public float lastElementPos;

	float tannotherPosX;
	public float speedOfBar;
	private float scrollframeTan;

	private Touch scrollTouch;

	private int scaler;
	private float timer;
	private float timerCheck;

	private int dragDirection;

	/// <summary>
	/// Clears drag state before rearranging, so a re-enabled list never resumes an old drag.
	/// </summary>
	void OnEnable(){
		needOfScroll = false;
		nowTouchBegain = false;

		//itanllistic
		ArrangeObject();
	}

	/// <summary>
	/// Arranges the object.
	/// </summary>
	public void ArrangeObject (bool firstCall = false)
	{
		scroll = gameObject.transform.GetChild (0).GetChild (0).gameObject;
		// Twice the anchor's distance from centre plus 2.5%; an anchor at x = -400 gives 820.
		nGuiScreenWidth = Mathf.Abs (defaultAnchorTan.localPosition.x) * 2 * 1.025f;
		widthCoef = ScrollHolderContainer.Count;
		horizontalCoef = 2;
		dragDirection = 1;
		if (widthCoef > 0) {
			// Farthest negative x the bar may rest at; 5 items with widthIcon 100, SpacingBTIcon
			// 100 and rightSideAdj 0 give 1000.
			lenghtOfBar = widthCoef * (widthIcon + SpacingBTIcon) + rightSideAdj;
			needOfScroll = true;
			for (int i = 0; i < widthCoef; i++) {
				// Items start one step in from the left edge; with a 200 step and width 820, item
				// 0 sits at -210 and item 1 at -10.
				tannotherPosX = (i + 1) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 0.5f;
				ScrollHolderContainer [i].transform.localPosition = new Vector3 (tannotherPosX, 0, 0);
			}
			lastElementPos = ScrollHolderContainer [widthCoef - 1].transform.localPosition.x;
			scrollframeTan = scroll.transform.localPosition.x;
			timerCheck = Time.deltaTime;
		}

		// Runs even for an empty list, snapping the bar back to its left limit.
		scroll.transform.localPosition = new Vector3 (leftsideAdj, 0, 0);
	}

	/// <summary>
	/// Keeps the caller's list itself, then lays it out again.
	/// </summary>
	public void UpdateScrollContents(List<GameObject> _content){
		ScrollHolderContainer = _content;
		ArrangeObject (false);
	}

	void Start ()
	{
		needOfScroll = false;
		nowTouchBegain = false;
		//itanllistic
		ArrangeObject();
	}

	void Update ()
	{
		// Editor and desktop players (mouse)
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
			if (needOfScroll) {
				if (Input.GetMouseButtonDown (0)) {
					nowTouchBegain = false;
					RaycastHit hit;
					if (Physics.Raycast (UICam.ScreenPointToRay(Input.mousePosition), out hit, 100.0f, uiLayer.value) && hit.collider.gameObject == scroll) {
						// Stores the grab offset so the bar keeps its place under the pointer
						// instead of jumping to it.
						touchPosition = Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = true;
					}
				}
				if (Input.GetMouseButtonUp (0)) {
					nowTouchBegain = false;
				}
				if (nowTouchBegain) {
					scroll.transform.localPosition = new Vector3 (Input.mousePosition.x - touchPosition.x, 0, 0);
					// Velocity in units per second; moving 12 units in a 0.02 s frame gives 600,
					// times SpeedMultiplyer.
					speedOfBar = (scroll.transform.localPosition.x - scrollframeTan) / Time.deltaTime * SpeedMultiplyer;
					scrollframeTan = scroll.transform.localPosition.x;
				} else {
					// Past either limit, each frame closes 10% of the remaining gap, so the return
					// speed depends on frame rate.
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 0, 0), 0.1f);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar, 0, 0), 0.1f);
					} else {
						// Inside the limits the bar coasts; at 0.95 the speed falls to about 60%
						// after 10 frames.
						scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 0, 0);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			} else {
				// With nothing to scroll the bar eases to the origin.
				scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, Vector3.zero, 0.1f);
			}
		}
		// Android and iOS (touch)
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			if (needOfScroll) {
				for (int i = 0; i < Input.touchCount; i++) {
					if (Input.GetTouch (i).phase == TouchPhase.Began) {
						nowTouchBegain = false;
						RaycastHit hit;
						if (Physics.Raycast (UICam.ScreenPointToRay (Input.mousePosition), out hit, 100.0f, uiLayer.value) && hit.collider.gameObject == scroll) {
							// Grab offset taken from the touch that began this frame.
							touchPosition = new Vector3 (Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, 0) - scroll.transform.localPosition;
							nowTouchBegain = true;
							// Remembers the grabbing finger so later frames move the bar only with
							// that finger.
							scrollTouch = Input.GetTouch (i);
						}
					}

					// Other fingers are ignored; only the remembered finger can move or release
					// the bar.
					if (scrollTouch.fingerId == Input.GetTouch (i).fingerId) {

						if (Input.GetTouch (i).phase == TouchPhase.Ended) {
							nowTouchBegain = false;
						}
						if (nowTouchBegain) {
							scroll.transform.localPosition = new Vector3 (Input.GetTouch (i).position.x - touchPosition.x, 0, 0);
							speedOfBar = (scroll.transform.localPosition.x - scrollframeTan) / Time.deltaTime * SpeedMultiplyer;
							scrollframeTan = scroll.transform.localPosition.x;
						}
					}
				}
				// Coasting and spring-back run after all touches are read, once per frame.
				if (!nowTouchBegain) {
					if (scroll.transform.localPosition.x > leftsideAdj) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (leftsideAdj, 0, 0), 0.1f);
					} else if (scroll.transform.localPosition.x < -lenghtOfBar) {
						scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, new Vector3 (-lenghtOfBar, 0, 0), 0.1f);
					} else {
						scroll.transform.localPosition = new Vector3 (scroll.transform.localPosition.x + speedOfBar * Time.deltaTime, 0, 0);
						speedOfBar *= smoothnessOfScroll;
					}
				}
			} else {
				scroll.transform.localPosition = Vector3.Lerp (scroll.transform.localPosition, Vector3.zero, 0.1f);
			}
		}
	}
}
