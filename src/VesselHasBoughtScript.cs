/*
 * Holds one vessel's class, button type and slot index, and hands them to the shared main-menu
 * controller when a handler is invoked. The ShowInfo methods ask MainMenuControl.control to open
 * the vessel info popup. The ShowBoughtVessel methods call its VesselHasBoughtActiveTrue with the
 * same three fields and no health value. No handler keeps state or checks anything itself, so the
 * fields and the static controller reference must be set before any of them runs.
 */
using UnityEngine;
public class VesselHasBoughtScript : MonoBehaviour {
    public GameObject vesselHasBoughtGameObject;
    public UISprite vesselIcon;
    public UILabel coutLabel;
    /// <summary>
    /// Passed unchanged to the controller by every handler; this component never reads its
    /// contents.
    /// </summary>
    public VesselClass vesselClass;
    public UISprite tierSprite;
    public ButtonType buttonType;
    /// <summary>
    /// Slot position forwarded with every call; the controller decides what it indexes.
    /// </summary>
    public int index;
    /// <summary>
    /// Reads the fields at call time, so changing them later changes what the next popup receives.
    /// </summary>
    public void ShowInfo() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    /// <summary>
    /// Same call and arguments as ShowInfo; ShowInfo1 through ShowInfo9 give identical results.
    /// </summary>
    public void ShowInfo1() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    public void ShowInfo2() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    public void ShowInfo3() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    public void ShowInfo4() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    public void ShowInfo5() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    public void ShowInfo6() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    public void ShowInfo7() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    public void ShowInfo8() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    public void ShowInfo9() {
        MainMenuControl.control.OpenVesselInfoPopup(vesselClass, buttonType, index);
    }
    /// <summary>
    /// Differs from the ShowInfo methods only in the controller method it calls; ShowBoughtVessel1
    /// through ShowBoughtVessel11 are identical to each other.
    /// </summary>
    public void ShowBoughtVessel1() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel2() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel3() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel4() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel5() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel6() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel7() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel8() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel9() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel10() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
    public void ShowBoughtVessel11() {
        MainMenuControl.control.VesselHasBoughtActiveTrue(vesselClass, buttonType, index);
    }
}
