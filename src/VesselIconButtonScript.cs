/*
 * Holds UI references for one vessel button; ShowInfo asks the shared main menu control to open
 * that vessel's info popup.
 */
using UnityEngine;

public class VesselIconButtonScript : MonoBehaviour {
	
	public LCMCHJFDGCK buttonType;
	
	public PlayerVesselsOfCertainClass playerVesselsOfcertainClass;
	
	public UILabel countLabel;
	
	public UISprite vesselIcon;
	
	public GameObject vesselIconGameObject;
	
	public UISprite tierSprite;
	
	public int indexNumber;
	
	public void ShowInfo(){
		// playerVesselsOfcertainClass must be assigned before this runs, since its vesselClass is
		// read here.
		MainMenuControl.control.OpenVesselInfoPopup (playerVesselsOfcertainClass.vesselClass, buttonType, indexNumber);
	}
}
