// Photon stand-in: a second client in this process (a remote player without an engine of its own) that talks to the loopback game server the way PUN does: it joins rooms, sends RPCs, events, serialized view state and properties, and keeps what reaches it.
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using ExitGames.Client.Photon.LoadBalancing;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public class PhotonRemotePlayer : IPhotonPeerListener
{
	public class Message
	{
		public byte Code;
		public int Sender;
		public int ViewID;
		public string Method;
		public object Content;
		public object[] Args;
		public override string ToString() { return Method != null ? "RPC " + Method + " on view " + ViewID + " from " + Sender : "event " + Code + " from " + Sender; }
	}

	readonly PhotonPeer peer;
	readonly Queue<Action> waiting = new Queue<Action>();
	bool authenticated;
	int lastViewSubId;

	public readonly string NickName;
	public int ID { get; private set; } = -1;
	public string RoomName { get; private set; }
	public bool InRoom { get { return RoomName != null; } }
	public int MasterClientId { get; private set; }
	public readonly Hashtable RoomProperties = new Hashtable();
	public readonly Dictionary<int, Hashtable> PlayerProperties = new Dictionary<int, Hashtable>();
	public readonly List<Message> Rpcs = new List<Message>();
	public readonly List<Message> Events = new List<Message>();
	public readonly List<Message> Serialized = new List<Message>();
	public readonly List<Message> Instantiations = new List<Message>();
	public readonly List<string> Log = new List<string>();

	public PhotonRemotePlayer(string nickName) : this(nickName, LoopbackNetwork.GameAddress) { }
	public PhotonRemotePlayer(string nickName, string serverAddress)
	{
		NickName = nickName;
		peer = new PhotonPeer(this, ConnectionProtocol.Udp);
		LoopbackNetwork.AddClientService(() => peer.Service());
		peer.Connect(serverAddress, PhotonNetwork.PhotonServerSettings.AppID);
	}

	public int[] ActorsInRoom { get { List<int> ids = new List<int>(PlayerProperties.Keys); ids.Sort(); return ids.ToArray(); } }

	// Operations wait until the server has let this client in.
	void Send(byte code, Dictionary<byte, object> p) { if (authenticated) peer.OpCustom(code, p, true); else waiting.Enqueue(() => peer.OpCustom(code, p, true)); }

	Hashtable OwnProperties() { Hashtable h = new Hashtable { { ActorProperties.PlayerName, NickName } }; return h; }

	public void CreateRoom(string roomName, byte maxPlayers = 0)
	{
		Hashtable game = new Hashtable { { GamePropertyKey.IsOpen, true }, { GamePropertyKey.IsVisible, true } };
		if (maxPlayers > 0) game[GamePropertyKey.MaxPlayers] = maxPlayers;
		Send(OperationCode.CreateGame, new Dictionary<byte, object> { { ParameterCode.RoomName, roomName }, { ParameterCode.GameProperties, game }, { ParameterCode.PlayerProperties, OwnProperties() } });
	}
	public void JoinRoom(string roomName) { Send(OperationCode.JoinGame, new Dictionary<byte, object> { { ParameterCode.RoomName, roomName }, { ParameterCode.PlayerProperties, OwnProperties() } }); }
	public void LeaveRoom() { Send(OperationCode.Leave, new Dictionary<byte, object>()); }

	/// <summary>
	/// Takes no expected values, so there is no check-and-swap. It also leaves this client's own
	/// entry in PlayerProperties unchanged until the server's PropertiesChanged event comes back.
	/// PUN's SetCustomProperties does both of these differently: it accepts expected values, and it
	/// caches the new values at once when none are given.
	/// </summary>
	public void SetCustomProperties(Hashtable properties) { Send(OperationCode.SetProperties, new Dictionary<byte, object> { { ParameterCode.Properties, properties }, { ParameterCode.ActorNr, ID }, { ParameterCode.Broadcast, true } }); }
	public void SetRoomProperties(Hashtable properties) { Send(OperationCode.SetProperties, new Dictionary<byte, object> { { ParameterCode.Properties, properties }, { ParameterCode.Broadcast, true } }); }

	public void RaiseEvent(byte eventCode, object content, RaiseEventOptions options = null)
	{
		options = options ?? RaiseEventOptions.Default;
		Dictionary<byte, object> p = new Dictionary<byte, object> { { ParameterCode.Code, eventCode }, { ParameterCode.Data, content } };
		if (options.CachingOption != EventCaching.DoNotCache) p[ParameterCode.Cache] = (byte)options.CachingOption;
		if (options.TargetActors != null) p[ParameterCode.ActorList] = options.TargetActors;
		else p[ParameterCode.ReceiverGroup] = (byte)options.Receivers;
		if (options.InterestGroup != 0) p[ParameterCode.Group] = options.InterestGroup;
		Send(OperationCode.RaiseEvent, p);
	}

	// An RPC on a view, sent as PUN sends it: this client runs no scripts, so targets that include itself reach the others only (AllViaServer echoes back into Rpcs).
	public void RPC(int viewID, string methodName, PhotonTargets target, params object[] args)
	{
		Hashtable rpc = new Hashtable { { (byte)0, viewID }, { (byte)2, LoopbackNetwork.ServerTimeMs }, { (byte)3, methodName } };
		if (args != null && args.Length > 0) rpc[(byte)4] = args;
		RaiseEventOptions options = new RaiseEventOptions();
		if (target == PhotonTargets.AllBuffered || target == PhotonTargets.OthersBuffered || target == PhotonTargets.AllBufferedViaServer) options.CachingOption = EventCaching.AddToRoomCache;
		if (target == PhotonTargets.MasterClient) options.Receivers = ReceiverGroup.MasterClient;
		if (target == PhotonTargets.AllViaServer || target == PhotonTargets.AllBufferedViaServer) options.Receivers = ReceiverGroup.All;
		RaiseEvent(NetworkingPeer.EvRpc, rpc, options);
	}

	// Instantiates a Resources prefab on the others under new view ids of this player; returns the first id.
	public int Instantiate(string prefabName, Vector3 position, Quaternion rotation, int viewCount = 1, byte group = 0, object[] data = null)
	{
		int[] ids = new int[viewCount];
		// Sub-ids only count up from 1 for each instance, with no wrap at MAX_VIEW_IDS and no
		// check for ids already in use. PUN's AllocateViewID instead skips taken ids and wraps
		// around. For actor 2, the first call gives 2 * MAX_VIEW_IDS + 1, and the next gives 2 *
		// MAX_VIEW_IDS + 2.
		for (int i = 0; i < viewCount; i++) ids[i] = ID * PhotonNetwork.MAX_VIEW_IDS + (++lastViewSubId);
		Hashtable ev = new Hashtable { { (byte)0, prefabName }, { (byte)1, position }, { (byte)2, rotation }, { (byte)3, group }, { (byte)4, ids }, { (byte)6, LoopbackNetwork.ServerTimeMs }, { (byte)7, ids[0] } };
		if (data != null) ev[(byte)5] = data;
		RaiseEvent(NetworkingPeer.EvInstantiation, ev, new RaiseEventOptions { CachingOption = EventCaching.AddToRoomCache });
		return ids[0];
	}

	// What the owner's OnPhotonSerializeView would write for that view, sent to the others.
	public void SendSerialized(int viewID, byte group, params object[] values)
	{
		RaiseEvent(NetworkingPeer.EvSerialize, new object[] { LoopbackNetwork.ServerTimeMs, viewID, values }, new RaiseEventOptions { InterestGroup = group });
	}

	void IPhotonPeerListener.DebugReturn(DebugLevel level, string message) { Log.Add(level + ": " + message); }

	void IPhotonPeerListener.OnStatusChanged(StatusCode statusCode)
	{
		Log.Add("status " + statusCode);
		if (statusCode == StatusCode.Connect) peer.OpCustom(OperationCode.Authenticate, new Dictionary<byte, object> { { ParameterCode.ApplicationId, PhotonNetwork.PhotonServerSettings.AppID }, { ParameterCode.UserId, NickName } }, true);
		if (statusCode == StatusCode.Disconnect || statusCode == StatusCode.DisconnectByServer) { authenticated = false; Left(); }
	}

	void IPhotonPeerListener.OnOperationResponse(OperationResponse response)
	{
		Log.Add(response.ToStringFull());
		if (response.ReturnCode != 0) return;
		switch (response.OperationCode)
		{
			case OperationCode.Authenticate:
				authenticated = true;
				while (waiting.Count > 0) waiting.Dequeue()();
				break;
			case OperationCode.CreateGame:
			case OperationCode.JoinGame:
			case OperationCode.JoinRandomGame:
				ID = (int)response[ParameterCode.ActorNr];
				RoomName = (string)response[ParameterCode.RoomName];
				RoomProperties.Clear();
				RoomProperties.Merge((Hashtable)response[ParameterCode.GameProperties]);
				MasterClientId = (int)RoomProperties[GamePropertyKey.MasterClientId];
				PlayerProperties.Clear();
				foreach (KeyValuePair<object, object> e in (Hashtable)response[ParameterCode.PlayerProperties]) PlayerProperties[(int)e.Key] = new Hashtable((Hashtable)e.Value);
				break;
			case OperationCode.Leave:
				Left();
				break;
		}
	}

	void Left() { RoomName = null; ID = -1; PlayerProperties.Clear(); RoomProperties.Clear(); MasterClientId = 0; }

	void IPhotonPeerListener.OnEvent(EventData ev)
	{
		int sender = ev[ParameterCode.ActorNr] is int ? (int)ev[ParameterCode.ActorNr] : -1;
		object data = ev[ParameterCode.Data];
		switch (ev.Code)
		{
			case EventCode.Join: PlayerProperties[sender] = new Hashtable((Hashtable)ev[ParameterCode.PlayerProperties]); break;
			case EventCode.Leave: PlayerProperties.Remove(sender); break;
			case EventCode.PropertiesChanged:
			{
				int target = (int)ev[ParameterCode.TargetActorNr];
				Hashtable props = (Hashtable)ev[ParameterCode.Properties];
				Hashtable store = target == 0 ? RoomProperties : (PlayerProperties.ContainsKey(target) ? PlayerProperties[target] : null);
				if (store == null) break;
				foreach (KeyValuePair<object, object> e in props) { if (e.Value == null) store.Remove(e.Key); else store[e.Key] = e.Value; }
				if (target == 0 && props.ContainsKey(GamePropertyKey.MasterClientId)) MasterClientId = (int)props[GamePropertyKey.MasterClientId];
				break;
			}
			case NetworkingPeer.EvRpc:
			{
				Hashtable rpc = (Hashtable)data;
				Rpcs.Add(new Message { Code = ev.Code, Sender = sender, ViewID = (int)rpc[(byte)0], Method = (string)rpc[(byte)3], Args = rpc[(byte)4] as object[] ?? new object[0], Content = rpc });
				break;
			}
			case NetworkingPeer.EvSerialize:
			case NetworkingPeer.EvSerializeReliable:
			{
				object[] s = (object[])data;
				Serialized.Add(new Message { Code = ev.Code, Sender = sender, ViewID = (int)s[1], Args = (object[])s[2] });
				break;
			}
			case NetworkingPeer.EvInstantiation:
			{
				Hashtable inst = (Hashtable)data;
				Instantiations.Add(new Message { Code = ev.Code, Sender = sender, ViewID = ((int[])inst[(byte)4])[0], Method = (string)inst[(byte)0], Content = inst });
				break;
			}
			default:
				Events.Add(new Message { Code = ev.Code, Sender = sender, Content = data });
				break;
		}
	}
}
