/*
 * Wraps the Google Mobile Ads interstitial behind IAdProvider. Init, and every close, starts a
 * load through CacheInterstitial, which drops the current ad object so that the getter builds a
 * fresh one with all six SDK events wired to this class's handlers. The load and fail handlers set
 * hasInterstitial, which HasInterstitial reports. The close handler raises _AdClosedEvent and then
 * starts the next load.
 */
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine;

public class CAdMob : MonoBehaviour, IAdProvider
{
	private InterstitialAd interstitial;
	/// <summary>
	/// Set true by the load callback and false by the fail callback.
	/// </summary>
	private bool hasInterstitial = false;
	private string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID"; // Interstitial ad unit

	public event Action _AdClosedEvent;

	// Use this for initialization
	public void Init()
	{
		CacheInterstitial();
	}

	private void interstitialCached()
	{
		UnityEngine.Debug.Log ("CAdMob: Interstitial cached");
		hasInterstitial = true;
	}

	private void interstitialFailed(string error)
	{
		UnityEngine.Debug.LogWarning ("CAdMob: interstitialFailedToReceiveAdEvent: " + error);
		hasInterstitial = false;
	}

	private void didCloseInterstitialEvent()
	{
		if (_AdClosedEvent != null) _AdClosedEvent();
	}
	
	public void CacheInterstitial()
	{
		// Clearing the field makes the getter create and wire a new ad object for this request.
		interstitial = null;
		AdRequest request = new AdRequest.Builder().Build();
		getInterstitialViewInstance().LoadAd (request);
	}
	
	public void ShowInterstitial()
	{
		
		MonoBehaviour.print ("Interstitial show:: " + interstitial.IsLoaded());
		interstitial.Show();
	}

	public bool HasInterstitial()
	{
		return hasInterstitial;
	}

	/// <summary>
	/// Builds the ad object lazily and subscribes its handlers once per object, so repeated calls
	/// while the field is set return the same wired instance.
	/// </summary>
	InterstitialAd getInterstitialViewInstance() {
		// Create an interstitial.
		if (interstitial == null)  {
			interstitial = new InterstitialAd(adUnitId);

			interstitial.AdLoaded += HandleInterstitialLoaded;
			interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
			interstitial.AdOpened += HandleInterstitialOpened;
			interstitial.AdClosing += HandleInterstitialClosing;
			interstitial.AdClosed += HandleInterstitialClosed;
			interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		}
		
		
		return interstitial;
	}

		public void HandleInterstitialLoaded(object sender, System.EventArgs args)
		{
			interstitialCached();
		}
		
		public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			interstitialFailed(args.Message);
		}
		
		public void HandleInterstitialOpened(object sender, System.EventArgs args)
		{
		}
		
		void HandleInterstitialClosing(object sender, System.EventArgs args)
		{
		}
		
		/// <summary>
		/// The closed event is raised before the reload starts, so listeners run before the new
		/// request is issued.
		/// </summary>
		public void HandleInterstitialClosed(object sender, System.EventArgs args)
		{
			didCloseInterstitialEvent();
			RequestInterstitial();
		}
	
			public void RequestInterstitial()
			{
				CacheInterstitial();
			}
			
			private AdRequest createAdRequest() {
				return new AdRequest.Builder()
					.Build();
			}
	
	public void DestroyInterstitialViewInstance() {
		getInterstitialViewInstance().Destroy();
	}
	
	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
	}
}
