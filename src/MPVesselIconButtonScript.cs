/*
 * Lets one vessel icon button in the multiplayer menu show its class's oil cost and open views for
 * that class. Start fills oilCostLabel from
 * MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass), and the private refresh
 * methods repeat that same lookup, each overwriting the label with the current value. The public
 * handlers forward vesselClass, with an opener type and an integer flag, to either the info popup
 * or the lobby-only view on MainMenuControl.control.
 */
using UnityEngine;

public class MPVesselIconButtonScript : MonoBehaviour
{
    /// <summary>
    /// Must be set before Start runs, since Start uses it to fetch the cost. Changing it later
    /// leaves the label showing the old cost until a refresh method runs.
    /// </summary>
    public VesselClass vesselClass;
    public UILabel oilCostLabel;
    public UISprite vesselIcon;

    public GameObject vesselIconGameObject;

    /// <summary>
    /// Queries the cost again on each call instead of caching it. A returned value of 250 sets the
    /// text to "250".
    /// </summary>
    void SetCosts()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();

    }

    /// <summary>
    /// Differs from mmnLoadMultiplayerVesselAndSelectIt only in the final flag: 0 here, 1 there,
    /// both with opener None.
    /// </summary>
    public void mmnLoadMultiplayerVesselOnly()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(vesselClass, InfoPopupOpenerType.None, 0);
    }

    public void mmnLoadMultiplayerVesselAndSelectIt()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(vesselClass, InfoPopupOpenerType.None, 1);
    }

    // Use this for initialization
    void Start()
    {
        // Runs once when the component starts, so MainMenuControl.control must already be assigned
        // by then.
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    /// <summary>
    /// Passes the same popup arguments, VesselIcon and 1, as mmnInspectVesselClass and
    /// mmnInspectVesselClassIcon.
    /// </summary>
    public void NonhostedGameInspectVesselClass()
    {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    void mmnLoadResizeIconLoadLobbyVesselHolderOnly()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void mmnLoadVesselHolderOnly()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void RefreshOilCost()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void UpdateOilCostLabel()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void ShowOilCost()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void SetOilCostText()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void LoadOilCost()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    public void mmnInspectVesselClass()
    {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    void ApplyOilCost()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void DisplayOilCost()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void ReloadOilCost()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    /// <summary>
    /// Matches NonhostedGameLoadVesselFromIconAndSelectIt. mmnLoadMultiplayerVesselFromIcon and
    /// NonhostedGameLoadVesselFromIcon are the flag-0 forms.
    /// </summary>
    public void mmnLoadMultiplayerVesselFromIconAndSelectIt()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(vesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    public void mmnLoadMultiplayerVesselFromIcon()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(vesselClass, InfoPopupOpenerType.VesselIcon, 0);
    }

    public void mmnInspectVesselClassIcon()
    {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    /// <summary>
    /// Uses opener None and flag 0 on the popup, the same as ShowInfo.
    /// </summary>
    public void mmnShowInfo()
    {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, InfoPopupOpenerType.None, 0);
    }

    void ResetOilCostLabel()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    public void NonhostedGameLoadVesselFromIcon()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(vesselClass, InfoPopupOpenerType.VesselIcon, 0);
    }

    void SyncOilCost()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void RefreshCostLabel()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    void UpdateCosts()
    {
        oilCostLabel.text = MainMenuControl.control.GetMultiplayerOilCostForThisVessel(vesselClass).ToString();
    }

    public void NonhostedGameLoadVesselFromIconAndSelectIt()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(vesselClass, InfoPopupOpenerType.VesselIcon, 1);
    }

    public void ShowInfo()
    {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, InfoPopupOpenerType.None, 0);
    }

    /// <summary>
    /// Makes the same call as mmnLoadMultiplayerVesselOnly: lobby view, opener None, flag 0.
    /// </summary>
    public void NonhostedGameLoadVesselOnly()
    {
        MainMenuControl.control.ShowVesselOnlyInMPLobby(vesselClass, InfoPopupOpenerType.None, 0);
    }
}
