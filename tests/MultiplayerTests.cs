using System;
using System.IO;
using System.Linq;
using ExitGames.Client.Photon.LoadBalancing;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Hashtable = ExitGames.Client.Photon.Hashtable;

// Multiplayer from the menu's multiplayer button, as a player does it, over the Photon loopback; the other player is a second in-process client.
public class MultiplayerTests : Stage, IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	public MultiplayerTests() { Console.SetOut(log); }

	// The game's statics start over, as in a new process.
	public void Dispose()
	{
		Console.SetOut(console);
		MultiplayerManager.connectionInitiated = false;
		GameManager.isMultiplayerGame = false;
	}

	static MainMenuControl Menu => UnityEngine.Object.FindObjectOfType<MainMenuControl>();

	static void Run(params string[] lines) { foreach (string line in lines) Player.Run(line); }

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

	// The multiplayer button connects, then asks for a nickname once; the player types one and goes on to the vessel choice.
	void Connect(string nickName = "Ahab")
	{
		Start();
		Run("click MultiplayerButton", "seconds 1");
		Menu.nickNameAskFromUserInput.value = nickName;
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

	static MPRoomIconScript[] JoinIcons => UnityEngine.Object.FindObjectsOfType<MPRoomIconScript>().Where(r => r.joinRoomButtonCollider.enabled).ToArray();

	void NoErrors()
	{
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.DoesNotContain("Error:", log.ToString());
	}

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
		Connect();
		ChooseFleetAndOpenLobby();
		// Only the create-room icon while no room is open.
		Assert.Empty(JoinIcons);
		PhotonRemotePlayer bob = RemoteRoom("bobs", GameArea.BaseCharlie);
		Run("seconds 3");
		MPRoomIconScript room = Assert.Single(JoinIcons);
		Assert.Equal("1/2", room.roomOccupancy.text);
		Assert.Equal("1 vs 1", room.roomType.text);

		UICamera.Click(room.joinRoomButtonCollider.gameObject);
		RunUntil(() => PhotonNetwork.inRoom);
		Assert.Equal("bobs", PhotonNetwork.room.Name);
		RunUntil(() => bob.ActorsInRoom.Length == 2);
		Assert.Equal(2, PhotonNetwork.room.PlayerCount);
		Assert.Equal("Ahab", bob.PlayerProperties[PhotonNetwork.player.ID][ActorProperties.PlayerName]);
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
	public void QuickGameJoinsTheOpenRoomOfThePlayersTierElseCreatesOne()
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
}
