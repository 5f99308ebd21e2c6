/*
 * Drives a level selection screen laid out as three pages of level buttons. Start reads saved
 * progress from PlayerPrefs to choose the opening page in leftInt, and the arrow buttons call left
 * and right to change it. Every frame, Update runs NextLevel, which clamps leftInt to 0..2, shows
 * the matching page and arrows, and fills the reward and mission texts for levelNumber;
 * LevelLocking then hides or shows each lock overlay from saved keys. Picking a level through
 * SelectedLevel opens the instructions panel, and Instruction starts a countdown that loads scene
 * index 2.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Advertisements;
public class TrafficDriverLevelSelection : MonoBehaviour
{
    /// <summary>
    /// Root of the level selection screen; back hides it and shows mode in its place.
    /// </summary>
    public GameObject Levels;
    /// <summary>
    /// Its parent Animator receives the menu transition flags once the isTimer countdown in
    /// NextLevel reaches zero.
    /// </summary>
    public Transform mainMenu;
    /// <summary>
    /// Seconds left before that transition; set to 0.5 in Start and counted down only while isTimer
    /// is true.
    /// </summary>
    public float timer;
    public bool isTimer;
    /// <summary>
    /// Level picked through SelectedLevel, 0 until then. Being static, it keeps its value when
    /// Update loads the next scene, and NextLevel reads it to choose the reward and mission texts;
    /// a value outside 1..33 leaves the texts as they were.
    /// </summary>
    public static int levelNumber;
    public GameObject instrutions;
    public Text rewardtxt, missiontxt;
    public GameObject leftArrow;
    /// <summary>
    /// Index of the visible page: 0 shows oneLevel, 1 secondLevel, 2 thirdLevel. left and right
    /// change it without bounds, and NextLevel clamps it back into 0..2 on the next frame.
    /// </summary>
    public int leftInt;
    public GameObject rightArrow;
    public GameObject oneLevel, secondLevel, thirdLevel;
    /// <summary>
    /// Seconds of loading screen before the game scene loads; it counts down only after Instruction
    /// sets oncess.
    /// </summary>
    public float timerrr;
    /// <summary>
    /// Set by Instruction to start the timerrr countdown in Update.
    /// </summary>
    public bool oncess;
    public GameObject loadingssss;
    [Space]
    public GameObject[] LockedButtons;
    [Space]
    public GameObject mode;


    /// <summary>
    /// Resets the screen state, then picks the opening page from saved progress. GetInt returns 0
    /// for a missing key, so a new player matches the second test and starts on page 0. The blocks
    /// run in order and a later match overrides an earlier one: with level1 = 1, level10 = 10 and
    /// level20 = 20, the first block sets leftInt to 1 and the last moves it to 2. If level10 = 10
    /// but level1 is not 1, no block matches and leftInt stays 0. Because NextLevel redraws the
    /// page from leftInt every frame, leftInt is the lasting result.
    /// </summary>
    void Start() //SETTING UP THE VALUES
    {
        isTimer = false;
        timer = 0.5f;
        loadingssss .SetActive (false );
        leftInt = 0;
        oncess = false;
        instrutions.SetActive(false);
        levelNumber = 0;
        timerrr = 7f;
        // Time.deltaTime scales with timeScale, so the timers in Update and NextLevel only advance
        // once this is nonzero.
        Time.timeScale = 1;
        if (PlayerPrefs.GetInt("level10") == 10 && PlayerPrefs.GetInt("level1") ==1 )
        {
            leftArrow.SetActive(true);
            rightArrow.SetActive(true);
            thirdLevel.SetActive(false);
            secondLevel.SetActive(true);
            oneLevel.SetActive(false);
            leftInt = 1;
        }
        if (PlayerPrefs.GetInt("level1") != 1 && PlayerPrefs.GetInt("level10") !=10 )
        {
            leftArrow.SetActive(false);
            rightArrow.SetActive(true);
            thirdLevel.SetActive(false);
            secondLevel.SetActive(false);
            oneLevel.SetActive(true);

        }
        if (PlayerPrefs.GetInt("level1") ==1  && PlayerPrefs.GetInt("level10") != 10)
        {
            leftArrow.SetActive(false);
            rightArrow.SetActive(true);
            thirdLevel.SetActive(false);
            secondLevel.SetActive(false);
            oneLevel.SetActive(true);
        }
        if (PlayerPrefs.GetInt("level20") == 20  && PlayerPrefs.GetInt("level10") ==10 && PlayerPrefs.GetInt("level1") == 1)
        {
            leftArrow.SetActive(true);
            rightArrow.SetActive(false);
            thirdLevel.SetActive(true);
            secondLevel.SetActive(false);
            oneLevel.SetActive(false);
            leftInt = 2;
        }
    }
    /// <summary>
    /// Leaves level selection for the mode screen and moves the banner to the bottom right.
    /// </summary>
    public void back()
    {
        Levels.SetActive(false);
        mode.SetActive(true );
        AdsManager.Instance.ShowBannerAtBottomRight();  AdsManager.Instance.ShowAppLovin();
    }
    /// <summary>
    /// No lower bound here; NextLevel clamps a value below 0 back to 0 before the page is drawn.
    /// </summary>
    public void left()
    {
        leftInt -= 1;
    }
    /// <summary>
    /// No upper bound here either: pressing right on page 2 gives 3, which NextLevel resets to 2 on
    /// the next frame.
    /// </summary>
    public void right()
    {
        leftInt += 1;
    }
    /// <summary>
    /// Stores the chosen level and randomises settings for the next scene. Random.Range with ints
    /// excludes its upper bound, so Range(1, 2) always yields 1 for environment and way, while
    /// weather gets 1 or 2. The instructions panel then opens showing the texts NextLevel fills for
    /// this level.
    /// </summary>
    public void SelectedLevel(int LevelSelection)
    {
        levelNumber = LevelSelection;
        EnvironmentSelection.SelectedEnvironment = UnityEngine.Random.Range(1, 2);
        WheatherSelection.SelectedWeather = UnityEngine.Random.Range(1, 3);
        WaysSelectionEndLess.SelectedWay = UnityEngine.Random.Range(1, 2);
        instrutions.SetActive(true);
        AdsManager.Instance.ShowBannerAtTopLeft();
    }
    /// <summary>
    /// Closes the instructions panel without starting the game, leaving levelNumber as it was, and
    /// moves the banner back to the bottom right.
    /// </summary>
    public  void newback()
    {
        instrutions.SetActive(false);
        AdsManager.Instance.ShowBannerAtBottomRight();
    }
    /// <summary>
    /// Shows the loading panel and arms the countdown; Update loads scene 2 about seven seconds
    /// later, measured in scaled time.
    /// </summary>
    public void Instruction()//GAME STARTS HERE
    {   loadingssss.SetActive(true);
        oncess = true;
    }
    /// <summary>
    /// Runs every frame from Update. The three page blocks are tested in turn, and each clamps
    /// leftInt into its own range so that the page, the arrows and leftInt stay in agreement: for
    /// example, leftInt = -1 enters the first block and becomes 0, which the later tests then skip.
    /// </summary>
    void NextLevel()//ENABLE THE CORRECT ARROWS FOR LEVEL SELCTION PAGE ACCORDING TO TOTAL LEVEL UNLCOCKED/DEFEATED
    {
        if (leftInt<= 0)
        {
            oneLevel.SetActive(true);
            thirdLevel.SetActive(false);
            secondLevel.SetActive(false);
            leftArrow.SetActive(false);
            leftInt = 0;
            rightArrow.SetActive(true);
        }
        if (leftInt == 1)
        {
            secondLevel.SetActive(true);
            oneLevel.SetActive(false);
            leftArrow.SetActive(true);
            thirdLevel.SetActive(false);
            leftInt = 1;
            rightArrow.SetActive(true);
        }
        if (leftInt >= 2)
        {
            leftInt = 2;
            thirdLevel.SetActive(true);
            leftArrow.SetActive(true);
            rightArrow.SetActive(false);
            secondLevel.SetActive(false);
            oneLevel.SetActive(false);
        }
        // Each branch sets the reward and mission shown on the instructions panel for one level
        // from 1 to 33; the texts are rewritten every frame, so a new levelNumber shows at once.
        if (levelNumber == 1)//TEXT CHANGE ACCORDING TO SELECHTED LEVEL 
        {
            rewardtxt.text = "100";
            missiontxt.text = "Suvive For 40 Seconds";
        }
        if (levelNumber == 2)
        {
            rewardtxt.text = "120";
            missiontxt.text = "Near Miss 2 Vehicles";
        }
        if (levelNumber == 3)
        {
            rewardtxt.text = "200";
            missiontxt.text = "Run From Police";
        }
          if (levelNumber == 4)
        {
            rewardtxt.text = "100";
            missiontxt.text = "Suvive For 50 Seconds";
        }
        if (levelNumber == 5)
        {
            rewardtxt.text = "220";
            missiontxt.text = "Near Miss 3 Vehicles";
        }
        if (levelNumber == 6)
        {
            rewardtxt.text = "250";
            missiontxt.text = "Run From Police";
        }
        if (levelNumber == 7)
        {
            rewardtxt.text = "200";
            missiontxt.text = "Suvive For 70 Seconds";
        }
        if (levelNumber == 8)
        {
            rewardtxt.text = "120";
            missiontxt.text = "Near Miss 4 Vehicles";
        }
        if (levelNumber == 9)
        {
            rewardtxt.text = "200";
            missiontxt.text = "Run From Police";
        }
        if (levelNumber == 10)
        {
            rewardtxt.text = "250";
            missiontxt.text = "Suvive For 80 Seconds";
        }
        if (levelNumber == 11)
        {
            rewardtxt.text = "320";
            missiontxt.text = "Near Miss 4 Vehicles";
        }
        if (levelNumber == 12)
        {
            rewardtxt.text = "400";
            missiontxt.text = "Run From Police";
        }
        if (levelNumber == 13)
        {
            rewardtxt.text = "300";
            missiontxt.text = "Suvive For 100 Seconds";
        }
        if (levelNumber == 14)
        {
            rewardtxt.text = "320";
            missiontxt.text = "Near Miss 5 Vehicles";
        }
        if (levelNumber == 15)
        {
            rewardtxt.text = "400";
            missiontxt.text = "Run From Police";
        }
        if (levelNumber == 16)
        {
            rewardtxt.text = "440";
            missiontxt.text = "Suvive For 130 Seconds";
        }
        if (levelNumber == 17)
        {
            rewardtxt.text = "320";
            missiontxt.text = "Near Miss 6 Vehicles";
        }
        if (levelNumber == 18)
        {
            rewardtxt.text = "400";
            missiontxt.text = "Run From Police";
        }
        if (levelNumber == 19)
        {
            rewardtxt.text = "500";
            missiontxt.text = "Suvive For 150 Seconds";
        }
        if (levelNumber == 20)
        {
            rewardtxt.text = "550";
            missiontxt.text = "Near Miss 7 Vehicles";
        }
        if (levelNumber == 21)
        {
            rewardtxt.text = "600";
            missiontxt.text = "Run From Police";
        }
        if (levelNumber == 22)
        {
            rewardtxt.text = "700";
            missiontxt.text = "Suvive For 165 Seconds";
        }
        if (levelNumber == 23)
        {
            rewardtxt.text = "750";
            missiontxt.text = "Near Miss 8 Vehicles";
        }
        if (levelNumber == 24)
        {
            rewardtxt.text = "750";
            missiontxt.text = "Run From Police";
        }
        if (levelNumber == 25)
        {
            rewardtxt.text = "800";
            missiontxt.text = "Suvive For 180 Seconds";
        }
        if (levelNumber == 26)
        {
            rewardtxt.text = "950";
            missiontxt.text = "Near Miss 9 Vehicles";
        }
        if (levelNumber == 27)
        {
            rewardtxt.text = "850";
            missiontxt.text = "Run From Police";
        }
        if (levelNumber == 28)
        {
            rewardtxt.text = "900";
            missiontxt.text = "Suvive For 200 Seconds";
        }
        if (levelNumber == 29)
        {
            rewardtxt.text = "950";
            missiontxt.text = "Near Miss 9 Vehicles";
        }
        if (levelNumber == 30)
        {
            rewardtxt.text = "1050";
            missiontxt.text = "Run From Police";
        }
        if (levelNumber == 31)
        {
            rewardtxt.text = "1100";
            missiontxt.text = "Suvive For 240 Seconds";
        }
        if (levelNumber == 32)
        {
            rewardtxt.text = "1350";
            missiontxt.text = "Near Miss 13 Vehicles";
        }
        if (levelNumber == 33)
        {
            rewardtxt.text = "1500";
            missiontxt.text = "Run From Police";
        }
        // Counts timer down only while isTimer is set; when it reaches zero, the menu Animator
        // flags are set and isTimer is cleared so they are set just once.
        if (isTimer)
        {
            timer -= Time.deltaTime;
        }
        if (timer <= 0 && isTimer)
        {
            mainMenu.GetComponentInParent<Animator>().SetBool("IsEnvironmentOut", true);
            mainMenu.GetComponentInParent<Animator>().SetBool("IsMenu", true);
            mainMenu.GetComponentInParent<Animator>().SetBool("IsMenuOut", false);
            isTimer = false;
        }
    }
    /// <summary>
    /// Order per frame: redraw the page and texts, refresh the locks, then advance the loading
    /// countdown.
    /// </summary>
    void Update()//LOCK OROPEN LEVELS
    {
        NextLevel();
        LevelLocking();
        if (oncess)
        {
            timerrr -= Time.deltaTime;
        }
        // When timerrr runs out, it is reset to 7 and the scene at build index 2 is loaded.
        if (timerrr <= 0)
        {
            timerrr =7f;
            Application.LoadLevel(2);
        }
    }
    /// <summary>
    /// Shows or hides the 32 lock overlays from saved progress. When the saved levels key is 20,
    /// every overlay is hidden. Otherwise overlay i is hidden only if key level{i+1} holds exactly
    /// i + 1; any other value, including the 0 GetInt returns for a missing key, shows it. For
    /// example, level5 = 5 hides LockedButtons[4].
    /// </summary>
    void LevelLocking()
    {
        if (PlayerPrefs.GetInt("levels") != 20)
        {
            if (PlayerPrefs.GetInt("level1") == 1) LockedButtons[0].SetActive(false); else if (PlayerPrefs.GetInt("level1") != 1) LockedButtons[0].SetActive(true);
            if (PlayerPrefs.GetInt("level2") == 2) LockedButtons[1].SetActive(false); else if (PlayerPrefs.GetInt("level2") != 2) LockedButtons[1].SetActive(true);
            if (PlayerPrefs.GetInt("level3") == 3) LockedButtons[2].SetActive(false); else if (PlayerPrefs.GetInt("level3") != 3) LockedButtons[2].SetActive(true);
            if (PlayerPrefs.GetInt("level4") == 4) LockedButtons[3].SetActive(false); else if (PlayerPrefs.GetInt("level4") != 4) LockedButtons[3].SetActive(true);
            if (PlayerPrefs.GetInt("level5") == 5) LockedButtons[4].SetActive(false); else if (PlayerPrefs.GetInt("level5") != 5) LockedButtons[4].SetActive(true);
            if (PlayerPrefs.GetInt("level6") == 6) LockedButtons[5].SetActive(false); else if (PlayerPrefs.GetInt("level6") != 6) LockedButtons[5].SetActive(true);
            if (PlayerPrefs.GetInt("level7") == 7) LockedButtons[6].SetActive(false); else if (PlayerPrefs.GetInt("level7") != 7) LockedButtons[6].SetActive(true);
            if (PlayerPrefs.GetInt("level8") == 8) LockedButtons[7].SetActive(false); else if (PlayerPrefs.GetInt("level8") != 8) LockedButtons[7].SetActive(true);
            if (PlayerPrefs.GetInt("level9") == 9) LockedButtons[8].SetActive(false); else if (PlayerPrefs.GetInt("level9") != 9) LockedButtons[8].SetActive(true);
            if (PlayerPrefs.GetInt("level10") == 10) LockedButtons[9].SetActive(false); else if (PlayerPrefs.GetInt("level10") != 10) LockedButtons[9].SetActive(true);
            if (PlayerPrefs.GetInt("level11") == 11) LockedButtons[10].SetActive(false); else if (PlayerPrefs.GetInt("level11") != 11) LockedButtons[10].SetActive(true);
            if (PlayerPrefs.GetInt("level12") == 12) LockedButtons[11].SetActive(false); else if (PlayerPrefs.GetInt("level12") != 12) LockedButtons[11].SetActive(true);
            if (PlayerPrefs.GetInt("level13") == 13) LockedButtons[12].SetActive(false); else if (PlayerPrefs.GetInt("level13") != 13) LockedButtons[12].SetActive(true);
            if (PlayerPrefs.GetInt("level14") == 14) LockedButtons[13].SetActive(false); else if (PlayerPrefs.GetInt("level14") != 14) LockedButtons[13].SetActive(true);
            if (PlayerPrefs.GetInt("level15") == 15) LockedButtons[14].SetActive(false); else if (PlayerPrefs.GetInt("level15") != 15) LockedButtons[14].SetActive(true);
            if (PlayerPrefs.GetInt("level16") == 16) LockedButtons[15].SetActive(false); else if (PlayerPrefs.GetInt("level16") != 16) LockedButtons[15].SetActive(true);
            if (PlayerPrefs.GetInt("level17") == 17) LockedButtons[16].SetActive(false); else if (PlayerPrefs.GetInt("level17") != 17) LockedButtons[16].SetActive(true);
            if (PlayerPrefs.GetInt("level18") == 18) LockedButtons[17].SetActive(false); else if (PlayerPrefs.GetInt("level18") != 18) LockedButtons[17].SetActive(true);
            if (PlayerPrefs.GetInt("level19") == 19) LockedButtons[18].SetActive(false); else if (PlayerPrefs.GetInt("level19") != 19) LockedButtons[18].SetActive(true);
            if (PlayerPrefs.GetInt("level20") == 20) LockedButtons[19].SetActive(false); else if (PlayerPrefs.GetInt("level20") != 20) LockedButtons[19].SetActive(true);
            if (PlayerPrefs.GetInt("level21") == 21) LockedButtons[20].SetActive(false); else if (PlayerPrefs.GetInt("level21") != 21) LockedButtons[20].SetActive(true);
            if (PlayerPrefs.GetInt("level22") == 22) LockedButtons[21].SetActive(false); else if (PlayerPrefs.GetInt("level22") != 22) LockedButtons[21].SetActive(true);
            if (PlayerPrefs.GetInt("level23") == 23) LockedButtons[22].SetActive(false); else if (PlayerPrefs.GetInt("level23") != 23) LockedButtons[22].SetActive(true);
            if (PlayerPrefs.GetInt("level24") == 24) LockedButtons[23].SetActive(false); else if (PlayerPrefs.GetInt("level24") != 24) LockedButtons[23].SetActive(true);
            if (PlayerPrefs.GetInt("level25") == 25) LockedButtons[24].SetActive(false); else if (PlayerPrefs.GetInt("level25") != 25) LockedButtons[24].SetActive(true);
            if (PlayerPrefs.GetInt("level26") == 26) LockedButtons[25].SetActive(false); else if (PlayerPrefs.GetInt("level26") != 26) LockedButtons[25].SetActive(true);
            if (PlayerPrefs.GetInt("level27") == 27) LockedButtons[26].SetActive(false); else if (PlayerPrefs.GetInt("level27") != 27) LockedButtons[26].SetActive(true);
            if (PlayerPrefs.GetInt("level28") == 28) LockedButtons[27].SetActive(false); else if (PlayerPrefs.GetInt("level28") != 28) LockedButtons[27].SetActive(true);
            if (PlayerPrefs.GetInt("level29") == 29) LockedButtons[28].SetActive(false); else if (PlayerPrefs.GetInt("level29") != 29) LockedButtons[28].SetActive(true);
            if (PlayerPrefs.GetInt("level30") == 30) LockedButtons[29].SetActive(false); else if (PlayerPrefs.GetInt("level30") != 30) LockedButtons[29].SetActive(true);
            if (PlayerPrefs.GetInt("level31") == 31) LockedButtons[30].SetActive(false); else if (PlayerPrefs.GetInt("level31") != 31) LockedButtons[30].SetActive(true);
            if (PlayerPrefs.GetInt("level32") == 32) LockedButtons[31].SetActive(false); else if (PlayerPrefs.GetInt("level32") != 32) LockedButtons[31].SetActive(true);
        }
        else
        {
            // In this branch every level is shown unlocked, whatever the individual level keys
            // hold.
            LockedButtons[0].SetActive(false);
            LockedButtons[1].SetActive(false);
            LockedButtons[2].SetActive(false);
            LockedButtons[3].SetActive(false);
            LockedButtons[4].SetActive(false);
            LockedButtons[5].SetActive(false);
            LockedButtons[6].SetActive(false);
            LockedButtons[7].SetActive(false);
            LockedButtons[8].SetActive(false);
            LockedButtons[9].SetActive(false);
            LockedButtons[10].SetActive(false);
            LockedButtons[11].SetActive(false);
            LockedButtons[12].SetActive(false);
            LockedButtons[13].SetActive(false);
            LockedButtons[14].SetActive(false);
            LockedButtons[15].SetActive(false);
            LockedButtons[16].SetActive(false);
            LockedButtons[17].SetActive(false);
            LockedButtons[18].SetActive(false);
            LockedButtons[19].SetActive(false);
            LockedButtons[20].SetActive(false);
            LockedButtons[21].SetActive(false);
            LockedButtons[22].SetActive(false);
            LockedButtons[23].SetActive(false);
            LockedButtons[24].SetActive(false);
            LockedButtons[25].SetActive(false);
            LockedButtons[26].SetActive(false);
            LockedButtons[27].SetActive(false);
            LockedButtons[28].SetActive(false);
            LockedButtons[29].SetActive(false);
            LockedButtons[30].SetActive(false);
            LockedButtons[31].SetActive(false);

        }
    }


  
}
