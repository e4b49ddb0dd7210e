// MPVesselHolderScript: showing whether the lobby slot is the selected one (ship or submarine).
public partial class MPVesselHolderScript
{
	public void ShowSelected()
	{
		notSelectedBG.enabled = false;
	}

	public void HideSelected()
	{
		notSelectedBG.enabled = true;
	}
}
