/*
 * Runs a pursuing object that is active only on levels that are multiples of 3. Each frame it
 * moves a progress slider by the player's speed band. Each physics step it moves toward the player
 * at the speed that band chose, and it plays its audio only within 80 units while the game is
 * unpaused and not over.
 */
using UnityEngine;
using UnityEngine.UI;

public class PoliceCarchasse : MonoBehaviour {

	public GameObject[] tyres;
	public GameObject Player;
	public UnityEngine.UI.Slider Carslid;
	public int speeed;
	public float dis;
	// Use this for initialization
	void Start () {
		// Level 4 gives 4 % 3 = 1, so this object is deactivated; level 6 gives 0, so it stays
		// active.
		if (TrafficDriverLevelSelection.levelNumber % 3 != 0) {
				gameObject.SetActive(false);
				} else {
						gameObject.SetActive(true);
				}
		tyres[0].gameObject.transform.Rotate(0f, 0f, 0f);
		tyres[1].gameObject.transform.Rotate(0f, 0f, 0f);
		tyres[2].gameObject.transform.Rotate(0f, 0f, 0f);
		tyres[3].gameObject.transform.Rotate(0f, 0f, 0f);
		// These maxValues match PoliceChaseLevels for the same levels. Any other level keeps the
		// slider's inspector maximum, and Slider clamps value to that maximum.
		if (TrafficDriverLevelSelection.levelNumber == 3) {
			Carslid.maxValue = 2143.814f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 6) {
			Carslid.maxValue = 2521.59f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 9) {
			Carslid.maxValue = 3116.59f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 12) {
			Carslid.maxValue = 3714.989f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 15) {
			Carslid.maxValue = 4657.965f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 18) {
			Carslid.maxValue = 5166.455f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 21) {
			Carslid.maxValue = 6170.036f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 24) {
			Carslid.maxValue = 7679.469f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 27) {
			Carslid.maxValue = 8294.632f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 30) {
			Carslid.maxValue = 9015.457f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 33) {
			Carslid.maxValue = 9544.308f;
		}
	
	}
	
	public void MoveSlider(float num){
		Carslid.value += num;
	}
	// Update is called once per frame
	void Update () {


		if (playerBIKEControl.isLevelFailed== false && LevelClearedEnd.isGameComp==false && LevelClearedEnd.gameWin == false && readycounter.isGameStarted == true) {
						// The bands are [1,2], (2,4], and so on up to (10,12]. At carSpeed 5 the
						// (4,6] band adds 1.22 to the slider each frame and sets speeed to 45.
						// Outside 1 to 12 nothing changes, and speeed keeps its last value.
						if (Player.GetComponent<playerBIKEControl> ().carSpeed <= 2 && Player.GetComponent<playerBIKEControl> ().carSpeed >= 1) {
								MoveSlider(0.8f);
								speeed = 35;
						} 
						if (Player.GetComponent<playerBIKEControl> ().carSpeed <= 4 && Player.GetComponent<playerBIKEControl> ().carSpeed > 2) {
								MoveSlider (1.48f);
								speeed = 40;
						} 
						if (Player.GetComponent<playerBIKEControl> ().carSpeed <= 6 && Player.GetComponent<playerBIKEControl> ().carSpeed > 4) {
								MoveSlider (1.22f);
								speeed = 45;
						} 
						if (Player.GetComponent<playerBIKEControl> ().carSpeed <= 8 && Player.GetComponent<playerBIKEControl> ().carSpeed > 6) {
								MoveSlider (1.95f);
								speeed = 55;
						} 
						if (Player.GetComponent<playerBIKEControl> ().carSpeed <= 10 && Player.GetComponent<playerBIKEControl> ().carSpeed > 8) {
								MoveSlider (1.9f);
								speeed = 60;
						} 	
						if (Player.GetComponent<playerBIKEControl> ().carSpeed <= 12 && Player.GetComponent<playerBIKEControl> ().carSpeed > 10) {
								MoveSlider (2.0f);
								speeed = 70;
						} 	
				}
		}
	void FixedUpdate () {
		// The distance is measured before the move, so the audio check uses the gap at the start
		// of this step.
		dis = Vector3.Distance (transform.position, Player.transform.position);
		if (playerBIKEControl.isLevelFailed== false && LevelClearedEnd.isGameComp==false && LevelClearedEnd.gameWin == false) {
						// MoveTowards never passes the player. With speeed 45 and a 0.02 s fixed
						// step, it advances 0.9 units. This runs without checking
						// readycounter.isGameStarted.
						transform.position = Vector3.MoveTowards (transform.position, Player.transform.position, speeed * Time.deltaTime);    
				}

		// isPaused is set 0.25 s before pausadd zeroes timeScale, which stops FixedUpdate, so this
		// check gets those steps to stop the audio.
		if (dis >= 80 || PauseGame.isPaused == true ||  playerBIKEControl.isLevelFailed== true || LevelClearedEnd.isGameComp==true  || LevelClearedEnd.gameWin == true) {
						if (gameObject.GetComponent<AudioSource> ().isPlaying){
								gameObject.GetComponent<AudioSource> ().Stop ();
								}
				} else {
				if (gameObject.GetComponent<AudioSource> ().isPlaying==false){
						gameObject.GetComponent<AudioSource> ().Play ();
				}
				}

			}
	}
