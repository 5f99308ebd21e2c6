/*
 * Drives the car's animation state, the camera MotionBlur and four AudioSources from static game
 * flags. The flags are the race timer, brake hold and NOS flags in SpeedAndBreakController, level
 * failure in playerBIKEControl and pause in PauseGame. Start puts the parent Animator into its
 * normal state, stops every sound and clears two LevelClearedEnd flags. Each frame, Update runs
 * the one block matching the three driving flags, then a stop-all check, then a pause override.
 * The order matters because later blocks override what earlier ones set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class CarRaceAndBreakSuspension : MonoBehaviour
{

    /// <summary>
    /// The cam object must carry a MotionBlur component. Each sound object, and this object itself,
    /// must carry an AudioSource. Update calls Play and Stop on all of these every frame.
    /// </summary>
    public GameObject cam;
    public GameObject raceSound;
    public GameObject breakSound;
    public GameObject normalSound;
    // Use this for initialization
    void Start()
    {

        // Start resets everything: blur off, IsRaceOn and IsBreakOn false, IsNormalOn true, and
        // all four sources stopped.
        cam.GetComponent<MotionBlur>().enabled = false;
        transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", false);
        if (raceSound.GetComponent<AudioSource>().isPlaying)
        {
            raceSound.GetComponent<AudioSource>().Stop();
        }
        if (breakSound.GetComponent<AudioSource>().isPlaying)
        {
            breakSound.GetComponent<AudioSource>().Stop();
        }
        if (normalSound.GetComponent<AudioSource>().isPlaying)
        {
            normalSound.GetComponent<AudioSource>().Stop();
        }
        transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", false);
        transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", true);
        if (this.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            this.gameObject.GetComponent<AudioSource>().Stop();
        }

        // These are static fields, so they keep their values across scene loads. Clearing them
        // here stops a value left over from an earlier play from making the stop-all check in
        // Update silence this run.
        LevelClearedEnd.isGameComp = false;
        LevelClearedEnd.gameWin = false;
    }

    // Update is called once per frame
    void Update()
    {




        // The eight blocks below cover every combination of isRaceTimerOn, holdBreak and isNos,
        // and each requires that the level is not failed and the game is not paused. So in that
        // state exactly one block runs per frame. This one is race only: race animation, with race
        // sound alone.
        if (SpeedAndBreakController.isRaceTimerOn && !SpeedAndBreakController.holdBreak && !SpeedAndBreakController.isNos && !playerBIKEControl.isLevelFailed && !PauseGame.isPaused)
        {
            transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", true);
            transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", false);
            cam.GetComponent<MotionBlur>().enabled = false;
            transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", false);
            if (!raceSound.GetComponent<AudioSource>().isPlaying)
            {
                raceSound.GetComponent<AudioSource>().Play();
            }
            if (breakSound.GetComponent<AudioSource>().isPlaying)
            {
                breakSound.GetComponent<AudioSource>().Stop();
            }
            if (normalSound.GetComponent<AudioSource>().isPlaying)
            {
                normalSound.GetComponent<AudioSource>().Stop();
            }
            if (this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<AudioSource>().Stop();
            }

        }



        // No flags set: idle, with the normal animation and normal sound only.
        if (!SpeedAndBreakController.isRaceTimerOn && !SpeedAndBreakController.holdBreak && !SpeedAndBreakController.isNos && !playerBIKEControl.isLevelFailed && !PauseGame.isPaused)
        {
            transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", false);
            cam.GetComponent<MotionBlur>().enabled = false;
            transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", false);
            transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", true);
            if (raceSound.GetComponent<AudioSource>().isPlaying)
            {
                raceSound.GetComponent<AudioSource>().Stop();
            }
            if (breakSound.GetComponent<AudioSource>().isPlaying)
            {
                breakSound.GetComponent<AudioSource>().Stop();
            }
            if (!normalSound.GetComponent<AudioSource>().isPlaying)
            {
                normalSound.GetComponent<AudioSource>().Play();
            }
            if (this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<AudioSource>().Stop();
            }
        }

        // Brake only: brake animation and brake sound only.
        if (!SpeedAndBreakController.isRaceTimerOn && SpeedAndBreakController.holdBreak && !SpeedAndBreakController.isNos && !playerBIKEControl.isLevelFailed && !PauseGame.isPaused)
        {
            transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", false);
            transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", true);
            cam.GetComponent<MotionBlur>().enabled = false;
            transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", false);
            if (raceSound.GetComponent<AudioSource>().isPlaying)
            {
                raceSound.GetComponent<AudioSource>().Stop();
            }
            if (!breakSound.GetComponent<AudioSource>().isPlaying)
            {
                breakSound.GetComponent<AudioSource>().Play();
            }
            if (normalSound.GetComponent<AudioSource>().isPlaying)
            {
                normalSound.GetComponent<AudioSource>().Stop();
            }
            if (this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<AudioSource>().Stop();
            }
        }

        // Race and brake together: the Animator goes to the normal state, and the race and brake
        // sounds both play while the normal and own sources stop.
        if (SpeedAndBreakController.isRaceTimerOn && SpeedAndBreakController.holdBreak && !SpeedAndBreakController.isNos && !playerBIKEControl.isLevelFailed && !PauseGame.isPaused)
        {
            transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", false);
            cam.GetComponent<MotionBlur>().enabled = false;
            transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", false);
            transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", true);

            if (!raceSound.GetComponent<AudioSource>().isPlaying)
            {
                raceSound.GetComponent<AudioSource>().Play();
            }
            if (!breakSound.GetComponent<AudioSource>().isPlaying)
            {
                breakSound.GetComponent<AudioSource>().Play();
            }
            if (normalSound.GetComponent<AudioSource>().isPlaying)
            {
                normalSound.GetComponent<AudioSource>().Stop();
            }
            if (this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<AudioSource>().Stop();
            }
        }


        // Race with NOS: race animation with the race and normal sounds both playing. Blur stays
        // off.
        if (SpeedAndBreakController.isRaceTimerOn && !SpeedAndBreakController.holdBreak && SpeedAndBreakController.isNos && !playerBIKEControl.isLevelFailed && !PauseGame.isPaused)
        {
            transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", true);
            transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", false);
            cam.GetComponent<MotionBlur>().enabled = false;
            transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", false);
            if (!raceSound.GetComponent<AudioSource>().isPlaying)
            {
                raceSound.GetComponent<AudioSource>().Play();
            }
            if (breakSound.GetComponent<AudioSource>().isPlaying)
            {
                breakSound.GetComponent<AudioSource>().Stop();
            }
            if (!normalSound.GetComponent<AudioSource>().isPlaying)
            {
                normalSound.GetComponent<AudioSource>().Play();
            }
            if (this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<AudioSource>().Stop();
            }
        }

        // NOS alone is the only case that turns MotionBlur on. It stops the three sound objects
        // and starts this object's own source. The own source starts only when "musicon" reads 0,
        // which is also its value when the key was never saved. The pause test inside is always
        // true here, since the outer condition already excludes pause.
        if (!SpeedAndBreakController.isRaceTimerOn && !SpeedAndBreakController.holdBreak && SpeedAndBreakController.isNos && !playerBIKEControl.isLevelFailed && !PauseGame.isPaused)
        {
            transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", true);
            transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", false);
            cam.GetComponent<MotionBlur>().enabled = true;
            if (raceSound.GetComponent<AudioSource>().isPlaying)
            {
                raceSound.GetComponent<AudioSource>().Stop();
            }
            if (breakSound.GetComponent<AudioSource>().isPlaying)
            {
                breakSound.GetComponent<AudioSource>().Stop();
            }
            if (normalSound.GetComponent<AudioSource>().isPlaying)
            {
                normalSound.GetComponent<AudioSource>().Stop();
            }
            if (PlayerPrefs.GetInt("musicon") == 0 && !this.gameObject.GetComponent<AudioSource>().isPlaying && !PauseGame.isPaused)
            {
                this.gameObject.GetComponent<AudioSource>().Play();
               

            }

            // IsNormalOn is cleared after the audio changes, so this case ends with IsRaceOn true
            // and the other two false.
            transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", false);
        }


        // Brake with NOS: brake animation, with the brake sound and this object's own source both
        // playing. This case has no "musicon" check.
        if (!SpeedAndBreakController.isRaceTimerOn && SpeedAndBreakController.holdBreak && SpeedAndBreakController.isNos && !playerBIKEControl.isLevelFailed && !PauseGame.isPaused)
        {
            transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", false);
            cam.GetComponent<MotionBlur>().enabled = false;
            transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", true);
            transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", false);
            if (raceSound.GetComponent<AudioSource>().isPlaying)
            {
                raceSound.GetComponent<AudioSource>().Stop();
            }
            if (!breakSound.GetComponent<AudioSource>().isPlaying)
            {
                breakSound.GetComponent<AudioSource>().Play();
            }
            if (normalSound.GetComponent<AudioSource>().isPlaying)
            {
                normalSound.GetComponent<AudioSource>().Stop();
            }
            if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<AudioSource>().Play();
            }
        }


        // All three flags set: normal animation, blur off and every source silent.
        if (SpeedAndBreakController.isRaceTimerOn && SpeedAndBreakController.holdBreak && SpeedAndBreakController.isNos && !playerBIKEControl.isLevelFailed && !PauseGame.isPaused)
        {
            cam.GetComponent<MotionBlur>().enabled = false;
            transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", false);
            transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", false);
            transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", true);
            if (raceSound.GetComponent<AudioSource>().isPlaying)
            {
                raceSound.GetComponent<AudioSource>().Stop();
            }
            if (breakSound.GetComponent<AudioSource>().isPlaying)
            {
                breakSound.GetComponent<AudioSource>().Stop();
            }
            if (normalSound.GetComponent<AudioSource>().isPlaying)
            {
                normalSound.GetComponent<AudioSource>().Stop();
            }
            if (this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<AudioSource>().Stop();
            }
        }

        // This check runs after the eight blocks, so it overrides any Play they issued in the same
        // frame. For example, before readycounter.isGameStarted is true, the idle block starts the
        // normal sound and this stops it again each frame. It touches only audio and leaves the
        // Animator and blur as set.
        if (playerBIKEControl.isLevelFailed || PauseGame.isPaused || LevelClearedEnd.isGameComp || LevelClearedEnd.gameWin || LevelClearedEnd.isNoNearMiss || !readycounter.isGameStarted )
        {
            if (raceSound.GetComponent<AudioSource>().isPlaying)
            {
                raceSound.GetComponent<AudioSource>().Stop();
            }
            if (breakSound.GetComponent<AudioSource>().isPlaying)
            {
                breakSound.GetComponent<AudioSource>().Stop();
            }
            if (normalSound.GetComponent<AudioSource>().isPlaying)
            {
                normalSound.GetComponent<AudioSource>().Stop();
            }
            if (this.gameObject.GetComponent<AudioSource>().isPlaying)
            {
                this.gameObject.GetComponent<AudioSource>().Stop();
            }
        }



        // While paused, every one of the eight blocks is skipped, so this puts the Animator back
        // in its normal state and turns blur off. The sounds were already stopped by the check
        // above.
        if (PauseGame.isPaused)
        {
            transform.GetComponentInParent<Animator>().SetBool("IsRaceOn", false);
            transform.GetComponentInParent<Animator>().SetBool("IsBreakOn", false);
            cam.GetComponent<MotionBlur>().enabled = false;
            transform.GetComponentInParent<Animator>().SetBool("IsNormalOn", true);
        }
    }
}
