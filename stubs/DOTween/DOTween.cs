// DOTween stand-in: NavalVesselControl.2 imports its namespace and uses none of its types.
namespace DG.Tweening { }
