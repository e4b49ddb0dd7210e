// The battle's shared physics values as Torpedo.Movement reads them (NavalBattle.manager.boatLayer, .torpedoAttributes...), kept in GameData's store.
using UnityEngine;

public class NavalBattle
{
	public static readonly NavalBattle manager = new NavalBattle();
	public LayerMask boatLayer => GameData.vesselLayerMask;
	public LayerMask waterTerrainLayer => GameData.terrainLayerMask;
	public readonly TorpedoAttributes torpedoAttributes = new TorpedoAttributes();

	public class TorpedoAttributes
	{
		public float torpedoSpeed => GameData.torpedoSpeed;
		public float torpedoRotation => GameData.torpedoTurnRate;
		public float torpedoDive => GameData.depthChangeSpeed;
		public Vector3 explodeDepth => GameData.vectorUp; // Torpedo.Movement explodes on terrain with its negative, as TorpedoStats' in Torpedo.PhysicsTick
		public Vector3 defaultExplosionNormal => GameData.vectorZero;
		public Vector3 torpedoSplashOffset => GameData.splashOffset;
	}
}
