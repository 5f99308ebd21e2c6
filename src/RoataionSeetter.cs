using UnityEngine;

public class RoataionSeetter : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Turns the object half a turn about its local Y once at start.
		transform.Rotate(0,180,0);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
