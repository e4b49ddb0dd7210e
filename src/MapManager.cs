/*
 * Runs a touch-driven map screen that is advanced once per frame by Update: HandleTouchInput turns
 * one-finger touches on the map collider into a tap or a drag, UpdateScreenState advances a
 * selection state machine, and UpdateMapZoomAndPan eases zoom and pan toward their targets inside
 * the frame boundaries. A tap selects the nearest vessel blip, zooms to maximum, centres the map
 * on it and pauses time. A drag that follows builds that vessel's userProvidedPath in world space
 * from fixed-length, turn-limited steps and rejects points over terrain. Each path point is shown
 * by a pooled UISprite that is created on demand and never destroyed. AssignDefaultValues must run
 * before the first Update, and MapScreenOpened must run before a tap, because it creates
 * debugPathPoints, which UpdateScreenState clears on every tap.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapManager : MonoBehaviour {

	public GameManager manager;

	public LayerMask uiLayer;

	/// <summary>
	/// Radius at which AssignDefaultValues places the three triangles around the centre of the
	/// select circle.
	/// </summary>
	public float circleInsideTriangleSpread = 5;
	
	public Camera uiCamera;
	
	public Collider mapCollider;
	
	public Transform mapFrameHolder;
	
	public Transform mapHolder;


	public Transform pathHolder;
	
	public Transform pathEndTriangleHolder;
	
	public UISprite pathEndTriangle;


	public Transform pathHittingTerrainIndicatorHolder;

	public UISprite pathHittingTerrainIndicator;
	
	
	public UISprite mapSprite;

	public Transform mapBGHolder;
	
	/// <summary>
	/// Together with mapTopRightBoundary, marks the corners of the visible frame rectangle; map pan
	/// and the checkpoint indicator are clamped against these two local positions.
	/// </summary>
	public Transform mapBottomLeftBoundary;
	
	public Transform mapTopRightBoundary;
	
	
	public Transform mapTargetIndicatorHolder;
	
	public UISprite mapTargetIndicator;
	
	
	public Transform tutorialTapHolder;
	
	public Transform tutorialSwipeHolder;
	
	public GameObject tutorialTapHolderGO;

	public GameObject tutorialSwipeHolderGO;

	public Transform tutorialMapCloseHolder;

	public GameObject tutorialTextGO;
	
	public UILabel tutorialText;

	
	public GameObject vesselSelectCircle;

	public Transform vesselSelectCircleHolder;

	public Transform[] vesselSelectCircleTriangles;

	
	public GameObject vesselPathIndicatorPrefab;

	
	public GameObject vesselDirectionIndicator;

	public Transform vesselDirectionIndicatorHolder;

	public UISprite[] vesselDirectionArrows;

	
	public UISprite pauseTimeIcon;

	public UISprite resumeTimeIcon;

	public GameObject resumeTimeGO;

	public GameObject timerControllerGO;

	public UISprite timerTextIcon;


	[HideInInspector]
	public NavalVesselBlip currentNavalVesselBlip;

	[HideInInspector]
	public MapScreenState screenState;

	public GameObject mapControlButtons;


	/// <summary>
	/// Cleared at the top of every Update, so a tap found by HandleTouchInput is seen by
	/// UpdateScreenState in that frame only.
	/// </summary>
	bool wasTapped = false;

	bool panningEnabled = true;

	bool vesselSelectionEnabled = true;


	float maxZoom;

	float midZoom;

	float minZoom;

	float currentZoom;

	float targetZoom;


	/// <summary>
	/// Sprite width at zoom 1, read once in AssignDefaultValues; every map size is this times the
	/// zoom, rounded to an int.
	/// </summary>
	int baseMapSize;

	/// <summary>
	/// Starts at -1, which never equals a real size (2, 5 or 7), so the next UpdatePathIndicators
	/// call resizes every sprite.
	/// </summary>
	int currentPathIndicatorSize;
	
	
	/// <summary>
	/// Resting pan position of mapHolder; the live dragOffset is added on top of it until EndDrag
	/// folds the offset in.
	/// </summary>
	Vector3 mapTargetPosition;
	
	Vector3 dragOffset;

	Vector3 dragStartPosition;
	
	Vector3 dragMapPosition;
	
	
	bool isDragging = false;


	float touchStartTime;
	
	Vector3 touchStartPosition;
	
	
	Vector3 tapMapPosition;


	List<Vector3> debugPathPoints;

	[SerializeField]
	public List<Transform> pathIndicatorHolders;

	[SerializeField]
	public List<GameObject> pathIndicatorGOs;

	[SerializeField]
	public List<UISprite> pathIndicators;


	/// <summary>
	/// Caps how many points one ExtendUserPath call chain may add; it is reset to 2 on each frame
	/// of path assignment.
	/// </summary>
	int pathStepsRemaining;

	float selectCircleEnabledTime;

	Vector3 lastDragOffset;

	SelectCircleState selectCircleState;

	/// <summary>
	/// Shared loop counter used by Update, UpdatePathIndicators and HidePathIndicators; none of
	/// these calls another while a loop is running.
	/// </summary>
	int loopIndex;

	float selectCircleScale = 3;



	const float zoomLerpFactor = 0.05f;

	
	/// <summary>
	/// Used both as the per-frame pan lerp and as a divisor in the turn limit of ExtendUserPath.
	/// </summary>
	const float smoothingFactor = 0.2f;

	/// <summary>
	/// World distance between consecutive path points; the 225 in ExtendUserPath is this value
	/// squared.
	/// </summary>
	const float pathPointSpacing = 15.0f;

	const float turnAngleFactor = 10.0f;



	/// <summary>
	/// Input must be read before the state machine and pan update so that this frame's tap and drag
	/// are seen. All animations use unscaled time so they keep running while timeScale is 0.
	/// </summary>
	void Update() {
		wasTapped = false;
		
		HandleTouchInput();
		
		UpdateScreenState();

		UpdateMapZoomAndPan();
		
		
		switch (selectCircleState) {
		case SelectCircleState.Enabled:
			if (!vesselSelectCircle.activeInHierarchy) {
				NGUITools.SetActive(vesselSelectCircle, true);
			}
			
			vesselSelectCircleHolder.localPosition = currentNavalVesselBlip.thisTransform.localPosition;
			
			// Oscillates between 1 and 2, starting at 1 because selectCircleEnabledTime is set
			// when the state becomes Enabled.
			float pulseScale = 1 + Mathf.PingPong((Time.unscaledTime - selectCircleEnabledTime) * 3, 1);
			
			vesselSelectCircleHolder.localScale = RefHealthBar.vectorOne * pulseScale;
			
			loopIndex = 0;
			
			while (loopIndex < vesselSelectCircleTriangles.Length) {
				// Scales the triangles by the inverse of the pulse so they keep a constant
				// on-screen size while the circle breathes.
				vesselSelectCircleTriangles[loopIndex].localScale = RefHealthBar.vectorOne * (1 / pulseScale);

				loopIndex = loopIndex + 1;
			}
			break;
		case SelectCircleState.Disabled:
			if (vesselSelectCircle.activeInHierarchy) {
				NGUITools.SetActive(vesselSelectCircle, false);
			}
			break;
		case SelectCircleState.AnimatingIn:
			if (currentNavalVesselBlip != null) {
				if (!vesselSelectCircle.activeInHierarchy) {
					NGUITools.SetActive(vesselSelectCircle, true);
				}
				
				
				// Shrinks from 3 to 1 at 4.5 per second, about 0.44 s; the clamp makes the exact
				// comparison with 1 below reliable.
				selectCircleScale -= Time.unscaledDeltaTime * 4.5f;
				
				selectCircleScale = Mathf.Clamp(selectCircleScale, 1, 3);
				
				
				if (selectCircleScale == 1) {
					selectCircleState = SelectCircleState.Enabled;
					
					selectCircleEnabledTime = Time.unscaledTime;
				}
				
				
				vesselSelectCircleHolder.localPosition = currentNavalVesselBlip.thisTransform.localPosition;
				
				vesselSelectCircleHolder.localScale = RefHealthBar.vectorOne * selectCircleScale;
			}
			break;
		case SelectCircleState.AnimatingOut:
			if (currentNavalVesselBlip != null) {
				// Grows back to 3 at twice the shrink speed, then disables, and resets the
				// triangle scale that Enabled had changed.
				selectCircleScale += Time.unscaledDeltaTime * 9;
				
				selectCircleScale = Mathf.Clamp(selectCircleScale, 1, 3);
				
				if (selectCircleScale == 3) {
					selectCircleState = SelectCircleState.Disabled;
				}
				
				vesselSelectCircleHolder.localPosition = currentNavalVesselBlip.thisTransform.localPosition;
				
				vesselSelectCircleHolder.localScale = RefHealthBar.vectorOne * selectCircleScale;
				
				loopIndex = 0;
				
				while (loopIndex < vesselSelectCircleTriangles.Length) {
					vesselSelectCircleTriangles[loopIndex].localScale = RefHealthBar.vectorOne;

					loopIndex = loopIndex + 1;
				}
			}
			break;
		}
		
		
		if (pathHittingTerrainIndicator != null && pathHittingTerrainIndicator.enabled) {
			// Pulses between 1 and 1.33 while a proposed path point sits on terrain.
			pathHittingTerrainIndicatorHolder.localScale = (1 + Mathf.PingPong(Time.unscaledTime * 1, 0.33f)) * RefHealthBar.vectorOne;
		}
		
		if (screenState == MapScreenState.VesselSelected) {
			if (!vesselDirectionIndicator.activeInHierarchy) {
				NGUITools.SetActive(vesselDirectionIndicator, true);
			}
				
			// Places the arrow at the vessel's bow (half its length ahead of its centre) in map
			// coordinates and aligns it with the blip's z rotation.
			vesselDirectionIndicatorHolder.localPosition = WorldPositionToMapLocalPosition(currentNavalVesselBlip.linkedNavalVessel.thisTransform.position + currentNavalVesselBlip.linkedNavalVessel.thisTransform.forward * currentNavalVesselBlip.linkedNavalVessel.vesselLength * 0.5f);
			
			vesselDirectionIndicatorHolder.localRotation = Quaternion.Euler(0, 0, currentNavalVesselBlip.transform.localRotation.eulerAngles.z);
		}
		else if (vesselDirectionIndicator.activeInHierarchy) {
			NGUITools.SetActive(vesselDirectionIndicator, false);
		}
	}


	/// <summary>
	/// Reads the three zoom levels from TerrainManager and sets up the select-circle geometry; it
	/// must precede any zoom or size computation.
	/// </summary>
	public void AssignDefaultValues() {
		baseMapSize = mapSprite.width;

		currentPathIndicatorSize = -1;


		mapTargetPosition = RefHealthBar.vectorZero;

		dragOffset = RefHealthBar.vectorZero;

		lastDragOffset = RefHealthBar.vectorZero;


		midZoom = TerrainManager.manager.mapMidZoom;

		minZoom = TerrainManager.manager.mapMinZoom;

		maxZoom = TerrainManager.manager.mapMaxZoom;


		panningEnabled = true;

		vesselSelectionEnabled = true;

		selectCircleState = SelectCircleState.Disabled;


		// 0.5235988 rad is 30 degrees, so the three triangles sit at 90, -30 and 210 degrees: an
		// equilateral arrangement at the same radius.
		vesselSelectCircleTriangles[0].localPosition = new Vector3(0, circleInsideTriangleSpread, 0);

		vesselSelectCircleTriangles[1].localPosition = new Vector3(circleInsideTriangleSpread * Mathf.Cos(0.5235988f), -circleInsideTriangleSpread * Mathf.Sin(0.5235988f), 0);

		vesselSelectCircleTriangles[2].localPosition = new Vector3(-circleInsideTriangleSpread * Mathf.Cos(0.5235988f), -circleInsideTriangleSpread * Mathf.Sin(0.5235988f), 0);


		mapTargetIndicator.color = RefHealthBar.targetIndicatorColor;
	}

	
	// // DIRECT BUTTON CALLS <START>
	
	public void TogglePanning(bool isEnabled) {
		panningEnabled = isEnabled;
	}

	public void ToggleVesselSelection(bool isEnabled) {
		vesselSelectionEnabled = isEnabled;
	}

	/// <summary>
	/// Acts as a play/pause toggle: if paused it resumes at 2x, hides the path sprites and drops
	/// the selection; otherwise it pauses.
	/// </summary>
	public void ResumeTimerClicked() {
		if (resumeTimeIcon.enabled) {
			NGUITools.SetActive(timerControllerGO, true);

			pauseTimeIcon.enabled = true;

			resumeTimeIcon.enabled = false;

			Time.timeScale = 2;

			timerTextIcon.spriteName = "GameSpeed2x";


			HidePathIndicators();

			currentNavalVesselBlip = null;
		}
		else {
			PauseMapTime();
		}
	}
	
	public void PauseMapTime() {
		NGUITools.SetActive(timerControllerGO, false);


		pauseTimeIcon.enabled = false;

		resumeTimeIcon.enabled = true;
		

		Time.timeScale = 0;
	}

	/// <summary>
	/// Cycles 2x, 4x, 6x, 2x; any other scale, including 0 while paused, jumps to 2x.
	/// </summary>
	public void TimeMultiButtonClicked() {
		if (Time.timeScale == 2) {
			Time.timeScale = 4;

			timerTextIcon.spriteName = "GameSpeed4x";
		}
		else if (Time.timeScale == 4) {
			Time.timeScale = 6;

			timerTextIcon.spriteName = "GameSpeed6x";
		}
		else {
			Time.timeScale = 2;

			timerTextIcon.spriteName = "GameSpeed2x";
		}
	}

	public void ZoomInButtonClick() {
		// Steps through the three zoom levels; the 0.1 margin tolerates float error, so min goes
		// to mid, mid goes to max, and max stays.
		if (targetZoom < midZoom - 0.1f) {
			targetZoom = midZoom;
		}
		else if (targetZoom < maxZoom - 0.1f) {
			targetZoom = maxZoom;
		}
	}

	public void ZoomOutButtonClick() {
		if (targetZoom > midZoom + 0.1f) {
			targetZoom = midZoom;
		}
		else if (targetZoom > minZoom + 0.1f) {
			targetZoom = minZoom;
		}
	}

	public void MapBackButtonClicked() {
		manager.MapBackButtonClicked();
	}
	
	/// <summary>
	/// Resets the screen to a paused, unselected state at mid zoom; the lists are created only on
	/// first opening.
	/// </summary>
	public void MapScreenOpened() {
		if (debugPathPoints == null) {
			debugPathPoints = new List<Vector3>();
			pathIndicatorHolders = new List<Transform>();
			pathIndicatorGOs = new List<GameObject>();
			pathIndicators = new List<UISprite>();
		}
		else {
			debugPathPoints.Clear();
		}
		
		PauseMapTime();
		
		currentPathIndicatorSize = -1;
		
		
		screenState = MapScreenState.None;
		
		currentNavalVesselBlip = null;
		
		NGUITools.SetActive(vesselSelectCircle, false);
		
		HidePathIndicators();

		ResetMapToIdealZoom();
		
		selectCircleState = SelectCircleState.Disabled;
		
		
		panningEnabled = true;
		vesselSelectionEnabled = true;
	}

	// // DIRECT BUTTON CALLS <END>


	public void ResetMapToIdealZoom() {
		// Snaps instantly, without the per-frame lerp, by setting current and target zoom together
		// and resizing the sprite now.
		targetZoom = midZoom;

		currentZoom = targetZoom;


		int mapSize = Mathf.RoundToInt(baseMapSize * currentZoom);

		mapSprite.width = mapSize;

		mapSprite.height = mapSize;
	}
		
	public void ResetMapToVesselSelectedZoom() {
		targetZoom = maxZoom;

		currentZoom = targetZoom;


		int mapSize = Mathf.RoundToInt(baseMapSize * currentZoom);

		mapSprite.width = mapSize;

		mapSprite.height = mapSize;
	}

	/// <summary>
	/// Negating the vessel's map position moves that point to the frame origin. The result is then
	/// clamped so the map plus its border still covers the frame; with snapImmediately false,
	/// UpdateMapZoomAndPan eases toward it.
	/// </summary>
	public void CenterMapToVessel(Vector3 worldPosition, bool snapImmediately) {
		Vector3 mapLocalPosition = WorldPositionToMapLocalPosition(worldPosition);

		mapTargetPosition = -1 * mapLocalPosition;
		
		int mapSize = Mathf.RoundToInt(baseMapSize * currentZoom);
		
		float borderSize = mapSize / TerrainManager.manager.terrainSize * TerrainManager.manager.terrainBorderSize;
		
		float halfWidth = mapSprite.width / 2f + borderSize * 1.0f;

		float halfHeight = mapSprite.height / 2f + borderSize * 1.0f;
		
		// Min against bottom-left and then Max against top-right: for a 1000-wide map with no
		// border and boundaries at x = ±300, x is kept between -200 and 200. If the map is smaller
		// than the frame, the Max wins.
		mapTargetPosition = new Vector3(Mathf.Min(mapTargetPosition.x, mapBottomLeftBoundary.localPosition.x + halfWidth), Mathf.Min(mapTargetPosition.y, mapBottomLeftBoundary.localPosition.y + halfHeight), 0);
		
		mapTargetPosition = new Vector3(Mathf.Max(mapTargetPosition.x, mapTopRightBoundary.localPosition.x - halfWidth), Mathf.Max(mapTargetPosition.y, mapTopRightBoundary.localPosition.y - halfHeight), 0);
		
		if (snapImmediately) {
			mapHolder.localPosition = mapTargetPosition;
		}
	}
	
	/// <summary>
	/// Scales by sprite width over terrain size; for example, with terrainSize 2000 and width 1000,
	/// a world distance of 400 becomes 200 map units.
	/// </summary>
	public float GetWorldToMapLocalDistance(float distance) {
		return distance * mapSprite.width * 1f / TerrainManager.manager.terrainSize;
	}

	/// <summary>
	/// Projects world x/z onto map x/y with the same scale; world (400, y, -200) becomes (200,
	/// -100, 0) in the example above, and height is dropped.
	/// </summary>
	public Vector3 WorldPositionToMapLocalPosition(Vector3 worldPosition) {
		return new Vector3(worldPosition.x, worldPosition.z, 0) * (mapSprite.width * 1f) / TerrainManager.manager.terrainSize;
	}

	/// <summary>
	/// Exact inverse of WorldPositionToMapLocalPosition, returning a point at y = 0.
	/// </summary>
	Vector3 MapLocalPositionToWorldPosition(Vector3 mapLocalPosition) {
		return new Vector3(mapLocalPosition.x, 0, mapLocalPosition.y) * TerrainManager.manager.terrainSize / (mapSprite.width * 1f);
	}

	Vector3 FlattenToSeaLevel(Vector3 position) {
		return new Vector3(position.x, 0, position.z);
	}

			
	/// <summary>
	/// Active only on touch devices; a second finger, or a touch off the map collider, ends any
	/// drag in progress.
	/// </summary>
	void HandleTouchInput() {
		if (GraphicsManager.settings.isTouchDevice) {
			if (Input.touchCount == 1) {
				RaycastHit hit;

				Touch touch = Input.GetTouch(0);
				
				if (Physics.Raycast(uiCamera.ScreenPointToRay(touch.position), out hit, Mathf.Infinity, uiLayer.value) && hit.collider == mapCollider) {
					if (touch.phase == TouchPhase.Began) {
						dragOffset = RefHealthBar.vectorZero;

						// Drag positions are measured in mapFrameHolder space, which does not move
						// while the map pans, so the offset does not feed back on itself.
						dragStartPosition = mapFrameHolder.InverseTransformPoint(hit.point);
						
						isDragging = true;
						
						touchStartTime = Time.unscaledTime;
						
						touchStartPosition = dragStartPosition;
					}
					else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
						Vector3 touchEndPosition = mapFrameHolder.InverseTransformPoint(hit.point);

						// A tap must end within 0.5 s of unscaled time and within 10 units of its
						// start (squared distance under 100).
						if (touch.phase == TouchPhase.Ended && Time.unscaledTime < touchStartTime + 0.5f && Vector3.SqrMagnitude(touchEndPosition - touchStartPosition) < 100) {
							wasTapped = true;
							
							tapMapPosition = mapHolder.InverseTransformPoint(hit.point);
						}

						EndDrag();
					}
						
					// EndDrag above has already cleared isDragging on release, so this update runs
					// only for Began or moving touches.
					if (isDragging) {
						dragMapPosition = mapHolder.InverseTransformPoint(hit.point);
						
						dragOffset = mapFrameHolder.InverseTransformPoint(hit.point) - dragStartPosition;
					}
				}
				else {
					EndDrag();
				}
			}
			else {
				EndDrag();
			}
		}
	}
	
	/// <summary>
	/// Commits the drag by adding it to mapTargetPosition and re-clamping it. It also nudges zoom
	/// 10% toward its target.
	/// </summary>
	void EndDrag() {
		if (isDragging) {
			mapTargetPosition += dragOffset;
			
			currentZoom = Mathf.Lerp(currentZoom, targetZoom, 0.1f);
			
			int mapSize = Mathf.RoundToInt(baseMapSize * currentZoom);

			float borderSize = mapSize / TerrainManager.manager.terrainSize * TerrainManager.manager.terrainBorderSize;

			float halfWidth = mapSprite.width / 2f + borderSize * 1.0f;

			float halfHeight = mapSprite.height / 2f + borderSize * 1.0f;
			
			mapTargetPosition = new Vector3(Mathf.Min(mapTargetPosition.x, mapBottomLeftBoundary.localPosition.x + halfWidth), Mathf.Min(mapTargetPosition.y, mapBottomLeftBoundary.localPosition.y + halfHeight), 0);
			
			mapTargetPosition = new Vector3(Mathf.Max(mapTargetPosition.x, mapTopRightBoundary.localPosition.x - halfWidth), Mathf.Max(mapTargetPosition.y, mapTopRightBoundary.localPosition.y - halfHeight), 0);
		}
		
		dragOffset = RefHealthBar.vectorZero;

		dragStartPosition = RefHealthBar.vectorZero;

		// Resets the start time far in the past, so an Ended phase without a matching Began can
		// never pass the 0.5 s tap test.
		touchStartTime = -1000;

		touchStartPosition = RefHealthBar.vectorForward * 1000;
		
		isDragging = false;
	}

	/// <summary>
	/// None and ShowingVesselPath wait for a tap; VesselSelected waits for a drag;
	/// AssigningVesselPath extends the path while the drag lasts.
	/// </summary>
	void UpdateScreenState() {
		switch (screenState) {
		case MapScreenState.None:
		case MapScreenState.ShowingVesselPath:
			if (wasTapped) {
				if (vesselSelectionEnabled) {
					selectCircleState = SelectCircleState.Disabled;
					
					currentNavalVesselBlip = manager.GetClosestVesselBlip(tapMapPosition);
					
					// Selection is accepted only when the map has nearly settled (within about 5.5
					// units of its target), so a tap during a pan animation does not pick a
					// vessel.
					if (currentNavalVesselBlip != null && (Vector3.SqrMagnitude(mapTargetPosition - mapHolder.localPosition) < 30)) {
						dragOffset = RefHealthBar.vectorZero;
						
						screenState = MapScreenState.VesselSelected;
						
						selectCircleScale = 3;

						selectCircleState = SelectCircleState.AnimatingIn;
						
						vesselSelectCircleHolder.localPosition = currentNavalVesselBlip.thisTransform.localPosition;
						
						ResetMapToVesselSelectedZoom();
						
						currentNavalVesselBlip.linkedNavalVessel.CleraVesselPath();
						
						CenterMapToVessel(currentNavalVesselBlip.linkedNavalVessel.thisTransform.position, true);
						
						PauseMapTime();
						
						NGUITools.SetActive(resumeTimeGO, false);
					}
					
					debugPathPoints.Clear();
					
					HidePathIndicators();
				}
			}
			else if (currentNavalVesselBlip != null) {
				vesselSelectCircleHolder.localPosition = currentNavalVesselBlip.thisTransform.localPosition;
			
				UpdatePathIndicators(currentNavalVesselBlip.linkedNavalVessel);
			}
			break;
		case MapScreenState.VesselSelected:
			// Zeroing the offset keeps a selected vessel's map from panning; the first frame of a
			// drag starts the path instead.
			dragOffset = RefHealthBar.vectorZero;
			
			if (isDragging) {
				lastDragOffset = RefHealthBar.vectorZero;
				
				NavalVesselControl selectedVessel = currentNavalVesselBlip.linkedNavalVessel;
				
				StartUserPath(dragMapPosition, selectedVessel);
				
				selectCircleState = SelectCircleState.Disabled;
				
				screenState = MapScreenState.AssigningVesselPath;
				
				NGUITools.SetActive(resumeTimeGO, true);
			}
			break;
		case MapScreenState.AssigningVesselPath:
			if (isDragging) {
				NavalVesselControl pathVessel = currentNavalVesselBlip.linkedNavalVessel;
				
				// Two steps per frame limit how fast the path can grow toward the finger.
				pathStepsRemaining = 2;
				
				if (ExtendUserPath(dragMapPosition, pathVessel)) {
					// When the path advances, the pan offset is mirrored and stored; when it does
					// not, the last mirrored offset is held. This overrides the offset
					// HandleTouchInput computed this frame.
					dragOffset = -dragOffset;
					
					lastDragOffset = dragOffset;
					
					pathVessel.DisengageFromEscorting();
				}
				else {
					dragOffset = lastDragOffset;
				}
				
				UpdatePathIndicators(pathVessel);
				
				if (!resumeTimeGO.activeInHierarchy) {
					NGUITools.SetActive(resumeTimeGO, true);
				}
			}
			else {
				NGUITools.SetActive(vesselSelectCircle, false);
				
				screenState = MapScreenState.ShowingVesselPath;
			}
			break;
		}
	}
	
	void UpdateMapZoomAndPan() {
		// Moves 5% of the remaining gap each frame, so the easing speed depends on frame rate.
		currentZoom = Mathf.Lerp(currentZoom, targetZoom, zoomLerpFactor);

		int mapSize = Mathf.RoundToInt(baseMapSize * currentZoom);

		mapSprite.width = mapSize;
		
		mapSprite.height = mapSize;

		mapBGHolder.localScale = RefHealthBar.vectorOne * 0.1f * currentZoom;
			
		// Locked panning drops the drag offset, except during path assignment, where the offset is
		// set by UpdateScreenState.
		if (!panningEnabled && screenState != MapScreenState.AssigningVesselPath) {
			dragOffset = RefHealthBar.vectorZero;
		}
		
		mapHolder.localPosition = Vector3.Lerp(mapHolder.localPosition, mapTargetPosition + dragOffset, smoothingFactor);
		
		float borderSize = mapSize / TerrainManager.manager.terrainSize * TerrainManager.manager.terrainBorderSize;

		float halfWidth = mapSprite.width / 2f + borderSize * 1.0f;

		float halfHeight = mapSprite.height / 2f + borderSize * 1.0f;
		
		mapHolder.localPosition = new Vector3(Mathf.Min(mapHolder.localPosition.x, mapBottomLeftBoundary.localPosition.x + halfWidth), Mathf.Min(mapHolder.localPosition.y, mapBottomLeftBoundary.localPosition.y + halfHeight), 0);
		
		mapHolder.localPosition = new Vector3(Mathf.Max(mapHolder.localPosition.x, mapTopRightBoundary.localPosition.x - halfWidth), Mathf.Max(mapHolder.localPosition.y, mapTopRightBoundary.localPosition.y - halfHeight), 0);
			
		if (manager.currentCheckPointTransform != null) {
			if (!mapTargetIndicator.enabled) {
				mapTargetIndicator.enabled = true;
			}
						
			// Converts the checkpoint into frame space by adding the pan, clamps it to the frame
			// so it sticks to the edge when off-screen, then converts it back to map-local space.
			Vector3 targetPosition = WorldPositionToMapLocalPosition(manager.currentCheckPointTransform.position) + mapHolder.localPosition;

			targetPosition = new Vector3(Mathf.Clamp(targetPosition.x, mapBottomLeftBoundary.localPosition.x, mapTopRightBoundary.localPosition.x),
			                 Mathf.Clamp(targetPosition.y, mapBottomLeftBoundary.localPosition.y, mapTopRightBoundary.localPosition.y), 0);
					
			mapTargetIndicatorHolder.localPosition = targetPosition - mapHolder.localPosition;
			
			mapTargetIndicatorHolder.localScale = RefHealthBar.vectorOne * (0.833f + Mathf.PingPong(Time.unscaledTime * 2, 0.333f));
		}
		else if (mapTargetIndicator.enabled) {
			mapTargetIndicator.enabled = false;
		}
	}
		
	/// <summary>
	/// Starts the path at the bow projected to sea level; mapPosition is not read.
	/// </summary>
	void StartUserPath(Vector3 mapPosition, NavalVesselControl vessel) {
		vessel.userProvidedPath.Clear();

		vessel.userProvidedPath.Add(FlattenToSeaLevel(vessel.thisTransform.position + vessel.thisTransform.forward * vessel.vesselLength * 0.5f));
		
		vessel.UserPathUpdated();
		
		vessel.NewPathWasSet();
	}
		
	/// <summary>
	/// Adds one point and recurses until the budget runs out or the target is near. It returns true
	/// only when a point was attempted and the target was within 45 units (three spacings).
	/// </summary>
	bool ExtendUserPath(Vector3 mapPosition, NavalVesselControl vessel) {
		if (pathStepsRemaining <= 0) {
			return false;
		}

		pathStepsRemaining--;
		

		Vector3 targetWorldPosition = MapLocalPositionToWorldPosition(mapPosition);

		int pathCount = vessel.userProvidedPath.Count;

		// The path is capped at 300 points, and a step is taken only if the target is more than
		// one spacing from the last point.
		if (pathCount < 300 && Vector3.SqrMagnitude(targetWorldPosition - vessel.userProvidedPath[pathCount - 1]) > 225) {
			Vector3 toTarget = targetWorldPosition - vessel.userProvidedPath[pathCount - 1];

			float distanceToTarget = toTarget.magnitude;

			toTarget /= distanceToTarget;
	
			Vector3 currentDirection = FlattenToSeaLevel(vessel.thisTransform.forward).normalized;

			// With only the start point, the heading comes from the vessel's forward; after that,
			// it comes from the last path segment.
			if (pathCount > 1) {
				currentDirection = (vessel.userProvidedPath[pathCount - 1] - vessel.userProvidedPath[pathCount - 2]).normalized;
			}

			float turnAngle = Vector3.Angle(currentDirection, toTarget);

			Vector3 stepDirection = toTarget;

			// The turn limit rises with yaw rate and falls with top speed; for example, yaw 0.5
			// and speed 22 give 10 × 2.5 × 1 = 25 degrees. The limits are read from the selected
			// blip's vessel.
			float maxTurnAngle = turnAngleFactor * (currentNavalVesselBlip.linkedNavalVessel.maxYawAngularVelocity / smoothingFactor) * (22 / currentNavalVesselBlip.linkedNavalVessel.maxSpeedSurfaced);

			if (turnAngle < maxTurnAngle) {
				AddUserPathPoint(vessel, vessel.userProvidedPath[pathCount - 1] + pathPointSpacing * stepDirection);

				if (distanceToTarget < 45) {
					vessel.NewPathWasSet();

					return true;
				}

				return ExtendUserPath(mapPosition, vessel);
			}
			else if (turnAngle < 60) {
				// Between the limit and 60 degrees, the heading is rotated by exactly maxTurnAngle
				// toward the target. At 60 degrees or more, no point is added.
				Vector3 turnAxis = Vector3.Cross(currentDirection, toTarget);

				Quaternion currentRotation = Quaternion.LookRotation(currentDirection, RefHealthBar.vectorUp), turnedRotation = Quaternion.AngleAxis(maxTurnAngle, turnAxis) * currentRotation;

				stepDirection = turnedRotation * RefHealthBar.vectorForward;

				AddUserPathPoint(vessel, vessel.userProvidedPath[pathCount - 1] + pathPointSpacing * stepDirection);

				if (distanceToTarget < 45) {
					vessel.NewPathWasSet();

					return true;
				}

				return ExtendUserPath(mapPosition, vessel);
			}
		}

		return false;
	}
	
	/// <summary>
	/// Points over terrain are not added; instead the warning indicator moves to that spot. The
	/// caller's recursion still uses up a step.
	/// </summary>
	void AddUserPathPoint(NavalVesselControl vessel, Vector3 point) {
		point = FlattenToSeaLevel(point);

		if (IsAboveTerrain(point)) {
			vessel.userProvidedPath.Add(point);
			
			vessel.UserPathUpdated();
			
			if (pathHittingTerrainIndicator.enabled) {
				pathHittingTerrainIndicator.enabled = false;
			}
		}
		else {
			if (!pathHittingTerrainIndicator.enabled) {
				pathHittingTerrainIndicator.enabled = true;
			}
			
			pathHittingTerrainIndicatorHolder.localPosition = WorldPositionToMapLocalPosition(point);
		}
	}

	bool IsAboveTerrain(Vector3 point) {
		point = FlattenToSeaLevel(point);
		
		if (TerrainManager.manager) {
			// After flattening, y is 0, so this is true where the terrain surface lies at or below
			// sea level. Without a TerrainManager, every point counts as terrain.
			if (TerrainManager.manager.gameTerrain.SampleHeight(point) + TerrainManager.manager.thisTransform.position.y <= point.y) {
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Reads the path of the selected blip's vessel, not the parameter. It resizes sprites only
	/// when the zoom band changes: 2 at min, 7 at max, 5 otherwise.
	/// </summary>
	void UpdatePathIndicators(NavalVesselControl vessel) {
		int indicatorSize = 5;

		if (targetZoom <= minZoom + 0.1f) {
			indicatorSize = 2;
		}
		else if (targetZoom >= maxZoom - 0.1f) {
			indicatorSize = 7;
		}

		if (currentPathIndicatorSize != indicatorSize) {
			currentPathIndicatorSize = indicatorSize;

			int indicatorCount = pathIndicators.Count;

			loopIndex = 0;

			while (loopIndex < indicatorCount && pathIndicators[loopIndex] != null) {
				pathIndicators[loopIndex].width = indicatorSize;
				pathIndicators[loopIndex].height = indicatorSize;

				loopIndex = loopIndex + 1;
			}
		}


		List<Vector3> path = currentNavalVesselBlip.linkedNavalVessel.userProvidedPath;

		int pathCount = path.Count;

		int existingCount = pathIndicators.Count;

		loopIndex = 0;

		// Grows the pool to the path length; a shorter path later leaves the extra sprites hidden,
		// not destroyed.
		while (loopIndex < pathCount - existingCount) {
			GameObject indicatorGO = Instantiate(vesselPathIndicatorPrefab, RefHealthBar.vectorZero, RefHealthBar.quaternionIdentity);

			Transform indicatorHolder = indicatorGO.transform;

			UISprite indicator = indicatorGO.GetComponent<UISprite>();


			indicatorHolder.SetParent(pathHolder);

			indicatorHolder.localPosition = RefHealthBar.vectorZero;

			indicatorHolder.localScale = RefHealthBar.vectorOne;

			indicator.enabled = true;


			pathIndicatorGOs.Add(indicatorGO);

			pathIndicatorHolders.Add(indicatorHolder);

			pathIndicators.Add(indicator);

			loopIndex = loopIndex + 1;
		}


		existingCount = pathIndicators.Count;

		loopIndex = 0;

		while (loopIndex < existingCount) {
			// Points are shown only while time is nearly stopped (scale under 0.5), so they vanish
			// once the game runs.
			if (loopIndex < pathCount && Time.timeScale < 0.5f) {
				if (!pathIndicators[loopIndex].enabled) {
					pathIndicators[loopIndex].enabled = true;
				}

				pathIndicatorHolders[loopIndex].localPosition = WorldPositionToMapLocalPosition(path[loopIndex]);
			}
			else if (pathIndicators[loopIndex].enabled) {
				pathIndicators[loopIndex].enabled = false;
			}

			loopIndex = loopIndex + 1;
		}

		// Needs more than five points and time at exactly 0. The arrow points from the point two
		// back toward the last one.
		if (pathCount > 5 && !pathHittingTerrainIndicator.enabled && Time.timeScale == 0) {
			if (!pathEndTriangle.enabled) {
				pathEndTriangle.enabled = true;
			}

			pathEndTriangleHolder.localPosition = pathIndicatorHolders[pathCount - 1].localPosition;

			Vector3 lastPoint = MapLocalPositionToWorldPosition(pathIndicatorHolders[pathCount - 1].localPosition), earlierPoint = MapLocalPositionToWorldPosition(pathIndicatorHolders[pathCount - 3].localPosition), endDirection = lastPoint - earlierPoint;

			pathEndTriangleHolder.localRotation = Quaternion.Euler(0, 0, Mathf.Atan2(endDirection.z, endDirection.x) * Mathf.Rad2Deg);
		}
		else if (pathEndTriangle.enabled) {
			pathEndTriangle.enabled = false;
		}


		// Index 0 is the bow start point, so its sprite is always hidden.
		if (pathIndicators.Count > 0 && pathIndicators[0].enabled) {
			pathIndicators[0].enabled = false;
		}
	}
		
	/// <summary>
	/// Hides every pooled sprite and both path markers without changing any path data.
	/// </summary>
	void HidePathIndicators() {
		int indicatorCount = pathIndicators.Count;

		loopIndex = 0;

		while (loopIndex < indicatorCount) {
			if (pathIndicators[loopIndex].enabled) {
				pathIndicators[loopIndex].enabled = false;
			}

			loopIndex = loopIndex + 1;
		}


		if (pathEndTriangle.enabled) {
			pathEndTriangle.enabled = false;
		}

		if (pathHittingTerrainIndicator.enabled) {
			pathHittingTerrainIndicator.enabled = false;
		}
	}

	/// <summary>
	/// Editor-only debug view: red spheres for debugPathPoints and green spheres of radius 30 at
	/// each point of the selected vessel's path.
	/// </summary>
	void OnDrawGizmos() {
		if (debugPathPoints != null) {
			int pointIndex = 0;

			Gizmos.color = Color.red;

			int pointCount = debugPathPoints.Count;

			for (pointIndex = 0; pointIndex < pointCount; pointIndex++) {
				Gizmos.DrawSphere(debugPathPoints[pointIndex], 30);
			}
		}

		if (currentNavalVesselBlip != null && currentNavalVesselBlip.linkedNavalVessel.userProvidedPath != null) {
			int pathIndex = 0;

			Gizmos.color = Color.green;

			int pathCount = currentNavalVesselBlip.linkedNavalVessel.userProvidedPath.Count;

			for (pathIndex = 0; pathIndex < pathCount; pathIndex++) {
				Gizmos.DrawSphere(currentNavalVesselBlip.linkedNavalVessel.userProvidedPath[pathIndex], 30);
			}
		}
	}
}
