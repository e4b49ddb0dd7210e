/*
 * Runs the game's Photon PUN networking as one persistent component: it connects, creates or joins
 * rooms with custom properties, sets the local player's properties, and turns incoming network
 * events into gameplay calls. Awake keeps the first instance as the static manager and disables
 * any later copy. CreateRoom and JoinRoom reset the local player's properties first, and only
 * start a connection when the client is offline. PUN callbacks then pass control to
 * MainMenuControl, GameManager and GamePlayManager. Event codes 0 to 4 each carry one payload
 * type, which the BroadcastEvent overloads produce.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class MultiplayerManager : MonoBehaviour, IPunCallbacks
{
	/// <summary>
	/// Set by the first Awake and null until then; the other managers reach this component through
	/// it.
	/// </summary>
	public static MultiplayerManager manager = null;
	
	public PhotonLogLevel loglevel = PhotonLogLevel.Informational;
	
	#region PUN_network_methods
	/// <summary>
	/// Passed to ConnectUsingSettings as the app version, so clients built with a different value
	/// are kept apart by Photon; it is also stored as each player's gameVersion property.
	/// </summary>
	private const string gameVersion = "1040";
	private const string isLevelLoadedProperty = "isLevelLoaded";
	private const string gameVersionProperty = "gameVersion";
	
	//Custom Game Properties for filtering rooms.
	public const string tierNoProperty = "t";
	/// <summary>
	/// Both keys are listed in CustomRoomPropertiesForLobby in CreateRoom, so lobby room listings
	/// carry them.
	/// </summary>
	public const string gameAreaProperty = "a"; // Key of the HashTable.

    /// <summary>
    /// Largest room-list length seen in OnReceivedRoomListUpdate; it only ever grows and is static,
    /// so it survives scene loads.
    /// </summary>
    public static int maxRoomCount = 0;
    /// <summary>
    /// Set by ConnectToPhoton and cleared only by DisconnectFromPhoton; failure callbacks here
    /// leave it unchanged.
    /// </summary>
    public static bool connectionInitiated;

    public PluginManager pluginManager;


    void Awake ()
	{ 
		if (manager==null)
		{
            manager = this;
            DontDestroyOnLoad(this.gameObject);
            PhotonNetwork.logLevel = loglevel;
            PhotonNetwork.autoJoinLobby = true;
            PhotonNetwork.automaticallySyncScene = false;
            PhotonNetwork.EnableLobbyStatistics = false;
            // Only the first instance subscribes, so each network event is dispatched once.
            PhotonNetwork.OnEventCall += OnEvent;
            PhotonNetwork.autoCleanUpPlayerObjects = true;
        }
		else
			enabled = false;
	}

    /// <summary>
    /// Runs only when the menu controller exists and the room has the area key; the unboxing cast
    /// needs the stored value to be a GameArea, as CreateRoom stores it.
    /// </summary>
    public void RoomJoinedLoadRelevantScene()
    {
        if (MainMenuControl.control != null)
        {
            object areaValue;
            if (PhotonNetwork.room.CustomProperties.TryGetValue(gameAreaProperty, out areaValue))
            {
                GameArea theArea = (GameArea)areaValue;
                MainMenuControl.control.StartMultiplayerGame(theArea);
            }
        }
    }
	 	
	/// <summary>
	/// A player with no isLevelLoaded property counts as not loaded; with three players holding
	/// true, false and no value, the result is 1.
	/// </summary>
	public int GetNumberOfPlayersWhoHadLoadedLevel()
	{
		int retVal = 0;
        int pLength = PhotonNetwork.playerList.Length;
        for (int j= 0; j<pLength ;++j)
        {
            object playerLevelLoaded;
            if (PhotonNetwork.playerList[j].CustomProperties.TryGetValue(isLevelLoadedProperty, out playerLevelLoaded))
            {
                if ((bool)playerLevelLoaded)
                {
                    retVal++;
                }
            }
        }
		return retVal;
	}

    /// <summary>
    /// Returns false at once if any player has no team yet, or if any player on myTeam, the local
    /// one included, has fewer than 2 destroyed vessels; an empty player list gives true.
    /// </summary>
    public bool IsThisTeamFullyLost(PunTeams.Team myTeam)
    {
        int pLength = PhotonNetwork.playerList.Length;
        for (int j = 0; j < pLength; ++j)
        {
            PunTeams.Team playerTeam = PhotonNetwork.playerList[j].GetTeam();
            if (playerTeam == PunTeams.Team.none)
            {
                return false;
            }
            if (playerTeam == myTeam)
            {
                int destroyedVesselCount = GameManager.manager.GetDestroyedVesselCountOfThisPlayer(PhotonNetwork.playerList[j]);
                if (destroyedVesselCount < 2)
                {
                    return false;
                }
            }
        }
        return true;
    }

    public void ChangeGameType(int myGameType)
    {
        // MaxPlayers changes only when the room already holds exactly myGameType players: with 2
        // players, ChangeGameType(2) sets MaxPlayers to 2, while ChangeGameType(4) does nothing.
        if (PhotonNetwork.isMasterClient && PhotonNetwork.inRoom && PhotonNetwork.room.PlayerCount == myGameType)
        {
            PhotonNetwork.room.MaxPlayers = myGameType;
        }
    }

    #region MASTER_VIEW_ONLY_methods
    public bool IsThisPlayerTheOnlyPlayerInRoom()
    {
        // The connection and room checks come first, so the player list is only read while in a
        // room.
        return (PhotonNetwork.connected && PhotonNetwork.inRoom && PhotonNetwork.room.PlayerCount == 1 && PhotonNetwork.playerList != null && PhotonNetwork.playerList.Length == 1 && PhotonNetwork.playerList[0].IsLocal);
    }
    /// <summary>
    /// Called before each create or join, so the level-loaded flag, team and score of a past match
    /// do not carry into the next room.
    /// </summary>
    public void ResetPlayerCustomProperties()
    {
        UpdateLevelLoadedPlayerCustomProperty(false);
        UpdateGameVersionPlayerCustomProperty();
        UpdatePlayerTeam(PunTeams.Team.none);
        PhotonNetwork.player.SetScore(0);
    }

    public void CreateRoom(int theMaxPlayerCountToSet, int theRatingLimit, GameArea theArea)
    {
        if (PhotonNetwork.connected)
        {
            ResetPlayerCustomProperties();

            RoomOptions ro = new RoomOptions
            {
                MaxPlayers = (byte)theMaxPlayerCountToSet,
                CustomRoomPropertiesForLobby = new string[2] { tierNoProperty, gameAreaProperty } // a new lobby can be joined after a room has been created and then created rooms list may be cleared. This brings custom room properties that matter this game.
            };
            // A custom game can be initiated by providing an integer value for player rating limit.
            ro.CustomRoomProperties = new ExitGames.Client.Photon.Hashtable() { { tierNoProperty, theRatingLimit }, { gameAreaProperty, theArea } };
            // A null name lets the server assign a unique room name.
            PhotonNetwork.CreateRoom(null, ro, TypedLobby.Default);
            PluginManager.manager.LogMPEvent("MPRoomCreated", theMaxPlayerCountToSet);
        }
        else
        { 
            // When offline, no room is created; the call only starts connecting, and the caller
            // must try again after the lobby is joined.
            ConnectToPhoton();
        }
    }

    public void JoinRoom(RoomInfo mpGame)
    {
        if (PhotonNetwork.connected)
        {
            ResetPlayerCustomProperties();

            // Joins by the name taken from the lobby listing; failure arrives in
            // OnPhotonJoinRoomFailed.
            PhotonNetwork.JoinRoom(mpGame.Name);
        }
        else
        { 
            ConnectToPhoton();
        }
    }

    public void LeaveRoom()
    {
        if (PhotonNetwork.connected && PhotonNetwork.inRoom)
        {
            // The event is logged only when the master client leaves as the last player in the
            // room.
            if (PhotonNetwork.isMasterClient && PhotonNetwork.room.PlayerCount == 1)
            {
                PluginManager.manager.LogMPEvent("MPRoomLeft");
            }
            PhotonNetwork.LeaveRoom();
        }
    }

    //Returns the max player count of the fullest open room, or -1 if none
    public int AnyMPGamesLiveToJoin()
    {
        // Keeps the open, visible, non-full room with the fewest free slots: rooms of 4 max with 1
        // player (3 free) and 2 max with 1 player (1 free) give 2; ties keep the earlier room.
        if (PhotonNetwork.connected)
        {
            if (PhotonNetwork.insideLobby)
            {
                RoomInfo[] roomList = PhotonNetwork.GetRoomList();
                int rLength = roomList.Length;
                RoomInfo targetRoom = null;
                int targetPlayersNeeded = int.MaxValue;
                for (int k = 0; k < rLength; k += 1)
                {
                    RoomInfo aRoom = roomList[k];
                    if (aRoom.IsOpen && aRoom.IsVisible && aRoom.PlayerCount < aRoom.MaxPlayers && targetPlayersNeeded > aRoom.MaxPlayers - aRoom.PlayerCount)
                    {
                        targetPlayersNeeded = aRoom.MaxPlayers - aRoom.PlayerCount;
                        targetRoom = aRoom;
                    }
                }
                if (targetRoom == null)
                {
                    return -1;
                }
                else
                {
                    return targetRoom.MaxPlayers;
                }
            }
            else
            {
                // Outside the lobby the room list cannot be read, so no room counts as available.
                return -1;
            }
        }
        else if (PhotonNetwork.connecting)
        {
            return -1;
        }
        else
        {
            // When neither connected nor connecting, a connection is started and -1 is returned
            // for now.
            ConnectToPhoton();
            return -1;
        }
    }

    /// <summary>
    /// All overloads send reliably with default options; OnEvent expects byte[] for codes 0 and 4,
    /// int for codes 1 and 3, and float for code 2.
    /// </summary>
    public void BroadcastEvent(byte eventCode, float eventMessage)
    {
        PhotonNetwork.RaiseEvent(eventCode, eventMessage, true, null);
    }

    public void BroadcastEvent(byte eventCode, int eventMessage)
    {
        PhotonNetwork.RaiseEvent(eventCode, eventMessage, true, null);
    }

    public void BroadcastEvent(byte eventCode, byte[] eventMessage)
    {
        PhotonNetwork.RaiseEvent(eventCode, eventMessage, true, null);
    }

    public void UpdateLevelLoadedPlayerCustomProperty(bool state)
    {
        ExitGames.Client.Photon.Hashtable h = new ExitGames.Client.Photon.Hashtable { { isLevelLoadedProperty, state } };
        // Writes only this key and leaves the player's other properties in place; the false
        // argument turns off web forwarding.
        PhotonNetwork.player.SetCustomProperties(h, null, false);
    }

    void UpdateGameVersionPlayerCustomProperty()
    {
        ExitGames.Client.Photon.Hashtable h = new ExitGames.Client.Photon.Hashtable { { gameVersionProperty, gameVersion } };
        PhotonNetwork.player.SetCustomProperties(h, null, false);
    }

    public void UpdatePlayerName(string nameString)
    {
        PhotonNetwork.playerName = nameString;
    }

    public void UpdatePlayerTeam(PunTeams.Team myTeam)
    {
        PhotonNetwork.player.SetTeam(myTeam);
    }
    #endregion
    #endregion

    #region MonobehaviorPUNCallbacks
    /// <summary>
    /// Each payload is cast to the type its code expects, so a sender using the wrong overload
    /// causes an InvalidCastException; codes above 4 are ignored.
    /// </summary>
    public void OnEvent(byte eventCode, object content, int senderId)
    {
        if (eventCode == 0)
        {
            if (GamePlayManager.manager)
                GamePlayManager.manager.UpdatePlayerPositionArray((byte[])content);
        }
        else if (eventCode == 1)
        {
            if (GameManager.manager)
            {
                PhotonPlayer sender = PhotonPlayer.Find(senderId);
                int result = (int)content;
                if (sender != null)
                {
                    bool sameTeam = sender.GetTeam() == GamePlayManager.manager.GetLocalPlayerTeam();
                    // Results are signed from the sender's view: a 1 from a teammate means victory
                    // here, and the same 1 from an opponent means defeat.
                    if (result == 1 || result == -1)
                    {
                        if ((result == 1) == sameTeam)
                            GamePlayManager.manager.DeclareVictoryByFleetSunk();
                        else
                            GamePlayManager.manager.DeclareDefeatByFleetSunk();
                    }
                    else if (result == 2 || result == -2)
                    {
                        // 2 and -2 follow the same sign rule for oil-well control; other values do
                        // nothing.
                        if ((result == 2) == sameTeam)
                            GamePlayManager.manager.DeclareVictoryByOilWellControl();
                        else
                            GamePlayManager.manager.DeclareDefeatByOilWellControl();
                    }
                }
            }
        }
        else if (eventCode == 2)
        {
            if (GameManager.manager)
            {
                PhotonPlayer sender = PhotonPlayer.Find(senderId);
                // The value is relative to the sender's team and is negated for an opponent, so
                // 0.3 from an enemy becomes -0.3.
                float controlValue = (float)content;
                if (sender != null)
                {
                    if (sender.GetTeam() == GamePlayManager.manager.GetLocalPlayerTeam())
                        GamePlayManager.manager.UpdateOilWellControlValue(controlValue);
                    else
                        GamePlayManager.manager.UpdateOilWellControlValue(-1f * controlValue);
                }
            }
        }
        else if (eventCode == 3)
        {
            if (GameManager.manager)
            {
                PhotonPlayer sender = PhotonPlayer.Find(senderId);
                int controlPointState = (int)content;
                if (sender != null)
                {
                    // Control-point states use the same sign rule: 1 or -1 means taken, 2 or -2
                    // means lost, read from the sender's team.
                    bool sameTeam = sender.GetTeam() == GamePlayManager.manager.GetLocalPlayerTeam();
                    if (controlPointState == 1 || controlPointState == -1)
                    {
                        if ((controlPointState == 1) == sameTeam)
                            GamePlayManager.manager.DeclareMpOilWellControlTakenCP();
                        else
                            GamePlayManager.manager.DeclareMpOilWellControlEnemyTakenCP();
                    }
                    else if (controlPointState == 2 || controlPointState == -2)
                    {
                        if ((controlPointState == 2) == sameTeam)
                            GamePlayManager.manager.DeclareMpOilWellControlLostCP();
                        else
                            GamePlayManager.manager.DeclareMpOilWellControlEnemyLostCP();
                    }
                }
            }
        }
        else if (eventCode == 4)
        {
            if (GameManager.manager)
                GameManager.manager.MultiplayerKillEvent((byte[])content);
        }
    }

    /// <summary>
    /// Reads the leaving player's team before the vessels are sunk, so the battlefield message can
    /// say whether an ally or an enemy left.
    /// </summary>
    void HandlePlayerLeft(PhotonPlayer otherPlayer)
    {
        if (GamePlayManager.manager)
        {
            PunTeams.Team otherPlayerTeam = otherPlayer.GetTeam();
            PunTeams.Team localPlayerTeam = GamePlayManager.manager.GetLocalPlayerTeam();
            if (GameManager.manager)
                GameManager.manager.SinkAllVesselsOfThisPlayer(otherPlayer);
            GamePlayManager.manager.PlayerLeftBattleField(otherPlayer.NickName, otherPlayerTeam == localPlayerTeam);
            GamePlayManager.manager.RefreshWaitingPage();
        }
    }

    public void ConnectToPhoton()
    {
        // Does nothing while connected or connecting, so repeated calls from menus do not start a
        // second connection.
        if (!PhotonNetwork.connected && !PhotonNetwork.connecting)
        {
            connectionInitiated = true;
            PhotonNetwork.ConnectUsingSettings(gameVersion);
        }
    }
    
    public void DisconnectFromPhoton()
    {
        // Clears connectionInitiated only when a connection or attempt is actually there to drop.
        if (PhotonNetwork.connected || PhotonNetwork.connecting)
        {
            connectionInitiated = false;
            PhotonNetwork.Disconnect();
        }
    }

    public void OnConnectedToPhoton()
    {
    }

    public void OnConnectedToMaster()
    {
    }

    /// <summary>
    /// With autoJoinLobby on, joining the lobby is when the connection counts as ready for the
    /// menu.
    /// </summary>
    public void OnJoinedLobby()
    {
        if (MainMenuControl.control != null)
        {
            MainMenuControl.control.ConnectionToPhotonSuccesful();
        }
    }

    public void OnLeftLobby()
    {
    }

    public void OnReceivedRoomListUpdate()
    {
        // Only the peak count is kept; a shrinking room list leaves maxRoomCount unchanged.
        int roomCount = PhotonNetwork.GetRoomList().Length;
        if (roomCount > maxRoomCount)
        {
            maxRoomCount = roomCount;
        }
    }

    public void OnLobbyStatisticsUpdate()
    {
    }

    public void OnCreatedRoom()
    {
    }

    public void OnPhotonCreateRoomFailed(object[] codeAndMsg)
    {
        // Hides the waiting screen so the menu can be used again after a failed create.
        if (MainMenuControl.control)
            MainMenuControl.control.ToggleMPRoomJoiningWaitScreen(false);
    }

    public void OnJoinedRoom()
    {
        // The scene is chosen first and the waiting screen hidden afterwards.
        RoomJoinedLoadRelevantScene();
        if (MainMenuControl.control)
            MainMenuControl.control.ToggleMPRoomJoiningWaitScreen(false);
    }

    public void OnPhotonJoinRoomFailed(object[] codeAndMsg)
    {
        // Reloads the room list only while the lobby popup is showing, so a stale listing is
        // refreshed after a failed join.
        if (MainMenuControl.control != null && MainMenuControl.control.lobbyPopup.activeInHierarchy)
        {
            MainMenuControl.control.StartLoadingRooms();
        }
        if (MainMenuControl.control)
            MainMenuControl.control.ToggleMPRoomJoiningWaitScreen(false);
    }

    public void OnPhotonRandomJoinFailed(object[] codeAndMsg)
    {
    }

    public void OnLeftRoom()
    {
    }

    public void OnPhotonPlayerConnected(PhotonPlayer newPlayer)
    {
    }

    public void OnPhotonPlayerDisconnected(PhotonPlayer otherPlayer)
    {
        // Remaining clients sink the leaver's vessels and tell the player.
        HandlePlayerLeft(otherPlayer);
    }

    public void OnPhotonPlayerActivityChanged(PhotonPlayer otherPlayer)
    {
    }

    public void OnMasterClientSwitched(PhotonPlayer newMasterClient)
    {
    }

    public void OnFailedToConnectToPhoton(DisconnectCause cause)
    {
    }

    public void OnConnectionFail(DisconnectCause cause)
    {
    }

    public void OnDisconnectedFromPhoton()
    {
        // Informs the game of a lost connection; it does nothing while GameManager.manager is
        // absent, such as in the menu.
        if (GameManager.manager)
            GameManager.manager.PlayerDisconnectedFromNetwork();
    }

    public void OnPhotonMaxCccuReached()
    {
    }

    public void OnPhotonInstantiate(PhotonMessageInfo info)
    {
    }

    public void OnPhotonCustomRoomPropertiesChanged(ExitGames.Client.Photon.Hashtable propertiesThatChanged)
    {
    }

    public void OnPhotonPlayerPropertiesChanged(object[] playerAndUpdatedProps)
    {
    }

    public void OnUpdatedFriendList()
    {
    }

    public void OnCustomAuthenticationFailed(string debugMessage)
    {
    }

    public void OnCustomAuthenticationResponse(Dictionary<string, object> data)
    {
    }

    public void OnWebRpcResponse(ExitGames.Client.Photon.OperationResponse response)
    {
    }

    public void OnOwnershipRequest(object[] viewAndPlayer)
    {
    }

    public void OnOwnershipTransfered(object[] viewAndPlayers)
    {
    }
    #endregion
}
