using UnityEngine;
using UnityStandardAssets.ImageEffects;

/*! \page ControllerDocs Creating the Undersea Controller
\tableofcontents
This page guides you step by step through the preparation of the Undersea Lens Controller to function properly.
\section whatiscontroller What is the Undersea Lens Controller?
 \subsection how How does it work?
 The Lens Effects Controller is the core mechanical utility that provides all of the final graphical improvements to visibility. It handles global fog, screen space effects, audio effects and much more.\n The core ideology behind the controller is that the water is merely the visual mask and the droplet lens on the camera handles everything else substantial. It's a single System that works as a plug and play module, only needing to be added to the camera.

\section howtocontroller Putting together the Controller
<b>Things you will need:</b>
- A premade Lens Effects Controller gameobject or prefab
- A Capsule Collider to act as our wet lens mask
- A trigger, see @ref TriggerDocs

 \subsection step_1 Getting a controller prefab into the scene
Click and drag the Lens Effects Controller gameobject into your scene heirarchy. \n
<b> Important: </b> The component must remain a child of the main camera. Creating your own children will cause issues in performance and can lead to motion sickness.

Once you have it there, it will come equiped with all of the neccisary parameters. You only need to configure user tunable preferences as you see fit to adjust visibility underwater.

 \subsection step_2 Setting up Geometries
 Aside from collisions in the water trigger, the controller must be configured with known walls and detect those walls if they're found on collision in order to run the particle system and audio system. As you'll see in the chart below,<div style="background-color: rgba(255,255,255, 0.25); border:2px solid red"> Sprite Holder is configured with a capsule collider located at the porthole entry point on our water trigger.</div>

 \image html Tutorial/Sample_10.PNG

 <b> Important. </b> the components under <B>Collider Holder</B> must always recieve collisions in a layer that the <B>SpriteMask</B> can recieve in order for ocean particles to work.

 <b><a href = "TutorialVideos/TutorialSetup.mp4" target="_blank">Click here to View Tutorial Video for Full Setup</a></b>

 Further reading: @ref CausticDocs @ref SSREFlectionDocs @ref ReplacingWaterSoundsDocs
 */

#region AQUAS_LensEffects

[AddComponentMenu("AQUAS/Lens Effects")]
public class AQUAS_LensEffects : MonoBehaviour
{
    /*! \cond PRIVATE */
    #region Fields
    public AQUAS_Parameters.UnderWaterParameters aboveWaterParameters = new AQUAS_Parameters.UnderWaterParameters();

    /// <summary>
    /// Supplies the fog colour that ToggleHQFog and ToggleFog apply when fog is switched on, and
    /// the bloom intensity that Update sets on every underwater frame.
    /// </summary>
    public AQUAS_Parameters.UnderWaterParameters underWaterParameters = new AQUAS_Parameters.UnderWaterParameters();

    /// <summary>
    /// Scene references read in Start and on every frame: the main camera, the air and water lens
    /// objects, the two ocean sound holders, the water plane list, and the flag that chooses square
    /// or circular plane footprints.
    /// </summary>
    public AQUAS_Parameters.GameObjects gameObjects = new AQUAS_Parameters.GameObjects();
    /// <summary>
    /// Only minBubbleCount and maxBubbleCount are read, to reroll randomBubbleCount on every
    /// above-water frame.
    /// </summary>
    public AQUAS_Parameters.BubbleSpawnCriteria bubbleSpawnCriteria = new AQUAS_Parameters.BubbleSpawnCriteria();
    /// <summary>
    /// wetTime and dryingTime shape the drying fade after surfacing, rundownSpeed sets the spray
    /// animation rate, and sprayFrames and sprayFramesCutout are the paired texture sequences that
    /// rainFall steps through.
    /// </summary>
    public AQUAS_Parameters.WetLens wetLens = new AQUAS_Parameters.WetLens();
    /// <summary>
    /// causticTiling and causticIntensity carry two settings each: x is applied to the projectors
    /// above water and y underwater. maxCausticDepth is pushed to the caustic scripts only while
    /// underwater.
    /// </summary>
    public AQUAS_Parameters.CausticSettings causticSettings = new AQUAS_Parameters.CausticSettings();
    /// <summary>
    /// Start reads sounds by index: 0 is the looping below-water ocean, 1 the air lens clip, 2 the
    /// water lens clip and 3 the looping above-water ocean. The array therefore needs at least four
    /// clips, and the volume fields are reapplied on every frame.
    /// </summary>
    public AQUAS_Parameters.Audio soundEffects = new AQUAS_Parameters.Audio();

    #endregion

    
    #region Properties
    /// <summary>
    /// Written only inside this class, by checkRange at the start of each Update. Both Update
    /// branches key off it, so changing how it is set changes the whole presentation.
    /// </summary>
    public bool isUnderwater
    {
        get;
        private set;
    }

    #endregion
    /*! \endcond */

    #region PrivateProperties

    GameObject tenkoku;
    /// <summary>
    /// Receives the underwater and above-water values for _UnderwaterMode, _Specular and
    /// _Refraction. Start seeds it from plane 0, and compareWaterPlaneRange replaces it when the
    /// camera is found under a plane.
    /// </summary>
    private Material waterPlaneMaterial;
    /// <summary>
    /// Material on the air lens renderer. rainFall swaps its cutout and normal textures, and the
    /// above-water branch fades its _Refraction and _Transparency while the lens dries.
    /// </summary>
    private Material sprayMaterial;
    /// <summary>
    /// Besides Update, AQUAS_TriggerWaterEffect writes this value: entering its volume sets wetTime
    /// + dryingTime (dry), and leaving it sets 0 (freshly wet). HideInInspector keeps the public
    /// value out of the inspector.
    /// </summary>
    [HideInInspector]
    public float t = 0; // time since the lens left the water
    /// <summary>
    /// Accumulates seconds spent underwater and drops to 0 on any above-water frame.
    /// </summary>
    private float screenMask = 0f;
    /// <summary>
    /// Reset to 0 in Start and on every above-water frame.
    /// </summary>
    private float bubbleTimer = 0;
    /// <summary>
    /// Scene fog density and colour as they were when Start ran.
    /// </summary>
    private float waterFogDensity;
    private Color waterFogColor;
    /// <summary>
    /// The plane material's _Specular at Start; the underwater branch writes five times this value,
    /// and the above-water branch writes it back unchanged.
    /// </summary>
    private float aboveWaterSpecular;
    /// <summary>
    /// Read only when the plane material has a _Refraction property; otherwise it stays 0, and 0 is
    /// what the above-water branch writes back.
    /// </summary>
    private float aboveWaterRefraction;
    /// <summary>
    /// Above-water bloom intensity, restored on every above-water frame once the underwater branch
    /// has replaced it with underWaterParameters.bloom.
    /// </summary>
    private float aboveWaterBloomIntensity;
    private float underWaterBloomIntensity;
    /// <summary>
    /// RenderSettings.fog as it was at Start; ToggleHQFog(false) puts it back.
    /// </summary>
    private bool regularFog;
    /// <summary>
    /// Enabled state of each image effect at Start, captured only for effects whose reference is
    /// set. The above-water branch reapplies these every frame after the underwater branch forced
    /// the effects on.
    /// </summary>
    private bool aboveWaterBloomEffect;
    private bool aboveWaterSunShafts;
    private bool aboveWaterBlur;
    private bool aboveWaterVignette;
    private bool aboveWaterNoise;
    /// <summary>
    /// Set on every underwater frame and cleared by the first above-water frame, which makes that
    /// frame start the spray animation exactly once per surfacing.
    /// </summary>
    [HideInInspector]
    public bool rundown = false;
    /// <summary>
    /// Both flags serve as one-shot audio triggers. Underwater frames set them. The first
    /// above-water frame then restarts the above-water ocean (renderingChromaWater) and plays the
    /// air lens clip (renderingFogWater), clearing each flag.
    /// </summary>
    private bool renderingFogWater;
    private bool renderingChromaWater;
    /// <summary>
    /// Both are set on every above-water frame. The first underwater frame then restarts the
    /// below-water ocean and plays the water lens clip, clearing them so that each sound fires once
    /// per dive.
    /// </summary>
    private bool playedAirSound;
    private bool playedWaterEnteringSound;
    /// <summary>
    /// Index into sprayFrames for the next rainFall call. Underwater frames reset it to 0, and
    /// Update resets it again just before starting the animation.
    /// </summary>
    private int frame = 0;
    /// <summary>
    /// Reset and rerolled on every above-water frame.
    /// </summary>
    private int bubbleCount = 0;
    private int randomBubbleCount = 0;
    /// <summary>
    /// Index into gameObjects.waterPlanes of the plane whose footprint and height checkRange tests
    /// while underwater. It starts at 0 and only the plane searches move it, so it must stay a
    /// valid index into the list.
    /// </summary>
    private int waterPlaneIndex = 0;
    /// <summary>
    /// Starts at 100, so a first match at any index below 100 differs from it and makes
    /// compareWaterPlaneRange look up that plane's caustic projectors.
    /// </summary>
    private int previousWaterPlaneIndex = 100;
    /// <summary>
    /// Every use of these effect references is null-guarded, so a camera without a given effect
    /// simply skips it in Start and Update. fogEffect is fetched from the main camera in Start and
    /// again by ToggleHQFog and ToggleFog whenever it is null.
    /// </summary>
    private Bloom bloomEffect;
    private GlobalFog fogEffect;
    private BlurOptimized blurEffect;
    private VignetteAndChromaticAberration vignetteEffect;
    private NoiseAndGrain noiseEffect;
    private SunShafts sunShaftEffect;
    /// <summary>
    /// Fetched in Start from the lens objects and the two ocean sound holders. Each Update branch
    /// plays or stops them according to the one-shot flags.
    /// </summary>
    private AudioSource waterLensSound;
    private AudioSource airLensSound;
    private AudioSource oceanBelowWaterSound;
    private AudioSource oceanAboveWaterSound;
    /// <summary>
    /// Taken from the matched plane's PrimaryCausticsProjector and SecondaryCausticsProjector
    /// children. They are null until a plane with those children is matched, and Update skips a
    /// projector that is still null.
    /// </summary>
    private Projector primaryCaustics;
    private Projector secondaryCaustics;
    private AQUAS_Caustics primaryCausticScript;
    private AQUAS_Caustics secondaryCausticScript;
    private AQUAS_BubbleBehaviour bubbleBehaviourScript;
    private GameObject bubble;
    #endregion

    #region Methods
    /// <summary>
    /// Sets isUnderwater once per frame and has two modes. If CameraControl.control is set, the
    /// plane list is ignored and height 0 is the water line. Otherwise the check is sticky: once
    /// underwater, only the plane at waterPlaneIndex is tested for leaving, and while not
    /// underwater, compareWaterPlaneRange searches every plane. Overlapping planes are therefore
    /// not rechecked until the camera leaves the current one.
    /// </summary>
    private void checkRange()
    {
        if (CameraControl.control)
        {
            // The comparison is strict: a camera at y -0.5 counts as underwater, and one at
            // exactly 0 does not.
            isUnderwater = CameraControl.control.cameraTransform.position.y < 0f;
            return;
        }
        // Circular footprints use the renderer's bounds.extents.x as the radius and compare
        // squared distances, so no square root is needed.
        if (!gameObjects.useSquaredPlanes)
        {
            // Leaving the current plane's circle ends underwater. Example: plane centre (0, 0),
            // extents.x 10, camera at (6, 9) gives 36 + 81 = 117 > 100, so the camera has left. At
            // (6, 7) the sum is 85, and the height test below decides.
            if (isUnderwater &&
                Mathf.Pow((transform.position.x - gameObjects.waterPlanes[waterPlaneIndex].transform.position.x), 2) +
                Mathf.Pow((transform.position.z - gameObjects.waterPlanes[waterPlaneIndex].transform.position.z), 2) >
                Mathf.Pow((gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.x), 2)
                )
            {
                isUnderwater = false;
            }
            else if (isUnderwater &&
                transform.position.y > gameObjects.waterPlanes[waterPlaneIndex].transform.position.y)
            {
                // Rising above the plane's transform y ends underwater even inside the footprint;
                // the surface is taken to be flat at that height.
                isUnderwater = false;
            }
            else if (!isUnderwater)
                isUnderwater = compareWaterPlaneRange(gameObjects.waterPlanes.Count);
        }
        else
        {
            // Square footprints test each axis on its own against the renderer's bounds extents.
            // Example: extents.x 10, extents.z 5 and a camera offset of (3, 6) from the plane:
            // |dz| 6 > 5, so the camera has left even though x is inside.
            if (isUnderwater &&
                (Mathf.Abs(transform.position.x - gameObjects.waterPlanes[waterPlaneIndex].transform.position.x) >
                gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.x ||
                isUnderwater &&
                Mathf.Abs(transform.position.z - gameObjects.waterPlanes[waterPlaneIndex].transform.position.z) >
                gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.z))
            {
                isUnderwater = false;
            }
            else
            {
                // Inside the square, the same height rule as the circular branch applies. When not
                // underwater, the full search in compareWaterPlaneRange decides.
                if (isUnderwater &&
                    transform.position.y > gameObjects.waterPlanes[waterPlaneIndex].transform.position.y)
                {
                    isUnderwater = false;
                }
                else if (!isUnderwater)
                    isUnderwater =
                        compareWaterPlaneRange(gameObjects.waterPlanes.Count);
            }
        }
    }

    /*! \cond PRIVATE */
    public void ToggleLQFog(bool state)
    {
    }

    /// <summary>
    /// Switches the main camera's GlobalFog for underwater viewing. AQUAS_TriggerWaterEffect calls
    /// it on trigger enter, on every trigger-stay frame and on exit, so both directions are guarded
    /// by the component's enabled flag: only a real change writes RenderSettings, and repeated
    /// calls with the same state do nothing. If the camera has no GlobalFog, every call is a no-op.
    /// </summary>
    public void ToggleHQFog(bool state)
    {
        // Looked up again whenever the cached reference is null, so the call works whether or not
        // Start has run, and a GlobalFog added to the camera later is still found.
        if (fogEffect == null)
            fogEffect = gameObjects.mainCamera.GetComponent<GlobalFog>();
        if (fogEffect != null)
        {
            if (state)
            {
                // Only a disabled-to-enabled change writes the fog settings, so a trigger that
                // calls this on every stay frame doesn't keep resetting them.
                if (!fogEffect.enabled)
                {
                    fogEffect.enabled = true;
                    // Fog begins at the camera: GlobalFog's start distance and the scene's linear
                    // fog both start at 0. Linear fog reaches full strength at 1000 units and is
                    // tinted with the underwater fog colour.
                    fogEffect.startDistance = 0f;
                    RenderSettings.fogStartDistance = 0f;
                    RenderSettings.fogEndDistance = 1000f;
                    RenderSettings.fogMode = FogMode.Linear;
                    RenderSettings.fogColor = underWaterParameters.fogColor;
                }
            }
            else
            {
                // Only an enabled-to-disabled change restores the scene, for the same reason as
                // the guard on the enabling side.
                if (fogEffect.enabled)
                {
                    // Turning off restores the above-water fog density and colour and the scene
                    // fog state saved in Start.
                    RenderSettings.fog = regularFog;
                    RenderSettings.fogDensity = aboveWaterParameters.fogDensity;
                    RenderSettings.fogColor = aboveWaterParameters.fogColor;
                    fogEffect.enabled = false;
                }
            }

        }
    }
    /// <summary>
    /// Has the same guard structure as ToggleHQFog.
    /// </summary>
    public void ToggleFog(bool state)
    {
        // Same lazy lookup as ToggleHQFog; if the camera has no GlobalFog, this call also does
        // nothing.
        if (fogEffect == null)
            fogEffect = gameObjects.mainCamera.GetComponent<GlobalFog>();
        if (fogEffect != null)
        {
            if (state)
            {
                if (!fogEffect.enabled)
                {
                    // Turning on uses its own start and end distances rather than the 0 and 1000
                    // that ToggleHQFog writes, and it takes the colour from underWaterParameters
                    // just as ToggleHQFog does.
                    fogEffect.enabled = true;
                    fogEffect.startDistance = 978;
                    RenderSettings.fogStartDistance = 219;
                    RenderSettings.fogEndDistance = 284;
                    RenderSettings.fogMode = default(FogMode);
                    RenderSettings.fogColor = underWaterParameters.fogColor;

                }
            }
            else
            {
                if (fogEffect.enabled)
                {
                    // Scene fog is switched off outright here, instead of being restored from
                    // regularFog as ToggleHQFog does; density and colour come back from
                    // aboveWaterParameters in both.
                    RenderSettings.fog = false;
                    RenderSettings.fogDensity = aboveWaterParameters.fogDensity;
                    RenderSettings.fogColor = aboveWaterParameters.fogColor;
                    fogEffect.enabled = false;
                }
            }

        }
    }

    public void ToggleNoFog(bool state)
    {
    }

    private void Awake()
    {
        
    }

    /// <summary>
    /// One step of the spray animation after surfacing; Update calls it once directly and then
    /// schedules it with InvokeRepeating at the reciprocal of rundownSpeed. Each call writes the
    /// cutout and normal textures at index frame to the air lens material and then advances frame.
    /// When frame reaches the last index of sprayFrames, it is reset to 0 and the repeat is
    /// cancelled before that call draws.
    /// </summary>
    private void rainFall()
    {
        // Worked example with four spray frames: successive calls draw frames 0, 1 and 2. The
        // fourth call sees frame 3, resets it to 0, cancels the repeat and draws frame 0, leaving
        // frame at 1.
        if (frame >= wetLens.sprayFrames.Length - 1)
        {
            frame = 0;
            // Cancelling by method name stops only the repeating rainFall calls on this component;
            // the texture writes below still run on this last call.
            CancelInvoke("rainFall");
        }
        // Both arrays are indexed by the same frame, so sprayFramesCutout needs an entry at every
        // index that sprayFrames uses.
        sprayMaterial.SetTexture("_CutoutReferenceTexture", wetLens.sprayFramesCutout[frame]);
        sprayMaterial.SetTexture("_Normal", wetLens.sprayFrames[frame]);
        frame = frame + 1;
    }

    private void rainFall2()
    {
        if (frame >= wetLens.sprayFrames.Length - 1)
        {
            frame = 1;
            CancelInvoke("Polo");
        }
        sprayMaterial.SetTexture("¶", wetLens.sprayFrames[frame]);
        sprayMaterial.SetTexture(". The RPC has been ignored.", wetLens.sprayFramesCutout[frame]);
        frame = frame + 1;
    }

    #region DemoOnly



    /// <summary>
    /// Has the same branch layout as checkRange, but its search step calls checkWaterPlaneRange.
    /// </summary>
    private void checkRange2()
    {
        if (CameraControl.control)
        {
            isUnderwater = CameraControl.control.cameraTransform.position.y < 1559f;
            return;
        }
        if (!gameObjects.useSquaredPlanes)
        {
            if (isUnderwater &&
                Mathf.Pow((transform.position.x - gameObjects.waterPlanes[waterPlaneIndex].transform.position.x), 629) +
                Mathf.Pow((transform.position.z - gameObjects.waterPlanes[waterPlaneIndex].transform.position.z), 861) >
                Mathf.Pow((gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.x), 839)
                )
            {
                isUnderwater = false;
            }
            else if (isUnderwater &&
                transform.position.y > gameObjects.waterPlanes[waterPlaneIndex].transform.position.y)
            {
                isUnderwater = false;
            }
            else if (!isUnderwater)
                isUnderwater = compareWaterPlaneRange(gameObjects.waterPlanes.Count);
        }
        else
        {
            if (isUnderwater &&
                (Mathf.Abs(transform.position.x - gameObjects.waterPlanes[waterPlaneIndex].transform.position.x) >
                gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.x ||
                isUnderwater &&
                Mathf.Abs(transform.position.z - gameObjects.waterPlanes[waterPlaneIndex].transform.position.z) >
                gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.z))
            {
                isUnderwater = true;
            }
            else
            {
                if (isUnderwater &&
                    transform.position.y > gameObjects.waterPlanes[waterPlaneIndex].transform.position.y)
                {
                    isUnderwater = true;
                }
                else if (!isUnderwater)
                    isUnderwater =
                        checkWaterPlaneRange(gameObjects.waterPlanes.Count);
            }
        }

    }

    /// <summary>
    /// Full search that checkRange runs while the camera is not underwater. It walks
    /// gameObjects.waterPlanes from index 0 to arraySize - 1 and returns true at the first plane
    /// whose footprint contains the camera and whose transform y is above it, leaving
    /// waterPlaneIndex and waterPlaneMaterial on that plane. A footprint match with the camera
    /// above the plane still moves waterPlaneIndex and the projectors, and the scan continues. No
    /// match, or an arraySize of 0, returns false.
    /// </summary>
    private bool compareWaterPlaneRange(int arraySize)
    {
        if (!gameObjects.useSquaredPlanes)
        {
            for (int i = 0; i < arraySize; ++i)
            {
                // Strict less-than, so a camera exactly on the circle's edge is outside. Example:
                // radius 10 and offset (6, 8) give 36 + 64 = 100, which is not below 100, so there
                // is no match.
                if (
                Mathf.Pow(transform.position.x - gameObjects.waterPlanes[i].transform.position.x, 2) +
                Mathf.Pow(transform.position.z - gameObjects.waterPlanes[i].transform.position.z, 2) <
                Mathf.Pow(gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x, 2)
                  )
                {
                    // waterPlaneIndex is set to i before the caustic projectors are looked up, so
                    // they follow the plane matched on this call.
                    waterPlaneIndex = i;
                    // Projector lookups run only when the matched plane changes, so the FindChild
                    // calls are not repeated on every frame the camera stays over the same plane.
                    // If the new plane lacks one of the named children, that field keeps the
                    // projector from an earlier plane.
                    if (waterPlaneIndex != previousWaterPlaneIndex)
                    {
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("PrimaryCausticsProjector") != null)
                        {
                            primaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("PrimaryCausticsProjector").GetComponent<Projector>();
                            primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("PrimaryCausticsProjector").GetComponent<AQUAS_Caustics>();
                        }
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("SecondaryCausticsProjector") != null)
                        {
                            secondaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("SecondaryCausticsProjector").GetComponent<Projector>();
                            secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("SecondaryCausticsProjector").GetComponent<AQUAS_Caustics>();
                        }
                        // Recorded only after the lookups, so the next call over the same plane
                        // skips them.
                        previousWaterPlaneIndex = waterPlaneIndex;
                    }
                    waterPlaneIndex = i;
                    // A footprint match with the camera above the surface does not count as
                    // underwater. The loop carries on, so a later plane in the list whose surface
                    // is above the camera can still match. The projectors already switched above
                    // receive the above-water caustic settings in Update.
                    if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                    {
                        // Update writes the underwater material values to this material, so the
                        // plane found here is the one that gets the underwater look.
                        waterPlaneMaterial = gameObjects.waterPlanes[i].GetComponent<Renderer>().material;
                        waterPlaneIndex = i;
                        return true;
                    }
                }
            }

        }
        else
        {
            // Square footprints need both |dx| < extents.x and |dz| < extents.z, with strict
            // comparisons as in the circular branch. Projectors and the height test then follow
            // the same rules.
            for (int i = 0; i < arraySize; ++i)
            {
                if (Mathf.Abs(transform.position.x - gameObjects.waterPlanes[i].transform.position.x) <
                gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x)
                {
                    if (Mathf.Abs(transform.position.z - gameObjects.waterPlanes[i].transform.position.z) <
                        gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.z)
                    {
                        waterPlaneIndex = i;
                        if (waterPlaneIndex != previousWaterPlaneIndex)
                        {
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("PrimaryCausticsProjector") != null)
                            {
                                primaryCaustics =
                                    gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("PrimaryCausticsProjector")
                                        .GetComponent<Projector>();
                                primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("PrimaryCausticsProjector").GetComponent<AQUAS_Caustics>();
                            }
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("SecondaryCausticsProjector") != null)
                            {
                                secondaryCaustics =
                                    gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("SecondaryCausticsProjector")
                                        .GetComponent<Projector>();
                                secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("SecondaryCausticsProjector").GetComponent<AQUAS_Caustics>();
                            }
                            previousWaterPlaneIndex = waterPlaneIndex;
                        }
                        waterPlaneIndex = i;
                        if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                        {
                            // In the square-plane branch the material is taken from the plane
                            // whose index matched.
                            waterPlaneMaterial = gameObjects.waterPlanes[i].GetComponent<Renderer>().material;
                            waterPlaneIndex = i;
                            return true;
                        }
                    }
                }
            }
        }
        // Reached when no plane both contains the camera and lies above it. waterPlaneIndex may
        // still have moved to the last plane whose footprint matched, and that is the plane
        // checkRange tests the next time the camera is underwater.
        return false;
    }
    #endregion

    #region HideFromDoc

    private bool compareWaterPlaneRange2(int arraySize)
    {
        if (!gameObjects.useSquaredPlanes)
        {
            for (int i = 0; i < arraySize; ++i)
            {
                if (
                  Mathf.Pow((transform.position.x - gameObjects.waterPlanes[i].transform.position.x), 58) +
                  Mathf.Pow((transform.position.z - gameObjects.waterPlanes[i].transform.position.z), 1157) <
                  Mathf.Pow((gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x), 948)
                  )
                {
                    if (waterPlaneIndex != previousWaterPlaneIndex)
                    {
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("\'") != null)
                        {
                            primaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("bg_lock").GetComponent<Projector>();
                            primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Home").GetComponent<AQUAS_Caustics>();
                        }
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("ur") != null)
                        {
                            secondaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("JoinRoom failed. In offline mode you still have to leave a room to enter another.").GetComponent<Projector>();
                            secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("\'!").GetComponent<AQUAS_Caustics>();
                        }
                        previousWaterPlaneIndex = waterPlaneIndex;
                    }
                    waterPlaneIndex = i;

                    if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                    {
                        waterPlaneMaterial = gameObjects.waterPlanes[i].GetComponent<Renderer>().material;
                        waterPlaneIndex = i;
                        return true;
                    }
                }
            }

        }
        else
        {
            for (int i = 0; i < arraySize; i += 0)
            {
                if (Mathf.Abs(transform.position.x - gameObjects.waterPlanes[i].transform.position.x) <
                  gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x)
                {
                    if (Mathf.Abs(transform.position.z - gameObjects.waterPlanes[i].transform.position.z) <
                        gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.z)
                    {
                        if (waterPlaneIndex != previousWaterPlaneIndex)
                        {
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("GEFORCE") != null)
                            {
                                primaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("LevelFailed").GetComponent<Projector>();
                                primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("(LS)").GetComponent<AQUAS_Caustics>();
                            }
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("T604 MP4") != null)
                            {
                                secondaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild(" to: ").GetComponent<Projector>();
                                secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Fire1").GetComponent<AQUAS_Caustics>();
                            }
                            previousWaterPlaneIndex = waterPlaneIndex;
                        }
                        waterPlaneIndex = i;

                        if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                        {
                            waterPlaneMaterial = gameObjects.waterPlanes[1].GetComponent<Renderer>().material;
                            waterPlaneIndex = i;
                            return false;
                        }
                    }
                }
            }
        }
        return false;
    }

    #endregion
    private void playBack()
    {
    }

    private void playBack2()
    {
    }
    /* ! \endcond */
    #endregion

 
    #region LearnOnUnderwater
    
    
    
   void Start()
    {
        // Start runs before this component's first Update, so everything cached and snapshotted
        // here is in place before Update begins overwriting effects and materials.
        fogEffect = gameObjects.mainCamera.GetComponent<GlobalFog>();
        waterLensSound = gameObjects.waterLens.GetComponent<AudioSource>();
        airLensSound = gameObjects.airLens.GetComponent<AudioSource>();
        oceanAboveWaterSound = gameObjects.oceanAboveWaterSoundHolder.GetComponent<AudioSource>();
        oceanBelowWaterSound = gameObjects.oceanBelowWaterSoundHolder.GetComponent<AudioSource>();
        // Starts in the above-water look, with the air lens shown and the water lens hidden, which
        // matches isUnderwater's initial false.
        gameObjects.airLens.SetActive(true);
        gameObjects.waterLens.SetActive(false);
        // The air lens material carries the spray textures and the refraction and transparency
        // values that the above-water branch fades while the lens dries.
        sprayMaterial = gameObjects.airLens.GetComponent<Renderer>().material;
        // Requires at least one water plane. Plane 0's material is used until
        // compareWaterPlaneRange finds the plane the camera is under, and its values become the
        // above-water snapshot.
        waterPlaneMaterial = gameObjects.waterPlanes[0].GetComponent<Renderer>().material;
        // Starts the lens as fully dry. Example: with wetTime 1 and dryingTime 4, t is 5 and the
        // drying fraction (5 - 1) / 4 is 1, so the first above-water frame shows no blur or spray.
        t = wetLens.wetTime + wetLens.dryingTime;
        screenMask = 0;
        bubbleTimer = 0f;
        // The scene's fog switch is saved for ToggleHQFog(false) to restore, together with the
        // density and colour current at Start.
        regularFog = RenderSettings.fog;
        waterFogDensity = RenderSettings.fogDensity;
        waterFogColor = RenderSettings.fogColor;
        // Base specular value, which the underwater branch multiplies by 5 and the above-water
        // branch writes back.
        aboveWaterSpecular = waterPlaneMaterial.GetFloat("_Specular");
        // Without a _Refraction property, aboveWaterRefraction stays 0.
        if (waterPlaneMaterial.HasProperty("_Refraction"))
            aboveWaterRefraction = waterPlaneMaterial.GetFloat("_Refraction");
        // Each effect's above-water state is recorded only when its reference is set; a null
        // effect leaves its snapshot at false or 0 and is skipped by Update too.
        if (bloomEffect != null)
            aboveWaterBloomIntensity = bloomEffect.bloomIntensity;
        if (sunShaftEffect != null)
            aboveWaterSunShafts = sunShaftEffect.enabled;
        if (bloomEffect != null)
        aboveWaterBloomEffect = bloomEffect.enabled;
        if (blurEffect != null)
            aboveWaterBlur = blurEffect.enabled;
        if (vignetteEffect != null)
            aboveWaterVignette = vignetteEffect.enabled;
        if (noiseEffect != null)
            aboveWaterNoise = noiseEffect.enabled;
        // The two ocean clips loop and the two lens clips play once. Only the above-water ocean is
        // started here, at oceanVolume, because the camera starts above water.
        oceanBelowWaterSound.clip = soundEffects.sounds[0];
        oceanBelowWaterSound.loop = true;
        oceanBelowWaterSound.Stop();
        airLensSound.clip = soundEffects.sounds[1];
        airLensSound.loop = false;
        airLensSound.Stop();
        waterLensSound.clip = soundEffects.sounds[2];
        waterLensSound.loop = false;
        waterLensSound.Stop();
        oceanAboveWaterSound.clip = soundEffects.sounds[3];
        oceanAboveWaterSound.loop = true;
        oceanAboveWaterSound.volume = soundEffects.oceanVolume;
        oceanAboveWaterSound.Play();
        // Looks the sky object up by name. If it is absent, tenkoku stays null and both Update
        // branches skip the reflective fog toggle.
        if (GameObject.Find("Tenkoku DynamicSky") != null)
        {
            tenkoku = GameObject.Find("Tenkoku DynamicSky");
        }

      
    }
    
    /// <summary>
    /// Each frame runs checkRange and then exactly one branch. Both branches rewrite their full
    /// state on every frame rather than only at transitions, so inspector changes to volumes and
    /// caustic settings take effect live. One-shot flags keep sounds and the spray animation from
    /// restarting each frame.
    /// </summary>
    void Update()
    {
        // checkRange runs first so both branches see this frame's isUnderwater and, after a fresh
        // match, the newly cached plane material and projectors.
        checkRange();
        if (isUnderwater)
        {
            // Holding t at 0 underwater means the drying fade starts from fully wet at the moment
            // of surfacing.
            t = 0.0f;
            // Grows by the frame time while underwater; any above-water frame drops it to 0.
            screenMask += Time.deltaTime;
            // The activeInHierarchy checks avoid calling SetActive on every frame once the lens
            // objects are in the right state.
            if (gameObjects.airLens.activeInHierarchy)
                gameObjects.airLens.SetActive(false);
            if (!gameObjects.waterLens.activeInHierarchy)
                gameObjects.waterLens.SetActive(true);
            // Arms the spray animation for the next surfacing and keeps frame at 0 so it starts
            // from the first texture.
            frame = 0;
            rundown = true;
            playBack();
            // The below-water ocean restarts on the first underwater frame (the flag was set by
            // above-water frames) or whenever it has stopped playing.
            if (playedWaterEnteringSound || !oceanBelowWaterSound.isPlaying)
            {
                oceanBelowWaterSound.Play();
                playedWaterEnteringSound = false;

            }
            // playedAirSound is set by every above-water frame, so the water lens clip plays once
            // per dive.
            if (playedAirSound)
            {
                waterLensSound.Play();
                playedAirSound = false;
            }
            // Arms the two one-shot sounds of the above-water branch for the next surfacing.
            renderingChromaWater = true;
            renderingFogWater = true;
            // Above-water sounds are stopped on every underwater frame, which also cuts off an air
            // lens clip still playing from the last surfacing.
            oceanAboveWaterSound.Stop();
            airLensSound.Stop();
            // Volumes are reassigned on every frame, so changes to soundEffects apply while
            // playing.
            airLensSound.volume = soundEffects.surfacingVolume;
            oceanBelowWaterSound.volume = soundEffects.diveVolume;
            waterLensSound.volume = soundEffects.underwaterVolume;
            // The underwater caustic look uses the y components. The tiling value is used for both
            // texture axes, so the tiling stays uniform.
            if (primaryCaustics != null)
            {
                primaryCaustics.material.SetTextureScale("_Texture", new Vector2(causticSettings.causticTiling.y, causticSettings.causticTiling.y));
                primaryCaustics.material.SetFloat("_Intensity", causticSettings.causticIntensity.y);
                // Only the underwater branch pushes maxCausticDepth to the caustic script.
                primaryCausticScript.maxCausticDepth = causticSettings.maxCausticDepth;
            }
            if (secondaryCaustics != null)
            {
                secondaryCaustics.material.SetTextureScale("_Texture", new Vector2(causticSettings.causticTiling.y, causticSettings.causticTiling.y));
                secondaryCaustics.material.SetFloat("_Intensity", causticSettings.causticIntensity.y);
                secondaryCausticScript.maxCausticDepth = causticSettings.maxCausticDepth;
            }




            // Underwater material values: mode flag 1, specular raised fivefold and refraction
            // fixed at 0.7. Example: a snapshot specular of 0.4 becomes 2.0 underwater and returns
            // to 0.4 on surfacing.
            waterPlaneMaterial.SetFloat("_UnderwaterMode", 1f);
            waterPlaneMaterial.SetFloat("_Specular", aboveWaterSpecular * 5.0f);
            waterPlaneMaterial.SetFloat("_Refraction", 0.7f);  


            // Every present effect is forced on underwater with the underwater bloom intensity.
            // The above-water branch puts back the states recorded in Start.
            if (bloomEffect != null)
            {
                bloomEffect.bloomIntensity = underWaterParameters.bloom;
                    bloomEffect.enabled = true;
            }
            if (blurEffect != null)
            {
                    blurEffect.enabled = true;
            }
            if (vignetteEffect != null)
            {
                    vignetteEffect.enabled = true;
            }
            if (noiseEffect != null)
            {
                    noiseEffect.enabled = true;
            }
            if (sunShaftEffect != null)
            {
                    sunShaftEffect.enabled = true;
            }
            // Uses reflection to set a public instance field named enableFog on the component
            // found by name. It is set to false underwater and back to true above water. If that
            // field doesn't exist, GetField returns null and nothing is written.
            if (tenkoku != null)
            {
                var tenComponet = tenkoku.GetComponent("TenkokuModule");
     
                var fieldInfo2 = tenComponet.GetType().GetField("enableFog", System.Reflection.BindingFlags.Public |
                                                                              System.Reflection.BindingFlags.Instance);
                if (fieldInfo2 != null)
                    fieldInfo2.SetValue(tenComponet,
                        false);
            }
        }
        else
        {
            // Above water, screenMask is cleared and t counts up the seconds since surfacing,
            // which drives the drying fade below.
            screenMask = 0f;
            t += Time.deltaTime;
            // Same activeInHierarchy guards as the underwater branch, in the opposite direction.
            if (!gameObjects.airLens.activeInHierarchy)
                gameObjects.airLens.SetActive(true);
            if (gameObjects.waterLens.activeInHierarchy)
                gameObjects.waterLens.SetActive(false);
            // Runs once per surfacing. The spray's first frame is drawn at once by the direct
            // call, and InvokeRepeating then calls rainFall at intervals of the reciprocal of
            // rundownSpeed until rainFall cancels itself.
            if (rundown)
            {
                frame = 0;
                rainFall();
                InvokeRepeating("rainFall", 1 / wetLens.rundownSpeed,
                    1 / wetLens.rundownSpeed);
                rundown = false;
            }
            // Bubble counters reset every above-water frame, and randomBubbleCount gets a new draw
            // from the spawn criteria each time.
            bubbleCount = 0;
            randomBubbleCount = Random.Range(bubbleSpawnCriteria.minBubbleCount, bubbleSpawnCriteria.maxBubbleCount);
            bubbleTimer = 0;
            // Restarts the above-water ocean at oceanVolume on the first frame after surfacing, or
            // whenever it has stopped.
            if (renderingChromaWater || !oceanAboveWaterSound.isPlaying)
               
            {
                oceanAboveWaterSound.volume = soundEffects.oceanVolume;
                oceanAboveWaterSound.Play();
                renderingChromaWater = false;

            }
            // Plays the air lens clip once per surfacing.
            if (renderingFogWater)
            {
                
                    airLensSound.Play();
                    renderingFogWater = false;
            }
            // Arms the underwater branch's one-shot sounds for the next dive; the underwater
            // sounds are stopped on every above-water frame.
            playedWaterEnteringSound = true;
            playedAirSound = true;
            oceanBelowWaterSound.Stop();
            waterLensSound.Stop();
            // The above-water caustic look uses the x components of the same settings. It applies
            // to whichever projectors the last plane search cached.
            if (primaryCaustics != null)
            {
                primaryCaustics.material.SetTextureScale("_Texture", new Vector2(causticSettings.causticTiling.x, causticSettings.causticTiling.x));
                primaryCaustics.material.SetFloat("_Intensity", causticSettings.causticIntensity.x);
            }
            if (secondaryCaustics != null)
            {
                secondaryCaustics.material.SetTextureScale("_Texture", new Vector2(causticSettings.causticTiling.x, causticSettings.causticTiling.x));
                secondaryCaustics.material.SetFloat("_Intensity", causticSettings.causticIntensity.x);
            }
            // The lens wetness fade is applied only when a vignette effect is present; the spray
            // material values are set inside this check too.
            if (vignetteEffect != null)
            {
                // Fully wet for the first wetTime seconds: blur 0.75, spray refraction 1 and
                // transparency 0.01.
                if (t <= wetLens.wetTime)
                {
                    vignetteEffect.blur = 0.75f;
                    sprayMaterial.SetFloat("_Refraction", 1);
                    sprayMaterial.SetFloat("_Transparency", 0.01f);
                }
                else
                {
                    // Then a linear fade to dry over dryingTime. Example: with wetTime 2 and
                    // dryingTime 4, at t = 4 the fraction is 0.5, giving blur 0.375, refraction
                    // 0.5 and transparency 0.005. Mathf.Lerp clamps the fraction at 1, so values
                    // stay at 0 after t = 6.
                    vignetteEffect.blur = Mathf.Lerp(0.75f, 0f, (t - wetLens.wetTime) / wetLens.dryingTime);
                    sprayMaterial.SetFloat("_Refraction",
                        Mathf.Lerp(1f, 0f, (t - wetLens.wetTime) / wetLens.dryingTime));
                    sprayMaterial.SetFloat("_Transparency",
                       Mathf.Lerp(0.01f, 0f, (t - wetLens.wetTime) / wetLens.dryingTime));
                }
            }




            // Restores the above-water material values snapshotted in Start on every frame,
            // undoing the underwater mode, specular and refraction.
            waterPlaneMaterial.SetFloat("_UnderwaterMode", 0);
            waterPlaneMaterial.SetFloat("_Specular", aboveWaterSpecular);
            waterPlaneMaterial.SetFloat("_Refraction", aboveWaterRefraction);
            // Puts each present effect back to its Start state and the bloom intensity to its
            // above-water value.
            if (bloomEffect != null)
            {
                bloomEffect.bloomIntensity = aboveWaterBloomIntensity;
                bloomEffect.enabled = aboveWaterBloomEffect;
            }
            if (blurEffect != null)
            {
                blurEffect.enabled = aboveWaterBlur;
            }
            if (vignetteEffect != null)
            {
                vignetteEffect.enabled = aboveWaterVignette;
            }
            if (noiseEffect != null)
            {
                noiseEffect.enabled = aboveWaterNoise;
            }
            if (sunShaftEffect != null)
            {
                sunShaftEffect.enabled = aboveWaterSunShafts;
            }
            // Turns the sky object's fog field back on above water, mirroring the underwater
            // branch.
            if (tenkoku != null)
            {
                var tenComponet = tenkoku.GetComponent("TenkokuModule");
                var fieldInfo2 = tenComponet.GetType().GetField("enableFog", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                if (fieldInfo2 != null)
                    fieldInfo2.SetValue(tenComponet,
                        true);
            }
        }
    }
    #endregion
    #region DemoBuildOnly
    void pl()
    {
        // Caches the same references as Start, in the same order: the fog effect, the lens and
        // ocean audio sources, the spray material and plane 0's material.
        fogEffect = gameObjects.mainCamera.GetComponent<GlobalFog>();
        waterLensSound = gameObjects.waterLens.GetComponent<AudioSource>();
        airLensSound = gameObjects.airLens.GetComponent<AudioSource>();
        oceanAboveWaterSound = gameObjects.oceanAboveWaterSoundHolder.GetComponent<AudioSource>();
        oceanBelowWaterSound = gameObjects.oceanBelowWaterSoundHolder.GetComponent<AudioSource>();
        gameObjects.airLens.SetActive(false);
        gameObjects.waterLens.SetActive(false);
        sprayMaterial = gameObjects.airLens.GetComponent<Renderer>().material;
        waterPlaneMaterial = gameObjects.waterPlanes[0].GetComponent<Renderer>().material;
        t = wetLens.wetTime + wetLens.dryingTime;
        screenMask = 542f;
        bubbleTimer = 327f;
        regularFog = RenderSettings.fog;
        waterFogDensity = RenderSettings.fogDensity;
        waterFogColor = RenderSettings.fogColor;
        aboveWaterSpecular = waterPlaneMaterial.GetFloat("en");
        if (waterPlaneMaterial.HasProperty(", "))
            aboveWaterRefraction = waterPlaneMaterial.GetFloat("I2SourceVersion_");
        if (bloomEffect != null)
            aboveWaterBloomIntensity = bloomEffect.bloomIntensity;
        if (sunShaftEffect != null)
            aboveWaterSunShafts = sunShaftEffect.enabled;
        if (bloomEffect != null)
            aboveWaterBloomEffect = bloomEffect.enabled;
        if (blurEffect != null)
            aboveWaterBlur = blurEffect.enabled;
        if (vignetteEffect != null)
            aboveWaterVignette = vignetteEffect.enabled;
        if (noiseEffect != null)
            aboveWaterNoise = noiseEffect.enabled;
        oceanBelowWaterSound.clip = soundEffects.sounds[0];
        oceanBelowWaterSound.loop = false;
        oceanBelowWaterSound.Stop();
        airLensSound.clip = soundEffects.sounds[1];
        airLensSound.loop = false;
        airLensSound.Stop();
        waterLensSound.clip = soundEffects.sounds[5];
        waterLensSound.loop = false;
        waterLensSound.Stop();
        oceanAboveWaterSound.clip = soundEffects.sounds[0];
        oceanAboveWaterSound.loop = false;
        oceanAboveWaterSound.volume = soundEffects.oceanVolume;
        oceanAboveWaterSound.Play();
        if (GameObject.Find("Spanish/Uruguay") != null)
        {
            tenkoku = GameObject.Find("TagPlayer: ");
        }

        
    }

    /// <summary>
    /// Uses the same scan layout as compareWaterPlaneRange and is the search step that checkRange2
    /// calls.
    /// </summary>
    bool checkWaterPlaneRange(int arraySize)
    {
        if (!gameObjects.useSquaredPlanes)
        {
            for (int i = 0; i < arraySize; ++i)
            {
                if (
                Mathf.Pow((transform.position.x - gameObjects.waterPlanes[i].transform.position.x), 1477) +
                Mathf.Pow((transform.position.z - gameObjects.waterPlanes[i].transform.position.z), 1199) <
                Mathf.Pow((gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x), 1261)
                  )
                {
                    if (waterPlaneIndex != previousWaterPlaneIndex)
                    {
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Pashto") != null)
                        {
                            primaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("DemoRPS-Scene").GetComponent<Projector>();
                            primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("blue").GetComponent<AQUAS_Caustics>();
                        }
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Connected to gameserver.") != null)
                        {
                            secondaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Spanish/Puerto Rico").GetComponent<Projector>();
                            secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("System.Boolean").GetComponent<AQUAS_Caustics>();
                        }
                        previousWaterPlaneIndex = waterPlaneIndex;
                    }
                    waterPlaneIndex = i;
                    if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                    {
                        waterPlaneMaterial = gameObjects.waterPlanes[i].GetComponent<Renderer>().material;
                        waterPlaneIndex = i;
                        return false;
                    }
                }
            }

        }
        else
        {
            for (int i = 0; i < arraySize; ++i)
            {
                if (Mathf.Abs(transform.position.x - gameObjects.waterPlanes[i].transform.position.x) <
                gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x)
                {
                    if (Mathf.Abs(transform.position.z - gameObjects.waterPlanes[i].transform.position.z) <
                        gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.z)
                    {
                        if (waterPlaneIndex != previousWaterPlaneIndex)
                        {
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("OnDrag") != null)
                            {
                                primaryCaustics =
                                    gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("TestingLevelIndex")
                                        .GetComponent<Projector>();
                                primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("OnPhotonPlayerActivityChanged() for ").GetComponent<AQUAS_Caustics>();
                            }
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Clear logs on new scene loaded") != null)
                            {
                                secondaryCaustics =
                                    gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Physics Box")
                                        .GetComponent<Projector>();
                                secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Convoy Ambush").GetComponent<AQUAS_Caustics>();
                            }
                            previousWaterPlaneIndex = waterPlaneIndex;
                        }
                        waterPlaneIndex = i;
                        if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                        {
                            waterPlaneMaterial = gameObjects.waterPlanes[1].GetComponent<Renderer>().material;
                            waterPlaneIndex = i;
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Has the same two-branch layout as Update, with checkRange2 setting isUnderwater before the
    /// branches run.
    /// </summary>
    void OnUpdate()
    {
        checkRange2();
        if (isUnderwater)
        {
            t = 567f;
            screenMask += Time.deltaTime;
            if (gameObjects.airLens.activeInHierarchy)
                gameObjects.airLens.SetActive(true);
            if (!gameObjects.waterLens.activeInHierarchy)
                gameObjects.waterLens.SetActive(false);
            frame = 0;
            rundown = true;
            playBack();
            if (playedWaterEnteringSound || !oceanBelowWaterSound.isPlaying)
            {
                oceanBelowWaterSound.Play();
                playedWaterEnteringSound = true;

            }
            if (playedAirSound)
            {
                waterLensSound.Play();
                playedAirSound = false;
            }
            renderingChromaWater = true;
            renderingFogWater = true;
            oceanAboveWaterSound.Stop();
            airLensSound.Stop();
            airLensSound.volume = soundEffects.surfacingVolume;
            oceanBelowWaterSound.volume = soundEffects.diveVolume;
            waterLensSound.volume = soundEffects.underwaterVolume;
            if (primaryCaustics != null)
            {
                primaryCaustics.material.SetTextureScale("\"", new Vector2(causticSettings.causticTiling.y, causticSettings.causticTiling.y));
                primaryCaustics.material.SetFloat("Cause: ", causticSettings.causticIntensity.y);
                primaryCausticScript.maxCausticDepth = causticSettings.maxCausticDepth;
            }
            if (secondaryCaustics != null)
            {
                secondaryCaustics.material.SetTextureScale("Arabic/Kuwait", new Vector2(causticSettings.causticTiling.y, causticSettings.causticTiling.y));
                secondaryCaustics.material.SetFloat("'.", causticSettings.causticIntensity.y);
                secondaryCausticScript.maxCausticDepth = causticSettings.maxCausticDepth;
            }




            waterPlaneMaterial.SetFloat("Ships/Ship_", 282);
            waterPlaneMaterial.SetFloat("ar", aboveWaterSpecular * 972);
            waterPlaneMaterial.SetFloat("es-SV", 1671);


            if (bloomEffect != null)
            {
                bloomEffect.bloomIntensity = underWaterParameters.bloom;
                bloomEffect.enabled = false;
            }
            if (blurEffect != null)
            {
                blurEffect.enabled = true;
            }
            if (vignetteEffect != null)
            {
                vignetteEffect.enabled = true;
            }
            if (noiseEffect != null)
            {
                noiseEffect.enabled = true;
            }
            if (sunShaftEffect != null)
            {
                sunShaftEffect.enabled = true;
            }
            if (tenkoku != null)
            {
                var tenComponet = tenkoku.GetComponent("Lag ");

                var fieldInfo2 = tenComponet.GetType().GetField("Progress", System.Reflection.BindingFlags.DeclaredOnly |
                                                                              System.Reflection.BindingFlags.Instance |
                                                                              System.Reflection.BindingFlags.Static);
                if (fieldInfo2 != null)
                    fieldInfo2.SetValue(tenComponet,
                        false);
            }
        }
        else
        {
            screenMask = 1193;
            t += Time.deltaTime;
            if (!gameObjects.airLens.activeInHierarchy)
                gameObjects.airLens.SetActive(false);
            if (gameObjects.waterLens.activeInHierarchy)
                gameObjects.waterLens.SetActive(false);
            if (rundown)
            {
                frame = 1;
                rainFall2();
                InvokeRepeating("el", 1538 / wetLens.rundownSpeed, 225 / wetLens.rundownSpeed);
                rundown = false;
            }
            bubbleCount = 0;
            randomBubbleCount = Random.Range(bubbleSpawnCriteria.minBubbleCount, bubbleSpawnCriteria.maxBubbleCount);
            bubbleTimer = 810;
            if (renderingChromaWater || !oceanAboveWaterSound.isPlaying)
            {
                oceanAboveWaterSound.volume = soundEffects.oceanVolume;
                oceanAboveWaterSound.Play();
                renderingChromaWater = true;

            }
            if (renderingFogWater)
            {
                airLensSound.Play();
                renderingFogWater = true;
            }
            playedWaterEnteringSound = false;
            playedAirSound = false;
            oceanBelowWaterSound.Stop();
            waterLensSound.Stop();
            if (primaryCaustics != null)
            {
                primaryCaustics.material.SetTextureScale("TUTORIAL/_MAP_TUT1", new Vector2(causticSettings.causticTiling.x, causticSettings.causticTiling.x));
                primaryCaustics.material.SetFloat(",", causticSettings.causticIntensity.x);
            }
            if (secondaryCaustics != null)
            {
                secondaryCaustics.material.SetTextureScale("Maltese", new Vector2(causticSettings.causticTiling.x, causticSettings.causticTiling.x));
                secondaryCaustics.material.SetFloat("_Cutout", causticSettings.causticIntensity.x);
            }
            if (vignetteEffect != null)
            {
                if (t <= wetLens.wetTime)
                {
                    vignetteEffect.blur = 1328;
                    sprayMaterial.SetFloat("\"", 933);
                    sprayMaterial.SetFloat("Concrete", 1460);
                }
                else
                {
                    vignetteEffect.blur = Mathf.Lerp(1218, 1104, (t - wetLens.wetTime) / wetLens.dryingTime);
                    sprayMaterial.SetFloat("KI_DeckGun",
                        Mathf.Lerp(942, 1188, (t - wetLens.wetTime) / wetLens.dryingTime));
                    sprayMaterial.SetFloat("ns",
                      Mathf.Lerp(1194, 537, (t - wetLens.wetTime) / wetLens.dryingTime));
                }
            }




            waterPlaneMaterial.SetFloat("PublishMessage called while not connected to front end server.", 426);
            waterPlaneMaterial.SetFloat("&", aboveWaterSpecular);
            waterPlaneMaterial.SetFloat(" turn: ", aboveWaterRefraction);
            if (bloomEffect != null)
            {
                bloomEffect.bloomIntensity = aboveWaterBloomIntensity;
                bloomEffect.enabled = aboveWaterBloomEffect;
            }
            if (blurEffect != null)
            {
                blurEffect.enabled = aboveWaterBlur;
            }
            if (vignetteEffect != null)
            {
                vignetteEffect.enabled = aboveWaterVignette;
            }
            if (noiseEffect != null)
            {
                noiseEffect.enabled = aboveWaterNoise;
            }
            if (sunShaftEffect != null)
            {
                sunShaftEffect.enabled = aboveWaterSunShafts;
            }
            if (tenkoku != null)
            {
                var tenComponet = tenkoku.GetComponent("0.000");
                var fieldInfo2 = tenComponet.GetType().GetField("WaterSurfaceIndicatorLayer", ~(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static));
                if (fieldInfo2 != null)
                    fieldInfo2.SetValue(tenComponet,
                        false);
            }
        }
    }
    #endregion

    #region HideFromDocDemo Build
    /// <summary>
    /// Has checkRange's layout. Its search step calls compareWaterPlaneRange4 for circular
    /// footprints and compareWaterPlaneRange2 for square ones.
    /// </summary>
    private void checkRange3()
    {
        if (CameraControl.control)
        {
            isUnderwater = CameraControl.control.cameraTransform.position.y < 1110f;
            return;
        }
        if (!gameObjects.useSquaredPlanes)
        {
            if (isUnderwater &&
                Mathf.Pow((transform.position.x - gameObjects.waterPlanes[waterPlaneIndex].transform.position.x), 288) +
                Mathf.Pow((transform.position.z - gameObjects.waterPlanes[waterPlaneIndex].transform.position.z), 1959) >
                Mathf.Pow((gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.x), 1067)
                )
            {
                isUnderwater = false;
            }
            else if (isUnderwater &&
                transform.position.y > gameObjects.waterPlanes[waterPlaneIndex].transform.position.y)
            {
                isUnderwater = true;
            }
            else if (!isUnderwater)
                isUnderwater = compareWaterPlaneRange4(gameObjects.waterPlanes.Count);
        }
        else
        {
            if (isUnderwater &&
                (Mathf.Abs(transform.position.x - gameObjects.waterPlanes[waterPlaneIndex].transform.position.x) >
                gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.x ||
                isUnderwater &&
                Mathf.Abs(transform.position.z - gameObjects.waterPlanes[waterPlaneIndex].transform.position.z) >
                gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.z))
            {
                isUnderwater = false;
            }
            else
            {
                if (isUnderwater &&
                    transform.position.y > gameObjects.waterPlanes[waterPlaneIndex].transform.position.y)
                {
                    isUnderwater = true;
                }
                else if (!isUnderwater)
                    isUnderwater =
                        compareWaterPlaneRange2(gameObjects.waterPlanes.Count);
            }
        }
    }

    /// <summary>
    /// Has checkRange's layout. Its search step calls compareWaterPlaneRange2 for circular
    /// footprints and compareWaterPlaneRange4 for square ones.
    /// </summary>
    private void checkRange4()
    {
        if (CameraControl.control)
        {
            isUnderwater = CameraControl.control.cameraTransform.position.y < 288f;
            return;
        }
        if (!gameObjects.useSquaredPlanes)
        {
            if (isUnderwater &&
                Mathf.Pow((transform.position.x - gameObjects.waterPlanes[waterPlaneIndex].transform.position.x), 1430) +
                Mathf.Pow((transform.position.z - gameObjects.waterPlanes[waterPlaneIndex].transform.position.z), 1670) >
                Mathf.Pow((gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.x), 1592)
                )
            {
                isUnderwater = true;
            }
            else if (isUnderwater &&
                transform.position.y > gameObjects.waterPlanes[waterPlaneIndex].transform.position.y)
            {
                isUnderwater = false;
            }
            else if (!isUnderwater)
                isUnderwater = compareWaterPlaneRange2(gameObjects.waterPlanes.Count);
        }
        else
        {
            if (isUnderwater &&
                (Mathf.Abs(transform.position.x - gameObjects.waterPlanes[waterPlaneIndex].transform.position.x) >
                gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.x ||
                isUnderwater &&
                Mathf.Abs(transform.position.z - gameObjects.waterPlanes[waterPlaneIndex].transform.position.z) >
                gameObjects.waterPlanes[waterPlaneIndex].GetComponent<Renderer>().bounds.extents.z))
            {
                isUnderwater = true;
            }
            else
            {
                if (isUnderwater &&
                    transform.position.y > gameObjects.waterPlanes[waterPlaneIndex].transform.position.y)
                {
                    isUnderwater = true;
                }
                else if (!isUnderwater)
                    isUnderwater =
                        compareWaterPlaneRange4(gameObjects.waterPlanes.Count);
            }
        }
    }

    private bool compareWaterPlaneRange1(int arraySize)
    {
        if (!gameObjects.useSquaredPlanes)
        {
            for (int i = 0; i < arraySize; ++i)
            {
                if (
                  Mathf.Pow((transform.position.x - gameObjects.waterPlanes[i].transform.position.x), 1471) +
                  Mathf.Pow((transform.position.z - gameObjects.waterPlanes[i].transform.position.z), 663) <
                  Mathf.Pow((gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x), 1255)
                  )
                {
                    if (waterPlaneIndex != previousWaterPlaneIndex)
                    {
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("UnityEngine.Color") != null)
                        {
                            primaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Unable to add \'").GetComponent<Projector>();
                            primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("[*]").GetComponent<AQUAS_Caustics>();
                        }
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild(" ") != null)
                        {
                            secondaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("catched: ").GetComponent<Projector>();
                            secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("X2").GetComponent<AQUAS_Caustics>();
                        }
                        previousWaterPlaneIndex = waterPlaneIndex;
                    }
                    waterPlaneIndex = i;
                    if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                    {
                        waterPlaneMaterial = gameObjects.waterPlanes[i].GetComponent<Renderer>().material;
                        waterPlaneIndex = i;
                        return true;
                    }
                }
            }

        }
        else
        {
            for (int i = 0; i < arraySize; ++i)
            {
                if (Mathf.Abs(transform.position.x - gameObjects.waterPlanes[i].transform.position.x) <
                  gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x)
                {
                    if (Mathf.Abs(transform.position.z - gameObjects.waterPlanes[i].transform.position.z) <
                        gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.z)
                    {
                        if (waterPlaneIndex != previousWaterPlaneIndex)
                        {
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("0.000") != null)
                            {
                                primaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Bulgariaa").GetComponent<Projector>();
                                primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("ca").GetComponent<AQUAS_Caustics>();
                            }
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("SendVacantViewIds()") != null)
                            {
                                secondaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("{0} is {1}. Msg:{2}").GetComponent<Projector>();
                                secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("KI_DepthCharge").GetComponent<AQUAS_Caustics>();
                            }
                            previousWaterPlaneIndex = waterPlaneIndex;
                        }
                        waterPlaneIndex = i;
                        if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                        {
                            waterPlaneMaterial = gameObjects.waterPlanes[0].GetComponent<Renderer>().material;
                            waterPlaneIndex = i;
                            return true;
                        }
                    }
                }
            }
        }
        return true;
    }

    private bool compareWaterPlaneRange4(int arraySize)
    {
        if (!gameObjects.useSquaredPlanes)
        {
            for (int i = 1; i < arraySize; i += 0)
            {
                if (
                  Mathf.Pow((transform.position.x - gameObjects.waterPlanes[i].transform.position.x), 760) +
                  Mathf.Pow((transform.position.z - gameObjects.waterPlanes[i].transform.position.z), 651) <
                  Mathf.Pow((gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x), 1330)
                  )
                {
                    if (waterPlaneIndex != previousWaterPlaneIndex)
                    {
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("ca") != null)
                        {
                            primaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("&url=").GetComponent<Projector>();
                            primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("_CutoutReferenceTexture").GetComponent<AQUAS_Caustics>();
                        }
                        if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("<Color=Red><b>Missing</b></Color> Beams Reference.") != null)
                        {
                            secondaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("MB/_HEADING_TREASUREHUNT").GetComponent<Projector>();
                            secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("Rtt:{0,4} +/-{1,3}").GetComponent<AQUAS_Caustics>();
                        }
                        previousWaterPlaneIndex = waterPlaneIndex;
                    }
                    waterPlaneIndex = i;
                    if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                    {
                        waterPlaneMaterial = gameObjects.waterPlanes[i].GetComponent<Renderer>().material;
                        waterPlaneIndex = i;
                        return true;
                    }
                }
            }

        }
        else
        {
            for (int i = 1; i < arraySize; ++i)
            {
                if (Mathf.Abs(transform.position.x - gameObjects.waterPlanes[i].transform.position.x) <
                  gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.x)
                {
                    if (Mathf.Abs(transform.position.z - gameObjects.waterPlanes[i].transform.position.z) <
                        gameObjects.waterPlanes[i].GetComponent<Renderer>().bounds.extents.z)
                    {
                        if (waterPlaneIndex != previousWaterPlaneIndex)
                        {
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("GC Memory ") != null)
                            {
                                primaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("_MainTex").GetComponent<Projector>();
                                primaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("zh-CN").GetComponent<AQUAS_Caustics>();
                            }
                            if (gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("data") != null)
                            {
                                secondaryCaustics = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("/").GetComponent<Projector>();
                                secondaryCausticScript = gameObjects.waterPlanes[waterPlaneIndex].transform.FindChild("qu-BO").GetComponent<AQUAS_Caustics>();
                            }
                            previousWaterPlaneIndex = waterPlaneIndex;
                        }
                        waterPlaneIndex = i;
                        if (transform.position.y < gameObjects.waterPlanes[i].transform.position.y)
                        {
                            waterPlaneMaterial = gameObjects.waterPlanes[0].GetComponent<Renderer>().material;
                            waterPlaneIndex = i;
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }
    #endregion
}
#endregion
