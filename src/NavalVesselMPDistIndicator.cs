using UnityEngine;
public class NavalVesselMPDistIndicator:MonoBehaviour {
public UISprite indicatorSprite;
public Transform thisTransform;
public NavalVesselControl linkedNavalVessel;
private bool isHostile;
private Vector3 vesselStartPosition;
private Vector3 oilWellPosition;
private float startDistanceToOilWell;
private bool colourInitialised;
public void RefreshColour(){
// With no current vessel this returns before setting colourInitialised, so RefreshPositionOnHUD
// retries on each call until one exists.
if(NavalVesselControl.currentNavalVessel==null){
return;
}
colourInitialised=true;
bool a=NavalVesselControl.AllegianceCheckAttack(NavalVesselControl.currentNavalVessel,linkedNavalVessel);
// The sprite name is reassigned only when hostility flips, so repeated calls with the same result
// change nothing.
if(a&&!isHostile){
isHostile=true;
indicatorSprite.spriteName="red_indicator";
}else if(!a&&isHostile){
isHostile=false;
indicatorSprite.spriteName="green_indicator";
}
}
public void RefreshPositionOnHUD(){
if(!colourInitialised){
RefreshColour();
}
// Throttles the distance recalculation to one per refreshInterval.
if(Time.time>lastRefreshTime+refreshInterval){
lastRefreshTime=Time.time;
float a=Vector3.Magnitude(VectorUtils.Flatten(linkedNavalVessel.thisTransform.position-oilWellPosition));
// InverseLerp clamps to 0..1. For example, with a start distance of 1300 and a current distance of
// 800, this gives 0.5, so the offset is 148.75. At 300 or closer it gives the minimum offset of
// 24.5.
float b=Mathf.InverseLerp(oilWellClosestDit,startDistanceToOilWell,a);
// Hostile vessels are placed below the origin and friendly ones above.
thisTransform.localPosition=VectorUtils.upVector*(isHostile?-1f:1f)*Mathf.Lerp(minHUDOffset,maxHUDOffset,b);
}
}
private float lastRefreshTime=-100f;
public void ConfigureIndicator(NavalVesselControl navalVessel){
indicatorSprite.enabled=true;
colourInitialised=false;
linkedNavalVessel=navalVessel;
vesselStartPosition=navalVessel.thisTransform.position;
// A random backdate staggers refreshes so indicators configured together don't all update on the
// same frame.
lastRefreshTime=Time.time-Random.Range(0f,refreshInterval);
oilWellPosition=GamePlayManager.manager.multiplayerOilWellTransform.position;
startDistanceToOilWell=Vector3.Distance(vesselStartPosition,oilWellPosition);
}
private static readonly float minHUDOffset=24.5f;
private static readonly float maxHUDOffset=273f;
private static readonly float refreshInterval=1f;
public static readonly float oilWellClosestDit=300f;
}
