using UnityEngine;

public class PlayerSignalOff : MonoBehaviour {
	public float timer;
	// Use this for initialization
	void Start () {
	

		timer = 0.2f;
	}
	
	// Update is called once per frame
	void Update () {
	// The light is on for 0.2 s, then off for 0.2 s, repeating.
	timer-=Time.deltaTime;
		
		if (timer <= 0) {
			gameObject.GetComponent<Light>().enabled = false;
				}
		
		if (timer <= -0.2f) {
			timer = 0.2f;
			gameObject.GetComponent<Light>().enabled = true;
		}

	}
}
