using UnityEngine;
using System.Collections;
using UnityEngine.UI ;
using System;



/// <summary>
/// Shows the win screen, counts up two scores and pays the total into CarSelection.cash. It only
/// acts in GameMode.SelectedMode 1, after LevelClearedEnd sets both isGameComp and gameWin.
/// </summary>
public class LevelCompletedCanvasDisplay : MonoBehaviour {
    public GameObject gameplayButtons;
    public Text DisTXT;
    public Text TimeTXT;
    public Text NearMisTXT;
    public Text TotalTXT;
    public Text ScoreTXT;
    [Space]
    public Text DisTXTReward;
    public Text TimeTXTReward;
    public Text NearMisTXTReward;
	public float GameTimer;
    public bool once;
    bool counting;
    public int total;
    public float delayTimer;
    public GameObject SucessCanvas;
    public static bool iscompletecheck;

   public static int success = 0;

   

    void Start()
    {
        GameTimer = 0f;
        once = true;
        SucessCanvas.SetActive(false);
        AdsManager.Instance.HideBanner();
         success = 0;
        delayTimer = 2f;
    }

    /// <summary>
    /// Counts the displayed total up in steps sized by the score: 2 up to 100, 5 up to 500, 7 up to
    /// 1000, 14 up to 3000 and 25 above that.
    /// </summary>
    IEnumerator totalScore(int currentScore)
    {
        int counted = 0;
        while (counted <= currentScore)
        {
           
            if ( currentScore <= 100)
            {
                counted += 2;
            }

            if (currentScore > 100 && currentScore <= 500)
            {
               counted += 5;
            }

            if (currentScore > 500 && currentScore <= 1000)
            {
                counted += 7;
            }

            if (currentScore > 1000 && currentScore <= 3000)
            {
                counted += 14;
            }

            if (currentScore > 3000) 
            {
                counted += 25;
            }

        
            yield return new WaitForSeconds(0f);
            TotalTXT.text = Mathf.Min(counted, currentScore).ToString();
        }
        // The once flag means cash is paid and the ad shown a single time.
        if (once && counted >= currentScore)
        {
            once = false;
            CarSelection.cash += Convert.ToInt32(TotalTXT.text);
            PlayerPrefs.SetInt("Cash", CarSelection.cash);
            AdsManager.Instance.ShowBannerAtTopLeft();

            AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial();
           
        }
    }

    /// <summary>
    /// Same count-up for the on-screen score, which is twice the payout. It plays the tick sound on
    /// this object's AudioSource while counting.
    /// </summary>
    IEnumerator score(int currentScore)
    {
        int counted = 0;
        while (counted <= currentScore)
        {
            if (currentScore <= 100)
            {
                counted += 2;
            }

            if (currentScore > 100 && currentScore <= 500)
            {
                counted += 5;
            }

            if (currentScore > 500 && currentScore <= 1000)
            {
                counted += 7;
            }

            if (currentScore > 1000 && currentScore <= 3000)
            {
                counted += 14;
            }

            if (currentScore > 3000)
            {
                counted += 25;
            }

            if (!gameObject.GetComponent<AudioSource>().isPlaying && counted < currentScore)
            {
                gameObject.GetComponent<AudioSource>().Play();
            }

            if (gameObject.GetComponent<AudioSource>().isPlaying && counted >= currentScore)
            {
                gameObject.GetComponent<AudioSource>().Stop();
            }

            yield return new WaitForSeconds(0f);
            ScoreTXT.text = Mathf.Min(counted, currentScore).ToString();
           
        }

        if (gameObject.GetComponent<AudioSource>().isPlaying && counted >= currentScore)
        {
            gameObject.GetComponent<AudioSource>().Stop();
        }

    
            

        }

    void  Update()
    {
        // The 2-second delayTimer only counts down once LevelClearedEnd reports a win.
        if (LevelClearedEnd.isGameComp && LevelClearedEnd.gameWin && GameMode.SelectedMode == 1) 
        {
            delayTimer -= Time.deltaTime;
            gameplayButtons.SetActive(false);
        }

        if (LevelClearedEnd.isGameComp && delayTimer <= 0 && LevelClearedEnd.gameWin && GameMode.SelectedMode == 1)
        {
            
            SucessCanvas.SetActive(true);
            // Distance is 0.02 km per second played. For example, 125 s shows 2.5 KM.
            DisTXT.text = (Math.Round(0.02f * GameTimer, 2)).ToString()+" KM ";
            TimeTXT.text = (Mathf.FloorToInt(GameTimer)).ToString()+" s ";
        
            
            NearMisTXT.text =  (NearMissManager.NearMissPoints ).ToString();

            // Rewards are 2 per second, floor(seconds × 2.5) for distance and 30 per near miss.
            // For 40 s and 3 misses that is 80 + 100 + 90 = 270.
            TimeTXTReward.text = (Mathf.FloorToInt(GameTimer)*2).ToString();
            DisTXTReward.text = (Mathf.FloorToInt(GameTimer * 2.5f )).ToString();
            NearMisTXTReward.text = (NearMissManager.NearMissPoints * 30 ).ToString();

            // This runs every frame while the screen is up, so the count-ups start on its first
            // frame only. The once flag lets the total pay a single time.
            if (!counting)
            {
                counting = true;
                StartCoroutine(totalScore(Convert.ToInt32(TimeTXTReward.text) + Convert.ToInt32(DisTXTReward.text) + Convert.ToInt32(NearMisTXTReward.text)));
                StartCoroutine(score((Convert.ToInt32(TimeTXTReward.text) + Convert.ToInt32(DisTXTReward.text) + Convert.ToInt32(NearMisTXTReward.text))*2));
            }
           
            


        }

        // The play clock stops when the level is complete or won.
        if (!LevelClearedEnd.isGameComp && !LevelClearedEnd.gameWin)
        {
            GameTimer += Time.deltaTime;
        }

       
        
          
    }

    /// <summary>
    /// iscompletecheck and success are static, so they carry over into the scene that is loaded
    /// next.
    /// </summary>
    public void NextLevel()
    {
         iscompletecheck = true;
        Application.LoadLevel(1);
        success = 1;
      
      
        
    }

}
