using UnityEngine;

public class EndAnimationCamera : MonoBehaviour {
	public GameObject player;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The camera re-aims every frame so it stays on the moving player.
		transform.LookAt (player.transform.position);
	}
}
