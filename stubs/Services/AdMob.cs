// Third-party stand-in: Google AdMob (GoogleMobileAds.Api); every load fails on a later frame with a no-fill error, so no ad is shown.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top = 0, Bottom = 1, TopLeft = 2, TopRight = 3, BottomLeft = 4, BottomRight = 5, Center = 6 }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	// Sent with OnAdRewarded, which never happens here.
	public class Reward : EventArgs { }

	// What the three ad kinds share: a load that fails with an error callback.
	public abstract class AdBase
	{
		/// <summary>
		/// OnAdLoaded and OnAdClosed are never raised in this stub, unlike the SDK, which raises
		/// them after a successful load and after an ad is dismissed.
		/// </summary>
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;
		protected string adUnitId;

		protected void FailLoad(string kind)
		{
			ServiceCallbacks.Log("AdMob", kind + " '" + adUnitId + "' failed to load: No fill");
			ServiceCallbacks.Later(() => ServiceCallbacks.Raise(OnAdFailedToLoad, this, new AdFailedToLoadEventArgs { Message = "No fill" }));
		}
	}

	public class BannerView : AdBase
	{
		public bool visible { get; private set; }
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { FailLoad("banner"); }
		/// <summary>
		/// Show and Hide only flip visible here, while the SDK draws or hides the banner on screen.
		/// </summary>
		public void Show() { visible = true; }
		public void Hide() { visible = false; }
		public void Destroy() { visible = false; }
	}

	public class InterstitialAd : AdBase
	{
		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { FailLoad("interstitial"); }
		public bool IsLoaded() { return false; }
		public void Show() { ServiceCallbacks.Log("AdMob", "interstitial '" + adUnitId + "' is not loaded"); }
		public void Destroy() { }
	}

	public class RewardBasedVideoAd : AdBase
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		RewardBasedVideoAd() { }
		public void LoadAd(AdRequest request, string adUnitId) { this.adUnitId = adUnitId; FailLoad("rewarded video"); }
		public void Show() { ServiceCallbacks.Log("AdMob", "rewarded video '" + adUnitId + "' is not loaded"); }
	}
}
