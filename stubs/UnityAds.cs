// Stand-in for the Unity Ads SDK: no ad network here; ready once initialized.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;
		public static bool isSupported = true;
		public static bool allowPrecache;

		public static void Initialize(string gameId) => initialized = !string.IsNullOrEmpty(gameId);
		public static bool isReady() => initialized;
	}
}
