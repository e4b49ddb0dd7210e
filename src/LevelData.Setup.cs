// LevelData's other names for its pre-play data check (the setup variants in GamePlayManager.LevelSetup call it so).
public partial class LevelData {
	public void PreGamePlaySetup() { CorrectDataIfWrong(); }
	public void IntialSetup() { CorrectDataIfWrong(); }
}
