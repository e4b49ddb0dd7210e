// Photon stand-in: PUN classic's value types — players, rooms, options, targets, message info, the serialization stream, RPC attribute and callback interfaces.
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using ExitGames.Client.Photon.LoadBalancing;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public enum PhotonTargets { All, Others, MasterClient, AllBuffered, OthersBuffered, AllViaServer, AllBufferedViaServer }
public enum PhotonLogLevel { ErrorsOnly, Informational, Full }
public enum ViewSynchronization { Off, ReliableDeltaCompressed, Unreliable, UnreliableOnChange }
public enum LobbyType : byte { Default = 0, SqlLobby = 2, AsyncRandomLobby = 3 }
public enum EventCaching : byte { DoNotCache = 0, AddToRoomCache = 4, AddToRoomCacheGlobal = 5, RemoveFromRoomCache = 6, RemoveFromRoomCacheForActorsLeft = 7 }
public enum ReceiverGroup : byte { Others = 0, All = 1, MasterClient = 2 }
public enum HostingOption { NotSet = 0, PhotonCloud = 1, SelfHosted = 2, OfflineMode = 3, BestRegion = 4 }
public enum AuthType : byte { Custom = 0, Steam = 1, Facebook = 2, Oculus = 3, PlayStation = 4, Xbox = 5, None = byte.MaxValue }

public enum ClientState
{
	Uninitialized, PeerCreated, Queued, Authenticated, JoinedLobby, DisconnectingFromMasterserver, ConnectingToGameserver, ConnectedToGameserver, Joining, Joined, Leaving,
	DisconnectingFromGameserver, ConnectingToMasterserver, QueuedComingFromGameserver, Disconnecting, Disconnected, ConnectedToMaster, ConnectingToNameServer, ConnectedToNameServer, DisconnectingFromNameServer, Authenticating
}

public enum DisconnectCause
{
	DisconnectByServerUserLimit = 1042, ExceptionOnConnect = 1023, DisconnectByServerTimeout = 1041, DisconnectByServerLogic = 1043, Exception = 1026,
	InvalidAuthentication = 32767, MaxCcuReached = 32757, InvalidRegion = 32756, SecurityExceptionOnConnect = 1022, DisconnectByClientTimeout = 1040, InternalReceiveException = 1039, AuthenticationTicketExpired = 32753
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public interface IPunObservable
{
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info);
}

// The callbacks PUN sends by name to every MonoBehaviour; implementing this interface only documents them.
public interface IPunCallbacks
{
	void OnConnectedToPhoton();
	void OnLeftRoom();
	void OnMasterClientSwitched(PhotonPlayer newMasterClient);
	void OnPhotonCreateRoomFailed(object[] codeAndMsg);
	void OnPhotonJoinRoomFailed(object[] codeAndMsg);
	void OnCreatedRoom();
	void OnJoinedLobby();
	void OnLeftLobby();
	void OnFailedToConnectToPhoton(DisconnectCause cause);
	void OnConnectionFail(DisconnectCause cause);
	void OnDisconnectedFromPhoton();
	void OnPhotonInstantiate(PhotonMessageInfo info);
	void OnReceivedRoomListUpdate();
	void OnJoinedRoom();
	void OnPhotonPlayerConnected(PhotonPlayer newPlayer);
	void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer);
	void OnPhotonRandomJoinFailed(object[] codeAndMsg);
	void OnConnectedToMaster();
	void OnPhotonCustomRoomPropertiesChanged(Hashtable propertiesThatChanged);
	void OnPhotonPlayerPropertiesChanged(object[] playerAndUpdatedProps);
	void OnCustomAuthenticationFailed(string debugMessage);
	void OnPhotonPlayerActivityChanged(PhotonPlayer otherPlayer);
}

public class TypedLobby
{
	public string Name;
	public LobbyType Type;
	public static readonly TypedLobby Default = new TypedLobby();
	public TypedLobby() { Name = string.Empty; Type = LobbyType.Default; }
	public override string ToString() { return string.Format("lobby '{0}'[{1}]", Name, Type); }
}

public class RoomOptions
{
	public bool IsVisible = true;
	public bool IsOpen = true;
	public byte MaxPlayers;
	public bool CleanupCacheOnLeave = true;
	public Hashtable CustomRoomProperties;
	public string[] CustomRoomPropertiesForLobby = new string[0];
}

public class RaiseEventOptions
{
	public static readonly RaiseEventOptions Default = new RaiseEventOptions();
	public EventCaching CachingOption;
	public byte InterestGroup;
	public int[] TargetActors;
	public ReceiverGroup Receivers;
	public byte SequenceChannel;
	public bool Encrypt;
}

// PUN's settings asset. The stand-in's settings point at this machine, where the loopback server listens.
public class ServerSettings : ScriptableObject
{
	public HostingOption HostType = HostingOption.SelfHosted;
	public ConnectionProtocol Protocol = ConnectionProtocol.Udp;
	public string ServerAddress = LoopbackNetwork.LocalHost;
	public int ServerPort = LoopbackNetwork.GamePort;
	public string AppID = "loopback";
	public string ChatAppID = "loopback";
	public DebugLevel NetworkLogging = DebugLevel.ERROR;
	public override string ToString() { return "ServerSettings: " + HostType + " " + ServerAddress + ":" + ServerPort; }
}

public class PhotonPlayer : IComparable<PhotonPlayer>, IEquatable<PhotonPlayer>
{
	int actorID = -1;
	string nameField = string.Empty;
	public readonly bool IsLocal;
	public object TagObject;
	public Hashtable CustomProperties { get; internal set; }

	public PhotonPlayer(bool isLocal, int actorID, string name)
	{
		CustomProperties = new Hashtable();
		IsLocal = isLocal;
		this.actorID = actorID;
		nameField = name ?? string.Empty;
	}

	internal PhotonPlayer(bool isLocal, int actorID, Hashtable properties) : this(isLocal, actorID, string.Empty) { InternalCacheProperties(properties); }

	public int ID { get { return actorID; } }
	public string NickName
	{
		get { return nameField; }
		set
		{
			if (!IsLocal) { Debug.LogError("another client's player keeps his name"); return; }
			if (string.IsNullOrEmpty(value) || value.Equals(nameField)) return;
			nameField = value;
			PhotonNetwork.networkingPeer.SendPlayerName();
		}
	}
	public bool isLocal { get { return IsLocal; } }
	public bool IsMasterClient { get { return PhotonNetwork.offlineMode ? IsLocal : PhotonNetwork.networkingPeer.MasterClientId == ID && ID > 0; } }
	public Hashtable AllProperties
	{
		get
		{
			Hashtable all = new Hashtable();
			all.Merge(CustomProperties);
			all[ActorProperties.PlayerName] = nameField;
			return all;
		}
	}

	/// <summary>
	/// A non-local player silently keeps its ID here, whereas PUN logs an error for this call on a
	/// remote player.
	/// </summary>
	internal void InternalChangeLocalID(int newID) { if (IsLocal) actorID = newID; }

	internal void InternalCacheProperties(Hashtable properties)
	{
		if (properties == null || properties.Count == 0 || CustomProperties.Equals(properties)) return;
		// The received name replaces the stored one even for the local player, and it may be null.
		// PUN ignores a null name, and for the local player it keeps its own name and sends it
		// again when the server's differs.
		if (properties.ContainsKey(ActorProperties.PlayerName)) nameField = (string)properties[ActorProperties.PlayerName];
		CustomProperties.MergeStringKeys(properties);
		CustomProperties.StripKeysWithNullValues();
	}

	// Outside a room (or offline) the values are kept here and go to the server on joining; in a room the server shares them.
	public void SetCustomProperties(Hashtable propertiesToSet, Hashtable expectedValues = null, bool webForward = false)
	{
		if (propertiesToSet == null) return;
		Hashtable customProps = propertiesToSet.StripToStringKeys();
		Hashtable check = expectedValues.StripToStringKeys();
		bool noCas = check == null || check.Count == 0;
		bool inOnlineRoom = actorID > 0 && !PhotonNetwork.offlineMode && PhotonNetwork.inRoom;
		// webForward is ignored in this stub. PUN passes it on to OpSetPropertiesOfActor so the
		// server can forward the change to its webhooks.
		if (inOnlineRoom) PhotonNetwork.networkingPeer.OpSetPropertiesOfActor(actorID, customProps, check);
		if (!inOnlineRoom || noCas)
		{
			InternalCacheProperties(customProps);
			PhotonNetwork.SendMonoMessage("OnPhotonPlayerPropertiesChanged", this, customProps);
		}
	}

	public static PhotonPlayer Find(int ID) { return PhotonNetwork.networkingPeer.GetPlayerWithId(ID); }

	public int CompareTo(PhotonPlayer other) { return other == null ? -1 : ID.CompareTo(other.ID); }
	public bool Equals(PhotonPlayer other) { return other != null && ID == other.ID; }
	public override bool Equals(object p) { PhotonPlayer pp = p as PhotonPlayer; return pp != null && GetHashCode() == pp.GetHashCode(); }
	public override int GetHashCode() { return ID; }
	public override string ToString()
	{
		if (string.IsNullOrEmpty(NickName)) return string.Format("#{0:00} {1}", ID, IsMasterClient ? "(master)" : "");
		return string.Format("'{0}' {1}", NickName, IsMasterClient ? "(master)" : "");
	}
	public string ToStringFull() { return string.Format("#{0:00} '{1}' {2}", ID, NickName, CustomProperties.ToStringFull()); }

	// The game's names for these members.
	public int HMKFECFKONM { get { return ID; } }
	public Hashtable FMDPLKOEGJA { get { return CustomProperties; } }
	public void ACDFDKCIMIN(Hashtable propertiesToSet, Hashtable expectedValues, bool webForward) { SetCustomProperties(propertiesToSet, expectedValues, webForward); }
}

// The room the local client is in. It extends RoomInfo (src/RoomInfo.cs).
public class Room : RoomInfo
{
	internal Room(string roomName, Hashtable properties) : base(roomName, properties) { IsLocalClientInside = true; }

	public new int PlayerCount { get { return PhotonNetwork.playerList.Length; } }
	public int MasterClientId { get { return sequence; } }
	public bool AutoCleanUp { get { return autoCleanup; } }

	public new int MaxPlayers
	{
		get { return maxPlayers; }
		set
		{
			if (value > 255) { Debug.LogWarning("MaxPlayers " + value + " cut to 255"); value = 255; }
			if (value != maxPlayers && !PhotonNetwork.offlineMode) PhotonNetwork.networkingPeer.OpSetPropertiesOfRoom(new Hashtable { { GamePropertyKey.MaxPlayers, (byte)value } }, null);
			maxPlayers = (byte)value;
		}
	}

	public new bool IsOpen
	{
		get { return isOpen; }
		set
		{
			if (value != isOpen && !PhotonNetwork.offlineMode) PhotonNetwork.networkingPeer.OpSetPropertiesOfRoom(new Hashtable { { GamePropertyKey.IsOpen, value } }, null);
			isOpen = value;
		}
	}

	public new bool IsVisible
	{
		get { return isVisible; }
		set
		{
			if (value != isVisible && !PhotonNetwork.offlineMode) PhotonNetwork.networkingPeer.OpSetPropertiesOfRoom(new Hashtable { { GamePropertyKey.IsVisible, value } }, null);
			isVisible = value;
		}
	}

	// The game's name for the player count.
	public int JFOPLEACNBO { get { return PlayerCount; } }
}

public struct PhotonMessageInfo
{
	readonly int timeInt;
	public readonly PhotonPlayer sender;
	public readonly PhotonView photonView;

	public PhotonMessageInfo(PhotonPlayer player, int timestamp, PhotonView view) { sender = player; timeInt = timestamp; photonView = view; }

	public double timestamp { get { return (uint)timeInt / 1000.0; } }
	public override string ToString() { return string.Format("[PhotonMessageInfo: Sender='{1}' Senttime={0}]", timestamp, sender); }

	// The game's name for the timestamp.
	public double BMGLGACMCBI { get { return timestamp; } }
}

// What OnPhotonSerializeView writes on the owner's side and reads, in the same order, on the others'.
public class PhotonStream
{
	readonly bool write;
	internal List<object> writeData;
	internal object[] readData;
	internal byte currentItem;

	public PhotonStream(bool write, object[] incomingData)
	{
		this.write = write;
		if (incomingData == null) writeData = new List<object>(10);
		else readData = incomingData;
	}

	public bool isWriting { get { return write; } }
	public bool isReading { get { return !write; } }
	public int Count { get { return write ? writeData.Count : readData.Length; } }

	public object ReceiveNext()
	{
		if (write) { Debug.LogError("stream is writing: nothing to read"); return null; }
		return readData[currentItem++];
	}
	public void SendNext(object obj)
	{
		if (!write) { Debug.LogError("stream is reading: nothing written"); return; }
		writeData.Add(obj);
	}
	public object[] ToArray() { return write ? writeData.ToArray() : readData; }

	void Serialize<T>(ref T value)
	{
		if (write) writeData.Add(value);
		else if (readData.Length > currentItem) value = (T)readData[currentItem++];
	}
	public void Serialize(ref Vector3 value) { Serialize<Vector3>(ref value); }
	public void Serialize(ref Quaternion value) { Serialize<Quaternion>(ref value); }

	// The game's names for these members.
	public bool MANDOEJCHMO { get { return isWriting; } }
	public bool PHKNDNGKAPN() { return isWriting; }
	public bool KLKABPAOMIH() { return isWriting; }
	public bool NAMEIOGIEPN() { return isWriting; }
	public void AGNJJMKJGDJ(ref Vector3 value) { Serialize(ref value); }
	public void AGNJJMKJGDJ(ref Quaternion value) { Serialize(ref value); }
	public void APFOIOBEOPL(ref Vector3 value) { Serialize(ref value); }
	public void BEHHHIGOIGK(ref Vector3 value) { Serialize(ref value); }
	public void FIINOBBLKKE(ref Vector3 value) { Serialize(ref value); }
	public void JKJMIEJAPCL(ref Vector3 value) { Serialize(ref value); }
	public void NJFBJAHBAFD(ref Vector3 value) { Serialize(ref value); }
	public void OFGPLDFHBKD(ref Vector3 value) { Serialize(ref value); }
	public void EBOOMPAJDGJ(ref Quaternion value) { Serialize(ref value); }
	public void IIKAHNGHMDI(ref Quaternion value) { Serialize(ref value); }
}
