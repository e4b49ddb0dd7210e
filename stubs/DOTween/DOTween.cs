// DOTween stand-in: NavalVesselControl.SteeringInputs imports its namespace and uses none of its types.
namespace DG.Tweening { }
