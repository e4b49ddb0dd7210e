/*
 * Runs one multiplayer vessel slot in the main menu. Each show method takes a vessel class and an
 * oil cost, stores the class in currentVesselClass, sets the icon sprite name and cost label, and
 * sets the background and remove-button visibility for that view. Inspect methods later read
 * currentVesselClass and pass it to the static MainMenuControl.control, either to its info popup
 * or to its lobby-only view, along with an opener type and an integer flag. Removal and clearing
 * methods set the two visual toggles and then pass this holder back through the mmc field, so both
 * mmc and MainMenuControl.control must be assigned before the buttons are used.
 */
using UnityEngine;

public partial class MPVesselHolderScript : MonoBehaviour {

    /// <summary>
    /// Removal and clearing methods here go through this per-holder reference, while inspect
    /// methods use the static MainMenuControl.control, so the two can point at different objects if
    /// wired differently.
    /// </summary>
    public MainMenuControl mmc;
    /// <summary>
    /// Every show method here writes this field and every inspect method reads it. An inspect call
    /// made before any show call passes whatever the field already holds, such as its default or a
    /// value set in the inspector.
    /// </summary>
    public VesselClass currentVesselClass;
	public UISprite icon;
	public UISprite tierSprite;
	public UILabel oilRequiredLabel;
	/// <summary>
	/// SetActive switches the whole GameObject, so any children under it appear and disappear with
	/// it. Each state method sets both this and notSelectedBG explicitly instead of flipping them,
	/// so a holder's look depends only on the last method called.
	/// </summary>
	public GameObject removeButtonHolder;
    public UISprite notSelectedBG;

    /// <summary>
    /// Shows the background and keeps the remove button before notifying mmc.
    /// mmnRemoveThisVesselHolder makes the same call but hides the button.
    /// </summary>
    public void mmnRemoveButtonPressed()
    {
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        mmc.VesselHolderRemovedVessel(this);
    }

    /// <summary>
    /// Follows the same pattern as the other show methods: the sprite name is a fixed prefix plus
    /// vcl.ToString(). For a class whose ToString() is "Frigate" and a cost of 150, the icon looks
    /// up "Nickname: Frigate" and the label reads "150".
    /// </summary>
    public void NonhostedGameShowVesselClassNickname(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        icon.spriteName = "Nickname: " + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void mmnRemoveThisVesselHolder()
    {
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(false);
        mmc.VesselHolderRemovedVessel(this);
    }

    /// <summary>
    /// The cost is printed with int.ToString() and no clamping, so a cost of -20 appears as "-20".
    /// </summary>
    public void mmnShowPurchasedTankerOfOil(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        // No separator is added, so "TankerOfOil Purchased" plus "Frigate" gives "TankerOfOil
        // PurchasedFrigate".
        icon.spriteName = "TankerOfOil Purchased" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
      
    }

    /// <summary>
    /// Passes opener None and flag 0, the same arguments as mmnInspectVessel,
    /// InspectVesselSceneLevel, InspectTurretInfoOnly, ShowInfo and mmnShowInfo.
    /// </summary>
    public void NonhostedGameInspectVessel()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 0);
    }

    public void mmnInspectVessel()
    {
       MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 0);

    }

    /// <summary>
    /// Passes opener VesselIcon and flag 1. ServerHostInspectVessel,
    /// NonhostedGameInspectNotSelectableVessel and NonhostedGameInspectVessel2 pass the same
    /// arguments.
    /// </summary>
    public void mmnInspectVesselClassIcon()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    /// <summary>
    /// Unlike the nickname and tanker views, this view hides notSelectedBG but keeps the remove
    /// button active.
    /// </summary>
    public void mmnShowVesselClassScene(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(true);
        icon.spriteName = "Scene" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void InspectVesselSceneLevel()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 0);
    }

    /// <summary>
    /// Both toggles go off here, so this view shows neither the background nor the remove button.
    /// </summary>
    public void mmnShowVesselClassTurret(VesselClass vcl, int  vesselOilCost)
	{
		currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive (false);
		icon.spriteName = "fa" + vcl.ToString ();
		oilRequiredLabel.text = vesselOilCost.ToString ();

	
	}

    public void InspectTurretInfoOnly()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 0);
    }

    public void mmnShowVesselClassTestingSceneIndex(VesselClass vcl, int  vesselOilCost)
	{
		currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive (true);
		icon.spriteName = "TestingLevelIndex" + vcl.ToString ();
		oilRequiredLabel.text = vesselOilCost.ToString ();
	
	}

    /// <summary>
    /// With the prefix "d", a ToString() of "Frigate" gives the sprite name "dFrigate".
    /// </summary>
    public void mmnShowVesselClassIconSprite(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        icon.spriteName = "d" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
       
    }

    /// <summary>
    /// Goes to the lobby-only view rather than the popup.
    /// NonhostedGameInspectNotSelectableVesselClassIcon, NonhostedGameShowVesselStatsIcon and
    /// NonhostedGameShowVesselClassIcon use the same VesselIcon and 1 arguments.
    /// </summary>
    public void NonhostedGameInspectVesselClassIcon()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    /// <summary>
    /// This is the only popup call in this file that pairs VesselIcon with flag 0.
    /// </summary>
    public void mmnInspectVesselForPurchase()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.VesselIcon, 0);

    }

    /// <summary>
    /// The prefix ends in a newline, so the sprite name spans two lines, for example "Not in room
    /// yet\nFrigate".
    /// </summary>
    public void mmnShowVesselNotInRoomYet(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(true);
        icon.spriteName = "Not in room yet\n" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    /// <summary>
    /// Has the same effect as mmnRemoveSelectedVesselKeepButton: background hidden, remove button
    /// kept, then VesselHolderRemovedVessel is called.
    /// </summary>
    public void PreventRemovalOfserverHolder()
    {
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(true);
        mmc.VesselHolderRemovedVessel(this);
    }

    public void ServerHostInspectVessel()
    {
       MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    public void NonhostedGameInspectNotSelectableVessel()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    /// <summary>
    /// Uses the lobby-only view with None and 0. NonhostedGameShowVesselOnly,
    /// NonhostedGameInspectVesselIconOnly and NonhostedGameShowVesselInfoOnly repeat these
    /// arguments.
    /// </summary>
    public void NonhostedGameVesselIsSelectedByServer()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.None, 0);
    }

    public void NonhostedGameShowVesselClassLobbyPort(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        icon.spriteName = "Multiplayer_lobby_portOfRoland" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    /// <summary>
    /// Has the same effect as mmnRemoveButtonPressed, NonhostedGameRemoveVesselKeepButton and
    /// mmnRemoveVesselKeepButton: background on, remove button kept, then mmc is told.
    /// </summary>
    public void HostRemoveVesselKeepButton()
    {
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        mmc.VesselHolderRemovedVessel(this);
    }

    /// <summary>
    /// Uses the lobby-only view with None and 1, as do NonhostedGameVesselClassHiddenFromSelection
    /// and NonhostedGameShowVesselSelected.
    /// </summary>
    public void NonhostedGameVesselCannotBeSelected()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.None, 1);
    }

    /// <summary>
    /// The prefix is just a line break, so a ToString() of "Frigate" becomes "\nFrigate".
    /// </summary>
    public void mmnShowVesselClassLineBreak(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        icon.spriteName = "\n" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void NonhostedGameInspectNotSelectableVesselClassIcon()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    /// <summary>
    /// A class whose ToString() is "Frigate" with a cost of 300 gives the sprite "Icon_Frigate" and
    /// the label "300".
    /// </summary>
    public void UpdateVesselAndOilRequirement(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(true);
        icon.spriteName = "Icon_" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void NonhostedGameShowVesselStatsIcon()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    /// <summary>
    /// Uses the popup with None and 1, matching mmnInspectVesselSelectedInfo,
    /// NonhostedGameInspectSceneLevel and mmnInspectVesselInfoSelected.
    /// </summary>
    public void mmnInspectVesselSelected()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 1);
    }

    public void NonhostedGameRemoveVesselKeepButton()
    {
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        mmc.VesselHolderRemovedVessel(this);
    }

    /// <summary>
    /// Hides both toggles and then reports a removal through VesselHolderRemovedVessel, not a
    /// selection.
    /// </summary>
    public void SelectVesselSceneLevel()
    {
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        mmc.VesselHolderRemovedVessel(this);
    }

    public void mmnInspectVesselSelectedInfo()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 1);
    }

    /// <summary>
    /// Uses the lobby-only view with VesselIcon and 0, shared with mmnHideVesselClassFromSelection,
    /// NonhostedGameInspectVesselClassTestingScene, NonhostedGameShowVesselClassIconOnly and
    /// NonhostedGameShowVesselSelectable.
    /// </summary>
    public void NonhostedGameSelectNPCVesselClassIcon()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.VesselIcon, 0);
    }

    public void NonhostedGameVesselClassHiddenFromSelection()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.None, 1);
    }

    public void mmnShowVesselClassReporterCollapseFlag(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        icon.spriteName = "Reporter_collapse" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    /// <summary>
    /// Shows the background but hides the remove button. The T760MP4, Reporter_showMemButton and
    /// envelop-warning views use the same pair.
    /// </summary>
    public void NonhostedGameShowVesselClassDemoWorkerScene(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(false);
        icon.spriteName = "DemoWorker-Scene" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void NonhostedGameInspectSceneLevel()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 1);
    }

    public void mmnRemoveVesselKeepButton()
    {
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        mmc.VesselHolderRemovedVessel(this);
    }

    public void NonhostedGameShowVesselClassT760mp41ImageOnly(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(false);
        icon.spriteName = "T760MP4" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void mmnRemoveSelectedVesselKeepButton()
    {
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(true);
        mmc.VesselHolderRemovedVessel(this);
    }

    public void NonhostedGameShowVesselOnly()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.None, 0);
    }

    public void mmnHideVesselClassFromSelection()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.VesselIcon, 0);
    }

    public void NonhostedGameShowVesselClassIcon()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    public void NonhostedGameInspectVessel2()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    /// <summary>
    /// Clearing methods call NonhostedGameClearVesselHolders instead of VesselHolderRemovedVessel.
    /// This method, SelectPlayerVesselClassIcon, EnableVessel and ClearVesselHoldersSilently all
    /// hide both toggles first.
    /// </summary>
    public void mmnClearVesselHolders()
    {
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        mmc.NonhostedGameClearVesselHolders(this);
    }

    public void SelectPlayerVesselClassIcon()
    {
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        mmc.NonhostedGameClearVesselHolders(this);
    }

    /// <summary>
    /// This is the only clearing method in this file that turns notSelectedBG on before handing off
    /// the holder.
    /// </summary>
    public void NonhostedGameClearVesselHoldersShowBG()
    {
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(false);
        mmc.NonhostedGameClearVesselHolders(this);
    }

    public void mmnInspectVesselInfoSelected()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 1);
    }

    /// <summary>
    /// Has the same toggles and call as mmnRemoveThisVesselHolder, RemoveVesselFromSelection and
    /// mmnDeselectVessel: background on, button off, then the removal is reported.
    /// </summary>
    public void mmnDeselectAndRemoveVessel()
    {
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(false);
        mmc.VesselHolderRemovedVessel(this);
    }

    /// <summary>
    /// The prefix starts with a space, so "Frigate" produces " SECONDSFrigate".
    /// </summary>
    public void mmnShowVesselClassSeconds(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        icon.spriteName = " SECONDS" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void NonhostedGameInspectVesselIconOnly()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.None, 0);
    }

    public void NonhostedGameInspectVesselClassTestingScene()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.VesselIcon, 0);
    }

    /// <summary>
    /// Both toggles go off, as in the turret, line-break, reporter-collapse, lobby-port and vector
    /// views.
    /// </summary>
    public void mmnShowVesselClassNavyBlipPoolIcon(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        icon.spriteName = "NavalVesselBlipPool" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void NonhostedGameShowVesselClassIconOnly()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.VesselIcon, 0);
    }

    public void mmnShowVesselClassReporterShowMemButton(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(false);
        icon.spriteName = "Reporter_showMemButton" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void NonhostedGameShowVesselInfoOnly()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.None, 0);
    }

    public void ShowVesselClassLoadIcon(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        icon.spriteName = "M0" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();

    }

    public void EnableVessel()
    {
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        mmc.NonhostedGameClearVesselHolders(this);
    }

    public void mmnShowVesselClassTurnIcons(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        icon.spriteName = "Turn" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    /// <summary>
    /// The prefix has a leading space and a colon, so "Frigate" gives " respawn: Frigate".
    /// </summary>
    public void mmnShowVesselClassRespawnIcon(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(true);
        icon.spriteName = " respawn: " + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void RemoveVesselFromSelection()
    {
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(false);
        mmc.VesselHolderRemovedVessel(this);
    }

    /// <summary>
    /// The prefix is the literal text "UnityEngine.Vector2" and not a type lookup, so the sprite
    /// name is that text followed by vcl.ToString().
    /// </summary>
    public void mmnShowVesselClassVectorIcon(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        icon.spriteName = "UnityEngine.Vector2" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void ClearVesselHoldersSilently()
    {
        notSelectedBG.enabled = false;
        removeButtonHolder.SetActive(false);
        mmc.NonhostedGameClearVesselHolders(this);
    }

    public void ShowInfo()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 0);
    }

    public void NonhostedGameShowVesselSelectable()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.VesselIcon, 0);
    }

    public void mmnShowVesselClassDragIcon(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(true);
        icon.spriteName = "OnDrag" + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void mmnShowInfo()
    {
        MainMenuControl.control.OpenVesselInfoPopup(currentVesselClass, InfoPopupOpenerType.None, 0);
    }

    public void NonhostedGameShowVesselSelected()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(currentVesselClass, InfoPopupOpenerType.None, 1);
    }

    /// <summary>
    /// The whole fixed sentence is used as the prefix, with vcl.ToString() appended after its final
    /// period.
    /// </summary>
    public void mmnShowVesselClassEnvelopWarning(VesselClass vcl, int vesselOilCost)
    {
        currentVesselClass = vcl;
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(false);
        icon.spriteName = "Target Root object cannot be the same object that has Envelop Content. Make it a sibling instead." + vcl.ToString();
        oilRequiredLabel.text = vesselOilCost.ToString();
    }

    public void mmnDeselectVessel()
    {
        notSelectedBG.enabled = true;
        removeButtonHolder.SetActive(false);
        mmc.VesselHolderRemovedVessel(this);
    }

  
}
