/*
 * Places a menu button under a parent transform, records the level data and role it stands for,
 * and stops or restarts its Animator while updating a shared animation flag on
 * MainMenuControl.control. Every placement method runs the same four steps: reparent, set the
 * local position, store the level data, and copy that position into originalPos. They differ only
 * in the ButtonType they write. The stop and resume methods toggle animator.enabled and then write
 * MainMenuControl.control.buttonAnimationPlaying only when it is already true, so code here can
 * clear the flag but never raise it from false. Each method throws a NullReferenceException if
 * thisTransform, animator or MainMenuControl.control is unassigned.
 */
using UnityEngine;
/// <summary>
/// Role a button plays in the menu. None is the first value, so a fresh component reports None
/// until a placement method writes another role.
/// </summary>
public enum ButtonType
{
	None,
	Mission,
	Tribune,
	Attack,
	Defend,
	VesselHasBought,
	buyVessel,
    DailyReward,
    RateUsForReward,
	VesselIcon,
	VesselHolder
}
public partial class ButtonScript : MonoBehaviour {
	/// <summary>
	/// Role set by the most recent placement call. Each placement method overwrites it with the
	/// single value fixed in its body.
	/// </summary>
	public ButtonType buttonType;
	/// <summary>
	/// Transform every placement method moves. It must be assigned before any of them runs.
	/// </summary>
	public Transform thisTransform;
	/// <summary>
	/// Level data handed in by the last placement call, stored as given. A null argument is stored
	/// as null and is not checked here.
	/// </summary>
	public GameLevelData thisButtonLevelData;
	/// <summary>
	/// Local position, relative to the parent given at placement, captured at the moment of
	/// placement. Later moves of thisTransform do not update it.
	/// </summary>
	public Vector3 originalPos;
	/// <summary>
	/// Animator switched on and off by the stop and resume methods. Disabling it holds the button
	/// at whatever pose it had reached.
	/// </summary>
	public Animator animator;
	public ParticleSystem backLightEffectAttack;
	public ParticleSystem backLightEffectDefend;
	/// <summary>
	/// Reparents first and only then sets localPosition. Assigning Transform.parent keeps the world
	/// position and rewrites the local one, so setting localPosition before reparenting would leave
	/// the button away from localPos. For example, with a parent at (5,0,0) and localPos (1,0,0),
	/// this order ends at world (6,0,0).
	/// </summary>
	public void PlaceAsVesselIcon1 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		// Stores the local position requested, not one read back from the transform, so the two
		// match only until something moves the button.
		originalPos = localPos;
		buttonType = ButtonType.VesselIcon;
	}
	/// <summary>
	/// Marks the button as buyVessel after the same reparent-then-position sequence.
	/// </summary>
	public void PlaceAsBuyVessel1 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.buyVessel;
	}
	/// <summary>
	/// Same placement steps, ending with the RateUsForReward role.
	/// </summary>
	public void PlaceAsRateUsForReward1 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.RateUsForReward;
	}
	/// <summary>
	/// Freezes the animator and leaves the shared flag false. If the flag was true it is cleared;
	/// if it was false the check skips the write and it stays false.
	/// </summary>
	public void StopAnimation1 ()
	{
		animator.enabled = false;
		// The guard means the flag is written only when it currently reads true.
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Re-enables the animator but leaves the shared flag as it was. The body writes true only when
	/// the flag already reads true, so a false flag stays false.
	/// </summary>
	public void ResumeAnimation1 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	/// <summary>
	/// Places the button and tags it Tribune.
	/// </summary>
	public void PlaceAsTribune1 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Tribune;
	}
	/// <summary>
	/// Disables the animator; the shared flag ends false whether it started true or false.
	/// </summary>
	public void StopAnimation2 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Places the button and tags it DailyReward.
	/// </summary>
	public void PlaceAsDailyReward1 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.DailyReward;
	}
	/// <summary>
	/// Disables the animator without changing the shared flag. True is written back only when the
	/// flag is already true.
	/// </summary>
	public void StopAnimationKeepFlag1 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	/// <summary>
	/// Disables the animator; the shared flag keeps its prior value.
	/// </summary>
	public void StopAnimationKeepFlag2 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	/// <summary>
	/// Restarts the animator and clears the shared flag. Starting from true the flag becomes false;
	/// starting from false it stays false. So after this call the animator runs while the flag
	/// reads false.
	/// </summary>
	public void ResumeAnimationClearFlag1 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Same steps as the other DailyReward placement methods: reparent, position, store the data,
	/// then set the role.
	/// </summary>
	public void PlaceAsDailyReward2 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.DailyReward;
	}
	/// <summary>
	/// Enables the animator and ends with the shared flag false.
	/// </summary>
	public void ResumeAnimationClearFlag2 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Stops the animator and leaves the shared flag false.
	/// </summary>
	public void StopAnimation3 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	public void StopAnimation4 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Turns the animator back on; the shared flag ends false.
	/// </summary>
	public void ResumeAnimationClearFlag3 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Places the button and tags it buyVessel.
	/// </summary>
	public void PlaceAsBuyVessel2 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.buyVessel;
	}
	public void StopAnimation5 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Stops the animator; the shared flag is unchanged.
	/// </summary>
	public void StopAnimationKeepFlag3 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	public void StopAnimation6 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Turns the animator on; the shared flag keeps its prior value.
	/// </summary>
	public void ResumeAnimation2 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	public void ResumeAnimation3 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	/// <summary>
	/// Places the button and tags it Mission. The level data passed in is the only per-button data
	/// this method stores.
	/// </summary>
	public void PlaceAsMission1 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Mission;
	}
	public void ResumeAnimationClearFlag4 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Mission placement, using the same four steps.
	/// </summary>
	public void PlaceAsMission2 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Mission;
	}
	/// <summary>
	/// RateUsForReward placement, using the same four steps.
	/// </summary>
	public void PlaceAsRateUsForReward2 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.RateUsForReward;
	}
	public void PlaceAsMission3 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Mission;
	}
	public void StopAnimation7 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Places the button and tags it VesselHasBought.
	/// </summary>
	public void PlaceAsVesselHasBought1 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.VesselHasBought;
	}
	/// <summary>
	/// Places the button as buyVessel.
	/// </summary>
	public void PlaceAsBuyVessel3 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.buyVessel;
	}
	public void StopAnimationKeepFlag4 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	/// <summary>
	/// DailyReward placement. Parent, position, data and originalPos are all replaced on each call.
	/// </summary>
	public void PlaceAsDailyReward3 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.DailyReward;
	}
	public void ResumeAnimation4 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	/// <summary>
	/// Tribune placement.
	/// </summary>
	public void PlaceAsTribune2 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Tribune;
	}
	/// <summary>
	/// Re-enables the animator; the flag is cleared if it was set.
	/// </summary>
	public void ResumeAnimationClearFlag5 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	public void StopAnimation8 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	public void ResumeAnimation5 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	/// <summary>
	/// Tribune placement, reparenting before the local position is applied.
	/// </summary>
	public void PlaceAsTribune3 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Tribune;
	}
	public void StopAnimation9 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	public void ResumeAnimation6 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	/// <summary>
	/// Animator on; shared flag ends false.
	/// </summary>
	public void ResumeAnimationClearFlag6 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	public void ResumeAnimationClearFlag7 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Places the button and sets its role back to None, the same value a new component starts
	/// with.
	/// </summary>
	public void PlaceWithoutType1 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.None;
	}
	public void ResumeAnimationClearFlag8 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Same placement steps, writing None as the role.
	/// </summary>
	public void PlaceWithoutType2 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.None;
	}
	public void PlaceAsRateUsForReward3 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.RateUsForReward;
	}
	/// <summary>
	/// Places the button and tags it VesselIcon.
	/// </summary>
	public void PlaceAsVesselIcon2 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.VesselIcon;
	}
	public void StopAnimation10 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	public void PlaceAsRateUsForReward4 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.RateUsForReward;
	}
	/// <summary>
	/// Placement that leaves the role as None.
	/// </summary>
	public void PlaceWithoutType3 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.None;
	}
	/// <summary>
	/// Animator off; shared flag left as it was.
	/// </summary>
	public void StopAnimationKeepFlag5 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	public void PlaceAsVesselIcon3 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.VesselIcon;
	}
	/// <summary>
	/// VesselHasBought placement.
	/// </summary>
	public void PlaceAsVesselHasBought2 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.VesselHasBought;
	}
	public void PlaceAsMission4 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Mission;
	}
	/// <summary>
	/// Ends the animation: the animator is disabled and the shared flag ends false. Starting from
	/// true it is cleared; starting from false it stays false. It has the same effect as the
	/// StopAnimation methods.
	/// </summary>
	public void AnimationCompleted ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Animator off; the flag is written back only with its current true value, so it never
	/// changes.
	/// </summary>
	public void StopAnimationKeepFlag6 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = true;
		}
	}
	public void StopAnimation11 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Mission placement.
	/// </summary>
	public void PlaceAsMission5 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Mission;
	}
	public void StopAnimation12 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	public void StopAnimation13 ()
	{
		animator.enabled = false;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Restarts the animator and leaves the shared flag false in both starting cases.
	/// </summary>
	public void ResumeAnimationClearFlag9 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	public void ResumeAnimationClearFlag10 ()
	{
		animator.enabled = true;
		if (MainMenuControl.control.buttonAnimationPlaying == true) {
			MainMenuControl.control.buttonAnimationPlaying = false;
		}
	}
	/// <summary>
	/// Mission placement, using the same steps.
	/// </summary>
	public void PlaceAsMission6 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Mission;
	}
	/// <summary>
	/// Despite its general name, this method always writes Mission as the role. Calling it on a
	/// button placed as another type turns that button into Mission.
	/// </summary>
	public void UpdateObjectPosAndData (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Mission;
	}
	/// <summary>
	/// Tribune placement.
	/// </summary>
	public void PlaceAsTribune4 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Tribune;
	}
	public void PlaceAsTribune5 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.Tribune;
	}
	/// <summary>
	/// DailyReward placement.
	/// </summary>
	public void PlaceAsDailyReward4 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.DailyReward;
	}
	/// <summary>
	/// VesselIcon placement; originalPos takes the new local position.
	/// </summary>
	public void PlaceAsVesselIcon4 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.VesselIcon;
	}
	/// <summary>
	/// DailyReward placement, using the same reparent-then-position order.
	/// </summary>
	public void PlaceAsDailyReward5 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.DailyReward;
	}
	/// <summary>
	/// VesselHasBought placement. Parent, local position, level data and originalPos are all
	/// overwritten, and the role is set last.
	/// </summary>
	public void PlaceAsVesselHasBought3 (Transform parent, Vector3 localPos, GameLevelData levelData)
	{
		thisTransform.parent = parent;
		thisTransform.localPosition = localPos;
		thisButtonLevelData = levelData;
		originalPos = localPos;
		buttonType = ButtonType.VesselHasBought;
	}
}
