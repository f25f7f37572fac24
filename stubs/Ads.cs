// Stand-in for the AdMob and Chartboost ad plug-ins: ad services, not rebuilt. Each call prints
// what was asked of the service.
using UnityEngine;

public class AdmobAd {
	public enum BannerAdType { BANNER, SMART }
	public enum AdLayout { BOTTOM }

	static AdmobAd instance;
	public static AdmobAd Instance () => instance ?? (instance = new AdmobAd());

	public void EnableAd () => Debug.Log("AdMob EnableAd");
	public void LoadBannerAd (BannerAdType adType, AdLayout layout) => Debug.Log("AdMob LoadBannerAd " + adType + " " + layout);
	public void RefreshBannerAd () => Debug.Log("AdMob RefreshBannerAd");
	public void ShowBannerAd () => Debug.Log("AdMob ShowBannerAd");
	public void LoadInterstitialAd () => Debug.Log("AdMob LoadInterstitialAd");
}

public class ChartboostAd {
	static ChartboostAd instance;
	public static ChartboostAd Instance () => instance ?? (instance = new ChartboostAd());

	public void LoadInterstitialAd () => Debug.Log("Chartboost LoadInterstitialAd");
	public void ShowRewardedVideoAd () => Debug.Log("Chartboost ShowRewardedVideoAd");
}
