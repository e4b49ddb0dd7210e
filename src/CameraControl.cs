/*
 * Drives the gameplay camera, which other code reaches through the static control field set in
 * Awake. It follows or orbits the player's vessel, switches to a scope view, keeps the camera out
 * of colliders, and swaps water, fog, lighting and colour grading when the camera crosses the y =
 * 0 surface. Each Update first runs HandleCameraInput, which turns a touch drag into the per-frame
 * fractions touchSwipeX and touchSwipeY; Update then runs the zoom blur, the sonar ping ring and
 * the detection ring. LateUpdate converts those fractions into a yaw and height around
 * dummyTargetTransform, or into a scope rotation, corrects the position against colliders and then
 * calls UpdateEnvironmentForCamera. When a drag ends, EndCameraTouch folds the live swipe into
 * currentAddedYAngle and verticalMoveAmount, so the next drag starts from there.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using System.Collections.Generic;

public class CameraControl : MonoBehaviour {

	public Transform cameraTransform;
	public Transform cameraShakeTransform;
	public Transform HeightCamTransform;
	public Camera thisCamera;
	public Transform dummyTargetTransform;
	public LayerMask aboveWaterLayerMask;
	public LayerMask underWaterLayerMask;
	public LayerMask cameraCollisionLayers;
	/// <summary>
	/// Multiplied by Time.deltaTime and used as the LerpAngle factor for the camera yaw in
	/// LateUpdate, so larger values make the camera turn after the target faster.
	/// </summary>
	public float rotationDamping;
	/// <summary>
	/// Multiplied by Time.deltaTime and used as the Lerp factor that moves the camera's y toward
	/// its target height in LateUpdate.
	/// </summary>
	public float heightDamping;
	/// <summary>
	/// Height above the camera from which the downward collision rays and sphere casts in
	/// LateUpdate start. It is also the length of the short casts that decide how far to push the
	/// camera.
	/// </summary>
	public float cameraCollisionCheckDistance;
	/// <summary>
	/// Scale applied by DistanceExplosionShakeCam before the amount becomes the shake magnitude.
	/// </summary>
	public float shakeMultiplier;
	public Transform VesselPartsHolder;
	public Transform vesselCrashPartsHolder;
	[Header("Common Particles")]
	public ParticleSystem foamParticleSystemAboveWater;
	public ParticleSystem splashParticleSystemAboveWater;
	public ParticleSystem foamParticleSystemBelowWater;
	public ParticleSystem splashParticleSystemBelowWater;
	public ParticleSystem shipSmokeParticleSystem;
	public ParticleSystem underWaterVesselBodyBubbleParticleSystem;
	public ParticleSystem underWaterPropellerParticleSystem;
	public ParticleSystem postCrashBubbleParticleSystem;
	public ParticleSystem deckGunSmokeTrailParticleSystem;
	public ParticleSystem depthChargeBubblesSmokeTrailParticleSystem;
	public ParticleSystem torpedoBubblesParticleSystem;
	public ParticleSystem torpedoSurfaceFoamParticleSystem;
	public ParticleSystem torpedoSurfaceSplashParticleSystem;
	[Header("Camera Shake parameters")]
	public float maxShakeValue;
	public float maxShakeExplosionDitance;
	[Header("Sunlight parameters")]
	public Light dayAboveWaterLight;
	public Light dayBelowWaterLight;
	[Header("Extremely Low Quality Water Elements")]
	public Renderer extermelyLQAboveWaterSurface;
	public Transform extremelyLQAboveWaterSurfaceHolder;
	[Header("Low Quality Water Elements")]
	public Renderer lowQualityAboveWaterSurface;
	public Renderer lowQualityAboveWaterSurfaceBoundary;
	public Material lowQualityAboveWaterSurfaceBoundaryMaterial;
	public Transform lowQualityAboveWaterSurfaceHolder;
	public Renderer lowQualityUnderWaterSurface;
	public Transform lowQualityUnderWaterSurfaceHolder;
	public Transform lowQualityFogHolder;
	public Renderer[] lowQualityLayers;
	[Header("High Quality Water Elements")]
	public AQUAS_Camera aquasCameraScript;
	public AQUAS_Reflection aquasReflectionScript;
	public AQUAS_LensEffects aquasLensEffectsScript;
	public Renderer aquasHighQualityWaterSurface;
	public Transform aquasHighQualityWaterTransform;
	public GameObject aquasHighQualityWaterGO;
	public Renderer underWaterHQSurfaceFog;
	public Transform underWaterHQSurfaceFogTransform;
	public Transform underWaterHQSurfaceFogScaleHolder;
	public Material hqWaterMaterial;
	public Material hqWaterMaterialOpaque;
	public GameObject highQualityUnityWaterGO;
	public Renderer highQualityUnityWaterRenderer;
	[Header("Image Effects")]
	public Renderer underWaterWarpEffect;
	public Renderer surfacedWetScreenEffect;
	public AmplifyColorEffect amplifyColor;
	public Texture aboveWaterLUT;
	public Texture belowWaterLUT;
	public Texture pauseScreenLUT;
	public Texture victoryScreenLUT;
	public Texture defeatAndMapScreenLUT;
	[Header("Sound Variations")]
	public AudioClip[] aboveWaterExplosionSounds;
	public AudioClip[] belowWaterExplosionSounds;
	public Transform collisionSoundEmitterHolder;
	public AudioSource collisionSoundEmitter;
	[Header("Camera Bounds elements")]
	public Renderer underWaterFogCylinder;
	public Transform skySphereHolder;
	public Transform cameraBoundsHolder;
	[Header("Surface Helpers")]
	public Transform sonarPingEmitHolder;
	public Renderer sonarPingRenderer;
	/// <summary>
	/// Seconds the sonar ping ring takes to grow from zero to full size after the vessel's
	/// sonarPingVisualEffectStartTime.
	/// </summary>
	public float sonarPingVisualEffectTime;
	/// <summary>
	/// Size the ping ring reaches when pingProgress hits 1, multiplied into
	/// ONHIHDEFEDL.EODNLADKECG.
	/// </summary>
	public float sonarPingVisualScaling;
	public float trailTextureTilingFactor;
	public LineRenderer torpedoPathRender;
	public Transform torpedoPathHelper;
	public int torpedoPathResolution;
	public GameObject deckGunPathGO;
	public LineRenderer deckGunPathRenderer1;
	public LineRenderer deckGunPathRenderer2;
	public int deckGunPathResolution;
	public Transform deckGunPathEndIndicator;
	public Renderer deckGunPathEndIndicatorRenderer;
	public Transform submarineDetectionIndicator;
	public Renderer submarineDetectionIndicatorRenderer;
	public Animator submarineDetectionIndicatorAnimator;
	public Material submarineFriendlyOutline;
	public Material submarineEnemyOutline;
	[Header("Caustics")]
	public Transform causticsHolder;
	public Projector causticProjector;
	[Header("Fishes")]
	public Transform fishParticlesHolder;
	public ParticleSystem[] fishParticles;
	[Header("Zooming and SonarPinging")]
	public float zoomTime;
	/// <summary>
	/// Blur size reached at the midpoint of a zoom. The blur ramps linearly up to this value and
	/// back down to zero.
	/// </summary>
	public float zoomBlurSize;
	public BlurOptimized zoomingBlur;
	[HideInInspector]
	public bool isAboveWater;
	[HideInInspector]
	public float touchSwipeX;
	[HideInInspector]
	public float touchSwipeY;
	[HideInInspector]
	public bool scopeOn;
	[HideInInspector]
	public bool mapOn;
	[HideInInspector]
	public float camScopeAngleFactor;
	[HideInInspector]
	public bool isOpaqueWater;
	/// <summary>
	/// Seconds the wet-lens overlay takes to fade out after the camera surfaces.
	/// </summary>
	public float wetLensEffectDuration = 4f;

	/// <summary>
	/// Set to the latest instance in Awake. Other code calls the public methods through this field.
	/// </summary>
	public static CameraControl control;

	/// <summary>
	/// The camera's FOV, near clip and far clip as captured in Awake. ToggleScopeState restores
	/// these when the scope closes.
	/// </summary>
	Vector3 dummyCamArrayVector3;

	bool cameraTouchActive;
	Vector3 cameraSwipeTouchPosition;
	/// <summary>
	/// Last accepted vertical input position during a drag. The vertical lock in HandleCameraInput
	/// compares new input against it.
	/// </summary>
	Vector3 cameraVerticalMovRestrictPos;
	bool verticalRestrictPending;
	Transform currentlyScopedNavalVessel;
	Transform cameraTarget; // Transform of target vessel
	/// <summary>
	/// Despite its name, this holds the world position the camera is given at the end of
	/// LateUpdate's first stage. It keeps last frame's value when neither the follow branch nor the
	/// scope branch runs.
	/// </summary>
	Vector3 lastClampedViewportPosition;
	bool lastIsAboveWater;
	int dummyCounter;
	float cameraZOffset = 10f;
	float cameraYOffset = 2f;
	float lookAtHeightOffset = 3f;
	/// <summary>
	/// fingerId of the touch currently steering the camera, or -1 when none is.
	/// </summary>
	int currentTouch = -1;
	/// <summary>
	/// Live yaw added by the drag in progress. It is recomputed from touchSwipeX each LateUpdate
	/// and added to currentAddedYAngle when the drag ends.
	/// </summary>
	float swipeYAngle;
	/// <summary>
	/// Yaw from finished drags, kept within -180..180 by EndCameraTouch.
	/// </summary>
	float currentAddedYAngle;
	/// <summary>
	/// Live height offset of the drag in progress. EndCameraTouch adds it into verticalMoveAmount.
	/// </summary>
	float currentAddedHeight;
	/// <summary>
	/// Height offset accumulated from finished drags, clamped to ±maxAddHeight.
	/// </summary>
	float verticalMoveAmount;
	/// <summary>
	/// Limit for every clamp on added height and look-at height. It also divides the scope pitch.
	/// </summary>
	float maxAddHeight;
	/// <summary>
	/// Set to 1 by every reset. When it is -1, LateUpdate adds 180 degrees to the desired yaw.
	/// </summary>
	float cameraDirectionSign = 1f;
	bool detectionRingAllowed = true;
	/// <summary>
	/// When true, UpdateEnvironmentForCamera reapplies the above/below-water setup even if the
	/// camera has not crossed the surface. The method clears it afterwards.
	/// </summary>
	bool forceEnvironmentUpdate = true;
	/// <summary>
	/// When true, the torpedo path colours, sorting layer and LUT are reapplied on the next
	/// environment pass whether or not a crossing happened.
	/// </summary>
	bool forceWaterTransitionUpdate = true;
	/// <summary>
	/// These bound the camera's target height, not a rotation. The values -1000 and 1000 act as the
	/// "no clamp" sentinel that LateUpdate tests for.
	/// </summary>
	float minVerticalRotation = -1000f;
	float maxVerticalRotation = 1000f;
	bool isZooming;
	float zoomStartTime;
	/// <summary>
	/// Indices into the current vessel's scopeZoomLevels. Update blends from previousZoomLevel to
	/// currentZoomLevel.
	/// </summary>
	int currentZoomLevel;
	int previousZoomLevel;
	bool isShaking;
	float shakeStartTime;
	float shakeMagnitude;
	float shakeDuration;
	int cutoutPropertyId;
	int solidColorPropertyId;
	float lastSurfacedTime;
	float touchBeginTime;
	bool touchBegan;
	bool touchEnded;
	bool isVerticalCamMovRestricted;
	bool isHorizontalCamMovRestricted;
	/// <summary>
	/// 1 stops a drag's input y from going below the last accepted y, and -1 stops it from going
	/// above. Any other value leaves the input free.
	/// </summary>
	int verticalCamMovementLockValue;
	/// <summary>
	/// Latch for CheckForCamMove. SetForCamMoveCheck clears it and records the baseline in the two
	/// fields below.
	/// </summary>
	bool camMovedSinceCheck;
	float heightAtMoveCheck;
	float yAngleAtMoveCheck;
	FPEPBAJOLDP currentHuntStateForPlayer;
	/// <summary>
	/// Each entry packs screen x, screen y, fingerId and unscaled time into x, y, z and w for
	/// double-tap detection.
	/// </summary>
	List<Vector4> tapStarts;
	List<Vector4> tapEnds;

	/// <summary>
	/// End colours carry lower alpha than the start colours, so the path lines fade toward their
	/// far end.
	/// </summary>
	static Color deckGunTrailEndColor = new Color (0.75f, 0.15f, 0.15f, 0f);
	static Color aboveWaterTorpedoPathStartColor = new Color (0.75f, 0.15f, 0.15f, 1f);
	static Color aboveWaterTorpedoPathEndColor = new Color (0.75f, 0.15f, 0.15f, 0.5f);
	static Color belowWaterTorpedoPathStartColor = new Color (0.75f, 0.15f, 0.15f, 1f);
	static Color belowWaterTorpedoPathEndColor = new Color (0.75f, 0.15f, 0.15f, 0.5f);

	/// <summary>
	/// Per-frame order: read input first, then sync the Unity water with the AQUAS surface, then
	/// run the zoom, sonar ping and detection ring effects.
	/// </summary>
	void Update () {
		HandleCameraInput ();
		// When the AQUAS water object is inactive (Awake deactivates it for HighQualityWater), the
		// enabled flag that UpdateEnvironmentForCamera sets on its surface is mirrored onto the
		// Unity water object instead.
		if (!aquasHighQualityWaterGO.activeInHierarchy && aquasHighQualityWaterSurface.enabled && !highQualityUnityWaterRenderer.enabled) {
			highQualityUnityWaterRenderer.enabled = true;
			highQualityUnityWaterGO.SetActive (true);
		}
		if (!aquasHighQualityWaterGO.activeInHierarchy && !aquasHighQualityWaterSurface.enabled && highQualityUnityWaterRenderer.enabled) {
			highQualityUnityWaterRenderer.enabled = false;
			highQualityUnityWaterGO.SetActive (false);
		}
		if (isZooming) {
			if (!zoomingBlur.enabled) {
				zoomingBlur.enabled = true;
				GameManager.manager.zoomingSound.Play ();
			}
			// Zoom progress in unscaled time, so it advances while the game is paused. Example
			// with zoomTime 0.5: 0.1 s in gives 0.2 and a blur of 0.2 × zoomBlurSize; the blur
			// peaks at 0.5 and is back to 0.2 × zoomBlurSize at 0.8.
			float argumentToFindBlur = (Time.unscaledTime - zoomStartTime) / zoomTime;
			if (argumentToFindBlur < 0.5f) {
				zoomingBlur.blurSize = argumentToFindBlur * zoomBlurSize;
			} else {
				zoomingBlur.blurSize = (1.0f - argumentToFindBlur) * zoomBlurSize;
			}

			// Each level is a Vector3 of FOV, near and far clip. Vector3.Lerp clamps its factor to
			// 0..1, so the frame that overshoots 1 applies the target level exactly before the
			// zoom is closed below.
			ApplyCameraParameters (Vector3.Lerp (NavalVesselControl.currentNavalVessel.scopeZoomLevels [previousZoomLevel], NavalVesselControl.currentNavalVessel.scopeZoomLevels [currentZoomLevel], argumentToFindBlur));
			if (argumentToFindBlur > 1) {
				zoomingBlur.blurSize = 0;

				isZooming = false;
				zoomingBlur.enabled = false;
				GameManager.manager.zoomingSound.Stop ();
			}
		}
		// The ring is shown only while the current, undestroyed vessel is inside the window from
		// its sonarPingVisualEffectStartTime to sonarPingVisualEffectTime seconds later. Outside
		// that window the renderer is switched off.
		if (NavalVesselControl.currentNavalVessel != null && !NavalVesselControl.currentNavalVessel.destroyed && Time.unscaledTime >= NavalVesselControl.currentNavalVessel.sonarPingVisualEffectStartTime && Time.unscaledTime <= sonarPingVisualEffectTime + NavalVesselControl.currentNavalVessel.sonarPingVisualEffectStartTime) {
			if (!sonarPingRenderer.enabled) {
				sonarPingRenderer.enabled = true;
			}
			// Fraction of the ping window elapsed. Example with sonarPingVisualEffectTime 2: 0.5 s
			// after the start gives 0.25, so the ring is a quarter of sonarPingVisualScaling.
			float pingProgress = (Time.unscaledTime - NavalVesselControl.currentNavalVessel.sonarPingVisualEffectStartTime) / sonarPingVisualEffectTime;

			sonarPingEmitHolder.position = new Vector3 (NavalVesselControl.currentNavalVessel.thisTransform.position.x, ONHIHDEFEDL.BFAJAJBNKCF, NavalVesselControl.currentNavalVessel.thisTransform.position.z);
			sonarPingEmitHolder.localRotation = Quaternion.identity;
			sonarPingEmitHolder.localScale = ONHIHDEFEDL.EODNLADKECG * sonarPingVisualScaling * pingProgress;

			// The frame that lands just past the window end can still pass the time test above
			// with progress slightly over 1, so the ring is hidden here as well.
			if (pingProgress > 1f) {
				sonarPingRenderer.enabled = false;
			}
		} else if (sonarPingRenderer.enabled) {
			sonarPingRenderer.enabled = false;
		}
		if (NavalVesselControl.currentNavalVessel != null) {
			Vector3 dummyVector = NavalVesselControl.currentNavalVessel.thisTransform.position;
			// The ring sits at the vessel's x and z. Its y is ONHIHDEFEDL.BFAJAJBNKCF with the
			// sign of the camera's side of the water.
			submarineDetectionIndicator.position = new Vector3 (dummyVector.x, (isAboveWater ? 1f : -1f) * ONHIHDEFEDL.BFAJAJBNKCF, dummyVector.z);
			// The sonar range is divided by 10 before use as a scale. A NaN result leaves the
			// ring's scale as it was.
			float detectionRangeInHalfKM = NavalVesselControl.currentNavalVessel.CalculateSonarDetectionRange () / 10f;
			if (!float.IsNaN (detectionRangeInHalfKM)) {
				// Each frame the x scale covers a tenth of the remaining gap to the range, and the
				// same value is copied to all axes through ONHIHDEFEDL.EODNLADKECG before y is
				// replaced below.
				submarineDetectionIndicator.localScale = (Mathf.Lerp (submarineDetectionIndicator.localScale.x, detectionRangeInHalfKM, 0.1f)) * ONHIHDEFEDL.EODNLADKECG;
				// Maps the smoothed x scale from 2.375 (0.25 × 9.5) up to 200 onto a y scale of
				// 2.5 to 10, clamped at both ends. Example: x near 101.19 gives about 6.25.
				float smoothedYScale = Mathf.Lerp (2.5f, 10f, Mathf.InverseLerp (0.25f * 9.5f, 200f, submarineDetectionIndicator.localScale.x));
				submarineDetectionIndicator.localScale = new Vector3 (submarineDetectionIndicator.localScale.x, smoothedYScale, submarineDetectionIndicator.localScale.z);
			}

			// Despite the name, this is the absolute difference between the target range and the
			// current x scale, not a square.
			float deltaScaleXSqr = Mathf.Abs(detectionRangeInHalfKM - submarineDetectionIndicator.localScale.x);
			// The ring shows for an undestroyed submarine outside the scope when silent running is
			// on. It also shows for 3 s after silent running was last turned on, as long as the
			// scale is still more than 0.01 from its target.
			if (!scopeOn && !NavalVesselControl.currentNavalVessel.destroyed && NavalVesselControl.currentNavalVessel.vesselType == OJNJNFBFCAD.Submarine && (NavalVesselControl.currentNavalVessel.silentRunOn || (Time.time < NavalVesselControl.currentNavalVessel.GetLastSilentRunOnTime () + 3.0f && deltaScaleXSqr > 0.01f)))
			{
				FPEPBAJOLDP enemySonarSearchStateOnThisVessel = NavalVesselControl.currentNavalVessel.GetEnemySonarSearchStateForThisVessel ();
				// Material values are written only when the hunt state changes. Reading
				// Renderer.material gives the renderer its own material instance.
				if (currentHuntStateForPlayer != enemySonarSearchStateOnThisVessel) {
					currentHuntStateForPlayer = enemySonarSearchStateOnThisVessel;
					if (currentHuntStateForPlayer == FPEPBAJOLDP.Hunting) {
						submarineDetectionIndicatorRenderer.material.SetFloat ("_Intensity", 2);
						submarineDetectionIndicatorRenderer.material.SetColor (solidColorPropertyId, new Color(1f, 0.22745098f, 0f));
					} else if (currentHuntStateForPlayer == FPEPBAJOLDP.Alert) {
						submarineDetectionIndicatorRenderer.material.SetFloat ("_Intensity", 1);
						submarineDetectionIndicatorRenderer.material.SetColor (solidColorPropertyId, new Color (1f, 0.78431374f, 0f));

					}else  if (currentHuntStateForPlayer == FPEPBAJOLDP.Disabled) {
						submarineDetectionIndicatorRenderer.material.SetFloat ("_Intensity", 0.75f);
						submarineDetectionIndicatorRenderer.material.SetColor (solidColorPropertyId, new Color (0f, 0.95686275f, 1f));
					}

				}
				// detectionRingAllowed is set by ToggleUnderWaterSubmarineDetectionRing and stops
				// the ring from being switched on, but not from being switched off.
				if (submarineDetectionIndicator != null && !submarineDetectionIndicatorRenderer.enabled && detectionRingAllowed) {
					submarineDetectionIndicatorRenderer.enabled = true;
					submarineDetectionIndicatorAnimator.enabled = true;
				}
			}else if(submarineDetectionIndicator != null && submarineDetectionIndicatorRenderer.enabled){
				submarineDetectionIndicatorRenderer.enabled = false;
				submarineDetectionIndicatorAnimator.enabled = false;
			}
		}
	}
	/// <summary>
	/// Clears every drag offset and re-aims dummyTargetTransform along the target's forward
	/// direction projected onto the plane of ONHIHDEFEDL.FOHHJLDAPOI. cameraTarget must already be
	/// set through UpdateCameraParameters.
	/// </summary>
	public void ResetCamera()
	{
		cameraDirectionSign = 1;
		currentAddedYAngle = 0;
		verticalMoveAmount = 0;
		swipeYAngle = 0;
		currentAddedHeight = 0;
		dummyTargetTransform.rotation = Quaternion.LookRotation(Vector3.ProjectOnPlane(cameraTarget.forward, ONHIHDEFEDL.FOHHJLDAPOI), ONHIHDEFEDL.FOHHJLDAPOI);
	}
	public Vector3 GetHorizontalVector(Vector3 vector)
	{
		return new Vector3 (vector.x, 0f, vector.z);
	}
	/// <summary>
	/// Latches true once both the height offset and the yaw have moved past their thresholds since
	/// SetForCamMoveCheck. It stays true until the next SetForCamMoveCheck even if the camera moves
	/// back.
	/// </summary>
	public bool CheckForCamMove(float minCheckToBeMoved, float MinCheckToBeMovedRot)
	{
		if (!camMovedSinceCheck && Mathf.Abs (heightAtMoveCheck - (verticalMoveAmount + currentAddedHeight)) > minCheckToBeMoved && Mathf.Abs(TreatEulerAngle(yAngleAtMoveCheck - (currentAddedYAngle + swipeYAngle))) > MinCheckToBeMovedRot) {
			camMovedSinceCheck = true;
		}
		return camMovedSinceCheck;
	}

	public float GetCameraZOffset()
	{
		return cameraZOffset;
	}

	public int GetCurrentZoomLevel()
	{
		return currentZoomLevel;
	}
	/// <summary>
	/// True when committed yaw exceeds 5 degrees or the live drag yaw exceeds 60 degrees, both
	/// wrapped to -180..180 first.
	/// </summary>
	public bool CheckIfCamMovedHorizontally()
	{
		return Mathf.Abs (TreatEulerAngle (currentAddedYAngle)) > 5 || Mathf.Abs(TreatEulerAngle(swipeYAngle)) > 60;
	}
	/// <summary>
	/// These are heights, not angles. TreatEulerAngle leaves values between -180 and 180 unchanged,
	/// so in that range this is a plain absolute comparison against 2 and 5.
	/// </summary>
	public bool CheckIfCamMovedVertically()
	{
		return Mathf.Abs (TreatEulerAngle (verticalMoveAmount)) > 2 || Mathf.Abs(TreatEulerAngle(currentAddedHeight)) > 5;
	}

	public void ToggleUnderWaterSubmarineDetectionRing(bool toggleState)
	{
		detectionRingAllowed = toggleState;
	}
	/// <summary>
	/// Picks a random clip from the set for the camera's current side of the water. Random.Range
	/// with ints excludes the upper bound, so every index is valid; an empty array throws on the
	/// index.
	/// </summary>
	public AudioClip GetAppropriateExplosionAudioClip()
	{
		AudioClip returnClip = null;
		if (isAboveWater) {
			returnClip = aboveWaterExplosionSounds [Random.Range (0, aboveWaterExplosionSounds.Length)];
		} else {
			returnClip = belowWaterExplosionSounds [Random.Range (0, belowWaterExplosionSounds.Length)];		
		}
		return returnClip;
	}
	/// <summary>
	/// Wraps an angle into -180..180. Examples: 370 becomes 10; 200 becomes -160; -540 becomes
	/// -180, which is kept because only values below -180 are shifted again.
	/// </summary>
	public float TreatEulerAngle(float angle)
	{
		float treatedAngle = angle;
		if (Mathf.Abs (treatedAngle) > 360f) {
			treatedAngle = Mathf.Sign (treatedAngle) * (Mathf.Abs (treatedAngle) % 360f);
		}
		if (treatedAngle > 180f) {
			treatedAngle -= 360f;
			treatedAngle = TreatEulerAngle (treatedAngle);
		} else if (treatedAngle < -180f) {
			treatedAngle += 360f;
			treatedAngle = TreatEulerAngle (treatedAngle);
		}
		return treatedAngle;
	}
	public void DistanceExplosionShakeCam(float shakeAmount, float duration)
	{
		ShakeCamera (shakeMultiplier * shakeAmount, duration);
	}
	/// <summary>
	/// Ignored while scoped or while the camera is disabled. A new shake replaces any shake in
	/// progress and restarts its timer.
	/// </summary>
	void ShakeCamera(float magnitude, float duration)
	{
		if (!scopeOn && thisCamera.enabled) {
			shakeStartTime = Time.unscaledTime;
			isShaking = true;
			shakeMagnitude = magnitude;
			shakeDuration = duration;
		}
	}
	/// <summary>
	/// Stores the lock value that HandleCameraInput reads: 1, -1, or anything else for no lock.
	/// </summary>
	public void UpdateCamVerticalDirectionRestriction(int verticalMoveAmountToSet)
	{
		verticalCamMovementLockValue = verticalMoveAmountToSet;
	}
	public void UpdateCamMovRestriction(bool movHorizontalyRestricted, bool movVerticallyRestricted)
	{
		isHorizontalCamMovRestricted = movHorizontalyRestricted;
		isVerticalCamMovRestricted = movVerticallyRestricted;
	}
	public float GetCurrentHeightOffSet()
	{
		return currentAddedHeight;
	}
	public void ToggleCameraState(bool toggleState)
	{
		thisCamera.enabled = toggleState;
	}
	/// <summary>
	/// Runs every LateUpdate. The first part moves the followers every frame; the part after the
	/// early return applies the above/below-water setup only when the camera changes side or a
	/// force flag is set.
	/// </summary>
	void UpdateEnvironmentForCamera()
	{
		// Keeps the fish 60 units ahead of the camera along its yaw and never higher than y = -5.
		fishParticlesHolder.rotation = Quaternion.Euler(0, cameraTransform.eulerAngles.y, 0);
		fishParticlesHolder.position = cameraTransform.position + cameraTransform.forward * 60;
		fishParticlesHolder.position = new Vector3(fishParticlesHolder.position.x, Mathf.Min(-5f, fishParticlesHolder.position.y) , fishParticlesHolder.position.z);
		dummyCounter = 0;
		// Fish stop when the camera is above water. Below water they start if the fish setting is
		// on, and if the camera was above water on the previous pass they are advanced 5 s with
		// Simulate so they do not appear empty.
		while (dummyCounter < fishParticles.Length) {
			if (fishParticles [dummyCounter].isPlaying && isAboveWater) {
				NGPLMEKJKLH.CHLLONKEMMH (fishParticles [dummyCounter], false);
				NGPLMEKJKLH.HJLEKKHGHEE(fishParticles [dummyCounter]);
			} else if (!fishParticles [dummyCounter].isPlaying  && !isAboveWater && GraphicsManager.settings.fishOn) {
				NGPLMEKJKLH.CHLLONKEMMH (fishParticles [dummyCounter], true);
				if (lastIsAboveWater) {
					fishParticles [dummyCounter].Simulate (5f, true, false);
				}
			}
			++dummyCounter;
		}
		// Updated before the transition block below. From here on lastIsAboveWater holds the
		// current side, while isAboveWater still holds the previous one until it is reassigned
		// further down.
		lastIsAboveWater = cameraTransform.position.y > 0f;
		causticsHolder.position = new Vector3 (cameraTransform.position.x, 0f, cameraTransform.position.z);
		causticsHolder.rotation = Quaternion.identity;
		underWaterHQSurfaceFogTransform.position = new Vector3 (cameraTransform.position.x, 0f, cameraTransform.position.z);
		cameraBoundsHolder.position = new Vector3 (cameraTransform.position.x, 0f, cameraTransform.position.z);
		cameraBoundsHolder.rotation = Quaternion.identity;
		// The fog scale grows from 4.25 at the surface to 6 at y = -100 and below, because
		// InverseLerp clamps. Example: at y = -50 it is 5.125.
		underWaterHQSurfaceFogScaleHolder.localScale = ONHIHDEFEDL.EODNLADKECG * (Mathf.Lerp(4.25f, 6f, Mathf.InverseLerp(0f, -100f, cameraTransform.position.y)));
		Vector3 dummyCamPos = cameraTransform.position;
		int xPos = Mathf.RoundToInt (dummyCamPos.x);
		int zPos = Mathf.RoundToInt (dummyCamPos.z);
		// Snaps the surface to a grid so it moves in steps instead of with every camera move.
		// Example with 200: x = 1234 gives 1200. C# % keeps the sign, so -350 gives -200, rounding
		// toward zero.
		int restrictedXpos = xPos - (xPos % 200);
		int restrictedZpos = zPos - (zPos % 200);
		lowQualityAboveWaterSurfaceHolder.position = new Vector3 (restrictedXpos, lowQualityAboveWaterSurfaceHolder.position.y, restrictedZpos);
		lowQualityAboveWaterSurfaceHolder.rotation = Quaternion.identity;
		int restrictedXpos2 = xPos - (xPos % 200);
		int restrictedZpos2 = zPos - (zPos % 200);
		lowQualityUnderWaterSurfaceHolder.position = new Vector3 (restrictedXpos2, lowQualityUnderWaterSurfaceHolder.position.y, restrictedZpos2);
		lowQualityUnderWaterSurfaceHolder.rotation = Quaternion.identity;

		// The AQUAS water uses a 500 grid, so x = 1234 snaps to 1000.
		int restrictedXpos3 = xPos - (xPos % 500);
		int restrictedZpos3 = zPos - (zPos % 500);
		aquasHighQualityWaterTransform.position = new Vector3 (restrictedXpos3, aquasHighQualityWaterTransform.position.y, restrictedZpos3);
		aquasHighQualityWaterTransform.rotation = Quaternion.identity;

		// The extremely low quality surface uses a 1000 grid, so x = 1234 and x = 1999 both snap
		// to 1000.
		int restrictedXpos4 = xPos - (xPos % 1000);
		int restrictedZpos4 = zPos - (zPos % 1000);
		extremelyLQAboveWaterSurfaceHolder.position = new Vector3 (restrictedXpos4, extremelyLQAboveWaterSurfaceHolder.position.y, restrictedZpos4);
		extremelyLQAboveWaterSurfaceHolder.rotation = Quaternion.identity;
		lowQualityFogHolder.position = cameraTransform.position;
		lowQualityFogHolder.rotation = cameraTransform.rotation;
		// Nothing below needs to run if the camera is on the same side as last time and no forced
		// update is pending.
		if ((cameraTransform.position.y > 0f) == isAboveWater && !forceEnvironmentUpdate) {
			return;
		}
		// Leaving the water, as opposed to a forced refresh, records the time that starts the
		// wet-lens fade in LateUpdate.
		if (!isAboveWater) {
			if (cameraTransform.position.y > 0f && !forceEnvironmentUpdate) {
				lastSurfacedTime = Time.unscaledTime;
			}
		}
		// Here isAboveWater still holds the old side and lastIsAboveWater the new one, so a
		// mismatch means the camera crossed this frame. The branches use lastIsAboveWater to pick
		// the new side's colours, sorting layer and LUT.
		if (isAboveWater != lastIsAboveWater || forceWaterTransitionUpdate) {
			if (lastIsAboveWater) {
				torpedoPathRender.startColor = aboveWaterTorpedoPathStartColor;
				torpedoPathRender.endColor = aboveWaterTorpedoPathEndColor;

			} else {
				torpedoPathRender.startColor = belowWaterTorpedoPathStartColor;
				torpedoPathRender.endColor = belowWaterTorpedoPathEndColor;

			}
			if (lastIsAboveWater) {
				torpedoPathRender.sortingLayerName = "WaterSurfaceIndicatorLayer";
			} else {
				torpedoPathRender.sortingLayerName = "Default";
			}

			if (forceWaterTransitionUpdate) {
				forceWaterTransitionUpdate = false;
			}
			if (lastIsAboveWater) {
				amplifyColor.LutTexture = aboveWaterLUT;
			} else {
				amplifyColor.LutTexture = belowWaterLUT;
			}
		
		}
		// The side is committed only after the transition block has compared the old and new
		// values.
		isAboveWater = cameraTransform.position.y > 0f;
		forceEnvironmentUpdate = false;

		UpdateSunlight (isAboveWater);
		thisCamera.cullingMask = isAboveWater ? aboveWaterLayerMask : underWaterLayerMask;
		bool lowQualityLayersOn = false;
		underWaterFogCylinder.enabled = !isAboveWater;
		TerrainManager.manager.TogglePlants (!isAboveWater);

		// With the low quality water setting, colour grading is switched off on every environment
		// pass that gets this far.
		if (GraphicsManager.settings.waterSetting == FKLBGOBELCK.LowQualityWater && amplifyColor.enabled) {
			amplifyColor.enabled = false;
		}

		// Above water, High or Ultra quality uses the AQUAS surface and reflection. Other settings
		// use the mid-quality or extremely low quality surface, chosen by the setting.
		if (isAboveWater) {
			if (GraphicsManager.settings.waterSetting == FKLBGOBELCK.HighQualityWater || GraphicsManager.settings.waterSetting == FKLBGOBELCK.UltraQualityWater) {
				lowQualityAboveWaterSurface.enabled = false;
				lowQualityUnderWaterSurface.enabled = false;
				extermelyLQAboveWaterSurface.enabled = false;
				aquasCameraScript.enabled = true;
				aquasHighQualityWaterSurface.enabled = true;
				aquasReflectionScript.enabled = true;
				causticProjector.enabled = false;
				underWaterHQSurfaceFog.enabled = false;
				aquasLensEffectsScript.ToggleHQFog (false);
				aquasLensEffectsScript.ToggleLQFog (false);


			} else {
				aquasCameraScript.enabled = false;
				aquasHighQualityWaterSurface.enabled = false;
				aquasReflectionScript.enabled = false;
				causticProjector.enabled = false;
				underWaterHQSurfaceFog.enabled = false;

				if (GraphicsManager.settings.waterSetting == FKLBGOBELCK.MidQualityWater) {
					lowQualityAboveWaterSurface.enabled = true;
					extermelyLQAboveWaterSurface.enabled = false;
				} else {
					lowQualityAboveWaterSurface.enabled = false;
					extermelyLQAboveWaterSurface.enabled = true;
				}
				lowQualityUnderWaterSurface.enabled = false;
				aquasLensEffectsScript.ToggleHQFog (false); 
				aquasLensEffectsScript.ToggleLQFog (false);
			}
		} else {
			// Below water, the AQUAS fog and caustics are used only for High or Ultra quality on
			// cards without the powerVRCard flag. Every other case falls back to the low quality
			// underwater surface, fog and extra layers.
			if ((GraphicsManager.settings.waterSetting == FKLBGOBELCK.HighQualityWater || GraphicsManager.settings.waterSetting == FKLBGOBELCK.UltraQualityWater) && !GraphicsManager.settings.powerVRCard) {
				lowQualityAboveWaterSurface.enabled = false;
				lowQualityUnderWaterSurface.enabled = false;
				extermelyLQAboveWaterSurface.enabled = false;
				aquasCameraScript.enabled = false;
				aquasHighQualityWaterSurface.enabled = false;
				aquasReflectionScript.enabled = false;
				causticProjector.enabled = true;
				underWaterHQSurfaceFog.enabled = true;
				aquasLensEffectsScript.ToggleHQFog (true);
				aquasLensEffectsScript.ToggleLQFog (false);

			} else {
				aquasCameraScript.enabled = false;
				aquasHighQualityWaterSurface.enabled = false;
				aquasReflectionScript.enabled = false;
				causticProjector.enabled = false;
				underWaterHQSurfaceFog.enabled = false;
				lowQualityAboveWaterSurface.enabled = false;
				extermelyLQAboveWaterSurface.enabled = false;
				lowQualityUnderWaterSurface.enabled = true;
				aquasLensEffectsScript.ToggleHQFog (false);
				aquasLensEffectsScript.ToggleLQFog (true);
				lowQualityLayersOn = true;
			}
		}
		// The boundary renderer follows the low quality surface's enabled state.
		if (lowQualityAboveWaterSurfaceBoundary.enabled != lowQualityAboveWaterSurface.enabled) {
			lowQualityAboveWaterSurfaceBoundary.enabled = lowQualityAboveWaterSurface.enabled;
		}

		surfacedWetScreenEffect.enabled = GraphicsManager.settings.imageEffects;
		underWaterWarpEffect.enabled = GraphicsManager.settings.imageEffects;
		// Layer 0 shows whenever the camera is under water. Layers from index 1 on show only in
		// the low quality underwater case. The array must not be empty.
		if (lowQualityLayers [0].enabled != !isAboveWater) {
			lowQualityLayers [0].enabled = !isAboveWater;
		}

		dummyCounter = 1;
		while (dummyCounter < lowQualityLayers.Length) {
			if (lowQualityLayers [dummyCounter].enabled != lowQualityLayersOn) {
				lowQualityLayers [dummyCounter].enabled = lowQualityLayersOn;
			}
			++dummyCounter;
		}
	}
	public bool IsCameraTouchActive()
	{
		return cameraTouchActive;
	}
	public void UpdateCamersBounds() {
		cameraBoundsHolder.position = new Vector3 (cameraTransform.position.x, 0f, cameraTransform.position.z);
		cameraBoundsHolder.rotation = Quaternion.identity;
	}
	/// <summary>
	/// While scoping a visible vessel whose reticle is not Disabled, the LOD is picked from the
	/// on-screen height of half the vessel's length. Example: a viewport span of 0.3 gives LOD 1.
	/// Otherwise the passed level is returned unchanged.
	/// </summary>
	public int GetVesselLODValueIfScoping (NavalVesselControl navalVesselControl, int LODLevel)
	{
		if (scopeOn && navalVesselControl.navalVesselReticle.currentIndicatorType != PGOHKNNHFEP.Disabled && navalVesselControl.surfaceVisibility > 0f)
		{
			Vector3 vesselViewportPoint = thisCamera.WorldToViewportPoint (navalVesselControl.thisTransform.position);
			Vector3 vesselTopViewportPoint = thisCamera.WorldToViewportPoint (navalVesselControl.thisTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * navalVesselControl.vesselLength * 0.5f);
			float yDiff = Mathf.Abs (vesselTopViewportPoint.y - vesselViewportPoint.y);
			if (yDiff > 0.5f) {
				LODLevel = 0;
			} else if (yDiff > 0.125f) {
				LODLevel = 1;
			} else {
				LODLevel = 2;
			}
		}
		return LODLevel;
	}

	/// <summary>
	/// Awake has already run, so the camera references are set. The forced pass applies the
	/// starting water state before the first frame.
	/// </summary>
	void Start()
	{
		forceEnvironmentUpdate = true;
		UpdateEnvironmentForCamera ();
	}
	/// <summary>
	/// Registers the instance, saves the default camera parameters for leaving the scope, caches
	/// shader property IDs and picks a transparent or opaque water material from the GPU flags.
	/// </summary>
	void Awake () {
		control = this;
		dummyCamArrayVector3 = new Vector3 (thisCamera.fieldOfView, thisCamera.nearClipPlane, thisCamera.farClipPlane);
		minVerticalRotation = -1000;
		maxVerticalRotation = 1000;
		cutoutPropertyId = Shader.PropertyToID ("_Cutout");
		solidColorPropertyId = Shader.PropertyToID ("_Solid_Color");

		torpedoPathRender.sortingLayerName = "WaterSurfaceIndicatorLayer";
		deckGunPathRenderer1.sortingLayerName = "WaterSurfaceIndicatorLayer";
		deckGunPathRenderer2.sortingLayerName = "WaterSurfaceIndicatorLayer";
		deckGunPathEndIndicatorRenderer.sortingLayerName = "WaterSurfaceIndicatorLayer";
		aquasHighQualityWaterSurface.sortingLayerName = "WaterSurfaceLayer";
		if (!GraphicsManager.settings.powerVRCard) {
			lowQualityLayers [0].sortingLayerName = "WaterSurfaceLayer";
		}

		if(GraphicsManager.settings.isMaliGPU || GraphicsManager.settings.powerVRCard)
		{
			isOpaqueWater = true;
			aquasHighQualityWaterSurface.material = hqWaterMaterialOpaque;


		}else
		{
			isOpaqueWater = false;
			aquasHighQualityWaterSurface.material = hqWaterMaterial;

		}
		// HighQualityWater also forces opaque water and deactivates the AQUAS object. Update then
		// drives the Unity water renderer in its place.
		if (GraphicsManager.settings.waterSetting == FKLBGOBELCK.HighQualityWater) {
			isOpaqueWater = true;
			aquasHighQualityWaterGO.SetActive (false);
		}
		
		// Colour grading starts switched off when the recorded GPU score is below 3900.
		if (GraphicsManager.settings.threeDMarkIceStormGPUScore < 3900) {
			amplifyColor.enabled = false;
		}

		tapStarts = new List<Vector4> ();
		tapEnds = new List<Vector4> ();
	}
	/// <summary>
	/// The parameter shadows the field of the same name. Below water, light and ambient intensity
	/// come from TerrainManager for the camera's current depth.
	/// </summary>
	void UpdateSunlight(bool isAboveWater)
	{
		dayAboveWaterLight.enabled = false;
		dayBelowWaterLight.enabled = false;
		if (isAboveWater) {
			dayAboveWaterLight.enabled = true;
			RenderSettings.ambientIntensity = TerrainManager.manager.ambientLightingPowerMaxBound;

		} else {
			dayBelowWaterLight.enabled = true;
			dayBelowWaterLight.intensity = TerrainManager.manager.GetLightingPower (cameraTransform.position.y);
			RenderSettings.ambientIntensity = TerrainManager.manager.GetAmbientLightingPower(cameraTransform.position.y);

		}
	}
	/// <summary>
	/// Resets the orbit offsets before switching. Entering the scope starts at zoom level 0 of the
	/// current vessel, which must not be null. Leaving it restores the FOV and clip planes saved in
	/// Awake.
	/// </summary>
	public void ToggleScopeState(bool toggleState)
	{
		ResetCamera ();



		scopeOn = toggleState;
		if (toggleState) {
			currentZoomLevel = 0;
			ApplyCameraParameters (NavalVesselControl.currentNavalVessel.scopeZoomLevels [currentZoomLevel]);
		} else {
			ApplyCameraParameters (dummyCamArrayVector3);
		}
	}

	/// <summary>
	/// A null target leaves every setting unchanged. Otherwise the camera is snapped to the target
	/// plus the offsets, and the height shift that keeps the near plane off the surface is cleared.
	/// </summary>
	public void UpdateCameraParameters(float zOffset, float yOffset, float lookAtHeight, float maxHeight, Transform target, Transform scopedVessel)
	{
		if (target == null) {
			return;
		}
		cameraZOffset = zOffset;
		cameraYOffset = yOffset;
		lookAtHeightOffset = lookAtHeight;
		maxAddHeight = maxHeight;
		cameraTarget = target;
		dummyTargetTransform.rotation = Quaternion.LookRotation (Vector3.ProjectOnPlane(cameraTarget.forward, ONHIHDEFEDL.FOHHJLDAPOI), ONHIHDEFEDL.FOHHJLDAPOI);
		currentlyScopedNavalVessel = scopedVessel;
		cameraDirectionSign = 1;
		HeightCamTransform.localPosition = ONHIHDEFEDL.ADNIDKGMIJB;

		cameraTransform.position = target.position + new Vector3 (0, yOffset, zOffset);
		cameraTransform.rotation = Quaternion.LookRotation (target.forward, ONHIHDEFEDL.FOHHJLDAPOI);
	}

	/// <summary>
	/// Camera placement order: multiplayer overrides, then the follow or scope pose, then collision
	/// correction, then the environment, wet lens and shake.
	/// </summary>
	void LateUpdate () {
		if (GameManager.isMultiplayerGame) {
			// In multiplayer, while there is no vessel or the vessel's GMKDIEEJJKP.MDEONCFKLLC
			// flag is false, the camera sits at the waiting transform and skips all following
			// logic.
			if (NavalVesselControl.currentNavalVessel == null || !NavalVesselControl.currentNavalVessel.mpNavalVesselControl.GMKDIEEJJKP.MDEONCFKLLC) {
				cameraTransform.position = GamePlayManager.manager.multiplayerWaitingCameraTransform.position;
				cameraTransform.rotation = GamePlayManager.manager.multiplayerWaitingCameraTransform.rotation;
				UpdateCamersBounds ();
				UpdateEnvironmentForCamera ();
				return;
			} else if (GameManager.isMultiplayerGame && NavalVesselControl.currentNavalVessel != null && NavalVesselControl.currentNavalVessel.brokenApart && GamePlayManager.manager.AllVesselDeployedByMPPlayer ()) {
				NavalVesselControl allyVessel = GameManager.manager.GetSpectatorModeVessel ();
				if (allyVessel != NavalVesselControl.currentNavalVessel) {
					Vector3 destination = allyVessel.mpNavalVesselControl.otherplayerCamPos;
					if (Vector3.SqrMagnitude (cameraTransform.position - destination) > 10000f) {
						cameraTransform.position = destination;
					} else {
						Vector3 returnVector = Vector3.zero;
						// The velocity starts at zero each call, so each frame covers only part of
						// the remaining distance toward the spectator position.
						cameraTransform.position = Vector3.SmoothDamp (cameraTransform.position, destination, ref returnVector, 0.15f);
					}

					cameraTransform.LookAt (allyVessel.thisTransform.position, ONHIHDEFEDL.FOHHJLDAPOI);
					UpdateCamersBounds ();
					UpdateEnvironmentForCamera ();
					return;
				}
			}
		}
		// From here on NavalVesselControl.currentNavalVessel must not be null.
		NavalVesselControl.currentNavalVessel.UpdateMovingVesselParts ();
		if (cameraTarget != null && dummyTargetTransform != null) {
			dummyTargetTransform.position = cameraTarget.position;
		}
		if (!scopeOn && thisCamera.enabled && dummyTargetTransform != null) {
			NavalVesselControl currentVesselControl = NavalVesselControl.currentNavalVessel;
			// A full-width drag gives 360 degrees of yaw and a full-height drag gives 120 units of
			// height. Example: touchSwipeX 0.25 gives 90 degrees.
			swipeYAngle = touchSwipeX * 360f;
			currentAddedHeight = -touchSwipeY * 120f; 

			// Below water only two thirds of the configured height offset is used.
			float ylevelAdd = cameraYOffset * (isAboveWater? 1f :0.666f);
			// The combined height offset is clamped to ±maxAddHeight before it is added to the
			// target's y.
			float targetHeight = dummyTargetTransform.position.y + Mathf.Clamp (ylevelAdd + verticalMoveAmount + currentAddedHeight, -maxAddHeight, maxAddHeight);
			float sameVertCamPos = cameraTransform.position.y;

			// Applies the ExternalHeightClamp range only when it has moved off the ±1000
			// sentinels.
			if (minVerticalRotation != -1000 || maxVerticalRotation != 1000) {
				targetHeight = Mathf.Clamp (targetHeight, minVerticalRotation, maxVerticalRotation);
			}

			float currentYAngle = cameraTransform.eulerAngles.y;
			float desiredYAngle = dummyTargetTransform.eulerAngles.y + currentAddedYAngle + swipeYAngle;
			if (cameraDirectionSign == -1) {
				desiredYAngle += 180;
			}
			// LerpAngle takes the shorter way around, so going from 350 to 10 degrees passes
			// through 0 instead of 180.
			currentYAngle = Mathf.LerpAngle (currentYAngle, desiredYAngle, rotationDamping * Time.deltaTime);
			Quaternion cameraYRotation = Quaternion.Euler (0, currentYAngle, 0);
			float desiredZOffset = cameraZOffset;

			Vector3 onlyYForShipIfBroken = ONHIHDEFEDL.ADNIDKGMIJB;
			// A broken vessel is followed at the average position of its separated parts. An empty
			// parts array would divide by zero and give NaN components.
			if (currentVesselControl.brokenApart) {
				dummyCounter = 0;
				while (dummyCounter < currentVesselControl.crashSeperationTransforms.Length) {
					onlyYForShipIfBroken += currentVesselControl.crashSeperationTransforms [dummyCounter].position;
					++dummyCounter;
				}
				onlyYForShipIfBroken = onlyYForShipIfBroken / (currentVesselControl.crashSeperationTransforms.Length * 1f);
				cameraTransform.position = onlyYForShipIfBroken;
				targetHeight = onlyYForShipIfBroken.y + Mathf.Clamp (ylevelAdd + verticalMoveAmount + currentAddedHeight, -maxAddHeight, maxAddHeight);
			} else {
				cameraTransform.position = dummyTargetTransform.position;
			}
			// Moves the camera from the pivot along ONHIHDEFEDL.ADBPCJHECOH rotated by the
			// smoothed yaw, scaled by cameraZOffset.
			cameraTransform.position += cameraYRotation * ONHIHDEFEDL.ADBPCJHECOH * desiredZOffset;

			// Above water, a submarine below its surfacedDepth shifts the camera's target height
			// by that depth difference, capped at submergedDepth - surfacedDepth. Example with
			// surfacedDepth 0 and submergedDepth -10: at y = -4 the increment is -4, which raises
			// the target height by 4.
			float incrementAmount = 0;
			if (isAboveWater && currentVesselControl.vesselType == OJNJNFBFCAD.Submarine) {
				if (currentVesselControl.thisTransform.position.y < currentVesselControl.surfacedDepth) {
					if (currentVesselControl.thisTransform.position.y < currentVesselControl.submergedDepth) {
						incrementAmount = currentVesselControl.submergedDepth - currentVesselControl.surfacedDepth;
					} else {
						incrementAmount = currentVesselControl.thisTransform.position.y - currentVesselControl.surfacedDepth;
					}
				}
			}

			// Only y is smoothed here. x and z were set directly above.
			sameVertCamPos = Mathf.Lerp (sameVertCamPos, targetHeight - incrementAmount, heightDamping * Time.deltaTime);
			lastClampedViewportPosition = new Vector3 (cameraTransform.position.x, sameVertCamPos, cameraTransform.position.z);

			if (currentVesselControl.brokenApart) {
				cameraTransform.LookAt (onlyYForShipIfBroken + ONHIHDEFEDL.FOHHJLDAPOI * Mathf.Clamp (lookAtHeightOffset - verticalMoveAmount - currentAddedHeight, -maxAddHeight, maxAddHeight));
			}else if (minVerticalRotation != -1000 || maxVerticalRotation != 1000) {
				// With an external clamp active, the look-at height uses the height offset that is
				// left after clamping, instead of the raw input.
				float forPointingCam = targetHeight - dummyTargetTransform.position.y - ylevelAdd;
				cameraTransform.LookAt (dummyTargetTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * Mathf.Clamp (lookAtHeightOffset - forPointingCam - incrementAmount, -maxAddHeight, maxAddHeight));
			} else {
				cameraTransform.LookAt (dummyTargetTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * Mathf.Clamp (lookAtHeightOffset - verticalMoveAmount - currentAddedHeight - incrementAmount, -maxAddHeight, maxAddHeight));
			}
		}else if (scopeOn && thisCamera.enabled && currentlyScopedNavalVessel != null) {
			// In the scope, a full-width or full-height drag gives 180 degrees of yaw or 180 units
			// of height input.
			swipeYAngle = touchSwipeX * 180f;
			currentAddedHeight = -touchSwipeY * 180f; 

			lastClampedViewportPosition = currentlyScopedNavalVessel.position;
			// Example: a clamped input of half maxAddHeight gives 7.5 degrees of pitch. A
			// maxAddHeight of zero would divide by zero.
			camScopeAngleFactor = 15f * Mathf.Clamp (verticalMoveAmount + currentAddedHeight, -maxAddHeight, maxAddHeight) / maxAddHeight;
			// Yaw is taken from the scoped vessel's heading plus the drag yaw. Pitch is then
			// applied about the camera's own right axis.
			cameraTransform.rotation = Quaternion.Euler (0f, currentlyScopedNavalVessel.rotation.eulerAngles.y, 0f) * Quaternion.AngleAxis (currentAddedYAngle + swipeYAngle, ONHIHDEFEDL.FOHHJLDAPOI);
			cameraTransform.rotation = Quaternion.AngleAxis (camScopeAngleFactor, cameraTransform.right) * cameraTransform.rotation;
			// Leaves the scope when the scoped vessel's y falls below the near clip distance.
			if (lastClampedViewportPosition.y < thisCamera.nearClipPlane) {
				GameManager.manager.ScopeButtonClicked ();
			}
		}
		cameraTransform.position = lastClampedViewportPosition;
		if (!scopeOn) {
			// Keeps the near plane from cutting the water surface at y = 0. Example with near 0.3:
			// y = 0.1 is offset up by 0.2, and y = -0.1 is offset down by 0.2.
			if (lastClampedViewportPosition.y > 0f && lastClampedViewportPosition.y < thisCamera.nearClipPlane) {
				HeightCamTransform.localPosition = HeightCamTransform.up * (thisCamera.nearClipPlane - lastClampedViewportPosition.y);
			} else if (lastClampedViewportPosition.y < 0f && lastClampedViewportPosition.y > -thisCamera.nearClipPlane) {
				HeightCamTransform.localPosition = -HeightCamTransform.up * (thisCamera.nearClipPlane + lastClampedViewportPosition.y);
			} else {
				HeightCamTransform.localPosition = ONHIHDEFEDL.ADNIDKGMIJB;
			}
			// Despite its name, this is twice the near clip distance. It is used as the radius of
			// the collision spheres.
			float halfthisCamera = thisCamera.nearClipPlane * 2;
			RaycastHit collisionHit;
			// Two downward rays start cameraCollisionCheckDistance above the camera: one against
			// cameraCollisionLayers and one against the ONHIHDEFEDL.ELEGGLBLJCG mask.
			Physics.Raycast (cameraTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * cameraCollisionCheckDistance, -ONHIHDEFEDL.FOHHJLDAPOI, out collisionHit, Mathf.Infinity, cameraCollisionLayers.value);
			RaycastHit hitTerrain;
			Physics.Raycast (cameraTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * cameraCollisionCheckDistance, -ONHIHDEFEDL.FOHHJLDAPOI, out hitTerrain, Mathf.Infinity, ONHIHDEFEDL.ELEGGLBLJCG.value);
			// A correction is made only when the first ray hit something and either the second
			// ray's hit point is at or above the camera or a sphere at the camera overlaps
			// cameraCollisionLayers.
			if (collisionHit.collider != null && (hitTerrain.point.y >= cameraTransform.position.y || Physics.CheckSphere (cameraTransform.position, halfthisCamera, cameraCollisionLayers.value))) {

				// For a hit on layer 9, the camera is lifted by how far a downward sphere cast
				// penetrates past it. Example: check distance 20 and a cast hit at 18 lift it by
				// 2.
				if (collisionHit.collider.gameObject.layer == 9) {
					if (Physics.Raycast (cameraTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * cameraCollisionCheckDistance, -ONHIHDEFEDL.FOHHJLDAPOI, cameraCollisionCheckDistance + halfthisCamera, ONHIHDEFEDL.ELEGGLBLJCG.value)) {
						Vector3 castOrigin = cameraTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * cameraCollisionCheckDistance;
						RaycastHit castHit;
						if (Physics.SphereCast (castOrigin, halfthisCamera, -ONHIHDEFEDL.FOHHJLDAPOI, out castHit, cameraCollisionCheckDistance, ONHIHDEFEDL.ELEGGLBLJCG.value)) {
							cameraTransform.position = cameraTransform.position + (cameraCollisionCheckDistance - castHit.distance) * ONHIHDEFEDL.FOHHJLDAPOI;
						}
					}
				} else if (collisionHit.distance > cameraCollisionCheckDistance) {
					if (Physics.Raycast (cameraTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * cameraCollisionCheckDistance, -ONHIHDEFEDL.FOHHJLDAPOI, cameraCollisionCheckDistance + halfthisCamera, cameraCollisionLayers.value)) {
						Vector3 castOrigin = cameraTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * cameraCollisionCheckDistance;
						RaycastHit castHit;
						if (Physics.SphereCast (castOrigin, halfthisCamera, -ONHIHDEFEDL.FOHHJLDAPOI, out castHit, cameraCollisionCheckDistance, cameraCollisionLayers.value)) {
							cameraTransform.position = cameraTransform.position + (cameraCollisionCheckDistance - castHit.distance) * ONHIHDEFEDL.FOHHJLDAPOI;
						}
					}
				} else { 
					//vessel hit case be here
					Vector3 castOrigin = hitTerrain.point;
					RaycastHit castHit;
					// ONHIHDEFEDL.ADNIDKGMIJB stands for "no ceiling found" and "no floor found",
					// which the checks further down test for.
					Vector3 ceilingPosition = ONHIHDEFEDL.ADNIDKGMIJB;
					Vector3 floorPosition = ONHIHDEFEDL.ADNIDKGMIJB;
					if (Physics.Raycast (castOrigin, ONHIHDEFEDL.FOHHJLDAPOI, out castHit, cameraCollisionCheckDistance, ONHIHDEFEDL.JFDAGMGIODC.value)) {
						if(Physics.CheckSphere(cameraTransform.position,halfthisCamera, ONHIHDEFEDL.JFDAGMGIODC.value))
						{
						float mayxAmount = castHit.distance;
						if (Physics.SphereCast (castOrigin, halfthisCamera, ONHIHDEFEDL.FOHHJLDAPOI, out castHit, mayxAmount + halfthisCamera, ONHIHDEFEDL.JFDAGMGIODC.value)) {
							ceilingPosition = castOrigin + castHit.distance * ONHIHDEFEDL.FOHHJLDAPOI;
						}
						}

					}
					if (Physics.Raycast (cameraTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * cameraCollisionCheckDistance, -ONHIHDEFEDL.FOHHJLDAPOI, cameraCollisionCheckDistance + halfthisCamera, ONHIHDEFEDL.ELEGGLBLJCG.value)) {
						if (Physics.CheckSphere (cameraTransform.position, halfthisCamera, ONHIHDEFEDL.ELEGGLBLJCG.value)) {
							castOrigin = cameraTransform.position + ONHIHDEFEDL.FOHHJLDAPOI * cameraCollisionCheckDistance;
							if (Physics.SphereCast (castOrigin, halfthisCamera, -ONHIHDEFEDL.FOHHJLDAPOI, out castHit, float.PositiveInfinity, ONHIHDEFEDL.ELEGGLBLJCG.value)) {
								floorPosition = castOrigin - castHit.distance * ONHIHDEFEDL.FOHHJLDAPOI;
							}
						}

					}
					if (ceilingPosition != ONHIHDEFEDL.ADNIDKGMIJB) {
						cameraTransform.position = new Vector3 (cameraTransform.position.x, Mathf.Min (cameraTransform.position.y, ceilingPosition.y), cameraTransform.position.z);
					}
					if (floorPosition != ONHIHDEFEDL.ADNIDKGMIJB) {
						cameraTransform.position = new Vector3 (cameraTransform.position.x, Mathf.Max (cameraTransform.position.y, floorPosition.y), cameraTransform.position.z);
					}
				}
			}
		}
		// Runs after all repositioning, so the water side and snapped followers match this frame's
		// final camera position.
		UpdateEnvironmentForCamera ();

		if (isAboveWater && GraphicsManager.settings.imageEffects) {
			// Example with a duration of 4: 1 s after surfacing, the factor is 0.25 and the cutout
			// is 0.75 × 1.4 = 1.05. It reaches 0 at 4 s, after which the overlay is hidden.
			float lensEffect = (Time.unscaledTime - lastSurfacedTime) / wetLensEffectDuration;
			if (lensEffect > 1) {
				surfacedWetScreenEffect.enabled = false;
			} else if (lensEffect <= 1) {
				lensEffect = (1 - lensEffect) * 1.4f;
				surfacedWetScreenEffect.enabled = true;
				surfacedWetScreenEffect.material.SetFloat (cutoutPropertyId, lensEffect);
			}
		}
		// The shake offset is a random point in a sphere that shrinks linearly to zero over
		// shakeDuration. The low quality fog is moved to the shaken position so it stays aligned.
		if (isShaking) {
			float shakingTime = (Time.unscaledTime - shakeStartTime) / shakeDuration;
			if (shakingTime > 1) {
				isShaking = false;
				cameraShakeTransform.localPosition = ONHIHDEFEDL.ADNIDKGMIJB;
			} else {
				cameraShakeTransform.localPosition = Random.insideUnitSphere * (1 - shakingTime) * shakeMagnitude;
			}
			lowQualityFogHolder.position = cameraShakeTransform.position;
		}

		// Publishes ONHIHDEFEDL.BFAJAJBNKCF with the sign of the camera's side of the surface.
		NGPLMEKJKLH.LECOALOGJPH = (cameraTransform.position.y > 0 ? 1f : -1f) * ONHIHDEFEDL.BFAJAJBNKCF;
	}
	public void UpdateDeckGunTrailColor(Color colorToSet)
	{
		deckGunPathRenderer1.startColor = colorToSet;
		deckGunPathRenderer1.endColor = deckGunTrailEndColor;
		deckGunPathRenderer2.startColor = colorToSet;
		deckGunPathRenderer2.endColor = deckGunTrailEndColor;
	}
	/// <summary>
	/// Requesting the current level does nothing. Otherwise Update blends from the old level to the
	/// new one over zoomTime.
	/// </summary>
	public void ChangeCameraZoomLevel(int lastZoomLevelToSet) {
		if (lastZoomLevelToSet != currentZoomLevel) {
			previousZoomLevel = currentZoomLevel;
			currentZoomLevel = lastZoomLevelToSet;
			isZooming = true;
			zoomStartTime = Time.unscaledTime;
		}
	}
	/// <summary>
	/// The Vector3 packs FOV, near clip and far clip in x, y and z, the same layout as
	/// scopeZoomLevels and dummyCamArrayVector3.
	/// </summary>
	void ApplyCameraParameters(Vector3 cameraParameters)
	{
		thisCamera.fieldOfView = cameraParameters.x;
		thisCamera.nearClipPlane = cameraParameters.y;
		thisCamera.farClipPlane = cameraParameters.z;
	}

	/// <summary>
	/// Each call can only narrow the range. In this class the bounds are reset to the ±1000
	/// sentinels only in Awake.
	/// </summary>
	public void ExternalHeightClamp(float minHeight, float maxHeight){
		minVerticalRotation = Mathf.Max (minHeight, minVerticalRotation);
		maxVerticalRotation = Mathf.Min (maxHeight, maxVerticalRotation);
	}

	/// <summary>
	/// Clears the offsets and forces a full environment and transition refresh, then snaps the
	/// camera behind the new target at the resting height and aims it, with no smoothing.
	/// </summary>
	public void ResetCameraPostVesselChange()
	{
		cameraDirectionSign = 1;
		currentAddedYAngle = 0;
		verticalMoveAmount = 0;
		swipeYAngle = 0;
		currentAddedHeight = 0;
		forceEnvironmentUpdate = true;
		forceWaterTransitionUpdate = true;
		float ylevelAdd = cameraYOffset * (isAboveWater ? 1f : 0.66f);
		float targetHeight = cameraTarget.position.y + ylevelAdd;
		Quaternion targetRotation = cameraTarget.rotation;
		Vector3 brokenPartsCenter = ONHIHDEFEDL.ADNIDKGMIJB;
		if (NavalVesselControl.currentNavalVessel.brokenApart) {
			dummyCounter = 0;
			while (dummyCounter < NavalVesselControl.currentNavalVessel.crashSeperationTransforms.Length) {
				brokenPartsCenter += NavalVesselControl.currentNavalVessel.crashSeperationTransforms [dummyCounter].position;
				dummyCounter++;
			}
			brokenPartsCenter /= NavalVesselControl.currentNavalVessel.crashSeperationTransforms.Length * 1f;
			cameraTransform.position = brokenPartsCenter;
			targetHeight = brokenPartsCenter.y + ylevelAdd;
		} else {
			cameraTransform.position = cameraTarget.position;
		}
		// Subtracting the rotated negative offset is the same as adding the target's rotation
		// times ONHIHDEFEDL.ADBPCJHECOH times cameraZOffset. The y is then overwritten with
		// targetHeight.
		cameraTransform.position -= targetRotation * (-ONHIHDEFEDL.ADBPCJHECOH * cameraZOffset);
		cameraTransform.position = new Vector3 (cameraTransform.position.x, targetHeight, cameraTransform.position.z);
		if (NavalVesselControl.currentNavalVessel.brokenApart) {
			cameraTransform.LookAt (brokenPartsCenter + ONHIHDEFEDL.FOHHJLDAPOI * Mathf.Clamp (lookAtHeightOffset - verticalMoveAmount - currentAddedHeight, -maxAddHeight, maxAddHeight));
		} else {
			cameraTransform.LookAt (cameraTarget.position + ONHIHDEFEDL.FOHHJLDAPOI * Mathf.Clamp (lookAtHeightOffset - verticalMoveAmount - currentAddedHeight, -maxAddHeight, maxAddHeight));
		}
	}

	/// <summary>
	/// Records the current height offset and wrapped yaw as the baseline that CheckForCamMove
	/// measures against.
	/// </summary>
	public void SetForCamMoveCheck()
	{
		camMovedSinceCheck = false;
		heightAtMoveCheck = verticalMoveAmount + currentAddedHeight;
		yAngleAtMoveCheck = TreatEulerAngle (currentAddedYAngle + swipeYAngle);
	}
	/// <summary>
	/// Only one collision sound plays at a time. Calls made while it is playing are dropped, along
	/// with their position, volume and pitch.
	/// </summary>
	public void PlayShipShipCollisionSound(float volume, float pitch, Vector3 collisionPosition)
	{
		if (!collisionSoundEmitter.isPlaying) {
			collisionSoundEmitterHolder.position = collisionPosition;
			collisionSoundEmitter.volume = volume;
			collisionSoundEmitter.pitch = pitch;
			collisionSoundEmitter.Play ();
		}
	}

	/// <summary>
	/// Folds the live drag into the stored offsets so the view stays where the drag left it.
	/// Example: a stored yaw of 150 plus a swipe of 90 gives 240, which wraps once to -120; height
	/// is clamped to ±maxAddHeight.
	/// </summary>
	void EndCameraTouch()
	{
		if (cameraTouchActive) {
			cameraTouchActive = false;
			currentTouch = -1;
			currentAddedYAngle += swipeYAngle;
			if (currentAddedYAngle > 180f) {
				currentAddedYAngle -= 360f;
			} else if (currentAddedYAngle < -180f) {
				currentAddedYAngle += 360f;
			}
			verticalMoveAmount += currentAddedHeight;
			verticalMoveAmount = Mathf.Clamp (verticalMoveAmount, -maxAddHeight, maxAddHeight);
		}
	}

	/// <summary>
	/// No camera input is read while time is stopped, while the map screen is open, or when the
	/// multiplayer manager says to ignore the player. With both axes restricted, any drag in
	/// progress is ended.
	/// </summary>
	void HandleCameraInput () {
		if (Time.timeScale == 0 || GameManager.manager.mapScreenGO.activeInHierarchy) {
			return;
		}

		if (GameManager.isMultiplayerGame) {
			if (GamePlayManager.manager != null && GamePlayManager.manager.CanCameraIgnorePlayerInput ())
				return;
		}
		if (isVerticalCamMovRestricted && isHorizontalCamMovRestricted) {
			EndCameraTouch ();

			return;
		}
		// The swipe values and touch edges are per frame. They stay 0 unless an active drag
		// measures them below.
		touchSwipeX = 0;
		touchSwipeY = 0;
		touchBegan = false;
		touchEnded = false;
		Vector3 inputPosition = Input.mousePosition;
		// Only this touch branch sets touchBegan, so only a touch can start a camera drag.
		if (GraphicsManager.settings.isTouchDevice) {
			if(Input.touchCount > 0)
			{
				for (dummyCounter = 0; dummyCounter < Input.touchCount; dummyCounter++)
				{
					Touch tRTemp;
					tRTemp = Input.GetTouch (dummyCounter);
					RaycastHit touchUIHit;
					// Each touch is tested against the UI layer through the UI camera. A touch
					// that starts on the UI cannot take the camera.
					bool hasTouchedUI = Physics.Raycast (GameManager.manager.uiCamera.ScreenPointToRay(tRTemp.position), out touchUIHit, Mathf.Infinity, GameManager.manager.uiLayer.value);
					if (cameraTouchActive == false) {
						if (hasTouchedUI == false && tRTemp.phase == TouchPhase.Began && !touchBegan) {
							currentTouch = tRTemp.fingerId;
							touchBegan = true;
							inputPosition = tRTemp.position;
						}
					} else if (tRTemp.fingerId == currentTouch) {
						// The steering finger ends the drag when it lifts, is cancelled, or moves
						// onto a UI collider that CameraIgnoreCollider does not exempt.
						if (tRTemp.phase == TouchPhase.Ended || tRTemp.phase == TouchPhase.Canceled || (hasTouchedUI == true && !GameManager.manager.CameraIgnoreCollider(touchUIHit.collider))) {
							if(tRTemp.phase == TouchPhase.Ended)
							{
								touchEnded = true;
								inputPosition = tRTemp.position;
							}
							EndCameraTouch ();
						} else if (tRTemp.phase == TouchPhase.Stationary || tRTemp.phase == TouchPhase.Moved) {
							inputPosition = tRTemp.position;
						}
					}
					// Tap detection runs for every finger, separately from the drag. A release
					// counts as a tap when the same finger began under 0.5 s earlier and moved
					// less than 0.125 screen heights (135 px on a 1080-pixel-high screen).
					if (tRTemp.phase == TouchPhase.Began && !hasTouchedUI) {
						tapStarts.Add (new Vector4 (tRTemp.position.x, tRTemp.position.y, tRTemp.fingerId, Time.unscaledTime));
					} else if (tRTemp.phase == TouchPhase.Ended || tRTemp.phase == TouchPhase.Canceled) {
						if (!hasTouchedUI) {
							int tapStartCount = tapStarts.Count;
							bool validStart = false;
							int offset = 0;
							for (; offset < tapStartCount; ++offset) { // to find which finger count this is
								if (tapStarts [offset].z == tRTemp.fingerId) {
									if (Time.unscaledTime < tapStarts [offset].w + 0.5f) {
										if ((new Vector2 (tapStarts [offset].x - tRTemp.position.x, tapStarts [offset].y - tRTemp.position.y) / (Screen.height * 1f)).magnitude < 0.125f) {
											validStart = true;
											tapEnds.Add (new Vector4 (tRTemp.position.x, tRTemp.position.y, tRTemp.fingerId, Time.unscaledTime));
											break;
										}
									}
								}
							}
							if (!validStart) {
								// A release that is not a tap skips the double-tap check and moves
								// on to the next touch.
								continue;
							}
							int tapEndCount = tapEnds.Count;
							offset = 0;
							// The newest tap end is compared with each earlier one. A pair under 1
							// s apart and within 0.25 screen heights fires the double tap and
							// clears both lists.
							for (; offset < tapEndCount - 1; ++offset) {
								if (tapEnds [tapEndCount - 1].w < tapEnds [offset].w + 1) {
									if ((new Vector2 (tapEnds [offset].x - tapEnds [tapEndCount - 1].x, tapEnds [offset].y - tapEnds [tapEndCount - 1].y) / (Screen.height * 1f)).magnitude < 0.25f) {
										FireOnDoubleTap ();
										tapStarts.Clear ();
										tapEnds.Clear ();
										break;
									}
								}
							}
						}
					}
				}
			}
			else{
				// With no touches at all, any drag in progress ends.
				EndCameraTouch ();
			}
		}
		RaycastHit inputUIHit;
		// Tests the final input position against the UI. On a touch device that is the steering or
		// new finger's position; otherwise it is the mouse position.
		bool isInputOverUI = Physics.Raycast (GameManager.manager.uiCamera.ScreenPointToRay(inputPosition), out inputUIHit, Mathf.Infinity, GameManager.manager.uiLayer.value);

		if (NavalVesselControl.currentNavalVessel != null && NavalVesselControl.currentNavalVessel.userProvidedPathFlag) {
			// The vessel's path flag is cleared once the input is no longer on the input
			// colliders.
			NavalVesselControl.currentNavalVessel.userProvidedPathFlag = !GameManager.manager.IsTouchingInputColliders (inputUIHit.collider);
		}

		bool ignoreUIHit = GameManager.manager.CameraIgnoreCollider (inputUIHit.collider);

		if (!isInputOverUI || ignoreUIHit) {
			// A drag starts only off the UI. An ignorable collider lets a drag that is already
			// running continue but cannot start one.
			if (touchBegan && !isInputOverUI) {
				cameraTouchActive = true;
				verticalRestrictPending = true;
				cameraSwipeTouchPosition = inputPosition;
				touchBeginTime = Time.unscaledTime;
			}
			if (cameraTouchActive) {
				if (!isHorizontalCamMovRestricted) {
					// Horizontal drag is measured from the start point, as a fraction of the
					// screen width.
					touchSwipeX = (inputPosition.x - cameraSwipeTouchPosition.x) / Screen.width;
					touchSwipeX = Mathf.Clamp (touchSwipeX, -1f, 1f);
				}
				if (!isVerticalCamMovRestricted) {
					// The first vertical frame of a drag sets the lock anchor to the start point.
					// After that, a lock of 1 or -1 stops the input from moving below or above the
					// last accepted y.
					if (verticalRestrictPending) {
						verticalRestrictPending = false;
						cameraVerticalMovRestrictPos = cameraSwipeTouchPosition;
					} else if (verticalCamMovementLockValue == 1) {
						if (inputPosition.y < cameraVerticalMovRestrictPos.y) {
							inputPosition = new Vector3 (inputPosition.x, cameraVerticalMovRestrictPos.y, inputPosition.z);
						}
					} else if (verticalCamMovementLockValue == -1 && inputPosition.y > cameraVerticalMovRestrictPos.y) {
						inputPosition = new Vector3 (inputPosition.x, cameraVerticalMovRestrictPos.y, inputPosition.z);
					}
					// The anchor follows each accepted position, so with a lock the drag can only
					// move one way from its furthest point so far.
					cameraVerticalMovRestrictPos = inputPosition;
					touchSwipeY = (inputPosition.y - cameraSwipeTouchPosition.y) / Screen.height;
					touchSwipeY = Mathf.Clamp (touchSwipeY, -1f, 1f);
				}
			}
		}else{
			EndCameraTouch ();
		}
	}

	private void FireOnDoubleTap()
	{
		// Double taps are ignored while the map or scoping panel is open or the current vessel is
		// destroyed.
		if (GameManager.manager.mapScreenGO.activeInHierarchy || GameManager.manager.scopingPanelGO.activeInHierarchy || NavalVesselControl.currentNavalVessel.destroyed) {
			return;
		}
		// A ship fires its deck gun when the camera is above water and launches a depth charge
		// when it is below. A submarine fires a torpedo either way.
		if (NavalVesselControl.currentNavalVessel.vesselType == OJNJNFBFCAD.Ship) {
			if(isAboveWater)
			{
				GameManager.manager.FireDeckGunButtonClicked ();
			}else
			{
				GameManager.manager.LaunchDepthChargeButtonClicked ();
			}
		} else if (NavalVesselControl.currentNavalVessel.vesselType == OJNJNFBFCAD.Submarine) {
			GameManager.manager.FireTorpedoButtonClicked ();
		}
	}
}
