/*
 * Each frame after readycounter.isGameStarted, runs a near-miss animation loop and copies the
 * static NearMissPoints, which NearMiss increments, into the counter text.
 */
using UnityEngine;
using UnityEngine.UI;

public class NearMissManager : MonoBehaviour {

	public static int NearMissPoints;
	public  Text NearMissCounter;
	public float timers;
	public Animator anim;
	// Use this for initialization
	void Start () {
		NearMissPoints = 0;
		timers = 3.0f;
		anim.SetBool ("PlayNearMiss", true);
		anim.SetBool ("StopNearMiss", false);
		NearMissCounter.text = NearMissPoints.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		if (readycounter.isGameStarted) {
			timers -= Time.deltaTime; 
			// From 3 down to 0 the Play bool is set, from 0 to -5 Stop is set, and at -5 timers
			// resets to 3. That gives 3 s of play and 5 s of stop.
			if (timers <= 0) {
				anim.SetBool ("PlayNearMiss", false);
				anim.SetBool ("StopNearMiss", true);
			} 
			if (timers <= -5.0f) {
				timers = 3.0f;
			} 
			if (timers > 0) {
				anim.SetBool ("PlayNearMiss", true);
				anim.SetBool ("StopNearMiss", false);
			} 

			NearMissCounter.text = NearMissPoints.ToString ();
		}
	}
}
