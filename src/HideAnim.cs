/*
 * Activefalse deactivates the GameObject this component is attached to, hiding it.
 */
using UnityEngine;

public class HideAnim : MonoBehaviour {

	public void Activefalse(){

		this.gameObject.SetActive (false);
	
	}
	
}
