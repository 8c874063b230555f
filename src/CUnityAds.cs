/*
 * Unity Ads implementation of IAdProvider. Init enables precaching and initializes the SDK only on
 * supported platforms, and HasInterstitial reports the SDK's readiness.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class CUnityAds : MonoBehaviour, IAdProvider
{
	public event Action _AdClosedEvent;

	public void Init()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.allowPrecache = true;
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		}
		else
		{
			// On unsupported platforms nothing is initialized and only this log line is written.
			Debug.Log("Platform not supported");
		}
	}

	public void ShowInterstitial()
	{
	}

	public void CacheInterstitial()
	{

	}

	public bool HasInterstitial()
	{
		return Advertisement.isReady();
	}
}
