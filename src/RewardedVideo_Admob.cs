using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

using GoogleMobileAds.Api;



public class RewardedVideo_Admob : MonoBehaviour {

	RewardBasedVideoAd rewardBasedVideoAd;

	public Text infoText;

	 
	public string rewardedVideoID; //Admob app => video ; 
	/// <summary>
	/// Static, so that handlers are added to the shared ad instance only once while this screen is
	/// up; OnDestroy takes them off and clears it for the screen of the next scene load.
	/// </summary>
	public static bool rewardBasedEventHandlersSet = false; //false
 
	void Start()
	{

		rewardBasedVideoAd = RewardBasedVideoAd.Instance;

		if (!rewardBasedEventHandlersSet) 
		{
			
			rewardBasedVideoAd.OnAdRewarded += HandleOnAdRewarded;
			rewardBasedVideoAd.OnAdClosed += HandleOnAdClosed;
			rewardBasedVideoAd.OnAdFailedToLoad += HandleOnAdFailedToLoad;
			rewardBasedVideoAd.OnAdLeavingApplication += HandleOnAdLeavingApplication;
			rewardBasedVideoAd.OnAdLoaded += HandleOnAdLoaded;
			rewardBasedVideoAd.OnAdOpening += HandleOnAdOpening;
			rewardBasedVideoAd.OnAdStarted += handleOnAdStarted;

			rewardBasedEventHandlersSet = true;
		
			// The screen that adds the handlers requests an ad; later shows rely on reloads from
			// the show and reward paths.
			loadRewardVideoAd ();




		}





		

	}





	/// <summary>
	/// Reward Video Admob and AppLovin 
	/// </summary>

	//load ad
	public void Reward_Video_Load()
	{
		loadRewardVideoAd(); 
	}
	//show ad
	public void Reward_Video_Show()
	{
		showRewardVideoAd(); 
	}

	/// <summary>
	/// Reward video only admob 
	/// </summary>

	//show ad only admob
	public void Reward_Video_Show_Only_Admob()
	{
		if (rewardBasedVideoAd.IsLoaded())
		{
			rewardBasedVideoAd.Show(); 
		}
		else
		{
			loadRewardVideoAd(); 

		}
	}
	void loadRewardVideoAd()
	{
		rewardBasedVideoAd.LoadAd(new AdRequest.Builder().Build(),

			rewardedVideoID);
		infoText.text = "Loading..."; 
	}




	void showRewardVideoAd()
	{
		if (rewardBasedVideoAd.IsLoaded())
		{
			rewardBasedVideoAd.Show();

		}
		else
		{
			// If AdMob has nothing ready, the other network shows instead and AdMob starts loading
			// for next time.
			AdsManager.Instance.ShowRewardedUnityAppLovin();
				
			loadRewardVideoAd();
		}
	}

	public void HandleOnAdRewarded(object sender, System.EventArgs args)
	{
		// Requests the next ad right after a reward so one is ready for the next show.
		loadRewardVideoAd();
		
	}

	public void HandleOnAdLoaded(object sender, System.EventArgs args)
	{
		
	}
	public void HandleOnAdOpening(object sender, System.EventArgs args)
	{
	
	}
	public void handleOnAdStarted(object sender, System.EventArgs args)
	{
	
	}
	public void HandleOnAdClosed(object sender, System.EventArgs args)
	{
	
	}
	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
	
	}
	public void HandleOnAdLeavingApplication(object sender, System.EventArgs args)
	{
	
	}

	void OnDestroy()
	{
		rewardBasedVideoAd.OnAdRewarded -= HandleOnAdRewarded;
		rewardBasedVideoAd.OnAdClosed -= HandleOnAdClosed;
		rewardBasedVideoAd.OnAdFailedToLoad -= HandleOnAdFailedToLoad;
		rewardBasedVideoAd.OnAdLeavingApplication -= HandleOnAdLeavingApplication;
		rewardBasedVideoAd.OnAdLoaded -= HandleOnAdLoaded;
		rewardBasedVideoAd.OnAdOpening -= HandleOnAdOpening;
		rewardBasedVideoAd.OnAdStarted -= handleOnAdStarted;
		rewardBasedEventHandlersSet = false;
	}

	public void ResetScene()
	{
		
		// Index 0 is the first scene in the build list.
		SceneManager.LoadScene(0);

	}
}
