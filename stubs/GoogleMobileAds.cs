// Stand-in for the Google Mobile Ads SDK (AdMob). No ad network here: a load fills at once; a shown
// ad stays on screen until the player closes it through CloseShown(), which uses the ad up.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class InterstitialAd
	{
		static InterstitialAd shown;
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = !string.IsNullOrEmpty(adUnitId);
			if (loaded) AdLoaded?.Invoke(this, EventArgs.Empty);
			else AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "Invalid ad unit id" });
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded || shown != null) return;
			shown = this;
			AdOpened?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() => loaded = false;

		// The player closes the ad on screen, if there is one.
		public static bool CloseShown()
		{
			InterstitialAd ad = shown;
			if (ad == null) return false;
			shown = null;
			ad.loaded = false;
			ad.AdClosing?.Invoke(ad, EventArgs.Empty);
			ad.AdClosed?.Invoke(ad, EventArgs.Empty);
			return true;
		}
	}
}
