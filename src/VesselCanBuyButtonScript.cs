/*
 * Plain component whose public fields link a purchase button's sprites, labels and lock state; it
 * contains no methods.
 */
using UnityEngine;

public class VesselCanBuyButtonScript : MonoBehaviour {
    public GameObject vesselCanBuyGameObject;
    public UISprite vesselIcon;
    public buttonType buttonType;
    public vesselClass vesselClass;
    public UISprite tierSprite;
    public UILabel cost;
    public UISprite lockSprite;
    public UISprite UnlockSprite;
    public bool isLock;
    public int index;
}
