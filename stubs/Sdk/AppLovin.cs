// Stand-in for the AppLovin ads SDK: ads are not shown, so nothing is loaded.
public static class AppLovin
{
	public static void LoadRewardedInterstitial() { }
}
