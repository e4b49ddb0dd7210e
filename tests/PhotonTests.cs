/*
 * Tests PUN demo and utility scripts over the loopback server, with the engine's local client and
 * a second client joined through PhotonRemotePlayer. ConnectAndCreateRoom brings the local client
 * into a four-player room, and RemoteJoins then adds the second client, waiting until both sides
 * see two players. Prefab registers an asset carrying a PhotonView so either side can instantiate
 * it by path. The remote's recorded Rpcs, Serialized, Instantiations and PlayerProperties show
 * what the local client sent.
 */
using System;
using ExitGames.Client.Photon.Chat;
using UnityEngine;
using Xunit;
using Hashtable = ExitGames.Client.Photon.Hashtable;

// PUN's demo and utility scripts over the loopback server: the local client is the engine's, a second client joins through PhotonRemotePlayer.
public class PhotonTests : Stage
{
	static void RunUntil(Func<bool> done, int maxFrames = 30)
	{
		for (int i = 0; i < maxFrames && !done(); i++) EngineHost.Frame();
		// The message carries the detailed connection state, which tells where a connect or join
		// stopped.
		Assert.True(done(), "condition not reached in " + maxFrames + " frames; client state " + PhotonNetwork.connectionStateDetailed);
	}

	static void ConnectAndCreateRoom(string roomName)
	{
		PhotonNetwork.ConnectUsingSettings("1");
		RunUntil(() => PhotonNetwork.insideLobby);
		PhotonNetwork.CreateRoom(roomName, new RoomOptions { MaxPlayers = 4 }, null);
		RunUntil(() => PhotonNetwork.inRoom);
	}

	static PhotonRemotePlayer RemoteJoins(string roomName)
	{
		PhotonRemotePlayer remote = new PhotonRemotePlayer("Bob");
		remote.JoinRoom(roomName);
		RunUntil(() => remote.InRoom && PhotonNetwork.playerList.Length == 2);
		return remote;
	}

	static GameObject Prefab(string path, Action<GameObject> build)
	{
		// The PhotonView is added before build runs, so build can fetch it, as the cube prefab
		// does.
		GameObject prefab = EngineHost.CreateAsset(path, go => { go.AddComponent<PhotonView>(); build(go); });
		EngineHost.RegisterResource(path, prefab);
		return prefab;
	}

	[Fact]
	public void JoiningARoomReachesOnJoinedRoomInListeningScripts()
	{
		GameObject panel = new GameObject("ConnectingPanel");
		MessageOverlay overlay = Make<MessageOverlay>("Overlay");
		overlay.Objects = new[] { panel };
		// The panel starts hidden; after one frame the overlay has shown it, as it does whenever
		// the client is not in a room in this test.
		panel.SetActive(false);
		EngineHost.Frame();
		Assert.True(panel.activeSelf);

		PhotonNetwork.ConnectUsingSettings("1");
		Assert.True(PhotonNetwork.connecting);
		EngineHost.Frame();
		Assert.True(PhotonNetwork.connected);
		RunUntil(() => PhotonNetwork.insideLobby);
		// Joining a room that does not exist leaves the client out of any room.
		PhotonNetwork.JoinRoom("nowhere");
		EngineHost.RunFrames(2);
		Assert.False(PhotonNetwork.inRoom);
		PhotonNetwork.CreateRoom("harbour", null, null);
		Assert.True(panel.activeSelf);
		RunUntil(() => PhotonNetwork.inRoom);

		Assert.False(panel.activeSelf);
		// The room's creator gets player id 1 and is master client.
		Assert.Equal(1, PhotonNetwork.player.ID);
		Assert.True(PhotonNetwork.isMasterClient);
		Assert.Equal("harbour", PhotonNetwork.room.Name);

		PhotonNetwork.LeaveRoom();
		RunUntil(() => PhotonNetwork.insideLobby);
		Assert.True(panel.activeSelf);
	}

	[Fact]
	public void OfflineModeEntersRoomsAtOnceAndRunsRpcsLocally()
	{
		GameLogic logic = Make<GameLogic>("Logic");
		logic.gameObject.AddComponent<PhotonView>().viewID = 1;
		// playerWhoIsIt is static, so it is reset before the checks.
		GameLogic.playerWhoIsIt = 0;
		EngineHost.Frame();
		// Offline mode connects and creates the room at once, with no frame in between; entering
		// it makes the local player, id 1, it.
		PhotonNetwork.offlineMode = true;
		Assert.True(PhotonNetwork.connected);
		PhotonNetwork.CreateRoom("solo");
		Assert.True(PhotonNetwork.inRoom);
		Assert.Equal(1, GameLogic.playerWhoIsIt);
		// The call changes the static value with no frame run.
		GameLogic.TagPlayer(7);
		Assert.Equal(7, GameLogic.playerWhoIsIt);
	}

	[Fact]
	public void TagDemoPassesItByRpcBetweenTwoClients()
	{
		GameLogic logic = Make<GameLogic>("Logic");
		logic.gameObject.AddComponent<PhotonView>().viewID = 1;
		GameLogic.playerWhoIsIt = 0;
		ConnectAndCreateRoom("tag");
		Assert.Equal(1, GameLogic.playerWhoIsIt);

		// The master re-sends who is it to the newcomer.
		PhotonRemotePlayer remote = RemoteJoins("tag");
		RunUntil(() => remote.Rpcs.Count > 0);
		Assert.Equal("TaggedPlayer", remote.Rpcs[0].Method);
		// The newcomer's first RPC says who is it: player 1, the master.
		Assert.Equal(new object[] { 1 }, remote.Rpcs[0].Args);

		// The remote tags itself by RPC to all, and the local copy follows.
		remote.RPC(1, "TaggedPlayer", PhotonTargets.All, remote.ID);
		RunUntil(() => GameLogic.playerWhoIsIt == remote.ID);

		// "It" leaves: the master takes it over.
		remote.LeaveRoom();
		RunUntil(() => PhotonNetwork.playerList.Length == 1);
		Assert.Equal(PhotonNetwork.player.ID, GameLogic.playerWhoIsIt);
	}

	[Fact]
	public void PunTeamsSortsPlayersIntoTeams()
	{
		Make<PunTeams>("Teams");
		ConnectAndCreateRoom("teams");
		PhotonRemotePlayer remote = RemoteJoins("teams");
		// The team is written as a byte under TeamPlayerProp, the same form SetTeam leaves on the
		// local player, as the check at the end shows.
		remote.SetCustomProperties(new Hashtable { { PunTeams.TeamPlayerProp, (byte)PunTeams.Team.blue } });
		PhotonNetwork.player.SetTeam(PunTeams.Team.red);
		RunUntil(() => PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count == 1);

		Assert.Equal(new[] { PhotonNetwork.player }, PunTeams.PlayersPerTeam[PunTeams.Team.red]);
		Assert.Equal(remote.ID, PunTeams.PlayersPerTeam[PunTeams.Team.blue][0].ID);
		Assert.Empty(PunTeams.PlayersPerTeam[PunTeams.Team.none]);
		// After one more frame the remote holds the local team as a byte.
		EngineHost.Frame();
		Assert.Equal((byte)PunTeams.Team.red, remote.PlayerProperties[PhotonNetwork.player.ID][PunTeams.TeamPlayerProp]);
	}

	[Fact]
	public void PunPlayerScoresAddsToTheScoreEveryClientSees()
	{
		ConnectAndCreateRoom("scores");
		PhotonRemotePlayer remote = RemoteJoins("scores");
		PhotonNetwork.player.AddScore(5);
		// Scores add up locally at once, 5 + 3 = 8, before the remote sees them.
		PhotonNetwork.player.AddScore(3);
		Assert.Equal(8, PhotonNetwork.player.GetScore());
		RunUntil(() => Equals(8, remote.PlayerProperties[PhotonNetwork.player.ID][PunPlayerScores.PlayerScoreProp]));

		remote.SetCustomProperties(new Hashtable { { PunPlayerScores.PlayerScoreProp, 4 } });
		PhotonPlayer bob = PhotonPlayer.Find(remote.ID);
		RunUntil(() => bob.GetScore() == 4);
		// Adding 2 from this side to the remote's score of 4 reaches the remote's own properties
		// as 6.
		bob.AddScore(2);
		RunUntil(() => Equals(6, remote.PlayerProperties[remote.ID][PunPlayerScores.PlayerScoreProp]));
	}

	[Fact]
	public void CubeLerpGlidesToTheSerializedPoseAndWritesItsOwn()
	{
		Prefab("Cube", go =>
		{
			PhotonView view = go.GetComponent<PhotonView>();
			view.ObservedComponents.Add(go.AddComponent<CubeLerp>());
			view.synchronization = ViewSynchronization.Unreliable;
		});
		ConnectAndCreateRoom("cubes");
		PhotonRemotePlayer remote = RemoteJoins("cubes");

		// A cube the other player owns follows what it sends, gliding over about four frames.
		int viewID = remote.Instantiate("Cube", new Vector3(1f, 0f, 0f), Quaternion.identity);
		RunUntil(() => PhotonView.Find(viewID) != null);
		Transform cube = PhotonView.Find(viewID).transform;
		Assert.False(PhotonView.Find(viewID).isMine);
		remote.SendSerialized(viewID, 0, new Vector3(4f, 0f, 0f), Quaternion.Euler(0f, 90f, 0f));
		// Within three frames the cube has left x 1 but not reached 4, while its rotation already
		// shows the sent 90 degrees.
		RunUntil(() => cube.localPosition.x > 1f, 3);
		Assert.InRange(cube.localPosition.x, 1.1f, 3.9f);
		Assert.Equal(90f, cube.localEulerAngles.y, 2);
		EngineHost.RunFrames(4);
		Assert.Equal(4f, cube.localPosition.x, 3);

		// Its own cube writes position and rotation for the others.
		GameObject mine = PhotonNetwork.Instantiate("Cube", new Vector3(0f, 2f, 0f), Quaternion.identity, 0);
		int mineID = mine.GetComponent<PhotonView>().viewID;
		RunUntil(() => remote.Serialized.Exists(m => m.ViewID == mineID), 10);
		PhotonRemotePlayer.Message state = remote.Serialized.Find(m => m.ViewID == mineID);
		Assert.Equal(new Vector3(0f, 2f, 0f), (Vector3)state.Args[0]);
		// Integer division of a view id by MAX_VIEW_IDS gives the id of the player who allocated
		// it.
		Assert.Equal(mineID / PhotonNetwork.MAX_VIEW_IDS, PhotonNetwork.player.ID);
	}

	[Fact]
	public void ManualViewAllocatorInstantiatesThroughABufferedRpc()
	{
		GameObject prefab = Prefab("Box", go => go.AddComponent<OnClickDestroy>());
		ManualPhotonViewAllocator allocator = Make<ManualPhotonViewAllocator>("Allocator");
		allocator.GetComponent<PhotonView>().viewID = 2;
		allocator.Prefab = prefab;
		// The box below appears 5 units above this static hit point, at y 5.
		InputToEvent.inputHitPos = new Vector3(3f, 0f, 1f);
		ConnectAndCreateRoom("boxes");

		// Allocation and instantiation happen within this call: the box is found with no frame
		// run.
		allocator.AllocateManualPhotonView();
		// The first manual view id in the local player's block: its id times MAX_VIEW_IDS, plus 1.
		PhotonView box = PhotonView.Find(PhotonNetwork.player.ID * PhotonNetwork.MAX_VIEW_IDS + 1);
		Assert.NotNull(box);
		Assert.Equal(new Vector3(3f, 5f, 1f), box.transform.position);
		Assert.True(box.GetComponent<OnClickDestroy>().DestroyByRpc);
		Assert.True(box.isMine);

		// A player who joins later gets the buffered call with the same id.
		PhotonRemotePlayer late = RemoteJoins("boxes");
		RunUntil(() => late.Rpcs.Count > 0);
		Assert.Equal("InstantiateRpc", late.Rpcs[0].Method);
		Assert.Equal(new object[] { box.viewID }, late.Rpcs[0].Args);
	}

	[Fact]
	public void DemoRpgMovementSpawnsItsNetworkedPlayerOnJoining()
	{
		Prefab("Robot Kyle RPG", go => { });
		DemoRPGMovement spawner = Make<DemoRPGMovement>("Spawner");
		spawner.Camera = Make<RPGCamera>("Camera");
		ConnectAndCreateRoom("rpg");

		// Joining the room spawned the robot at (33.5, 1.5, 20.5) and made it the camera's target.
		Transform robot = spawner.Camera.Target;
		Assert.NotNull(robot);
		Assert.Equal(new Vector3(33.5f, 1.5f, 20.5f), robot.position);
		Assert.True(robot.GetComponent<PhotonView>().isMine);
		PhotonRemotePlayer remote = RemoteJoins("rpg");
		RunUntil(() => remote.Instantiations.Count > 0);
		Assert.Equal("Robot Kyle RPG", remote.Instantiations[0].Method);
	}

	[Fact]
	public void DoubleClickDestroysAnOwnedBoxForEveryone()
	{
		Prefab("Box", go => go.AddComponent<OnDoubleclickDestroy>());
		ConnectAndCreateRoom("boxes");
		GameObject box = PhotonNetwork.Instantiate("Box", Vector3.zero, Quaternion.identity, 0);
		EngineHost.RunFrames(10);
		// Two clicks nine frames apart leave the box; the third, one frame after the second,
		// destroys it.
		box.SendMessage("OnClick");
		EngineHost.RunFrames(9);
		box.SendMessage("OnClick");
		EngineHost.Frame();
		// Unity's equality makes a destroyed object compare equal to null.
		Assert.True(box != null);
		box.SendMessage("OnClick");
		EngineHost.Frame();
		Assert.True(box == null);

		// The room forgot the box: a player joining now is not told to create it.
		PhotonRemotePlayer late = RemoteJoins("boxes");
		EngineHost.RunFrames(3);
		Assert.Empty(late.Instantiations);
	}

	[Fact]
	public void AudioRpcPlaysMarcoAndPoloWhileFocused()
	{
		GameObject go = new GameObject("Speaker");
		go.AddComponent<AudioSource>();
		go.AddComponent<PhotonView>().viewID = 3;
		AudioRpc rpc = go.AddComponent<AudioRpc>();
		rpc.marco = new AudioClip { name = "marco" };
		rpc.polo = new AudioClip { name = "polo" };
		ConnectAndCreateRoom("marco");
		PhotonRemotePlayer remote = RemoteJoins("marco");

		remote.RPC(3, "Marco", PhotonTargets.Others);
		RunUntil(() => go.GetComponent<AudioSource>().isPlaying);
		Assert.Same(rpc.marco, go.GetComponent<AudioSource>().clip);

		// Once focus is lost, the Polo call leaves the Marco clip in place.
		go.SendMessage("OnApplicationFocus", false);
		remote.RPC(3, "Polo", PhotonTargets.Others);
		EngineHost.RunFrames(3);
		Assert.Same(rpc.marco, go.GetComponent<AudioSource>().clip);
	}
}
