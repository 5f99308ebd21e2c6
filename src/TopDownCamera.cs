/*
 * Makes the camera glide toward the target's position each physics step with SmoothDamp, keeping
 * the camera's own height fixed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TopDownCamera : MonoBehaviour {
	
	public Transform target;
	public float smoothTime = .3f;
	private Vector3 velocity = Vector3.zero;
	
	void FixedUpdate () {

        Vector3 tg = target.position;
        tg.y = this.transform.position.y;

        this.transform.position = Vector3.SmoothDamp(this.transform.position, tg, ref velocity, smoothTime);


    }
}
