// Stand-in for the ads service's TsAdsManager. An ad service is not rebuilt here: no ad is shown
// and no store page opens; each call only says through Debug.Log what was asked for.
using UnityEngine;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial () { Debug.Log ("TsAdsManager: interstitial set up (stand-in, no ad)"); }
	public static void ShowUnityAd () { Debug.Log ("TsAdsManager: video ad asked for (stand-in, no ad)"); }
	public static void ShowChartboost () { Debug.Log ("TsAdsManager: interstitial asked for (stand-in, no ad)"); }
	public static void RateUs () { Debug.Log ("TsAdsManager: rating page asked for (stand-in, no store page)"); }
}
