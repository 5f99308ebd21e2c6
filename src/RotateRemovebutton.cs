using UnityEngine;

public class RotateRemovebutton : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// Turns 1.3 degrees per frame the other way, so its speed depends on frame rate.
		transform.Rotate(0, 0, -1.3f);
	}
	
	
	
	
}
