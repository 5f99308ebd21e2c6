/*
 * Sets the skybox and which light group is on when the scene starts. For level number 1 and up a
 * random preset is picked; a selected weather of 1, 2 or 3 then overrides it with the matching
 * noon, evening or night preset.
 */
using UnityEngine;

public class SkyboxChanger : MonoBehaviour {

    public Material noon;
	public GameObject Lights;

    public Material Evening;
    public Material Night;
	public GameObject NightLights;

    public int sk;


    // Use this for initialization
    void Start()
    {
		if (TrafficDriverLevelSelection.levelNumber >= 1) {
			// Integer Random.Range excludes its upper bound, so sk is 1, 2 or 3.
			sk = Random.Range (1, 4);

			if (sk == 1) {
				RenderSettings.skybox = noon;

				Lights.SetActive (true);
				NightLights.SetActive (false);
				}

			if (sk == 2) {
				Lights.SetActive (false);
				NightLights.SetActive (false);

				RenderSettings.skybox = Evening;
			}

			if (sk == 3) {
				RenderSettings.skybox = Night;
				NightLights.SetActive (true);
				Lights.SetActive (false);
			}


		}

		if (WheatherSelection.SelectedWeather == 1)
		{
			RenderSettings.skybox = noon;

			Lights.SetActive(true);
			NightLights.SetActive(false);
		}

		if (WheatherSelection.SelectedWeather == 2)
		{
			Lights.SetActive(false);
			NightLights.SetActive(false);

			RenderSettings.skybox = Evening;
		}

		if (WheatherSelection.SelectedWeather == 3)
		{
			RenderSettings.skybox = Night;
			NightLights.SetActive(true);
			Lights.SetActive(false);
		}
    }
}
