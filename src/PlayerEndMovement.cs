/*
 * Zeroes timerr and hides NormalPlayer on start; the per-frame Update is empty.
 */
using UnityEngine;

public class PlayerEndMovement : MonoBehaviour {
	public float timerr; 
	public GameObject winPlayer;
	public GameObject NormalPlayer;
	public Animation anim;

	// Use this for initialization
	void Start () {
		timerr = 0;
		NormalPlayer.SetActive (false);
	}

	void Update () {
	
	}
}
