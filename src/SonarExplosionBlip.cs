using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

public class SonarExplosionBlip : MonoBehaviour {
	public Transform thisTransform;
	public UISprite thisSprite;

	public AnimationCurve sizeCurve;
	public AnimationCurve alphaCurve;
	
	public static List<SonarExplosionBlip> activeExplosionBlips;
	
	private float blipDuration;
	private float blipSize;

	private bool isBlipping;

	private float lastBlipTime;

	public static void ClearSonarExplosionBlips()
	{
		if (activeExplosionBlips == null)
		{
			return;
		}
		int index = 0;
		int l = activeExplosionBlips.Count;
		while(index < l)
		{
			// EndEffect does not remove from the list, so iterating by index is fine; the list is
			// emptied afterwards. If no blip was ever set up, the list is still null and there
			// is nothing to clear.
			activeExplosionBlips[index].EndEffect();
			index++;
		}
		activeExplosionBlips.Clear();
	}
	
	public void SetUpSonarExplosionBlip (Transform _parentTransform, Vector3 _position, float _duration, float _size)
	{
		thisTransform.SetParent(_parentTransform);
		thisTransform.localScale = Vector3.one;
		thisTransform.localPosition = _position;
		
		blipSize = _size;
		blipDuration = _duration;
		
		thisSprite.enabled = true;
		isBlipping = true;
		lastBlipTime = Time.time;
		
		if (activeExplosionBlips == null)
		{
			activeExplosionBlips = new List<SonarExplosionBlip>();
		}
		
		activeExplosionBlips.Add(this);
	}

	void Update () {
		if(isBlipping)
		{
			// Normalised progress: 0.6s into a 1.5s blip gives t = 0.4. A zero duration makes t
			// infinite at once, ending on the first frame.
			float t = (Time.time - lastBlipTime)/blipDuration;
			
			if(t > 1)
			{
				// Remove from the static list before despawning, so the list only holds live
				// blips. The list must exist here, since SetUp created it before Update could run
				// with isBlipping set.
				activeExplosionBlips.Remove(this);
				EndEffect();
				return;
			}
			
			thisSprite.width = Mathf.RoundToInt(blipSize * sizeCurve.Evaluate(t));
			thisSprite.alpha =  Mathf.Clamp01(  alphaCurve.Evaluate(t) );
		}
	}

	public void EndEffect () {
		 isBlipping = false;
		 thisSprite.enabled = false;
		 PoolManager.Pools["SonarExplosionBlipPool"].Despawn(thisTransform);
	}
}
