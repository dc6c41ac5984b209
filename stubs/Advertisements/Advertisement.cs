// Stand-in for Unity Ads: no ad network here. Ready once initialised; Show completes at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
		public bool pause;
	}

	public static class Advertisement
	{
		public static bool allowPrecache;
		public static bool isInitialized { get; private set; }
		public static bool isShowing { get { return false; } }
		public static void Initialize(string appId, bool testMode) { isInitialized = true; }
		public static bool isReady(string zoneId) { return isInitialized; }
		public static bool isReady() { return isInitialized; }
		public static void Show(string zoneId, ShowOptions options)
		{
			// This reports Finished at once with no ad played; Unity Ads reports when the ad ends.
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
