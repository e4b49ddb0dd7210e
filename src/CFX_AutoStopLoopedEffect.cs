	using UnityEngine;
	
	//-------------------------------------------------------------------------------
	// Auto Stop Looped Effect 
	// Stops any looped particle effect after a certain duration should it not be 
	// stopped by another script.
	//-------------------------------------------------------------------------------
	
	[RequireComponent (typeof(ParticleSystem))]
	
	public class CFX_AutoStopLoopedEffect : MonoBehaviour 
	{
		/// <summary>
		/// Zero or negative means the effect is never stopped.
		/// </summary>
		public float effectDuration = 2.5f;
		
		private float timeLeft;
	
		// Update is called once per frame
		private void Update () 
		{
			if (timeLeft > 0) 
			{
				timeLeft -= Time.deltaTime;
				// Only the frame that crosses zero stops the effect; afterwards timeLeft stays
				// non-positive and nothing reruns.
				if (timeLeft <= 0)
				{
					GetComponent<ParticleSystem>().Stop(true);
	
					CFX_Demo_Translate translateScript = gameObject.GetComponent<CFX_Demo_Translate>();
	
					if (translateScript)
					{
						translateScript.enabled = false;
					}
				}
			}
		}
	
		private void OnEnable() 
		{
			// Restarts the countdown on every enable, so a pooled or reactivated effect runs its
			// full duration again.
			timeLeft = effectDuration;
		}
	}
