/*
 * Forwards ad requests to the ChartboostAd and AdmobAd singletons through one shared instance that
 * Awake registers and keeps across scene loads.
 */
using UnityEngine;

public class AdManagerScript : MonoBehaviour {
	public static AdManagerScript instance;

	// Use this for initialization
	void Awake (){
		// Only the first copy registers; later copies are not destroyed.
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad(this);
		}
	}


	// Chartboost
	public void ShowChartboostAd (){
		ChartboostAd.Instance().LoadInterstitialAd();
	}

	public void ShowChartboostRewardedAd (){
		ChartboostAd.Instance().ShowRewardedVideoAd();
	}



	// AdMob
	public void ShowAdmobInterstitialAd (){
		AdmobAd.Instance().LoadInterstitialAd();
	}

	public void ShowAdmobBannerAd () {
		AdmobAd.Instance().EnableAd();

		// Differs from the thin banner only in this type; both enable ads, load at the bottom,
		// refresh, then show.
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SMART,
		                                AdmobAd.AdLayout.BOTTOM);
		AdmobAd.Instance().RefreshBannerAd();
		AdmobAd.Instance().ShowBannerAd();
	}

	public void ShowAdmobThinBannerAd () {
		AdmobAd.Instance().EnableAd();
		
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.BANNER,
		                                AdmobAd.AdLayout.BOTTOM);
		AdmobAd.Instance().RefreshBannerAd();
		AdmobAd.Instance().ShowBannerAd();
	}
}
