/*
 * Runs the losing side of a level: while playerBIKEControl.isLevelFailed holds, it shows a crash
 * screen with camera shake. It then opens a fail canvas that lists distance, time and near misses
 * and counts their rewards into CarSelection.cash. The canvas opens from three paths: a crash once
 * delayTimer (1.2 s) runs out, TimeForLevel.isTimerLevel, or LevelClearedEnd.isNoNearMiss, which
 * uses lower reward rates. GameTimer advances only while none of those flags is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System; 
using UnityEngine.SceneManagement; 

public class LevelFailed : MonoBehaviour {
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
    public GameObject failedCanvas;
    public GameObject Cam;
    public GameObject crashScreen;
    public float timeee;



    /// <summary>
    /// Resets statics shared with LevelClearedEnd and the bike control, because their values would
    /// otherwise carry over from the previous level.
    /// </summary>
    void Start()
    {
        GameTimer = 0f;
        failedCanvas.SetActive(false);
        once = true;

        TimeForLevel.isTimerLevel = false;
        AdsManager.Instance.HideBanner();
        NearMissManager.NearMissPoints = 0;
        playerBIKEControl.isLevelFailed = false;
        delayTimer = 1.2f;
        timeee = 3f;
       
    }

    /// <summary>
    /// Counts TotalTXT up one step per yield and pays the final shown value once. For example, 518
    /// counts in steps of 7 and reaches 518 after 74 steps. The loop then runs once more to 525,
    /// Mathf.Min clamps the text to 518, and 518 is added to cash and saved under "Cash".
    /// </summary>
    IEnumerator totalScore(int currentScore)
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

            yield return new WaitForSeconds(0f);
            TotalTXT.text = Mathf.Min(counted, currentScore).ToString();
        }
        if (once &&  counted >= currentScore)
        {
            once = false;
            CarSelection.cash += Convert.ToInt32(TotalTXT.text );
            PlayerPrefs.SetInt("Cash", CarSelection.cash);



        }
    }

    /// <summary>
    /// Runs the same count-up on ScoreTXT for the doubled score, such as 1036 in steps of 14. It
    /// plays this object's AudioSource while counting and pays nothing.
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

            if(gameObject.GetComponent<AudioSource>().isPlaying && counted >= currentScore)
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
        if (timeee <= 0)
        {
            // Pushes the countdown to 1000 s so the ad calls don't repeat on the following frames.
            timeee = 1000f;
            AdsManager.Instance.ShowBannerAtTopLeft();
            AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
        }
        if (playerBIKEControl.isLevelFailed)
        {
            
            delayTimer -= Time.deltaTime;
            gameplayButtons.SetActive(false);
            // Swaps the follow cameras for the shake effect while the crash screen is up.
            Cam.GetComponent<CameraShake>().enabled = true;
            Cam.GetComponent<TopDownCamera>().enabled = false;
            Cam.GetComponent<RMCSmoothFollow>().enabled = false ;
            Cam.GetComponent<UnityStandardAssets.ImageEffects.BloomAndFlares>().enabled = false ;



            crashScreen.SetActive(true);
            timeee -= Time.deltaTime;

        }

        // && binds before ||, so TimeForLevel.isTimerLevel alone opens the fail screen, with no
        // crash delay. A missed near-miss target is left to the block below.
        if ((playerBIKEControl.isLevelFailed && delayTimer <= 0 || TimeForLevel.isTimerLevel) && !LevelClearedEnd.isNoNearMiss)
        {
            timeee -= Time.deltaTime;
            failedCanvas.SetActive(true);
            // For example, after 95.4 s of play the distance shows 1.91 KM and the rewards are 190
            // for time, 238 for distance (floor of 238.5) and 90 for 3 near misses. That gives a
            // total of 518 and a score of 1036.
            DisTXT.text = (Math.Round(0.02f * GameTimer, 2)).ToString() + " KM ";
            TimeTXT.text = (Mathf.FloorToInt(GameTimer)).ToString() + " s ";
           
            NearMisTXT.text = (NearMissManager.NearMissPoints).ToString();
            crashScreen.SetActive(false);

            TimeTXTReward.text = (Mathf.FloorToInt(GameTimer) * 2).ToString();
            DisTXTReward.text = (Mathf.FloorToInt(GameTimer * 2.5f)).ToString();
            NearMisTXTReward.text = (NearMissManager.NearMissPoints * 30).ToString();

            // Both fail screens run every frame, so their count-ups start on the first frame only.
            if (!counting)
            {
                counting = true;
                StartCoroutine(totalScore(Convert.ToInt32(TimeTXTReward.text) + Convert.ToInt32(DisTXTReward.text) + Convert.ToInt32(NearMisTXTReward.text)));
                StartCoroutine(score((Convert.ToInt32(TimeTXTReward.text) + Convert.ToInt32(DisTXTReward.text) + Convert.ToInt32(NearMisTXTReward.text)) * 2));
            }

        }

        // The near-miss block below runs after this one, so it shows the canvas again after this
        // line hides it.
        if (!playerBIKEControl.isLevelFailed)
        {
            failedCanvas.SetActive(false);
            crashScreen.SetActive(false);
        }


       
 
     
        if (TrafficDriverLevelSelection.levelNumber >= 1 || GameMode.SelectedMode == 1 || GameMode.SelectedMode == 2)
        {
            if (!playerBIKEControl.isLevelFailed && !TimeForLevel.isTimerLevel && !LevelClearedEnd.isNoNearMiss)
            {
                GameTimer += Time.deltaTime;
            }
        }

            if(LevelClearedEnd.isNoNearMiss)
            {
            timeee -= Time.deltaTime;
            gameplayButtons.SetActive(false);
            failedCanvas.SetActive(true);
            // The near-miss fail uses lower rates: after 40.6 s with 2 near misses it shows 0.04
            // KM and rewards of 40, 60 and 60, for a total of 160 and a score of 320.
            DisTXT.text = (Math.Round(0.001f * GameTimer, 2)).ToString() + " KM ";
            TimeTXT.text = (Mathf.FloorToInt(GameTimer)).ToString() + " s ";
           
            NearMisTXT.text = (NearMissManager.NearMissPoints).ToString();
            crashScreen.SetActive(false);

            TimeTXTReward.text = (Mathf.FloorToInt(GameTimer) *1).ToString();
            DisTXTReward.text = (Mathf.FloorToInt(GameTimer * 1.5f)).ToString();
            NearMisTXTReward.text = (NearMissManager.NearMissPoints * 30).ToString();

            // Both fail screens run every frame, so their count-ups start on the first frame only.
            if (!counting)
            {
                counting = true;
                StartCoroutine(totalScore(Convert.ToInt32(TimeTXTReward.text) + Convert.ToInt32(DisTXTReward.text) + Convert.ToInt32(NearMisTXTReward.text)));
                StartCoroutine(score((Convert.ToInt32(TimeTXTReward.text) + Convert.ToInt32(DisTXTReward.text) + Convert.ToInt32(NearMisTXTReward.text)) * 2));
            }
         
        }


    }


}
