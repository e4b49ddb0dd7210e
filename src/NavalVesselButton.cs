/*
 * Drives one list button for a vessel. Taps forward the linked vessel to GameManager.manager for
 * switching or selection, while layout methods stack the button vertically and show the vessel's
 * health as a bar fill. Tap handlers do nothing while taps are ignored or while this button is the
 * focused one. The update methods store the index and focus flag first, then place the button from
 * the stored index, fill the health bar and scale the button by its focus state.
 */
using UnityEngine;

public class NavalVesselButton : MonoBehaviour
{
    #region FIELDS

    /// <summary>
    /// Vertical distance between stacked buttons in local units; each step of index moves the
    /// button down by this amount.
    /// </summary>
    private static readonly float UISpacing = 90f;

    /// <summary>
    /// healthbar shows health through its fill amount.
    /// </summary>
    public UISprite vesselIcon, healthbar;
    public Transform thisTransform;
    public Collider thisCollider;

    /// <summary>
    /// Forwarded to GameManager on taps and read for the destroyed flag and health; hidden from the
    /// Inspector.
    /// </summary>
    [HideInInspector]
    public NavalVesselControl linkedNavalVessel;

    /// <summary>
    /// List position saved by the update methods; each position method reads this field in place of
    /// its own argument.
    /// </summary>
    private int index;
    /// <summary>
    /// True for the focused button; it blocks the tap handlers and selects the focused scale factor
    /// in the update methods.
    /// </summary>
    private bool isFocus;
    /// <summary>
    /// When true, each tap handler returns before doing anything.
    /// </summary>
    private bool isIgnoreCollider;
    private StrikeGroupMode mode;
	
	#endregion

	#region ###################################################################     PUBLIC     ####################################################################

    #region BUTTON PRESS

    /// <summary>
    /// Returns when taps are blocked, and also when this button is focused, so the focused vessel
    /// is not sent to SwitchNavalVessel again.
    /// </summary>
    public void SwitchNavalVessel()
    {
        if (isIgnoreCollider) { return; }
        if (!isFocus)
            GameManager.manager.SwitchNavalVessel(this.linkedNavalVessel);
    }

    public void SwitchNavalVesselMobile()
    {
        if (isIgnoreCollider) { return; }
        if (!isFocus)
            GameManager.manager.SwitchNavalVessel(this.linkedNavalVessel);
    }

    public void SwitchNavalVesselOverview()
    {
        if (isIgnoreCollider) { return; }
        if (!isFocus)
            GameManager.manager.SwitchNavalVessel(this.linkedNavalVessel);
    }

    /// <summary>
    /// Same two guards as the switch handlers, but the vessel goes to SelectNavalVessel instead.
    /// </summary>
    public void SelectNavalVessel()
    {
        if (isIgnoreCollider) { return; }
        if (!isFocus)
            GameManager.manager.SelectNavalVessel(this.linkedNavalVessel);
    }

    public void SelectNavalVesselMobile()
    {
        if (isIgnoreCollider) { return; }
        if (!isFocus)
            GameManager.manager.SelectNavalVessel(this.linkedNavalVessel);
    }

    public void SelectNavalVesselOverview()
    {
        if (isIgnoreCollider) { return; }
        if (!isFocus)
            GameManager.manager.SelectNavalVessel(this.linkedNavalVessel);
    }
	
    #endregion

    #region IGNORE TAPS

    /// <summary>
    /// Sets the flag checked first by each tap handler; every method in this region writes that
    /// same flag.
    /// </summary>
    public void IgnoreButtonTaps(bool ignoreCollider)
    {
        isIgnoreCollider = ignoreCollider;
    }

	public void AlwaysIgnoreButtonTaps(bool ignoreCollider)
	{
		isIgnoreCollider = ignoreCollider;
	}

	public void SetIgnoreCollider(bool ignoreCollider)
	{
		isIgnoreCollider = ignoreCollider;
	}

	public void ToggleIgnoreButtonTaps(bool ignoreCollider)
	{
		isIgnoreCollider = ignoreCollider;
	}

	public void DisableButtonTaps(bool ignoreCollider)
	{
		isIgnoreCollider = ignoreCollider;
	}

    #endregion

    #region HEALTH
	
	/// <summary>
	/// NGUI fill amount runs from 0 to 1, so the value should be a fraction such as 0.75 rather
	/// than a percentage like 75.
	/// </summary>
	public void UpdateHealth(float healthPercentage)
	{
		healthbar.fillAmount = healthPercentage;
	}

	public void SetHealthFull(float healthPercentage)
	{
		healthbar.fillAmount = healthPercentage;
	}

	public void SetHealthNotFull(float healthPercentage)
    {
        healthbar.fillAmount = healthPercentage;
    }

	public void SetHealth(float healthPercentage)
	{
		healthbar.fillAmount = healthPercentage;
	}

	public void SetHealthBar(float healthPercentage)
	{
		healthbar.fillAmount = healthPercentage;
	}

	public void SetHealthFill(float healthPercentage)
	{
		healthbar.fillAmount = healthPercentage;
	}

    #endregion

    #region UPDATE BUTTON
	
	/// <summary>
	/// Focus and index are stored before placement because JustUpdatePosition reads the index
	/// field, not its argument.
	/// </summary>
	public void UpdateButton(int i, bool focus)
	{
		isFocus = focus;
		index = i;
		// A destroyed vessel's button keeps its old position and health fill; only the scale below
		// still changes.
		if (!linkedNavalVessel.destroyed)
		{
			JustUpdatePosition(i);
			if (linkedNavalVessel)
			{
				// Fills the bar with the share of health left, current over maximum.
				healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
			}
		}
		// A focused button is drawn 15 percent larger: scale 1.15 against 1.
		thisTransform.localScale = Constants.vectorOne * (isFocus ? 1.15f : 1f);
	}

	/// <summary>
	/// Same steps as UpdateButton, with its own pair of scale factors.
	/// </summary>
	public void UpdateButtonFocus(int i, bool focus)
	{
		isFocus = focus;
		index = i;
		if (!linkedNavalVessel.destroyed)
		{
			JustUpdatePosition(i);
			if (linkedNavalVessel)
			{
				healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
			}
		}
		thisTransform.localScale = Constants.vectorOne * (isFocus ? 1435f : 452f);
	}

	public void RefreshButton(int i, bool focus)
	{
		isFocus = focus;
		index = i;
		if (!linkedNavalVessel.destroyed)
		{
			JustUpdatePosition(i);
			if (linkedNavalVessel)
			{
				healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
			}
		}
		thisTransform.localScale = Constants.vectorOne * (isFocus ? 1168f : 1017f);
	}
    
    /// <summary>
    /// Places through AttachFocusToButton; apart from that and the scale factors, the steps match
    /// UpdateButton.
    /// </summary>
    public void AttachFocusButton(int i, bool focus)
    {
        isFocus = focus;
        index = i;
        if (!linkedNavalVessel.destroyed)
        {
            AttachFocusToButton(i);
            if (linkedNavalVessel)
            {
                healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
            }
        }
        thisTransform.localScale = Constants.vectorOne * (isFocus ? 1220f : 1955f);
    }

    public void AttachFocusButtonMobile(int i, bool focus)
    {
        isFocus = focus;
        index = i;
        if (!linkedNavalVessel.destroyed)
        {
            AttachFocusToButtonMobile(i);
            if (linkedNavalVessel)
            {
                healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
            }
        }
        thisTransform.localScale = Constants.vectorOne * (isFocus ? 1900f : 866f);
    }

    public void AttachFocusSingleButton(int i, bool focus)
    {
        isFocus = focus;
        index = i;
        if (!linkedNavalVessel.destroyed)
        {
            AttachFocusToButtonSingle(i);
            if (linkedNavalVessel)
            {
                healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
            }
        }
        thisTransform.localScale = Constants.vectorOne * (isFocus ? 1520f : 720f);
    }

    /// <summary>
    /// Places through AttachFocusToButtonSingle, like AttachFocusSingleButton, with its own scale
    /// factors.
    /// </summary>
    public void DetachFocusButton(int i, bool focus)
    {
        isFocus = focus;
        index = i;
        if (!linkedNavalVessel.destroyed)
        {
            AttachFocusToButtonSingle(i);
            if (linkedNavalVessel)
            {
                healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
            }
        }
        thisTransform.localScale = Constants.vectorOne * (isFocus ? 686f : 514f);
    }
    
    /// <summary>
    /// AttachTorpedoButton and AttachFocusButtonAAW below also place through AttachNailingToButton
    /// and differ only in scale.
    /// </summary>
    public void AttachNailingButton(int i, bool focus)
    {
        isFocus = focus;
        index = i;
        if (!linkedNavalVessel.destroyed)
        {
            AttachNailingToButton(i);
            if (linkedNavalVessel)
            {
                healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
            }
        }
        thisTransform.localScale = Constants.vectorOne * (isFocus ? 356f : 1601f);
    }

    public void AttachTorpedoButton(int i, bool focus)
    {
        isFocus = focus;
        index = i;
        if (!linkedNavalVessel.destroyed)
        {
            AttachNailingToButton(i);
            if (linkedNavalVessel)
            {
                healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
            }
        }
        thisTransform.localScale = Constants.vectorOne * (isFocus ? 839f : 386f);
    }

    public void AttachFocusButtonAAW(int i, bool focus)
    {
        isFocus = focus;
        index = i;
        if (!linkedNavalVessel.destroyed)
        {
            AttachNailingToButton(i);
            if (linkedNavalVessel)
            {
                healthbar.fillAmount = linkedNavalVessel.currentHealth / linkedNavalVessel.health;
            }
        }
        thisTransform.localScale = Constants.vectorOne * (isFocus ? 1461f : 1381f);
    }

    #endregion

    #region POSITION
	
	/// <summary>
	/// Uses the stored index: for index 2 the local y is -42.5 - 2 * 90 = -222.5, with x and z at
	/// 0.
	/// </summary>
	public void JustUpdatePosition(int i)
	{
		thisTransform.localPosition = new Vector3(0f, -42.5f - index * UISpacing, 0f);
	}

    /// <summary>
    /// Stacks by the stored index exactly as JustUpdatePosition does, but with its own fixed x, z
    /// and base y; the methods below follow the same pattern.
    /// </summary>
    public void AttachFocusToButton(int i)
    {
        thisTransform.localPosition = new Vector3(1259f, 135f - index * UISpacing, 1826f);
    }

    public void AttachFocusToButtonMobile(int i)
    {
        thisTransform.localPosition = new Vector3(477f, 1224f - index * UISpacing, 884f);
    }

    public void AttachFocusToButtonSingle(int i)
    {
        thisTransform.localPosition = new Vector3(1775f, 1263f - index * UISpacing, 238f);
    }

    public void AttachNailingToButton(int i)
    {
        thisTransform.localPosition = new Vector3(250f, 1917f - index * UISpacing, 613f);
    }

    public void DetachFocusToButton(int i)
    {
        thisTransform.localPosition = new Vector3(546f, 667f - index * UISpacing, 1441f);
    }

    public void AttachFocusToButtonOverview(int i)
    {
        thisTransform.localPosition = new Vector3(1647f, 1807f - index * UISpacing, 559f);
    }

    public void AttachFocusToButtonAAW(int i)
    {
        thisTransform.localPosition = new Vector3(1639f, 126f - index * UISpacing, 397f);
    }

    public void AttachFocusToButtonStrike(int i)
    {
        thisTransform.localPosition = new Vector3(1832f, 430f - index * UISpacing, 250f);
    }

    /// <summary>
    /// For index 1 the local y here is 1782 - 90 = 1692.
    /// </summary>
    public void AttachFocusToButtonNaval(int i)
    {
        thisTransform.localPosition = new Vector3(1067f, 1782f - index * UISpacing, 1304f);
    }

	#endregion

	#endregion
}
