using UnityEngine;

public class LoadingAds : MonoBehaviour {

    public float insssss; //takes value for interstitials
    bool once; //takes true or false to show interstitials

    void Start ()
    {
        insssss = 2; //set to 2 seconds
        once = true;
    }

    void Update ()
    {
        // The countdown starts at 2 seconds and keeps going below zero.
        insssss -= Time.deltaTime; //substract time left for interstitial advertisements
        if (insssss <= 0 && once) { //if interstitials value is 0 and true
            // Clearing once makes the banner and interstitial requests happen a single time per
            // instance.
            once = false; //set interstitial false to show once
            AdsManager.Instance.ShowBannerAtTopLeft (); //shows banner at top left
            AdsManager.Instance.ShowInterstitial (); //shows interstitials
        }
    }
}
