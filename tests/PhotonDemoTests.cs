/*
 * Tests PUN demo components that need physics, animation or input against the loopback server,
 * stepping the engine host's frame loop. Each test builds its objects, then InRoomWithRemote puts
 * the local client in a new room with a second client from PhotonRemotePlayer; what the local
 * client sends is read back from that client's recorded Rpcs or from the loopback game's interest
 * groups.
 */
using System;
using UnityEngine;
using Xunit;

// PUN demos that also need physics, animation or IMGUI.
public class PhotonDemoTests : Stage
{
	/// <summary>
	/// Checks done before each frame and stops early; the final Assert evaluates it once more, so a
	/// condition that becomes true on the last allowed frame still passes.
	/// </summary>
	static void RunUntil(Func<bool> done, int maxFrames = 30)
	{
		for (int i = 0; i < maxFrames && !done(); i++) EngineHost.Frame();
		Assert.True(done(), "condition not reached in " + maxFrames + " frames");
	}

	/// <summary>
	/// The lobby must be reached before CreateRoom, and the room must exist before the remote
	/// joins; it returns only once the remote is in and the local list shows two players.
	/// </summary>
	static PhotonRemotePlayer InRoomWithRemote(string roomName)
	{
		PhotonNetwork.ConnectUsingSettings("1");
		RunUntil(() => PhotonNetwork.insideLobby);
		PhotonNetwork.CreateRoom(roomName, null, null);
		RunUntil(() => PhotonNetwork.inRoom);
		PhotonRemotePlayer remote = new PhotonRemotePlayer("Bob");
		remote.JoinRoom(roomName);
		RunUntil(() => remote.InRoom && PhotonNetwork.playerList.Length == 2);
		return remote;
	}

	[Fact]
	public void NetworkCullingHandlerSubscribesToTheCellsAroundItsObject()
	{
		CullArea area = Make<CullArea>("CullArea");
		// A 20 by 20 area with one subdivision of 2 by 2 cells; CreateCellHierarchy reads these
		// values, so it runs after them.
		area.Size = new Vector2(20f, 20f);
		area.NumberOfSubdivisions = 1;
		area.Subdivisions[0] = new Vector2(2f, 2f);
		area.CreateCellHierarchy();
		GameObject prefab = EngineHost.CreateAsset("Culled", go => go.AddComponent<NetworkCullingHandler>());
		EngineHost.RegisterResource("Culled", prefab);
		InRoomWithRemote("culling");

		GameObject player = PhotonNetwork.Instantiate("Culled", new Vector3(-5f, -5f, 0f), Quaternion.identity, 0);
		EngineHost.Frame();
		player.transform.position = new Vector3(-4f, -5f, 0f);
		EngineHost.RunFrames(2);
		string room = PhotonNetwork.room.Name;
		// Groups 1 and 3 stay subscribed across the move below; 2 gives way to 4 and 5.
		Assert.Equal(new byte[] { 1, 2, 3 }, ExitGames.Client.Photon.LoopbackNetwork.Game.InterestGroups(room, PhotonNetwork.player.ID));

		player.transform.position = new Vector3(5f, 5f, 0f);
		EngineHost.RunFrames(2);
		Assert.Equal(new byte[] { 1, 3, 4, 5 }, ExitGames.Client.Photon.LoopbackNetwork.Game.InterestGroups(room, PhotonNetwork.player.ID));
		// Each serialization sends the view to one of its cells, the deepest most often.
		EngineHost.RunFrames(6);
		Assert.Contains(player.GetComponent<PhotonView>().group, new byte[] { 1, 5 });
	}

	[Fact]
	public void PickupItemSimpleHidesForEveryoneUntilItRespawns()
	{
		GameObject item = new GameObject("Coin");
		item.AddComponent<PhotonView>().viewID = 5;
		PickupItemSimple pickup = item.AddComponent<PickupItemSimple>();
		pickup.PickupOnCollide = true;
		PhotonRemotePlayer remote = InRoomWithRemote("pickup");
		item.AddComponent<SphereCollider>().isTrigger = true;
		GameObject avatar = new GameObject("Avatar");
		// The avatar starts 5 units away on z, so the check after two frames sees the item still
		// shown.
		avatar.transform.position = new Vector3(0f, 0f, 5f);
		avatar.AddComponent<PhotonView>().viewID = PhotonNetwork.AllocateViewID();
		avatar.AddComponent<BoxCollider>();
		avatar.AddComponent<Rigidbody>().isKinematic = true;
		EngineHost.RunFrames(2);
		Assert.True(item.activeSelf);

		avatar.transform.position = Vector3.zero;
		RunUntil(() => !item.activeSelf);
		Assert.False(pickup.SentPickup);
		RunUntil(() => remote.Rpcs.Exists(r => r.Method == "PunPickupSimple"));
		// These two waits bound the respawn to between 1.8 and 2.0 seconds after the remote had
		// the RPC.
		EngineHost.RunSeconds(1.8f);
		Assert.False(item.activeSelf);
		EngineHost.RunSeconds(0.2f);
		Assert.True(item.activeSelf);
	}

	[Fact]
	public void PickupTriggerForwardHandsTheTouchToItsPickupItem()
	{
		GameObject item = new GameObject("Crate");
		item.AddComponent<PhotonView>().viewID = 6;
		PickupItem pickup = item.AddComponent<PickupItem>();
		pickup.PickupOnTrigger = true;
		pickup.SecondsBeforeRespawn = 0f;
		PickupTriggerForward zone = Make<PickupTriggerForward>("Zone");
		zone.transform.SetParent(item.transform);
		// The list is static and outlives a test, so it is emptied before the checks on it.
		PickupItem.DisabledPickupItems.Clear();
		InRoomWithRemote("crates");
		GameObject avatar = new GameObject("Avatar");
		avatar.AddComponent<PhotonView>().viewID = PhotonNetwork.AllocateViewID();

		// SendMessage calls the trigger handler directly with the avatar's collider, so no physics
		// step is needed.
		zone.SendMessage("OnTriggerEnter", avatar.AddComponent<BoxCollider>());
		RunUntil(() => !item.activeSelf);
		Assert.True(pickup.PickupIsMine);
		Assert.Contains(pickup, PickupItem.DisabledPickupItems);
		// Dropping brings the item back at the given point and takes it off the disabled list.
		pickup.Drop(new Vector3(0f, 0f, 3f));
		RunUntil(() => item.activeSelf);
		Assert.Equal(new Vector3(0f, 0f, 3f), item.transform.position);
		Assert.Empty(PickupItem.DisabledPickupItems);
	}

	[Fact]
	public void JumpAndRunMovementJumpsByRpcOnTheOtherClients()
	{
		GameObject ground = new GameObject("Ground");
		// The ground's top edge is at y 0 (centre -0.5, height 1), just under the runner spawned
		// at y 0.05.
		ground.transform.position = new Vector3(0f, -0.5f, 0f);
		ground.AddComponent<BoxCollider2D>().size = new Vector2(20f, 1f);
		GameObject prefab = EngineHost.CreateAsset("Runner", go =>
		{
			go.AddComponent<Animator>();
			go.AddComponent<Rigidbody2D>();
			go.AddComponent<PhotonView>();
			go.AddComponent<JumpAndRunMovement>().Speed = 3f;
			go.GetComponent<JumpAndRunMovement>().JumpForce = 5f;
		});
		EngineHost.RegisterResource("Runner", prefab);
		PhotonRemotePlayer remote = InRoomWithRemote("run");

		GameObject mine = PhotonNetwork.Instantiate("Runner", new Vector3(0f, 0.05f, 0f), Quaternion.identity, 0);
		EngineHost.Frame();
		Input.HostPress(KeyCode.RightArrow);
		Input.HostPress(KeyCode.Space);
		EngineHost.Frame();
		Input.HostRelease(KeyCode.Space);
		Input.HostRelease(KeyCode.RightArrow);
		Assert.Equal(3f, mine.GetComponent<Rigidbody2D>().velocity.x);
		Assert.True(mine.GetComponent<Animator>().GetBool("IsJumping"));
		RunUntil(() => remote.Rpcs.Exists(r => r.Method == "DoJump"));
		// A press held through a frame of two physics steps jumps once, as through a frame of one.
		for (int i = 0; i < 3; i++)
		{
			Input.HostPress(KeyCode.Space);
			EngineHost.Frame();
			Input.HostRelease(KeyCode.Space);
			EngineHost.Frame();
		}
		EngineHost.RunFrames(5);
		// Four jumps: the first above plus one for each of the three loop presses.
		Assert.Equal(4, remote.Rpcs.FindAll(r => r.Method == "DoJump").Count);

		// The other player's runner only replays its jumps.
		int theirs = remote.Instantiate("Runner", new Vector3(2f, 0.05f, 0f), Quaternion.identity);
		RunUntil(() => PhotonView.Find(theirs) != null);
		remote.RPC(theirs, "DoJump", PhotonTargets.Others);
		Animator animator = PhotonView.Find(theirs).GetComponent<Animator>();
		Assert.False(animator.GetBool("IsJumping"));
		RunUntil(() => animator.GetBool("IsJumping"));
		// The remote's runner gets no local input, so its jump plays while its x velocity stays 0.
		Assert.Equal(0f, PhotonView.Find(theirs).GetComponent<Rigidbody2D>().velocity.x);
	}
}
