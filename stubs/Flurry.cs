// Stand-in for the Flurry analytics plug-in: no analytics server here, an event is written on the console.
using UnityEngine;

namespace KHD
{
	public class SingletonCrossSceneAutoCreate<T> where T : class, new()
	{
		static T instance;
		public static T Instance => instance ??= new T();
	}

	public class FlurryAnalytics
	{
		public void LogEvent(string eventName) => Debug.Log("Flurry event: " + eventName);
	}
}
