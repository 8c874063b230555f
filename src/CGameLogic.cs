/*
 * Holds the single CPlayer and links to each part. On the first frame, Start builds each part on a
 * new GameObject and points its _GameLogic back here, adding CAdMob beside CAds and the Batch
 * plug-in beside CBatch.
 */
using UnityEngine;

public class CGameLogic : MonoBehaviour
{
	public CPlayer _Player = new CPlayer();
	public CEtcetera _Etcetera;
	public CShopScreen _ShopScreen;
	public CAds _Ads;
	public CBatch _Batch;
	public RewardAd _RewardAd;

	// Creates the parts that the scene holds, joins them and sets them going.
	void Start()
	{
		_Etcetera = new GameObject("Etcetera").AddComponent<CEtcetera>();
		_Etcetera._GameLogic = this;
		_ShopScreen = new GameObject("Shop screen").AddComponent<CShopScreen>();
		_ShopScreen._GameLogic = this;

		GameObject ads = new GameObject("Ads");
		_Ads = ads.AddComponent<CAds>();
		_Ads._GameLogic = this;
		_Ads._AdProvider = ads.AddComponent<CAdMob>();
		_Ads._InputBlocker = new GameObject("Input blocker");
		_Ads._InputBlocker.SetActive(false);

		GameObject batch = new GameObject("Batch");
		_Batch = batch.AddComponent<CBatch>();
		_Batch._GameLogic = this;
		_Batch.BatchPlugin = batch.AddComponent<Batch.BatchPlugin>();

		_RewardAd = new GameObject("Reward ad").AddComponent<RewardAd>();

		// The Init calls come last, after every link, provider and blocker above is set.
		_Ads.Init();
		_Batch.Init();
		_RewardAd.init();
	}
}
