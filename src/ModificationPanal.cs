/*
 * Switches a garage menu between panels: each public method turns on one panel GameObject and
 * turns off the rest, so after any call just one of garage, color, upgrade and wheel is visible.
 */
using UnityEngine;

public class ModificationPanal : MonoBehaviour {
	public GameObject garage;
	public GameObject modficationColor;
	public GameObject modficationWheel;
	public GameObject colorback;
	public GameObject modficationUpgrade;



	// Use this for initialization
	void Start () {
		// Start leaves colorback in whatever state the scene gives it and sets only the four
		// panels.
		garage.SetActive (true);
		modficationColor.SetActive (false);
		modficationUpgrade.SetActive (false);
		modficationWheel.SetActive (false);

	}

	public void Upgrade(){
		garage.SetActive (false);
		modficationColor.SetActive (false);
		modficationUpgrade.SetActive (true);
		modficationWheel.SetActive (false);
		colorback.SetActive (false);
	}

	public void Color(){
		garage.SetActive (false);
		modficationColor.SetActive (true);
		modficationUpgrade.SetActive (false);
		modficationWheel.SetActive (false);
		// colorback is shown only with the color panel, and every other method hides it.
		colorback.SetActive (true);
	}

	public void Wheel(){
		garage.SetActive (false);
		modficationColor.SetActive (false);
		modficationUpgrade.SetActive (false);
		modficationWheel.SetActive (true);
		colorback.SetActive (false);
	}

	
	/// <summary>
	/// Returns to the garage view that Start sets up, and also hides colorback.
	/// </summary>
	public void Back(){
		garage.SetActive (true);
		modficationColor.SetActive (false);
		modficationUpgrade.SetActive (false);
		modficationWheel.SetActive (false);
		colorback.SetActive (false);
	}


	// Update is called once per frame
	void Update () {
	
	}
}
