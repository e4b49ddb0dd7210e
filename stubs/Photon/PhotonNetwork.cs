// Photon stand-in: PUN classic's static PhotonNetwork API over the loopback client: connect using settings, offline mode, lobby, rooms, instantiation, RPCs, events, groups, time.
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;
using Hashtable = ExitGames.Client.Photon.Hashtable;

public static class PhotonNetwork
{
	public const string versionPUN = "1.90";
	public const int MAX_VIEW_IDS = 1000;

	public delegate void EventCallback(byte eventCode, object content, int senderId);
	public static EventCallback OnEventCall;

	static NetworkingPeer peer;
	static ServerSettings settings;
	static bool isOfflineMode;
	static Room offlineModeRoom;
	static int lastUsedViewSubId, lastUsedViewSubIdStatic;
	static readonly List<int> manuallyAllocatedViewIds = new List<int>();

	public static string gameVersion { get; set; }
	public static PhotonLogLevel logLevel = PhotonLogLevel.ErrorsOnly;
	public static bool autoJoinLobby = true;
	public static bool automaticallySyncScene;
	public static bool autoCleanUpPlayerObjects = true;
	public static bool EnableLobbyStatistics;
	public static bool isMessageQueueRunning = true;
	public static int sendRateOnSerialize = 10;

	static int session;

	// A fresh engine starts a fresh client: not connected, no room, the settings read again.
	static void StartSession()
	{
		session = LoopbackNetwork.Session;
		settings = null;
		isOfflineMode = false;
		offlineModeRoom = null;
		lastUsedViewSubId = lastUsedViewSubIdStatic = 0;
		manuallyAllocatedViewIds.Clear();
		peer = new NetworkingPeer(string.Empty, PhotonServerSettings.Protocol);
		peer.DebugOut = PhotonServerSettings.NetworkLogging;
	}

	public static NetworkingPeer networkingPeer
	{
		get
		{
			// Unlike PUN, which builds its single NetworkingPeer once in the static constructor,
			// this stub builds a new one whenever the loopback session number has changed or no
			// peer exists yet. The new peer starts with the settings, offline state and view id
			// counters reset.
			if (LoopbackNetwork.Ensure() != session || peer == null) StartSession();
			return peer;
		}
	}

	// The client of the running session, if there is one (teardown must not start a session).
	internal static NetworkingPeer CurrentPeer { get { return peer != null && session == LoopbackNetwork.Session && LoopbackNetwork.Alive ? peer : null; } }

	public static ServerSettings PhotonServerSettings
	{
		get
		{
			if (settings == null) settings = Resources.Load("PhotonServerSettings", typeof(ServerSettings)) as ServerSettings;
			if (settings == null) settings = ScriptableObject.CreateInstance<ServerSettings>();
			return settings;
		}
	}

	internal static void ServiceFrame() { if (peer != null && session == LoopbackNetwork.Session) peer.ServiceFrame(); }

	/// <summary>
	/// When offline, PUN takes the timestamp from Environment.TickCount or its precise stopwatch.
	/// This stub uses Time.time in milliseconds instead, so offline time follows Unity's scaled
	/// game time from launch.
	/// </summary>
	public static int ServerTimestamp { get { return offlineMode ? (int)(Time.time * 1000f) : LoopbackNetwork.ServerTimeMs; } }
	public static double time { get { return (uint)ServerTimestamp / 1000.0; } }

	// ---- state ----
	public static bool offlineMode
	{
		get { return networkingPeer != null && isOfflineMode; }
		set
		{
			if (value == offlineMode) return;
			if (value && connected) { Debug.LogError("offline mode refused: still connected"); return; }
			if (networkingPeer.PeerState != PeerStateValue.Disconnected) networkingPeer.Disconnect();
			isOfflineMode = value;
			offlineModeRoom = null;
			networkingPeer.LocalPlayer.InternalChangeLocalID(-1);
			networkingPeer.mActors.Clear();
			networkingPeer.RebuildPlayerListCopies();
			if (isOfflineMode) SendMonoMessage("OnConnectedToMaster");
		}
	}

	public static bool connected { get { return offlineMode || networkingPeer.IsConnected; } }
	public static bool connecting { get { return networkingPeer.IsInitialConnect && !offlineMode; } }
	public static bool connectedAndReady { get { return offlineMode || networkingPeer.IsReady; } }
	public static ClientState connectionStateDetailed
	{
		get
		{
			if (offlineMode) return offlineModeRoom != null ? ClientState.Joined : ClientState.ConnectedToMaster;
			return networkingPeer.State;
		}
	}
	public static bool insideLobby { get { return !offlineMode && networkingPeer.insideLobby; } }
	public static bool inRoom { get { return connectionStateDetailed == ClientState.Joined; } }
	public static Room room { get { return offlineMode ? offlineModeRoom : networkingPeer.CurrentRoom; } }
	public static PhotonPlayer player { get { return networkingPeer.LocalPlayer; } }
	public static PhotonPlayer masterClient { get { return offlineMode ? player : networkingPeer.GetPlayerWithId(networkingPeer.MasterClientId); } }
	public static bool isMasterClient { get { return offlineMode || (networkingPeer.MasterClientId == player.ID && player.ID > 0); } }
	public static PhotonPlayer[] playerList { get { return networkingPeer.mPlayerListCopy; } }
	public static string playerName { get { return player.NickName; } set { player.NickName = value; } }
	public static RoomInfo[] GetRoomList() { return offlineMode ? new RoomInfo[0] : networkingPeer.mGameListCopy; }

	// ---- connecting ----
	public static bool ConnectUsingSettings(string gameVersion)
	{
		if (networkingPeer.PeerState != PeerStateValue.Disconnected) { Debug.LogWarning("ConnectUsingSettings ignored: the peer is " + networkingPeer.PeerState); return false; }
		ServerSettings s = PhotonServerSettings;
		if (s.HostType == HostingOption.OfflineMode) { offlineMode = true; return true; }
		if (offlineMode) Debug.LogWarning("ConnectUsingSettings: offline mode off");
		isOfflineMode = false;
		offlineModeRoom = null;
		PhotonNetwork.gameVersion = gameVersion;
		networkingPeer.DebugOut = s.NetworkLogging;
		// For the Photon Cloud and best-region host types, PUN picks a server through the name
		// server and a region. This stub connects straight to ServerAddress:ServerPort for every
		// host type other than offline mode.
		return networkingPeer.ConnectToMaster(s.ServerAddress + ":" + s.ServerPort, s.AppID, gameVersion + "_" + versionPUN);
	}

	public static bool Reconnect()
	{
		if (string.IsNullOrEmpty(networkingPeer.MasterServerAddress)) { Debug.LogWarning("Reconnect ignored: no server connected before"); return false; }
		if (networkingPeer.PeerState != PeerStateValue.Disconnected) { Debug.LogWarning("Reconnect ignored: the peer is " + networkingPeer.PeerState); return false; }
		return networkingPeer.ConnectToMaster(networkingPeer.MasterServerAddress, networkingPeer.AppId, networkingPeer.AppVersion);
	}

	public static void Disconnect()
	{
		if (offlineMode)
		{
			offlineMode = false;
			offlineModeRoom = null;
			SendMonoMessage("OnDisconnectedFromPhoton");
			return;
		}
		networkingPeer.Disconnect();
	}

	// ---- lobby and rooms ----
	public static bool CreateRoom(string roomName) { return CreateRoom(roomName, null, null, null); }
	public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby) { return CreateRoom(roomName, roomOptions, typedLobby, null); }
	public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby, string[] expectedUsers)
	{
		if (offlineMode)
		{
			if (offlineModeRoom != null) { Debug.LogError("CreateRoom refused: already in the offline room"); return false; }
			EnterOfflineRoom(roomName, roomOptions, true);
			return true;
		}
		if (!networkingPeer.OnMaster) { Debug.LogError("CreateRoom refused: not on the master server"); return false; }
		return networkingPeer.OpCreateGame(roomName, roomOptions, typedLobby ?? networkingPeer.lobby);
	}

	public static bool JoinRoom(string roomName)
	{
		if (offlineMode)
		{
			if (offlineModeRoom != null) { Debug.LogError("JoinRoom refused: already in the offline room"); return false; }
			EnterOfflineRoom(roomName, null, true);
			return true;
		}
		if (!networkingPeer.OnMaster) { Debug.LogError("JoinRoom refused: not on the master server (" + connectionStateDetailed + ")"); return false; }
		if (string.IsNullOrEmpty(roomName)) { Debug.LogError("JoinRoom refused: no room name"); return false; }
		return networkingPeer.OpJoinRoom(roomName);
	}

	static void EnterOfflineRoom(string roomName, RoomOptions roomOptions, bool createdRoom)
	{
		Hashtable props = new Hashtable { { ExitGames.Client.Photon.LoadBalancing.GamePropertyKey.MasterClientId, 1 } };
		if (roomOptions != null)
		{
			props.MergeStringKeys(roomOptions.CustomRoomProperties);
			if (roomOptions.MaxPlayers > 0) props[ExitGames.Client.Photon.LoadBalancing.GamePropertyKey.MaxPlayers] = roomOptions.MaxPlayers;
		}
		offlineModeRoom = new Room(roomName, props);
		networkingPeer.LocalPlayer.InternalChangeLocalID(1);
		networkingPeer.mActors.Clear();
		networkingPeer.mActors[1] = networkingPeer.LocalPlayer;
		networkingPeer.RebuildPlayerListCopies();
		if (createdRoom) SendMonoMessage("OnCreatedRoom");
		SendMonoMessage("OnJoinedRoom");
	}

	public static bool LeaveRoom()
	{
		if (offlineMode)
		{
			offlineModeRoom = null;
			networkingPeer.LocalPlayer.InternalChangeLocalID(-1);
			networkingPeer.mActors.Clear();
			networkingPeer.RebuildPlayerListCopies();
			SendMonoMessage("OnLeftRoom");
			return true;
		}
		if (room == null) Debug.LogWarning("LeaveRoom: not in a room (" + connectionStateDetailed + ")");
		return networkingPeer.OpLeave();
	}

	// ---- objects ----
	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group)
	{
		if (!connected || !inRoom) { Debug.LogError("Instantiate " + prefabName + " refused: not in a room (" + connectionStateDetailed + ")"); return null; }
		GameObject prefab = Resources.Load(prefabName, typeof(GameObject)) as GameObject;
		if (prefab == null) { Debug.LogError("Instantiate " + prefabName + ": no such resource"); return null; }
		if (prefab.GetComponent<PhotonView>() == null) { Debug.LogError("Instantiate " + prefabName + ": the prefab has no PhotonView"); return null; }
		int[] viewIDs = new int[prefab.GetComponentsInChildren<PhotonView>(true).Length];
		for (int i = 0; i < viewIDs.Length; i++) viewIDs[i] = AllocateViewID(player.ID);
		Hashtable ev = networkingPeer.SendInstantiate(prefabName, position, rotation, group, viewIDs);
		return networkingPeer.DoInstantiate(ev, player, prefab);
	}

	public static void Destroy(GameObject targetGo) { networkingPeer.RemoveInstantiatedGO(targetGo, !inRoom); }

	public static int AllocateViewID()
	{
		int id = AllocateViewID(player.ID);
		manuallyAllocatedViewIds.Add(id);
		return id;
	}

	public static void UnAllocateViewID(int viewID) { manuallyAllocatedViewIds.Remove(viewID); }

	static int AllocateViewID(int ownerId)
	{
		int offset = ownerId * MAX_VIEW_IDS;
		int last = ownerId == 0 ? lastUsedViewSubIdStatic : lastUsedViewSubId;
		for (int i = 1; i < MAX_VIEW_IDS; i++)
		{
			int sub = (last + i) % MAX_VIEW_IDS;
			if (sub == 0) continue;
			int id = sub + offset;
			if (!networkingPeer.photonViewList.ContainsKey(id) && !manuallyAllocatedViewIds.Contains(id))
			{
				if (ownerId == 0) lastUsedViewSubIdStatic = sub; else lastUsedViewSubId = sub;
				return id;
			}
		}
		throw new Exception(string.Format("AllocateViewID: player {0} has no view id left", ownerId));
	}

	// ---- messages ----
	internal static void RPC(PhotonView view, string methodName, PhotonTargets target, object[] parameters)
	{
		if (!VerifyCanUseNetwork()) return;
		networkingPeer.RPC(view, methodName, target, null, parameters);
	}

	public static bool RaiseEvent(byte eventCode, object eventContent, bool sendReliable, RaiseEventOptions options)
	{
		if (!inRoom || eventCode >= 200) { Debug.LogWarning("RaiseEvent " + eventCode + " not sent: not in a room, or a code of 200 or more"); return false; }
		if (offlineMode) return false;
		return networkingPeer.OpRaiseEvent(eventCode, eventContent, sendReliable, options);
	}

	public static void SetInterestGroups(byte group, bool enabled)
	{
		if (!VerifyCanUseNetwork()) return;
		byte[] groups = { group };
		if (enabled) networkingPeer.SetInterestGroups(null, groups);
		else networkingPeer.SetInterestGroups(groups, null);
	}
	public static void SetInterestGroups(byte[] disableGroups, byte[] enableGroups)
	{
		if (!VerifyCanUseNetwork()) return;
		networkingPeer.SetInterestGroups(disableGroups, enableGroups);
	}

	public static void SetSendingEnabled(byte group, bool enabled)
	{
		if (!VerifyCanUseNetwork()) return;
		if (enabled) networkingPeer.SetSendingEnabled(null, new[] { group });
		else networkingPeer.SetSendingEnabled(new[] { group }, null);
	}
	public static void SetSendingEnabled(byte[] disableGroups, byte[] enableGroups)
	{
		if (!VerifyCanUseNetwork()) return;
		networkingPeer.SetSendingEnabled(disableGroups, enableGroups);
	}

	static bool VerifyCanUseNetwork()
	{
		if (connected) return true;
		Debug.LogError("nothing sent: not connected");
		return false;
	}

	// PUN's callbacks: sent by name to every active GameObject that has a MonoBehaviour.
	internal static void SendMonoMessage(string methodName, params object[] parameters)
	{
		List<GameObject> targets = new List<GameObject>();
		HashSet<GameObject> seen = new HashSet<GameObject>();
		foreach (UnityEngine.MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType<UnityEngine.MonoBehaviour>())
			if (seen.Add(mb.gameObject)) targets.Add(mb.gameObject);
		foreach (GameObject go in targets)
		{
			if (go == null) continue;
			if (parameters != null && parameters.Length == 1) go.SendMessage(methodName, parameters[0], SendMessageOptions.DontRequireReceiver);
			else go.SendMessage(methodName, parameters, SendMessageOptions.DontRequireReceiver);
		}
	}

	// The game's names for these members.
	public static GameObject LILPNMILIPJ(string prefabName, Vector3 position, Quaternion rotation, byte group) { return Instantiate(prefabName, position, rotation, group); }
	public static int DIKAHPECBCP() { return AllocateViewID(); }
	public static Room MCOCHIGGEBO { get { return room; } }
	public static PhotonPlayer[] ENPFAOBKKBM { get { return playerList; } }
	public static PhotonPlayer MLCPLGFFOOJ { get { return player; } }
	public static double PLFJKNJLOJA { get { return time; } }
	public static bool IHFADNKNHEB { get { return autoCleanUpPlayerObjects; } set { autoCleanUpPlayerObjects = value; } }
	public static NetworkingPeer HLEDIMDPJNP { get { return networkingPeer; } }
	public static bool ILJNNOEACLM { get { return inRoom; } }
	public static void FLKNENMDGIG(byte group, bool enabled) { SetInterestGroups(group, enabled); }
	public static void FLKNENMDGIG(byte[] disableGroups, byte[] enableGroups) { SetInterestGroups(disableGroups, enableGroups); }
	public static void NLALLBINDLJ(byte group, bool enabled) { SetSendingEnabled(group, enabled); }
	public static void NLALLBINDLJ(byte[] disableGroups, byte[] enableGroups) { SetSendingEnabled(disableGroups, enableGroups); }
}
