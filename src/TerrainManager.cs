/*
 * Sets up a Unity terrain from the graphics settings and works out depth-based values for
 * underwater rendering. On start it sets the terrain's pixel error, picks the high or low quality
 * terrain material with the matching sea bed renderer, and may load an underwater plants prefab
 * through a coroutine. Awake and Start both store this instance in the static manager field so
 * other code can reach it. ResetBaseMapDistance restores the base map distance and moves the sea
 * bed with the camera's height, and three getters map a water depth onto lighting, ambient and
 * shadow values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TerrainManager : MonoBehaviour
{
    public Terrain gameTerrain;
    public float baseMapDisance;

    public float terrainSize;

    public float mapMaxZoom;
    public float mapMidZoom;
    public float mapMinZoom;

    public int terrainMaxPixelError;
    public int terrainMinPixelError;

    public Transform thisTransform;

    public string terrainMapLocation;
    public string sceneName;

    public Material highQualityTerrainMaterial;
    public Material lowQualityTerrainMaterial;

    [Header("Sea bed Parameters")]
    public Transform seaBedTransform;
    public Renderer seaBedLQRenderer;
    public Renderer seaBedHQRenderer;
    public float seaBedOffSetMaxLimit;
    public float seaBedOffSetMinLimit;
    public float seaBedOffSetStartDepth;

    [Header("UnderWater Shadow and lighting")]
    public float maxdepth;
    public float lightingPowerMaxBound;
    public float lightingPowerMinBound;
    public float ambientLightingPowerMaxBound;
    public float ambientLightingPowerMinBound;
    public float shadowPowerMaxBound;
    public float shadowPowerMinBound;

    [Header("UnderWater Plants")]
    public string underWaterPlantsResourceLocation;
    public Vector3 underWaterPlantsLocation;
    private int numPlant;
    private Transform currentPlantTransform;
    public static TerrainManager manager;
    GameObject thisPlants;
    /// <summary>
    /// Keeps the requested plant visibility until the plants object exists, and
    /// SpawnUnderWaterPlants applies it once the object is instantiated.
    /// </summary>
    bool isPlantsActive;

    [HeaderAttribute("Island difficulty Parameters")]
    public float enemyOffensiveMulti = 1;
    public float enemyDefensiveMulti = 1;
    public float terrainBorderSize = 1000;

    void Awake ()
    {
        manager = this;
    }


    void Start ()
    {
        manager = this;
        // InverseLerp clamps the quality to 0..1, so quality at or below 0 gives the max
        // pixel error and at or above 1 gives the min. For example, 0.5 gives the midpoint
        // of the two.
        int terrainPixelError = Mathf.RoundToInt(Mathf.Lerp(terrainMaxPixelError, terrainMinPixelError, 
            Mathf.InverseLerp(0f, 1f, GraphicsManager.settings.terrainQuality)));
        gameTerrain.heightmapPixelError = terrainPixelError;

        // A quality of exactly 0.5 counts as high quality, and the matching sea bed renderer is
        // enabled while the other is disabled.
        if(GraphicsManager.settings.terrainQuality < 0.5f)
        {
            gameTerrain.materialTemplate = lowQualityTerrainMaterial;
            seaBedLQRenderer.enabled = true;
            seaBedHQRenderer.enabled = false;
        }
        else
        {
            gameTerrain.materialTemplate = highQualityTerrainMaterial;
            seaBedLQRenderer.enabled = false;
            seaBedHQRenderer.enabled = true;
        }

        if (GraphicsManager.settings.underWaterPlantsOn)
        {
            isPlantsActive = true;
            StartCoroutine("SpawnUnderWaterPlants");
        }
    }

    /// <summary>
    /// A call made before the plants exist is stored in isPlantsActive rather than lost. Once they
    /// exist, SetActive runs only when the state actually changes.
    /// </summary>
    public void TogglePlants(bool setActive)
    {
        if(thisPlants != null)
        {
            if(thisPlants.activeInHierarchy != setActive)
            {
                thisPlants.SetActive(setActive);
            }
        }
        else
        {
            isPlantsActive = setActive;
        }
    }

    IEnumerator SpawnUnderWaterPlants()
    {
        Object loadedPlants = Resources.Load(underWaterPlantsResourceLocation);
        // Resources.Load has already returned, so yielding the plain object just waits one frame
        // before instantiating.
        yield return loadedPlants;
        thisPlants = GameObject.Instantiate((GameObject)loadedPlants, Vector3.zero, Quaternion.identity);
        currentPlantTransform = thisPlants.transform;
        // Parenting comes before setting localPosition so that underWaterPlantsLocation is
        // measured from thisTransform.
        currentPlantTransform.SetParent(thisTransform);
        currentPlantTransform.localPosition = underWaterPlantsLocation;
        thisPlants.SetActive(isPlantsActive);
    }

    public void ResetBaseMapDistance()
    {
        if(gameTerrain.basemapDistance != baseMapDisance)
        {
            gameTerrain.basemapDistance = baseMapDisance;
        }

        //make seabed move vertically with camera position for large bodies of water
        if(CameraControl.control)
        {
            // The camera's height above this transform is clamped to 0..seaBedOffSetStartDepth.
            // For example, a start depth of 100 and a camera 50 above gives the midpoint of the
            // min and max limits.
            float heightOffSet = Mathf.Lerp(seaBedOffSetMinLimit, seaBedOffSetMaxLimit, Mathf.InverseLerp(0, seaBedOffSetStartDepth, CameraControl.control.cameraTransform.position.y - thisTransform.position.y));
            seaBedTransform.localPosition = new Vector3(seaBedTransform.localPosition.x, heightOffSet, seaBedTransform.localPosition.z);
        }
    }

    public float GetLightingPower (float waterDepth)
    {
        // Depth 0 or less gives the max bound, and maxdepth or more gives the min bound. With
        // bounds 1 and 0, maxdepth 100 and depth 25, this returns 0.75.
        return Mathf.Lerp(lightingPowerMaxBound, lightingPowerMinBound, Mathf.InverseLerp(0, maxdepth, waterDepth));
    }

    public float GetAmbientLightingPower(float waterDepth)
    {
        // Uses the same clamped depth mapping as GetLightingPower, applied to the ambient bounds.
        return Mathf.Lerp(ambientLightingPowerMaxBound, ambientLightingPowerMinBound, Mathf.InverseLerp(0, maxdepth, waterDepth));
    }

    public float GetShadowFarClipPlane (float waterDepth)
    {
        // Uses the same depth mapping, applied to the shadow bounds.
        return Mathf.Lerp(shadowPowerMaxBound, shadowPowerMinBound, Mathf.InverseLerp(0, maxdepth, waterDepth));
    }
}
