// Stand-in for the Heyzap SDK's rewarded video: no ad network here. A fetched tag is available;
// showing an available tag reports "show" to the listener and uses it up.
using System.Collections.Generic;

public static class HZIncentivizedAd
{
	public delegate void AdDisplayListener(string adState, string adTag);

	static readonly HashSet<string> fetched = new HashSet<string>();
	static AdDisplayListener listener;

	public static void fetch(string tag) => fetched.Add(tag);
	public static bool isAvailable(string tag) => fetched.Contains(tag);
	public static void setDisplayListener(AdDisplayListener displayListener) => listener = displayListener;

	public static void show(string tag)
	{
		if (fetched.Remove(tag)) listener?.Invoke("show", tag);
	}
}
