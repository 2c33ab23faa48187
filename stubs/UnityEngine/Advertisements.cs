// Stand-in for the Unity Ads plug-in: no ad network; Show prints that a video ad was shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static bool isSupported => true;

		public static void Initialize(string gameId, bool testMode) => initialized = true;
		public static bool IsReady() => initialized;
		public static void Show() => Engine.Say("video ad");
	}
}
