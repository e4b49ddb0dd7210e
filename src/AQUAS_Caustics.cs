/*
 * Cycles a projector material's caustic texture through frames at a fixed rate and ties its depth
 * fade to the parent's height minus a maximum depth.
 */
using UnityEngine;

public class AQUAS_Caustics : MonoBehaviour 
{
	public float fps;
	public Texture2D[] frames;
	public float maxCausticDepth;
	int frameIndex;
	Projector cp;
	void Start () {
		cp = GetComponent<Projector>();
		CauFrame();
		InvokeRepeating("CauFrame", 1f / fps, 1f / fps);
		cp.material.SetFloat("_WaterLevel", transform.parent.transform.position.y);
		cp.material.SetFloat( "_DepthFade", transform.parent.transform.position.y - maxCausticDepth );
		}
	void Update () {
		// Recomputed every frame so the fade follows the parent as it moves vertically.
		cp.material.SetFloat("_DepthFade", transform.parent.transform.position.y - maxCausticDepth);
		}
	void CauFrame() {
		cp.material.SetTexture ("_Texture", frames [frameIndex]);
		// Wraps the index, so with 4 frames index 3 returns to 0.
		frameIndex = ++frameIndex % frames.Length;
		}
}
