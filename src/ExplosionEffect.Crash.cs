// ExplosionEffect: the crash explosion's other name for ConfigureExplosion.
using UnityEngine;

public partial class ExplosionEffect
{
	public void InitializeCrashExplosion(NavalVesselControl controlScript, Vector3 position, bool isPostExplosionSurfaceEffect, bool aboveWater, float exlosionDuration, float soundDuration) { ConfigureExplosion(controlScript, position, isPostExplosionSurfaceEffect, aboveWater, exlosionDuration, soundDuration); }
}
