// Stand-in for the game's ad networks (not an ad service): each call only writes one Debug.Log line
// naming the call, so that the host and the tests see which ad the game asked for.
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    public void ShowBannerAtTopLeft() => Debug.Log("AdsManager.ShowBannerAtTopLeft");
    public void ShowBannerAtBottomRight() => Debug.Log("AdsManager.ShowBannerAtBottomRight");
    public void HideBanner() => Debug.Log("AdsManager.HideBanner");
    public void ShowInterstitial() => Debug.Log("AdsManager.ShowInterstitial");
    public void ShowAppLovin() => Debug.Log("AdsManager.ShowAppLovin");
    public void ShowRewardedUnityAppLovin() => Debug.Log("AdsManager.ShowRewardedUnityAppLovin");
    public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp() => Debug.Log("AdsManager.PauseAd_Unity_Heyzapp_admob_applovin_Startapp");
    public void CompleteAd_Unity_Admob_Applovin_StartAppIntertitial() => Debug.Log("AdsManager.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial");
    public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp() => Debug.Log("AdsManager.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp");
}
