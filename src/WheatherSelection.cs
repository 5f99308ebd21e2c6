using UnityEngine;

/// <summary>
/// The weather panel of endless mode, opened by EnvironmentSelection. The choice is static so that
/// SkyboxChanger reads it in the race: 1 noon, 2 evening, 3 night.
/// </summary>
public class WheatherSelection : MonoBehaviour {

	public static int SelectedWeahther;
	public GameObject ways;

	public void ChooseWheather (int wheather) {
		SelectedWeahther = wheather;
		ways.SetActive (true);
	}
}
