// LevelData's other names for its pre-play data check (the setup variants in GamePlayManager.2 call it so).
public partial class LevelData {
	public void PreGamePlaySetup() { CorrectDataIfWrong(); }
	public void IntialSetup() { CorrectDataIfWrong(); }
}
