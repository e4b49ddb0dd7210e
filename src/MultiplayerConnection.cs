// Whether the game is connected to the multiplayer server.
public static class MultiplayerConnection
{
	public static bool isConnected => PhotonNetwork.connected;
}
