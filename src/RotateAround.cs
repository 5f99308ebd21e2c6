/*
 * Circles cars about its up axis at 10 degrees per second, always facing it.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour {
	public Transform cars;

	// Use this for initialization
	void Start () {
	


	}
	void FixedUpdate(){
	
		transform.RotateAround (cars.transform.position, cars.up, 10 * Time.deltaTime);
		transform.LookAt (cars.transform.position);

	}
}
