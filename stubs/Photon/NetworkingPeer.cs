// Photon stand-in: PUN's client (NetworkingPeer) — the connection to the loopback game server, the room, players and views it keeps, and the callbacks it sends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using ExitGames.Client.Photon;
using ExitGames.Client.Photon.LoadBalancing;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public class NetworkingPeer : PhotonPeer, IPhotonPeerListener
{
	public const byte EvRpc = 200, EvSerialize = 201, EvInstantiation = 202, EvDestroy = 204, EvSerializeReliable = 206;

	internal ClientState State = ClientState.PeerCreated;
	internal bool IsInitialConnect;
	internal string MasterServerAddress;
	internal string AppId, AppVersion;
	internal readonly PhotonPlayer LocalPlayer;
	internal Room CurrentRoom;
	internal bool insideLobby;
	internal TypedLobby lobby = TypedLobby.Default;
	internal readonly Dictionary<int, PhotonPlayer> mActors = new Dictionary<int, PhotonPlayer>();
	internal PhotonPlayer[] mPlayerListCopy = new PhotonPlayer[0];
	internal readonly Dictionary<string, RoomInfo> mGameList = new Dictionary<string, RoomInfo>();
	internal RoomInfo[] mGameListCopy = new RoomInfo[0];
	internal readonly Dictionary<int, PhotonView> photonViewList = new Dictionary<int, PhotonView>();
	internal readonly HashSet<byte> allowedReceivingGroups = new HashSet<byte>();
	internal readonly HashSet<byte> blockSendingGroups = new HashSet<byte>();
	readonly Dictionary<int, object[]> lastSerialized = new Dictionary<int, object[]>();
	int mMasterClientId;
	bool wasConnected;
	byte joinOperation;
	float serializeTimer;

	public NetworkingPeer(string playerName, ConnectionProtocol protocol) : base(null, protocol)
	{
		Listener = this;
		LocalPlayer = new PhotonPlayer(true, -1, playerName);
	}

	internal int MasterClientId { get { return PhotonNetwork.offlineMode ? LocalPlayer.ID : mMasterClientId; } }
	internal bool IsConnected { get { return PeerState == PeerStateValue.Connected && !IsInitialConnect; } }
	internal bool IsReady { get { return IsConnected && (State == ClientState.ConnectedToMaster || State == ClientState.JoinedLobby || State == ClientState.Joined); } }
	internal bool OnMaster { get { return IsConnected && (State == ClientState.ConnectedToMaster || State == ClientState.JoinedLobby); } }

	// ---- connecting ----
	internal bool ConnectToMaster(string address, string appId, string appVersion)
	{
		if (PeerState != PeerStateValue.Disconnected) { Debug.LogWarning("ConnectToMaster ignored: the peer is " + PeerState); return false; }
		MasterServerAddress = address;
		AppId = appId;
		AppVersion = appVersion;
		IsInitialConnect = true;
		State = ClientState.ConnectingToMasterserver;
		return Connect(address, appId);
	}

	public override void Disconnect()
	{
		if (PeerState == PeerStateValue.Disconnected) return;
		State = ClientState.Disconnecting;
		base.Disconnect();
	}

	void IPhotonPeerListener.DebugReturn(DebugLevel level, string message)
	{
		if (level == DebugLevel.ERROR) Debug.LogError(message);
		else if (level == DebugLevel.WARNING) Debug.LogWarning(message);
		else if (PhotonNetwork.logLevel >= PhotonLogLevel.Informational) Debug.Log(message);
	}

	void IPhotonPeerListener.OnStatusChanged(StatusCode statusCode)
	{
		switch (statusCode)
		{
			case StatusCode.Connect:
				IsInitialConnect = false;
				wasConnected = true;
				State = ClientState.Authenticating;
				PhotonNetwork.SendMonoMessage("OnConnectedToPhoton");
				OpCustom(OperationCode.Authenticate, new Dictionary<byte, object> { { ParameterCode.ApplicationId, AppId }, { ParameterCode.AppVersion, AppVersion } }, true);
				break;
			case StatusCode.ExceptionOnConnect:
			case StatusCode.SecurityExceptionOnConnect:
				IsInitialConnect = false;
				State = ClientState.Disconnecting;
				PhotonNetwork.SendMonoMessage("OnFailedToConnectToPhoton", DisconnectCause.ExceptionOnConnect);
				break;
			case StatusCode.DisconnectByServer:
				PhotonNetwork.SendMonoMessage("OnConnectionFail", DisconnectCause.DisconnectByServerLogic);
				Disconnected();
				break;
			case StatusCode.Disconnect:
				Disconnected();
				break;
		}
	}

	void Disconnected()
	{
		bool was = wasConnected;
		wasConnected = false;
		IsInitialConnect = false;
		if (CurrentRoom != null) LeftRoomCleanup();
		insideLobby = false;
		mGameList.Clear();
		mGameListCopy = new RoomInfo[0];
		State = ClientState.Disconnected;
		if (was) PhotonNetwork.SendMonoMessage("OnDisconnectedFromPhoton");
	}

	// ---- operations ----
	internal bool OpJoinLobby(TypedLobby typedLobby)
	{
		lobby = typedLobby ?? TypedLobby.Default;
		return OpCustom(OperationCode.JoinLobby, new Dictionary<byte, object> { { ParameterCode.LobbyName, lobby.Name }, { ParameterCode.LobbyType, (byte)lobby.Type } }, true);
	}

	internal bool OpCreateGame(string roomName, RoomOptions options, TypedLobby typedLobby)
	{
		options = options ?? new RoomOptions();
		Hashtable game = new Hashtable();
		game.MergeStringKeys(options.CustomRoomProperties);
		game[GamePropertyKey.IsOpen] = options.IsOpen;
		game[GamePropertyKey.IsVisible] = options.IsVisible;
		game[GamePropertyKey.PropsListedInLobby] = options.CustomRoomPropertiesForLobby ?? new string[0];
		if (options.MaxPlayers > 0) game[GamePropertyKey.MaxPlayers] = options.MaxPlayers;
		Dictionary<byte, object> p = new Dictionary<byte, object> { { ParameterCode.GameProperties, game }, { ParameterCode.PlayerProperties, LocalPlayer.AllProperties }, { ParameterCode.CleanupCacheOnLeave, options.CleanupCacheOnLeave && PhotonNetwork.autoCleanUpPlayerObjects } };
		if (!string.IsNullOrEmpty(roomName)) p[ParameterCode.RoomName] = roomName;
		return Join(OperationCode.CreateGame, p);
	}

	internal bool OpJoinRoom(string roomName) { return Join(OperationCode.JoinGame, new Dictionary<byte, object> { { ParameterCode.RoomName, roomName }, { ParameterCode.PlayerProperties, LocalPlayer.AllProperties } }); }

	bool Join(byte code, Dictionary<byte, object> p)
	{
		if (!OpCustom(code, p, true)) return false;
		joinOperation = code;
		State = ClientState.Joining;
		return true;
	}

	internal bool OpLeave()
	{
		if (State != ClientState.Joined) { Debug.LogWarning("Leave not sent: the client is " + State); return false; }
		State = ClientState.Leaving;
		return OpCustom(OperationCode.Leave, null, true);
	}

	internal bool OpRaiseEvent(byte eventCode, object customEventContent, bool sendReliable, RaiseEventOptions options)
	{
		options = options ?? RaiseEventOptions.Default;
		Dictionary<byte, object> p = new Dictionary<byte, object> { { ParameterCode.Code, eventCode } };
		if (customEventContent != null) p[ParameterCode.Data] = customEventContent;
		if (options.CachingOption != EventCaching.DoNotCache) p[ParameterCode.Cache] = (byte)options.CachingOption;
		if (options.TargetActors != null) p[ParameterCode.ActorList] = options.TargetActors;
		else if (options.Receivers != ReceiverGroup.Others) p[ParameterCode.ReceiverGroup] = (byte)options.Receivers;
		if (options.InterestGroup != 0) p[ParameterCode.Group] = options.InterestGroup;
		return OpCustom(OperationCode.RaiseEvent, p, sendReliable, options.SequenceChannel, options.Encrypt);
	}

	internal bool OpSetPropertiesOfActor(int actorNr, Hashtable actorProperties, Hashtable expectedValues)
	{
		Dictionary<byte, object> p = new Dictionary<byte, object> { { ParameterCode.Properties, actorProperties }, { ParameterCode.ActorNr, actorNr }, { ParameterCode.Broadcast, true } };
		if (expectedValues != null && expectedValues.Count > 0) p[ParameterCode.ExpectedValues] = expectedValues;
		return OpCustom(OperationCode.SetProperties, p, true);
	}

	internal bool OpSetPropertiesOfRoom(Hashtable gameProperties, Hashtable expectedValues)
	{
		Dictionary<byte, object> p = new Dictionary<byte, object> { { ParameterCode.Properties, gameProperties }, { ParameterCode.Broadcast, true } };
		if (expectedValues != null && expectedValues.Count > 0) p[ParameterCode.ExpectedValues] = expectedValues;
		return OpCustom(OperationCode.SetProperties, p, true);
	}

	internal void SendPlayerName()
	{
		if (State == ClientState.Joined && !PhotonNetwork.offlineMode)
			OpSetPropertiesOfActor(LocalPlayer.ID, new Hashtable { { ActorProperties.PlayerName, LocalPlayer.NickName } }, null);
	}

	internal void SetInterestGroups(byte[] disableGroups, byte[] enableGroups)
	{
		if (disableGroups != null) { if (disableGroups.Length == 0) allowedReceivingGroups.Clear(); else foreach (byte g in disableGroups) allowedReceivingGroups.Remove(g); }
		if (enableGroups != null) foreach (byte g in enableGroups) if (g != 0) allowedReceivingGroups.Add(g);
		if (State == ClientState.Joined && !PhotonNetwork.offlineMode)
			OpCustom(OperationCode.ChangeGroups, new Dictionary<byte, object> { { ParameterCode.Remove, disableGroups }, { ParameterCode.Add, enableGroups } }, true);
	}

	internal void SetSendingEnabled(byte[] disableGroups, byte[] enableGroups)
	{
		if (enableGroups != null) foreach (byte g in enableGroups) blockSendingGroups.Remove(g);
		if (disableGroups != null) foreach (byte g in disableGroups) if (g != 0) blockSendingGroups.Add(g);
	}

	// ---- responses and events ----
	void IPhotonPeerListener.OnOperationResponse(OperationResponse response)
	{
		switch (response.OperationCode)
		{
			case OperationCode.Authenticate:
				// Every refusal becomes OnCustomAuthenticationFailed here; PUN sends that callback
				// only when custom authentication fails, and reports other refusals, such as an
				// invalid AppId, through OnFailedToConnectToPhoton or OnConnectionFail.
				if (response.ReturnCode != 0)
				{
					Debug.LogError("authentication refused: " + response.DebugMessage);
					PhotonNetwork.SendMonoMessage("OnCustomAuthenticationFailed", response.DebugMessage);
					Disconnect();
					return;
				}
				State = ClientState.ConnectedToMaster;
				if (PhotonNetwork.autoJoinLobby) OpJoinLobby(lobby);
				else PhotonNetwork.SendMonoMessage("OnConnectedToMaster");
				break;
			case OperationCode.JoinLobby:
				if (response.ReturnCode != 0) { Debug.LogError("lobby not joined: " + response.DebugMessage); return; }
				insideLobby = true;
				State = ClientState.JoinedLobby;
				PhotonNetwork.SendMonoMessage("OnJoinedLobby");
				break;
			case OperationCode.LeaveLobby:
				insideLobby = false;
				mGameList.Clear();
				mGameListCopy = new RoomInfo[0];
				State = ClientState.ConnectedToMaster;
				PhotonNetwork.SendMonoMessage("OnLeftLobby");
				break;
			case OperationCode.CreateGame:
			case OperationCode.JoinGame:
			case OperationCode.JoinRandomGame:
				if (response.ReturnCode != 0)
				{
					State = insideLobby ? ClientState.JoinedLobby : ClientState.ConnectedToMaster;
					if (PhotonNetwork.logLevel >= PhotonLogLevel.Informational) Debug.Log("room not joined: " + response.ToStringFull());
					string callback = response.OperationCode == OperationCode.CreateGame ? "OnPhotonCreateRoomFailed" : response.OperationCode == OperationCode.JoinGame ? "OnPhotonJoinRoomFailed" : "OnPhotonRandomJoinFailed";
					PhotonNetwork.SendMonoMessage(callback, response.ReturnCode, response.DebugMessage);
					return;
				}
				// The room is joined on the connection already open; PUN first leaves the master,
				// connects to the game server named in the response and sends the operation again
				// before it calls OnJoinedRoom.
				Joined(response);
				break;
			case OperationCode.Leave:
				// Leaving keeps this connection; PUN disconnects from the game server and connects
				// to the master again, and only after that reconnect does OnConnectedToMaster or
				// the lobby join follow.
				LeftRoomCleanup();
				State = ClientState.ConnectedToMaster;
				PhotonNetwork.SendMonoMessage("OnLeftRoom");
				if (PhotonNetwork.autoJoinLobby) OpJoinLobby(lobby);
				else PhotonNetwork.SendMonoMessage("OnConnectedToMaster");
				break;
			default:
				if (response.ReturnCode != 0 && PhotonNetwork.logLevel >= PhotonLogLevel.Informational) Debug.LogWarning("operation " + response.OperationCode + " refused: " + response.DebugMessage);
				break;
		}
	}

	void Joined(OperationResponse response)
	{
		int nr = (int)response[ParameterCode.ActorNr];
		insideLobby = false;
		mGameList.Clear();
		mGameListCopy = new RoomInfo[0];
		mActors.Clear();
		LocalPlayer.InternalChangeLocalID(nr);
		mActors[nr] = LocalPlayer;
		Hashtable players = (Hashtable)response[ParameterCode.PlayerProperties];
		foreach (KeyValuePair<object, object> e in players)
			if ((int)e.Key != nr) mActors[(int)e.Key] = new PhotonPlayer(false, (int)e.Key, (Hashtable)e.Value);
		RebuildPlayerListCopies();
		CurrentRoom = new Room((string)response[ParameterCode.RoomName], (Hashtable)response[ParameterCode.GameProperties]);
		mMasterClientId = CurrentRoom.MasterClientId;
		allowedReceivingGroups.Clear();
		blockSendingGroups.Clear();
		State = ClientState.Joined;
		if (joinOperation == OperationCode.CreateGame) PhotonNetwork.SendMonoMessage("OnCreatedRoom");
		PhotonNetwork.SendMonoMessage("OnJoinedRoom");
	}

	void IPhotonPeerListener.OnEvent(EventData ev)
	{
		int senderId = ev[ParameterCode.ActorNr] is int ? (int)ev[ParameterCode.ActorNr] : -1;
		PhotonPlayer sender = GetPlayerWithId(senderId);
		switch (ev.Code)
		{
			case EventCode.GameList:
			case EventCode.GameListUpdate:
				if (ev.Code == EventCode.GameList) mGameList.Clear();
				foreach (KeyValuePair<object, object> e in (Hashtable)ev[ParameterCode.GameList])
				{
					string name = (string)e.Key;
					Hashtable props = (Hashtable)e.Value;
					RoomInfo info;
					if (true.Equals(props[GamePropertyKey.Removed])) mGameList.Remove(name);
					else if (mGameList.TryGetValue(name, out info)) info.ApplyInitialUpdate(props);
					else mGameList[name] = new RoomInfo(name, props);
				}
				mGameListCopy = new List<RoomInfo>(mGameList.Values).ToArray();
				PhotonNetwork.SendMonoMessage("OnReceivedRoomListUpdate");
				break;
			case EventCode.Join:
			{
				if (CurrentRoom == null || mActors.ContainsKey(senderId)) break;
				PhotonPlayer joined = new PhotonPlayer(false, senderId, (Hashtable)ev[ParameterCode.PlayerProperties]);
				mActors[senderId] = joined;
				RebuildPlayerListCopies();
				PhotonNetwork.SendMonoMessage("OnPhotonPlayerConnected", joined);
				break;
			}
			case EventCode.Leave:
			{
				if (sender == null || sender.IsLocal) break;
				mActors.Remove(senderId);
				RebuildPlayerListCopies();
				if (CurrentRoom.AutoCleanUp) DestroyPlayerObjects(senderId);
				PhotonNetwork.SendMonoMessage("OnPhotonPlayerDisconnected", sender);
				break;
			}
			case EventCode.PropertiesChanged:
			{
				int target = (int)ev[ParameterCode.TargetActorNr];
				Hashtable props = (Hashtable)ev[ParameterCode.Properties];
				if (target == 0)
				{
					if (CurrentRoom == null) break;
					CurrentRoom.ApplyInitialUpdate(props);
					PhotonNetwork.SendMonoMessage("OnPhotonCustomRoomPropertiesChanged", props);
				}
				else
				{
					PhotonPlayer owner = GetPlayerWithId(target);
					if (owner == null) break;
					owner.InternalCacheProperties(props);
					PhotonNetwork.SendMonoMessage("OnPhotonPlayerPropertiesChanged", owner, props);
				}
				break;
			}
			case EvRpc: ExecuteRpc((Hashtable)ev[ParameterCode.Data], sender); break;
			case EvSerialize:
			case EvSerializeReliable: OnSerializeRead((object[])ev[ParameterCode.Data], sender); break;
			case EvInstantiation: DoInstantiate((Hashtable)ev[ParameterCode.Data], sender, null); break;
			case EvDestroy:
			{
				PhotonView view = GetPhotonView((int)((Hashtable)ev[ParameterCode.Data])[(byte)0]);
				if (view != null) RemoveInstantiatedGO(view.gameObject, true);
				break;
			}
			default:
				if (ev.Code < 200 && PhotonNetwork.OnEventCall != null) PhotonNetwork.OnEventCall(ev.Code, ev[ParameterCode.Data], senderId);
				break;
		}
	}

	// The room's master client property changed (the game calls this by its own name from the room info).
	internal void UpdateMasterClient()
	{
		if (CurrentRoom == null || CurrentRoom.MasterClientId == mMasterClientId) return;
		mMasterClientId = CurrentRoom.MasterClientId;
		PhotonNetwork.SendMonoMessage("OnMasterClientSwitched", GetPlayerWithId(mMasterClientId));
	}
	[Obsolete("Masters switch with the room's master client property.")]
	public void EIGLFIBOOCC() { UpdateMasterClient(); }

	internal void LeftRoomCleanup()
	{
		bool cleanup = CurrentRoom == null || CurrentRoom.AutoCleanUp;
		foreach (PhotonView view in new List<PhotonView>(photonViewList.Values))
			if (view != null && view.isRuntimeInstantiated && cleanup) RemoveInstantiatedGO(view.gameObject, true);
		CurrentRoom = null;
		mActors.Clear();
		LocalPlayer.InternalChangeLocalID(-1);
		RebuildPlayerListCopies();
		mMasterClientId = 0;
		allowedReceivingGroups.Clear();
		blockSendingGroups.Clear();
		lastSerialized.Clear();
	}

	internal void RebuildPlayerListCopies()
	{
		List<PhotonPlayer> all = new List<PhotonPlayer>(mActors.Values);
		all.Sort();
		mPlayerListCopy = all.ToArray();
	}

	internal PhotonPlayer GetPlayerWithId(int number)
	{
		PhotonPlayer p;
		if (mActors.TryGetValue(number, out p)) return p;
		return LocalPlayer.ID == number && number != 0 ? LocalPlayer : null;
	}

	// ---- views ----
	internal PhotonView GetPhotonView(int viewID)
	{
		PhotonView view;
		photonViewList.TryGetValue(viewID, out view);
		return view == null ? null : view;
	}

	internal void RegisterPhotonView(PhotonView netView)
	{
		if (netView.viewID == 0) { Debug.Log("view " + netView + " not registered: its id is 0"); return; }
		PhotonView listed;
		if (photonViewList.TryGetValue(netView.viewID, out listed) && listed != null && listed != netView)
		{
			Debug.LogError(string.Format("view id {0} taken twice ({1} replaces {2})", netView.viewID, netView, listed));
			RemoveInstantiatedGO(listed.gameObject, true);
		}
		photonViewList[netView.viewID] = netView;
	}

	internal bool LocalCleanPhotonView(PhotonView view)
	{
		view.removedFromLocalViewList = true;
		PhotonView listed;
		if (photonViewList.TryGetValue(view.viewID, out listed) && listed == view) { photonViewList.Remove(view.viewID); return true; }
		return false;
	}

	// ---- instantiation ----
	internal Hashtable SendInstantiate(string prefabName, Vector3 position, Quaternion rotation, byte group, int[] viewIDs)
	{
		Hashtable ev = new Hashtable { { (byte)0, prefabName }, { (byte)1, position }, { (byte)2, rotation }, { (byte)3, group }, { (byte)4, viewIDs }, { (byte)6, PhotonNetwork.ServerTimestamp }, { (byte)7, viewIDs[0] } };
		if (!PhotonNetwork.offlineMode) OpRaiseEvent(EvInstantiation, ev, true, new RaiseEventOptions { CachingOption = EventCaching.AddToRoomCache });
		return ev;
	}

	internal GameObject DoInstantiate(Hashtable ev, PhotonPlayer creator, GameObject resource)
	{
		string prefabName = (string)ev[(byte)0];
		Vector3 position = (Vector3)ev[(byte)1];
		Quaternion rotation = (Quaternion)ev[(byte)2];
		byte group = (byte)ev[(byte)3];
		int[] viewIDs = (int[])ev[(byte)4];
		int serverTime = (int)ev[(byte)6];
		int instantiationId = (int)ev[(byte)7];
		if (group != 0 && !allowedReceivingGroups.Contains(group) && creator != null && !creator.IsLocal) return null;
		if (resource == null) resource = Resources.Load(prefabName, typeof(GameObject)) as GameObject;
		if (resource == null) { Debug.LogError("Instantiate " + prefabName + ": no such resource"); return null; }
		PhotonView[] views = resource.GetComponentsInChildren<PhotonView>(true);
		if (views.Length != viewIDs.Length) throw new Exception("Error in Instantiation! The resource's PhotonView count is not the same as in incoming data.");
		// The prefab's views carry the new ids into the clone, so the clone's views wake up registered.
		for (int i = 0; i < views.Length; i++) views[i].Prepare(viewIDs[i], group, instantiationId, true);
		GameObject go;
		try { go = (GameObject)UnityEngine.Object.Instantiate(resource, position, rotation); }
		finally { for (int i = 0; i < views.Length; i++) views[i].Prepare(0, 0, 0, false); }
		go.SendMessage("OnPhotonInstantiate", new PhotonMessageInfo(creator, serverTime, null), SendMessageOptions.DontRequireReceiver);
		return go;
	}

	internal void RemoveInstantiatedGO(GameObject go, bool localOnly)
	{
		if (go == null) return;
		PhotonView[] views = go.GetComponentsInChildren<PhotonView>(true);
		if (views.Length == 0) { Debug.LogError("network destroy of " + go + ": it has no view"); return; }
		PhotonView view = views[0];
		if (!localOnly)
		{
			if (!view.isMine) { Debug.LogError("network destroy of " + view + " refused: not ours"); return; }
			if (view.instantiationId < 1) { Debug.LogError("network destroy of " + view + " refused: it was not network-instantiated"); return; }
			if (State == ClientState.Joined && !PhotonNetwork.offlineMode)
			{
				foreach (PhotonView v in views) OpRaiseEvent(EvRpc, new Hashtable { { (byte)0, v.viewID } }, true, new RaiseEventOptions { CachingOption = EventCaching.RemoveFromRoomCache });
				OpRaiseEvent(EvInstantiation, new Hashtable { { (byte)7, view.instantiationId } }, true, new RaiseEventOptions { CachingOption = EventCaching.RemoveFromRoomCache });
				OpRaiseEvent(EvDestroy, new Hashtable { { (byte)0, view.instantiationId } }, true, null);
			}
		}
		foreach (PhotonView v in views) LocalCleanPhotonView(v);
		UnityEngine.Object.Destroy(go);
	}

	void DestroyPlayerObjects(int actorNr)
	{
		List<GameObject> gos = new List<GameObject>();
		foreach (PhotonView view in photonViewList.Values)
			if (view != null && view.CreatorActorNr == actorNr && !gos.Contains(view.gameObject)) gos.Add(view.gameObject);
		foreach (GameObject go in gos) RemoveInstantiatedGO(go, true);
		foreach (PhotonView view in photonViewList.Values) if (view != null && view.ownerId == actorNr) view.ownerId = view.CreatorActorNr;
	}

	// ---- RPCs ----
	internal void RPC(PhotonView view, string methodName, PhotonTargets target, PhotonPlayer player, object[] parameters)
	{
		if (blockSendingGroups.Contains(view.group)) return;
		if (view.viewID < 1) Debug.LogError("RPC " + methodName + " from " + view.gameObject.name + ": bad view id " + view.viewID);
		Hashtable rpc = new Hashtable { { (byte)0, view.viewID }, { (byte)2, PhotonNetwork.ServerTimestamp }, { (byte)3, methodName } };
		if (parameters != null && parameters.Length > 0) rpc[(byte)4] = parameters;
		if (player != null)
		{
			if (player.IsLocal || PhotonNetwork.offlineMode) ExecuteRpc(rpc, LocalPlayer);
			else OpRaiseEvent(EvRpc, rpc, true, new RaiseEventOptions { TargetActors = new[] { player.ID } });
			return;
		}
		bool offline = PhotonNetwork.offlineMode || CurrentRoom == null;
		if (offline && !PhotonNetwork.offlineMode) Debug.LogWarning("RPC " + methodName + " outside a room: run here only");
		byte group = view.group;
		switch (target)
		{
			case PhotonTargets.All:
				if (!offline) OpRaiseEvent(EvRpc, rpc, true, new RaiseEventOptions { InterestGroup = group });
				ExecuteRpc(rpc, LocalPlayer);
				break;
			case PhotonTargets.Others:
				if (!offline) OpRaiseEvent(EvRpc, rpc, true, new RaiseEventOptions { InterestGroup = group });
				break;
			case PhotonTargets.AllBuffered:
				if (!offline) OpRaiseEvent(EvRpc, rpc, true, new RaiseEventOptions { CachingOption = EventCaching.AddToRoomCache });
				ExecuteRpc(rpc, LocalPlayer);
				break;
			case PhotonTargets.OthersBuffered:
				if (!offline) OpRaiseEvent(EvRpc, rpc, true, new RaiseEventOptions { CachingOption = EventCaching.AddToRoomCache });
				break;
			case PhotonTargets.MasterClient:
				if (offline || mMasterClientId == LocalPlayer.ID) ExecuteRpc(rpc, LocalPlayer);
				else OpRaiseEvent(EvRpc, rpc, true, new RaiseEventOptions { Receivers = ReceiverGroup.MasterClient });
				break;
			case PhotonTargets.AllViaServer:
			case PhotonTargets.AllBufferedViaServer:
				if (offline) ExecuteRpc(rpc, LocalPlayer);
				else OpRaiseEvent(EvRpc, rpc, true, new RaiseEventOptions { Receivers = ReceiverGroup.All, InterestGroup = group, CachingOption = target == PhotonTargets.AllBufferedViaServer ? EventCaching.AddToRoomCache : EventCaching.DoNotCache });
				break;
		}
	}

	// Calls the [PunRPC] method of that name whose parameters fit the arguments (a PhotonMessageInfo may follow them) on the view's object.
	internal void ExecuteRpc(Hashtable rpc, PhotonPlayer sender)
	{
		int viewID = (int)rpc[(byte)0];
		string methodName = (string)rpc[(byte)3];
		object[] args = rpc[(byte)4] as object[] ?? new object[0];
		PhotonView view = GetPhotonView(viewID);
		if (view == null)
		{
			Debug.LogWarning("RPC " + methodName + " for view " + viewID + ", which is not here");
			return;
		}
		if (view.group != 0 && !allowedReceivingGroups.Contains(view.group) && sender != null && !sender.IsLocal) return;
		PhotonMessageInfo info = new PhotonMessageInfo(sender, (int)rpc[(byte)2], view);
		int found = 0, called = 0;
		foreach (UnityEngine.MonoBehaviour mb in view.GetComponents<UnityEngine.MonoBehaviour>())
		{
			if (mb == null) continue;
			for (Type t = mb.GetType(); t != null && t != typeof(UnityEngine.MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != methodName || !m.IsDefined(typeof(PunRPC), true)) continue;
					found++;
					object[] callArgs = Fit(m.GetParameters(), args, info);
					if (callArgs == null) continue;
					called++;
					object result = m.Invoke(mb, callArgs);
					if (result is IEnumerator) mb.StartCoroutine((IEnumerator)result);
				}
		}
		if (called > 0) return;
		if (found == 0) Debug.LogError("view " + viewID + " has no [PunRPC] " + methodName + " (" + ArgTypes(args) + ")");
		else Debug.LogError("view " + viewID + ": no " + methodName + " takes (" + ArgTypes(args) + ")");
	}

	static object[] Fit(ParameterInfo[] ps, object[] args, PhotonMessageInfo info)
	{
		if (ps.Length == args.Length && Matches(ps, args, args.Length)) return args;
		if (ps.Length == args.Length + 1 && ps[ps.Length - 1].ParameterType == typeof(PhotonMessageInfo) && Matches(ps, args, args.Length))
		{
			object[] withInfo = new object[args.Length + 1];
			args.CopyTo(withInfo, 0);
			withInfo[args.Length] = info;
			return withInfo;
		}
		if (ps.Length == 1 && ps[0].ParameterType == typeof(object[])) return new object[] { args };
		return null;
	}

	static bool Matches(ParameterInfo[] ps, object[] args, int count)
	{
		for (int i = 0; i < count; i++)
		{
			Type p = ps[i].ParameterType;
			if (args[i] == null ? p.IsValueType : !p.IsInstanceOfType(args[i])) return false;
		}
		return true;
	}

	static string ArgTypes(object[] args)
	{
		List<string> names = new List<string>();
		foreach (object a in args) names.Add(a == null ? "null" : a.GetType().Name);
		return string.Join(", ", names.ToArray());
	}

	// ---- serialization ----
	internal void ServiceFrame()
	{
		// Every queued command goes out and comes in on every frame, while PUN's handler sends at
		// intervals set by its send rate.
		if (PhotonNetwork.isMessageQueueRunning)
		{
			while (SendOutgoingCommands()) { }
			while (DispatchIncomingCommands()) { }
		}
		float interval = 1f / Mathf.Max(1, PhotonNetwork.sendRateOnSerialize);
		serializeTimer += Time.unscaledDeltaTime;
		if (serializeTimer + 0.0001f >= interval)
		{
			serializeTimer -= interval;
			RunViewUpdate();
		}
	}

	// Every observed view this client owns writes its state; the state goes to the others in the room (and in the view's interest group).
	void RunViewUpdate()
	{
		if (PhotonNetwork.offlineMode || CurrentRoom == null || State != ClientState.Joined || mActors.Count <= 1) return;
		foreach (PhotonView view in new List<PhotonView>(photonViewList.Values))
		{
			if (view == null || view.synchronization == ViewSynchronization.Off || !view.isMine || !view.gameObject.activeInHierarchy) continue;
			PhotonStream stream = new PhotonStream(true, null);
			view.SerializeView(stream, new PhotonMessageInfo(LocalPlayer, PhotonNetwork.ServerTimestamp, view));
			// Serializing may move the view to another group (culling does); a blocked group sends nothing.
			if (stream.Count == 0 || blockSendingGroups.Contains(view.group)) continue;
			object[] values = stream.ToArray();
			bool reliable = view.synchronization == ViewSynchronization.ReliableDeltaCompressed;
			// A changed state is sent whole here; PUN's delta compression for
			// ReliableDeltaCompressed sends null in place of each value that did not change.
			if (view.synchronization != ViewSynchronization.Unreliable)
			{
				object[] last;
				if (lastSerialized.TryGetValue(view.viewID, out last) && SameValues(last, values)) continue;
				lastSerialized[view.viewID] = values;
			}
			OpRaiseEvent(reliable ? EvSerializeReliable : EvSerialize, new object[] { PhotonNetwork.ServerTimestamp, view.viewID, values }, reliable, new RaiseEventOptions { InterestGroup = view.group });
		}
	}

	static bool SameValues(object[] a, object[] b)
	{
		if (a.Length != b.Length) return false;
		for (int i = 0; i < a.Length; i++) if (!Equals(a[i], b[i])) return false;
		return true;
	}

	void OnSerializeRead(object[] data, PhotonPlayer sender)
	{
		int time = (int)data[0];
		PhotonView view = GetPhotonView((int)data[1]);
		if (view == null) return;
		if (view.group != 0 && !allowedReceivingGroups.Contains(view.group)) return;
		view.DeserializeView(new PhotonStream(false, (object[])data[2]), new PhotonMessageInfo(sender, time, view));
	}
}
