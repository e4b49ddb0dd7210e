// The vessel's network side as its callers reach it: its view and controlling player, the owning player's script, and the other names of its Cmd_ calls.
using UnityEngine;

public partial class MPNavalVesselControl {

	// The script of the player behind a vessel: the data its reticle shows.
	public class PlayerScript {
		public PlayerScriptData playerData;

		public PlayerScriptData GetPlayerData () { return playerData; }
		public PlayerScriptData FetchPlayerData () { return GetPlayerData (); }
		public PlayerScriptData FindPlayerData () { return GetPlayerData (); }
		public PlayerScriptData LookupPlayerData () { return GetPlayerData (); }
	}

	public class PlayerScriptData {
		public string playerName;
	}

	// The owning player's script, made in Start from the view's owner.
	public PlayerScript ourPlayerScrp;

	void Start ()
	{
		// The owner's nickname is the one the menu gave PhotonNetwork.playerName before joining.
		ourPlayerScrp = new PlayerScript { playerData = new PlayerScriptData { playerName = photonView.owner.NickName } };
	}

	public PlayerScript GetPlayerScript () { return ourPlayerScrp; }
	public PlayerScript AccessPlayerScript () { return GetPlayerScript (); }
	public PlayerScript AcquirePlayerScript () { return GetPlayerScript (); }
	public PlayerScript CollectPlayerScript () { return GetPlayerScript (); }
	public PlayerScript FetchPlayerScript () { return GetPlayerScript (); }
	public PlayerScript FindPlayerScript () { return GetPlayerScript (); }
	public PlayerScript GrabPlayerScript () { return GetPlayerScript (); }
	public PlayerScript LoadPlayerScript () { return GetPlayerScript (); }
	public PlayerScript LocatePlayerScript () { return GetPlayerScript (); }
	public PlayerScript LookupPlayerScript () { return GetPlayerScript (); }
	public PlayerScript ObtainPlayerScript () { return GetPlayerScript (); }
	public PlayerScript PickPlayerScript () { return GetPlayerScript (); }
	public PlayerScript QueryPlayerScript () { return GetPlayerScript (); }
	public PlayerScript ReadPlayerScript () { return GetPlayerScript (); }
	public PlayerScript ResolvePlayerScript () { return GetPlayerScript (); }
	public PlayerScript RetrievePlayerScript () { return GetPlayerScript (); }
	public PlayerScript SelectPlayerScript () { return GetPlayerScript (); }

	// The player who owns this vessel's view; null once the owner has left the room.
	public PhotonPlayer controllingPlayer { get { return photonView.owner; } }

	public PhotonView GetNetworkView () { return photonView; }

	// This vessel's network script; isLocalPlayer when this client controls the vessel.
	public MPNavalVesselControl GetNetworkPlayer () { return this; }
	public bool isLocalPlayer { get { return photonView.isMine; } }

	// Other names of the Cmd_ calls: send a launch this client made to the other players.
	public void LaunchDepthCharge_Authority (Vector3 origin, Quaternion rot, Vector3 targetPos) { Cmd_LaunchDepthChargeAtPoint (origin, rot, targetPos); }
	public void JAFKBCDHDIP (Vector3 origin, Quaternion rot, Vector3 targetPos) { Cmd_LaunchDepthChargeAtPoint (origin, rot, targetPos); }
}
