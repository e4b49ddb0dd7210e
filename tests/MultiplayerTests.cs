using System;
using System.IO;
using System.Linq;
using ExitGames.Client.Photon.LoadBalancing;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Hashtable = ExitGames.Client.Photon.Hashtable;

// Multiplayer from the menu's multiplayer button, as a player does it, over the Photon loopback; the other player is a second in-process client.
public class MultiplayerTests : PlayerStage
{
	// The game's statics start over, as in a new process.
	public override void Dispose()
	{
		base.Dispose();
		MultiplayerManager.connectionInitiated = false;
		GameManager.isMultiplayerGame = false;
	}

	static MainMenuControl Menu => UnityEngine.Object.FindObjectOfType<MainMenuControl>();

	static void RunUntil(Func<bool> done, int maxFrames = 300)
	{
		for (int i = 0; i < maxFrames && !done(); i++) EngineHost.Frame();
		Assert.True(done(), "not reached in " + maxFrames + " frames");
	}

	// A player at that progress with that oil; each start is a new process, with the game's statics fresh.
	void Start(int progress = 17, int oil = 1000)
	{
		MultiplayerManager.connectionInitiated = false;
		Player.Boot(dataPath);
		EngineHost.RunSeconds(4f);
		Menu.playerData.playerProgress = progress;
		Menu.playerData.oil = oil;
		Menu.SavePlayerData();
		MultiplayerManager.connectionInitiated = false;
		Player.Boot(dataPath);
		EngineHost.RunSeconds(4f);
		Run("click MultiplayerInformPopupClosed");
	}

	// The multiplayer button connects, then asks for a nickname once; the player types one (or takes the one offered) and goes on to the vessel choice.
	void Connect(string nickName = "Ahab")
	{
		Start();
		Run("click MultiplayerButton", "seconds 1");
		if (nickName != null) Menu.nickNameAskFromUserInput.value = nickName;
		Run("click AskPlayerForNickNameDone", "seconds 0.5");
	}

	// A tap where the UI camera sees the collider (the multiplayer vessel list is read through the UI camera's ray).
	static void TapUI(Component c)
	{
		Vector3 p = Menu.uiCamera.WorldToScreenPoint(c.GetComponent<Collider>().bounds.center);
		Run($"tap {p.x.ToString(System.Globalization.CultureInfo.InvariantCulture)} {p.y.ToString(System.Globalization.CultureInfo.InvariantCulture)}", "seconds 0.5");
	}

	// The icon of that class in the list shown.
	static MPVesselIconButtonScript Icon(VesselClass c) => UnityEngine.Object.FindObjectsOfType<MPVesselIconButtonScript>().SingleOrDefault(i => i.vesselClass == c && i.gameObject.activeInHierarchy);

	// A ship, then a submarine, then on to the lobby.
	void ChooseFleetAndOpenLobby()
	{
		TapUI(Icon(VesselClass.FlowerClass));
		TapUI(Icon(VesselClass.TenchClass));
		Run("click MultiplayerScreenNextButtonTap", "seconds 3");
	}

	// Another player's room, as the game's own rooms are made: its tier and area listed in the lobby.
	static PhotonRemotePlayer RemoteRoom(string name, GameArea area, int tier = 1)
	{
		PhotonRemotePlayer remote = new PhotonRemotePlayer("Bob");
		remote.CreateRoom(name, 2);
		RunUntil(() => remote.InRoom);
		remote.SetRoomProperties(new Hashtable { { GamePropertyKey.PropsListedInLobby, new[] { MultiplayerManager.tierNoProperty, MultiplayerManager.gameAreaProperty } }, { MultiplayerManager.tierNoProperty, tier }, { MultiplayerManager.gameAreaProperty, area } });
		return remote;
	}

	class Vec3Near : System.Collections.Generic.IEqualityComparer<Vector3>
	{
		public bool Equals(Vector3 a, Vector3 b) => Vector2.Distance(a, b) < 1f;
		public int GetHashCode(Vector3 v) => 0;
	}

	static MPRoomIconScript[] JoinIcons => UnityEngine.Object.FindObjectsOfType<MPRoomIconScript>().Where(r => r.joinRoomButtonCollider.enabled).ToArray();

	[Fact]
	public void BeforeTheTutorialsAreDoneMultiplayerWarnsAndDoesNotConnect()
	{
		Start(progress: 5);
		Run("click MultiplayerButton", "seconds 1");
		Assert.True(Menu.warnPlayersAboutCampaignPopup.activeInHierarchy);
		Assert.False(PhotonNetwork.connected);
		Assert.False(Menu.multiplayerSelectionScreen.activeInHierarchy);
		NoErrors();
	}

	[Fact]
	public void OfflineTheMultiplayerButtonSaysSoAndAConnectionLostInTheLobbyGoesBackToTheMainScreen()
	{
		Start();
		Run("network off", "click MultiplayerButton", "seconds 1");
		Assert.True(Menu.messagePopUp.activeInHierarchy);
		Assert.Equal("Device not connected to Internet", Menu.messagePopUpLabel.text);
		Assert.False(PhotonNetwork.connected);

		Run("click CloseMessage", "network on");
		Menu.nickNameAskFromUserInput.value = "Ahab";
		Run("click MultiplayerButton", "seconds 1", "click AskPlayerForNickNameDone");
		TapUI(Icon(VesselClass.FlowerClass));
		TapUI(Icon(VesselClass.TenchClass));
		Run("click MultiplayerScreenNextButtonTap");
		Assert.True(Menu.lobbyPopup.activeInHierarchy);
		// The device drops off the network while the lobby asks for its rooms: the code's own path closes the lobby and says why.
		Run("network off", "seconds 3");
		Assert.False(Menu.lobbyPopup.activeInHierarchy);
		Assert.False(Menu.multiplayerSelectionScreen.activeInHierarchy);
		Assert.True(Menu.mainMenuScreen.activeInHierarchy);
		Assert.Equal("Device not connected to Internet", Menu.messagePopUpLabel.text);
		NoErrors();
	}

	[Fact]
	public void ALostServerConnectionIsToldAndMadeAgainByTheButton()
	{
		Connect();
		Run("click BackButtonOnMultiplayerGameSelectionScreen");
		// The connection drops while the player is on the main screen.
		PhotonNetwork.Disconnect();
		Run("frames 3");
		Assert.False(PhotonNetwork.connected);
		Run("click MultiplayerButton");
		Assert.Equal("Device not connected to Multiplayer Server. Check your internet connection or try after some time", Menu.messagePopUpLabel.text);
		Assert.False(Menu.multiplayerSelectionScreen.activeInHierarchy);
		RunUntil(() => PhotonNetwork.insideLobby);
		Run("click CloseMessage", "click MultiplayerButton");
		Assert.True(Menu.multiplayerSelectionScreen.activeInHierarchy);
		NoErrors();
	}

	[Fact]
	public void TheButtonConnectsAndTheNicknameTypedOnceIsThePlayersPhotonNameAndIsSaved()
	{
		Start();
		Run("click MultiplayerButton");
		Assert.Equal("Connecting to Multiplayer Server ...", Menu.messagePopUpLabel.text);
		Run("seconds 1");
		Assert.True(PhotonNetwork.insideLobby);
		Assert.False(Menu.messagePopUp.activeInHierarchy);
		Assert.True(Menu.askPlayerForNickNamePopup.activeInHierarchy);
		Menu.nickNameAskFromUserInput.value = "Ahab";
		Run("click AskPlayerForNickNameDone", "seconds 0.5");
		Assert.Equal("Ahab", PhotonNetwork.playerName);
		Assert.True(Menu.multiplayerSelectionScreen.activeInHierarchy);
		Assert.True(Menu.playerDataMultiplayer.playerNickNameAsked);

		// Asked once: the next start goes straight to the vessel choice.
		Start();
		Run("click MultiplayerButton", "seconds 1");
		Assert.Equal("Ahab", Menu.playerDataMultiplayer.playerNickName);
		Assert.Equal("Ahab", PhotonNetwork.playerName);
		Assert.False(Menu.askPlayerForNickNamePopup.activeInHierarchy);
		Assert.True(Menu.multiplayerSelectionScreen.activeInHierarchy);
		NoErrors();
	}

	[Fact]
	public void AShipAndASubmarineAreBothNeededAndTheLobbyAsksForTheirOilCosts()
	{
		Connect();
		TapUI(Icon(VesselClass.FlowerClass));
		Assert.Equal(VesselClass.FlowerClass, Menu.playerDataMultiplayer.chosenShip);
		// With the ship chosen, the list shows the submarines.
		Assert.Null(Icon(VesselClass.FlowerClass));
		Assert.NotNull(Icon(VesselClass.OberonClass));
		Run("click MultiplayerScreenNextButtonTap");
		Assert.True(Menu.fleetSelectionWarningPopup.activeInHierarchy);
		Assert.False(Menu.lobbyPopup.activeInHierarchy);
		Run("click FleetSelectionOkButtonTap");

		TapUI(Icon(VesselClass.OberonClass));
		Assert.Equal(VesselClass.OberonClass, Menu.playerDataMultiplayer.chosenSubmarine);
		Run("click MultiplayerScreenNextButtonTap", "seconds 3");
		Assert.True(Menu.lobbyPopup.activeInHierarchy);
		int cost = Menu.vesselParameters.Single(v => v.vesselClass == VesselClass.FlowerClass).oilCostForMultiplayer + Menu.vesselParameters.Single(v => v.vesselClass == VesselClass.OberonClass).oilCostForMultiplayer;
		Assert.Equal(cost.ToString(), Menu.totalOilcost.text);
		NoErrors();
	}

	[Fact]
	public void TheLobbyListsAnotherPlayersRoomAndJoiningItPutsBothInOneRoomAndLoadsItsArea()
	{
		Connect(nickName: null);
		string offered = Menu.playerDataMultiplayer.playerNickName;
		Assert.StartsWith("Player_", offered);
		ChooseFleetAndOpenLobby();
		// Only the create-room icon while no room is open.
		Assert.Empty(JoinIcons);
		PhotonRemotePlayer bob = RemoteRoom("bobs", GameArea.BaseCharlie);
		Run("seconds 3");
		MPRoomIconScript room = Assert.Single(JoinIcons);
		Assert.Equal("1/2", room.roomOccupancy.text);
		Assert.Equal("1 vs 1", room.roomType.text);

		// The first icon of the list: a tap there through the UI camera.
		Assert.Equal(new Vector3(234f, 360f, 0f), Menu.uiCamera.WorldToScreenPoint(room.joinRoomButtonCollider.bounds.center), new Vec3Near());
		Run("tap 234 360");
		RunUntil(() => PhotonNetwork.inRoom);
		Assert.Equal("bobs", PhotonNetwork.room.Name);
		RunUntil(() => bob.ActorsInRoom.Length == 2);
		Assert.Equal(2, PhotonNetwork.room.PlayerCount);
		// The name offered and taken is the one the other player sees.
		Assert.Equal(offered, bob.PlayerProperties[PhotonNetwork.player.ID][ActorProperties.PlayerName]);
		Run("frames 2");
		Assert.Equal("loadingScene", SceneManager.GetActiveScene().name);
		Assert.Equal("BaseCharlie", LoadingSceneScript.multiplayerLoadingSceneName);
		Assert.True(GameManager.isMultiplayerGame);
		NoErrors();
	}

	[Fact]
	public void ARoomCreatedForTheChosenAreaIsJoinedByTheSecondPlayer()
	{
		Connect();
		Run("click IslandOneChosen");
		ChooseFleetAndOpenLobby();
		Run("click CreateRoomTapped");
		RunUntil(() => PhotonNetwork.inRoom);
		Assert.True(PhotonNetwork.isMasterClient);
		Assert.Equal(2, PhotonNetwork.room.MaxPlayers);
		Assert.Equal(1, PhotonNetwork.room.CustomProperties[MultiplayerManager.tierNoProperty]);

		PhotonRemotePlayer bob = new PhotonRemotePlayer("Bob");
		bob.JoinRoom(PhotonNetwork.room.Name);
		RunUntil(() => PhotonNetwork.playerList.Length == 2);
		Assert.Equal(GameArea.PortRoland, bob.RoomProperties[MultiplayerManager.gameAreaProperty]);
		Assert.Equal("loadingScene", SceneManager.GetActiveScene().name);
		Assert.Equal("PortRoland", LoadingSceneScript.multiplayerLoadingSceneName);
		NoErrors();
	}

	[Fact]
	public void QuickGameJoinsTheOpenRoomOfThePlayersTier()
	{
		Connect();
		ChooseFleetAndOpenLobby();
		PhotonRemotePlayer other = RemoteRoom("tier2", GameArea.FishingVillage, tier: 2);
		PhotonRemotePlayer bob = RemoteRoom("tier1", GameArea.FishingVillage, tier: 1);
		Run("seconds 3", "click QuickGameTapped");
		RunUntil(() => PhotonNetwork.inRoom);
		Assert.Equal("tier1", PhotonNetwork.room.Name);
		RunUntil(() => bob.ActorsInRoom.Length == 2);
		Assert.Equal("FishingVillage", LoadingSceneScript.multiplayerLoadingSceneName);
		NoErrors();
	}

	[Fact]
	public void QuickGameWithNoRoomOpenCreatesATierOneRoom()
	{
		Connect();
		ChooseFleetAndOpenLobby();
		Run("click QuickGameTapped");
		RunUntil(() => PhotonNetwork.inRoom);
		Assert.True(PhotonNetwork.isMasterClient);
		Assert.Equal(1, PhotonNetwork.room.CustomProperties[MultiplayerManager.tierNoProperty]);
		Assert.Equal(2, PhotonNetwork.room.MaxPlayers);
		Assert.Equal("loadingScene", SceneManager.GetActiveScene().name);
		NoErrors();
	}

	[Fact]
	public void WithTooLittleOilForTheVesselsNoRoomIsCreated()
	{
		Start(oil: 60);
		Run("click MultiplayerButton", "seconds 1", "click AskPlayerForNickNameDone");
		ChooseFleetAndOpenLobby();
		Run("click CreateRoomTapped", "seconds 1");
		Assert.True(Menu.NotEnoughOilInfo.activeInHierarchy);
		Assert.False(Menu.roomsHolder.activeInHierarchy);
		Assert.False(PhotonNetwork.inRoom);
		NoErrors();
	}

	// The room is full: the other player's level is loaded, the master deals teams and spawn points, each deploys a vessel.
	PhotonRemotePlayer BattleWithBob()
	{
		Connect();
		ChooseFleetAndOpenLobby();
		Run("click CreateRoomTapped");
		RunUntil(() => PhotonNetwork.inRoom);
		PhotonRemotePlayer bob = new PhotonRemotePlayer("Bob");
		bob.JoinRoom(PhotonNetwork.room.Name);
		Run("seconds 4");
		Assert.Equal(GameArea.FishingVillage.ToString(), SceneManager.GetActiveScene().name);
		// Bob's game has loaded the level too.
		bob.SetCustomProperties(new Hashtable { { "isLevelLoaded", true } });
		RunUntil(() => bob.Events.Any(e => e.Code == 0));
		return bob;
	}

	static GamePlayManager Battle => UnityEngine.Object.FindObjectOfType<GamePlayManager>();

	// Bob takes the team and spawn point dealt to him (by the master, or by himself as host), as his game does, and deploys his ship there.
	static int BobDeploys(PhotonRemotePlayer bob, byte[] teamsAndPositions = null)
	{
		teamsAndPositions = teamsAndPositions ?? (byte[])bob.Events.First(e => e.Code == 0).Content;
		int players = teamsAndPositions.Length / 2;
		int slot = teamsAndPositions[Array.IndexOf(teamsAndPositions, (byte)bob.ID) + players];
		bob.SetCustomProperties(new Hashtable { { PunTeams.TeamPlayerProp, (byte)(slot < players / 2 ? PunTeams.Team.blue : PunTeams.Team.red) } });
		Transform spawn = Battle.twoPlayerSpawnLocations[slot];
		return bob.Instantiate("MP_Ship_FlowerClass", spawn.position, spawn.rotation);
	}

	// Bob's depth charges go off over this player's submarine, held that deep, until it sinks or their number is spent.
	static void BobDepthCharges(PhotonRemotePlayer bob, int view, NavalVesselControl sub, int charges, float depth = -20f)
	{
		Vector3 below = new Vector3(sub.transform.position.x, depth, sub.transform.position.z);
		sub.enabled = false;
		sub.thisRigidbody.velocity = Vector3.zero;
		sub.thisRigidbody.position = sub.transform.position = below;
		for (int i = 0; i < charges && !sub.destroyed; i++) { bob.RPC(view, "Rpc_LaunchDepthChargeAtPoint", PhotonTargets.Others, new Vector3(below.x, 0f, below.z + 2f), Quaternion.identity, Vector3.zero, PhotonNetwork.time); Run("seconds 3"); }
	}

	// The player's own submarine is sunk at the surface where she was deployed: the ship is deployed there once her pieces have gone down.
	static void ShipFollowsTheSunkSubmarine(PhotonRemotePlayer bob, int view, NavalVesselControl sub)
	{
		Vector3 spawn = sub.transform.position;
		BobDepthCharges(bob, view, sub, 20, 0f);
		Assert.True(sub.destroyed);
		sub.enabled = true; // let go: her pieces go down as she drives them
		RunUntil(() => bob.Instantiations.Last().Method == "MP_Ship_FlowerClass", 900);
		Assert.All(sub.crashSeperationTransforms, piece => Assert.True(piece.position.y < -10f));
		Assert.Equal(VesselClass.FlowerClass, NavalVesselControl.currentNavalVessel.vesselClass);
		Vector3 ship = NavalVesselControl.currentNavalVessel.transform.position;
		Assert.True(Vector2.Distance(new Vector2(spawn.x, spawn.z), new Vector2(ship.x, ship.z)) < 1f);
	}

	[Fact]
	public void InTheBattleEachSeesTheOthersVesselMoveAHitOnTheSubmarineReachesTheOtherAndTheFleetSunkEndsIt()
	{
		PhotonRemotePlayer bob = BattleWithBob();
		GameManager hud = UnityEngine.Object.FindObjectOfType<GameManager>();
		Assert.True(hud.selectShipOrSubPopupGO.activeInHierarchy);
		Assert.NotEqual(PunTeams.Team.none, PhotonNetwork.player.GetTeam());
		Run("click DeployMPSub", "seconds 1");
		NavalVesselControl mine = NavalVesselControl.currentNavalVessel;
		Assert.Equal(VesselClass.TenchClass, mine.vesselClass);
		Assert.Equal("MP_Submarine_TenchClass", Assert.Single(bob.Instantiations).Method);
		// The Tench's HUD shows her ballast slider and no depth-charge button.
		Assert.True(hud.ballastTankSliderGO.activeInHierarchy);
		Run("click LaunchDepthChargeButtonClicked");
		Assert.Contains("nothing to click named LaunchDepthChargeButtonClicked", log.ToString());

		int view = BobDeploys(bob);
		Run("frames 3");
		NavalVesselControl his = UnityEngine.Object.FindObjectsOfType<NavalVesselControl>().Single(n => n != mine);
		Assert.Equal(VesselAllegiance.EnemyAllegiance, his.allegiance);
		// Bob's engine at full: his ship sails on this client; this client's state reaches Bob.
		Vector3 start = his.transform.position;
		for (int i = 0; i < 30; i++) { bob.SendSerialized(view, 0, 1f, 0f, 0f, 0f, true, 0f, 0f, 1f, 0f, 10f, 0f); Run("frames 3"); }
		Assert.True(Vector3.Distance(start, his.transform.position) > 1f);
		Assert.NotEmpty(bob.Serialized.Where(m => m.ViewID == mine.mpNavalVesselControl.photonView.viewID));

		// Bob's depth charge goes off over the submarine, held 20 m down: its damage reaches Bob.
		BobDepthCharges(bob, view, mine, 1);
		Run("seconds 7");
		Assert.True(mine.currentHealth < mine.health, "health " + mine.currentHealth);
		PhotonRemotePlayer.Message hit = bob.Rpcs.Last(r => r.Method == "Rpc_UpdatePlayerVesselHealth");
		Assert.Equal(mine.mpNavalVesselControl.photonView.viewID, hit.ViewID);
		// Deployed first, the submarine paid the match's oil: the ship's and the submarine's cost, 50 each.
		Assert.Equal(900, PluginManager.manager.playerdata.oil);

		// More of Bob's depth charges sink it: once the spawn point is clear the ship follows there, at no further cost.
		ShipFollowsTheSunkSubmarine(bob, view, mine);
		Assert.Equal(900, PluginManager.manager.playerdata.oil);
		// The Flower's HUD: the depth-charge button back, the ballast slider gone.
		Assert.True(hud.shipOnlyHudObjects[0].activeInHierarchy);
		Assert.False(hud.ballastTankSliderGO.activeInHierarchy);

		// Bob's ship sinks on his side and his fleet is lost: this player wins, is paid half as much again as the match's oil, and goes back to the lobby.
		bob.RPC(view, "Rpc_UpdatePlayerVesselHealth", PhotonTargets.Others, -1f);
		Run("frames 3");
		Assert.True(his.destroyed);
		bob.RaiseEvent(1, -1);
		Run("seconds 6");
		Assert.True(hud.levelCompletedScreenGO.activeInHierarchy);
		Run("click ContinueButtonClicked", "seconds 6");
		Assert.Equal("Menu", SceneManager.GetActiveScene().name);
		Assert.True(Menu.lobbyPopup.activeInHierarchy);
		Assert.Equal(VesselClass.TenchClass, Menu.playerDataMultiplayer.chosenSubmarine);
		Assert.Equal(1050, Menu.playerData.oil);
		NoErrors();
	}

	[Fact]
	public void TheShipsDepthChargesReachTheOtherPlayerAndWhenTheOtherTeamSinksThisPlayersFleetTheBattleIsLost()
	{
		PhotonRemotePlayer bob = BattleWithBob();
		Run("click DeployMPShip", "seconds 1");
		BobDeploys(bob);
		Run("frames 3");
		// The ship drops its depth charges here and on Bob's game.
		NavalVesselControl mine = NavalVesselControl.currentNavalVessel;
		Run("click LaunchDepthChargeButtonClicked", "frames 3");
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<DepthCharge>());
		PhotonRemotePlayer.Message drop = bob.Rpcs.First(r => r.Method == "Rpc_LaunchDepthChargeAtPoint");
		Assert.Equal(mine.mpNavalVesselControl.photonView.viewID, drop.ViewID);
		Assert.True(Vector3.Distance(mine.depthChargeLaunchPoints[0].position, (Vector3)drop.Args[0]) < 1f);
		// Bob's game announces his victory by fleet sunk.
		bob.RaiseEvent(1, 1);
		Run("seconds 6");
		GameManager hud = UnityEngine.Object.FindObjectOfType<GameManager>();
		Assert.True(hud.levelFailedScreenGO.activeInHierarchy);
		Assert.False(hud.levelCompletedScreenGO.activeInHierarchy);
		// A lost match leads back to the lobby, out of the room: Bob is dealt no new match.
		int deals = bob.Events.Count(e => e.Code == 0);
		Run("click RestartButtonClicked", "seconds 6");
		Assert.True(Menu.lobbyPopup.activeInHierarchy);
		Assert.False(PhotonNetwork.inRoom);
		Assert.Equal(VesselClass.TenchClass, Menu.playerDataMultiplayer.chosenSubmarine);
		Assert.Equal(deals, bob.Events.Count(e => e.Code == 0));
		Assert.Equal(new[] { bob.ID }, bob.ActorsInRoom);
		NoErrors();
	}

	// In Bob's room: Bob hosts, deals the teams and spawn points (himself slot 0, blue; this player slot 1, red) and deploys his ship.
	PhotonRemotePlayer JoinBobsBattle(out int view)
	{
		Connect();
		ChooseFleetAndOpenLobby();
		PhotonRemotePlayer bob = RemoteRoom("bobs", GameArea.FishingVillage);
		Run("seconds 3", "tap 234 360", "seconds 4");
		Assert.Equal("FishingVillage", SceneManager.GetActiveScene().name);
		Assert.False(PhotonNetwork.isMasterClient);
		RunUntil(() => bob.PlayerProperties.ContainsKey(PhotonNetwork.player.ID) && Equals(true, bob.PlayerProperties[PhotonNetwork.player.ID]["isLevelLoaded"]));
		byte[] teamsAndPositions = { (byte)bob.ID, (byte)PhotonNetwork.player.ID, 0, 1 };
		bob.RaiseEvent(0, teamsAndPositions);
		view = BobDeploys(bob, teamsAndPositions);
		Run("frames 3");
		Assert.Equal(PunTeams.Team.red, PhotonNetwork.player.GetTeam());
		return bob;
	}

	[Fact]
	public void InAnotherPlayersRoomTheSunkSubmarinesShipFollowsAndWhenTheHostLeavesHisVesselsSinkAndThePlayerLeftAloneWins()
	{
		PhotonRemotePlayer bob = JoinBobsBattle(out int view);
		Run("click DeployMPSub", "seconds 1");
		NavalVesselControl mine = NavalVesselControl.currentNavalVessel;
		NavalVesselControl his = UnityEngine.Object.FindObjectsOfType<NavalVesselControl>().Single(n => n != mine);
		ShipFollowsTheSunkSubmarine(bob, view, mine);
		bob.LeaveRoom();
		Run("frames 3");
		// The fled commander is named, and in the same frame the victory of the player left alone takes the notice; this player is the master
		// now and judges the match alone.
		Assert.Equal("ONE OF THE ENEMY COMMANDER Bob HAS FLED THE BATTLEFIELD", Battle.playerFledBattleFieldCP.checkPointStartMessage);
		Assert.Equal("Victory! The enemy fleet has been sunk!", GameManager.manager.notificationText.text);
		Assert.True(PhotonNetwork.isMasterClient);
		Run("seconds 6");
		Assert.True(his.destroyed);
		Assert.True(UnityEngine.Object.FindObjectOfType<GameManager>().levelCompletedScreenGO.activeInHierarchy);
		Run("click ContinueButtonClicked", "seconds 6");
		Assert.True(Menu.lobbyPopup.activeInHierarchy);
		Assert.Equal(1050, Menu.playerData.oil);
		NoErrors();
	}

	[Fact]
	public void InAnotherPlayersRoomTheHostDealsTheSpawnItsOilWellControlReachesThisPlayerAndItsOilWellVictoryIsThisPlayersDefeat()
	{
		PhotonRemotePlayer bob = JoinBobsBattle(out _);
		Run("click DeployMPShip", "seconds 1");
		Assert.Equal(Battle.twoPlayerSpawnLocations[1].position.z, NavalVesselControl.currentNavalVessel.transform.position.z, 1);
		// The host's control of the oil well is the other side's: negative here.
		bob.RaiseEvent(2, 0.5f);
		Run("frames 3");
		Assert.Equal(-0.5f, Battle.GetOilWellControlValue());
		// The host's taking of the well and his victory there are told to this player as the enemy's.
		bob.RaiseEvent(3, 1);
		Run("frames 3");
		Assert.Equal("The enemy has taken the oil well!", GameManager.manager.notificationText.text);
		bob.RaiseEvent(1, 2);
		Run("frames 3");
		Assert.Equal("Defeat! The enemy holds the oil well!", GameManager.manager.notificationText.text);
		Run("seconds 6");
		Assert.True(UnityEngine.Object.FindObjectOfType<GameManager>().levelFailedScreenGO.activeInHierarchy);
		// Its button leaves Bob's room for the lobby.
		Run("click RestartButtonClicked", "seconds 6");
		Assert.True(Menu.lobbyPopup.activeInHierarchy);
		Assert.False(PhotonNetwork.inRoom);
		Assert.Equal(new[] { bob.ID }, bob.ActorsInRoom);
		NoErrors();
	}

	[Fact]
	public void TheHostHoldingTheOilWellAloneTakesItsControlAndWins()
	{
		PhotonRemotePlayer bob = BattleWithBob();
		Run("click DeployMPShip", "seconds 1");
		BobDeploys(bob);
		Run("frames 3");
		Assert.Equal("Hold the oil well or sink the enemy fleet!", GameManager.manager.notificationText.text);
		// This player's ship at the well, Bob's far from it: the taking is told here and reaches Bob.
		NavalVesselControl mine = NavalVesselControl.currentNavalVessel;
		Vector3 well = Battle.multiplayerOilWellTransform.position;
		mine.thisRigidbody.position = mine.transform.position = new Vector3(well.x, mine.transform.position.y, well.z + 50f);
		Run("seconds 1");
		Assert.Equal("You have taken the oil well!", GameManager.manager.notificationText.text);
		Assert.Contains(bob.Events, e => e.Code == 3 && (int)e.Content == 1);
		Assert.True(Battle.GetOilWellControlValue() > 0f);
		Assert.Contains(bob.Events, e => e.Code == 2 && (float)e.Content > 0f);
		RunUntil(() => Battle.GetOilWellControlValue() == 1f);
		Run("frames 3");
		Assert.Equal("Victory! The oil well is yours!", GameManager.manager.notificationText.text);
		Run("seconds 6");
		Assert.True(UnityEngine.Object.FindObjectOfType<GameManager>().levelCompletedScreenGO.activeInHierarchy);
		// The victory reaches Bob once.
		Assert.Equal(2, Assert.Single(bob.Events, e => e.Code == 1).Content);
		NoErrors();
	}
}
