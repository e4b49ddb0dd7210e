// Texts gameplay shows in its popups.
public class TextBank
{
	public static readonly TextBank textBank = new TextBank();
	// The code never shows this text: it says what its name says.
	public string PhotonMasterClientConnectingUnderProcess = "Connecting to the multiplayer server...";
}
