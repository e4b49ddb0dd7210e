// The start's services the menu and the missions call under other names: the plugin panel, the full-version purchase, analytics reports.
using UnityEngine;

public partial class PluginManager : MonoBehaviour {

	// The ad network's full-screen panel, when one is loaded.
	public void ShowPluginPanel () {
		LogEvent ("PluginPanel Button Clicked");
		ShowInterstitialAd ();
	}

	// The IAP screen's full-version button buys the largest oil pack, which also turns the ads off; billing answers whether it was paid.
	public void CallIapOnUserConditionalClick () { BuyContainerOfOil (); }

	// A vessel bought with in-game dollars.
	public void ReportPurchase () {
		LogEvent ("Vessel Purchased");
	}

	public void SendAnalyticsEvent (string what, VesselClass vessel) { LogVesselChange (what, vessel); }
	public void CBCGHHEAJCO (string what, VesselClass vessel) { LogVesselChange (what, vessel); }
	public void RecordGoogleAnalyticsEvent (string what, GameLevelData level) { LogLevel (what, level); }
	public bool BFICABIABHD () { return IsConnectedToGP (); }
	public void ENBNPGPDKHE () { MPGameStartOilReduce (); }
}
