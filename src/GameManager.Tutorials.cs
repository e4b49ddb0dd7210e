// GameManager: what the story tutorials drive on the HUD (sliding notification, aiming paths, the anchors their arrow moves between).
using UnityEngine;

public partial class GameManager
{
	// Anchors the tutorial arrow is moved under, beside the controls it points at.
	public Transform bottomUI;
	public Transform leftSide1UI;
	public Transform leftSide2UI;
	public Transform rightSide1UI;
	public Transform rightSide2UI;
	// Controls a tutorial highlights, and the grouped vessel icons whose third entry moves the arrow.
	public GameObject ballastTankSliderGO;
	public GameObject silentRunButtonOnEngine;
	public Transform[] shipGroupedIcons;
	public Transform[] submarineGroupedIcons;

	// The sliding notification moves between its off and on places at slidingNotificationSpeed (of the way a second).
	public Transform slidingNotificationHolder;
	public Vector3 slidingNotificationOffPosition;
	public Vector3 slidingNotificationOnPosition;
	public float slidingNotificationSpeed = 2f;

	bool slidingNotificationIn;
	float slidingNotificationProgress;
	NavalVesselBlip ignoredNavalVesselBlip;
	bool targetIndicatorStaysUnderWater;

	public void ToggleSlidingNotificationIn(bool slideIn)
	{
		slidingNotificationIn = slideIn;
	}

	public bool IsSlidingNotificationFullyOn()
	{
		return slidingNotificationProgress >= 1f;
	}

	void UpdateSlidingNotification()
	{
		slidingNotificationProgress = Mathf.MoveTowards(slidingNotificationProgress, slidingNotificationIn ? 1f : 0f, Time.unscaledDeltaTime * slidingNotificationSpeed);
		slidingNotificationHolder.localPosition = Vector3.Lerp(slidingNotificationOffPosition, slidingNotificationOnPosition, slidingNotificationProgress);
	}

	// The aiming paths: the deck gun trail and the torpedo path.
	public void TogglePaths(bool show)
	{
		NGUITools.SetActive(CameraControl.control.deckGunPathGO, show);
		CameraControl.control.torpedoPathRender.enabled = show;
	}

	public bool IsDeckGunFired()
	{
		return NavalVesselControl.currentNavalVessel.DidVesselFireItsDeckGun();
	}

	public bool IsTopedoLaunched()
	{
		return NavalVesselControl.currentNavalVessel.DidVesselFireItsTorpedo();
	}

	// A map tap does not pick this blip (null: none is ignored).
	public void UpdateIgnoreNavalVesselBlip(NavalVesselBlip blip)
	{
		ignoredNavalVesselBlip = blip;
	}

	// From now on the target indicator points at the target itself, under water, not at the sea above it.
	public void StickToUnderWaterTargetIndication()
	{
		targetIndicatorStaysUnderWater = true;
	}
}
