/*
 * Finds an Animation on this object or a child, plays the clip named exactly "idle" on layer 0,
 * and collects every other clip whose name starts with "idle" on layer 1. Update then cross-fades
 * one collected clip each time a randomized timer expires. The component removes itself when there
 * is no Animation or no extra idle clip.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Attach this script to any object with an Animation, or a child that has one, to play idle animations.
/// </summary>

[AddComponentMenu("NGUI/Examples/Play Idle Animations")]
public class PlayIdleAnimations : MonoBehaviour {
	List<AnimationClip> idleAnimations = new List<AnimationClip>();

	Animation mAnim;

	void Start(){
		mAnim = GetComponentInChildren<Animation>();

		if (mAnim == null){
			Debug.LogWarning(NGUITools.GetHierarchy(gameObject) + " has no Animation component");
			Destroy(this);
		}else{
			foreach (AnimationState state in mAnim){

				if (state.clip.name == "idle"){
					state.layer = 0;
					m_lastAnimation = state.clip;
					mAnim.Play(m_lastAnimation.name);
				}
				else if (state.clip.name.StartsWith("idle")){
					state.layer = 1;
					idleAnimations.Add(state.clip);
				}
			}

			if (idleAnimations.Count == 0) Destroy(this);
		}
	}
	
	/// <summary>
	/// Starts at zero, so the first Update after Start plays a collected clip at once.
	/// </summary>
	float mNextPlay = 0f;
	AnimationClip m_lastAnimation = null;
	int m_shuffleBump = 0;

      void Update()
      {
            if (mNextPlay < Time.time)
            {
                  if (idleAnimations.Count == 1)
                  {
                        AnimationClip clip = idleAnimations[0];
                        mNextPlay = Time.time + clip.length + UnityEngine.Random.Range(5f, 15f);
                        mAnim.CrossFade(clip.name);
                  }
                  else
                  {
                        // The integer Range excludes its maximum, so with three clips rand is 0 or
                        // 1; a repeat of the last pick moves to the next index, which is the only
                        // way index 2 is reached.
                        int rand = UnityEngine.Random.Range(0, idleAnimations.Count - 1);
                        if (m_shuffleBump == rand)
                        {
                              rand++;
                              if (rand >= idleAnimations.Count) rand = 0;
                        }
                        m_shuffleBump = rand;
                        AnimationClip clip = idleAnimations[rand];
                        mNextPlay = Time.time + clip.length + UnityEngine.Random.Range(2f, 8f);
                        mAnim.CrossFade(clip.name);
                  }
            }
      }
}
