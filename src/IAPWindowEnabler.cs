using UnityEngine;

public class IAPWindowEnabler : MonoBehaviour {

	public GameObject IAP;
	// Use this for initialization
	void Start () {
	
		// Hidden at start, whatever its active state in the scene.
		IAP.SetActive (false);
	
	}
	public void IAPWindows()
	{
		IAP.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
