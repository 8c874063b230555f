// Stand-in for the Batch SDK's Unity plug-in. No Batch server here: Deliver(offer) hands it an
// offer, and a started plug-in redeems it through RedeemAutomaticOffer.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Batch
{
	public class Config
	{
		public string IOSAPIKey;
		public string AndroidAPIKey;
	}

	public class Feature
	{
		public string Reference;
	}

	public class Resource
	{
		public string Reference;
		public int Quantity;
	}

	public class Offer
	{
		public List<Feature> Features = new List<Feature>();
		public List<Resource> Resources = new List<Resource>();
		public Dictionary<string, string> AdditionalParameters = new Dictionary<string, string>();
	}

	public class BatchPlugin : MonoBehaviour
	{
		Config config;

		public event Action<Offer> RedeemAutomaticOffer;

		public void StartPlugin(Config config) => this.config = config;

		public bool Deliver(Offer offer)
		{
			if (config == null || RedeemAutomaticOffer == null) return false;
			RedeemAutomaticOffer(offer);
			return true;
		}
	}
}
