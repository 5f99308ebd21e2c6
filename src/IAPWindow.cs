using UnityEngine;

public class IAPWindow : MonoBehaviour {

	public GameObject Iaps;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Closes the purchase window; Iaps must be assigned in the Inspector.
	/// </summary>
	public void back()
	{
	Iaps.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
