// Shows an interstitial ad between scenes, through the game's plugin manager.
public static class AdManager
{
	public static void ShowAdvertisement()
	{
		if (PluginManager.manager) PluginManager.manager.ShowInterstitialAd();
	}
}
