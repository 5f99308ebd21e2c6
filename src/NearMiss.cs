/*
 * When the player leaves this trigger before the level fails, adds one to
 * NearMissManager.NearMissPoints, shows the first child of the "1000"-tagged object and plays that
 * child's audio.
 */
using UnityEngine;

public class NearMiss : MonoBehaviour {
	public GameObject Addscoreee;
	// Use this for initialization
	void Awake()
	{
	Addscoreee = GameObject.FindGameObjectWithTag ("1000");
		// The child starts hidden, and nothing in this class hides it again.
		Addscoreee.transform.GetChild(0).gameObject.SetActive (false);
	}

	void Start () {	
	
	}
	
	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Player" && !playerBIKEControl.isLevelFailed) {
						NearMissManager.NearMissPoints++;
			Addscoreee.transform.GetChild(0).gameObject.SetActive (true);
			Addscoreee.transform.GetChild(0).gameObject.GetComponent<AudioSource>().Play();
				}
		}

	// Update is called once per frame
	void Update () {
		
	}
}
