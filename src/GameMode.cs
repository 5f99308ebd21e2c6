/*
 * Handles the mode menu. Back returns to the main menu after half a second. Career and endless
 * each set the static SelectedMode, then open either the level list or the environment panel.
 */
using UnityEngine;

public class GameMode : MonoBehaviour {
	public GameObject menu;
	public GameObject mode;
	public GameObject cam;
	public GameObject Levels;
	public GameObject environment;
	public float timer;
	public bool isTimer = false;

	public float timer1;
	public bool isTimer1 = false;

	public float timer2;
	public bool isTimer2 = false;


	public static int SelectedMode;

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// The click sound plays at once, and the panels switch when BackInvoker runs.
	/// </summary>
	public void back(){
		isTimer = true;
		Invoke ("BackInvoker", 0.5f);
		GetComponent<AudioSource> ().Play ();

	}

	public void BackInvoker()
	{
		mode.SetActive (false);
		menu.SetActive (true);
		environment.SetActive (false);
		AdsManager.Instance.ShowBannerAtTopLeft ();
	}



	public void Carrer()
	{
		SelectedMode = 1;
		Levels.SetActive (true);
		mode.SetActive (false);
		GetComponent<AudioSource> ().Play ();
		AdsManager.Instance.ShowBannerAtBottomRight ();

	}

	/// <summary>
	/// Endless mode sets level number 0 and opens the environment panel directly instead of the
	/// level list.
	/// </summary>
	public void EndLess(){
		SelectedMode = 2;
		TrafficDriverLevelSelection.levelNumber = 0;
		environment.SetActive (true);
		mode.SetActive (false);
		GetComponent<AudioSource> ().Play ();
		AdsManager.Instance.ShowBannerAtBottomRight ();
	}





	// Update is called once per frame
	void Update () {

	}
}
