using UnityEngine;
using ExitGames.Client.Photon;
using UnityEngine.SceneManagement;

public partial class MPNavalVesselControl : Photon.MonoBehaviour, IPunObservable {

	public NavalVesselControl linkedNavalVessel;
	
	PhotonView photonView;
	public int ownerID;

	// Control values
	[HideInInspector] // local and remote
	public Vector3 playerLookDirection = Vector3.zero;
	[HideInInspector] // local and remote
	public float playerEngineInput;
	[HideInInspector] // local and remote
	public float playerBouyancyInput;
	[HideInInspector] // local and remote
	public float playerPitchInput;
	[HideInInspector] // local and remote
	public float playerYawInput;
	[HideInInspector] // local and remote
	public bool goingFwd;
	[HideInInspector] // remote only
	public Vector3 otherplayerCamPos = Vector3.zero;

	#region MonoBehaviour CallBacks

	void Awake ()
	{
		photonView = PhotonView.Get(this);
		ownerID = photonView.owner.ID;
		if (linkedNavalVessel == null) {
			linkedNavalVessel = this.gameObject.GetComponent<NavalVesselControl> ();
		}
	}


	#endregion

	#region IPhotonSerializeView Implementation

	/// <summary>
	/// Called by PUN several times per second, so that your script can write and read synchronization data for the PhotonView.
	/// This method will be called in scripts that are assigned as Observed component of a PhotonView.
	/// PhotonNetwork.sendRate affects how often this method is called.
	/// PhotonNetwork.sendRateOnSerialize affects how often synchronization data is sent.
	/// </summary>
	/// <remarks>
	/// This method is called on owner side and on remote side.
	/// However, the overall logic should be the same and only the if-check ensures that data is sent or received.
	/// If you encounter issues, make sure the data you write and the data you read is the exact same, same order.
	/// </remarks>
	public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		// Refetching the view and owner here keeps ownerID current if ownership moved after Awake.
		if (photonView == null) {
			photonView = PhotonView.Get(this);
		}

		if (photonView != null && photonView.owner != null) {
			ownerID = photonView.owner.ID;
		}

		// Only the owner writes and only remote copies read, so a given instance never does both;
		// the owner writes nothing when the stream is reading.
		if (photonView.isMine)
		{
			//We own this player: send the others our data
			if (stream.isWriting)
			{
				stream.SendNext(playerEngineInput);
				stream.SendNext(playerBouyancyInput);
				stream.SendNext(playerPitchInput);
				stream.SendNext(playerYawInput);
				stream.SendNext(goingFwd);

				stream.SendNext(playerLookDirection.x);
				stream.SendNext(playerLookDirection.y);
				stream.SendNext(playerLookDirection.z);
				
				// This reads the local camera singleton, so it is only valid on the owner's
				// machine; remote copies store the result in otherplayerCamPos instead.
				stream.SendNext(CameraControl.control.cameraTransform.position.x);
				stream.SendNext(CameraControl.control.cameraTransform.position.y);
				stream.SendNext(CameraControl.control.cameraTransform.position.z);
				return;
			}
		}

		//Network player, receive data
		else if(stream.isReading) {

			// The reads must match the writes in count, order and type: four floats, a bool, then
			// two groups of three floats. Adding or reordering a field on one side only shifts
			// every value after it and breaks the casts.
			playerEngineInput = (float) stream.ReceiveNext();
			playerBouyancyInput = (float) stream.ReceiveNext();
			playerPitchInput = (float) stream.ReceiveNext();
			playerYawInput = (float) stream.ReceiveNext();
			goingFwd = (bool) stream.ReceiveNext();

			float newX = (float) stream.ReceiveNext();
			float newY = (float) stream.ReceiveNext();
			float newZ = (float) stream.ReceiveNext();
			playerLookDirection = new Vector3(newX, newY, newZ);

			newX = (float) stream.ReceiveNext();
			newY = (float) stream.ReceiveNext();
			newZ= (float) stream.ReceiveNext();
			otherplayerCamPos = new Vector3(newX, newY, newZ);
		}

	}

	#endregion

	#region Network Functions

	#region Photon RPC/Calls

	/// <summary>
	/// Cmd_ methods send only to other players, so the caller must also apply the effect locally.
	/// </summary>
	public void Cmd_LaunchDepthChargeAtPoint(Vector3 origin, Quaternion rot, Vector3 targetPos) {
		// The send time travels with the call so the receiver can work out how long the message
		// was in transit.
		photonView.RPC ("Rpc_LaunchDepthChargeAtPoint", PhotonTargets.Others, origin, rot, targetPos, PhotonNetwork.time);
	}

	[PunRPC]
	public void Rpc_LaunchDepthChargeAtPoint(Vector3 origin, Quaternion rot, Vector3 targetPos, double messageTime) {
		// The delay is the receiver's network time minus the sender's; for example, sent at 10.20
		// and received at 10.35 gives 0.15 seconds to catch up on.
		linkedNavalVessel.LaunchDepthChargeAtPoint(origin, rot, targetPos, PhotonNetwork.time - messageTime);
	}

	public void Cmd_LaunchTorpedoAtPosition(bool isRightSide, Vector3 origin, Quaternion rot, Vector3 targetPos, float yOffset) {
		photonView.RPC ("Rpc_LaunchTorpedoAtPosition", PhotonTargets.Others, isRightSide, origin, rot, targetPos, yOffset, PhotonNetwork.time);
	}

	[PunRPC]
	public void Rpc_LaunchTorpedoAtPosition(bool isRightSide, Vector3 origin, Quaternion rot, Vector3 targetPos, float yOffset, double messageTime) {
		// No target object crosses the network, so remote torpedoes get only the target position.
		linkedNavalVessel.LaunchTorpedoAtPosition(isRightSide, origin, rot, null, yOffset, targetPos, PhotonNetwork.time - messageTime);
	}

	public void Cmd_FireDeckGunAtTargetPosition(Vector3 origin, Vector3 targetPos, Vector3 targetVelocity) {
		photonView.RPC ("Rpc_FireDeckGunAtTargetPosition", PhotonTargets.Others, origin, targetPos, targetVelocity, PhotonNetwork.time);
	}

	[PunRPC]
	public void Rpc_FireDeckGunAtTargetPosition(Vector3 origin, Vector3 targetPos, Vector3 targetVelocity, double messageTime) {
		linkedNavalVessel.FireDeckGunAtTargetPosition(origin, targetPos, targetVelocity, PhotonNetwork.time - messageTime);
	}

	/// <summary>
	/// Health is sent with no timestamp because the latest value simply replaces the old one.
	/// </summary>
	public void Cmd_UpdatePlayerVesselHealth(float newHealth) {
		photonView.RPC("Rpc_UpdatePlayerVesselHealth", PhotonTargets.Others, newHealth);
	}

	[PunRPC]
	public void Rpc_UpdatePlayerVesselHealth(float healthFraction) {
		linkedNavalVessel.UpdateHealthFromMultiplayerVessel (healthFraction);
	}

	#endregion

	#endregion
}
