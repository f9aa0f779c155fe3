// Stand-in for the ad services (Chartboost, AdMob): no network, each call says which ad it would show.
using UnityEngine;

public class AdsHandler
{
	public static readonly AdsHandler Instance = new AdsHandler();

	public void ShowChartboost()
	{
		Debug.Log("Ad: Chartboost interstitial");
	}

	public void ShowAdmobInterstitial()
	{
		Debug.Log("Ad: AdMob interstitial");
	}

	public void InitializeAdmobBanner()
	{
		Debug.Log("Ad: AdMob banner");
	}
}
