/*
 * Drives the main menu every frame. It shows a one-time language toast after a skipped tutorial
 * and handles swipe paging on the vessel popups. It scales two buttons while a connection timer
 * runs, refreshes map state about once per second, and picks either the tribute animation or the
 * normal animations before running camera panning. Input then splits by platform: Android and
 * iPhone read touches tracked by fingerId, while Windows, macOS players and the Windows editor
 * read the mouse. In both, an else-if chain handles only the first active screen among map, vessel
 * selection, multiplayer selection, vessel buy, main menu, settings, exchange market and IAP. On
 * the map, taps and panning wait until slowlyMovingToObject has risen to 1 through a zoom-in
 * transition. Touch start data, tap timing and pan velocity live in fields shared across frames
 * and branches.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using I2.Loc;
using UnityEngine.UI;

public partial class MainMenuControl : MonoBehaviour
{
	void Update()
	{
		// tutorialSkipped is a one-shot flag. It is cleared as soon as 3 seconds have passed since
		// the level loaded, so the language check below runs once for each time the flag is set.
		if (tutorialSkipped) {
			if (Time.timeSinceLevelLoad > 3.0f) {
				tutorialSkipped = false;

				// The toast needs the saved flag to be exactly 1, a system language other than
				// English, and a localization source that contains that language.
				if (PlayerPrefs.HasKey ("LanguageDefaultedToEnglish") && PlayerPrefs.GetInt ("LanguageDefaultedToEnglish") == 1) {
					if (Application.systemLanguage.ToString () != "English") {
						if (LocalizationManager.HasLanguage (Application.systemLanguage.ToString (), false, false, false)) {
							PluginManager.manager.ShowToastMessage ("Language option for " + Application.systemLanguage.ToString () + " is available in settings");
						}
					}
				}
			}
		}



		// Swipe paging on the vessel popups. A press records its time and position. A release
		// within 1.5 seconds, in multiplayer only, pages when the horizontal drag is more than a
		// tenth of the screen width. For example, on a 1080 px wide screen the threshold is 108
		// px, so a drag of +150 px calls PerviousInfo and a drag of -150 px calls nextInfo.
		if (PopUpVesselInfo.activeInHierarchy || PopUpAreYouSureBuyVessel.activeInHierarchy) {
			if (Input.GetMouseButtonDown(0)) {
				timeSinceTapForSwipePopup = Time.unscaledTime;
				firstPosMouseForPopup = Input.mousePosition;

			}else if (Input.GetMouseButtonUp (0) && Time.unscaledTime<timeSinceTapForSwipePopup+1.5f && GameManager.isMultiplayerGame) {
				Vector3 dist = Input.mousePosition - firstPosMouseForPopup;
				if (dist.x > Screen.width / 10f) {
					PerviousInfo ();
				}
				if (dist.x < -Screen.width / 10f) {
					nextInfo ();
				}


			}
		} else {
		
			// While neither popup is open, the press time is kept 3 seconds in the past. A release
			// that comes before any fresh press inside a popup therefore fails the 1.5-second
			// window and cannot page.
			timeSinceTapForSwipePopup = Time.unscaledTime - 3f;
		}


		// While the connection timer is positive, buttons 8 and 9 are scaled, so
		// topBottomScaleDownButtons needs at least 10 entries. On the map they are reset to full
		// size. Elsewhere they shrink with Lerp(1, 0.6, timer), which clamps its input: a timer of
		// 0.5 gives 0.8 and a timer of 1 or more gives 0.6. A scale of 1.05 or above is left
		// untouched.
		if (timerConnectionToPhoton > 0f) {

			if (mapGO.activeInHierarchy) {
				if (topBottomScaleDownButtons [8].localScale.x != 1f) {
					topBottomScaleDownButtons [8].localScale = Vector3.one;
					topBottomScaleDownButtons [9].localScale = Vector3.one;
				}
			} else {
				if (topBottomScaleDownButtons [8].localScale.x < 1.05f) {
					topBottomScaleDownButtons [8].localScale = Vector3.one * Mathf.Lerp (1f, .6f, timerConnectionToPhoton);
					topBottomScaleDownButtons [9].localScale = Vector3.one * Mathf.Lerp (1f, .6f, timerConnectionToPhoton);
				}
			}
		}

		// Throttles the refresh to about once per second. With a stored time of 6.2 and Time.time
		// at 7.3 the refresh runs and 7.3 is stored. The time is stored before the checks below,
		// so a second skipped because of a tribute, the tutorial overlay or a button animation is
		// dropped, not deferred.
		if (Time.time >= repeatAnimationsInX + 1f) {

			repeatAnimationsInX = Time.time;

			if (!tributeCollected) {
				if (!FocusOnPointTute.fucosOnPointTute.TuteGameObject.activeInHierarchy) {
					if (!buttonAnimationPlaying) {
						UpdateButtons ();
						UpdateProgress ();
						UpdateOilFields ();
						UpdateStratLocs ();
					}
				}
			}


		}



		// tributeCollected swaps the normal animations for TributeAnimation, and it also holds off
		// the once-per-second refresh above for as long as it stays set.
		if (tributeCollected) {
			TributeAnimation ();
		} else {
			Animations ();
		}


		CameraPanning ();

		// Only Android and iPhone take the touch path. Windows and macOS players and the Windows
		// editor take the mouse path. Any other platform, including the macOS editor, gets no
		// screen input from the branches below.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {

			// Screens are checked in a fixed order, and only the first active one is handled on
			// this frame.
			if (mapGO.activeInHierarchy) {

				if (iconLayerGameObj.activeInHierarchy) {
					IconText ();
				}

				// On Android the back button arrives as KeyCode.Escape, and it leaves the map.
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonMap ();
				}

				if (!PopupOpen) {//touchstarted holds a value that was storedwhen touch began. make sure it havent bee null when the touch was ended.
				
					if (Input.touchCount > 0) {
						// Only touch 0 entering Began records the tap start. The loop below then
						// waits for that same fingerId to end, so lifting a different finger does
						// not count as a tap.
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
							toutchStarted = Input.GetTouch (0);
							toutchPosition = Input.GetTouch (0).position;
							timeMomentTouch = Time.time;
						}

						for (int k = 0; k < Input.touchCount; k++) {
							if (Input.GetTouch (k).fingerId == toutchStarted.fingerId) {
								if (Input.GetTouch (k).phase == TouchPhase.Ended) {
									// A tap counts only if Tap accepts the start time, end time,
									// start position and end position, and only once the map
									// transition has finished (slowlyMovingToObject at 1).
									if (Tap (timeMomentTouch, Time.time, toutchPosition, Input.GetTouch (k).position) && slowlyMovingToObject >= 1f) {//now we gonna check tap only


										RaycastHit hit;
										Ray ray = uiCamera.ScreenPointToRay (toutchStarted.position);

										// While isGoingToProgress is set, taps on the map do
										// nothing.
										if (!isGoingToProgress) {
											RaycastHit hit2;
											Ray ray2 = mapCamera.ScreenPointToRay (toutchStarted.position);
											// This raycast uses the map camera with no layer mask
											// or distance limit. Each component test below runs on
											// its own, so one hit object can trigger more than one
											// branch.
											if (Physics.Raycast (ray2, out hit2)) {
												if (hit2.collider.gameObject.GetComponent<ButtonScript> () != null && hit2.collider.gameObject.GetComponent<ButtonScript> ().buttonType == ButtonType.Mission) {

													ButtonScript thisButtonClicked = hit2.collider.transform.GetComponent<ButtonScript> ();
													GameLevelData thisLevel = thisButtonClicked.thisButtonLevelData;
													playerData.currentlyPlayingLevel = thisLevel;
													// The tapped level is stored and saved before the
													// position check, so currentlyPlayingLevel changes
													// even when play does not start.
													SavePlayerData ();

													// Exact float comparison: play starts only when the
													// button sits exactly at its originalPos on both x
													// and y.
													if (hit2.collider.transform.localPosition.x == thisButtonClicked.originalPos.x) {
														if (hit2.collider.transform.localPosition.y == thisButtonClicked.originalPos.y) {
															ClickButtonEffect ();
															OnPlayClicked ();
														}
													}
												}


												// Either tribute type starts the tribute animation
												// timer and sound, and it sets tributeCollected for
												// the logic at the top of Update.
												if (hit2.collider.gameObject.GetComponent<OilTribuneScript> () != null) {
													tributeFoundAnimationTimer = Time.time;
													tributeCollected = true;
													tributeSoundEffect.Play ();
												}
												if (hit2.collider.gameObject.GetComponent<DollarTribuneScript> () != null) {
													tributeFoundAnimationTimer = Time.time;
													tributeCollected = true;
													tributeSoundEffect.Play ();
												}
												// The oil field and strat loc icon components are
												// looked up on the parent of the hit collider, not
												// on the collider itself.
												if (hit2.collider.gameObject.transform.parent.GetComponent<OilFieldIcon> () != null) {
													OilFieldIcon thisOfield = hit2.collider.gameObject.transform.parent.GetComponent<OilFieldIcon> ();
													int playerTotoalOilFields = playerData.playerOilFields.Count;
													// Info is shown only while the icon's fuel bar is
													// visible. The elapsed time comes from a scan of
													// playerOilFields for a matching id: if several
													// match, the last one wins, and if none match it
													// stays zero. Id 0 always uses the tutorial oil
													// field's time instead.
													if (thisOfield.fuelbar.thisGameObj.activeInHierarchy) {
														ClickButtonEffect ();
														TimeSpan timeToBePassed=new TimeSpan(0);
														for (int z = 0; z < playerTotoalOilFields; z++) {
															if (playerData.playerOilFields [z].oilFieldId == thisOfield.oilfieldId) {
																timeToBePassed = DateTime.Now.Subtract (playerData.playerOilFields [z].lastTribunetime);
															}
														}
														if (thisOfield.oilfieldId == 0) {
															timeToBePassed = DateTime.Now.Subtract (playerData.tuteOilField.lastTribunetime);
														}

														// Remaining seconds are the duration minus the
														// elapsed time, both cut to int. A duration of 3600
														// and an elapsed time of 1250.7 s give 3600 - 1250 =
														// 2350. The result goes negative once the elapsed
														// time passes the duration. false marks an oil
														// field; the strat loc branch passes true.
														IndicatorBar.indicatorBar.UpdateBarInfo (thisOfield.thisTransform.localPosition, false, thisOfield.tribuneAmount, (int)thisOfield.tribuneDuration - (int)timeToBePassed.TotalSeconds);
													}
												}
												if (hit2.collider.gameObject.transform.parent.GetComponent<StratLocIcon> () != null) {

													StratLocIcon thisSloc = hit2.collider.gameObject.transform.parent.GetComponent<StratLocIcon> ();
													int playerTotoalStratLocs = playerData.playerStratLocs.Count;
													// Same lookup as for oil fields, but over
													// playerStratLocs, with id 0 mapped to the tutorial
													// strat loc.
													if (thisSloc.fuelbar.thisGameObj.activeInHierarchy) {
														ClickButtonEffect ();
														TimeSpan timeToBePassed=new TimeSpan(0);
														for (int z = 0; z < playerTotoalStratLocs; z++) {
															if (playerData.playerStratLocs [z].stratLocId == thisSloc.stratlocid) {
																timeToBePassed = DateTime.Now.Subtract (playerData.playerStratLocs [z].lastTribunetime);
															}
														}
														if (thisSloc.stratlocid == 0) {
															timeToBePassed = DateTime.Now.Subtract (playerData.tuteStratLoc.lastTribunetime);
														}

														IndicatorBar.indicatorBar.UpdateBarInfo (thisSloc.thisTransfom.localPosition, true, thisSloc.tribuneAmount, (int)thisSloc.tribuneDuration - (int)timeToBePassed.TotalSeconds);
													}
												}
											}
										}
									}
								}
							}
						}
					}

					// Map entry transition. Progress rises 0.65 per second, clamped to 1, so going
					// from 0 to 1 takes about 1.54 s. Each frame rebuilds the camera position as a
					// lerp from currentcameraPos toward the chosen target.
					if (slowlyMovingToObject < 1f) {

						slowlyMovingToObject = Mathf.Clamp01 (slowlyMovingToObject + Time.deltaTime * 0.65f);

						Vector2 mapCameraTargetPos = new Vector2 (0, 0);
						StratLocParameters currentPlayingSloc = FindPlayerSloc ();
						// Target priority is set by overwrite order: mapTargetTrans, then the
						// current strat loc, then the story mission at playerProgress - 1, which
						// progress 10 swaps for Tute2Trans. If none applies, the target stays at
						// (0,0) without any lerp. Example: from (0,0) toward (6,-4) at progress
						// 0.5 gives (3,-2).
						if (playerData.playerProgress - 1 < storyMissionParameters.Length) {
							Vector2 nextMissionMapPosition = new Vector2 (Mathf.Clamp (storyMissionParameters [playerData.playerProgress - 1].storyMissionLoctionOnMap.x, -10, 10), Mathf.Clamp (storyMissionParameters [playerData.playerProgress - 1].storyMissionLoctionOnMap.y, -10, 10));


																
							if (playerData.playerProgress == 10) {//currently last story mission, point to border
								nextMissionMapPosition=new Vector2 (Mathf.Clamp (Tute2Trans.localPosition.x, -10, 10), Mathf.Clamp (Tute2Trans.localPosition.y, -10, 10));
							}

							// The story target is clamped to ±10 on each axis, then passed through
							// ClampForSafeArea.
							nextMissionMapPosition = ClampForSafeArea (nextMissionMapPosition);

							mapCameraTargetPos = Vector2.Lerp (currentcameraPos, nextMissionMapPosition, slowlyMovingToObject);
						}
						if (mapTargetTrans != null) {
							mapCameraTargetPos = Vector2.Lerp (currentcameraPos, new Vector2 (mapTargetTrans.localPosition.x, mapTargetTrans.localPosition.y), slowlyMovingToObject);
						} else if (currentPlayingSloc != null) {
							mapCameraTargetPos = Vector2.Lerp (currentcameraPos, currentPlayingSloc.stratLocLocationOnMap, slowlyMovingToObject);
						}

						mapCameraPanningHolder.localPosition = new Vector3 (mapCameraTargetPos.x, mapCameraTargetPos.y, mapCameraPanningHolder.localPosition.z);//gameobject holding map camera will takecare of panning.

						// Zoom goes from unzoomValueMap to zoomValueMap and blur from 2 to 0 as
						// progress rises. The touch positions are zeroed so that no stale drag
						// data survives the transition.
						float cameraZoomValue = Mathf.Lerp (unzoomValueMap, zoomValueMap, slowlyMovingToObject);
						mapCamera.orthographicSize = cameraZoomValue;
						BlurOptimizedOrthoScript.blurSize = 2f - 2f * slowlyMovingToObject;
						touchMapPositionCurrent = Vector3.zero;
						touchMapPositionEnded = Vector3.zero;
						calculatedTouchMapPosition = Vector3.zero;


						// The fade background grows from scale 1 to 4 over the transition here;
						// the mouse branch uses 3.
						mapFadeBgTrans.localScale = Vector3.one + Vector3.one * 3f * slowlyMovingToObject;



					} else {
						// Once the transition is done, blur and the fade background are switched
						// off; each check skips the call when it is already off.
						if (BlurOptimizedOrthoScript.enabled) {//need to turn if when camera gets closers to map
							BlurOptimizedOrthoScript.enabled = false;
						}
					
						if (mapFadeBgGameObj.activeInHierarchy) {
							mapFadeBgGameObj.SetActive (false);
						}

						// The StartAutoPanOfSloc(true) call fires once, when mapPanning and ones
						// are both set, and ones is then cleared. The plain call runs every frame.
						ProgressInMap ();
						if (mapPanning && ones) {
							StartAutoPanOfSloc (true);
							ones = false;
						}
						StartAutoPanOfSloc ();					
						// Any touch that begins re-anchors the pan, so a second finger takes over
						// the drag. The drag offset times panningCameraSpeed, added to the camera
						// position at touch start, is approached 80% per frame. Velocity is
						// measured from the frame-to-frame change before the hard ±14 clamp.
						for (int i = 0; i < Input.touchCount; i++) {
								
							if (Input.GetTouch (i).phase == TouchPhase.Began) {
									
								mapPanTouchStart = Input.GetTouch (i);
								touchMapPositionStart = Input.GetTouch (i).position;

								nowTouchBegain = true;
								originalPosCamera = mapCameraPanningHolder.localPosition;
							}

							if (mapPanTouchStart.fingerId == Input.GetTouch (i).fingerId) {
								if (Input.GetTouch (i).phase == TouchPhase.Ended) {
									nowTouchBegain = false;
								}
								if (nowTouchBegain && mapPanning) {
									positionChange = new Vector3 (Input.GetTouch (i).position.x - touchMapPositionStart.x, Input.GetTouch (i).position.y - touchMapPositionStart.y, 0) * panningCameraSpeed;
									mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, positionChange + originalPosCamera, 0.8f);

									positiveX = (mapCameraPanningHolder.localPosition.x - mapCameraPanChecker.x) / Time.deltaTime;
									positiveY = (mapCameraPanningHolder.localPosition.y - mapCameraPanChecker.y) / Time.deltaTime;
									mapCameraPanChecker = mapCameraPanningHolder.localPosition;

									mapCameraPanningHolder.localPosition = new Vector3 (Mathf.Clamp (mapCameraPanningHolder.localPosition.x, -14, 14), Mathf.Clamp (mapCameraPanningHolder.localPosition.y, -14, 14), mapCameraPanningHolder.localPosition.z);
								}
							}
						}
						//swipe ended
						if (nowTouchBegain==false) {
							// With no finger down, a position past ±10 eases 10% per frame back to
							// the edge, so x of 14 becomes 13.6. Inertia sits in the else of the y
							// < -10 test, so it runs whenever y is not below -10. It moves by the
							// stored velocity, sets z to 0, and decays the velocity by 0.8 per
							// frame.
							if (mapCameraPanningHolder.localPosition.x > 10) {
								mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, new Vector3 (10, mapCameraPanningHolder.localPosition.y, mapCameraPanningHolder.localPosition.z), 0.1f);
							}
							if (mapCameraPanningHolder.localPosition.x < -10) {
								mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, new Vector3 (-10, mapCameraPanningHolder.localPosition.y, mapCameraPanningHolder.localPosition.z), 0.1f);
							}
							if (mapCameraPanningHolder.localPosition.y > 10) {
								mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, new Vector3 (mapCameraPanningHolder.localPosition.x, 10, mapCameraPanningHolder.localPosition.z), 0.1f);
							}
							if (mapCameraPanningHolder.localPosition.y < -10) {
								mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, new Vector3 (mapCameraPanningHolder.localPosition.x, -10, mapCameraPanningHolder.localPosition.z), 0.1f);
							} else {
								mapCameraPanningHolder.localPosition = new Vector3 (mapCameraPanningHolder.localPosition.x + positiveX * Time.deltaTime, mapCameraPanningHolder.localPosition.y + positiveY * Time.deltaTime, 0);
								positiveX *= 0.8f;
								positiveY *= 0.8f;
							}
						}
					}
				}
			} else if (vesselSectionScreen.activeInHierarchy) {
				// Vessel selection hides the fade background. Back also clears PopupOpen on this
				// touch path, unlike the mouse path.
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}

				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonOfVesselSelection ();
					PopupOpen = false;
				}
				if (!PopupOpen) {


					// Same tap tracking as on the map, but taps are not gated by the map
					// transition.
					if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
							toutchStarted = Input.GetTouch (0);
							timeMomentTouch = Time.time;
							toutchPosition = Input.GetTouch (0).position;
						}

						for (int i = 0; i < Input.touchCount; i++) {
							if (Input.GetTouch (i).fingerId == toutchStarted.fingerId) {
								if (Input.GetTouch (i).phase == TouchPhase.Ended) {
									if (Tap (timeMomentTouch, Time.time, toutchPosition, Input.GetTouch (i).position)) {
										RaycastHit hit;
										Ray ray = uiCamera.ScreenPointToRay (toutchStarted.position);
										// The UI raycast is limited to buttonLayerNumber and 100
										// units, and it aims at where the touch began. Holder
										// components are read from the collider's parent, icon
										// components from the collider itself.
										if (Physics.Raycast (ray, out hit, 100f, buttonLayerNumber.value)) {
											if (hit.collider.gameObject.transform.parent.GetComponent<VesselHolderScript> () != null && hit.collider.gameObject.transform.parent.GetComponent<VesselHolderScript> ().buttonType == ButtonType.VesselHolder) {
												GameObject thisVesselButtonGO = hit.collider.gameObject.transform.parent.gameObject;
												ClickButtonEffect ();
												CloseButtonVesselHolder (thisVesselButtonGO);
											}

											if (hit.collider.gameObject.GetComponent<VesselIconButtonScript> () != null && hit.collider.gameObject.GetComponent<VesselIconButtonScript> ().buttonType == ButtonType.VesselIcon) {
												GameObject thisVesselButtonGO = hit.collider.gameObject;
												ClickButtonEffect ();
												VesselIconButton (thisVesselButtonGO);
											}
										}
									}
								}
							}
						}
					}
					
				}
				// These two calls run every frame on this screen, even while a popup is open.
				ProgressInMap ();
				UpdatePriceButtons ();
			} else if (multiplayerSelectionScreen.activeInHierarchy) {
		
				// In multiplayer vessel selection, a tap passes the vessel class of the tapped
				// icon to TappedOnMultiplayerVessel.
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}

				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonMP_VesselSelect ();
				}

				if (!PopupOpen) {


					if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
							toutchStarted = Input.GetTouch (0);
							timeMomentTouch = Time.time;
							toutchPosition = Input.GetTouch (0).position;
						}

						for (int i = 0; i < Input.touchCount; i++) {
							if (Input.GetTouch (i).fingerId == toutchStarted.fingerId) {
								if (Input.GetTouch (i).phase == TouchPhase.Ended) {
									if (Tap (timeMomentTouch, Time.time, toutchPosition, Input.GetTouch (i).position)) {
										RaycastHit hit;
										Ray ray = uiCamera.ScreenPointToRay (toutchStarted.position);
										if (Physics.Raycast (ray, out hit, 100f, buttonLayerNumber.value)) {
											if (hit.collider.gameObject.transform.GetComponent<MPVesselIconButtonScript> () != null) {
												ClickButtonEffect ();
												MPVesselIconButtonScript thisPref = hit.collider.gameObject.transform.GetComponent<MPVesselIconButtonScript> ();

												TappedOnMultiplayerVessel (thisPref.vesselClass);

											}
										}
									}
								}
							}
						}
					}
				}
				ProgressInMap ();
			} else if (vesselBuyScreen.activeInHierarchy) {
				
				// On the vessel buy screen, only buttons of type buyVessel open a popup, chosen
				// from that button's script.
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}

				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonVesselBuy ();
				}
				if (!PopupOpen) {
					if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
							toutchStarted = Input.GetTouch (0);
							timeMomentTouch = Time.time;
							toutchPosition = Input.GetTouch (0).position;
						}

						for (int i = 0; i < Input.touchCount; i++) {
							if (Input.GetTouch (i).fingerId == toutchStarted.fingerId) {
								if (Input.GetTouch (i).phase == TouchPhase.Ended) {
									if (Tap (timeMomentTouch, Time.time, toutchPosition, Input.GetTouch (i).position)) {
										RaycastHit hit;
										Ray ray = uiCamera.ScreenPointToRay (toutchStarted.position);
										if (Physics.Raycast (ray, out hit, 100f, buttonLayerNumber.value)) {
											if (hit.collider.gameObject.GetComponent<VesselCanBuyButtonScript> () != null) {
												if (hit.collider.gameObject.GetComponent<VesselCanBuyButtonScript> ().buttonType == ButtonType.buyVessel) {

													GameObject thisVesselButtonGO = hit.collider.gameObject;
													ClickButtonEffect ();
													OpenPopUpAccordingly (thisVesselButtonGO.GetComponent<VesselCanBuyButtonScript> ());

											
												}
											}
										}
									}
								}
							}
						}
					}
				}
				ProgressInMap ();
			} else if (mainMenuScreen.activeInHierarchy) {
				
				// The main menu is the only screen that turns the fade background on. Colour
				// panning starts only when CheckTutePointing returns false.
				if (!mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (true);
				}
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonMainScreen ();
				}

				if (!CheckTutePointing()) {
					StartPanningColor ();
				}
			} else if (settingScreen.activeInHierarchy) {		
				// Settings, exchange market and IAP only hide the fade background and handle the
				// back button.
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonSettingScreen ();
				}
			} else if (exchangeMarketScreen.activeInHierarchy) {		
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonExChangeMarket ();
				}
			} else if (iapScreen.activeInHierarchy) {		
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonOilBuy ();
				}
			}
		}
		else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor) {
		
			// The mouse path on the map acts on the button press itself, with no Tap check.
			// Tribute taps here also refresh the buttons and progress right away.
			if (mapGO.activeInHierarchy) {
				if (iconLayerGameObj.activeInHierarchy) {
					IconText ();
				}

				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonMap ();
				}

				if (!PopupOpen) {
					if (Input.GetMouseButtonDown (0) && slowlyMovingToObject >= 1f) {

						RaycastHit hit;
						Ray ray = uiCamera.ScreenPointToRay (Input.mousePosition);

						if (!isGoingToProgress) {
						
							RaycastHit hit2; //for the bacground content raycast
							Ray ray2 = mapCamera.ScreenPointToRay (Input.mousePosition);


							// Same unmasked map-camera raycast as the touch path, aimed at the
							// current mouse position.
							if (Physics.Raycast (ray2, out hit2)) {
						
								if (hit2.collider.gameObject.GetComponent<ButtonScript> () != null) {
									if (hit2.collider.gameObject.GetComponent<ButtonScript> ().buttonType == ButtonType.Mission) {



										ButtonScript thisButtonClicked = hit2.collider.transform.GetComponent<ButtonScript> ();
										GameLevelData thisLevel = thisButtonClicked.thisButtonLevelData;
										playerData.currentlyPlayingLevel = thisLevel;
										SavePlayerData ();

										if (hit2.collider.transform.localPosition.x == thisButtonClicked.originalPos.x) {
											if (hit2.collider.transform.localPosition.y == thisButtonClicked.originalPos.y) {
												ClickButtonEffect ();
												OnPlayClicked ();
											}
										}

									}
								}
							
								if (hit2.collider.gameObject.GetComponent<OilTribuneScript> () != null) {
									tributeFoundAnimationTimer = Time.time;
									tributeCollected = true;
									tributeSoundEffect.Play ();
									UpdateButtons ();
									UpdateProgress ();
								}
								if (hit2.collider.gameObject.GetComponent<DollarTribuneScript> () != null) {
									tributeFoundAnimationTimer = Time.time;
									tributeCollected = true;
									tributeSoundEffect.Play ();
									UpdateButtons ();
									UpdateProgress ();
								}
								if (hit2.collider.gameObject.transform.parent.GetComponent<OilFieldIcon> () != null) {
									OilFieldIcon thisOfield = hit2.collider.gameObject.transform.parent.GetComponent<OilFieldIcon> ();
									int playerTotoalOilFields = playerData.playerOilFields.Count;
									if (thisOfield.fuelbar.thisGameObj.activeInHierarchy) {
										ClickButtonEffect ();
										TimeSpan timeToBePassed=new TimeSpan(0);
										for (int z = 0; z < playerTotoalOilFields; z++) {
											if (playerData.playerOilFields [z].oilFieldId == thisOfield.oilfieldId) {
												timeToBePassed = DateTime.Now.Subtract (playerData.playerOilFields [z].lastTribunetime);
											}
										}

										if (thisOfield.oilfieldId == 0) {
											timeToBePassed = DateTime.Now.Subtract (playerData.tuteOilField.lastTribunetime);
										}

										IndicatorBar.indicatorBar.UpdateBarInfo (thisOfield.thisTransform.localPosition, false, thisOfield.tribuneAmount, (int)thisOfield.tribuneDuration - (int)timeToBePassed.TotalSeconds);
									}
								}
								if (hit2.collider.gameObject.transform.parent.GetComponent<StratLocIcon> () != null) {
									StratLocIcon thisSloc = hit2.collider.gameObject.transform.parent.GetComponent<StratLocIcon> ();
									int playerTotoalStratLocs = playerData.playerStratLocs.Count;
									if (thisSloc.fuelbar.thisGameObj.activeInHierarchy) {
										ClickButtonEffect ();
										TimeSpan timeToBePassed=new TimeSpan(0);
										for (int z = 0; z < playerTotoalStratLocs; z++) {
											if (playerData.playerStratLocs [z].stratLocId == thisSloc.stratlocid) {
												timeToBePassed = DateTime.Now.Subtract (playerData.playerStratLocs [z].lastTribunetime);
											}
										}
										if (thisSloc.stratlocid == 0) {
											timeToBePassed = DateTime.Now.Subtract (playerData.tuteStratLoc.lastTribunetime);
										}

										IndicatorBar.indicatorBar.UpdateBarInfo (thisSloc.thisTransfom.localPosition, true, thisSloc.tribuneAmount, (int)thisSloc.tribuneDuration - (int)timeToBePassed.TotalSeconds);
									}
								}
							}
						}
					}
				

					if (slowlyMovingToObject < 1f) {

						// Same transition as the touch path, but the fade background only grows to
						// scale 3. When it finishes, the blur is not switched off here; its size
						// reached 0 on the last transition frame.
						slowlyMovingToObject = Mathf.Clamp01 (slowlyMovingToObject + Time.deltaTime * 0.65f);


						Vector2 mapCameraTargetPos = new Vector2 (0, 0);
						StratLocParameters currentPlayingSloc = FindPlayerSloc ();

						if (playerData.playerProgress - 1 < storyMissionParameters.Length) {
							Vector2 nextMissionMapPosition = new Vector2 (Mathf.Clamp (storyMissionParameters [playerData.playerProgress - 1].storyMissionLoctionOnMap.x, -10, 10), Mathf.Clamp (storyMissionParameters [playerData.playerProgress - 1].storyMissionLoctionOnMap.y, -10, 10));


							if (playerData.playerProgress == 10) {//currently last story mission, point to border
								nextMissionMapPosition=new Vector2 (Mathf.Clamp (Tute2Trans.localPosition.x, -10, 10), Mathf.Clamp (Tute2Trans.localPosition.y, -10, 10));
							}

							nextMissionMapPosition = ClampForSafeArea (nextMissionMapPosition);

							mapCameraTargetPos = Vector2.Lerp (currentcameraPos, nextMissionMapPosition, slowlyMovingToObject);
						}
						if (mapTargetTrans != null) {
							mapCameraTargetPos = Vector2.Lerp (currentcameraPos, new Vector2 (mapTargetTrans.localPosition.x, mapTargetTrans.localPosition.y), slowlyMovingToObject);
						} else if (currentPlayingSloc != null) {
							mapCameraTargetPos = Vector2.Lerp (currentcameraPos, currentPlayingSloc.stratLocLocationOnMap, slowlyMovingToObject);
						}
						mapCameraPanningHolder.localPosition = new Vector3 (mapCameraTargetPos.x, mapCameraTargetPos.y, mapCameraPanningHolder.localPosition.z);//gameobject holding map camera will takecare of panning.

						float cameraZoomValue = Mathf.Lerp (unzoomValueMap, zoomValueMap, slowlyMovingToObject);
						mapCamera.orthographicSize = cameraZoomValue;
						BlurOptimizedOrthoScript.blurSize = 2f - 2f * slowlyMovingToObject;
						touchMapPositionCurrent = Vector3.zero;
						touchMapPositionEnded = Vector3.zero;
						calculatedTouchMapPosition = Vector3.zero;


						mapFadeBgTrans.localScale = Vector3.one + Vector3.one * 2f * slowlyMovingToObject;



					} else {
						if (mapFadeBgGameObj.activeInHierarchy) {
							mapFadeBgGameObj.SetActive (false);
						}

						ProgressInMap ();
						if (mapPanning && ones) {
							StartAutoPanOfSloc (true);
							ones = false;
						}
						StartAutoPanOfSloc ();
					

						// A press starts a drag anchored at the current camera position. If
						// somebuttonClicked was set, that one press is cancelled and the flag is
						// cleared.
						if (Input.GetMouseButtonDown (0)) {

							touchMapPositionStart = Input.mousePosition;

							nowTouchBegain = true;
							originalPosCamera = mapCameraPanningHolder.localPosition;
							if (somebuttonClicked) {
								somebuttonClicked = false;
								nowTouchBegain = false;
							}
						}
					}

					// The release and the drag or inertia code below sit outside the transition
					// branch, so they also run during the transition, after the camera has been
					// placed for that frame.
					if (Input.GetMouseButtonUp (0)) {
						

						nowTouchBegain = false;
					}

					// Dragging works as on the touch path: the camera moves 80% toward the target
					// each frame, velocity is recorded for inertia, and the position is clamped to
					// ±14.
					if (nowTouchBegain && mapPanning) {
						positionChange = new Vector3 (Input.mousePosition.x - touchMapPositionStart.x, Input.mousePosition.y - touchMapPositionStart.y, 0) * panningCameraSpeed;
						mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, positionChange + originalPosCamera, 0.8f);

						positiveX = (mapCameraPanningHolder.localPosition.x - mapCameraPanChecker.x) / Time.deltaTime;
						positiveY = (mapCameraPanningHolder.localPosition.y - mapCameraPanChecker.y) / Time.deltaTime;
						mapCameraPanChecker = mapCameraPanningHolder.localPosition;

						mapCameraPanningHolder.localPosition = new Vector3 (Mathf.Clamp (mapCameraPanningHolder.localPosition.x, -14, 14), Mathf.Clamp (mapCameraPanningHolder.localPosition.y, -14, 14), mapCameraPanningHolder.localPosition.z);
					} else {
				
						// When not dragging, edges past ±10 ease back 10% per frame. Inertia runs
						// whenever y is not below -10, with velocity decaying by 0.8 per frame.
						if (mapCameraPanningHolder.localPosition.x > 10) {
							mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, new Vector3 (10, mapCameraPanningHolder.localPosition.y, mapCameraPanningHolder.localPosition.z), 0.1f);
						}
						if (mapCameraPanningHolder.localPosition.x < -10) {
							mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, new Vector3 (-10, mapCameraPanningHolder.localPosition.y, mapCameraPanningHolder.localPosition.z), 0.1f);
						}
						if (mapCameraPanningHolder.localPosition.y > 10) {
							mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, new Vector3 (mapCameraPanningHolder.localPosition.x, 10, mapCameraPanningHolder.localPosition.z), 0.1f);
						}
						if (mapCameraPanningHolder.localPosition.y < -10) {
							mapCameraPanningHolder.localPosition = Vector3.Lerp (mapCameraPanningHolder.localPosition, new Vector3 (mapCameraPanningHolder.localPosition.x, -10, mapCameraPanningHolder.localPosition.z), 0.1f);
						} else {
							mapCameraPanningHolder.localPosition = new Vector3 (mapCameraPanningHolder.localPosition.x + positiveX * Time.deltaTime, mapCameraPanningHolder.localPosition.y + positiveY * Time.deltaTime, 0);
							positiveX *= 0.8f;
							positiveY *= 0.8f;
						}

					}
				}
			} else if (vesselSectionScreen.activeInHierarchy) {
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}

				// Back here does not clear PopupOpen.
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonOfVesselSelection ();
				}
				if (!PopupOpen) {
					// A press records its time and position. The release is then tested with Tap
					// and raycast at the release point, where the touch path uses the start point.
					if (Input.GetMouseButtonDown (0)) {
						timeMomentTouch = Time.time;
						toutchPosition = Input.mousePosition;
					}
					if (Input.GetMouseButtonUp (0) && Tap (timeMomentTouch, Time.time, toutchPosition, Input.mousePosition)) {
					
						RaycastHit hit;
						Ray ray = uiCamera.ScreenPointToRay (Input.mousePosition);

						if (Physics.Raycast (ray, out hit, 100f, buttonLayerNumber.value)) {
							if (hit.collider.gameObject.transform.parent.GetComponent<VesselHolderScript> () != null && hit.collider.gameObject.transform.parent.GetComponent<VesselHolderScript> ().buttonType == ButtonType.VesselHolder) {
								ClickButtonEffect ();
								GameObject thisVesselButtonGO = hit.collider.gameObject.transform.parent.gameObject;
								CloseButtonVesselHolder (thisVesselButtonGO);
							}

							if (hit.collider.gameObject.GetComponent<VesselIconButtonScript> () != null && hit.collider.gameObject.GetComponent<VesselIconButtonScript> ().buttonType == ButtonType.VesselIcon) {
								ClickButtonEffect ();
								GameObject thisVesselButtonGO = hit.collider.gameObject;
								VesselIconButton (thisVesselButtonGO);
							}
						}
					}
				}
				ProgressInMap ();
			
				UpdatePriceButtons ();
			} else if (multiplayerSelectionScreen.activeInHierarchy) {
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}

				// Multiplayer selection on the mouse path: a tap on an icon hands its vessel class
				// on.
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonMP_VesselSelect ();
				}
				if (!PopupOpen) {
					if (Input.GetMouseButtonDown (0)) {
						timeMomentTouch = Time.time;
						toutchPosition = Input.mousePosition;
					}
					if (Input.GetMouseButtonUp (0) && Tap (timeMomentTouch, Time.time, toutchPosition, Input.mousePosition)) {
					
						RaycastHit hit;
						Ray ray = uiCamera.ScreenPointToRay (Input.mousePosition);

						if (Physics.Raycast (ray, out hit, 100f, buttonLayerNumber.value)) {
							if (hit.collider.gameObject.transform.GetComponent<MPVesselIconButtonScript> () != null) {
								ClickButtonEffect ();
								MPVesselIconButtonScript thisPref = hit.collider.gameObject.transform.GetComponent<MPVesselIconButtonScript> ();
								TappedOnMultiplayerVessel (thisPref.vesselClass);

							}
						}
					}
				}
				ProgressInMap ();
			} else if (vesselBuyScreen.activeInHierarchy) {
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}

				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonVesselBuy ();
				}
				// Vessel buy on the mouse path uses the same press and release tap test as the
				// other screens.
				if (!PopupOpen) {
					if (Input.GetMouseButtonDown (0)) {
						timeMomentTouch = Time.time;
						toutchPosition = Input.mousePosition;
					}
					if (Input.GetMouseButtonUp (0) && Tap (timeMomentTouch, Time.time, toutchPosition, Input.mousePosition)) {
					
						RaycastHit hit;
						Ray ray = uiCamera.ScreenPointToRay (Input.mousePosition);

						if (Physics.Raycast (ray, out hit, 100f, buttonLayerNumber.value)) {
							if (hit.collider.gameObject.GetComponent<VesselCanBuyButtonScript> () != null) {
								if (hit.collider.gameObject.GetComponent<VesselCanBuyButtonScript> ().buttonType == ButtonType.buyVessel) {
									GameObject thisVesselButtonGO = hit.collider.gameObject;
									ClickButtonEffect ();
									OpenPopUpAccordingly (thisVesselButtonGO.GetComponent<VesselCanBuyButtonScript> ());
								}
							}
						}
					}
				}
				ProgressInMap ();
			} else if (mainMenuScreen.activeInHierarchy) {
				// As on the touch path, the main menu turns the fade background on and runs colour
				// panning unless the tutorial is pointing.
				if (!mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (true);
				}

				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonMainScreen ();
				}



				if (!CheckTutePointing()) {
					StartPanningColor ();
				}
			} else if (settingScreen.activeInHierarchy) {		
				// Settings, exchange market and IAP on the mouse path only hide the fade
				// background and handle back.
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonSettingScreen ();
				}
			} else if (exchangeMarketScreen.activeInHierarchy) {		
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonExChangeMarket ();
				}
			} else if (iapScreen.activeInHierarchy) {		
				if (mapFadeBgGameObj.activeInHierarchy) {
					mapFadeBgGameObj.SetActive (false);
				}
				if (Input.GetKeyDown (KeyCode.Escape)) {
					BackButtonOilBuy ();
				}
			}
		}
		// The setting button animates on every platform. After a connection request is sent,
		// ConnectionToPhotonSuccesful runs on each frame where the message popup is shown and the
		// connector reports connectedYet.
		AnimateSettingButton ();
		if (photonRequestSent) {

			if (messagePopUp.activeInHierarchy) {
				if (ConnectionHolder.connector.connectedYet) {
					ConnectionToPhotonSuccesful ();
				}
			}
		}
	}
}
