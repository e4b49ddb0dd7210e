// Photon stand-in: PUN's utility and demo scripts the game's files build on (cull area, pickup item, click-destroy, input hit point, demo camera and controller).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Splits an area into cells, each cell an interest group; GetActiveCells names the cells around a position, the containing chain (root first) leading.
public class CullArea : MonoBehaviour
{
	public const int MAX_NUMBER_OF_SUBDIVISIONS = 3;
	public readonly byte FIRST_GROUP_ID = 1;
	// Which level's cell a culled view sends to on each serialization: the deepest level most often, the whole area least.
	public readonly int[] SUBDIVISION_FIRST_LEVEL_ORDER = { 0, 1, 1, 1 };
	public readonly int[] SUBDIVISION_SECOND_LEVEL_ORDER = { 0, 2, 1, 2, 0, 2, 1, 2 };
	public readonly int[] SUBDIVISION_THIRD_LEVEL_ORDER = { 0, 3, 2, 3, 1, 3, 2, 3, 1, 3, 2, 3 };

	public Vector2 Center;
	public Vector2 Size = new Vector2(25f, 25f);
	public Vector2[] Subdivisions = new Vector2[MAX_NUMBER_OF_SUBDIVISIONS];
	public int NumberOfSubdivisions;
	public bool YIsUpAxis = true;
	public int CellCount { get; private set; }
	public AABB_Cull_Data CellTree { get; private set; }
	byte idCounter;

	void Awake() { CreateCellHierarchy(); }

	public void CreateCellHierarchy()
	{
		idCounter = FIRST_GROUP_ID;
		CellTree = Cell(AABB_Cull_Data.msg_type.Root, null, new Vector2(Center.x, Center.y), Size);
		CellCount = 1;
		Split(CellTree, 0);
	}

	AABB_Cull_Data Cell(AABB_Cull_Data.msg_type type, AABB_Cull_Data parent, Vector2 center, Vector2 size)
	{
		AABB_Cull_Data cell = new AABB_Cull_Data(idCounter++, type, parent);
		cell.pos = YIsUpAxis ? new Vector3(center.x, center.y, 0f) : new Vector3(center.x, 0f, center.y);
		cell.scale = YIsUpAxis ? new Vector3(size.x, size.y, 0f) : new Vector3(size.x, 0f, size.y);
		cell.min = cell.pos - cell.scale * 0.5f;
		cell.max = cell.pos + cell.scale * 0.5f;
		return cell;
	}

	void Split(AABB_Cull_Data parent, int level)
	{
		if (level >= NumberOfSubdivisions || level >= Subdivisions.Length) return;
		int cols = Mathf.Max(1, (int)Subdivisions[level].x), rows = Mathf.Max(1, (int)Subdivisions[level].y);
		Vector2 size = new Vector2(parent.scale.x / cols, (YIsUpAxis ? parent.scale.y : parent.scale.z) / rows);
		Vector2 corner = new Vector2(parent.min.x, YIsUpAxis ? parent.min.y : parent.min.z);
		bool leaf = level == NumberOfSubdivisions - 1;
		for (int r = 0; r < rows; r++)
			for (int c = 0; c < cols; c++)
			{
				Vector2 center = corner + new Vector2((c + 0.5f) * size.x, (r + 0.5f) * size.y);
				AABB_Cull_Data cell = Cell(leaf ? AABB_Cull_Data.msg_type.Leaf : AABB_Cull_Data.msg_type.Node, parent, center, size);
				parent.AddChild(cell);
				CellCount++;
				if (!leaf) Split(cell, level + 1);
			}
	}

	public List<byte> GetActiveCells(Vector3 position)
	{
		List<byte> cells = new List<byte>(0);
		if (CellTree == null) CreateCellHierarchy();
		if (NumberOfSubdivisions == 0) { cells.Add(FIRST_GROUP_ID); return cells; }
		CellTree.CollectLeaves(cells, YIsUpAxis, position);
		return cells;
	}
}

// Takes a networked item out of the scene for whoever touches it first; it comes back after SecondsBeforeRespawn or when its holder drops it.
[RequireComponent(typeof(PhotonView))]
public class PickupItem : Photon.MonoBehaviour, IPunObservable
{
	public static HashSet<PickupItem> DisabledPickupItems = new HashSet<PickupItem>();
	public float SecondsBeforeRespawn = 2f;
	public bool PickupOnTrigger;
	public bool PickupIsMine;
	public bool SentPickup;
	public double TimeOfRespawn;
	public UnityEngine.MonoBehaviour OnPickedUpCall;

	// Unity sends the entering collider; only the holder of an owned view picks up.
	public void OnTriggerEnter(Collider other)
	{
		PhotonView view = other.GetComponent<PhotonView>();
		if (PickupOnTrigger && view != null && view.isMine) Pickup();
	}

	public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		if (SecondsBeforeRespawn > 0f) return;
		if (stream.isWriting) stream.SendNext(transform.position);
		else transform.position = (Vector3)stream.ReceiveNext();
	}

	public void Pickup()
	{
		if (SentPickup) return;
		SentPickup = true;
		photonView.RPC("PunPickup", PhotonTargets.AllViaServer);
	}

	public void Drop() { if (PickupIsMine) photonView.RPC("PunRespawn", PhotonTargets.AllViaServer); }
	public void Drop(Vector3 newPosition) { if (PickupIsMine) photonView.RPC("PunRespawn", PhotonTargets.AllViaServer, newPosition); }

	[PunRPC]
	public void PunPickup(PhotonMessageInfo info)
	{
		if (info.sender != null && info.sender.IsLocal) SentPickup = false;
		if (!gameObject.activeInHierarchy) { Debug.Log("Ignored PU RPC, cause item is inactive. " + gameObject); return; }
		PickupIsMine = info.sender != null && info.sender.IsLocal;
		if (OnPickedUpCall != null) OnPickedUpCall.SendMessage("OnPickedUp", this);
		float left = SecondsBeforeRespawn <= 0f ? 0f : SecondsBeforeRespawn - (float)(PhotonNetwork.time - info.timestamp);
		if (SecondsBeforeRespawn <= 0f || left > 0f) PickedUp(left);
	}

	internal void PickedUp(float timeUntilRespawn)
	{
		gameObject.SetActive(false);
		DisabledPickupItems.Add(this);
		TimeOfRespawn = 0;
		if (timeUntilRespawn > 0f)
		{
			TimeOfRespawn = PhotonNetwork.time + timeUntilRespawn;
			Invoke("PunRespawn", timeUntilRespawn);
		}
	}

	[PunRPC]
	internal void PunRespawn(Vector3 pos)
	{
		PunRespawn();
		transform.position = pos;
	}

	[PunRPC]
	internal void PunRespawn()
	{
		DisabledPickupItems.Remove(this);
		TimeOfRespawn = 0;
		PickupIsMine = false;
		if (gameObject != null) gameObject.SetActive(true);
	}

	// The game's names for OnTriggerEnter.
	public void AGCHPGJEBHD(Collider other) { OnTriggerEnter(other); }
	public void HOEHHDNJPIL(Collider other) { OnTriggerEnter(other); }
	public void OJMCADAOKNG(Collider other) { OnTriggerEnter(other); }
	public void EDFBGLDLEOI(Collider other) { OnTriggerEnter(other); }
	public void NAMGKHDLACE(Collider other) { OnTriggerEnter(other); }
	public void HDCDEHHHPBI(Collider other) { OnTriggerEnter(other); }
	public void PMDILDHDJPG(Collider other) { OnTriggerEnter(other); }
	public void DBGOPGAOIOK(Collider other) { OnTriggerEnter(other); }
	public void FMKOMNACFFB(Collider other) { OnTriggerEnter(other); }
}

// A click removes the networked object: directly, or by a buffered RPC when its id was allocated by hand.
public class OnClickDestroy : Photon.MonoBehaviour
{
	public bool DestroyByRpc;

	public void OnClick()
	{
		if (!DestroyByRpc) PhotonNetwork.Destroy(gameObject);
		else photonView.RPC("DestroyRpc", PhotonTargets.AllBuffered);
	}

	[PunRPC]
	public IEnumerator DestroyRpc()
	{
		Destroy(gameObject);
		yield return null;
		PhotonNetwork.UnAllocateViewID(photonView.viewID);
	}
}

// The world point the last click or touch hit.
public class InputToEvent : MonoBehaviour
{
	public static Vector3 inputHitPos;
}

// Follows its Target from behind and above, looking at it.
public class RPGCamera : MonoBehaviour
{
	public Transform Target;
	public float Distance = 5f;
	public float Height = 2f;

	void LateUpdate()
	{
		if (Target == null) return;
		transform.position = Target.position - Target.forward * Distance + Vector3.up * Height;
		transform.LookAt(Target);
	}
}

// Walks (or runs, with shift) along the Horizontal/Vertical axes, turning to face the way it goes.
public class ThirdPersonController : MonoBehaviour
{
	public float walkSpeed = 2f;
	public float runSpeed = 6f;
	public bool isControllable = true;

	void Update()
	{
		if (!isControllable) return;
		Vector3 move = new Vector3(Input.GetAxisRaw("Horizontal"), 0f, Input.GetAxisRaw("Vertical"));
		if (move.sqrMagnitude < 0.01f) return;
		move.Normalize();
		transform.rotation = Quaternion.LookRotation(move);
		transform.position += move * (Input.GetKey(KeyCode.LeftShift) ? runSpeed : walkSpeed) * Time.deltaTime;
	}
}
