using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {

    public GameObject GameMode; //for gamemode panel
    public GameObject Garage; //for garage panel
    public GameObject Menu; //for menu panel
    public GameObject levels; //for levels panel
    public GameObject settingss; //for setting panel
    public GameObject Quit; //for quit popup
    public float timer; //float variable to take timer value
    public bool isTimer; // Boolean variable to set and unset timer
    public GameObject cam; //to activate game object camera

    public void Awake ()
    { 
        isTimer = false; // timer set false
        timer = 0.5f; // timer set 0.5f
    }

    void Start ()
    { 
        // Coming back from a completed level opens the levels panel directly with the banner at
        // bottom right. Otherwise the top-left banner is shown.
        if (LevelCompletedCanvasDisplay.iscompletecheck) { // if boolean variable from another script is true
            levels.SetActive (true); //it makes levels panel active 
            AdsManager.Instance.ShowBannerAtBottomRight ();
        } else {
            AdsManager.Instance.ShowBannerAtTopLeft (); //shows banner at top left
        }
    }

    public void Play ()
    {
        isTimer = true; // timer set true
        print ("heylo");
        GameMode.SetActive (true); //game mode panel active
        Garage.SetActive (false); //garage panel false
        Menu.SetActive (false); //menu panel false
        // An AudioSource must sit on this same GameObject. Otherwise GetComponent returns null and
        // this call throws.
        gameObject.GetComponent<AudioSource> ().Play (); //plays audio
        AdsManager.Instance.ShowBannerAtBottomRight ();

    }

    public void Setting ()
    {
        settingss.SetActive (true); //setting panel active
        GameMode.SetActive (false); //game mode panel false
        Garage.SetActive (false); //garage panel false
        Menu.SetActive (false); //menu panel false

        gameObject.GetComponent<AudioSource> ().Play (); //plays audio
    }

    public void Back ()
    {
        // Opens the quit confirmation. Yes ends the application and No returns to the menu.
        Quit.SetActive (true); //quit panel active
        settingss.SetActive (false); //setting panel false
        GameMode.SetActive (false); //game mode panel false
        // The camera is re-enabled here and in No because GaragePanal switches it off.
        cam.SetActive (true); // camera active
        Garage.SetActive (false); //garage panel false
        Menu.SetActive (false); //menu panel false
        AdsManager.Instance.ShowBannerAtTopLeft (); // shows banner at top left
        AdsManager.Instance.ShowAppLovin ();
    }

    public void No ()
    {
        Quit.SetActive (false); //quite panel false
        settingss.SetActive (false); //setting panel false
        cam.SetActive (true); //camera active
        GameMode.SetActive (false); //game mode panel false
        Garage.SetActive (false); //garage panel false
        Menu.SetActive (true); //menu panel active
        AdsManager.Instance.ShowBannerAtTopLeft (); // shows banner at top left
    }

    public void Yes ()
    {
        Application.Quit (); //quit application
    }

    public void GaragePanal ()
    {
        GameMode.SetActive (false); //game mode panel false
        Garage.SetActive (true); //garage panel active
        Menu.SetActive (false); //menu panel false
        cam.SetActive (false); //camera false
    }

    void Update ()
    {
        // Cash is re-read every frame so CarSelection.cash follows changes saved elsewhere. A
        // missing key gives 0.
        CarSelection.cash = PlayerPrefs.GetInt ("Cash"); //set value to cash
    }

    public void rates ()
    {
        Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.highwaygame"); //app link to open
    }
}
