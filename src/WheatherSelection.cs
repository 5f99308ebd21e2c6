using UnityEngine;

/// <summary>
/// The weather panel of endless mode, opened by EnvironmentSelection. The choice is static so that
/// SkyboxChanger reads it in the race: 1 noon, 2 evening, 3 night.
/// </summary>
public class WheatherSelection : MonoBehaviour {

	public static int SelectedWeather;
	public GameObject ways;

	public void ChooseWheather (int weather) {
		SelectedWeather = weather;
		ways.SetActive (true);
	}
}
