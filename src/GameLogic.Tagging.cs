// GameLogic: the other names ClickDetector's Detect*Click variants give TagPlayer (tag the player whose character was clicked).
public partial class GameLogic
{
	/// <summary>
	/// Each method in this group passes the player id unchanged to TagPlayer and keeps no state of
	/// its own, so any change to how tagging works belongs in TagPlayer rather than here.
	/// </summary>
	public static void MarkPlayer(int playerId) { TagPlayer(playerId); }
	public static void FlagPlayer(int playerId) { TagPlayer(playerId); }
	public static void HighlightPlayer(int playerId) { TagPlayer(playerId); }
	public static void TouchPlayer(int playerId) { TagPlayer(playerId); }
	public static void PingPlayer(int playerId) { TagPlayer(playerId); }
	public static void ChoosePlayer(int playerId) { TagPlayer(playerId); }
	public static void SelectPlayer(int playerId) { TagPlayer(playerId); }
	public static void NotifyPlayer(int playerId) { TagPlayer(playerId); }
	public static void CheckPlayer(int playerId) { TagPlayer(playerId); }
	public static void PassToPlayer(int playerId) { TagPlayer(playerId); }
	public static void ReportPlayer(int playerId) { TagPlayer(playerId); }
	public static void SignalPlayer(int playerId) { TagPlayer(playerId); }
	public static void AlertPlayer(int playerId) { TagPlayer(playerId); }
	/// <summary>
	/// The last of the forwarding names; one added later keeps every caller in step only if it also
	/// just calls TagPlayer.
	/// </summary>
	public static void TargetPlayer(int playerId) { TagPlayer(playerId); }
}
