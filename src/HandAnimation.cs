using UnityEngine;

public class HandAnimation : MonoBehaviour {

	public float timer;

	public GameObject hand;

	private bool once = false;

	// Use this for initialization
	void Start () {
		// Seconds before the hint hides on its own.
		timer = 4;
		once = false;
		hand.SetActive (true);
	
	}
	
	// Update is called once per frame
	void Update () {
		// Holding the primary button hides the hint and skips the timeout.
		if(Input.GetKey(KeyCode.Mouse0))
		{
			hand.SetActive(false);
			once = true;
		}
		timer -= Time.deltaTime;


		if (once == false) {
			if (timer <= 0) {
				
				hand.SetActive (false);
				
			}
		}
	
	}
}
