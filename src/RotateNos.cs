using UnityEngine;

public class RotateNos : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// A fixed 2 degrees per frame, so spin speed follows the frame rate.
		transform.Rotate(0, 0, 2);
	}

}
