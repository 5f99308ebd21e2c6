using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuSettings : MonoBehaviour {
    public GameObject soundOn;
    public GameObject soundOff;
    public static int sound;
    public AudioListener[] GameCam;

    void Start ()
    { //unity function that returms void
        sound = 0; //set sound to zero
        // Because soundset is forced to 0 here, the else-if below always holds when musicon
        // exists, so the saved setting is restored. On first run sound stays 0 (audible).
        PlayerPrefs.SetInt ("soundset", 0); //set player pref sound to 0

        if (!PlayerPrefs.HasKey ("musicon")) {
            PlayerPrefs.SetInt ("musicon", 0);
            PlayerPrefs.SetInt ("soundset", 1);
        } else if (PlayerPrefs.GetInt ("soundset") == 0) {
            sound = PlayerPrefs.GetInt ("musicon");
        }
    }

    public void SoundOnOff ()
    {
        // Each press moves sound from 0 to 1 or from 1 to 2. Update wraps 2 back to 0, so presses
        // toggle. 0 means volume 1 and 1 means muted.
        sound++;  // increament sound
    }

    void Update ()
    {
// below is the standard code to check value of sound that is incremented in soundONOFF function and set sound on off images as per sound value to true or false, and set player prefs of set music accordingly, and set audio listener volume to 0 or 1 accordingly.
        if (sound == 0) {
            soundOff.SetActive (false);
            soundOn.SetActive (true);
            PlayerPrefs.SetInt ("musicon", 0);
            AudioListener.volume = 1;
        }
        if (sound == 1) {
            soundOff.SetActive (true);
            soundOn.SetActive (false);
            PlayerPrefs.SetInt ("musicon", 1);
            AudioListener.volume = 0;
        }
        if (sound > 1) {
            sound = 0;
        }
    }


}
