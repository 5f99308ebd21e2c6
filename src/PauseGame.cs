/*
 * Handles pause, resume, restart and the return to scene 0, keeping the static isPaused flag that
 * other scripts read and setting Time.timeScale and the banner through AdsManager. Pausing shows
 * the canvas at once, but pausadd waits 0.25 s before it freezes time and shows ads, and Resume
 * cancels it.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {

	public GameObject loading;
	public GameObject pausedCanvas;
	public static bool isPaused;	
	
	// Use this for initialization
	void Start () {		

		// Static fields keep their values across scene loads, so each load resets the shared flags
		// and NearMissPoints here.
		loading.SetActive (false);
		Time.timeScale = 1;
		isPaused = false;
		pausedCanvas.SetActive (false);
		AdsManager.Instance.HideBanner();
		NearMissManager.NearMissPoints = 0;
		TimeForLevel.isTimerLevel = false;
	}

	public void Restart(){
		
		Application.LoadLevel(Application.loadedLevel);
	    // A musicon value of 0 plays this object's AudioSource; any other value stays silent.
	    if (PlayerPrefs.GetInt("musicon") == 0) {
	        gameObject.GetComponent<AudioSource>().Play();
	    }
		Time.timeScale = 1;
		AdsManager.Instance.HideBanner();
		isPaused = false;
	}

	public void Home(){
		Application.LoadLevel(0);
		Time.timeScale = 1;
		isPaused = false;
		LevelCompletedCanvasDisplay.iscompletecheck = false;
		if (PlayerPrefs.GetInt ("musicon") == 0) {
						gameObject.GetComponent<AudioSource> ().Play ();
			PlayerPrefs.SetInt("soundset",1);
				} else {
			PlayerPrefs.SetInt("soundset",1);
		}
		AdsManager.Instance.ShowBannerAtTopLeft();
	}

	public void Resume(){
		// Cancels a pausadd still pending from a Paused call less than 0.25 s earlier, so time is
		// not frozen after resuming.
		CancelInvoke ("pausadd");
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("musicon") == 0) {
						gameObject.GetComponent<AudioSource> ().Play ();
				}
		pausedCanvas.SetActive (false);
		isPaused = false;
		AdsManager.Instance.HideBanner();
	}


	public void Paused(){
		isPaused = true;
		if (PlayerPrefs.GetInt ("musicon") == 0) {
						gameObject.GetComponent<AudioSource> ().Play ();
				}
		pausedCanvas.SetActive (true);
		Invoke ("pausadd", 0.25f);
	}

	// Update is called once per frame
	void Update () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public void pausadd(){
		AdsManager.Instance.ShowBannerAtTopLeft();
		AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp();
		Time.timeScale = 0;
	}
}
