/*
 * Decides when to show an interstitial from the primary provider and blocks input while it is up.
 * PromptInterstitial checks the ad-free flag, a count of skipped prompts, the time since the last
 * ad and a per-session cap. When it shows an ad, it enables _InputBlocker and waits for the
 * provider's close event. Otherwise it may ask for a review and unblocks at once. Resuming the app
 * resets the timer and the session count.
 */
using UnityEngine;
using System;

public interface IAdProvider
{

	event Action _AdClosedEvent;

	void Init();
	void ShowInterstitial();
	void CacheInterstitial();
	bool HasInterstitial();

}

public class CAds : CInteractionBase
{

	public IAdProvider _AdProvider;
	public IAdProvider _AdProvider_1;
	public GameObject _InputBlocker; // Ignore buttons clicks (otherwise it will continue from the point ad occured) until we receive onAdClosed event

	public event Action _AdClosedEvent;

	private float lastInterstitialTime;
	private int interstitialsInSession;

	// Use this for initialization
	public void Init()
	{
		_AdProvider.Init();
		lastInterstitialTime = Time.time;
	}

	void OnApplicationPause(bool paused)
	{
		// Only the resume transition resets state, so time spent paused does not count toward the
		// interval.
		if (!paused)
		{
			lastInterstitialTime = Time.time;
			interstitialsInSession = 0;
		}
	}

	public void PromptInterstitial() {
		CPlayer player = _GameLogic._Player;
		if (!player._AdFree) {
			// Requires a ready ad and fewer than three ads this session, plus either more than
			// four skipped prompts with over 120 s elapsed, or over 300 s regardless. Example:
			// _NoAdShown 5 at 150 s shows an ad; _NoAdShown 2 at 150 s does not.
			if ((player._NoAdShown > 4 && IsTimeForInterstitial(false) || IsTimeForInterstitial(true)) && _AdProvider.HasInterstitial()){
				print (CGameScreen.flag + "CAds Flag");
				_InputBlocker.SetActive(true);
				_AdProvider.ShowInterstitial();
				// Removing before adding keeps exactly one subscription of onAdClosed, however
				// many times an ad is shown.
				_AdProvider._AdClosedEvent-=onAdClosed;
				_AdProvider._AdClosedEvent+=onAdClosed;
				player._NoAdShown = 0;
				lastInterstitialTime = Time.time;
				interstitialsInSession++;
			} else {
				if(!player._RateDone){
					_GameLogic._Etcetera.AskForReview();
				}
				onAdClosed();
			}
		} else {
			if(!player._RateDone){
				_GameLogic._Etcetera.AskForReview();
			}
			onAdClosed();
		}
	}

	private bool IsTimeForInterstitial(bool forced)
	{
		int time = 120;
		if (forced) {
			time = 300;
		}
		if (Time.time - lastInterstitialTime > time && interstitialsInSession < 3)
		{
			return true;
		}

		return false;
	}

	private void onAdClosed() {
		_InputBlocker.SetActive(false);
	}
}
