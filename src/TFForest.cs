using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// As a ScriptableObject, instances exist as assets or through ScriptableObject.CreateInstance
/// rather than as components, and Unity serializes the public fields below into the instance.
/// </summary>
public class TFForest : ScriptableObject {

	public TFTree.TreesType treesType;

	/// <summary>
	/// These initializers apply only to freshly created instances; a saved asset keeps its stored
	/// values over these defaults.
	/// </summary>
	public float globalScale = 1f;
	public float density = 0.5f;
	public float areaRadius = 10f;
	public float yShift = 0f;
	public int seed = 0;
	public bool castShadows = true;
	public int chunkSize = 1000;
	/// <summary>
	/// Lookups return the first match in list order, or null when nothing matches or the list is
	/// empty; a null list makes FirstOrDefault throw ArgumentNullException.
	/// </summary>
	public List<TFTree> trees;

	/// <summary>
	/// This mask is passed to every Linecast here; an unassigned LayerMask is 0 (no layers), so
	/// every raycast method then takes its miss branch.
	/// </summary>
	public LayerMask raycastLayers;
	/// <summary>
	/// Each probe runs from (x, raycastFromY, z) to (x, raycastToY, z), and the caller's y is
	/// ignored: position (5, 2, -3) casts from (5, 10000, -3) down to (5, -10000, -3).
	/// </summary>
	public float raycastFromY = 10000;
	public float raycastToY = -10000;
	/// <summary>
	/// This is the shared output of all raycast methods, and it is not stored in the asset. It is
	/// written only on a hit, so after a miss it still holds the previous hit point, or
	/// Vector3.zero if nothing has hit yet.
	/// </summary>
	[System.NonSerialized]
	public Vector3 linecastResult = Vector3.zero;


	/// <summary>
	/// With trees [A, B, C] where B and C both match treeObject, B is returned, because the scan
	/// stops at the first match. A null treeObject matches the first entry whose field compares
	/// equal to null.
	/// </summary>
	public TFTree GetTreeWithTerrainTreeConformity(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This has the same body as GetTreeWithTerrainTreeConformity, so for the same list and
	/// argument it returns the same entry.
	/// </summary>
	public TFTree GetTreeWithTerrainTreeConformity2(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity3(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity4(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity5(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This returns true on both branches, so a caller can tell a hit from a miss only by whether
	/// linecastResult changed.
	/// </summary>
	public bool RaycastAlwaysTrue(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		// Linecast reports the first collider from the start point. With the default range from
		// 10000 down to -10000, that is the highest surface in raycastLayers under (x, z). If
		// raycastFromY were below raycastToY, the cast would run upward and the lowest surface
		// would be reported instead.
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return true;
	}

	/// <summary>
	/// This is the same first-match scan as the other numbered lookups.
	/// </summary>
	public TFTree GetTreeWithTerrainTreeConformity6(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This returns false on both branches; only the update to linecastResult on a hit
	/// distinguishes the outcomes.
	/// </summary>
	public bool RaycastAlwaysFalse(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return false;
	}

	/// <summary>
	/// True means linecastResult now holds this probe's hit point. False means nothing in the mask
	/// lies on the segment and linecastResult is untouched. For example, with ground at y = 0 under
	/// (5, -3), the result is true and linecastResult is (5, 0, -3).
	/// </summary>
	public bool Raycast(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Raycast2 has the same body as Raycast: true on a hit after storing the point, false on a
	/// miss.
	/// </summary>
	public bool Raycast2(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return false;
	}

	/// <summary>
	/// This is the same first-match scan as the other numbered lookups.
	/// </summary>
	public TFTree GetTreeWithTerrainTreeConformity7(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This is true only for BillboardCylindrical or BillboardCullNear; every other member,
	/// including BillboardAndMesh, yields false.
	/// </summary>
	public bool UsesBillboardAndMesh(){
		return treesType == TFTree.TreesType.BillboardCylindrical || treesType == TFTree.TreesType.BillboardCullNear;
	}

	/// <summary>
	/// This inverts Raycast's result: false on a hit after writing linecastResult, and true on a
	/// miss, which leaves linecastResult as it was.
	/// </summary>
	public bool RaycastMissed(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	/// <summary>
	/// RaycastMissed2 through RaycastMissed12 repeat RaycastMissed line for line, so they return
	/// true exactly when the probe hits nothing.
	/// </summary>
	public bool RaycastMissed2(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	public bool RaycastMissed3(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	/// <summary>
	/// This is true for BillboardAtlasCullNear or MeshCullNear.
	/// </summary>
	public bool IsBillboardsCullNearBasedType(){
		return treesType == TFTree.TreesType.BillboardAtlasCullNear || treesType == TFTree.TreesType.MeshCullNear;
	}

	/// <summary>
	/// This needs treesType to differ from BillboardCylindrical and to equal BillboardAndMesh.
	/// </summary>
	public bool IsBillboardAndMeshType(){
		return treesType != TFTree.TreesType.BillboardCylindrical && treesType == TFTree.TreesType.BillboardAndMesh;
	}

	public bool RaycastMissed4(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	public bool RaycastMissed5(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Like RaycastAlwaysFalse, this returns false whether or not the probe hits.
	/// </summary>
	public bool RaycastAlwaysFalse2(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return false;
	}

	/// <summary>
	/// This needs treesType to equal BillboardCylindricalCullNear and to differ from
	/// BillboardAndMesh.
	/// </summary>
	public bool IsCullType(){
		return treesType != TFTree.TreesType.BillboardAndMesh && treesType == TFTree.TreesType.BillboardCylindricalCullNear;
	}

	/// <summary>
	/// Like RaycastAlwaysTrue, this returns true whether or not the probe hits.
	/// </summary>
	public bool RaycastAlwaysTrue2(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return true;
	}

	/// <summary>
	/// This is true for Mesh or MeshCullNear.
	/// </summary>
	public bool IsMeshType(){
		return treesType == TFTree.TreesType.Mesh || treesType == TFTree.TreesType.MeshCullNear;
	}

	/// <summary>
	/// Raycast3 has the same body as Raycast, so its result matches Raycast for the same position
	/// and state.
	/// </summary>
	public bool Raycast3(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return false;
	}

	/// <summary>
	/// This needs treesType to differ from BillboardAtlas and to equal BillboardCullNear.
	/// </summary>
	public bool IsBillboardCullNearType(){
		return treesType != TFTree.TreesType.BillboardAtlas && treesType == TFTree.TreesType.BillboardCullNear;
	}

	/// <summary>
	/// This is the same first-match scan as the other numbered lookups.
	/// </summary>
	public TFTree GetTreeWithTerrainTreeConformity8(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity9(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public bool RaycastMissed6(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Raycast4 through Raycast8 each repeat Raycast: true means linecastResult was just updated.
	/// </summary>
	public bool Raycast4(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return false;
	}

	public bool Raycast5(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return false;
	}

	/// <summary>
	/// This returns true on both branches, like the other RaycastAlwaysTrue variants.
	/// </summary>
	public bool RaycastAlwaysTrue3(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return true;
	}

	public bool Raycast6(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return false;
	}

	/// <summary>
	/// This is the same first-match scan as the other numbered lookups.
	/// </summary>
	public TFTree GetTreeWithTerrainTreeConformity10(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This returns false on both branches, like the other RaycastAlwaysFalse variants.
	/// </summary>
	public bool RaycastAlwaysFalse3(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return false;
	}

	public TFTree GetTreeWithTerrainTreeConformity11(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity12(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public bool RaycastAlwaysTrue4(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return true;
	}

	/// <summary>
	/// This needs treesType to differ from BillboardAndMesh and to equal MeshCullNear.
	/// </summary>
	public bool IsMeshCullNearType(){
		return treesType != TFTree.TreesType.BillboardAndMesh && treesType == TFTree.TreesType.MeshCullNear;
	}

	public bool RaycastAlwaysFalse4(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return false;
	}

	/// <summary>
	/// This tests the same two members as IsBillboardsCullNearBasedType, BillboardAtlasCullNear or
	/// MeshCullNear, so the two always agree.
	/// </summary>
	public bool IsBillboardAtlasCullType(){
		return treesType == TFTree.TreesType.BillboardAtlasCullNear || treesType == TFTree.TreesType.MeshCullNear;
	}

	/// <summary>
	/// This needs treesType to differ from BillboardCullNear and to equal
	/// BillboardCylindricalCullNear.
	/// </summary>
	public bool IsCullType2(){
		return treesType != TFTree.TreesType.BillboardCullNear && treesType == TFTree.TreesType.BillboardCylindricalCullNear;
	}

	public TFTree GetTreeWithTerrainTreeConformity13(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity14(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity15(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This is true for BillboardCylindricalCullNear or BillboardAndMesh.
	/// </summary>
	public bool IsCylindricalCullOrBillboardAndMeshType(){
		return treesType == TFTree.TreesType.BillboardCylindricalCullNear || treesType == TFTree.TreesType.BillboardAndMesh;
	}

	/// <summary>
	/// A hit writes linecastResult before returning true.
	/// </summary>
	public bool Raycast7(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return false;
	}

	/// <summary>
	/// A miss returns true and keeps the earlier linecastResult.
	/// </summary>
	public bool RaycastMissed7(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	/// <summary>
	/// This needs treesType to differ from BillboardCylindrical and to equal MeshCullNear.
	/// </summary>
	public bool IsMeshCullNearType2(){
		return treesType != TFTree.TreesType.BillboardCylindrical && treesType == TFTree.TreesType.MeshCullNear;
	}

	/// <summary>
	/// Both operands of the OR are the same test, so this is true exactly when treesType equals
	/// BillboardCylindricalCullNear.
	/// </summary>
	public bool IsCullType3(){
		return treesType == TFTree.TreesType.BillboardCylindricalCullNear || treesType == TFTree.TreesType.BillboardCylindricalCullNear;
	}

	/// <summary>
	/// This is the same first-match scan as the other numbered lookups.
	/// </summary>
	public TFTree GetTreeWithTerrainTreeConformity16(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity17(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity18(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This needs treesType to differ from Mesh and to equal BillboardCylindrical.
	/// </summary>
	public bool IsBillboardCylindricalType(){
		return treesType != TFTree.TreesType.Mesh && treesType == TFTree.TreesType.BillboardCylindrical;
	}

	public TFTree GetTreeWithTerrainTreeConformity19(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This returns false on both branches, like the other RaycastAlwaysFalse variants.
	/// </summary>
	public bool RaycastAlwaysFalse5(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return false;
	}

	/// <summary>
	/// This is true for BillboardAndMesh or Billboard.
	/// </summary>
	public bool IsBillboardOrBillboardAndMeshType(){
		return treesType == TFTree.TreesType.BillboardAndMesh || treesType == TFTree.TreesType.Billboard;
	}

	/// <summary>
	/// Both operands are the same comparison, so this is true exactly when treesType equals
	/// BillboardAndMesh.
	/// </summary>
	public bool IsBillboardAndMeshType2(){
		return treesType == TFTree.TreesType.BillboardAndMesh || treesType == TFTree.TreesType.BillboardAndMesh;
	}

	public bool RaycastMissed8(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	public TFTree GetTreeWithTerrainTreeConformity20(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This returns true on both branches, like the other RaycastAlwaysTrue variants.
	/// </summary>
	public bool RaycastAlwaysTrue5(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return true;
	}

	public bool RaycastMissed9(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	/// <summary>
	/// This is true for BillboardAtlas or BillboardAtlasCullNear.
	/// </summary>
	public bool IsBillboardAtlasType(){
		return treesType == TFTree.TreesType.BillboardAtlasCullNear || treesType == TFTree.TreesType.BillboardAtlas;
	}

	public TFTree GetTreeWithTerrainTreeConformity21(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This is true for Billboard or Mesh, the two members without Atlas, Cylindrical or CullNear
	/// in their names.
	/// </summary>
	public bool IsBillboardOrMeshType(){
		return treesType == TFTree.TreesType.Billboard || treesType == TFTree.TreesType.Mesh;
	}

	/// <summary>
	/// This needs treesType to differ from MeshCullNear and to equal BillboardCylindrical.
	/// </summary>
	public bool IsBillboardCylindricalType2(){
		return treesType != TFTree.TreesType.MeshCullNear && treesType == TFTree.TreesType.BillboardCylindrical;
	}

	/// <summary>
	/// A hit writes linecastResult before returning true.
	/// </summary>
	public bool Raycast8(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return true;
		}
		return false;
	}

	/// <summary>
	/// This returns false on both branches, like the other RaycastAlwaysFalse variants.
	/// </summary>
	public bool RaycastAlwaysFalse6(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return false;
	}

	/// <summary>
	/// This is the same first-match scan as the other numbered lookups.
	/// </summary>
	public TFTree GetTreeWithTerrainTreeConformity22(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public TFTree GetTreeWithTerrainTreeConformity23(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public bool RaycastMissed10(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	public TFTree GetTreeWithTerrainTreeConformity24(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	public bool RaycastMissed11(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	public TFTree GetTreeWithTerrainTreeConformity25(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This returns false on both branches, like the other RaycastAlwaysFalse variants.
	/// </summary>
	public bool RaycastAlwaysFalse7(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return false;
	}

	/// <summary>
	/// This needs treesType to differ from BillboardCylindricalCullNear and to equal
	/// BillboardCylindrical.
	/// </summary>
	public bool IsBillboardCylindricalType3(){
		return treesType != TFTree.TreesType.BillboardCylindricalCullNear && treesType == TFTree.TreesType.BillboardCylindrical;
	}

	public bool RaycastMissed12(Vector3 position){
		var from = new Vector3 (position.x, raycastFromY, position.z);
		var to = new Vector3 (position.x, raycastToY, position.z);
		RaycastHit hit;
		if (Physics.Linecast (from, to, out hit, raycastLayers)) {
			linecastResult = hit.point;
			return false;
		}
		return true;
	}

	/// <summary>
	/// This is the same first-match scan as the other numbered lookups.
	/// </summary>
	public TFTree GetTreeWithTerrainTreeConformity26(GameObject treeObject){
		return trees.FirstOrDefault (t => t.terrainTreeConformity == treeObject);
	}

	/// <summary>
	/// This needs treesType to differ from BillboardAndMesh and to equal Mesh.
	/// </summary>
	public bool IsPlainMeshType(){
		return treesType != TFTree.TreesType.BillboardAndMesh && treesType == TFTree.TreesType.Mesh;
	}

	/// <summary>
	/// This needs treesType to differ from MeshCullNear and to equal BillboardAtlas.
	/// </summary>
	public bool IsPlainBillboardAtlasType(){
		return treesType != TFTree.TreesType.MeshCullNear && treesType == TFTree.TreesType.BillboardAtlas;
	}
}
