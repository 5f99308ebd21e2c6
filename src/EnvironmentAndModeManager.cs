/*
 * Activates only the city, jungle or desert object at start, based on the static value
 * EnvironmentSelection.SelectedEnvironment (1, 2 or 3).
 */
using UnityEngine;

public class EnvironmentAndModeManager : MonoBehaviour {
	public GameObject city;
	public GameObject desert;
	public GameObject jungle;
	
	// Use this for initialization
	void Start ()
	{
		if (EnvironmentSelection.SelectedEnvironment == 1) 
		{
			city.SetActive (true);
			jungle.SetActive (false);
			desert.SetActive (false);
		}
		// The checks are independent, so any other value leaves all three objects as the scene set
		// them.
		if (EnvironmentSelection.SelectedEnvironment == 2) {
			city.SetActive (false);
			jungle.SetActive (true);
			desert.SetActive (false);

		}
		if (EnvironmentSelection.SelectedEnvironment == 3) {
			city.SetActive (false);
			jungle.SetActive (false);
			desert.SetActive (true);

		}
	}
}
