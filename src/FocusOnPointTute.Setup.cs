// FocusOnPointTute: SetUpFocusOnTuteValues, which readies the spotlight for a new tutorial focus.
using UnityEngine;

public partial class FocusOnPointTute
{
	// The screen's NGUI size comes from the menu's default anchor; with no previous target, the next FocusOnThisPoint starts afresh.
	public void SetUpFocusOnTuteValues()
	{
		fucosOnPointTute = this;
		nguiWidth = Mathf.Abs(MainMenuControl.control.defultAnchorTran.transform.localPosition.x) * 2;
		nguiHeight = Mathf.Abs(MainMenuControl.control.defultAnchorTran.transform.localPosition.y) * 2;
		prevFocusOnGameObj = null;
		sequentialDisplay = false;
	}
}
