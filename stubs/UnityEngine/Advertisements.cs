// Stand-in for the Unity Ads SDK: no ad is ever ready or shown, unless a test sets TestResult.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions { public Action<ShowResult> resultCallback; }

	public static class Advertisement
	{
		// For tests only: the result that Show reports (and IsReady true) while set.
		public static ShowResult? TestResult;
		public static void Initialize(string appId) { }
		public static bool IsReady() { return TestResult != null; }
		public static void Show(string zoneId, ShowOptions options) { options?.resultCallback?.Invoke(TestResult ?? ShowResult.Failed); }
	}
}
