using UnityEngine;

public class Gif : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void GIF()
	{
		// This opens the store page for the app id given in the URL.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.arcadegame&hl=en");
	}


	// Update is called once per frame
	void Update () {
	
	}
}
