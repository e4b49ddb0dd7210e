/*
 * Switches a UISprite between sprite names for normal, hover, pressed and disabled states. The
 * state comes from whether this object's Collider exists and is enabled, and from a UICamera
 * highlight check. Entry points such as OnEnable and the collider setters first find the target
 * sprite if it is unset. They then pick a state name and pass it to a sprite-setting helper, which
 * changes the sprite only when a lookup on the target finds that name, and then optionally snaps
 * it. The collider's enabled flag is the shared state, and the fill methods copy names from the
 * target into empty state fields.
 */
using UnityEngine;

/// <summary>
/// Button that swaps the sprite of a UISprite for its normal, hover, pressed and disabled states.
/// </summary>

[AddComponentMenu("NGUI/UI/Image Button")]
public class UIImageButton : MonoBehaviour
{
	/// <summary>
	/// Every sprite-setting helper uses this without a null check, so the refresh and hover methods
	/// test it for null before calling them.
	/// </summary>
	public UISprite target;
	/// <summary>
	/// A name the target's lookup does not find leaves the current sprite unchanged rather than
	/// clearing it.
	/// </summary>
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	/// <summary>
	/// When true, each successful swap is followed by MakePixelPerfect or LDLNLDDACDA on the
	/// target.
	/// </summary>
	public bool pixelSnap = true;

	/// <summary>
	/// Set the sprite to the specified value.
	/// </summary>

	void ApplySprite (string sp)
	{
		// Both the object from LPHOOGAGJIH and the sprite it returns for this name must be
		// non-null; otherwise nothing changes.
		if (target.LPHOOGAGJIH() != null && target.LPHOOGAGJIH().GetSprite(sp) != null)
		{
			target.GJFLJAIJEDA(sp);
			if (pixelSnap) target.LDLNLDDACDA();
		}
	}

	/// <summary>
	/// Press shows the pressed sprite at once. Release recomputes the state instead of restoring
	/// normal, so releasing while highlighted shows hover, and releasing with the collider off
	/// shows disabled.
	/// </summary>
	void HandlePress(bool pressed)
	{
		if (pressed)
		{
			AssignSprite(pressedSprite);
		}
		else
		{
			RedrawImage();
		}
	}

	void HandleHover(bool isOver)
	{
		if (HasActiveCollider() && target != null) SwapSprite(isOver ? hoverSprite : normalSprite);
	}

	/// <summary>
	/// Update the sprite to match the button's state.
	/// </summary>

	void RefreshImage()
	{
		// With target unset the whole method does nothing, including the disabled branch.
		if (target != null)
		{
			if (IsInteractive())
			{
				// Example: collider enabled and UICamera.IsHighlighted true gives hoverSprite;
				// highlighted false gives normalSprite.
				SetSpriteDirect(UICamera.IsHighlighted(gameObject) ? hoverSprite : normalSprite);
			}
			else
			{
				UseSprite(disabledSprite);
			}
		}
	}

	void FindTargetAndUpdate ()
	{
		// GetComponentInChildren also checks this GameObject, so a UISprite on the button itself
		// is found before any on children.
		if (target == null) target = GetComponentInChildren<UISprite>();
		UpdateImage();
	}

	/// <summary>
	/// Whether this image button is enabled or not -- |true| if it has an enabled collider, |false| otherwise.
	/// </summary>

	public bool isEnabled
	{
		get
		{
			Collider col = gameObject.GetComponent<Collider>();
			// Unity's Object-to-bool conversion treats a missing collider as false, so a button
			// with no collider counts as disabled and draws disabledSprite.
			return (col && col.enabled);
		}
		set
		{
			Collider col = gameObject.GetComponent<Collider>();
			// Without a collider the setter returns quietly and the image is not refreshed.
			if (!col) return;

			// Redraw only on a real change, so assigning the current value again has no effect.
			if (col.enabled != value)
			{
				col.enabled = value;
				UpdateImage();
			}
		}
	}

	void FindTargetAndRefresh ()
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
		RefreshImage();
	}

	/// <summary>
	/// Unity calls OnValidate in the editor when inspector values change. Each empty name is filled
	/// from LGNCIFGKNFP, the member SetSprite writes the chosen name to, so unset states start with
	/// that name.
	/// </summary>
	void OnValidate ()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.LGNCIFGKNFP;
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.LGNCIFGKNFP;
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.LGNCIFGKNFP;
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.LGNCIFGKNFP;
		}
	}

	public void SetEnabledAndRefresh(bool value)
	{
		Collider col = gameObject.GetComponent<Collider>();
		if (!col) return;

		if (col.enabled != value)
		{
			col.enabled = value;
			RefreshImage();
		}
	}

	public bool GetIsEnabled()
	{
		Collider col = gameObject.GetComponent<Collider>();
		return (col && col.enabled);
	}

	/// <summary>
	/// Only empty or null names are filled, and a name already set is never overwritten.
	/// </summary>
	void FillDefaultSprites()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.LCOLPNNKEJP();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.IAGJLAPHEPJ();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.FBEGKCAJNNL();
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.FADMCJLANEA();
		}
	}

	void ProcessHover(bool isOver)
	{
		if (isEnabled && target != null)
		{
			SetSprite(isOver ? hoverSprite : normalSprite);
		}
	}

	public bool IsColliderEnabled()
	{
		Collider col = gameObject.GetComponent<Collider>();
		return (col && col.enabled);
	}

	void SetSpriteDirect (string sp)
	{
		if (target.KFLNAEOIHCI != null && target.KFLNAEOIHCI.GetSprite(sp) != null)
		{
			target.LGNCIFGKNFP = sp;
			// Same guard as SetSprite: the name must be found through KFLNAEOIHCI.GetSprite before
			// it is assigned.
			if (pixelSnap) target.MakePixelPerfect();
		}
	}

	void FillEmptySprites()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.GLBPIGGCMEG();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.IAGJLAPHEPJ();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.LGNCIFGKNFP;
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.IAGJLAPHEPJ();
		}
	}

	void ApplyHover(bool isOver)
	{
		if (IsInteractive() && target != null)
		{
			ChangeSprite(isOver ? hoverSprite : normalSprite);
		}
	}

	void RedrawImage()
	{
		if (target != null)
		{
			// The disabled branch goes through SetSpriteDirect, while the enabled branch uses
			// AssignSprite with UICamera.GPHGCOBKFCE as the highlight check.
			if (IsColliderEnabled())
			{
				AssignSprite(UICamera.GPHGCOBKFCE(gameObject) ? hoverSprite : normalSprite);
			}
			else
			{
				SetSpriteDirect(disabledSprite);
			}
		}
	}

	void ProcessPress(bool pressed)
	{
		if (pressed)
		{
			SetSprite(pressedSprite);
		}
		else
		{
			UpdateImage();
		}
	}

	public void SetIsEnabled(bool value)
	{
		Collider col = gameObject.GetComponent<Collider>();
		if (!col) return;

		if (col.enabled != value)
		{
			col.enabled = value;
			UpdateImage();
		}
	}

	public void SetColliderEnabled(bool value)
	{
		Collider col = gameObject.GetComponent<Collider>();
		if (!col) return;

		if (col.enabled != value)
		{
			col.enabled = value;
			UpdateImage();
		}
	}

	public void EnableCollider(bool value)
	{
		Collider col = gameObject.GetComponent<Collider>();
		if (!col) return;

		if (col.enabled != value)
		{
			col.enabled = value;
			UpdateImage();
		}
	}

	void InitializeTarget ()
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
		UpdateImage();
	}

	void FindTargetAndRebuild ()
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
		RebuildImage();
	}

	public bool HasActiveCollider()
	{
		Collider col = gameObject.GetComponent<Collider>();
		return (col && col.enabled);
	}

	void AssignDefaultSprites()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.FBEGKCAJNNL();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.LCOLPNNKEJP();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.GLBPIGGCMEG();
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.IAGJLAPHEPJ();
		}
	}

	void ChangeSprite (string sp)
	{
		// This lookup goes through KGFOJPMKCLN, and the name is applied with KMNOJDHGJNK.
		if (target.KFLNAEOIHCI != null && target.KFLNAEOIHCI.KGFOJPMKCLN(sp) != null)
		{
			target.KMNOJDHGJNK(sp);
			if (pixelSnap) target.LDLNLDDACDA();
		}
	}

	void FindTargetAndRedraw ()
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
		RedrawImage();
	}

	void CheckHover(bool isOver)
	{
		if (CanInteract() && target != null)
		{
			ChangeSprite(isOver ? hoverSprite : normalSprite);
		}
	}

	void UpdateHover(bool isOver)
	{
		if (HasActiveCollider() && target != null)
		{
			ChangeSprite(isOver ? hoverSprite : normalSprite);
		}
	}

	void InitDefaultSprites()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.FADMCJLANEA();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.FBEGKCAJNNL();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.GLBPIGGCMEG();
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.LGNCIFGKNFP;
		}
	}

	public void SetEnabledAndRedraw(bool value)
	{
		Collider col = gameObject.GetComponent<Collider>();
		if (!col) return;

		if (col.enabled != value)
		{
			col.enabled = value;
			RedrawImage();
		}
	}

	void SetDefaultSprites()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.IAGJLAPHEPJ();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.NBJPFDEEACE();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.FADMCJLANEA();
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.GLBPIGGCMEG();
		}
	}

	public bool IsInteractive()
	{
		Collider col = gameObject.GetComponent<Collider>();
		return (col && col.enabled);
	}

	/// <summary>
	/// UpdateImage serves OnEnable, the isEnabled setter and the release path of ProcessPress and
	/// ApplyPress. It selects exactly one of three names: hover, normal or disabled.
	/// </summary>
	void UpdateImage()
	{
		if (target != null)
		{
			if (isEnabled)
			{
				SetSprite(UICamera.IsHighlighted(gameObject) ? hoverSprite : normalSprite);
			}
			else
			{
				SetSprite(disabledSprite);
			}
		}
	}

	void AssignSprite (string sp)
	{
		// The null test uses LPHOOGAGJIH, but the name is looked up on the result of CKOPHMPEKBI.
		// Both must succeed before JENANIFAJDG applies it.
		if (target.LPHOOGAGJIH() != null && target.CKOPHMPEKBI().KGFOJPMKCLN(sp) != null)
		{
			target.JENANIFAJDG(sp);
			if (pixelSnap) target.LDLNLDDACDA();
		}
	}

	/// <summary>
	/// OnEnable runs each time the component becomes enabled, so the sprite matches the collider
	/// and highlight right away. The target is resolved first because UpdateImage does nothing
	/// while it is null.
	/// </summary>
	void OnEnable ()
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
		UpdateImage();
	}

	void ResetEmptySprites()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.IAGJLAPHEPJ();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.GLBPIGGCMEG();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.IAGJLAPHEPJ();
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.LGNCIFGKNFP;
		}
	}

	public bool CanInteract()
	{
		Collider col = gameObject.GetComponent<Collider>();
		return (col && col.enabled);
	}

	void ResetImage()
	{
		if (target != null)
		{
			if (HasActiveCollider())
			{
				ApplySprite(UICamera.GPHGCOBKFCE(gameObject) ? hoverSprite : normalSprite);
			}
			else
			{
				UseSprite(disabledSprite);
			}
		}
	}

	void ApplyPress(bool pressed)
	{
		if (pressed)
		{
			SetSprite(pressedSprite);
		}
		else
		{
			UpdateImage();
		}
	}

	void CompleteSprites()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.IAGJLAPHEPJ();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.IAGJLAPHEPJ();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.LGNCIFGKNFP;
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.LGNCIFGKNFP;
		}
	}

	void DefaultSpriteNames()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.FADMCJLANEA();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.FBEGKCAJNNL();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.GLBPIGGCMEG();
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.GLBPIGGCMEG();
		}
	}

	void InitializeAndRefresh ()
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
		RefreshImage();
	}

	/// <summary>
	/// Unlike isEnabled, a missing collider counts as not disabled here: no collider gives true, a
	/// disabled collider gives false, and an enabled one gives true.
	/// </summary>
	public bool IsNotDisabled()
	{
		Collider col = gameObject.GetComponent<Collider>();
		return !col || col.enabled;
	}

	void ShowHover(bool isOver)
	{
		if (isEnabled && target != null)
		{
			ChangeSprite(isOver ? hoverSprite : normalSprite);
		}
	}

	void SyncImage()
	{
		if (target != null)
		{
			// Because IsNotDisabled is used, a button with no collider draws the normal or hover
			// sprite instead of the disabled one.
			if (IsNotDisabled())
			{
				SetSprite(UICamera.IsHighlighted(gameObject) ? hoverSprite : normalSprite);
			}
			else
			{
				UseSprite(disabledSprite);
			}
		}
	}

	void SetSprite (string sp)
	{
		// Example: if hoverSprite names a sprite that KFLNAEOIHCI.GetSprite does not find,
		// hovering keeps whatever sprite was shown before.
		if (target.KFLNAEOIHCI != null && target.KFLNAEOIHCI.GetSprite(sp) != null)
		{
			target.LGNCIFGKNFP = sp;
			if (pixelSnap) target.MakePixelPerfect();
		}
	}

	void InitializeAndRedraw ()
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
		RedrawImage();
	}

	public void ToggleCollider(bool value)
	{
		Collider col = gameObject.GetComponent<Collider>();
		if (!col) return;

		if (col.enabled != value)
		{
			col.enabled = value;
			RedrawImage();
		}
	}

	void RebuildImage()
	{
		if (target != null)
		{
			// isEnabled sends a missing collider to the disabled branch, and the highlight check
			// here is UICamera.GPHGCOBKFCE.
			if (isEnabled)
			{
				UseSprite(UICamera.GPHGCOBKFCE(gameObject) ? hoverSprite : normalSprite);
			}
			else
			{
				ApplySprite(disabledSprite);
			}
		}
	}

	void FillSpriteNames()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.GLBPIGGCMEG();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.GLBPIGGCMEG();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.FADMCJLANEA();
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.IAGJLAPHEPJ();
		}
	}

	void SwapSprite (string sp)
	{
		// The null test is on KFLNAEOIHCI, but the lookup uses BABLJECNMPJ; LDDCLMIBIOH applies
		// the name only if that lookup finds it.
		if (target.KFLNAEOIHCI != null && target.BABLJECNMPJ().KGFOJPMKCLN(sp) != null)
		{
			target.LDDCLMIBIOH(sp);
			if (pixelSnap) target.LDLNLDDACDA();
		}
	}

	void UseSprite (string sp)
	{
		// BABLJECNMPJ is called twice, once for the null test and once for GetSprite.
		if (target.BABLJECNMPJ() != null && target.BABLJECNMPJ().GetSprite(sp) != null)
		{
			target.GJFLJAIJEDA(sp);
			if (pixelSnap) target.LDLNLDDACDA();
		}
	}

	public bool IsUnblocked()
	{
		Collider col = gameObject.GetComponent<Collider>();
		// Returns true when there is no collider, like IsNotDisabled, so callers treat a
		// collider-less button as usable.
		return !col || col.enabled;
	}

	void AssignSpriteNames()
	{
		if (target != null)
		{
			if (string.IsNullOrEmpty(normalSprite))
				normalSprite = target.FBEGKCAJNNL();
			if (string.IsNullOrEmpty(hoverSprite))
				hoverSprite = target.FBEGKCAJNNL();
			if (string.IsNullOrEmpty(pressedSprite))
				pressedSprite = target.LCOLPNNKEJP();
			if (string.IsNullOrEmpty(disabledSprite))
				disabledSprite = target.NBJPFDEEACE();
		}
	}

	public void SwitchCollider(bool value)
	{
		Collider col = gameObject.GetComponent<Collider>();
		if (!col) return;

		// Redraws only when the flag actually flips, and does nothing at all if no collider
		// exists.
		if (col.enabled != value)
		{
			col.enabled = value;
			RedrawImage();
		}
	}

	public void SetEnabledAndRebuild(bool value)
	{
		Collider col = gameObject.GetComponent<Collider>();
		if (!col) return;

		// After the change, RebuildImage picks hover, normal or disabled for the new collider
		// state.
		if (col.enabled != value)
		{
			col.enabled = value;
			RebuildImage();
		}
	}
}
