// Stand-in for the ads manager: it shows no ad and logs one line that one was asked for.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager();

	public void Show_AdmobInterstitial() => Debug.Log("Ads: AdMob interstitial asked for (no ad shown)");

	public void Show_Unity_Prority_ChartBoost() => Debug.Log("Ads: ChartBoost asked for (no ad shown)");
}
