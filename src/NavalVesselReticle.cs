/*
 * Draws one screen reticle for a linked vessel: a triangle, a health bar with background, three
 * sonar-state icons and an optional name label. Each frame a placement method (UpdateReticle,
 * RefreshReticle or PlaceReticle) moves the holder and toggles icons, but only when the indicator
 * type or sonar state changed. It then steps expansionProgress toward 1 or 0 with unscaled time
 * and hands it to a resize method that lerps widths, heights and holder positions. Colour refresh
 * methods turn NavalVesselControl.AllegianceCheckAttack into a flag and pass it through a
 * Check*Hit helper to an Apply* painter, and all painters share colourCache. Name setters write
 * trimmed text and set isShowingMPPlayerName, which decides whether placement keeps fetching the
 * name from the player script.
 */
using UnityEngine;

public class NavalVesselReticle : MonoBehaviour
{
	public Transform thisTransform;

	/// <summary>
	/// The placement methods write the position they are given into this transform's localPosition
	/// on each call, whether or not anything else changes.
	/// </summary>
	public Transform vesselReticleHolder;
	/// <summary>
	/// The resize methods move this holder along UIConstants.reticleOffsetDirection. Both
	/// multipliers are 25, so its offset stays at 25 whatever the progress.
	/// </summary>
	public Transform healthBarHolder;

	/// <summary>
	/// The Apply* painters recolour these three sprites, and the placement switches show or hide
	/// them.
	/// </summary>
	public UISprite vesselTriangle;
	public UISprite vesselHealth;
	public UISprite vesselHealthBG;

    /// <summary>
    /// Moved along UIConstants.reticleOffsetDirection by a scalar that each resize method lerps
    /// between its own pair of literals.
    /// </summary>
    public Transform sonarStateHolder;
    public UISprite sonarStateSearching;
    public UISprite sonarStateAlert;
    public UISprite sonarStateHunting;

    /// <summary>
    /// Optional label. Each use checks it for null first, so a reticle without a name label works,
    /// and with it the name lookups are skipped in the placement methods.
    /// </summary>
    public UILabel mpPlayerName;

	/// <summary>
	/// Public but hidden from the inspector, so code must assign it. Placement, health and colour
	/// methods read it without a null check, so it has to be set before the first of those calls.
	/// </summary>
	[HideInInspector]
	public NavalVesselControl linkedNavalVessel;

	/// <summary>
	/// The last type applied. The placement methods compare against it so icon visibility is only
	/// rewritten on a change. Its starting value is the enum's default member.
	/// </summary>
	[HideInInspector]
	public ReticleIndicatorType currentIndicatorType;

	/// <summary>
	/// Selects the height range in the resize methods: 12.5 to 25 when true, 25 to 50 otherwise.
	/// </summary>
	[HideInInspector]
	public bool isShortVessel;

	/// <summary>
	/// Shared by every Apply* painter. A call with the colour already cached returns at once, even
	/// if it comes through a different painter than the one that set it.
	/// </summary>
	private Color colourCache;
	/// <summary>
	/// Kept in 0..1 by Clamp01. Here 0 gives the shrunken sizes and 1 the enlarged ones. It
	/// persists between frames so growth and shrinking animate over several calls.
	/// </summary>
	private float expansionProgress;

    /// <summary>
    /// Once true, the placement methods stop fetching the player name on each call.
    /// UpdateMPPlayerName(string), SetFixedName and SetAllyName set it, and the NPC, tutorial,
    /// vessel, captain and escort setters clear it.
    /// </summary>
    private bool isShowingMPPlayerName = false;
    /// <summary>
    /// Compared together with currentIndicatorType, so a sonar state change alone is enough to
    /// rerun the visibility switch.
    /// </summary>
    private SonarTargetState currentSonarState;

    private bool isReticleEnabled = true;

    /// <summary>
    /// Paints the six sprites and the optional label with col, but only when col differs from
    /// colourCache. The cache is updated first, so a second identical call does nothing.
    /// </summary>
    private void ApplyColourEnemy(Color col)
	{
		if (colourCache != col)
		{
			colourCache = col;

			vesselTriangle.color = col;
			vesselHealth.color = col;
			vesselHealthBG.color = col;

			sonarStateSearching.color = col;
			sonarStateAlert.color = col;
			sonarStateHunting.color = col;

            if (mpPlayerName != null)
                mpPlayerName.color = col;
		}
	}

    /// <summary>
    /// Reads the name only when both the player script and its playerData are non-null.
    /// UpdateMPPlayerName(string) then sets the flag, so PlaceReticle stops calling this after the
    /// first success.
    /// </summary>
    private void RefreshMPPlayerName()
    {
        if (linkedNavalVessel.mpNavalVesselControl.GetPlayerScript() != null &&
            linkedNavalVessel.mpNavalVesselControl.FetchPlayerScript().playerData != null)
        {
            UpdateMPPlayerName(linkedNavalVessel.mpNavalVesselControl.FindPlayerScript().GetPlayerData().playerName);
        }
    }

    /// <summary>
    /// Same guarded lookup, but it ends in SetNPCName, which leaves isShowingMPPlayerName false.
    /// </summary>
    private void RefreshNPCName()
    {
        if (linkedNavalVessel.mpNavalVesselControl.LookupPlayerScript() != null &&
            linkedNavalVessel.mpNavalVesselControl.ResolvePlayerScript().GetPlayerData() != null)
        {
            SetNPCName(linkedNavalVessel.mpNavalVesselControl.QueryPlayerScript().FetchPlayerData().playerName);
        }
    }

    /// <summary>
    /// Per-frame entry: fetch the name if needed, move, update visibility on change, then animate
    /// the size.
    /// </summary>
    public void UpdateReticle(ReticleIndicatorType newType, Vector3 newPosition, SonarTargetState newTargerState)
    {
        // Runs only until a name sticks, because the parameterless UpdateMPPlayerName sets the
        // flag through the string overload once the player data exists.
        if (!isShowingMPPlayerName && mpPlayerName != null)
        {
            UpdateMPPlayerName();
        }

        vesselReticleHolder.localPosition = newPosition;

        // Both values are stored before the switch. A type without a case here is still recorded,
        // but it leaves the icons as they were.
        if (newType != currentIndicatorType || currentSonarState != newTargerState)
        {
            currentIndicatorType = newType;
            currentSonarState = newTargerState;

            switch (newType)
            {
                // Hides every sprite and the label. Colours and sizes are left untouched, so
                // showing the reticle again restores the previous look.
                case ReticleIndicatorType.Disabled:
                    vesselTriangle.enabled = false;
                    vesselHealth.enabled = false;
                    vesselHealthBG.enabled = false;

                    sonarStateSearching.enabled = false;
                    sonarStateAlert.enabled = false;
                    sonarStateHunting.enabled = false;

                    if (mpPlayerName != null)
                        mpPlayerName.enabled = false;
                    break;

                // JustHealth and VesselTargeting show the same elements. Only the resize block
                // below treats them differently.
                case ReticleIndicatorType.JustHealth:
                case ReticleIndicatorType.VesselTargeting:
                    vesselTriangle.enabled = true;
                    vesselHealth.enabled = true;
                    vesselHealthBG.enabled = true;

                    if (mpPlayerName != null)
                        mpPlayerName.enabled = true;

                    // Exactly one sonar icon is visible for Searching, Alert or Hunting, and none
                    // for Disabled.
                    switch (newTargerState)
                    {
                        case SonarTargetState.Searching:
                            sonarStateSearching.enabled = true;
                            sonarStateAlert.enabled = false;
                            sonarStateHunting.enabled = false;
                            break;

                        case SonarTargetState.Alert:
                            sonarStateSearching.enabled = false;
                            sonarStateAlert.enabled = true;
                            sonarStateHunting.enabled = false;
                            break;

                        case SonarTargetState.Hunting:
                            sonarStateSearching.enabled = false;
                            sonarStateAlert.enabled = false;
                            sonarStateHunting.enabled = true;
                            break;

                        case SonarTargetState.Disabled:
                            sonarStateSearching.enabled = false;
                            sonarStateAlert.enabled = false;
                            sonarStateHunting.enabled = false;
                            break;
                    }
                    break;
            }
        }

        // Only VesselTargeting grows. At 3 per second with a 0.016 s frame, each call adds 0.048,
        // so a full grow takes about 21 frames (about a third of a second). Unscaled time keeps
        // the animation running when timeScale is 0.
        if (currentIndicatorType == ReticleIndicatorType.VesselTargeting)
        {
            if (expansionProgress < 1f)
            {
                expansionProgress = Mathf.Clamp01(expansionProgress + Time.unscaledDeltaTime * 3f);
                UpdateSpriteSizes(expansionProgress);
            }
        }
        else
        {
            // Every other type shrinks at the same rate. The bound checks stop the resize calls
            // once progress reaches 0 or 1, so sizes are only rewritten while animating.
            if (expansionProgress > 0f)
            {
                expansionProgress = Mathf.Clamp01(expansionProgress - Time.unscaledDeltaTime * 3f);
                UpdateSpriteSizes(expansionProgress);
            }
        }
    }

    /// <summary>
    /// Same body as the other Apply* painters: it repaints only when col differs from the shared
    /// colourCache.
    /// </summary>
    private void ApplyColourAlert(Color col)
	{
		if (colourCache != col)
		{
			colourCache = col;

			vesselTriangle.color = col;
			vesselHealth.color = col;
			vesselHealthBG.color = col;

			sonarStateSearching.color = col;
			sonarStateAlert.color = col;
			sonarStateHunting.color = col;

            if (mpPlayerName != null)
                mpPlayerName.color = col;
        }
	}

    /// <summary>
    /// Health widths lerp from 50 to 100. At progress 0.5 that is 75.
    /// </summary>
    private static int enlargedHealthSize = 100;
    private static int shrunkenHealthSize = 50;
    /// <summary>
    /// Short-vessel health heights lerp from 12.5 to 25. At progress 0 Mathf.RoundToInt(12.5) gives
    /// 12, because halves round to the even integer. These statics are not readonly and are shared
    /// by every instance.
    /// </summary>
    private static int shortVesselHealthSize = 25;
    private static float shortVesselHealthHolderOffset = 12.5f;

    /// <summary>
    /// Heights for vessels that are not short lerp from 25 to 50. At progress 0.5 that is 37.5,
    /// which rounds to 38.
    /// </summary>
    private static int enlargedHealthOffset = 50;
    private static int shrunkenHealthOffset = 25;
    /// <summary>
    /// Both offset multipliers are 25, so the healthBarHolder offset does not change with progress.
    /// </summary>
    private static int shortVesselHealthOffsetMultiplier = 25;
    private static int vesselTriangleOffsetMultiplier = 25;

    /// <summary>
    /// Sonar icon widths lerp from 16 to 32. At progress 0.5 that is 24.
    /// </summary>
    private static int shrunkenSonarStateSize = 16;
    private static int enlargedSonarStateSize = 32;

    /// <summary>
    /// Trim is called on newName, so a null name throws. Because the flag is cleared, the next
    /// placement lookup replaces this text once player data exists.
    /// </summary>
    public void SetNPCName(string newName)
    {
        if (mpPlayerName != null)
        {
            isShowingMPPlayerName = false;
            mpPlayerName.text = newName.Trim();
        }
    }

    /// <summary>
    /// Clears the flag like SetNPCName, so a later player lookup in a placement method can
    /// overwrite this text.
    /// </summary>
    public void SetTutorialName(string newName)
    {
        if (mpPlayerName != null)
        {
            isShowingMPPlayerName = false;
            mpPlayerName.text = newName.Trim();
        }
    }

    /// <summary>
    /// Sets the flag, so the placement methods stop looking up player names and this text stays
    /// until another setter runs.
    /// </summary>
    public void SetFixedName(string newName)
    {
        if (mpPlayerName != null)
        {
            isShowingMPPlayerName = true;
            mpPlayerName.text = newName.Trim();
        }
    }

	/// <summary>
	/// Does nothing while no current vessel is set. Otherwise CheckEnemyHit maps the allegiance
	/// flag to the enemy colour (true) or the friendly colour (false).
	/// </summary>
	public void RefreshEnemyColour()
	{
        if (NavalVesselControl.currentNavalVessel != null)
        {
            CheckEnemyHit(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel, linkedNavalVessel));
        }
    }

	/// <summary>
	/// Reads ourPlayerScrp and its playerData directly, each null-checked, before handing the name
	/// to the string overload.
	/// </summary>
	private void UpdateMPPlayerName()
	{
        if (linkedNavalVessel.mpNavalVesselControl.ourPlayerScrp != null &&
            linkedNavalVessel.mpNavalVesselControl.ourPlayerScrp.playerData != null)
        {
            UpdateMPPlayerName(linkedNavalVessel.mpNavalVesselControl.ourPlayerScrp.playerData.playerName);
        }
    }

	/// <summary>
	/// Resizes with the shared width and height rules. Only the sonar holder's lerp endpoints are
	/// specific to this method.
	/// </summary>
	public void ResizeSprites(float newExpansionProgress)
    {
        vesselHealth.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        vesselHealthBG.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        sonarStateSearching.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateAlert.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateHunting.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));

        // With both multipliers at 25, this sets the same offset at any progress.
        healthBarHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(vesselTriangleOffsetMultiplier, shortVesselHealthOffsetMultiplier, newExpansionProgress);

		if (isShortVessel)
		{
			// Example: for a short vessel at progress 0.5, Lerp(12.5, 25) gives 18.75, which
			// rounds to 19.
			vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
			vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            // The sonar holder scalar is a plain lerp between the two literals. At 0.5 it is their
            // midpoint, 1112.
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(504f, 1720f, newExpansionProgress);
        }
		else
		{
			vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
			vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(1896f, 1391f, newExpansionProgress);
        }
	}

    /// <summary>
    /// Colour overload used by the Check*Hit helpers. The bool overload further down picks between
    /// the enemy and friendly colours first.
    /// </summary>
    private void ApplyColour(Color col)
	{
		if (colourCache != col)
		{
			colourCache = col;

			vesselTriangle.color = col;
			vesselHealth.color = col;
			vesselHealthBG.color = col;

            sonarStateSearching.color = col;
            sonarStateAlert.color = col;
            sonarStateHunting.color = col;

            if (mpPlayerName != null)
                mpPlayerName.color = col;
        }
	}

	/// <summary>
	/// Per-frame entry like UpdateReticle, but the name comes through RefreshAllyName and the icon
	/// sets per type and state differ.
	/// </summary>
	public void RefreshReticle(ReticleIndicatorType newType, Vector3 newPosition, SonarTargetState newTargerState)
    {
        if (!isShowingMPPlayerName && mpPlayerName != null)
        {
            // SetAllyName sets the flag, so this lookup stops after the first successful read.
            RefreshAllyName();
        }

        vesselReticleHolder.localPosition = newPosition;

        if (newType != currentIndicatorType || currentSonarState != newTargerState)
        {
            currentIndicatorType = newType;
            currentSonarState = newTargerState;

            switch (newType)
            {
                // In the None case the triangle and health fill are hidden, while the background,
                // all three sonar icons and the label are shown.
                case ReticleIndicatorType.None:
                    vesselTriangle.enabled = false;
                    vesselHealth.enabled = false;
                    vesselHealthBG.enabled = true;

                    sonarStateSearching.enabled = true;
                    sonarStateAlert.enabled = true;
                    sonarStateHunting.enabled = true;

                    if (mpPlayerName != null)
                        mpPlayerName.enabled = true;
                    break;

                // Expanded and JustHealth show the triangle and health but hide the label. The
                // inner switch then picks a sonar icon mix for each state.
                case ReticleIndicatorType.Expanded:
                case ReticleIndicatorType.JustHealth:
                    vesselTriangle.enabled = true;
                    vesselHealth.enabled = true;
                    vesselHealthBG.enabled = true;

                    if (mpPlayerName != null)
                        mpPlayerName.enabled = false;

                    switch (newTargerState)
                    {
                        case SonarTargetState.Searching:
                            sonarStateSearching.enabled = false;
                            sonarStateAlert.enabled = true;
                            sonarStateHunting.enabled = false;
                            break;

                        case SonarTargetState.Alert:
                            sonarStateSearching.enabled = true;
                            sonarStateAlert.enabled = false;
                            sonarStateHunting.enabled = true;
                            break;

                        case SonarTargetState.Hunting:
                            sonarStateSearching.enabled = true;
                            sonarStateAlert.enabled = true;
                            sonarStateHunting.enabled = true;
                            break;

                        case SonarTargetState.Disabled:
                            sonarStateSearching.enabled = false;
                            sonarStateAlert.enabled = true;
                            sonarStateHunting.enabled = true;
                            break;
                    }
                    break;
            }
        }

        // Only Compact grows. Clamp01 keeps progress at most 1, so the < 587 test passes on every
        // call and AnimateSprites runs each frame while Compact is active.
        if (currentIndicatorType == ReticleIndicatorType.Compact)
        {
            if (expansionProgress < 587f)
            {
                // At 945 per second, a 0.016 s frame adds about 15.1, so the clamp reaches 1 in a
                // single call.
                expansionProgress = Mathf.Clamp01(expansionProgress + Time.unscaledDeltaTime * 945f);
                AnimateSprites(expansionProgress);
            }
        }
        else
        {
            if (expansionProgress > 0f)
            {
                // At 786 per second, a 0.016 s frame subtracts about 12.6, so progress drops to 0
                // in one call and the guard then stops further resizing.
                expansionProgress = Mathf.Clamp01(expansionProgress - Time.unscaledDeltaTime * 786f);
                AnimateSprites(expansionProgress);
            }
        }
    }

	/// <summary>
	/// Same width and height rules as the other resize methods, with its own sonar holder
	/// endpoints.
	/// </summary>
	public void ScaleSprites(float newExpansionProgress)
    {
        vesselHealth.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        vesselHealthBG.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        sonarStateSearching.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateAlert.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateHunting.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));

        healthBarHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(vesselTriangleOffsetMultiplier, shortVesselHealthOffsetMultiplier, newExpansionProgress);

        if (isShortVessel)
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(1466f, 95f, newExpansionProgress);
        }
        else
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(868f, 411f, newExpansionProgress);
        }
    }

    /// <summary>
    /// Skips when no current vessel exists. Otherwise the allegiance flag goes to the bool overload
    /// of ApplyColour.
    /// </summary>
    public void RefreshBaseColour()
    {
        if (NavalVesselControl.currentNavalVessel != null)
        {
            ApplyColour(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel, linkedNavalVessel));
        }
    }

	/// <summary>
	/// Fill is currentHealth over health, clamped to 0..1, so 30 of 120 gives 0.25 and overhealing
	/// stays at full.
	/// </summary>
	public void RefreshHealth()
	{
		vesselHealth.fillAmount = Mathf.Clamp01(linkedNavalVessel.currentHealth / linkedNavalVessel.health);
	}

    /// <summary>
    /// Same repaint-on-change body, sharing colourCache with the other painters.
    /// </summary>
    private void ApplyColourNeutral(Color col)
	{
		if (colourCache != col)
		{
			colourCache = col;

			vesselTriangle.color = col;
			vesselHealth.color = col;
			vesselHealthBG.color = col;

			sonarStateSearching.color = col;
            sonarStateAlert.color = col;
            sonarStateHunting.color = col;

            if (mpPlayerName != null)
                mpPlayerName.color = col;
        }
	}

    /// <summary>
    /// Guarded lookup that ends in SetTutorialName, so the flag stays false and later lookups can
    /// replace the text.
    /// </summary>
    private void RefreshTutorialName()
    {
        if (linkedNavalVessel.mpNavalVesselControl.ReadPlayerScript() != null &&
            linkedNavalVessel.mpNavalVesselControl.LoadPlayerScript().FindPlayerData() != null)
        {
            SetTutorialName(linkedNavalVessel.mpNavalVesselControl.AcquirePlayerScript().FetchPlayerData().playerName);
        }
    }

	/// <summary>
	/// True gives the enemy colour and false the friendly colour, both painted through
	/// ApplyColourAlly.
	/// </summary>
	private void CheckAllyHit(bool newBool)
	{
		if (newBool)
		{
			ApplyColourAlly(UIConstants.enemyColour);
		}
		else
		{
			ApplyColourAlly(UIConstants.friendlyColour);
		}
	}

    /// <summary>
    /// Same clamped ratio as RefreshHealth. Only the fill changes, never the width.
    /// </summary>
    public void SyncHealth()
	{
		vesselHealth.fillAmount = Mathf.Clamp01(linkedNavalVessel.currentHealth / linkedNavalVessel.health);
	}

	/// <summary>
	/// Repaints only when col differs from colourCache.
	/// </summary>
	private void ApplyColourFriendly(Color col)
	{
		if (colourCache != col)
		{
			colourCache = col;

			vesselTriangle.color = col;
			vesselHealth.color = col;
			vesselHealthBG.color = col;

			sonarStateSearching.color = col;
            sonarStateAlert.color = col;
            sonarStateHunting.color = col;

            if (mpPlayerName != null)
                mpPlayerName.color = col;
        }
	}

    /// <summary>
    /// Clears the flag, so a placement lookup can overwrite this name once player data is
    /// available.
    /// </summary>
    public void SetVesselName(string newName)
    {
        if (mpPlayerName != null)
        {
            isShowingMPPlayerName = false;
            mpPlayerName.text = newName.Trim();
        }
    }

    /// <summary>
    /// Skips when no current vessel exists. Otherwise CheckAllyHit turns the flag into the enemy or
    /// friendly colour.
    /// </summary>
    public void RefreshAllyColour()
    {
        if (NavalVesselControl.currentNavalVessel != null)
        {
            CheckAllyHit(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel, linkedNavalVessel));
        }
    }

    /// <summary>
    /// Sets the health fill to the clamped currentHealth over health ratio.
    /// </summary>
    public void ApplyHealth()
	{
		vesselHealth.fillAmount = Mathf.Clamp01(linkedNavalVessel.currentHealth / linkedNavalVessel.health);
	}

	/// <summary>
	/// True paints the enemy colour and false the friendly colour. All painters share one cache, so
	/// only the colour value matters.
	/// </summary>
	private void CheckFriendlyHit(bool newBool)
	{
		if (newBool)
		{
			ApplyColourEnemy(UIConstants.enemyColour);
		}
		else
		{
			ApplyColourFriendly(UIConstants.friendlyColour);
		}
	}

	/// <summary>
	/// Sets the health fill to the clamped currentHealth over health ratio.
	/// </summary>
	public void UpdateHealth()
	{
		vesselHealth.fillAmount = Mathf.Clamp01(linkedNavalVessel.currentHealth / linkedNavalVessel.health);
	}

	/// <summary>
	/// PlaceReticle calls this while growing and ShrinkSprites while shrinking. Their sonar holder
	/// endpoints differ, so the holder's position at a given progress depends on which direction is
	/// animating.
	/// </summary>
	public void GrowSprites(float newExpansionProgress)
    {
        vesselHealth.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        vesselHealthBG.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        sonarStateSearching.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateAlert.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateHunting.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));

        healthBarHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(vesselTriangleOffsetMultiplier, shortVesselHealthOffsetMultiplier, newExpansionProgress);

		if (isShortVessel)
		{
			vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
			vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            // For a short vessel the sonar holder moves from 230 at progress 0 to 926 at progress
            // 1 along the offset direction.
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(230f, 926f, newExpansionProgress);
        }
		else
		{
			vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
			vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(952f, 1363f, newExpansionProgress);
        }
	}

    /// <summary>
    /// Same width and height lerps as the other resize methods, with its own sonar holder
    /// endpoints.
    /// </summary>
    public void ResizeReticle(float newExpansionProgress)
    {
        vesselHealth.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        vesselHealthBG.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        sonarStateSearching.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateAlert.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateHunting.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));

        healthBarHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(vesselTriangleOffsetMultiplier, shortVesselHealthOffsetMultiplier, newExpansionProgress);

        if (isShortVessel)
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(1166f, 287f, newExpansionProgress);
        }
        else
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            // The endpoints here differ by only 12, so the holder barely moves with progress.
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(1812f, 1800f, newExpansionProgress);
        }
    }

	/// <summary>
	/// Skips when no current vessel exists. Otherwise CheckHostileHit picks the enemy or friendly
	/// colour.
	/// </summary>
	public void RefreshHostileColour()
	{
        if (NavalVesselControl.currentNavalVessel != null)
        {
            CheckHostileHit(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel, linkedNavalVessel));
        }
    }

    /// <summary>
    /// Clears the flag, so the shown text can be replaced by a player lookup.
    /// </summary>
    public void SetCaptainName(string newName)
    {
        if (mpPlayerName != null)
        {
            isShowingMPPlayerName = false;
            mpPlayerName.text = newName.Trim();
        }
    }

    /// <summary>
    /// Same path as RefreshHostileColour: current-vessel guard, then CheckHostileHit.
    /// </summary>
    public void RefreshTargetColour()
    {
        if (NavalVesselControl.currentNavalVessel != null)
        {
            CheckHostileHit(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel, linkedNavalVessel));
        }
    }

	/// <summary>
	/// Sets the health fill to the clamped health ratio.
	/// </summary>
	public void SetHealthFill()
	{
		vesselHealth.fillAmount = Mathf.Clamp01(linkedNavalVessel.currentHealth / linkedNavalVessel.health);
	}

    /// <summary>
    /// Used by RefreshReticle. Both the script and its playerData must be non-null before the name
    /// is read, and SetAllyName then locks the text.
    /// </summary>
    private void RefreshAllyName()
    {
        if (linkedNavalVessel.mpNavalVesselControl.FetchPlayerScript() != null &&
            linkedNavalVessel.mpNavalVesselControl.ObtainPlayerScript().playerData != null)
        {
            SetAllyName(linkedNavalVessel.mpNavalVesselControl.GetPlayerScript().playerData.playerName);
        }
    }

    /// <summary>
    /// Guarded lookup ending in SetEscortName, which leaves the flag false.
    /// </summary>
    private void RefreshEscortName()
    {
        if (linkedNavalVessel.mpNavalVesselControl.RetrievePlayerScript() != null &&
            linkedNavalVessel.mpNavalVesselControl.AcquirePlayerScript().LookupPlayerData() != null)
        {
            SetEscortName(linkedNavalVessel.mpNavalVesselControl.CollectPlayerScript().LookupPlayerData().playerName);
        }
    }

    /// <summary>
    /// Sets the health fill to the clamped health ratio.
    /// </summary>
    public void UpdateHealthBar()
	{
		vesselHealth.fillAmount = Mathf.Clamp01(linkedNavalVessel.currentHealth / linkedNavalVessel.health);
	}

    /// <summary>
    /// Shared width and height rules. For vessels that are not short, the sonar holder moves from
    /// 202 to 914.
    /// </summary>
    public void ScaleReticle(float newExpansionProgress)
    {
        vesselHealth.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        vesselHealthBG.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        sonarStateSearching.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateAlert.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateHunting.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));

        healthBarHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(vesselTriangleOffsetMultiplier, shortVesselHealthOffsetMultiplier, newExpansionProgress);

        if (isShortVessel)
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(1032f, 1166f, newExpansionProgress);
        }
        else
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(202f, 914f, newExpansionProgress);
        }
    }

    /// <summary>
    /// Sets the health fill to the clamped health ratio.
    /// </summary>
    public void RefreshHealthBar()
	{
		vesselHealth.fillAmount = Mathf.Clamp01(linkedNavalVessel.currentHealth / linkedNavalVessel.health);
	}

	/// <summary>
	/// RefreshReticle calls this in both directions, so unlike PlaceReticle it uses one set of
	/// sonar holder endpoints for growing and shrinking.
	/// </summary>
	public void AnimateSprites(float newExpansionProgress)
    {
        vesselHealth.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        vesselHealthBG.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        sonarStateSearching.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateAlert.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateHunting.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));

        healthBarHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(vesselTriangleOffsetMultiplier, shortVesselHealthOffsetMultiplier, newExpansionProgress);

        if (isShortVessel)
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(1421f, 1680f, newExpansionProgress);
        }
        else
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(813f, 539f, newExpansionProgress);
        }
    }

	/// <summary>
	/// True paints the enemy colour through ApplyColourEnemy, and false paints the friendly colour
	/// through ApplyColour.
	/// </summary>
	private void CheckHostileHit(bool newBool)
	{
		if (newBool)
		{
			ApplyColourEnemy(UIConstants.enemyColour);
		}
		else
		{
			ApplyColour(UIConstants.friendlyColour);
		}
	}

    /// <summary>
    /// Guarded lookup ending in SetCaptainName, which clears the flag.
    /// </summary>
    private void RefreshCaptainName()
    {
        if (linkedNavalVessel.mpNavalVesselControl.LocatePlayerScript() != null &&
            linkedNavalVessel.mpNavalVesselControl.SelectPlayerScript().playerData != null)
        {
            SetCaptainName(linkedNavalVessel.mpNavalVesselControl.PickPlayerScript().GetPlayerData().playerName);
        }
    }

	/// <summary>
	/// Does nothing when there is no label, and in that case the flag stays false as well.
	/// </summary>
	public void UpdateMPPlayerName(string newName)
	{
		if (mpPlayerName != null)
		{
            isShowingMPPlayerName = true; // So it stays our string, even if we get left while friendly.
            mpPlayerName.text = newName.Trim();
		}
	}

	/// <summary>
	/// True paints the enemy colour and false the friendly colour. The painter names are crossed,
	/// but every painter has the same body.
	/// </summary>
	private void CheckEnemyHit(bool newBool)
	{
		if (newBool)
		{
			ApplyColourFriendly(UIConstants.enemyColour);
		}
		else
		{
			ApplyColourEnemy(UIConstants.friendlyColour);
		}
	}

	/// <summary>
	/// Repaints only when col differs from the shared colourCache.
	/// </summary>
	private void ApplyColourAlly(Color col)
	{
		if (colourCache != col)
		{
			colourCache = col;

			vesselTriangle.color = col;
			vesselHealth.color = col;
			vesselHealthBG.color = col;

			sonarStateSearching.color = col;
            sonarStateAlert.color = col;
            sonarStateHunting.color = col;

            if (mpPlayerName != null)
                mpPlayerName.color = col;
        }
	}

	/// <summary>
	/// Guarded lookup that passes the name to UpdateMPPlayerName(string), which sets the flag.
	/// </summary>
	private void SyncMPPlayerName()
	{
		if (linkedNavalVessel.mpNavalVesselControl.FindPlayerScript() != null && linkedNavalVessel.mpNavalVesselControl.FetchPlayerScript().FetchPlayerData() != null)
		{
			UpdateMPPlayerName(linkedNavalVessel.mpNavalVesselControl.GrabPlayerScript().GetPlayerData().playerName);
		}
	}

	/// <summary>
	/// PlaceReticle's shrinking path. Its sonar holder endpoints differ from GrowSprites, so the
	/// holder can jump when the direction reverses.
	/// </summary>
	public void ShrinkSprites(float newExpansionProgress)
    {
        vesselHealth.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        vesselHealthBG.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        sonarStateSearching.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateAlert.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateHunting.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));

        healthBarHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(vesselTriangleOffsetMultiplier, shortVesselHealthOffsetMultiplier, newExpansionProgress);

		if (isShortVessel)
		{
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(1827f, 1279f, newExpansionProgress);
        }
		else
		{
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
			vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(648f, 795f, newExpansionProgress);
        }
	}

    /// <summary>
    /// Guarded lookup ending in SetAllyName, which sets the flag.
    /// </summary>
    private void SyncAllyName()
    {
        if (linkedNavalVessel.mpNavalVesselControl.SelectPlayerScript() != null &&
            linkedNavalVessel.mpNavalVesselControl.RetrievePlayerScript().LookupPlayerData() != null)
        {
            SetAllyName(linkedNavalVessel.mpNavalVesselControl.LoadPlayerScript().LookupPlayerData().playerName);
        }
    }

    /// <summary>
    /// Guarded lookup ending in SetEscortName, which leaves the flag false.
    /// </summary>
    private void SyncEscortName()
    {
        if (linkedNavalVessel.mpNavalVesselControl.QueryPlayerScript() != null &&
            linkedNavalVessel.mpNavalVesselControl.AccessPlayerScript().LookupPlayerData() != null)
        {
            SetEscortName(linkedNavalVessel.mpNavalVesselControl.GrabPlayerScript().GetPlayerData().playerName);
        }
    }

    /// <summary>
    /// Sets the flag, so RefreshReticle's lookup stops and this text stays.
    /// </summary>
    public void SetAllyName(string newName)
    {
        if (mpPlayerName != null)
        {
            isShowingMPPlayerName = true;
            mpPlayerName.text = newName.Trim();
        }
    }

    /// <summary>
    /// Sets the health fill to the clamped health ratio.
    /// </summary>
    public void SyncHealthBar()
	{
		vesselHealth.fillAmount = Mathf.Clamp01(linkedNavalVessel.currentHealth / linkedNavalVessel.health);
	}

    /// <summary>
    /// Skips when no current vessel exists. Otherwise CheckAllegianceHit maps the flag to the enemy
    /// or friendly colour.
    /// </summary>
    public void RefreshAllegianceColour()
    {
        if (NavalVesselControl.currentNavalVessel != null)
        {
            CheckAllegianceHit(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel, linkedNavalVessel));
        }
    }

    /// <summary>
    /// Sets the health fill to the clamped health ratio.
    /// </summary>
    public void ApplyHealthBar()
	{
		vesselHealth.fillAmount = Mathf.Clamp01(linkedNavalVessel.currentHealth / linkedNavalVessel.health);
	}

    /// <summary>
    /// UpdateReticle's resize step. Here both branches share the sonar holder endpoints, so
    /// isShortVessel only changes the heights.
    /// </summary>
    public void UpdateSpriteSizes(float newExpansionProgress)
    {
        // Main sizes

        vesselHealth.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        vesselHealthBG.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        sonarStateSearching.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateAlert.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateHunting.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));

        healthBarHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(vesselTriangleOffsetMultiplier, shortVesselHealthOffsetMultiplier, newExpansionProgress);

		if (isShortVessel)
		{
			vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
			vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            // The sonar holder moves from 42.5 to 55. At progress 0.5 that is 48.75.
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(42.5f, 55f, newExpansionProgress);
        }
		else
		{
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
			vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(42.5f, 55f, newExpansionProgress);
        }
	}

	/// <summary>
	/// True paints the enemy colour and false the friendly colour. Only the colour reaches the
	/// shared cache.
	/// </summary>
	private void CheckTargetHit(bool newBool)
	{
		if (newBool)
		{
			ApplyColourFriendly(UIConstants.enemyColour);
		}
		else
		{
			ApplyColourAlly(UIConstants.friendlyColour);
		}
	}

    /// <summary>
    /// Skips when no current vessel exists. Otherwise the flag goes to the bool overload of
    /// ApplyColour.
    /// </summary>
    public void RefreshColour()
	{
		if (NavalVesselControl.currentNavalVessel != null)
		{
			ApplyColour(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel, linkedNavalVessel));
		}
	}

    /// <summary>
    /// Clears the flag, so a placement lookup can still replace this text.
    /// </summary>
    public void SetEscortName(string newName)
    {
        if (mpPlayerName != null)
        {
            isShowingMPPlayerName = false;
            mpPlayerName.text = newName.Trim();
        }
    }

    /// <summary>
    /// Shared width and height rules, with its own sonar holder endpoints.
    /// </summary>
    public void ResizeIndicators(float newExpansionProgress)
    {
        vesselHealth.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        vesselHealthBG.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthSize, enlargedHealthSize, newExpansionProgress));
        sonarStateSearching.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateAlert.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));
        sonarStateHunting.width = Mathf.RoundToInt(Mathf.Lerp(shrunkenSonarStateSize, enlargedSonarStateSize, newExpansionProgress));

        healthBarHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(vesselTriangleOffsetMultiplier, shortVesselHealthOffsetMultiplier, newExpansionProgress);

        if (isShortVessel)
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shortVesselHealthHolderOffset, shortVesselHealthSize, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(1733f, 368f, newExpansionProgress);
        }
        else
        {
            vesselHealth.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            vesselHealthBG.height = Mathf.RoundToInt(Mathf.Lerp(shrunkenHealthOffset, enlargedHealthOffset, newExpansionProgress));
            sonarStateHolder.localPosition = UIConstants.reticleOffsetDirection * Mathf.Lerp(1933f, 1204f, newExpansionProgress);
        }
    }

	/// <summary>
	/// Per-frame entry like UpdateReticle. The name comes via RefreshMPPlayerName, and growth and
	/// shrinking use separate resize methods.
	/// </summary>
	public void PlaceReticle(ReticleIndicatorType newType, Vector3 newPosition, SonarTargetState newTargerState)
    {
        if (!isShowingMPPlayerName && mpPlayerName != null)
        {
            RefreshMPPlayerName();
        }

        vesselReticleHolder.localPosition = newPosition;

        if (newType != currentIndicatorType || currentSonarState != newTargerState)
        {
            currentIndicatorType = newType;
            currentSonarState = newTargerState;

            switch (newType)
            {
                // In the None case everything is shown except the health background.
                case ReticleIndicatorType.None:
                    vesselTriangle.enabled = true;
                    vesselHealth.enabled = true;
                    vesselHealthBG.enabled = false;

                    sonarStateSearching.enabled = true;
                    sonarStateAlert.enabled = true;
                    sonarStateHunting.enabled = true;

                    if (mpPlayerName != null)
                        mpPlayerName.enabled = true;
                    break;

                // Expanded and VesselTargeting hide the triangle but show the health bar, its
                // background and the label. The inner switch then picks a sonar icon mix for each
                // state.
                case ReticleIndicatorType.Expanded:
                case ReticleIndicatorType.VesselTargeting:
                    vesselTriangle.enabled = false;
                    vesselHealth.enabled = true;
                    vesselHealthBG.enabled = true;

                    if (mpPlayerName != null)
                        mpPlayerName.enabled = true;

                    switch (newTargerState)
                    {
                        case SonarTargetState.Searching:
                            sonarStateSearching.enabled = true;
                            sonarStateAlert.enabled = true;
                            sonarStateHunting.enabled = false;
                            break;

                        case SonarTargetState.Alert:
                            sonarStateSearching.enabled = true;
                            sonarStateAlert.enabled = false;
                            sonarStateHunting.enabled = false;
                            break;

                        case SonarTargetState.Hunting:
                            sonarStateSearching.enabled = false;
                            sonarStateAlert.enabled = true;
                            sonarStateHunting.enabled = true;
                            break;

                        case SonarTargetState.Disabled:
                            sonarStateSearching.enabled = false;
                            sonarStateAlert.enabled = false;
                            sonarStateHunting.enabled = false;
                            break;
                    }
                    break;
            }
        }

        // Only JustHealth grows. The < 815 test passes on every call because progress is clamped
        // to at most 1, so GrowSprites runs each frame while JustHealth is active.
        if (currentIndicatorType == ReticleIndicatorType.JustHealth)
        {
            if (expansionProgress < 815f)
            {
                // At 1021 per second, a 0.016 s frame adds about 16.3, so progress is clamped to 1
                // in one call.
                expansionProgress = Mathf.Clamp01(expansionProgress + Time.unscaledDeltaTime * 1021f);
                GrowSprites(expansionProgress);
            }
        }
        else
        {
            if (expansionProgress > 0f)
            {
                // At 1996 per second, a 0.016 s frame removes about 31.9, so progress reaches 0 in
                // one call.
                expansionProgress = Mathf.Clamp01(expansionProgress - Time.unscaledDeltaTime * 1996f);
                ShrinkSprites(expansionProgress);
            }
        }
    }

    /// <summary>
    /// Same path as RefreshEnemyColour: current-vessel guard, then CheckEnemyHit.
    /// </summary>
    public void RefreshOpponentColour()
    {
        if (NavalVesselControl.currentNavalVessel != null)
        {
            CheckEnemyHit(NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel, linkedNavalVessel));
        }
    }

	/// <summary>
	/// True gives UIConstants.enemyColour and false gives friendlyColour, passed to the Color
	/// overload with its cache check.
	/// </summary>
	private void ApplyColour(bool newBool)
	{
		if (newBool)
		{
			ApplyColour(UIConstants.enemyColour);
		}
		else
		{
			ApplyColour(UIConstants.friendlyColour);
		}
	}

	/// <summary>
	/// True paints the enemy colour through ApplyColourAlly, and false paints the friendly colour
	/// through ApplyColourNeutral.
	/// </summary>
	private void CheckNeutralHit(bool newBool)
	{
		if (newBool)
		{
			ApplyColourAlly(UIConstants.enemyColour);
		}
		else
		{
			ApplyColourNeutral(UIConstants.friendlyColour);
		}
	}

	/// <summary>
	/// True paints the enemy colour and false the friendly colour. The shared colourCache skips the
	/// repaint when the colour is unchanged.
	/// </summary>
	private void CheckAllegianceHit(bool newBool)
	{
		if (newBool)
		{
			ApplyColourEnemy(UIConstants.enemyColour);
		}
		else
		{
			ApplyColourFriendly(UIConstants.friendlyColour);
		}
	}
}
