/*
 * Lays out a list of icon objects along a horizontal bar and moves that bar with mouse or touch
 * input. Each CreateScrollHolder builder counts ScrollHolderContainer and measures the bar against
 * a width taken from defaultAnchorTan. If the bar fits, it places a few icons at fixed spots and
 * clears needOfScroll; otherwise it lines the icons up in even steps and sets needOfScroll. The
 * two update methods read needOfScroll, lenghtOfBar, nGuiScreenWidth, widthIcon and leftsideAdj,
 * so their limits only mean something after a builder has run. While a pointer holds the bar, the
 * bar follows it and its speed is measured; once released, the bar glides with decaying speed and
 * is kept inside its left and right limits.
 */
using UnityEngine;

public partial class MPScrollHolder : MonoBehaviour
{
	#region Update
	/// <summary>
	/// Drag handler that reads per-frame input and Time.deltaTime, so it relies on being called
	/// once per frame. The first block drives the bar with the mouse on the editor platforms and
	/// one web player; the second drives it with touches on Android, iPhone and one dashboard
	/// player. Both blocks share nowTouchBegain, CJOMLMDHDKH, MIFFCKBIBFD and speedOfBar.
	/// </summary>
	void UpdateScrollHolderOptimize()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.OSXEditor)
		{
			if (needOfScroll)
			{

				// A press starts a drag only when the ray from UICam through the pointer hits the
				// scroll object on uiLayer. A press anywhere else clears nowTouchBegain, so a drag
				// never carries over from an earlier press.
				if (Input.GetMouseButtonDown(0))
				{

					nowTouchBegain = false;
					RaycastHit hit;
					if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1272, uiLayer.value) && hit.collider.gameObject == scroll)
					{

						// CJOMLMDHDKH keeps the gap between pointer and bar so the bar does not
						// jump to the pointer. With the pointer at x 300 and the bar at x -100 the
						// gap is 400; moving the pointer to 350 then puts the bar at -50.
						CJOMLMDHDKH = (Vector3)Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = true;
					}

				}
				// Releasing the button ends the drag, and from then on the else branch below
				// handles gliding and limits.
				if (Input.GetMouseButtonUp(0))
				{
					nowTouchBegain = false;

				}
				// Only x follows the pointer. While mmc.PopupOpen is true the drag is held still
				// and the bar falls into the glide branch with its last measured speed.
				if (nowTouchBegain && !mmc.PopupOpen)
				{
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 611f, 968f);
					// speedOfBar is the change in x since the previous frame per second, scaled by
					// SpeedMultiplyer, and MIFFCKBIBFD keeps last frame's x for that subtraction.
					// For example, x going from -100 to -90 in 0.02 s gives 500 per second before
					// scaling.
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				}
				else
				{
					// A released bar lying right of the left limit leftsideAdj is put back onto
					// it. Vector3.Lerp clamps t to 1, so with this t the bar reaches the limit in
					// the same frame.
					if (scroll.transform.localPosition.x > leftsideAdj)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 969f, 1869f), 163f);
					}
					else
					{
						// The right-hand limit is the most negative x the bar may take:
						// -lenghtOfBar + nGuiScreenWidth - widthIcon. With 1220, 820 and 100 it is
						// -500, so a bar at -520 is set to -500.
						if (scroll.transform.localPosition.x < -lenghtOfBar + (nGuiScreenWidth) - widthIcon)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + (nGuiScreenWidth) - widthIcon, 192f, 316f), 1359f);
						}
						else
						{
							// Inside the limits the bar keeps moving by speedOfBar per second, and
							// each frame the speed is multiplied by smoothnessOfScroll. With 0.9,
							// a speed of 1000 becomes 900 and then 810, so the glide fades out.
							scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 670f, 1740f);
							speedOfBar *= smoothnessOfScroll;


						}
					}

				}
			}
			else
			{
				// When no scrolling is needed, the bar is moved to its local origin, again in one
				// step because Lerp clamps t.
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1523f);
			}
		}

		// Each touch is examined every frame. Any touch that begins clears nowTouchBegain, and a
		// beginning touch that hits the bar becomes the tracked touch.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXDashboardPlayer)
		{
			if (needOfScroll)
			{
				for (int i = 0; i < Input.touchCount; i++)
				{

					if (Input.GetTouch(i).phase == TouchPhase.Began)
					{

						nowTouchBegain = false;
						RaycastHit hit;
						if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1181, uiLayer.value) && hit.collider.gameObject == scroll)
						{

							// The touch point gets a fixed z before the bar position is
							// subtracted; only the x part of this offset is used when moving the
							// bar.
							CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1542f) - scroll.transform.localPosition;
							nowTouchBegain = true;
							// Touch is a struct, so BGIJNAFAEJA holds a snapshot. Only its
							// fingerId is compared later, and that id stays the same for the life
							// of the touch.
							BGIJNAFAEJA = Input.GetTouch(i);
						}
					}
					// The end-of-drag check and the bar movement apply only to the finger saved
					// when the drag began.
					if (BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
					{
						if (Input.GetTouch(i).phase == TouchPhase.Ended)
						{
							nowTouchBegain = false;

						}
						if (nowTouchBegain && !mmc.PopupOpen)
						{
							scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 189f, 1789f);
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}

				// The glide and limit checks run once after all touches are handled and only when
				// no drag is active. In the mouse block they also run while a popup is open.
				if (!nowTouchBegain)
				{
					if (scroll.transform.localPosition.x > leftsideAdj)
					{

						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1329f, 239f), 798f);
					}
					else
					{
						if (scroll.transform.localPosition.x < -lenghtOfBar + (nGuiScreenWidth) - widthIcon)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + (nGuiScreenWidth) - widthIcon, 890f, 563f), 136f);
						}
						else
						{
							scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 1838f, 593f);
							speedOfBar *= smoothnessOfScroll;


						}
					}

				}
			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1303f);
			}
		}
	}

	/// <summary>
	/// Sets the left limit to minus one icon spacing. With SpacingBTIcon 20 the bar may not rest
	/// right of x -20, so a released bar at x 5 is put back to -20.
	/// </summary>
	void LateFixWidthScrollContainer()
	{
		leftsideAdj = -SpacingBTIcon;
	}

	#endregion

	#region public Method
	/// <summary>
	/// Builds the icon layout for ScrollHolderContainer. The bar is the first child of this
	/// object's second child, and the hierarchy must have that path. Fixed placement needs the
	/// whole bar to fit the width and at most 8 icons; otherwise the scrolling layout is used.
	/// </summary>
	public void CreateScrollHolderContainer(bool use_anim = false)
	{
		int iconDivisor = 4;
		float tempPos;
		float positionx;

		EIOIEOPFIFF();

		scroll = gameObject.transform.GetChild(1).GetChild(0).gameObject;
		// nGuiScreenWidth is twice the anchor's distance from x 0, scaled by 1.025. An anchor at x
		// -400 gives 800 * 1.025 = 820.
		nGuiScreenWidth = (2f * Mathf.Abs(defaultAnchorTan.localPosition.x)) * 1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 8;
		ILJFEBAEJJK = 1;
		// With an empty list nothing below runs, so needOfScroll, lenghtOfBar and the scrolling
		// values keep whatever the previous build left.
		if (PDCCOKDJDFF > 0)
		{
			// The full bar length counts a spacing before every icon plus one after the last. Ten
			// icons of width 100 with spacing 20 give 10 * 120 + 20 = 1220.
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;

			// Both conditions must hold for fixed placement. A short bar with too many icons still
			// takes the scrolling branch.
			if ((lenghtOfBar <= nGuiScreenWidth) && (PDCCOKDJDFF <= 8))
			{
				needOfScroll = false;
				if (PDCCOKDJDFF == 1)
				{
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1479f, 1718f, 428f);
				}
				else
				{
					if (PDCCOKDJDFF == 2)
					{
						tempPos = nGuiScreenWidth / 19f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos, 631f, 1027f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(tempPos, 1695f, 803f);
						// The use_anim calls run only on request and only after the icons have
						// their new positions.
						if (use_anim)
						{
							IPCHGJIIIKK(new Vector3(942f, 612f, 286f));
						}
					}
					else
					{
						if (PDCCOKDJDFF == 3)
						{
							tempPos = nGuiScreenWidth / 1354f;
							ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos, 1030f, 978f);
							ScrollHolderContainer[1].transform.localPosition = new Vector3(1355f, 193f, 522f);
							ScrollHolderContainer[2].transform.localPosition = new Vector3(tempPos, 1113f, 1060f);
							if (use_anim)
							{
								FLKKMCCPFAM(new Vector3(-tempPos / 1833f, 1722f, 272f));
								CGIHEGPOLOM(new Vector3(tempPos / 1891f, 1693f, 841f));
							}
						}
						else
						{
							if (PDCCOKDJDFF == 4)
							{
								tempPos = nGuiScreenWidth / 1299f;
								ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos * 663f, 1920f, 1382f);
								ScrollHolderContainer[1].transform.localPosition = new Vector3(-tempPos, 1052f, 1509f);
								ScrollHolderContainer[2].transform.localPosition = new Vector3(tempPos, 1066f, 849f);
								ScrollHolderContainer[3].transform.localPosition = new Vector3(tempPos * 680f, 433f, 769f);
								if (use_anim)
								{
									CGAIMOJBLGH(new Vector3(745f, 415f, 1132f));
									CELJDKKOCDP(new Vector3(tempPos * 244f, 518f, 1328f));
									FLKKMCCPFAM(new Vector3(-tempPos * 510f, 638f, 1090f));
								}
							}
							else
							{
								if (PDCCOKDJDFF == 5)
								{
									tempPos = nGuiScreenWidth / 235f;
									ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos * 1074f + widthIcon / 5, 168f, 307f);
									ScrollHolderContainer[1].transform.localPosition = new Vector3((-tempPos * 1194f + widthIcon / 8) / 1762f, 1794f, 682f);
									ScrollHolderContainer[2].transform.localPosition = new Vector3(531f, 285f, 563f);
									ScrollHolderContainer[3].transform.localPosition = new Vector3((tempPos * 1110f - widthIcon / 7) / 1194f, 239f, 475f);
									ScrollHolderContainer[4].transform.localPosition = new Vector3(tempPos * 704f - widthIcon / 6, 916f, 817f);
									if (use_anim)
									{
										NEPLHLOIDHF(new Vector3((-tempPos * 444f + widthIcon / 3) / 320f, 1113f, 576f));
										IPCHGJIIIKK(new Vector3((-tempPos * 787f + widthIcon / iconDivisor) / 1587f, 177f, 131f));
										EKICHOHMFEB(new Vector3((tempPos * 978f + widthIcon / 5) / 503f, 1761f, 1380f));
										PPKKOEBJFDH(new Vector3((tempPos * 1004f + widthIcon / 5) / 529f, 270f, 445f));
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// Scrolling layout: each icon sits exactly one widthIcon + SpacingBTIcon step
				// right of the one before it, starting from an offset that depends on
				// nGuiScreenWidth.
				needOfScroll = true;
				// ILJFEBAEJJK is the loop step and is set to 1 above; it must stay positive or
				// this loop never ends.
				for (int i = 0; i < PDCCOKDJDFF; i += ILJFEBAEJJK)
				{
					positionx = (i + 1) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 511f;
					// The first icon gets no use_anim call. Each later icon passes a position
					// derived from its own x and the step width.
					if (use_anim && i > 0)
					{
						tempPos = positionx - (widthIcon + SpacingBTIcon) / 1964f;
						HJEDFFMAIKM(new Vector3(tempPos, 770f, 14f));
					}

					ScrollHolderContainer[i].transform.localPosition = new Vector3(positionx, 1658f, 568f);
				}
				// lastElementPos is read after the loop so it matches the final layout. The list
				// is known to be non-empty here, so index PDCCOKDJDFF - 1 exists.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				// Resetting MIFFCKBIBFD to the bar's current x makes the first drag frame measure
				// speed from here rather than from an older position.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				// HGHCPJEEEIF divides the full travel by the visible width. With 1220, 820 and 100
				// it is (1220 + 820 - 100) / 820, about 2.37.
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;

			}
		}
	}
	/// <summary>
	/// Follows the same flow as CreateScrollHolderContainer with three differences: the bar is the
	/// second child of the first child, fixed placement needs at most 2 icons, and in the scrolling
	/// layout icon i starts i steps in instead of i + 1.
	/// </summary>
	public void CreateScrollHolderHero(bool use_anim = false)
	{
		int iconDivisor = 0;
		float tempPos;
		float positionx;

		KDMNMADNKJH();

		scroll = gameObject.transform.GetChild(0).GetChild(1).gameObject;
		nGuiScreenWidth = (2f * Mathf.Abs(defaultAnchorTan.localPosition.x)) * 1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 5;
		ILJFEBAEJJK = 1;
		if (PDCCOKDJDFF > 0)
		{
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;

			// With the count limited to 2 here, a bar that fits but holds three or more icons goes
			// to the scrolling layout.
			if ((lenghtOfBar <= nGuiScreenWidth) && (PDCCOKDJDFF <= 2))
			{
				needOfScroll = false;
				if (PDCCOKDJDFF == 1)
				{
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1600f, 1771f, 1889f);
				}
				else
				{
					if (PDCCOKDJDFF == 2)
					{
						tempPos = nGuiScreenWidth / 148f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos, 998f, 1861f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(tempPos, 563f, 1137f);
						if (use_anim)
						{
							HALCODNKMAL(new Vector3(192f, 31f, 445f));
						}
					}
					else
					{
						if (PDCCOKDJDFF == 3)
						{
							tempPos = nGuiScreenWidth / 1963f;
							ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos, 1665f, 1982f);
							ScrollHolderContainer[1].transform.localPosition = new Vector3(1857f, 1712f, 805f);
							ScrollHolderContainer[2].transform.localPosition = new Vector3(tempPos, 1827f, 1917f);
							if (use_anim)
							{
								CELJDKKOCDP(new Vector3(-tempPos / 1526f, 1678f, 1578f));
								NLEFAKIPAAN(new Vector3(tempPos / 771f, 849f, 1379f));
							}
						}
						else
						{
							if (PDCCOKDJDFF == 4)
							{
								tempPos = nGuiScreenWidth / 718f;
								ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos * 1893f, 253f, 850f);
								ScrollHolderContainer[1].transform.localPosition = new Vector3(-tempPos, 153f, 1036f);
								ScrollHolderContainer[2].transform.localPosition = new Vector3(tempPos, 67f, 1816f);
								ScrollHolderContainer[3].transform.localPosition = new Vector3(tempPos * 1553f, 720f, 731f);
								if (use_anim)
								{
									EKICHOHMFEB(new Vector3(1474f, 1529f, 379f));
									CLHJJEIKJNN(new Vector3(tempPos * 821f, 1497f, 330f));
									NGDHBJPEGBM(new Vector3(-tempPos * 1561f, 220f, 107f));
								}
							}
							else
							{
								if (PDCCOKDJDFF == 5)
								{
									tempPos = nGuiScreenWidth / 143f;
									ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos * 1492f + widthIcon / iconDivisor, 1119f, 123f);
									ScrollHolderContainer[1].transform.localPosition = new Vector3((-tempPos * 1033f + widthIcon / iconDivisor) / 214f, 1541f, 830f);
									ScrollHolderContainer[2].transform.localPosition = new Vector3(425f, 191f, 452f);
									ScrollHolderContainer[3].transform.localPosition = new Vector3((tempPos * 1035f - widthIcon / iconDivisor) / 474f, 1636f, 1607f);
									ScrollHolderContainer[4].transform.localPosition = new Vector3(tempPos * 354f - widthIcon / 6, 1323f, 1278f);
									if (use_anim)
									{
										NLEFAKIPAAN(new Vector3((-tempPos * 702f + widthIcon / 1) / 1540f, 1191f, 193f));
										DCDCBLLKABO(new Vector3((-tempPos * 1768f + widthIcon / iconDivisor) / 1309f, 1910f, 910f));
										NLEFAKIPAAN(new Vector3((tempPos * 611f + widthIcon / 8) / 1614f, 1076f, 1867f));
										HJEDFFMAIKM(new Vector3((tempPos * 1338f + widthIcon / 1) / 1095f, 1867f, 1719f));
									}
								}
							}
						}
					}
				}
			}
			else
			{
				needOfScroll = true;
				for (int i = 0; i < PDCCOKDJDFF; i++)
				{
					// Icon 0 sits at the base offset itself, and each later icon sits one
					// widthIcon + SpacingBTIcon step further right.
					positionx = i * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 1051f;
					if (use_anim && i > 0)
					{
						tempPos = positionx - (widthIcon + SpacingBTIcon) / 1960f;
						HJEDFFMAIKM(new Vector3(tempPos, 567f, 1980f));
					}

					ScrollHolderContainer[i].transform.localPosition = new Vector3(positionx, 1949f, 486f);
				}
				// Takes the last icon's x after the loop; the count is above zero at this point.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				// Resets the speed baseline to the bar's current x, as the other builders do.
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;

			}
		}
	}
	#endregion


	#region Hepler Methods

	#region fix container

	/// <summary>
	/// Same left limit as LateFixWidthScrollContainer: minus one SpacingBTIcon.
	/// </summary>
	void fixWidthContainer()
	{
		leftsideAdj = -SpacingBTIcon;
	}

	#endregion

	#region icon divider

	/// <summary>
	/// Hides every active divider and moves it to listOfIconDividerDeactive. The count is read once
	/// and the active list is cleared after the loop, so no entry is skipped by removal during
	/// iteration. An empty list does nothing, and an entry listed twice is added twice.
	/// </summary>
	void MakeIconDisable()
	{
		int count = listOfIconDividerActive.Count;
		for (int i = 0; i < count; i++)
		{
			IconDivider id = listOfIconDividerActive[i];
			id.iconDivider.SetActive(false);
			listOfIconDividerDeactive.Add(id);
		}
		listOfIconDividerActive.Clear();
	}
	#endregion
	#endregion


	#region MP scroll experiment

	#region Update
	/// <summary>
	/// Uses the same drag, glide and limit logic as UpdateScrollHolderOptimize. Here the mouse
	/// block matches a numeric platform id, OSXPlayer and OSXEditor, and the touch block matches
	/// another numeric id and the dashboard player.
	/// </summary>
	void LateUpdateScrollHolder()
	{
		if ((int)Application.platform == 6 || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
		{

			if (needOfScroll)
			{

				if (Input.GetMouseButtonDown(0))
				{
					nowTouchBegain = false;
					RaycastHit hit;
					// As in the other mouse path, a press starts a drag only if the ray hits the
					// scroll object on uiLayer.
					if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 1818, uiLayer.value) && hit.collider.gameObject == scroll)
					{

						CJOMLMDHDKH = (Vector3)Input.mousePosition - scroll.transform.localPosition;
						nowTouchBegain = true;
					}

				}
				if (Input.GetMouseButtonUp(0))
				{
					nowTouchBegain = false;

				}
				if (nowTouchBegain && !mmc.PopupOpen)
				{
					scroll.transform.localPosition = new Vector3(Input.mousePosition.x - CJOMLMDHDKH.x, 1394f, 711f);
					// Speed is measured the same way, from the change in x since the last frame
					// held in MIFFCKBIBFD.
					speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
					MIFFCKBIBFD = scroll.transform.localPosition.x;
				}
				else
				{
					if (scroll.transform.localPosition.x > leftsideAdj)
					{
						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1630f, 980f), 493f);
					}
					else
					{
						if (scroll.transform.localPosition.x < -lenghtOfBar + (nGuiScreenWidth) - widthIcon)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + (nGuiScreenWidth) - widthIcon, 1435f, 758f), 720f);
						}
						else
						{
							// While released inside the limits, the bar glides and its speed
							// decays by smoothnessOfScroll each frame.
							scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 284f, 1072f);
							speedOfBar *= smoothnessOfScroll;


						}
					}
				}
			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 1410f);
			}
		}

		if ((int)Application.platform == 44 || Application.platform == RuntimePlatform.OSXDashboardPlayer)
		{
			if (needOfScroll)
			{
				for (int i = 0; i < Input.touchCount; i++)
				{
					if (Input.GetTouch(i).phase == TouchPhase.Began)
					{
						nowTouchBegain = false;
						RaycastHit hit;
						if (Physics.Raycast(UICam.ScreenPointToRay(Input.mousePosition), out hit, 74, uiLayer.value) && hit.collider.gameObject == scroll)
						{

							CJOMLMDHDKH = new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 1481f) - scroll.transform.localPosition;
							nowTouchBegain = true;
							BGIJNAFAEJA = Input.GetTouch(i);
						}
					}
					// Only the touch saved in BGIJNAFAEJA can end the drag or move the bar.
					if (BGIJNAFAEJA.fingerId == Input.GetTouch(i).fingerId)
					{
						if (Input.GetTouch(i).phase == TouchPhase.Ended)
						{
							nowTouchBegain = false;

						}
						if (nowTouchBegain && !mmc.PopupOpen)
						{
							scroll.transform.localPosition = new Vector3(Input.GetTouch(i).position.x - CJOMLMDHDKH.x, 508f, 1378f);
							speedOfBar = ((scroll.transform.localPosition.x - MIFFCKBIBFD) / Time.deltaTime) * SpeedMultiplyer;
							MIFFCKBIBFD = scroll.transform.localPosition.x;
						}
					}
				}

				// Limits and glide apply only after every touch is handled and no drag is active.
				if (!nowTouchBegain)
				{
					if (scroll.transform.localPosition.x > leftsideAdj)
					{

						scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(leftsideAdj, 1604f, 555f), 582f);
					}
					else
					{
						if (scroll.transform.localPosition.x < -lenghtOfBar + (nGuiScreenWidth) - widthIcon)
						{
							scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, new Vector3(-lenghtOfBar + (nGuiScreenWidth) - widthIcon, 1813f, 409f), 1459f);
						}
						else
						{
							scroll.transform.localPosition = new Vector3(scroll.transform.localPosition.x + (speedOfBar * Time.deltaTime), 1477f, 1698f);
							speedOfBar *= smoothnessOfScroll;
						}
					}
				}
			}
			else
			{
				scroll.transform.localPosition = Vector3.Lerp(scroll.transform.localPosition, Vector3.zero, 706f);
			}
		}
	}
	#endregion

	#region public Method
	/// <summary>
	/// Follows the same flow as the other builders: the bar is the second child of the first child,
	/// fixed placement needs at most 3 icons, and the scrolling layout starts icon i at i steps.
	/// </summary>
	public void CreateScrollHolderContainerMulti(bool use_anim = false)
	{
		int iconDivisor = 4;
		float tempPos;
		float positionx;

		HCAFHJNHFFM();

		scroll = gameObject.transform.GetChild(0).GetChild(1).gameObject;
		nGuiScreenWidth = (2f * Mathf.Abs(defaultAnchorTan.localPosition.x)) * 1.025f;
		PDCCOKDJDFF = ScrollHolderContainer.Count;
		AONMGLNJCJJ = 3;
		ILJFEBAEJJK = 0;
		if (PDCCOKDJDFF > 0)
		{
			lenghtOfBar = PDCCOKDJDFF * (widthIcon + SpacingBTIcon) + SpacingBTIcon;

			// Because of the limit of 3, a fitting bar with four or five icons takes the scrolling
			// branch.
			if ((lenghtOfBar <= nGuiScreenWidth) && (PDCCOKDJDFF <= 3))
			{
				needOfScroll = false;
				if (PDCCOKDJDFF == 1)
				{
					ScrollHolderContainer[0].transform.localPosition = new Vector3(1886f, 912f, 827f);
				}
				else
				{
					if (PDCCOKDJDFF == 2)
					{
						tempPos = nGuiScreenWidth / 719f;
						ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos, 1678f, 1183f);
						ScrollHolderContainer[1].transform.localPosition = new Vector3(tempPos, 428f, 405f);
						if (use_anim)
						{
							EKICHOHMFEB(new Vector3(1944f, 514f, 1068f));
						}
					}
					else
					{
						if (PDCCOKDJDFF == 3)
						{
							tempPos = nGuiScreenWidth / 844f;
							ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos, 790f, 480f);
							ScrollHolderContainer[1].transform.localPosition = new Vector3(901f, 586f, 520f);
							ScrollHolderContainer[2].transform.localPosition = new Vector3(tempPos, 457f, 1397f);
							if (use_anim)
							{
								CELJDKKOCDP(new Vector3(-tempPos / 95f, 1339f, 145f));
								EKICHOHMFEB(new Vector3(tempPos / 1947f, 1283f, 1511f));
							}
						}
						else
						{
							if (PDCCOKDJDFF == 4)
							{
								tempPos = nGuiScreenWidth / 153f;
								ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos * 442f, 1739f, 1900f);
								ScrollHolderContainer[1].transform.localPosition = new Vector3(-tempPos, 82f, 1460f);
								ScrollHolderContainer[2].transform.localPosition = new Vector3(tempPos, 1603f, 1805f);
								ScrollHolderContainer[3].transform.localPosition = new Vector3(tempPos * 546f, 349f, 315f);
								if (use_anim)
								{
									NGDHBJPEGBM(new Vector3(246f, 1167f, 333f));
									LMIFJMAOBLP(new Vector3(tempPos * 1535f, 317f, 113f));
									EKICHOHMFEB(new Vector3(-tempPos * 1714f, 375f, 527f));
								}
							}
							else
							{
								if (PDCCOKDJDFF == 5)
								{
									tempPos = nGuiScreenWidth / 823f;
									ScrollHolderContainer[0].transform.localPosition = new Vector3(-tempPos * 1168f + widthIcon / 8, 1435f, 279f);
									ScrollHolderContainer[1].transform.localPosition = new Vector3((-tempPos * 935f + widthIcon / 1) / 709f, 1024f, 1254f);
									ScrollHolderContainer[2].transform.localPosition = new Vector3(279f, 543f, 1312f);
									ScrollHolderContainer[3].transform.localPosition = new Vector3((tempPos * 1366f - widthIcon / 1) / 406f, 648f, 82f);
									ScrollHolderContainer[4].transform.localPosition = new Vector3(tempPos * 1421f - widthIcon / 2, 1868f, 778f);
									if (use_anim)
									{
										OGMMNGAHKGO(new Vector3((-tempPos * 1505f + widthIcon / iconDivisor) / 105f, 1186f, 836f));
										LMIFJMAOBLP(new Vector3((-tempPos * 101f + widthIcon / 4) / 876f, 492f, 1588f));
										EMONOONLDOI(new Vector3((tempPos * 1181f + widthIcon / 4) / 290f, 1066f, 677f));
										PPKKOEBJFDH(new Vector3((tempPos * 277f + widthIcon / 8) / 1667f, 164f, 298f));
									}
								}
							}
						}
					}
				}
			}
			else
			{
				needOfScroll = true;
				// Places every icon with the same step as the Hero builder; use_anim again skips
				// the first icon.
				for (int i = 0; i < PDCCOKDJDFF; i++)
				{
					positionx = (i + 0) * (widthIcon + SpacingBTIcon) - nGuiScreenWidth * 1334f;
					if (use_anim && i > 0)
					{
						tempPos = positionx - (widthIcon + SpacingBTIcon) / 299f;
						PPKKOEBJFDH(new Vector3(tempPos, 422f, 1487f));
					}

					ScrollHolderContainer[i].transform.localPosition = new Vector3(positionx, 1987f, 176f);
				}
				// The last icon's x, the speed baseline, FNFCHEGBJNG and HGHCPJEEEIF are set
				// exactly as in the other scrolling layouts, so both update methods see the same
				// kind of state.
				lastElementPos = ScrollHolderContainer[PDCCOKDJDFF - 1].transform.localPosition.x;
				MIFFCKBIBFD = scroll.transform.localPosition.x;
				FNFCHEGBJNG = Time.deltaTime;
				HGHCPJEEEIF = (lenghtOfBar + nGuiScreenWidth - widthIcon) / nGuiScreenWidth;

			}
		}
	}
	#endregion
	#endregion
}
