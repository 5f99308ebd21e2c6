using UnityEngine;

public class EndBlinkDestroy : MonoBehaviour {

	public float timer;
	// Use this for initialization
	void Start () {
		// Start overwrites any Inspector value, so the object always lives about one second.
		timer = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer <= 0) {
			Destroy (gameObject);
		}


	}
}
