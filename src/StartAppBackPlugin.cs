/*
 * Loads a StartApp ad on start, and on Escape quits unless StartAppWrapper.onBackPressed returns
 * true.
 */
using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour
{
	private void Start()
	{
		StartAppWrapper.loadAd();
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape) && !StartAppWrapper.onBackPressed(base.gameObject.name))
		{
			exit();
		}
	}

	private void exit()
	{
		Application.Quit();
	}
}
