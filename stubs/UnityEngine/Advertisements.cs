// Stand-in for the Unity Ads SDK: an ad is always ready and, once shown, finishes, unless a test sets TestResult.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions { public Action<ShowResult> resultCallback; }

	public static class Advertisement
	{
		// For tests only: the result that Show reports while set.
		public static ShowResult? TestResult;
		public static void Initialize(string appId) { }
		public static bool IsReady() { return true; }
		public static void Show(string zoneId, ShowOptions options) { options?.resultCallback?.Invoke(TestResult ?? ShowResult.Finished); }
	}
}
