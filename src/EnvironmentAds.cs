using UnityEngine;

public class EnvironmentAds : MonoBehaviour {
	public float timeeeeee;

	// Use this for initialization
	void Start () {
		timeeeeee = 0.5f;
	}

	// Update is called once per frame
	void Update () {

		timeeeeee = timeeeeee - Time.deltaTime;

		if (timeeeeee <= 0) {
			// Pushing the timer a million seconds ahead makes both ads fire once, half a second
			// after Start.
			timeeeeee = 1000000;
			AdsManager.Instance.ShowInterstitial ();
			AdsManager.Instance.ShowBannerAtBottomRight ();
		}



	}
}
