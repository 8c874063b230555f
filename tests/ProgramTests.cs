using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class ProgramTests : GameTest
{
	/// <summary>
	/// The counts of these lines tell whether an interstitial, or the review pop-up from
	/// CEtcetera.AskForReview, appeared.
	/// </summary>
	const string AdShown = "Interstitial show:: True";
	const string Review = "Pop-up: Rate us | Do you like the game? Rate it in the store! | Rate";

	[Fact]
	public void StartCreatesJoinsAndStartsTheParts()
	{
		CGameLogic logic = StartGame();

		Assert.True(Shows("Initializing Batch"));
		// A single 'cached' line means the start loads exactly one interstitial.
		Assert.Equal(1, Shown("CAdMob: Interstitial cached"));
		Assert.Same(logic, logic._Ads._GameLogic);
		Assert.Same(logic, logic._Batch._GameLogic);
		Assert.Same(logic, logic._Etcetera._GameLogic);
		Assert.Same(logic, logic._ShopScreen._GameLogic);
		Assert.IsType<CAdMob>(logic._Ads._AdProvider);
		Assert.True(logic._Ads._AdProvider.HasInterstitial());
		Assert.False(logic._Ads._InputBlocker.activeSelf);
	}

	[Fact]
	public void AdFreePlayerGetsNoAdAndIsAskedForAReviewOnce()
	{
		CGameLogic logic = StartGame();
		logic._Player._AdFree = true;
		logic._Player._NoAdShown = 10;
		// One frame of 301 s moves the clock past the 300 s tested below.
		Engine.Frame(301);

		logic._Ads.PromptInterstitial();
		logic._Ads.PromptInterstitial();

		Assert.Equal(0, Shown(AdShown));
		Assert.Equal(1, Shown(Review));
		Assert.True(logic._Player._RateDone);
		Assert.False(logic._Ads._InputBlocker.activeSelf);
	}

	[Fact]
	public void AdAfter300SecondsBlocksInputUntilThePlayerClosesIt()
	{
		CGameLogic logic = StartGame();
		logic._Player._NoAdShown = 2;
		// A 299 s frame shows no ad and 2 s more show one; showing turns on the input blocker and
		// resets _NoAdShown.
		Engine.Frame(299);
		logic._Ads.PromptInterstitial();
		Assert.Equal(0, Shown(AdShown));

		Engine.Frame(2);
		logic._Ads.PromptInterstitial();
		Assert.Equal(1, Shown(AdShown));
		Assert.True(logic._Ads._InputBlocker.activeSelf);
		Assert.Equal(0, logic._Player._NoAdShown);

		Engine.Frame();
		Assert.True(logic._Ads._InputBlocker.activeSelf);
		// CloseShown is true only with an ad on screen; closing it must hide the blocker and load
		// again, which gives the second 'cached' line.
		Assert.True(InterstitialAd.CloseShown());
		Assert.False(logic._Ads._InputBlocker.activeSelf);
		Assert.Equal(2, Shown("CAdMob: Interstitial cached"));
		Assert.True(logic._Ads._AdProvider.HasInterstitial());
	}

	[Fact]
	public void MoreThanFourLevelsAnd120SecondsGiveAnAd()
	{
		CGameLogic logic = StartGame();
		// 119 s with 5 levels, then 121 s with 4, show nothing; 5 levels at 121 s show one ad.
		logic._Player._NoAdShown = 5;
		Engine.Frame(119);
		logic._Ads.PromptInterstitial();
		Engine.Frame(2);
		logic._Player._NoAdShown = 4;
		logic._Ads.PromptInterstitial();
		Assert.Equal(0, Shown(AdShown));
		Assert.False(logic._Ads._InputBlocker.activeSelf);

		logic._Player._NoAdShown = 5;
		logic._Ads.PromptInterstitial();
		Assert.Equal(1, Shown(AdShown));
	}

	[Fact]
	public void AtMostThreeAdsASessionAndAResumeStartsANewOne()
	{
		CGameLogic logic = StartGame();
		// Four rounds of 301 s, each ad closed, may show only three ads.
		for (int i = 0; i < 4; i++)
		{
			Engine.Frame(301);
			logic._Ads.PromptInterstitial();
			InterstitialAd.CloseShown();
		}
		Assert.Equal(3, Shown(AdShown));

		// A pause and resume must start a new session: the 300 s wait holds again, with no ad at
		// 299 s and one at 301 s.
		Engine.Pause(true);
		Engine.Pause(false);
		Engine.Frame(299);
		logic._Ads.PromptInterstitial();
		Assert.Equal(3, Shown(AdShown));
		Engine.Frame(2);
		logic._Ads.PromptInterstitial();
		Assert.Equal(4, Shown(AdShown));
	}

	[Fact]
	public void FailedLoadLogsItsWarningAndCachesNothing()
	{
		CAdMob adMob = (CAdMob)StartGame()._Ads._AdProvider;

		adMob.HandleInterstitialFailedToLoad(null, new AdFailedToLoadEventArgs { Message = "No fill" });

		Assert.True(Shows("Warning: CAdMob: interstitialFailedToReceiveAdEvent: No fill"));
		Assert.False(adMob.HasInterstitial());
	}

	[Fact]
	public void RedeemedOfferReachesThePlayer()
	{
		CGameLogic logic = StartGame();
		Batch.Offer offer = new Batch.Offer();
		offer.Features.Add(new Batch.Feature { Reference = "cz.garnezo.iconic.purchase2" });
		offer.Resources.Add(new Batch.Resource { Reference = "COINS", Quantity = 40 });
		offer.AdditionalParameters["reward_message"] = "Welcome back";

		Assert.True(logic._Batch.BatchPlugin.Deliver(offer));

		Assert.Equal(290, logic._Player._Coins);
		Assert.True(logic._Player._AdFree);
		Assert.Equal(1, Shown("Pop-up: Special reward | Welcome back | Cool!"));
	}

	[Fact]
	public void UnknownOfferChangesNothing()
	{
		CGameLogic logic = StartGame();
		Batch.Offer offer = new Batch.Offer();
		offer.Features.Add(new Batch.Feature { Reference = "other.feature" });
		offer.Resources.Add(new Batch.Resource { Reference = "GEMS", Quantity = 40 });

		logic._Batch.BatchPlugin.Deliver(offer);

		Assert.Equal(0, logic._Player._Coins);
		Assert.False(logic._Player._AdFree);
		Assert.False(Shows("Pop-up"));
	}

	[Fact]
	public void RewardedVideoIsAvailableAfterTheStartAndShows()
	{
		CGameLogic logic = StartGame();
		// Start must leave a video fetched; showing it reports 'show' once and uses it up.
		Assert.True(logic._RewardAd.isAvailable());

		logic._RewardAd.showRewardAd();

		Assert.Equal(1, Shown("show"));
		Assert.False(logic._RewardAd.isAvailable());
	}
}
