// MultiplayerManager's connection state as PUN reports it (polled by the menu), the connection start, and the other names of its room and event calls.
public partial class MultiplayerManager
{
	public static bool isConnectedToPhotonMaster { get { return PhotonNetwork.connected; } }
	public static bool isConnecting { get { return PhotonNetwork.connecting; } }
	public static bool isInLobby { get { return PhotonNetwork.insideLobby; } }
	// The connection this game started has dropped: neither connected nor on its way.
	public static bool isReconnecting { get { return connectionInitiated && !PhotonNetwork.connected && !PhotonNetwork.connecting; } }

	// PUN connects again to the master server it was last connected to.
	public static void ReconnectToMultiplayerServer()
	{
		PhotonNetwork.Reconnect();
	}

	// The rooms the lobby lists as visible.
	public static RoomInfo[] GetVisibleRoomListCount()
	{
		return System.Array.FindAll(PhotonNetwork.GetRoomList(), room => room.IsVisible);
	}

	// A room still held from the last match is left first; PUN then goes back to the master and its lobby.
	public void InitiateConnection()
	{
		if (PhotonNetwork.inRoom)
		{
			LeaveRoom();
		}
		ConnectToPhoton();
	}

	public void BroadcastRaiseEvent(byte eventCode, int eventMessage) { BroadcastEvent(eventCode, eventMessage); }
	public void LFCAIGEPHOM(byte eventCode, int eventMessage) { BroadcastEvent(eventCode, eventMessage); }
	public bool IsTeamEliminated(PunTeams.Team myTeam) { return IsThisTeamFullyLost(myTeam); }
	public bool OMDPFNBJAIA(PunTeams.Team myTeam) { return IsThisTeamFullyLost(myTeam); }
	// GamePlayManager.AwakeSetup tests this where its twins (GamePlayManager.LevelCompletion, GamePlayManager.MultiplayerMatch) test IsThisPlayerTheOnlyPlayerInRoom, and logs that very value.
	public bool AreOnlyWarshipDestroyerPTboatsAlive() { return IsThisPlayerTheOnlyPlayerInRoom(); }
}
