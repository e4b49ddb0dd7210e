/*
 * Drives one torpedo's on-screen warning reticle. The position methods check the linked torpedo.
 * While it is live, they move a holder transform to the given local position and then switch the
 * reticle sprite on or off. Once it has exploded, they leave the holder where it is and only
 * switch the sprite. The colour methods pick one of two ONHIHDEFEDL values from a highlight flag,
 * hand it to the sprite and add extra sprite settings in multiplayer games; they share
 * currentHighlight and colourSet to skip repeated work.
 */
using UnityEngine;

public class TorpedoWarning : MonoBehaviour
{
	/// <summary>
	/// Parent of the reticle; position methods write its localPosition, so each offset is relative
	/// to this holder's own parent, not world space.
	/// </summary>
	public Transform torpedoReticlePosHolder;
	
	/// <summary>
	/// Every method reads this sprite directly, so it has to be assigned in the Inspector before
	/// any call.
	/// </summary>
	public UISprite torpedoReticle;
	/// <summary>
	/// Hidden from the Inspector, so other code must assign it; every position method reads its
	/// torpedoExploded flag first, which throws while this is still null.
	/// </summary>
	[HideInInspector]
	public Torpedo linkedTorpedo;

	/// <summary>
	/// Highlight state most recently applied by a colour method; starts false.
	/// </summary>
	private bool currentHighlight;
	/// <summary>
	/// While false, the colour guard lets every call through even when highlighted equals
	/// currentHighlight. It starts false, so the first colour call on a fresh component always
	/// applies, even SetReticleColour(false).
	/// </summary>
	private bool colourSet;
	
	/// <summary>
	/// Applies the colour on a change or while colourSet is false, then clears colourSet. A call
	/// here therefore never suppresses a repeat: calling it twice with true applies twice, and the
	/// next colour call of any kind applies too.
	/// </summary>
	public void ResetReticleColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = false;
			currentHighlight = highlighted;
			// KILFJLEONHF when highlighted, MAILEHGLJCI otherwise; every colour method uses this
			// same pair and differs only in how it hands the value to the sprite.
			torpedoReticle.CBDALOBLCPE(highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI);
			
			// Only multiplayer games get these extra sprite values; in single player the sprite's
			// other settings are not touched here.
			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GFMBOGEOPMF = 24;
				torpedoReticle.EINOOPAIIPO = 28;
			}
		}
	}
	
	/// <summary>
	/// Exploded: the reticle is enabled and the holder keeps its last position. Live: the holder
	/// moves to localPos and the reticle is disabled.
	/// </summary>
	public void TrackWarning(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetReticleActive(true);
		}
		else
		{
			// The move happens before the toggle, so the sprite already sits at the new place when
			// it changes state.
			torpedoReticlePosHolder.localPosition = localPos;
			ShowWarning(false);
		}
	}
	
	/// <summary>
	/// Same shape as TrackWarning, with the same true/false choice, routed through ToggleWarning.
	/// </summary>
	public void MoveWarning(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			ToggleWarning(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			ShowWarning(false);
		}
	}

	public void UpdateReticlePosition(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetReticleVisible(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			EnableWarning(false);
		}
	}
	
	/// <summary>
	/// Writes enabled only when it differs from the request, so calling this every frame with the
	/// same value leaves the component alone; each toggle method below repeats this exact check.
	/// </summary>
	public void SwitchWarning(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}
	
	public void SetWarningVisible(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}
	
	public void SetReticleEnabled(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	public void ToggleWarningReticle(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	public void SetReticleActive(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}
	
	/// <summary>
	/// Exploded shows the reticle; live moves it and hides it.
	/// </summary>
	public void UpdateReticle(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetWarningVisible(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetReticleDisplay(false);
		}
	}

	public void SetWarningActive(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}
	
	/// <summary>
	/// Exploded hides the reticle; live moves it to localPos and shows it.
	/// </summary>
	public void SetWarningPosition(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			ToggleWarning(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			EnableReticle(true);
		}
	}
	
	/// <summary>
	/// Same result as SetWarningPosition: hidden after the explosion, shown at localPos while live.
	/// </summary>
	public void RefreshReticlePosition(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetReticleShown(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			ToggleReticleSprite(true);
		}
	}
	
	/// <summary>
	/// Example: a live torpedo with localPos (10, 5, 0) puts the holder at (10, 5, 0) and enables
	/// the reticle; after the explosion the holder stays put and the reticle is disabled.
	/// </summary>
	public void UpdatePositionAndRotation(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			ToggleReticle(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			ToggleReticle(true);
		}
	}
	
	/// <summary>
	/// Sets colourSet, so a repeat with the same value is skipped: SetReticleColour(true) twice
	/// applies once, and a following SetReticleColour(false) applies again.
	/// </summary>
	public void SetReticleColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = true;
			currentHighlight = highlighted;
			torpedoReticle.IBIGGFBOOMD(highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI);
			
			if (GameManager.isMultiplayerGame) 
			{
				// The multiplayer values are literals that differ from one colour method to the
				// next; calling a different method gives different sprite settings.
				torpedoReticle.GFMBOGEOPMF = -46;
				torpedoReticle.JIEKDHEILMI(-80);
			}
		}
	}
	
	/// <summary>
	/// Assigns the chosen value through OIPPJGLBNMD rather than a method call; guard and colourSet
	/// handling match SetReticleColour.
	/// </summary>
	public void RefreshReticleTint(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = true;
			currentHighlight = highlighted;
			torpedoReticle.OIPPJGLBNMD = highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI;
			
			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.KOFJGKBMDDO(-114);
				torpedoReticle.JIEKDHEILMI(-16);
			}
		}
	}
	
	/// <summary>
	/// Exploded hides the reticle; live moves and shows it.
	/// </summary>
	public void TrackTorpedo(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			ShowReticle(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetWarningEnabled(true);
		}
	}
	
	/// <summary>
	/// Exploded and live branches both end with the reticle disabled; only the live branch moves
	/// the holder.
	/// </summary>
	public void FollowTorpedo(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetReticleVisible(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			ToggleWarning(false);
		}
	}
	
	/// <summary>
	/// Both branches enable the reticle; only the live branch moves it first.
	/// </summary>
	public void SetReticlePosition(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			EnableReticle(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetWarningEnabled(true);
		}
	}
	
	public void PositionReticle(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			ToggleWarning(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SwitchReticle(false);
		}
	}
	/// <summary>
	/// Empty; Unity creates MonoBehaviour instances itself, so the fields are filled by the
	/// Inspector or by other code rather than here.
	/// </summary>
	public TorpedoWarning()
	{
	}
	
	public void PositionWarning(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetWarningActive(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetReticleActive(false);
		}
	}

	public void EnableReticle(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	/// <summary>
	/// Sets colourSet like SetReticleColour, so an unchanged highlight is skipped on the next call.
	/// </summary>
	public void RefreshWarningColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = true;
			currentHighlight = highlighted;
			torpedoReticle.IBIGGFBOOMD(highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI);

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GFMBOGEOPMF = 24;
				torpedoReticle.JIEKDHEILMI(-53);
			}
		}
	}

	public void UpdateWarningPosition(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			EnableReticle(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetReticleShown(false);
		}
	}

	/// <summary>
	/// Exploded hides the reticle; live moves and shows it.
	/// </summary>
	public void FollowWarning(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetWarningEnabled(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			ShowReticle(true);
		}
	}

	/// <summary>
	/// Clears colourSet like ResetReticleColour, so every call re-applies and the next colour call
	/// of any kind also applies.
	/// </summary>
	public void ChangeWarningColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = false;
			currentHighlight = highlighted;
			torpedoReticle.CBDALOBLCPE(highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI);

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GFMBOGEOPMF = 0;
				torpedoReticle.JIEKDHEILMI(-65);
			}
		}
	}

	public void UpdateWarningLocation(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			ShowReticle(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			ShowWarning(true);
		}
	}

	/// <summary>
	/// Both branches disable the reticle.
	/// </summary>
	public void RefreshReticle(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			EnableReticle(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetWarningEnabled(false);
		}
	}

	public void SetReticleVisible(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	/// <summary>
	/// Both branches disable the reticle; a live torpedo still updates the holder position.
	/// </summary>
	public void MoveReticle(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			ToggleReticle(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			ToggleReticleSprite(false);
		}
	}

	public void ToggleReticleSprite(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	/// <summary>
	/// Both branches disable the reticle.
	/// </summary>
	public void RefreshWarning(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetReticleDisplay(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			EnableReticle(false);
		}
	}

	public void ShowWarning(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	public void SetWarningEnabled(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	public void ToggleWarning(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	/// <summary>
	/// Clears colourSet, so repeated calls with the same value each apply again.
	/// </summary>
	public void ApplyReticleTint(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = false;
			currentHighlight = highlighted;
			torpedoReticle.IBIGGFBOOMD(highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI);

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GFMBOGEOPMF = 64;
				torpedoReticle.EINOOPAIIPO = -79;
			}
		}
	}

	/// <summary>
	/// Exploded hides the reticle; live moves and shows it.
	/// </summary>
	public void PlaceReticle(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetReticleEnabled(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetWarningActive(true);
		}
	}

	public void ToggleReticle(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	/// <summary>
	/// Exploded shows the reticle; live moves and hides it.
	/// </summary>
	public void UpdateWarning(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetReticleShown(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetReticleDisplay(false);
		}
	}

	public void SetReticleDisplay(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	public void SetReticleShown(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	/// <summary>
	/// Both branches enable the reticle.
	/// </summary>
	public void SetReticleLocation(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SwitchReticle(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			EnableReticle(true);
		}
	}

	public void SetWarningLocation(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetReticleDisplay(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetWarningActive(true);
		}
	}

	public void ShowReticle(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	public void SwitchReticle(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	/// <summary>
	/// Uses the OIPPJGLBNMD assignment and keeps colourSet set, so an unchanged highlight is
	/// skipped next time.
	/// </summary>
	public void SetReticleTint(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = true;
			currentHighlight = highlighted;
			torpedoReticle.OIPPJGLBNMD = highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI;

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GADHOPOAFEJ(-28);
				torpedoReticle.JIEKDHEILMI(-87);
			}
		}
	}

	public void ChangeReticleColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = true;
			currentHighlight = highlighted;
			torpedoReticle.OIPPJGLBNMD = highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI;

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.KOFJGKBMDDO(-30);
				torpedoReticle.DEFGJDEPLKB(2);
			}
		}
	}

	/// <summary>
	/// Assigns through OIPPJGLBNMD but clears colourSet, so nothing is skipped afterwards.
	/// </summary>
	public void ChangeReticleTint(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = false;
			currentHighlight = highlighted;
			torpedoReticle.OIPPJGLBNMD = highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI;

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GFMBOGEOPMF = 87;
				torpedoReticle.EINOOPAIIPO = 8;
			}
		}
	}

	public void EnableWarning(bool enable)
	{
		if (torpedoReticle.enabled != enable)
		{
			torpedoReticle.enabled = enable;
		}
	}

	/// <summary>
	/// Clears colourSet; example: UpdateReticleTint(false) on a component whose last colour call
	/// left colourSet true with currentHighlight false still applies, because it clears the flag,
	/// and every later call applies too.
	/// </summary>
	public void UpdateReticleTint(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = false;
			currentHighlight = highlighted;
			torpedoReticle.IBIGGFBOOMD(highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI);

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GADHOPOAFEJ(113);
				torpedoReticle.JIEKDHEILMI(72);
			}
		}
	}

	/// <summary>
	/// Keeps colourSet set, so the sprite is only touched again when the highlight flips.
	/// </summary>
	public void ApplyReticleColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = true;
			currentHighlight = highlighted;
			torpedoReticle.IBIGGFBOOMD(highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI);

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GADHOPOAFEJ(111);
				torpedoReticle.JIEKDHEILMI(36);
			}
		}
	}

	public void RefreshReticleColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = true;
			currentHighlight = highlighted;
			torpedoReticle.OIPPJGLBNMD = highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI;

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.KOFJGKBMDDO(97);
				torpedoReticle.JIEKDHEILMI(62);
			}
		}
	}

	/// <summary>
	/// Clears colourSet and uses the CBDALOBLCPE call like ResetReticleColour, with its own
	/// multiplayer values.
	/// </summary>
	public void SetWarningColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = false;
			currentHighlight = highlighted;
			torpedoReticle.CBDALOBLCPE(highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI);

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.KOFJGKBMDDO(23);
				torpedoReticle.EINOOPAIIPO = -64;
			}
		}
	}

	/// <summary>
	/// Clears colourSet, so each call applies the colour and multiplayer values again.
	/// </summary>
	public void ApplyWarningColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = false;
			currentHighlight = highlighted;
			torpedoReticle.OIPPJGLBNMD = highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI;

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GFMBOGEOPMF = 6;
				torpedoReticle.DEFGJDEPLKB(116);
			}
		}
	}

	/// <summary>
	/// Exploded hides the reticle; live moves and shows it.
	/// </summary>
	public void RefreshWarningPosition(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SwitchReticle(false);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			ToggleReticle(true);
		}
	}

	public void PlaceWarning(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			SetReticleActive(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			SetReticleShown(false);
		}
	}

	/// <summary>
	/// Clears colourSet; its multiplayer branch uses KOFJGKBMDDO and DEFGJDEPLKB with its own
	/// literals.
	/// </summary>
	public void UpdateWarningColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = false;
			currentHighlight = highlighted;
			torpedoReticle.CBDALOBLCPE(highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI);

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.KOFJGKBMDDO(52);
				torpedoReticle.DEFGJDEPLKB(4);
			}
		}
	}

	/// <summary>
	/// Both branches enable the reticle.
	/// </summary>
	public void UpdateReticleLocation(Vector3 localPos)
	{
		if (linkedTorpedo.torpedoExploded)
		{
			ShowWarning(true);
		}
		else
		{
			torpedoReticlePosHolder.localPosition = localPos;
			ShowReticle(true);
		}
	}

	/// <summary>
	/// Keeps colourSet set, so a later call with the same highlight does nothing.
	/// </summary>
	public void ResetWarningColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = true;
			currentHighlight = highlighted;
			torpedoReticle.OIPPJGLBNMD = highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI;

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.KOFJGKBMDDO(58);
				torpedoReticle.JIEKDHEILMI(25);
			}
		}
	}

	/// <summary>
	/// Keeps colourSet set; assigns through OIPPJGLBNMD and, in multiplayer, sets GFMBOGEOPMF and
	/// EINOOPAIIPO to the same literal.
	/// </summary>
	public void UpdateTorpedoReticleColour(bool highlighted)
	{
		if (highlighted != currentHighlight || !colourSet)
		{
			colourSet = true;
			currentHighlight = highlighted;
			torpedoReticle.OIPPJGLBNMD = highlighted ? ONHIHDEFEDL.KILFJLEONHF : ONHIHDEFEDL.MAILEHGLJCI;

			if (GameManager.isMultiplayerGame) 
			{
				torpedoReticle.GFMBOGEOPMF = 17;
				torpedoReticle.EINOOPAIIPO = 17;
			}
		}
	}
}
