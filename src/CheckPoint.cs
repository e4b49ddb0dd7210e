/*
 * Mission checkpoint that a gameplay manager enables and then polls. EnableCheckPoint clears both
 * progress flags, blanks optional settings whose has-switch is off, and runs per-type setup such
 * as starting a timer or gathering vessels to watch. Each ValidateCheckPoint call tests the type's
 * condition until it holds, marking the checkpoint assertive, then sets isTriggered once waitTime
 * seconds have passed. TriggerCheckPoint forces the condition from outside, which is the only way
 * a CodeControlled checkpoint advances.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class CheckPoint : MonoBehaviour {
	public CheckPointType checkPointType;
	public CheckPointMessageType messageType;
	public string checkPointStartMessage;
	public string checkPointMessageId;
	public Transform checkPointTarget;
	public Transform checkPointArea;
	
	public float waitTime;
	public float triggerDistance;
	public float triggerTime;
	public float triggerSpeed;
	public float conversationMessageWaitTime;
	public float fullScreenNotificaitonOffset;

	public bool isTargetIndicatorRed;
	public bool hasCheckPointTarget;
	public bool hasWaitTime;
	public bool hasCheckPointMessage;

	public CheckPointMessageAuthor messageAuthor;
	public Transform[] vesselDeathTransforms;
	public int nValue;
	public bool isTriggered;
	public bool isfailureCheckPoint;

	/// <summary>
	/// Set when the condition is met; kept apart from isTriggered so the wait time can run between
	/// the two.
	/// </summary>
	private bool isAssertive;
	private float waitStartTime;
	private float triggerStartTime;
	private List<NavalVesselControl> trackedVessels;

	/// <summary>
	/// Returns early once already assertive so the wait clock is not restarted. In single player a
	/// failure checkpoint triggers at once with no wait; every other case starts the wait, which
	/// ValidateCheckPoint completes.
	/// </summary>
	public void TriggerCheckPoint() {
		if (isAssertive) {
			return;
		}

		isAssertive = true;

		if (GameManager.isMultiplayerGame) {
			waitStartTime = Time.time;
		} else if (isfailureCheckPoint) {
			isTriggered = true;
		} else {
			waitStartTime = Time.time;
		}
	}

	public void ValidateCheckPoint() {
		if (isTriggered) {
			return;
		}
		
		if (!isAssertive) {
			switch (checkPointType) {
				
				case CheckPointType.CodeControlled:
					break;
				
				
				case CheckPointType.SpeedCrossTrigger:
					if (NavalVesselControl.currentNavalVessel && NavalVesselControl.currentNavalVessel.speedInKnots > triggerSpeed) {
						isAssertive = true;
						waitStartTime = Time.time;
					}
					
					break;
				
				case CheckPointType.SpeedDropTrigger:
					if (NavalVesselControl.currentNavalVessel && NavalVesselControl.currentNavalVessel.speedInKnots < triggerSpeed) {
						isAssertive = true;
						waitStartTime = Time.time;
					}
					
					break;
				
				case CheckPointType.AreaEnter:
					if (NavalVesselControl.currentNavalVessel) {
						// Squared distances skip a square root; with triggerDistance 50 the vessel
						// must be closer than 2500 squared units.
						if ((NavalVesselControl.currentNavalVessel.thisTransform.position - checkPointArea.position).sqrMagnitude < triggerDistance * triggerDistance) {
							isAssertive = true;
							waitStartTime = Time.time;
						}
					}

					break;
				
				case CheckPointType.AreaEnterQuietly:
					if (NavalVesselControl.currentNavalVessel) {
						// Same area test, but entry counts only while no enemy is targeting the
						// player.
						if ((NavalVesselControl.currentNavalVessel.thisTransform.position - checkPointArea.position).sqrMagnitude < triggerDistance * triggerDistance && !GamePlayManager.manager.IsPlayerBeingTargeted()) {
							isAssertive = true;
							waitStartTime = Time.time;
						}
					}

					break;
				
				case CheckPointType.AreaExit:
					if (NavalVesselControl.currentNavalVessel) {
						if ((NavalVesselControl.currentNavalVessel.thisTransform.position - checkPointArea.position).sqrMagnitude > triggerDistance * triggerDistance) {
							isAssertive = true;
							waitStartTime = Time.time;
						}
					}

					break;
				
				case CheckPointType.TimeTrigger:
					// triggerStartTime comes from EnableCheckPoint, so enabled at 10 s with
					// triggerTime 5 this fires on the first call after 15 s.
					if (Time.time > triggerStartTime + triggerTime) {
						isAssertive = true;
						waitStartTime = Time.time;
					}
					
					break;
				
				case CheckPointType.NAmongMVesselsDead:
					// The list exists only after EnableCheckPoint ran for this type. An empty list
					// never fires, even when nValue is 0.
					if (trackedVessels != null) {
						int trackedVesselCount = trackedVessels.Count;
						int tempDeadCount = 0;
						if (trackedVesselCount > 0) {
							for (int i = 0; i < trackedVesselCount; i++) {
								if (trackedVessels[i].destroyed) {
									tempDeadCount += 1;
								}
							}
							if (tempDeadCount >= nValue) {
								isAssertive = true;
								waitStartTime = Time.time;
							}
						}
					}
					break;
			}
		}

		if (isAssertive) {
			// A zero wait triggers on the same call that met the condition; with waitTime 3 and
			// the condition met at 20 s, it triggers on the first call after 23 s.
			if (waitTime == 0) {
				isTriggered = true;
			} else if (Time.time > waitStartTime + waitTime) {
				isTriggered = true;
			}
		}
	}
	
	/// <summary>
	/// Resets both flags, so the checkpoint can be re-armed by calling this again.
	/// </summary>
	public void EnableCheckPoint (GamePlayManager gpmScript) {
		isTriggered = false;
		isAssertive = false;
		
		if (!hasCheckPointTarget) {
			checkPointTarget = null;
		}
		
		if (!hasCheckPointMessage) {
			messageType = CheckPointMessageType.None;
		}
		
		if (!hasWaitTime) {
			waitTime = 0;
		}

		switch (checkPointType) {
			case CheckPointType.TimeTrigger:
				triggerStartTime = Time.time;
				break;
			case CheckPointType.HUDSlideInTriggered:				
				GameManager.manager.AnimateHudIn (this);
				break;
			case CheckPointType.HUDSlideOutTriggered:
				GameManager.manager.AnimateHudOut(this);
				break;
			case CheckPointType.NAmongMVesselsDead:
				int i, j;			
				int creationPointCount = gpmScript.playerVessels.Count;
				int count3 = gpmScript.enemyVessels.Count;
				trackedVessels = new List<NavalVesselControl>();

				// Each death transform picks the first player vessel created at it, then the loop
				// below picks the first enemy vessel; a transform with no matching vessel adds
				// nothing.
				for (i = 0; i < vesselDeathTransforms.Length; i++) {
					for (j = 0; j < creationPointCount; j++) {
						if (gpmScript.playerVessels[j].creationPoint == vesselDeathTransforms[i]) {
							trackedVessels.Add(gpmScript.playerVessels[j]);
							break;
						}
					}
				}
				for (i = 0; i < vesselDeathTransforms.Length; i++) {		
					for (j = 0; (j < count3); j++) {
						if(gpmScript.enemyVessels[j].creationPoint == vesselDeathTransforms[i]) {
							trackedVessels.Add(gpmScript.enemyVessels[j]);	
							break;						
						}
					}
				}		
				
				break;
		}
	}
}
