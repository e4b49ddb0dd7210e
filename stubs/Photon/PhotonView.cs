// Photon stand-in: PUN's PhotonView (network identity, ownership, RPCs, observed components) and the Photon.MonoBehaviour base.
using System;
using System.Collections.Generic;
using System.Reflection;
using ExitGames.Client.Photon;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		[NonSerialized] PhotonView pvCache;

		public PhotonView photonView
		{
			get
			{
				if (pvCache == null) pvCache = PhotonView.Get(this);
				return pvCache;
			}
		}

		// The game's names for the view.
		public PhotonView GMKDIEEJJKP { get { return photonView; } }
		public PhotonView LEHPIOPNIHL() { return photonView; }
		public PhotonView ABFEJDNKGMG() { return photonView; }
		public PhotonView BIOBEIKKDGN() { return photonView; }
		public PhotonView FHALJBIIJIP() { return photonView; }
		public PhotonView JHAFAHLKCDM() { return photonView; }
		public PhotonView NCAHIBNINKB() { return photonView; }
		public PhotonView ACFCMABILBE() { return photonView; }
		public PhotonView BGGGNNBFMJG() { return photonView; }
		public PhotonView BHCMNEIOBOO() { return photonView; }
		public PhotonView BKMOCCBFOEN() { return photonView; }
		public PhotonView BNAIFAPDONO() { return photonView; }
		public PhotonView CICIMHODKLP() { return photonView; }
		public PhotonView CJFLOMCBOKI() { return photonView; }
		public PhotonView DJGDEPMOIHF() { return photonView; }
		public PhotonView FHHHJPKLLOK() { return photonView; }
		public PhotonView FICKHBMBPCN() { return photonView; }
		public PhotonView HINEKPPJJLG() { return photonView; }
		public PhotonView HLFDKJOJBKK() { return photonView; }
		public PhotonView IGDPNGKMECB() { return photonView; }
		public PhotonView IONONLBLIMO() { return photonView; }
		public PhotonView KPLPIEGPNBJ() { return photonView; }
		public PhotonView MHKMOPFJLHG() { return photonView; }
		public PhotonView MOABNBMIMDC() { return photonView; }
		public PhotonView NAHCBINNLNO() { return photonView; }
		public PhotonView NHMODHCJFOP() { return photonView; }
		public PhotonView NLIGLEGABBL() { return photonView; }
	}
}

public class PhotonView : Photon.MonoBehaviour
{
	[SerializeField] int viewIdField;
	[SerializeField] int ownerIdField;
	[SerializeField] int instantiationIdField;
	[SerializeField] bool runtimeInstantiated;
	public byte group;
	public ViewSynchronization synchronization = ViewSynchronization.UnreliableOnChange;
	public List<Component> ObservedComponents = new List<Component>();
	[NonSerialized] bool didAwake;
	[NonSerialized] internal bool removedFromLocalViewList;

	public int viewID
	{
		get { return viewIdField; }
		set
		{
			bool mustRegister = didAwake && viewIdField == 0;
			ownerIdField = value / PhotonNetwork.MAX_VIEW_IDS;
			viewIdField = value;
			if (mustRegister) PhotonNetwork.networkingPeer.RegisterPhotonView(this);
		}
	}
	public int ownerId { get { return ownerIdField; } set { ownerIdField = value; } }
	public int instantiationId { get { return instantiationIdField; } }
	public bool isRuntimeInstantiated { get { return runtimeInstantiated; } }
	public int CreatorActorNr { get { return viewIdField / PhotonNetwork.MAX_VIEW_IDS; } }
	public PhotonPlayer owner { get { return PhotonPlayer.Find(ownerIdField); } }
	public bool isOwnerActive { get { return ownerIdField != 0 && PhotonNetwork.networkingPeer.mActors.ContainsKey(ownerIdField); } }
	// Mine when this client owns it, or when it has no owner in the room and this client is the master.
	public bool isMine { get { return ownerIdField == PhotonNetwork.player.ID || (!isOwnerActive && PhotonNetwork.isMasterClient); } }

	// Instantiation sets these on the prefab's views just before cloning it.
	internal void Prepare(int id, byte viewGroup, int instantiation, bool runtime)
	{
		viewIdField = id;
		ownerIdField = id / PhotonNetwork.MAX_VIEW_IDS;
		group = viewGroup;
		instantiationIdField = instantiation;
		runtimeInstantiated = runtime;
	}

	/// <summary>
	/// PUN's Awake also fetches the view's instantiation data when the id is set; this stub only
	/// registers the view and marks it awake.
	/// </summary>
	protected internal void Awake()
	{
		if (viewIdField != 0) PhotonNetwork.networkingPeer.RegisterPhotonView(this);
		didAwake = true;
	}

	protected internal void OnDestroy()
	{
		NetworkingPeer peer = PhotonNetwork.CurrentPeer;
		if (!removedFromLocalViewList && peer != null) peer.LocalCleanPhotonView(this);
	}

	// The controller is the owner while the owner is in the room, else the master client.
	public PhotonPlayer GetOwner() { return owner; }
	public PhotonPlayer GetController() { return isOwnerActive ? owner : PhotonNetwork.masterClient; }
	public PhotonPlayer GetCreator() { return PhotonPlayer.Find(CreatorActorNr); }
	public PhotonPlayer GetInstantiator() { return PhotonPlayer.Find(instantiationIdField / PhotonNetwork.MAX_VIEW_IDS); }

	public void RPC(string methodName, PhotonTargets target, params object[] parameters) { PhotonNetwork.RPC(this, methodName, target, parameters); }

	// Observed components write (owner) or read (others) their state: scripts through OnPhotonSerializeView, a Transform its pose.
	internal void SerializeView(PhotonStream stream, PhotonMessageInfo info) { foreach (Component c in ObservedComponents) Serialize(c, stream, info); }
	internal void DeserializeView(PhotonStream stream, PhotonMessageInfo info) { foreach (Component c in ObservedComponents) Serialize(c, stream, info); }

	void Serialize(Component component, PhotonStream stream, PhotonMessageInfo info)
	{
		if (component == null) return;
		IPunObservable observable = component as IPunObservable;
		if (observable != null) { observable.OnPhotonSerializeView(stream, info); return; }
		// A Transform always syncs its local position and rotation here, while PUN chooses by the
		// view's transform option (position, rotation, scale or all). An observed Rigidbody falls
		// through to the error log here, where PUN syncs its velocities.
		Transform t = component as Transform;
		if (t != null)
		{
			Vector3 pos = t.localPosition;
			Quaternion rot = t.localRotation;
			stream.Serialize(ref pos);
			stream.Serialize(ref rot);
			if (stream.isReading) { t.localPosition = pos; t.localRotation = rot; }
			return;
		}
		MethodInfo method = component.GetType().GetMethod("OnPhotonSerializeView", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null && method.GetParameters().Length == 2) method.Invoke(component, new object[] { stream, info });
		else Debug.LogError(component.name + " is observed but has no OnPhotonSerializeView");
	}

	public static PhotonView Get(Component component) { return component.GetComponent<PhotonView>(); }
	public static PhotonView Find(int viewID) { return PhotonNetwork.networkingPeer.GetPhotonView(viewID); }

	public override string ToString() { return string.Format("View {0} on {1} {2}", viewID, gameObject != null ? gameObject.name : "GO==null", CreatorActorNr == 0 ? "(scene)" : string.Empty); }

	// The game's names for these members.
	public bool MDEONCFKLLC { get { return isMine; } }
	public PhotonPlayer GCDIBDFIFDD { get { return owner; } }
	public int COMGLCNCDPG { get { return viewID; } set { viewID = value; } }
	public PhotonPlayer DANPMCFILGG() { return owner; }
	public PhotonPlayer PBJFAPEEDFJ() { return owner; }
	public PhotonPlayer IAIHCAGJCJE() { return owner; }
	public PhotonPlayer JGIKAKBLDCI() { return owner; }
}
