/*
 * Gets an id from DIKAHPECBCP and sends it with target AllBuffered to InstantiateRpc, whose
 * receivers each spawn Prefab and give the new PhotonView that id.
 */
using UnityEngine;

[RequireComponent(typeof(PhotonView))]
public class ManualPhotonViewAllocator : MonoBehaviour
{
	public GameObject Prefab;

	public void AllocateManualPhotonView()
	{
		PhotonView pv = KEIJPBCMOCN.HOAFEDFNBMM(gameObject);
		if (pv == null)
		{
			Debug.LogError("Can't do manual instantiation without PhotonView component.");
			return;
		}

		// This id is the RPC's only argument.
		int id = GFNLAKGHPAL.DIKAHPECBCP ();
		pv.RPC("InstantiateRpc", AIAHFLOLCGA.AllBuffered, new object[]{id});
	}

	[DNGDCENPNJM]
	public void InstantiateRpc(int viewId)
	{
		// Spawns 5 units above InputToEvent.inputHitPos.
		GameObject go = Instantiate(this.Prefab, InputToEvent.inputHitPos + new Vector3(0f, 5f, 0f), Quaternion.identity);
		PhotonView pv = KEIJPBCMOCN.HOAFEDFNBMM(go);
		pv.COMGLCNCDPG = viewId;
		OnClickDestroy onClickDestroy = go.GetComponent<OnClickDestroy>();
		onClickDestroy.DestroyByRpc = true;
	}
}
