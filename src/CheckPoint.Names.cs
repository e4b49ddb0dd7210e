// CheckPoint's other names: the split GamePlayManager files arm and update a checkpoint under these.
public partial class CheckPoint {
	public void ActivateCheckpoint (GamePlayManager gpmScript) { EnableCheckPoint(gpmScript); }
	public void DJBGEEBKNDP (GamePlayManager gpmScript) { EnableCheckPoint(gpmScript); }
	public void UpdateCheckPoint () { ValidateCheckPoint(); }
	public void BNMCGBKBAOH () { ValidateCheckPoint(); }
}
