/// <summary>
/// Allows navigation using the keyboard arrow and tab keys, connecting one button to the next.
/// </summary>

[UnityEngine.AddComponentMenu("NGUI/Interaction/Button Keys (Legacy)")]
[UnityEngine.ExecuteInEditMode]
public class UIButtonKeys : UIKeyNavigation
{
	/// <summary>
	/// Legacy links to other button components; Upgrade copies each one's GameObject into the
	/// matching inherited target and then clears it.
	/// </summary>
	public UIButtonKeys selectOnClick;
	public UIButtonKeys selectOnUp;
	public UIButtonKeys selectOnDown;
	public UIButtonKeys selectOnLeft;
	public UIButtonKeys selectOnRight;

	/// <summary>
	/// Auto-upgrade.
	/// </summary>

	protected override void OnEnable ()
	{
        // Migrating first means the inherited targets are already filled in when the base enable
        // logic runs.
        Upgrade();
        base.OnEnable();
	}

    /// <summary>
    /// A legacy link moves only while its inherited target is still null, so an already set target
    /// wins and the legacy link stays. For example, a null onUp with a set selectOnUp takes its
    /// GameObject, and selectOnUp becomes null.
    /// </summary>
    public void Upgrade() { if (onClick == null && selectOnClick != null) { onClick = selectOnClick.gameObject; selectOnClick = null; NGUITools.SetDirty(this); } if (onLeft == null && selectOnLeft != null) { onLeft = selectOnLeft.gameObject; selectOnLeft = null; NGUITools.SetDirty(this); } if (onRight == null && selectOnRight != null) { onRight = selectOnRight.gameObject; selectOnRight = null; NGUITools.SetDirty(this); } if (onUp == null && selectOnUp != null) { onUp = selectOnUp.gameObject; selectOnUp = null; NGUITools.SetDirty(this); } if (onDown == null && selectOnDown != null) { onDown = selectOnDown.gameObject; selectOnDown = null; NGUITools.SetDirty(this); } }
}
