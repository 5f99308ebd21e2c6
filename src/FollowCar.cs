/*
 * Moves toward the player each physics step, at up to 200 units per second, without overshooting
 * the player's position.
 */
using UnityEngine;

public class FollowCar : MonoBehaviour {
	public GameObject Player;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		transform.position = Vector3.MoveTowards(transform.position,Player.transform.position,Time.deltaTime*200f);
	}
}
