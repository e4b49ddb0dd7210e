using UnityEngine;
using System.Collections;
//This script is fired by instantiated bullethole prefab
//Attach it to any bullethole prefab
//NOTICE: All bullet holes use the .mesh UV values of the same object itself
//This is because each of the bullet holes require to point to a different tiling for uv animation. 
//This effect will be broken if you enable dynamic batching for the meshes your prefab is attached to
//To fix this, please exclude the prefab from dynamic batching (have a different tag than Untagged)

[RequireComponent(typeof(MeshFilter))]
public class WFX_BulletHoleDecal : MonoBehaviour
{
    //Lifetime of a bulletdecal before starting to fade it
    public float lifetime = 10;
    //Higher = fade will start later, Lower = fade will start earlier (e. g. quick dispersal)
    public float fadeoutpercent = 80;
    //One-time only Cache for the current actual fading lifetime calculation
    private float fadeoutlifetime;
    //One-time only Cache for the time the fading begins
    private float fadeoutfadestart;
    //Cache of the material's tint color and its original alpha
    private Color matcolor;
    private float matcoloralpha;
    //Tiles of this object's UVs of the particle texture
    public Vector2 frames;
    //Script can change the object's rotation when instantiated
    public bool randomRotation;
    //Script can deactivate the object instead of destroying it
    public bool deactivate;

    //One-time only caching to avoid the CPU overhead caused by multiple renderer.material.color calls
    void Awake()
    {
        // Reading .material gives this object its own material, so fading one decal leaves the
        // others unchanged.
        matcolor = GetComponent<Renderer>().material.GetColor("_TintColor");
        matcoloralpha = matcolor.a;
    }

    //Look up random uv tiling and set object rotation
    void OnEnable()
    {
        // Picks one of the frames.x * frames.y tiles. For example, with frames (4,2) there are 8
        // tiles, and i = 5 gives row 1 and col 1.
        int i = Random.Range(0, (int)(frames.x * frames.y));
        int row = (int)(i % frames.x);
        int col = (int)(i / frames.x);
        Vector2[] vector2Array = new[] { new Vector2(0f, 0f), new Vector2(0f, 1f), new Vector2(1f, 0f), new Vector2(1f, 1f) };
        Vector2[] vector2Array1 = new Vector2[4];
        for (int a = 0; a < 4; a++)
        {
            // Maps the unit quad corners onto the chosen tile. For example, row 1 of 4 spans x
            // from 0.25 to 0.5.
            vector2Array1[a].x = (vector2Array[a].x + row) * (1f / frames.x);
            vector2Array1[a].y = (vector2Array[a].y + col) * (1f / frames.y);
        }
        // Reading .mesh gives this object its own mesh copy, so each decal keeps its own tile.
        GetComponent<MeshFilter>().mesh.uv = vector2Array1;

        if (randomRotation)
        {
            // The rotation is relative, so it adds to the previous angle when the object is
            // reused.
            transform.Rotate(0f, 0f, Random.Range(0f, 360f), Space.Self);
        }


        //One-time only calculations during OnEnable (it should never be manually changed during runtime)
        fadeoutlifetime = lifetime;
        // The fade starts when this much lifetime is left. For example, lifetime 10 and
        // fadeoutpercent 80 give 8, so the fade begins after 2 seconds have passed.
        fadeoutfadestart = fadeoutlifetime * (fadeoutpercent / 100f);

        //Ensure proper order of operations!
        //Reset matcolor first (to prevent potential no alpha fade on second playout)
        matcolor.a = matcoloralpha;
        //Apply the restored color to the material
        GetComponent<Renderer>().material.SetColor("_TintColor", matcolor);

        // Drops any running fade so that a re-enabled decal restarts with its full lifetime.
        StopAllCoroutines();
        StartCoroutine("RunFade");

    }

    //Manage lifetime and fade
    IEnumerator RunFade()
    {
        while (fadeoutlifetime > 0)
        {
            fadeoutlifetime -= Time.deltaTime;
            //Fade based on fading progress
            if (fadeoutlifetime <= fadeoutfadestart)
            {
                // Alpha scales with the share of the fade window that is left. For example, with 4
                // of 8 seconds left, alpha is half the original.
                matcolor.a = Mathf.Lerp(0f, matcoloralpha, fadeoutlifetime / fadeoutfadestart);
                GetComponent<Renderer>().material.SetColor("_TintColor", matcolor);
            }
            yield return null;
        }

        //Deactivate or destroy GameObject after fadeout
        if (deactivate)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            GameObject.Destroy(gameObject);
        }

    }

}
