using UnityEngine;

/// <summary>
/// Drives the player's car: forward along its z at carSpeed × 10 units a second, which
/// SpeedAndBreakController sets, and sideways by the Horizontal axis. Touching traffic or the police
/// is the crash that fails the level.
/// </summary>
public class playerBIKEControl : MonoBehaviour {

	public float carSpeed;
	public static bool isLevelFailed;

	// Use this for initialization
	void Start () {
		// Static, so the fail of the last race is cleared here.
		isLevelFailed = false;
	}

	void FixedUpdate () {
		if (readycounter.isGameStarted && !isLevelFailed && !LevelClearedEnd.gameWin) {
			transform.Translate (Input.GetAxis ("Horizontal") * 10 * Time.deltaTime, 0, carSpeed * 10 * Time.deltaTime);
		}
	}

	void OnTriggerEnter (Collider col) {
		// After a win the player stands still, so a car that then runs into it fails nothing.
		if ((col.gameObject.tag == "Traffic" || col.gameObject.tag == "Police") && !LevelClearedEnd.gameWin) {
			isLevelFailed = true;
		}
	}
}
