// The mine checks that shells, torpedoes and depth charges run where they burst: other names of CheckCollisionWithMine.
using UnityEngine;

public partial class NavalMine {

	// Each explodes the first mine within its radius plus collisionRadius of the point (Explode damages the vessels near it) and returns whether one went off.
	static public bool AttemptMineExplosionAtPosition(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool MineExplosionAtLocation(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool MineSignificantExplosionAtLocation(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool CDLDHJKJBPD(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool EBBKCLLBJEO(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool GKPAAOPCMFN(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool HOGHKFBKLDI(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool KLLKAPBJKBP(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool MCNDAKOIDLC(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool MDGPBHPBMHO(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool OOJAMNDMGCN(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool PDHJKFGACMM(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
	static public bool PHGFIGIJJHI(Vector3 collisionPoint, float collisionRadius) => CheckCollisionWithMine(collisionPoint, collisionRadius);
}
