using UnityEngine;
[AddComponentMenu("AQUAS/Bubble Morph")]

/// <summary>
/// Morphs a mesh by "pinching" and "expanding" its vertices, as if it was "breathing" and simulating natural motion
/// </summary>
public class AQUAS_BubbleMorph : MonoBehaviour {

	//create a public variable for the duration of the entire pinching cycle
	[Header("Duration of a full morphing cycle")][Space(5)]
	public float tTarget;

	//create a SkinnedMeshRender variable for the mesh to be morphed
	SkinnedMeshRenderer skin;

	//timer for the main cycle
	float t;

	//timer for the keyframe interpolations
	float t2;

	// Use this for initialization
	void Start () {
		// Needs a SkinnedMeshRenderer on this object with at least two blend shapes (indices 0 and
		// 1).
		skin = GetComponent<SkinnedMeshRenderer> ();
	}

	// Update is called once per frame
	void Update () {
		t+=Time.deltaTime;
		t2+=Time.deltaTime;


		// The loop runs for tTarget*2 seconds, in four phases of tTarget/2 each, with blend shapes
		// 0 and 1 always moving in opposite directions.
		if(t<(tTarget/2)){
			this.skin.SetBlendShapeWeight(0,Mathf.Lerp (0, 50, t/(tTarget/2)));
			this.skin.SetBlendShapeWeight(1,Mathf.Lerp (50, 0, t/(tTarget/2)));
		} 
		else if(t>=(tTarget/2) && t<tTarget){
			this.skin.SetBlendShapeWeight(0,Mathf.Lerp (50, 100, (t-tTarget/2)/(tTarget/2)));
			this.skin.SetBlendShapeWeight(1,Mathf.Lerp (0, 50, (t-tTarget/2)/(tTarget/2)));
		} 
		else if(t>=tTarget && t<tTarget*1.5f){
			this.skin.SetBlendShapeWeight(0,Mathf.Lerp (100, 50, (t-tTarget)/(tTarget/2)));
			this.skin.SetBlendShapeWeight(1,Mathf.Lerp (50, 100, (t-tTarget)/(tTarget/2)));
		} 
		else if(t>=tTarget*1.5f && t<tTarget*2f){
			this.skin.SetBlendShapeWeight(0,Mathf.Lerp (50, 0, (t-tTarget*1.5f)/(tTarget/2)));
			this.skin.SetBlendShapeWeight(1,Mathf.Lerp (100, 50, (t-tTarget*1.5f)/(tTarget/2)));
		} 
		else {
			// Resetting here sets no weights, so the previous frame's weights hold for one frame.
			// If tTarget is zero or negative, every branch above fails, t resets each frame and no
			// weight is ever set.
			t = 0;
		}
	}
}
