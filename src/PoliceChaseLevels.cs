/*
 * Gives two sliders the same maxValue for the chase levels. Each frame until the level ends, it
 * advances Carslid by an amount chosen from the carSpeed band of the playerBIKEControl on this
 * same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class PoliceChaseLevels : MonoBehaviour {

	public UnityEngine.UI.Slider Carslid;
	public UnityEngine.UI.Slider PoliceCarslid;

	// Use this for initialization
	void Start () {
		// This is the same level-to-length table as PoliceCarchasse, and unlisted levels keep
		// their inspector maxima. PoliceCarslid gets only its maximum in this class; its value is
		// never changed here.
		if (TrafficDriverLevelSelection.levelNumber == 3) {
			Carslid.maxValue = 2143.814f;
			PoliceCarslid.maxValue = 2143.814f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 6) {
			Carslid.maxValue = 2521.59f;
			PoliceCarslid.maxValue = 2521.59f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 9) {
			Carslid.maxValue = 3116.59f;
			PoliceCarslid.maxValue = 3116.59f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 12) {
			Carslid.maxValue = 3714.989f;
			PoliceCarslid.maxValue = 3714.989f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 15) {
			Carslid.maxValue = 4657.965f;
			PoliceCarslid.maxValue = 4657.965f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 18) {
			Carslid.maxValue = 5166.455f;
			PoliceCarslid.maxValue = 5166.455f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 21) {
			Carslid.maxValue = 6170.036f;
			PoliceCarslid.maxValue = 6170.036f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 24) {
			Carslid.maxValue = 7679.469f;
			PoliceCarslid.maxValue = 7679.469f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 27) {
			Carslid.maxValue = 8294.632f;
			PoliceCarslid.maxValue = 8294.632f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 30) {
			Carslid.maxValue = 9015.457f;
			PoliceCarslid.maxValue = 9015.457f;
		}
		if (TrafficDriverLevelSelection.levelNumber == 33) {
			Carslid.maxValue = 9544.308f;
			PoliceCarslid.maxValue = 9544.308f;
		}	
	}
	
	/// <summary>
	/// Only Carslid moves, and Slider clamps value to maxValue, so the bar stops at the end.
	/// </summary>
	public void MoveSlider(float num){
		Carslid.value += num;
	}

	// Update is called once per frame
	void Update () {
		// Unlike PoliceCarchasse, this does not wait for readycounter.isGameStarted. At carSpeed 9
		// the (8,10] band adds 2.7 per frame. Below 1 or above 12 no band matches and the slider
		// stays put.
		if (playerBIKEControl.isLevelFailed== false && LevelClearedEnd.isGameComp==false && LevelClearedEnd.gameWin == false) {
						// The increments rise from 0.7 to 3.0 across the bands and exceed
						// PoliceCarchasse's for every band above carSpeed 4.
						if (gameObject.GetComponent<playerBIKEControl> ().carSpeed <= 2 && gameObject.GetComponent<playerBIKEControl> ().carSpeed >= 1) {
								MoveSlider (.7f);
						} 
						if (gameObject.GetComponent<playerBIKEControl> ().carSpeed <= 4 && gameObject.GetComponent<playerBIKEControl> ().carSpeed > 2) {
								MoveSlider (1.38f);
						} 
						if (gameObject.GetComponent<playerBIKEControl> ().carSpeed <= 6 && gameObject.GetComponent<playerBIKEControl> ().carSpeed > 4) {
								MoveSlider (2.1f);
						} 
						if (gameObject.GetComponent<playerBIKEControl> ().carSpeed <= 8 && gameObject.GetComponent<playerBIKEControl> ().carSpeed > 6) {
								MoveSlider (2.45f);
						} 
						if (gameObject.GetComponent<playerBIKEControl> ().carSpeed <= 10 && gameObject.GetComponent<playerBIKEControl> ().carSpeed > 8) {
								MoveSlider (2.7f);
						} 	
						if (gameObject.GetComponent<playerBIKEControl> ().carSpeed <= 12 && gameObject.GetComponent<playerBIKEControl> ().carSpeed > 10) {
								MoveSlider (3.0f);
						} 	
				}


	}
}
