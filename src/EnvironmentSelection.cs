/*
 * Runs the environment menu. Each button plays a click and, after a 0.8 second Invoke delay,
 * stores the chosen environment in a static field, shows the weather panel and requests a banner
 * ad. Start also loads saved cash into CarSelection.cash, and Update copies that value to the
 * coins label every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnvironmentSelection : MonoBehaviour {

	public Text coins;
	/// <summary>
	/// This field is static, so its value outlives this object: 1 is city, 2 is jungle and 3 is
	/// desert. Start resets it to 1.
	/// </summary>
	public static int SelectedEnvironment;
	public GameObject gameMode;
	public GameObject Wheather;

	public float timer;
	public bool isTimer = false;

	public float timer1;
	public bool isTimer1 = false;

	public float timer2;
	public bool isTimer2 = false;

	public float timer3;
	public bool isTimer3 = false;
	
	// Use this for initialization
	void Start ()
	{
		SelectedEnvironment = 1;
		Wheather.SetActive (false);
		// If the "Cash" key is missing, it is created as 0 and CarSelection.cash keeps whatever
		// value it already holds.
		if (!PlayerPrefs.HasKey ("Cash")) {
			PlayerPrefs.SetInt ("Cash", 0);
		} else {
			CarSelection.cash = PlayerPrefs.GetInt ("Cash"); 
		}
		coins.text = CarSelection.cash.ToString();
	

		isTimer = false;
		timer = 0.8f;

		isTimer1 = false;
		timer1 = 0.7f;

		isTimer2 = false;
		timer2 = 0.7f;

		isTimer3 = false;
		timer3 = 0.7f;
	
	}

	public void city()
	{
		GetComponent<AudioSource> ().Play ();
		Invoke("cityInvoker",0.8f);
	}

	void cityInvoker()
	{
		Wheather.SetActive (true);
		SelectedEnvironment = 1;
		GetComponent<AudioSource>().Play ();
		AdsManager.Instance.ShowBannerAtBottomRight ();
	}

	public void Desert()
	{
		Invoke("DesertInvoker",0.8f);
		GetComponent<AudioSource> ().Play ();

	}

	void DesertInvoker()
	{
		SelectedEnvironment = 3;
		Wheather.SetActive (true);
		AdsManager.Instance.ShowBannerAtBottomRight ();
	}

	public void Back()
	{
		Invoke("BackInvoker",0.8f);
		GetComponent<AudioSource> ().Play ();
		AdsManager.Instance.ShowBannerAtBottomRight ();
	}

	/// <summary>
	/// Besides returning to the mode panel, this stores 1 under "soundset".
	/// </summary>
	void BackInvoker()
	{
		gameMode.SetActive (true);
		Wheather.SetActive (false);
		PlayerPrefs.SetInt ("soundset", 1);
		AdsManager.Instance.ShowBannerAtBottomRight ();
	}

	public void Jungle()
	{
		Invoke("jungleInvoker",0.8f);
		GetComponent<AudioSource> ().Play ();
	}

	void jungleInvoker()
	{
		SelectedEnvironment = 2;
		Wheather.SetActive (true);
		AdsManager.Instance.ShowBannerAtBottomRight ();
	}
	
	// Update is called once per frame
	void Update () 
	{

		coins.text = CarSelection.cash.ToString();
	 
	}
}
