using UnityEngine;

public class EfffectsEnablerFog : MonoBehaviour {
	public GameObject rain;
	public GameObject snow;

	// Use this for initialization
	void Start () {
		// Both weather effects start hidden, so this fog setup shows neither rain nor snow.
		rain.SetActive (false);
		snow.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
