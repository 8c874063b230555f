/*
 * Starts the Batch plugin and grants rewards from its automatic offers. The redeem handler is
 * subscribed before StartPlugin so that offers delivered during start are handled. Each offer may
 * add coins and the ad-free flag through one known feature reference, add coins for every resource
 * tagged COINS, and show a popup when it carries a reward message.
 */
using System;
using UnityEngine;

public class CBatch : CInteractionBase {
	public Batch.BatchPlugin BatchPlugin;

	public void Init() {
		UnityEngine.Debug.Log ("Initializing Batch");
		BatchPlugin.RedeemAutomaticOffer += BatchRedeemAutomaticOffer;

		Batch.Config config = new Batch.Config();

		config.IOSAPIKey = "YOUR_BATCH_IOS_API_KEY";
		config.AndroidAPIKey = "YOUR_BATCH_ANDROID_API_KEY";

		BatchPlugin.StartPlugin(config);
	}

	void BatchRedeemAutomaticOffer(Batch.Offer offer)
	{
		// loop over the features of the offer
		foreach (Batch.Feature feature in offer.Features)
		{
			string featureReference = feature.Reference;
			UnityEngine.Debug.Log("Batch redeem: " + featureReference);
			// This feature grants 250 coins and sets the player ad-free.
			if(featureReference.Equals("cz.garnezo.iconic.purchase2")) {
				_GameLogic._ShopScreen.IncrementCoins(250);
				_GameLogic._Player._AdFree = true;
			}
		}
		
		// loop over the resources of the offer
		foreach (Batch.Resource resource in offer.Resources)
		{
			string resourceReference = resource.Reference;
			int resourceQuantity = resource.Quantity;

			if(resourceReference.Equals("COINS")) {
				_GameLogic._ShopScreen.IncrementCoins(resourceQuantity);
			}
		}

		// Only the reward_message parameter is read; other additional parameters are ignored.
		if(offer.AdditionalParameters.ContainsKey("reward_message")) {
			_GameLogic._Etcetera.ShowPopUp("Special reward", offer.AdditionalParameters["reward_message"], "Cool!", true);
		}
	}
}
