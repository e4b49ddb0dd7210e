public partial class MPScrollHolder : UnityEngine.MonoBehaviour
	{
	
	 public float SpacingBTIcon = 100.0f;
	
	 public float smoothnessOfScroll = 0.95f;
	
	 public float SpeedMultiplyer = 1.0f;
	
	 /// <summary>
	 /// Runs every frame. On desktop it follows the left mouse button, and on Android and iOS it
	 /// follows touches. While a drag is held, the bar tracks the pointer; otherwise it eases back
	 /// inside its limits or keeps gliding with decaying speed.
	 /// </summary>
	 void Update()
		{
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor)
			{
			if (needOfScroll)
				{
				if (UnityEngine.Input.GetMouseButtonDown(0))
					{
					// A fresh press ends any earlier drag. The drag restarts only if a ray from
					// UICam hits the scroll object on uiLayer within 100 units.
					nowTouchBegain = false;
					UnityEngine.RaycastHit hit;
					if (UnityEngine.Physics.Raycast(UICam.ScreenPointToRay(UnityEngine.Input.mousePosition), out hit, 100.0f, uiLayer.value) && hit.collider.gameObject == scroll)
						{
						// Keeps the pointer-to-bar offset in CJOMLMDHDKH, so the bar keeps that
						// gap instead of jumping to the cursor when dragging starts.
						CJOMLMDHDKH = UnityEngine.Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = true;
						}
					}
				if (UnityEngine.Input.GetMouseButtonUp(0))
					{
					nowTouchBegain = false;
					}
				// When mmc.PopupOpen is true the drag is ignored, and the snap-back or glide
				// branches below run even while the button is held.
				if (nowTouchBegain && !mmc.PopupOpen)
					{
					// Only x follows the pointer; y and z stay pinned to zero.
					scroll.transform.localPosition = new UnityEngine.Vector3(UnityEngine.Input.mousePosition.x - CJOMLMDHDKH.x, 0.0f, 0.0f);
					// Gives the speed in units per second from this frame's move. For example, 5
					// units in 0.02 s gives 250 with a multiplier of 1. MIFFCKBIBFD is updated
					// right after, so the next frame measures only its own movement.
					speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / UnityEngine.Time.deltaTime * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
					}
				else if (scroll.transform.localPosition.x > leftsideAdj)
					{
					// Past the left limit the bar closes 10% of the gap each frame. Going from 50
					// toward 0, it moves to 45, then 40.5, so it eases in rather than snapping.
					scroll.transform.localPosition = UnityEngine.Vector3.Lerp(scroll.transform.localPosition, new UnityEngine.Vector3(leftsideAdj, 0.0f, 0.0f), 0.1f);
					}
				else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
					{
					// The right limit is -lenghtOfBar + nGuiScreenWidth - widthIcon. With 2000,
					// 800 and 100 that is -1300.
					scroll.transform.localPosition = UnityEngine.Vector3.Lerp(scroll.transform.localPosition, new UnityEngine.Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 0.0f, 0.0f), 0.1f);
					}
				else
					{
					scroll.transform.localPosition = new UnityEngine.Vector3(scroll.transform.localPosition.x + speedOfBar * UnityEngine.Time.deltaTime, 0.0f, 0.0f);
					// The decay is per frame, so it depends on frame rate. At 0.95, a speed of
					// 1000 becomes 950, then 902.5.
					speedOfBar *= smoothnessOfScroll;
					}
				}
			else
				{
				// When needOfScroll is false, the bar eases back to the origin.
				scroll.transform.localPosition = UnityEngine.Vector3.Lerp(scroll.transform.localPosition, UnityEngine.Vector3.zero, 0.1f);
				}
			}
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
			{
			if (needOfScroll)
				{
				// A touch that begins on the scroll object becomes the tracked touch in
				// BGIJNAFAEJA. Only touches with the same fingerId can drag or end the drag.
				for (int i = 0; i < UnityEngine.Input.touchCount; i++)
					{
					if (UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Began)
						{
						nowTouchBegain = false;
						UnityEngine.RaycastHit hit;
						if (UnityEngine.Physics.Raycast(UICam.ScreenPointToRay(UnityEngine.Input.mousePosition), out hit, 100.0f, uiLayer.value) && hit.collider.gameObject == scroll)
							{
							CJOMLMDHDKH = new UnityEngine.Vector3(UnityEngine.Input.GetTouch(i).position.x, UnityEngine.Input.GetTouch(i).position.y, 0.0f) - scroll.transform.localPosition;
							nowTouchBegain = true;
							BGIJNAFAEJA = UnityEngine.Input.GetTouch(i);
							}
						}
					if (BGIJNAFAEJA.fingerId == UnityEngine.Input.GetTouch(i).fingerId)
						{
						if (UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Ended)
							{
							nowTouchBegain = false;
							}
						if (nowTouchBegain && !mmc.PopupOpen)
							{
							scroll.transform.localPosition = new UnityEngine.Vector3(UnityEngine.Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 0.0f, 0.0f);
							speedOfBar = (scroll.transform.localPosition.x - MIFFCKBIBFD) / UnityEngine.Time.deltaTime * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
							}
						}
					}
				// Snap-back and glide run here only when no drag is active, so an open popup halts
				// the bar instead of releasing it into the glide as on desktop.
				if (!nowTouchBegain)
					{
					if (scroll.transform.localPosition.x > leftsideAdj)
						{
						scroll.transform.localPosition = UnityEngine.Vector3.Lerp(scroll.transform.localPosition, new UnityEngine.Vector3(leftsideAdj, 0.0f, 0.0f), 0.1f);
						}
					else if (scroll.transform.localPosition.x < -lenghtOfBar + nGuiScreenWidth - widthIcon)
						{
						scroll.transform.localPosition = UnityEngine.Vector3.Lerp(scroll.transform.localPosition, new UnityEngine.Vector3(-lenghtOfBar + nGuiScreenWidth - widthIcon, 0.0f, 0.0f), 0.1f);
						}
					else
						{
						scroll.transform.localPosition = new UnityEngine.Vector3(scroll.transform.localPosition.x + speedOfBar * UnityEngine.Time.deltaTime, 0.0f, 0.0f);
						speedOfBar *= smoothnessOfScroll;
						}
					}
				}
			else
				{
				scroll.transform.localPosition = UnityEngine.Vector3.Lerp(scroll.transform.localPosition, UnityEngine.Vector3.zero, 0.1f);
				}
			}
		}
	
		/// <summary>
		/// Sets the same defaults as the field initializers.
		/// </summary>
		public MPScrollHolder()
		{
	 SpacingBTIcon = 100.0f;
	 smoothnessOfScroll = 0.95f;
	 SpeedMultiplyer = 1.0f;
		}
	}
