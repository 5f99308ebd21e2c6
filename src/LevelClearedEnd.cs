/*
 * Decides when a level counts as won and keeps the static flags that the end screens read.
 * TrafficDriverLevelSelection.levelNumber sorts each level into one of two kinds. Trigger levels
 * are 1, 4, 7 … 31 and the multiples of 3: the Player entering this object's trigger arms the win,
 * and Update then switches to the success cameras. Near-miss levels are 2, 5, 8, 11 … 32:
 * NearMissManager.NearMissPoints must reach a target set for each level, and a short delay must
 * run out. Start resets isGameComp, gameWin and isNoNearMiss, and LevelCompletedCanvasDisplay and
 * LevelFailed read them to choose the win or fail screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements; 

public class LevelClearedEnd : MonoBehaviour {

    /// <summary>
    /// Update turns this success panel on after either delay runs out, and a near-miss shortfall
    /// turns it off again on every frame.
    /// </summary>
    public GameObject sucesss;
    public GameObject Fail;
    /// <summary>
    /// This is static, so it outlives a scene and Start must reset it. The trigger, the
    /// trigger-level branch and the near-miss win block set it, and LevelCompletedCanvasDisplay
    /// needs it together with gameWin.
    /// </summary>
    public static bool isGameComp;
    public GameObject player;
    /// <summary>
    /// Raised when a timed-out near-miss level is below its target, and LevelFailed opens its
    /// reduced-reward fail screen from it.
    /// </summary>
    public static bool isNoNearMiss ;
    /// <summary>
    /// Set true only by the two win paths in Update, and cleared by Start and by a level 2
    /// shortfall.
    /// </summary>
    public static bool gameWin;
    public GameObject gamePlay;
    public GameObject cam;
    /// <summary>
    /// Start and the win branch index this array from 0 through 10, so it must hold at least eleven
    /// objects.
    /// </summary>
    public GameObject[] SucessCamera;
   

    /// <summary>
    /// Seconds from the first frame of the trigger-level win branch to the success panel. Start
    /// sets it to 2, which overwrites any inspector value.
    /// </summary>
    public float delayerTime;
    /// <summary>
    /// Seconds a near-miss target must stay met before the win is declared. Start sets it to 1.1.
    /// </summary>
    public float NearMissDelay;

    /// <summary>
    /// Clears the static flags, which would otherwise keep their values from the previous level. It
    /// also zeroes NearMissPoints and TimeForLevel.isTimerLevel, so every level starts with no
    /// points and no timeout.
    /// </summary>
    void Start()
    {
      
        Fail.SetActive(false);
        sucesss.SetActive(false);
        TimeForLevel.isTimerLevel = false;
        isGameComp = false;
		NearMissManager.NearMissPoints = 0;
        delayerTime = 2f;
        NearMissDelay = 1.1f;
        cam.GetComponent<AudioSource>().enabled = true;
        isNoNearMiss = false;
        gameWin = false;
        SucessCamera[0].SetActive(false);
        SucessCamera[1].SetActive(false);
        SucessCamera[2].SetActive(false);
        SucessCamera[3].SetActive(false);
        SucessCamera[4].SetActive(false);
        SucessCamera[5].SetActive(false);
        SucessCamera[6].SetActive(false);
        SucessCamera[7].SetActive(false);
        SucessCamera[8].SetActive(false);
        SucessCamera[9].SetActive(false);
        SucessCamera[10].SetActive(false);
    
    }


    /// <summary>
    /// Only "Player"-tagged colliders count, and only when GameMode.SelectedMode is 1. The trigger
    /// only wins levels 1, 4, 7 … 31 and any multiple of 3. Near-miss levels such as 2 or 5 ignore
    /// it.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player" && GameMode.SelectedMode == 1)
            {
                if (TrafficDriverLevelSelection.levelNumber == 1 || TrafficDriverLevelSelection.levelNumber == 4 || TrafficDriverLevelSelection.levelNumber == 7 ||
                 TrafficDriverLevelSelection.levelNumber == 10 || TrafficDriverLevelSelection.levelNumber == 13 || TrafficDriverLevelSelection.levelNumber == 16 ||
                TrafficDriverLevelSelection.levelNumber == 19 || TrafficDriverLevelSelection.levelNumber == 22 || TrafficDriverLevelSelection.levelNumber == 25 || TrafficDriverLevelSelection.levelNumber == 28 ||
                TrafficDriverLevelSelection.levelNumber == 31 || TrafficDriverLevelSelection.levelNumber % 3 == 0)
                {


                    // This only arms the win. Update completes it on later frames, as long as the
                    // level has not timed out and the bike has not failed.
                    isGameComp = true;

                }
            }
     }           

    /// <summary>
    /// Each frame runs the two delay checks first, then the trigger-level branch, then one block
    /// per near-miss level. Because the delay checks come first, a delay that reaches zero in one
    /// frame takes effect on the next frame.
    /// </summary>
    void  Update()
    {
        // delayerTime counts down only inside the trigger-level win branch below, so the success
        // panel appears two seconds after that branch first runs and then stays on.
        if(delayerTime <= 0)
        {
        sucesss.SetActive(true);
    }
        // Near-miss win: NearMissDelay counts down only while a near-miss target is met, so from
        // 1.1 s at 60 frames per second it takes about 66 frames. Once the delay is at or below
        // zero, this block repeats every frame: it stops the bike, mutes the main camera and
        // raises isGameComp and gameWin.
        if (NearMissDelay <= 0)
        {
            Fail.SetActive(false);
            gamePlay.SetActive(false);
            isGameComp = true;
            sucesss.SetActive(true);
            player.GetComponent<playerBIKEControl>().carSpeed = 0f;
            gameWin = true;
            // After the retag, OnTriggerEnter no longer matches this object as "Player".
            player.gameObject.tag = "Police";
            cam.GetComponent<AudioSource>().enabled = false;
        }

 

        // Uses the same level set as OnTriggerEnter: for example, 12 matches through % 3, while 11
        // matches no term and is handled as a near-miss level below.
        if (TrafficDriverLevelSelection.levelNumber == 1 || TrafficDriverLevelSelection.levelNumber == 4 || TrafficDriverLevelSelection.levelNumber == 7 ||
            TrafficDriverLevelSelection.levelNumber == 10 || TrafficDriverLevelSelection.levelNumber == 13 || TrafficDriverLevelSelection.levelNumber == 16 ||
           TrafficDriverLevelSelection.levelNumber == 19 || TrafficDriverLevelSelection.levelNumber == 22 || TrafficDriverLevelSelection.levelNumber == 25 || TrafficDriverLevelSelection.levelNumber == 28 ||
           TrafficDriverLevelSelection.levelNumber == 31 || TrafficDriverLevelSelection.levelNumber % 3 == 0)
        {
            // On a trigger level a timeout takes priority: the bike is held at speed 0 each frame,
            // and the else branch with the win steps cannot run.
            if (TimeForLevel.isTimerLevel)
            {
                player.GetComponent<playerBIKEControl>().carSpeed = 0f;
            }

            else if (!TimeForLevel.isTimerLevel && isGameComp && !playerBIKEControl.isLevelFailed)
            {
                delayerTime -= Time.deltaTime;
                Fail.SetActive(false);
                player.gameObject.tag = "Police";
               isGameComp = true;
                gameWin = true;
                cam.GetComponent<AudioSource>().enabled = false;
                cam.SetActive(false);
                SucessCamera[0].SetActive(true);
                SucessCamera[1].SetActive(true);
                SucessCamera[2].SetActive(true);
                SucessCamera[3].SetActive(true);
                SucessCamera[4].SetActive(true);
                SucessCamera[5].SetActive(true);
                SucessCamera[6].SetActive(true);
                SucessCamera[7].SetActive(true);
                SucessCamera[8].SetActive(true);
                SucessCamera[9].SetActive(true);
                SucessCamera[10].SetActive(true);

          

                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                {
                    // Saves the key "level" plus the level number, with the number itself as the
                    // value, so level 6 stores level6 = 6. The key is written again on every frame
                    // this branch runs.
                    PlayerPrefs.SetInt("level"+TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }

            }
        }

        // Near-miss levels all follow one pattern with their own targets: level 2 needs 2 points,
        // 5 needs 3, 8 and 11 need 4, 14 needs 5, 17 needs 6, 20 needs 7, 23 needs 8, 26 needs 9,
        // 29 needs 10 and 32 needs 13. Meeting the target, timed out or not, runs down
        // NearMissDelay and saves the level, while timing out below the target raises
        // isNoNearMiss.
        if (TrafficDriverLevelSelection.levelNumber == 2)
        {
            if (TimeForLevel.isTimerLevel)
            {

                if (NearMissManager.NearMissPoints >= 2)
                {
                    NearMissDelay -= Time.deltaTime;
                   

                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 2 && NearMissManager.NearMissPoints >0)
                {
                    // This runs only with exactly 1 point, and only on level 2 does a shortfall
                    // also clear isGameComp and gameWin. With 0 points neither branch runs, so
                    // isNoNearMiss stays false.
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                    isGameComp = false;
                    gameWin = false;
                }

            }


            // isTimerLevel makes the timed and untimed checks exclude each other, so NearMissDelay
            // drops by at most one frame's time per frame.
            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 2 )
            {
                NearMissDelay -= Time.deltaTime;

             

                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber)
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }
            }
        }

        if (TrafficDriverLevelSelection.levelNumber == 5)
        {
            if (TimeForLevel.isTimerLevel)
            {
              

                // For example, timed out with 2 points, the else branch hides the success panel
                // and raises isNoNearMiss. With 3 points, the 1.1 s NearMissDelay starts and the
                // win block at the start of Update later declares the win.
                if (NearMissManager.NearMissPoints >= 3)
                {
                    NearMissDelay -= Time.deltaTime;


                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber)
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 3)
                {
                    // Unlike level 2, zero points also counts as a shortfall here, and the same
                    // holds for every later level.
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                }
            }

            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 3 )
            {
                NearMissDelay -= Time.deltaTime;

               


                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }
            }

        }

        // Levels 8 and 11 share the target of 4 near misses, so they share one block.
        if (TrafficDriverLevelSelection.levelNumber == 8 || TrafficDriverLevelSelection.levelNumber == 11)
        {
            if (TimeForLevel.isTimerLevel)
            {
              

                if (NearMissManager.NearMissPoints >= 4)
                {
                    NearMissDelay -= Time.deltaTime;


                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 4   )
                {
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                }
            }

            // The untimed check lets the level win as soon as the target is reached during play,
            // without waiting for a timeout.
            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 4 )
            {
                NearMissDelay -= Time.deltaTime;


                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber)
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }

            }


              }

        if (TrafficDriverLevelSelection.levelNumber == 14)
        {
            if (TimeForLevel.isTimerLevel)
            {
             

                if (NearMissManager.NearMissPoints >= 5)
                {
                    NearMissDelay -= Time.deltaTime;


                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 5 )
                {
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                }
            }

            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 5)
            {
                NearMissDelay -= Time.deltaTime;

               


                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }

            }


            }

        if (TrafficDriverLevelSelection.levelNumber == 17 )
        {
            if (TimeForLevel.isTimerLevel)
            {
           

                if (NearMissManager.NearMissPoints >= 6)
                {
                    NearMissDelay -= Time.deltaTime;

              

                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 6 )
                {
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                }
            }

            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 6 )
            {
                NearMissDelay -= Time.deltaTime;
        


                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber)
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }
            }


        }

        if (TrafficDriverLevelSelection.levelNumber == 20 )
        {
            if (TimeForLevel.isTimerLevel)
            {
          

                if (NearMissManager.NearMissPoints >= 7)
                {
                    NearMissDelay -= Time.deltaTime;

             

                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 7 )
                {
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                }
            }


            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 7 )
            {
                NearMissDelay -= Time.deltaTime;

                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber)
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }

            }

        }


        if (TrafficDriverLevelSelection.levelNumber == 23)
        {
            if (TimeForLevel.isTimerLevel)
            {

         

                if (NearMissManager.NearMissPoints >= 8)
                {
                    NearMissDelay -= Time.deltaTime;

         

                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber)
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 8 )
                {
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                }
            }

            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 8 )
            {
                NearMissDelay -= Time.deltaTime;



                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }
            }

        }

        if (TrafficDriverLevelSelection.levelNumber == 26)
        {
            if (TimeForLevel.isTimerLevel)
            {
             

                if (NearMissManager.NearMissPoints >= 9)
                {
                    NearMissDelay -= Time.deltaTime;

             

                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 9 )
                {
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                }
            }

            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 9 )
            {
                NearMissDelay -= Time.deltaTime;

               

                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }
            }

        }

        if (TrafficDriverLevelSelection.levelNumber == 29)
        {
            if (TimeForLevel.isTimerLevel)
            {
               

                if (NearMissManager.NearMissPoints >= 10)
                {
                    NearMissDelay -= Time.deltaTime;

                 

                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 10)
                {
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                }
            }

            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 10 )
            {
                NearMissDelay -= Time.deltaTime;

         

                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber)
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }
            }


        }

        // Level 32's target of 13 breaks the pattern of one more point per level that runs from
        // level 5 to level 29.
        if (TrafficDriverLevelSelection.levelNumber == 32)
        {
            if (TimeForLevel.isTimerLevel)
            {

        

                if (NearMissManager.NearMissPoints >= 13)
                {
                    NearMissDelay -= Time.deltaTime;

               

                    if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                    {
                        PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                    }
                }

                else if (NearMissManager.NearMissPoints < 13 )
                {
                    sucesss.SetActive(false);
                    isNoNearMiss = true;
                }
            }


            if (!TimeForLevel.isTimerLevel && NearMissManager.NearMissPoints >= 13 )
            {
                NearMissDelay -= Time.deltaTime;

            

                if (TrafficDriverLevelSelection.levelNumber == TrafficDriverLevelSelection.levelNumber )
                {
                    PlayerPrefs.SetInt("level" + TrafficDriverLevelSelection.levelNumber, TrafficDriverLevelSelection.levelNumber);
                }

            }
        }


       

    }

}
