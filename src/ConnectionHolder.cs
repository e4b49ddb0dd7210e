// The menu's view of the multiplayer connection it asked for.
public class ConnectionHolder
{
	public static readonly ConnectionHolder connector = new ConnectionHolder();
	public bool connectedYet => MultiplayerConnection.isConnected;
}
