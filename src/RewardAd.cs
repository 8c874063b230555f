using UnityEngine;

public class RewardAd : MonoBehaviour {
	public HZIncentivizedAd.AdDisplayListener ad;


	// Use this for initialization
	public void init () {
		// The fetch, the availability check and the show all use the "default" tag. A change to it
		// must be made in every place.
		HZIncentivizedAd.fetch ("default");

		// The listener handles only the states "show", "incentivized_result_complete" and
		// "fetch_failed".
		ad = new HZIncentivizedAd.AdDisplayListener (
			(adState, adTag) =>  {

			if(adState.Equals("show")) {
				print ("show");
			}


			if(adState.Equals("incentivized_result_complete")) {
				//people who watch the entire video will end up here
			}

			if(adState.Equals("fetch_failed")) {
				print ("fetch failed");
			}
		});

		HZIncentivizedAd.setDisplayListener (ad);
	}

	public bool isAvailable() {
		return HZIncentivizedAd.isAvailable ("default");
	}
	
	public void showRewardAd() {
		HZIncentivizedAd.show ("default");
	}
	
	public void onComplete() {
	} 
}
