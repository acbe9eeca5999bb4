// Stand-in for the ad manager (TsAdsManager): no ad service is reached here, so each call shows no ad
// and prints one line that names it.
using UnityEngine;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial () => Engine.Print ("ad: TsAdsManager.InitializeAdmobInterstitial (no ad service here)");

	public static void ShowAdmobInterstitial () => Engine.Print ("ad: TsAdsManager.ShowAdmobInterstitial (no ad service here)");

	public static void ShowChartboost () => Engine.Print ("ad: TsAdsManager.ShowChartboost (no ad service here)");

	public static void ShowUnityAd () => Engine.Print ("ad: TsAdsManager.ShowUnityAd (no ad service here)");
}
