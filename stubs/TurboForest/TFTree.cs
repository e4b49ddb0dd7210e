// Stand-in for the Turbo Forest asset: a tree kind of a TFForest, matched to its terrain prototype, and its render modes.
using System;
using UnityEngine;

[Serializable]
public class TFTree
{
	public GameObject terrainTreeConformity;

	public enum TreesType { Billboard, BillboardCullNear, BillboardCylindrical, BillboardCylindricalCullNear, BillboardAtlas, BillboardAtlasCullNear, Mesh, MeshCullNear, BillboardAndMesh }
	// The same render modes under the obfuscated name the game's helper uses.
	public enum NOJAHMFKDBG { Billboard, BillboardCullNear, BillboardCylindrical, BillboardCylindricalCullNear, BillboardAtlas, BillboardAtlasCullNear, Mesh, MeshCullNear }
}
