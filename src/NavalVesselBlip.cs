/*
 * Places, rotates, fades and tints one NGUI sprite that marks a linked vessel on a flat display.
 * Each placement method maps the input vector's x and z to the sprite's local x and y, writes a
 * fixed local z, and turns the y component into a negated rotation about the sprite's z axis.
 * Colour methods ask NavalVesselControl.AllegianceCheckAttack whether the current vessel can
 * attack the linked one, and pick the enemy or friendly colour from Constants. The chosen colour
 * is cached in a field, so repeated calls with the same colour leave the sprite untouched.
 */
using UnityEngine;

public class NavalVesselBlip : MonoBehaviour
{
    #region FIELDS

    /// <summary>
    /// Only local position and rotation are written, so every placement is relative to this
    /// transform's parent.
    /// </summary>
    public Transform thisTransform;
    /// <summary>
    /// Sprite whose enabled flag, alpha, depth and colour are all driven from this class.
    /// </summary>
    public UISprite thisSprite;

    /// <summary>
    /// Passed as the second argument to the allegiance check, with the current vessel as the first,
    /// when choosing this blip's colour.
    /// </summary>
    public NavalVesselControl linkedNavalVessel;
	
	/// <summary>
	/// Last colour written to the sprite; the colour setters compare against it and skip the sprite
	/// write when nothing changed.
	/// </summary>
	Color colour;
	
	#endregion

	#region ###################################################################     PUBLIC     ####################################################################

    #region TOGGLE

    /// <summary>
    /// Writes the enabled flag only when it differs from the sprite's current state, so calling
    /// this every frame with the same value does no sprite work; each toggle method below follows
    /// the same rule.
    /// </summary>
    public void ToggleSprite( bool enabled )
    {
        if ( this.thisSprite.enabled != enabled )
            this.thisSprite.enabled = enabled;
    }

    public void SetSpriteEnabled( bool enabled )
    {
        if ( this.thisSprite.enabled != enabled )
            this.thisSprite.enabled = enabled;
    }

    public void SetSpriteVisible( bool enabled )
    {
        if ( this.thisSprite.enabled != enabled )
            this.thisSprite.enabled = enabled;
    }

    public void ToggleSpriteEnabled( bool enabled )
    {
        if ( this.thisSprite.enabled != enabled )
            this.thisSprite.enabled = enabled;
    }

    public void ToggleSpriteRenderer( bool enabled )
    {
        if ( this.thisSprite.enabled != enabled )
            this.thisSprite.enabled = enabled;
    }

    public void SwitchSprite( bool enabled )
    {
        if ( this.thisSprite.enabled != enabled )
            this.thisSprite.enabled = enabled;
    }

    #endregion

    #region POSITION

    /// <summary>
    /// Recolours first, then enables and places the sprite. Example: Position (10, 45, 20) gives
    /// local position (10, 20, 0) and a rotation of -45 degrees about z, so the y component is read
    /// as an angle in degrees, not a height.
    /// </summary>
    public void UpdatePositionAndRotation( Vector3 Position, float SpriteAlpha )
    {
        RefreshColour();
        ToggleSprite(true);

        this.thisTransform.localPosition = new Vector3(Position.x, Position.z, 0);
        this.thisTransform.localRotation = Quaternion.Euler(0,0,-Position.y);

        this.thisSprite.alpha = SpriteAlpha;
    }

    public void UpdatePositionRotationAndScale( Vector3 Position, float SpriteAlpha, bool ForceNewSpriteDepth, float NewSpriteDepth )
	{
		// The depth is rounded to the nearest integer because NGUI sprite depth is an int. For
		// example, 3.5 gives 4 and 2.4 gives 2. MarkAsChanged makes the panel redraw with the new
		// order.
		this.thisSprite.depth = Mathf.RoundToInt(NewSpriteDepth);
		this.thisSprite.MarkAsChanged();
		
		// Delegating after the depth change means the blip is also recoloured, enabled, placed and
		// faded, exactly as UpdatePositionAndRotation does.
		UpdatePositionAndRotation(Position, SpriteAlpha);
	}

	/// <summary>
	/// Picks the same enemy or friendly colour through RefreshHighlightColour, then enables and
	/// places the sprite with a fixed local z and fixed x and y angles; only the z angle follows
	/// Position.y.
	/// </summary>
	public void ShowPriorityTarget( Vector3 Position, float SpriteAlpha )
	{
		RefreshHighlightColour();
		SetSpriteVisible(true);
		this.thisTransform.localPosition = new Vector3(Position.x, Position.z, 1034);
		this.thisTransform.localRotation = Quaternion.Euler(659,1895,-Position.y);
		
		this.thisSprite.alpha = SpriteAlpha;
	}

	/// <summary>
	/// Sets and marks the depth, then runs the two-argument overload for colour, visibility,
	/// placement and alpha.
	/// </summary>
	public void ShowPriorityTarget( Vector3 Position, float SpriteAlpha, bool ForceNewSpriteDepth, float NewSpriteDepth )
	{
		this.thisSprite.depth = Mathf.RoundToInt(NewSpriteDepth);
		this.thisSprite.MarkAsChanged();
		
		ShowPriorityTarget(Position, SpriteAlpha);
	}
	
	/// <summary>
	/// Recolours, places and fades the blip but leaves the sprite disabled, so the new placement
	/// and alpha only show once something enables it again.
	/// </summary>
	public void ShowTacticalMap( Vector3 Position, float SpriteAlpha )
	{
		RefreshColour();
		SetSpriteEnabled(false);
		this.thisTransform.localPosition = new Vector3(Position.x, Position.z, 906);
		this.thisTransform.localRotation = Quaternion.Euler(1136,1601,-Position.y);
		
		this.thisSprite.alpha = SpriteAlpha;
	}
	
	/// <summary>
	/// AlwaysMinusColour gives enemyColour when the linked vessel can be attacked and
	/// friendlyColour otherwise; the sprite ends disabled, as in ShowTacticalMap.
	/// </summary>
	public void ShowTacticalMapFast( Vector3 Position, float SpriteAlpha )
	{
		AlwaysMinusColour();
		SetSpriteVisible(false);
		this.thisTransform.localPosition = new Vector3(Position.x, Position.z, 1205);
		this.thisTransform.localRotation = Quaternion.Euler(267,1075,-Position.y);
		
		this.thisSprite.alpha = SpriteAlpha;
	}

	/// <summary>
	/// Same sequence as ShowTacticalMap with its own fixed z and angles; the sprite ends disabled.
	/// </summary>
	public void ShowHideTacticalMap( Vector3 Position, float SpriteAlpha )
	{
		RefreshColour();
		ToggleSpriteEnabled(false);
		this.thisTransform.localPosition = new Vector3(Position.x, Position.z, 1521);
		this.thisTransform.localRotation = Quaternion.Euler(967,1047,-Position.y);
		
		this.thisSprite.alpha = SpriteAlpha;
	}
	
	public void ShowHideTacticalMap( Vector3 Position, float SpriteAlpha, bool ForceNewSpriteDepth, float NewSpriteDepth )
	{
		this.thisSprite.depth = Mathf.RoundToInt(NewSpriteDepth);
		this.thisSprite.MarkAsChanged();
		
		ShowHideTacticalMap(Position, SpriteAlpha);
	}

	/// <summary>
	/// Depth is applied before delegating, so the outcome matches the four-argument
	/// ShowHideTacticalMap overload above.
	/// </summary>
	public void HideTacticalMap( Vector3 Position, float SpriteAlpha, bool ForceNewSpriteDepth, float NewSpriteDepth )
	{
		this.thisSprite.depth = Mathf.RoundToInt(NewSpriteDepth);
		this.thisSprite.MarkAsChanged();
		
		ShowHideTacticalMap(Position, SpriteAlpha);
	}

	#endregion

	#region ALPHA
	
	/// <summary>
	/// Alpha writes go straight to the sprite with no cache, unlike the colour setters below.
	/// </summary>
	public void UpdateSpriteAlpha( float NewSpriteAlpha )
	{
		this.thisSprite.alpha = NewSpriteAlpha;
	}

	public void SetSpriteAlpha( float NewSpriteAlpha )
	{
		this.thisSprite.alpha = NewSpriteAlpha;
	}

	public void ChangeSpriteAlpha( float NewSpriteAlpha )
	{
		this.thisSprite.alpha = NewSpriteAlpha;
	}

	public void ApplySpriteAlpha( float NewSpriteAlpha )
	{
		this.thisSprite.alpha = NewSpriteAlpha;
	}

	public void UpdateAlpha( float NewSpriteAlpha )
	{
		this.thisSprite.alpha = NewSpriteAlpha;
	}

	public void SetAlpha( float NewSpriteAlpha )
	{
		this.thisSprite.alpha = NewSpriteAlpha;
	}

	#endregion
	
	#region COLOUR
	
	/// <summary>
	/// With no current vessel nothing is written and the blip keeps its last colour; otherwise true
	/// from the allegiance check gives enemyColour and false gives friendlyColour.
	/// </summary>
	public void RefreshColour()
	{
		if ( NavalVesselControl.currentNavalVessel != null )
		{
			SetColour(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel,this.linkedNavalVessel));
		}
	}
	
	public void AlwaysMinusColour()
	{
		if ( NavalVesselControl.currentNavalVessel != null )
		{
			SetColourToMinusOrPlus(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel,this.linkedNavalVessel));
		}
	}
	
	/// <summary>
	/// Both branches reach a cached setter, so the resulting colour is enemyColour or
	/// friendlyColour by the same rule as RefreshColour.
	/// </summary>
	public void AlwaysPlusColour()
	{
		if ( NavalVesselControl.currentNavalVessel != null )
		{
			SetColourToMinusOrPlusFromHoverColour(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel,this.linkedNavalVessel));
		}
	}
	
	/// <summary>
	/// Enemy colour goes through SetColourToPlus and friendly through ApplyColour; either way the
	/// shared cache field is updated.
	/// </summary>
	public void HoverMinusColour()
	{
		if ( NavalVesselControl.currentNavalVessel != null )
		{
			SetHoverOrPlainColour(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel,this.linkedNavalVessel));
		}
	}
	
	public void HoverPlusColour()
	{
		if ( NavalVesselControl.currentNavalVessel != null )
		{
			ApplyColour(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel,this.linkedNavalVessel));
		}
	}
	
	public void HoverNeutralColour()
	{
		if ( NavalVesselControl.currentNavalVessel != null )
		{
			SetHoverOrPlainColour(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel,this.linkedNavalVessel));
		}
	}

	public void RefreshHighlightColour()
	{
		if ( NavalVesselControl.currentNavalVessel != null )
		{
			ApplyColour(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel,this.linkedNavalVessel));
		}
	}
	
	#endregion

    #endregion

    #region ###################################################################     PRIVATE     ####################################################################

    /// <summary>
    /// Every colour-choosing helper in this class maps true to enemyColour and false to
    /// friendlyColour; they differ only in which cached setter performs the write.
    /// </summary>
    private void SetColour( bool canAttack )
    {
        if ( canAttack )
            SetColour(Constants.enemyColour);
        else
            SetColour(Constants.friendlyColour);
    }

    private void SetColourToMinusOrPlus( bool canAttack )
	{
		if ( canAttack )
			SetColour(Constants.enemyColour);
		else
			SetColourToMinusFromHoverColour(Constants.friendlyColour);
	}

    private void SetColourToMinusOrPlusKeepAlpha( bool canAttack )
    {
        if ( canAttack )
            SetColourToPlus(Constants.enemyColour);
        else
            SetColourToPlusFromHoverColour(Constants.friendlyColour);
    }

	private void SetColourToMinusOrPlusFromHoverColour( bool canAttack )
	{
		if ( canAttack )
			SetColourToMinusFromHoverColour(Constants.enemyColour);
		else
			SetColourToMinus(Constants.friendlyColour);
	}

	private void SetColourToAllegiance( bool canAttack )
	{
		if ( canAttack )
			SetColour(Constants.enemyColour);
		else
			ApplyColour(Constants.friendlyColour);
	}

	private void ApplyColour( bool canAttack )
	{
		if ( canAttack )
			ApplyColour(Constants.enemyColour);
		else
			ApplyColour(Constants.friendlyColour);
	}

	private void SetHoverOrPlainColour( bool canAttack )
	{
		if ( canAttack )
			SetColourToPlus(Constants.enemyColour);
		else
			ApplyColour(Constants.friendlyColour);
	}

	private void SetHoverPlusOrPlainColour( bool canAttack )
	{
		if ( canAttack )
			SetColourToPlusFromHoverColour(Constants.enemyColour);
		else
			ApplyColour(Constants.friendlyColour);
	}

	private void SetPlainOrNeutralColour( bool canAttack )
	{
		if ( canAttack )
			ApplyColour(Constants.enemyColour);
		else
			SetColourToNeutral(Constants.friendlyColour);
	}

	#region COLOUR

    /// <summary>
    /// The comparison against the cached field makes repeated calls cheap; a colour set through any
    /// setter in this region is also seen by all the others, because they share the one field.
    /// </summary>
    private void SetColour(Color newColour)
	{
		if (this.colour != newColour)
		{
			this.colour = newColour;
			this.thisSprite.color = newColour;
		}
	}

    private void ApplyColour(Color newColour)
	{
		if (this.colour != newColour)
		{
			this.colour = newColour;
			this.thisSprite.color = newColour;
		}
	}

    /// <summary>
    /// This setter sets the sprite's color just as SetColour does, and it updates the
    /// same cache. Both setters must keep the cache in step with the sprite, or later calls will be
    /// skipped.
    /// </summary>
    private void SetColourToMinus(Color ColourToSetToMinus)
	{
		if (this.colour != ColourToSetToMinus)
		{
			this.colour = ColourToSetToMinus;
			this.thisSprite.color = ColourToSetToMinus;
		}
	}
	
	private void SetColourToPlus(Color ColourToSetToPlus)
	{
		if (this.colour != ColourToSetToPlus)
		{
			this.colour = ColourToSetToPlus;
			this.thisSprite.color = ColourToSetToPlus;
		}
	}

	private void SetColourToNeutral(Color ColourToSetToNeutral)
	{
		if (this.colour != ColourToSetToNeutral)
		{
			this.colour = ColourToSetToNeutral;
			this.thisSprite.color = ColourToSetToNeutral;
		}
	}
	
	private void SetColourToMinusFromHoverColour(Color ColourToSetToMinusFromHoverColour)
	{
		if (this.colour != ColourToSetToMinusFromHoverColour)
		{
			this.colour = ColourToSetToMinusFromHoverColour;
			this.thisSprite.color = ColourToSetToMinusFromHoverColour;
		}
	}
	
	private void SetColourToPlusFromHoverColour(Color ColourToSetToPlusFromHoverColour)
	{
		if (this.colour != ColourToSetToPlusFromHoverColour)
		{
			this.colour = ColourToSetToPlusFromHoverColour;
			this.thisSprite.color = ColourToSetToPlusFromHoverColour;
		}
	}

	#endregion

	#endregion
}
