/*
 * Tracks which player is "it" in a static field and spreads changes to the other clients through
 * Photon RPCs sent on a cached PhotonView. OnJoinedRoom lets the first player in a room claim the
 * role, OnPhotonPlayerConnected has the master re-send the current holder, and
 * OnPhotonPlayerDisconnected has the master take over when the holder leaves; TaggedPlayer applies
 * each broadcast on every receiving client. Start, or one of the GetComponent methods, must run
 * before any static Send method, since those dereference the shared photonView. Many other
 * handlers repeat two patterns: the master forwards the current holder's ID, or it substitutes its
 * own ID when the given player is the holder.
 */
using UnityEngine;
using System;

public partial class GameLogic : MonoBehaviour
{
    /// <summary>
    /// Static, so all GameLogic instances in the process share one value; it stays 0 until a claim,
    /// a direct set or a TaggedPlayer RPC changes it.
    /// </summary>
    public static int playerWhoIsIt = 0;

    /// <summary>
    /// Static and filled by GetComponent on whichever instance last ran Start or a GetComponent
    /// method; while it is null, every static Send method throws a NullReferenceException.
    /// </summary>
    private static PhotonView photonView;

    /// <summary>
    /// Takes over the holder's role on the master: if the player passed in is the current holder,
    /// the master sends its own ID rather than the departed one.
    /// </summary>
    public void PromptRestoreIfItLeft(PhotonPlayer player)
    {
        Debug.Log ("SGX 543MP2"+ player);
        // Both tests must pass, so non-master clients and events about any other player do nothing
        // beyond the log line.
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendRestorePromptRpc (PhotonNetwork.player.ID);
        }
    }

    /// <summary>
    /// The player argument appears only in the log; the RPC carries whatever playerWhoIsIt holds on
    /// the master at that moment.
    /// </summary>
    public void ShareChat(PhotonPlayer player)
    {
        Debug.Log ("switch_on"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendChatRpc (playerWhoIsIt);
        }
    }

    public static void SendChatRpc(int playerId)
    {
        Debug.Log ("SetOnlineStatus called while not connected to front end server."+ playerId);
        // PhotonTargets.Others leaves out the sender, so the local client never runs the remote
        // method itself. Because RPC takes a params object array, wrapping playerId in new
        // object[] here gives the same single argument as passing it bare, as the Checker and
        // Highscore senders do.
        photonView.RPC ("Chat", PhotonTargets.Others, new object[] { playerId });
    }

    public static void SendDepthMaskRpc(int playerId)
    {
        Debug.Log ("True"+ playerId);
        // PhotonTargets.All includes the sender, so the master also runs the named method locally,
        // unlike the Others targets used elsewhere.
        photonView.RPC ("Hidden/Amplify Color/DepthMaskBlend", PhotonTargets.All, new object[] { playerId });
    }
    
    public static void SendCheckerRpc(int playerId)
    {
        Debug.Log ("T 604"+ playerId);
        photonView.RPC ("Checker", PhotonTargets.Others, playerId);
    }
    
    public static void SendHighscoreRpc(int playerId)
    {
        Debug.Log ("turn"+ playerId);
        photonView.RPC ("Highscore: ", PhotonTargets.All, playerId);
    }

    public static void SendSpawnRpc(int playerId)
    {
        Debug.Log ("Vertical"+ playerId);
        photonView.RPC ("[CFX_SpawnSystem.GetNextObject()] Object hasn't been preloaded: ", PhotonTargets.All, playerId);
    }

    public static void SendConvoyAmbushRpc(int playerId)
    {
        Debug.Log (")\n"+ playerId);
        photonView.RPC ("Convoy Ambush", PhotonTargets.Others, new object[] { playerId });
    }

    public static void SendScoreRpc(int playerId)
    {
        Debug.Log ("<color=orange>Marco Polo Tutorial</color>\n\nFinal result you could get when you do the Marco Polo Tutorial.\nSlightly modified to be more compatible with this package."+ playerId);
        photonView.RPC ("Scr", PhotonTargets.All, playerId);
    }

    public static void SendRestoreDataRpc(int playerId)
    {
        Debug.Log ("French/Canada"+ playerId);
        photonView.RPC ("Restoring Player Data", PhotonTargets.Others, new object[] { playerId });
    }

    public static void SendLanguageRpc(int playerId)
    {
        Debug.Log (" "+ playerId);
        photonView.RPC ("Latin", PhotonTargets.Others, new object[] { playerId });
    }

    public static void SendPanelRpc(int playerId)
    {
        Debug.Log ("x"+ playerId);
        photonView.RPC ("Too many vertices on one panel: ", PhotonTargets.All, new object[] { playerId });
    }

    /// <summary>
    /// Sends to All with the name "TaggedPlayer", which matches the [PunRPC] method below, so every
    /// client, the sender included, ends up writing playerId into its own playerWhoIsIt.
    /// </summary>
    public static void TagPlayer(int playerId)
    {
        UnityEngine.Debug.Log ("TagPlayer: "+ playerId);
        photonView.RPC ("TaggedPlayer", PhotonTargets.All, playerId);
    }

    public static void SendLevelVariantRpc(int playerId)
    {
        UnityEngine.Debug.Log ("Constitution increases health"+ playerId);
        photonView.RPC ("Level Variant", PhotonTargets.Others, new object[] { playerId });
    }

    public static void SendDescriptionRpc(int playerId)
    {
        Debug.Log ("OperationResponse ignored while disconnecting. Code: "+ playerId);
        photonView.RPC ("Desc", PhotonTargets.Others, new object[] { playerId });
    }
    
    public static void SendAchievementRpc(int playerId)
    {
        UnityEngine.Debug.Log ("[ln]"+ playerId);
        photonView.RPC ("ACHIEVEMENT_ID", PhotonTargets.All, new object[] { playerId });
    }

    public static void SendMarkerRpc(int playerId)
    {
        Debug.Log ("nb"+ playerId);
        photonView.RPC ("&", PhotonTargets.All, playerId);
    }

    public void OnMasterClientSwitched()
    {
        UnityEngine.Debug.Log ("OnMasterClientSwitched");
    }

    public void LogRemoveFailure()
    {
        UnityEngine.Debug.Log("Failed to 'network-remove' GameObject because it is missing a valid InstantiationId on view: ");
    }

    public void ShareDepthMaskAfterCleanup(PhotonPlayer player)
    {
        UnityEngine.Debug.Log("It seems some instantiation is not completed, as instantiation data is used. You should make sure instantiations are paused when calling this method. Cleaning now, despite this."+player);
        if (PhotonNetwork.isMasterClient)
        {
            SendDepthMaskRpc(playerWhoIsIt);
        }
    }

    public void RetagIfItLeft(PhotonPlayer player)
    {
        
        Debug.Log ("_Intensity"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            TagPlayer(PhotonNetwork.player.ID);
        }
    }

    /// <summary>
    /// Assigns the role only while playerList is empty, a stricter test than OnJoinedRoom's count
    /// of one; otherwise it only logs the unchanged holder.
    /// </summary>
    public void ClaimItForTreasureHunt()
    {
        if(PhotonNetwork.playerList.Length == 0)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log ("MissionBriefing_TreasureHunt"+ playerWhoIsIt);
    }

    public void LogUsersOnline()
    {
        Debug.Log (" users are online in ");
    }

    /// <summary>
    /// Uses the same count of one as OnJoinedRoom, so it claims the role only when the local player
    /// is the sole entry in playerList.
    /// </summary>
    public void ClaimItInLobby()
    {
        if(PhotonNetwork.playerList.Length == 1)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log ("Joins the default lobby and shows existing rooms.\nLets you create or join a room.\nInstantiates an animated character.\nSynchronizes position and animation state of character with smoothing.\nImplements simple in-room Chat via RPC calls."+ playerWhoIsIt);
    }

    public void LogDemoTitle()
    {
        Debug.Log ("Robot Kyle RPG");
    }

    public void ClaimItWithUiWarning()
    {
        if(PhotonNetwork.playerList.Length == 0)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log("UIRoot should not be active at the same time as UIOrthoCamera. Disabling UIOrthoCamera."+ playerWhoIsIt);
    }

    public void ClaimItDuringSinglePlayer()
    {
        if(PhotonNetwork.playerList.Length == 1)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log("InformMPGameDuringSP"+ playerWhoIsIt);
    }

    public void ClaimItAtZero()
    {
        if(PhotonNetwork.playerList.Length == 0)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log ("0.0"+ playerWhoIsIt);
    }

    public void LogDisconnect()
    {
        Debug.Log ("Disconnected due to: ");
    }

    /// <summary>
    /// Re-reads the PhotonView from this GameObject and overwrites the static reference shared with
    /// other instances.
    /// </summary>
    public void FetchPhotonView()
    {
        photonView = GetComponent<PhotonView> ();
    }

    /// <summary>
    /// Sets the holder on this client only; nothing is sent, so other clients keep their old value
    /// until a TaggedPlayer RPC reaches them.
    /// </summary>
    public void SetItPlayerFromTutorial(int playerId)
    {
        playerWhoIsIt = playerId;
        Debug.Log ("0_SeaportTutorial"+ playerId);
    }

    public void SetItPlayerFromDevice(int playerId)
    {
        playerWhoIsIt = playerId;
        Debug.Log ("T760MP6"+ playerId);
    }

    public void SetItPlayerPrecise(int playerId)
    {
        playerWhoIsIt = playerId;
        Debug.Log ("0.000"+ playerId);
    }

    public void SetItPlayerFromSettings(int playerId)
    {
        playerWhoIsIt = playerId;
        Debug.Log ("settings_btn_inactive"+ playerId);
    }

    public void SetItPlayerFromStatus(int playerId)
    {
        playerWhoIsIt = playerId;
        Debug.Log ("405"+ playerId);
    }

    public void SetItPlayerOnNetworkError(int playerId)
    {
        // Like the other direct setters, accepts any int without checking that it belongs to a
        // player in the room.
        playerWhoIsIt = playerId;
        Debug.Log ("Network Error!"+ playerId);
    }

    public void ClaimItForPickup()
    {
        if(PhotonNetwork.playerList.Length == 0)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log ("Pickup, Teams, Scores"+ playerWhoIsIt);
    }

    public void LogLanguage()
    {
        Debug.Log ("fr");
    }

    public void ClaimItForExplosion()
    {
        if(PhotonNetwork.playerList.Length == 0)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log ("UnderWaterExplosionOnSurfaceEffect"+ playerWhoIsIt);
    }

    public void SetItPlayerMasked(int playerId)
    {
        playerWhoIsIt = playerId;
        Debug.Log ("****"+ playerId);
    }

    public void CachePhotonView()
    {
        photonView = GetComponent<PhotonView> ();
    }

    public void AssignPhotonView()
    {
        photonView = GetComponent<PhotonView> ();
    }

    /// <summary>
    /// Master-only substitution: when the given player holds the role, the language RPC goes to
    /// Others carrying the master's own ID.
    /// </summary>
    public void ShareLanguageIfIt(PhotonPlayer player)
    {
        Debug.Log ("\\j"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendLanguageRpc (PhotonNetwork.player.ID);
        }
    }

    public void InitPhotonView()
    {
        photonView = GetComponent<PhotonView> ();
    }

    public void ResolvePhotonView()
    {
        photonView = GetComponent<PhotonView> ();
    }

    /// <summary>
    /// Forwards the master's current holder, not the argument, and targets Others, so the master
    /// itself does not run the ambush method.
    /// </summary>
    public void ShareConvoyAmbush(PhotonPlayer player)
    {
        Debug.Log ("&"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendConvoyAmbushRpc (playerWhoIsIt);
        }
    }

    public void SetItPlayerOffline(int playerId)
    {
        playerWhoIsIt = playerId;
        Debug.Log ("Device not connected to Internet"+ playerId);
    }

    public void ShareLevelVariantForGameCount(PhotonPlayer player)
    {
        Debug.Log ("SPGameCount"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendLevelVariantRpc (PhotonNetwork.player.ID);
        }
    }

    public void ShareHighscore(PhotonPlayer player)
    {
        Debug.Log ("/\\"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendHighscoreRpc (playerWhoIsIt);
        }
    }

    public void LogMarker()
    {
        Debug.Log ("M1");
    }

    /// <summary>
    /// The score RPC targets All, so when the condition holds the master also runs it locally with
    /// its own ID.
    /// </summary>
    public void SendScoreIfIt(PhotonPlayer player)
    {
        Debug.Log (" evLeave: "+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendScoreRpc (PhotonNetwork.player.ID);
        }
    }

    public void SendDescriptionIfIt(PhotonPlayer player)
    {
        Debug.Log ("$ 4.90"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendDescriptionRpc (PhotonNetwork.player.ID);
        }
    }

    /// <summary>
    /// Unlike SendDescriptionIfIt, this needs no match against the holder: any call on the master
    /// sends the stored ID.
    /// </summary>
    public void ShareDescription(PhotonPlayer player)
    {
        Debug.Log ("_MainTex"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendDescriptionRpc (playerWhoIsIt);
        }
    }

    /// <summary>
    /// Logs before assigning, but the log shows the incoming playerId, so the order does not change
    /// the output.
    /// </summary>
    public void SetItPlayerAfterInvalidResponse(int playerId)
    {
        Debug.Log ("Invalid Response from Google, Most likely the WebService needs to be updated"+ playerId);
        playerWhoIsIt = playerId;
    }

    public void SendAchievementIfIt(PhotonPlayer player)
    {
        Debug.Log ("9"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendAchievementRpc (PhotonNetwork.player.ID);
        }
    }

    public void SendMarkerIfIt(PhotonPlayer player)
    {
        Debug.Log ("Hidden/Amplify Color/ProcessOnly"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendMarkerRpc (PhotonNetwork.player.ID);
        }
    }

    public void SendChatIfIt(PhotonPlayer player)
    {
        Debug.Log ("DidJumpReachApex"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendChatRpc (PhotonNetwork.player.ID);
        }
    }

    public void ShareRestoreDataLocalized(PhotonPlayer player)
    {
        Debug.Log ("de"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendRestoreDataRpc (playerWhoIsIt);
        }
    }

    public void ShareRestoreData(PhotonPlayer player)
    {
        Debug.Log ("TorpedoReticlePool"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendRestoreDataRpc (playerWhoIsIt);
        }
    }

    public void ShareSpawn(PhotonPlayer player)
    {
        Debug.Log ("NOPCAOEGDOC"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendSpawnRpc (playerWhoIsIt);
        }
    }

    public void LoadPhotonView()
    {
        photonView = GetComponent<PhotonView> ();
    }

    /// <summary>
    /// Unity calls Start once before this component's first frame update, which makes it the usual
    /// point where the shared photonView gets filled.
    /// </summary>
    public void Start()
    {
        photonView = GetComponent<PhotonView> ();
    }

    public void LogScene()
    {
        Debug.Log (" scene: ");
    }

    public void FindPhotonView()
    {
        photonView = GetComponent<PhotonView> ();
    }

    public void ShareLanguageWithPlayer(PhotonPlayer player)
    {
        Debug.Log ("DemoWorker-Scene"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendLanguageRpc (playerWhoIsIt);
        }
    }

    public void ShareDepthMask(PhotonPlayer player)
    {
        Debug.Log ("GX6450"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendDepthMaskRpc (playerWhoIsIt);
        }
    }

    public void ShareLanguageSimplified(PhotonPlayer player)
    {
        Debug.Log ("Chinese/Simplified"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendLanguageRpc (PhotonNetwork.player.ID);
        }
    }

    public void RestoreDataIfIt(PhotonPlayer player)
    {
        Debug.Log ("Shift+"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendRestoreDataRpc (PhotonNetwork.player.ID);
        }
    }

    public void ShareLanguageOnTurnCompleted(PhotonPlayer player)
    {
        Debug.Log ("OnTurnCompleted: "+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendLanguageRpc (PhotonNetwork.player.ID);
        }
    }

    public void SendPanelIfIt(PhotonPlayer player)
    {
        Debug.Log ("%"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendPanelRpc (PhotonNetwork.player.ID);
        }
    }

    /// <summary>
    /// Holds the role only if playerList has no entries; with any player listed, only the current
    /// value is logged.
    /// </summary>
    public void ClaimItIfNoPlayers()
    {
        if(PhotonNetwork.playerList.Length == 0)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log (", "+ playerWhoIsIt);
    }

    public void ShareLevelVariantIfIt(PhotonPlayer player)
    {
        Debug.Log ("Direction"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendLevelVariantRpc (PhotonNetwork.player.ID);
        }
    }

    public void ShareLanguageRegional(PhotonPlayer player)
    {
        Debug.Log ("French/Luxembourg"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            SendLanguageRpc (playerWhoIsIt);
        }
    }

    public void ClaimItOnConcrete()
    {
        if(PhotonNetwork.playerList.Length == 0)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log ("Concrete"+ playerWhoIsIt);
    }

    /// <summary>
    /// The attribute lets remote photonView.RPC calls that name "TaggedPlayer" reach this method on
    /// each client that receives them.
    /// </summary>
    [PunRPC]
    public void TaggedPlayer(int playerId)
    {
        Debug.Log ("TaggedPlayer: "+ playerId);
        // Overwrites the local value without comparing it to the old one, so a repeated broadcast
        // of the same ID changes nothing.
        playerWhoIsIt = playerId;
    }

    public static void SendRestorePromptRpc(int playerId)
    {
        Debug.Log ("_Emission"+ playerId);
        photonView.RPC("Would you like to restore game data from google cloud?", PhotonTargets.All, playerId);
    }

    public void SendAchievementOnDepthFade(PhotonPlayer player)
    {
        Debug.Log ("_DepthFade"+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            SendAchievementRpc (PhotonNetwork.player.ID);
        }
    }

    /// <summary>
    /// Re-broadcasts the stored holder to All through TagPlayer, so every client, the master
    /// included, aligns with the master's value.
    /// </summary>
    public void ShareItPlayer(PhotonPlayer player)
    {
        Debug.Log ("[AAAAAA]"+ player);
        if (PhotonNetwork.isMasterClient)
        {
            TagPlayer (playerWhoIsIt);
        }
    }

    /// <summary>
    /// Example: the first player to join gets ID 1, sees one entry and sets the holder to 1. A
    /// second joiner sees two entries, keeps 0 and waits for the master's broadcast from
    /// OnPhotonPlayerConnected.
    /// </summary>
    public void OnJoinedRoom()
    {
        if(PhotonNetwork.playerList.Length == 1)
        {
            playerWhoIsIt = PhotonNetwork.player.ID;
        }

        Debug.Log ("playerWhoIsIt: "+ playerWhoIsIt);
    }

    /// <summary>
    /// Example: if the holder had ID 2 and leaves, the master with ID 1 calls TagPlayer(1) and
    /// every client then stores 1. When a non-holder leaves, the holder stays as it is.
    /// </summary>
    public void OnPhotonPlayerDisconnected(PhotonPlayer player)
    {
        Debug.Log ("OnPhotonPlayerDisconnected: "+ player);
        if (PhotonNetwork.isMasterClient && player.ID == playerWhoIsIt)
        {
            TagPlayer (PhotonNetwork.player.ID);
        }
    }

    /// <summary>
    /// The master resends its stored holder to All, so the newcomer learns it; clients already in
    /// the room get the same ID again.
    /// </summary>
    public void OnPhotonPlayerConnected(PhotonPlayer player)
    {
        Debug.Log ("OnPhotonPlayerConnected: "+ player);
        if (PhotonNetwork.isMasterClient)
        {
            TagPlayer (playerWhoIsIt);
        }
    }
}
