using UnityEngine;
using Xunit;

// The rule of the game's own helper where it can go wrong: the closest point on a vessel's axis.
public class HelperRulesTests : Stage
{
	static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 1e-4f, expected + " != " + actual);

	[Fact]
	public void ClosestPointOnAVesselsAxisRunsOnPastTheHullsEnds()
	{
		// a vessel at (10, 0, 20) heading along +x, its forward not of unit length
		Vector3 position = new Vector3(10f, 0f, 20f);
		Vector3 forward = new Vector3(5f, 0f, 0f);
		// beside the hull, ahead of the bow and behind the stern: straight across onto the axis line, never clamped to the hull
		Near(new Vector3(13f, 0f, 20f), MathDefaults.GetClosestPointOnInfiniteLine(position, forward, new Vector3(13f, -4f, 26f)));
		Near(new Vector3(250f, 0f, 20f), MathDefaults.OHGOPJEJILE(position, forward, new Vector3(250f, 7f, -3f)));
		Near(new Vector3(-90f, 0f, 20f), MathDefaults.Deviation(position, forward, new Vector3(-90f, 0f, 40f)));
		// a point on the vessel itself, and a vessel with no heading: its own position
		Near(position, MathDefaults.ShellTargetVector(position, Vector3.zero, new Vector3(3f, 3f, 3f)));
	}
}
