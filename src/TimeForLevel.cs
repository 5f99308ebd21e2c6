/*
 * Runs a per-level countdown in timed mode (GameMode.SelectedMode 1) and marks the level failed
 * when it runs out. Start picks the time limit from TrafficDriverLevelSelection.levelNumber and
 * shows the timer object, or hides it in mode 2. Update acts only once readycounter.isGameStarted
 * is true. It lowers the limit each frame and writes it to TimerText rounded to one decimal. At
 * zero it sets the static isTimerLevel and playerBIKEControl.isLevelFailed flags. A second
 * counter, timers, separately cycles two Animator bools.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public class TimeForLevel : MonoBehaviour
{
    /// <summary>
    /// Seconds left for the level; Start sets it only for levels 1 to 33, otherwise it keeps its
    /// inspector value.
    /// </summary>
    public float timer;
    public Text TimerText;
    /// <summary>
    /// Phase counter for the in/out animation loop, independent of the level countdown.
    /// </summary>
    public float timers;
    public  Animator anim;
    public static bool isTimerLevel;
    public GameObject Timesss;
    private void Start()
    {
        if (GameMode.SelectedMode == 1)
        {
            // Cleared here only in mode 1, so a value left from an earlier timed run stays set in
            // mode 2.
            isTimerLevel = false;
            this.timers = 3;
            this.anim.SetBool("isTimerin", true);
            this.anim.SetBool("isTimerOut", false);
            this.Timesss.SetActive(true);
            this.gameObject.SetActive(true);
            // Levels come in groups of three sharing a limit, e.g. level 8 falls in 7 to 9 and
            // gets 70 seconds.
            if (TrafficDriverLevelSelection.levelNumber == 1 || TrafficDriverLevelSelection.levelNumber == 2 || TrafficDriverLevelSelection.levelNumber == 3)
            {
                timer = 40;
            }
            if (TrafficDriverLevelSelection.levelNumber == 4 || TrafficDriverLevelSelection.levelNumber == 5 || TrafficDriverLevelSelection.levelNumber == 6)
            {
                timer = 50;
            }
            if (TrafficDriverLevelSelection.levelNumber == 7 || TrafficDriverLevelSelection.levelNumber == 8 || TrafficDriverLevelSelection.levelNumber == 9)
            {
                timer = 70;
            }
            if (TrafficDriverLevelSelection.levelNumber == 10 || TrafficDriverLevelSelection.levelNumber == 11 || TrafficDriverLevelSelection.levelNumber == 12)
            {
                timer = 80;
            }
            if (TrafficDriverLevelSelection.levelNumber == 13 || TrafficDriverLevelSelection.levelNumber == 14 || TrafficDriverLevelSelection.levelNumber == 15)
            {
                timer = 100;
            }
            if (TrafficDriverLevelSelection.levelNumber == 16 || TrafficDriverLevelSelection.levelNumber == 17 || TrafficDriverLevelSelection.levelNumber == 18)
            {
                timer = 130;
            }
            if (TrafficDriverLevelSelection.levelNumber == 19 || TrafficDriverLevelSelection.levelNumber == 20 || TrafficDriverLevelSelection.levelNumber == 21)
            {
                timer = 150;
            }
            if (TrafficDriverLevelSelection.levelNumber == 22 || TrafficDriverLevelSelection.levelNumber == 23 || TrafficDriverLevelSelection.levelNumber == 24)
            {
                timer = 165;
            }
            if (TrafficDriverLevelSelection.levelNumber == 25 || TrafficDriverLevelSelection.levelNumber == 26 || TrafficDriverLevelSelection.levelNumber == 27)
            {
                timer = 180;
            }
            if (TrafficDriverLevelSelection.levelNumber == 28 || TrafficDriverLevelSelection.levelNumber == 29 || TrafficDriverLevelSelection.levelNumber == 30)
            {
                timer = 200;
            }
            if (TrafficDriverLevelSelection.levelNumber == 31 || TrafficDriverLevelSelection.levelNumber == 32 || TrafficDriverLevelSelection.levelNumber == 33)
            {
                timer = 240;
            }
        }
        if (GameMode.SelectedMode == 2)
        {
            Timesss.SetActive(false);
        }
    }

    void Update()
    {
        if (readycounter.isGameStarted && GameMode.SelectedMode == 1)
        {
            this.timers -= Time.deltaTime;
            if (this.timers <= 0)
            {
                this.anim.SetBool("isTimerin", false);
                this.anim.SetBool("isTimerOut", true);
            }
            // With the checks around it, timers spends 3 seconds with isTimerin set, then 5
            // seconds with isTimerOut set, then restarts at 3: an 8-second loop.
            if (this.timers <= -5)
            {
                this.timers = 3;
            }
            if (this.timers > 0)
            {

                this.anim.SetBool("isTimerin", true);
                this.anim.SetBool("isTimerOut", false);
            }
            // Counting stops on a win or a failure; the timer >= 0 guard lets it step once below
            // zero, then it freezes.
            if (LevelClearedEnd.gameWin != true && playerBIKEControl.isLevelFailed != true && timer >= 0)
            {
                timer -= Time.deltaTime;
            }
            // Runs every frame after time is out, so the failure flags are re-set each frame.
            if (timer <= 0)
            {
                isTimerLevel = true;
                playerBIKEControl.isLevelFailed = true;
                print("DFASDSFSDFSFSDFSDFDSFDSF");
            }

            // Once time is out or the level fails, the text keeps its last shown value.
            if (timer > 0 && playerBIKEControl.isLevelFailed != true)
            {
                this.TimerText.text = Math.Round(timer, 1).ToString();
            }
        }
    }
}
