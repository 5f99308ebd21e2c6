using UnityEngine;

/// <summary>
/// The start countdown of the race. Traffic, the level timer, the near-miss cycle and the police wait
/// for isGameStarted, which is static, so Start clears the value left from the last race.
/// </summary>
public class readycounter : MonoBehaviour {

	public static bool isGameStarted;
	public float timer;

	// Use this for initialization
	void Start () {
		isGameStarted = false;
		timer = 3f;
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer <= 0) {
			isGameStarted = true;
		}
	}
}
