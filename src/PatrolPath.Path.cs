// PatrolPath's other names for the patrol target a vessel steers to (NavalVesselControl.Navigation reads it as GetTargetPosition at the same step).
using UnityEngine;

public partial class PatrolPath {
    public Vector3 GetClosestPointOnPath(Vector3 currentPosition) { return GetTargetPosition(currentPosition); }
    public Vector3 GetRandomPointAlongBeizer(Vector3 currentPosition) { return GetTargetPosition(currentPosition); }
}
