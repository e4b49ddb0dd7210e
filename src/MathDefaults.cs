// The closest point to a given point on a vessel's fore-aft axis (the infinite line through its position along its forward direction).
using UnityEngine;

public static class MathDefaults
{
	public static Vector3 GetClosestPointOnInfiniteLine(Vector3 linePoint, Vector3 lineDirection, Vector3 point)
	{
		// A zero direction has no line; the vessel's position is then the closest point.
		Vector3 dir = lineDirection.normalized;
		return linePoint + dir * Vector3.Dot(point - linePoint, dir);
	}
	// the same job under the variant files' names
	public static Vector3 Deviation(Vector3 linePoint, Vector3 lineDirection, Vector3 point) => GetClosestPointOnInfiniteLine(linePoint, lineDirection, point);
	public static Vector3 ShellTargetVector(Vector3 linePoint, Vector3 lineDirection, Vector3 point) => GetClosestPointOnInfiniteLine(linePoint, lineDirection, point);
	public static Vector3 OHGOPJEJILE(Vector3 linePoint, Vector3 lineDirection, Vector3 point) => GetClosestPointOnInfiniteLine(linePoint, lineDirection, point);
	public static Vector3 PIHEDKEGOHJ(Vector3 linePoint, Vector3 lineDirection, Vector3 point) => GetClosestPointOnInfiniteLine(linePoint, lineDirection, point);
	public static Vector3 IJHFDPGEJLM(Vector3 linePoint, Vector3 lineDirection, Vector3 point) => GetClosestPointOnInfiniteLine(linePoint, lineDirection, point);
	public static Vector3 DEMOELMINFH(Vector3 linePoint, Vector3 lineDirection, Vector3 point) => GetClosestPointOnInfiniteLine(linePoint, lineDirection, point);
}
