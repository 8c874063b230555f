using UnityEngine;

public class LinkToWB : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity calls this on a click only if the GameObject has a collider. The event is logged
	/// before the store page opens.
	/// </summary>
	public void OnMouseDown(){
		Debug.Log ("Click");
		KHD.SingletonCrossSceneAutoCreate<KHD.FlurryAnalytics>.Instance.LogEvent("WB Banner Clicked");
		Application.OpenURL("market://details?id=com.lannetra.wb");
	}
}
