using UnityEngine;

public class SIgnalEnabler : MonoBehaviour {


	public float timer;

	// Use this for initialization
	void Start () {
	
		timer = 0.19f;
	}
	
	// Update is called once per frame
	void Update () {
	
		timer = timer - Time.deltaTime;

		// Hidden only on the frame the countdown ends, then shown for the next 0.19 seconds.
		if (timer <= 0) {
			timer=0.19f;
			this.gameObject.GetComponent<MeshRenderer>().enabled=false;
		} else if(timer>0)
			this.gameObject.GetComponent<MeshRenderer>().enabled=true;

	}
}
