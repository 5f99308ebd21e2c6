using UnityEngine;

public class GamePlaySound : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A musicon of 1 mutes all audio. A value of 0, which is also what an unset key returns,
		// means full volume.
		if (PlayerPrefs.GetInt ("musicon") == 0) {
			AudioListener.volume = 1;
		}
		if(PlayerPrefs.GetInt ("musicon") == 1){
			AudioListener.volume = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
