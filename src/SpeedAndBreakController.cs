/*
 * Drives a bike's speed every frame from four input flags (accelerate, nitrous, brake and horn) by
 * writing carSpeed on the playerBIKEControl component on the same GameObject, and shows or hides
 * nitrous effects, race lights and brake lights to match. The public hold and release methods set
 * and clear these flags, and the three static flags are shared by every instance. Touching an
 * object tagged NOS reveals the nitrous button, and holding it sets isNos, which burns NosTimer
 * down until it reaches zero. Update first applies per-frame additions and brake subtractions,
 * then caps speed according to CarSelection.carcounter, then floors it at 1.8, so the order of its
 * blocks decides the final speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedAndBreakController : MonoBehaviour 
{


	/// <summary>
	/// Starts with every effect and light hidden, all flags cleared and a 3-second nitrous budget.
	/// breakLights, RaceLights and NosEffect must each hold at least 12 elements, because indexes 0
	/// through 11 are used directly and a shorter array throws here.
	/// </summary>
	void Start () 
	{
		breakLights[0].SetActive(false);
		breakLights[1].SetActive(false);
		breakLights[2].SetActive(false);
		breakLights[3].SetActive(false);
		breakLights[4].SetActive(false);
		breakLights[5].SetActive(false);
		breakLights[6].SetActive(false);
		breakLights[7].SetActive(false);
		breakLights[8].SetActive(false);
		breakLights[9].SetActive(false);
		breakLights[10].SetActive(false);
		breakLights[11].SetActive(false);

		RaceLights[0].SetActive(false);
		RaceLights[1].SetActive(false);
		RaceLights[2].SetActive(false);
		RaceLights[3].SetActive(false);
		RaceLights[4].SetActive(false);
		RaceLights[5].SetActive(false);
		RaceLights[6].SetActive(false);
		RaceLights[7].SetActive(false);
		RaceLights[8].SetActive(false);
		RaceLights[9].SetActive(false);
		RaceLights[10].SetActive(false);
		RaceLights[11].SetActive(false);

		ishornHold = false;
		isRaceTimerOn = false;
		holdBreak = false;

		NosEffect [0].SetActive (false);
		NosEffect [1].SetActive (false);
		NosEffect [2].SetActive (false);
		NosEffect [3].SetActive (false);
		NosEffect [4].SetActive (false);
		NosEffect [5].SetActive (false);
		NosEffect [6].SetActive (false);
		NosEffect [7].SetActive (false);
		NosEffect [8].SetActive (false);
		NosEffect [9].SetActive (false);
		NosEffect [10].SetActive (false);
		NosEffect [11].SetActive (false);

		NosButton.SetActive (false);

		isNos = false;
		NosTimer = 3;

		// Requires a playerBIKEControl on this GameObject. Update's floor clamps anything at or
		// below 1.8 up to 1.8, so this 0.5 holds only until Update first runs.
		gameObject.GetComponent<playerBIKEControl> ().carSpeed = 0.5f;

	}

	/// <summary>
	/// Only colliders tagged NOS react. A muzzle effect is spawned at the bike's position, the
	/// pickup is destroyed so it cannot trigger again, and the nitrous button is shown; the boost
	/// itself starts only when NosHoldDown is called.
	/// </summary>
	void OnTriggerEnter (Collider col) {

		if (col.gameObject.tag == "NOS") {

			Instantiate (NosMuzzle, gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
			NosButton.SetActive (true);

		}
	}

	public bool ishornHold;
	public Animation anim;

	/// <summary>
	/// Static, so isNos, isRaceTimerOn and holdBreak are shared by all instances of this
	/// controller, and other classes can read them without a reference.
	/// </summary>
	public static bool isNos;
	/// <summary>
	/// Seconds of held nitrous that remain. Update lowers it by Time.deltaTime only while isNos is
	/// true, and resets it to 2 when it runs out, while Start sets it to 3.
	/// </summary>
	public float NosTimer;
	public GameObject NosButton;
	public GameObject brea;
	public GameObject Race;

	public GameObject [] NosEffect;

	public GameObject NosMuzzle;

	public AudioClip impact; 

	public static bool isRaceTimerOn;
	public static bool holdBreak;

	[Space()]

	public GameObject [] breakLights;
	public GameObject [] RaceLights;

	/// <summary>
	/// Sets the acceleration flag. Update then adds 0.15 to carSpeed every frame until
	/// ReleaseButton clears the flag.
	/// </summary>
	public void HoldDown()
	{
		isRaceTimerOn = true;
	}

	public void ReleaseButton() {
		isRaceTimerOn = false;
	}

	/// <summary>
	/// Update reads this flag to run the boost, and clears it when NosTimer reaches zero.
	/// </summary>
	public void NosHoldDown()
	{
		isNos = true;
	}

	/// <summary>
	/// Hides the effects at once instead of waiting for the next Update, then clears the flag.
	/// NosTimer keeps what is left, so a later hold continues from the same budget.
	/// </summary>
	public void NosRelease() {

		NosEffect [0].SetActive (false);
		NosEffect [1].SetActive (false);
		NosEffect [2].SetActive (false);
		NosEffect [3].SetActive (false);
		NosEffect [4].SetActive (false);
		NosEffect [5].SetActive (false);
		NosEffect [6].SetActive (false);
		NosEffect [7].SetActive (false);
		NosEffect [8].SetActive (false);
		NosEffect [9].SetActive (false);
		NosEffect [10].SetActive (false);
		NosEffect [11].SetActive (false);

		isNos = false;
	}
	/// <summary>
	/// While the flag is set, Update plays the impact clip on every frame in which the musicon
	/// preference is 0.
	/// </summary>
	public void HornButtonHold()
	{
		ishornHold = true;
	}

	public void HornButtonRelease() {
		ishornHold = false;
	}

	/// <summary>
	/// While the flag is set, Update subtracts an amount chosen by carcounter each frame, turns on
	/// the brake lights, and skips both speed caps.
	/// </summary>
	public void HoldDownBreak()
	{
		holdBreak = true;
	}

	public void ReleaseButtonBreak() {
		holdBreak = false;
	}
	void Update () {
		// Rotates the skybox continuously, with _Rotation growing by 1.2 per second of Time.time.
		RenderSettings.skybox.SetFloat ("_Rotation", Time.time * 1.2f);
		// Expiry is checked before the isNos block. On the frame the timer reaches zero, the boost
		// stops, the button hides and the budget resets to 2 seconds before any boost speed is
		// added.
		if (NosTimer <= 0) {

			NosButton.SetActive (false);

			NosEffect [0].SetActive (false);
			NosEffect [1].SetActive (false);
			NosEffect [2].SetActive (false);
			NosEffect [3].SetActive (false);
			NosEffect [4].SetActive (false);
			NosEffect [5].SetActive (false);
			NosEffect [6].SetActive (false);
			NosEffect [7].SetActive (false);
			NosEffect [8].SetActive (false);
			NosEffect [9].SetActive (false);
			NosEffect [10].SetActive (false);
			NosEffect [11].SetActive (false);

			isNos = false;

			NosTimer = 2;

		}

		// With no boost, the nitrous effects and race lights are hidden on every frame.
		if (!isNos) {

			NosEffect [0].SetActive (false);
			NosEffect [1].SetActive (false);
			NosEffect [2].SetActive (false);
			NosEffect [3].SetActive (false);
			NosEffect [4].SetActive (false);
			NosEffect [5].SetActive (false);
			NosEffect [6].SetActive (false);
			NosEffect [7].SetActive (false);
			NosEffect [8].SetActive (false);
			NosEffect [9].SetActive (false);
			NosEffect [10].SetActive (false);
			NosEffect [11].SetActive (false);


			RaceLights[0].SetActive(false);
			RaceLights[1].SetActive(false);
			RaceLights[2].SetActive(false);
			RaceLights[3].SetActive(false);
			RaceLights[4].SetActive(false);
			RaceLights[5].SetActive(false);
			RaceLights[6].SetActive(false);
			RaceLights[7].SetActive(false);
			RaceLights[8].SetActive(false);
			RaceLights[9].SetActive(false);
			RaceLights[10].SetActive(false);
			RaceLights[11].SetActive(false);
		}

		if (!isNos)
		{
			NosEffect[0].SetActive(false);
			NosEffect[1].SetActive(false);
			NosEffect[2].SetActive(false);
			NosEffect[3].SetActive(false);
			NosEffect[4].SetActive(false);
			NosEffect[5].SetActive(false);
			NosEffect[6].SetActive(false);
			NosEffect[7].SetActive(false);
			NosEffect[8].SetActive(false);
			NosEffect[9].SetActive(false);
			NosEffect[10].SetActive(false);
			NosEffect[11].SetActive(false);


			RaceLights[0].SetActive(false);
			RaceLights[1].SetActive(false);
			RaceLights[2].SetActive(false);
			RaceLights[3].SetActive(false);
			RaceLights[4].SetActive(false);
			RaceLights[5].SetActive(false);
			RaceLights[6].SetActive(false);
			RaceLights[7].SetActive(false);
			RaceLights[8].SetActive(false);
			RaceLights[9].SetActive(false);
			RaceLights[10].SetActive(false);
			RaceLights[11].SetActive(false);
		}

		// The boost adds 0.2 per frame, not per second, so at 60 frames per second speed climbs by
		// 12 units a second until the cap below.
		if (isNos) {
			NosTimer -= Time.deltaTime;
			NosEffect [0].SetActive (true);
			NosEffect [1].SetActive (true);
			NosEffect [2].SetActive (true);
			NosEffect [3].SetActive (true);
			NosEffect [4].SetActive (true);
			NosEffect [5].SetActive (true);
			NosEffect [6].SetActive (true);
			NosEffect [7].SetActive (true);
			NosEffect [8].SetActive (true);
			NosEffect [9].SetActive (true);
			NosEffect [10].SetActive (true);
			NosEffect [11].SetActive (true);

			gameObject.GetComponent<playerBIKEControl> ().carSpeed += 0.2f;

			RaceLights[0].SetActive(true);
			RaceLights[1].SetActive(true);
			RaceLights[2].SetActive(true);
			RaceLights[3].SetActive(true);
			RaceLights[4].SetActive(true);
			RaceLights[5].SetActive(true);
			RaceLights[6].SetActive(true);
			RaceLights[7].SetActive(true);
			RaceLights[8].SetActive(true);
			RaceLights[9].SetActive(true);
			RaceLights[10].SetActive(true);
			RaceLights[11].SetActive(true);
		}

		// Boost cap: once speed reaches 9, it is set to the value for the selected carcounter,
		// which is 9 for 0, 9.5 for 1, 10 for 2 and 12 for 3 and above. Because the test is at 9
		// and not at each cap, carcounter 3 at 9.1 is set to 12.
		if (isNos && gameObject.GetComponent<playerBIKEControl> ().carSpeed >= 9f) 

		{

			if (CarSelection.carcounter == 0) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 9f;

			}

			if (CarSelection.carcounter == 1) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 9.5f;

			}

			if (CarSelection.carcounter == 2) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 10f;
			}

			if (CarSelection.carcounter >= 3) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 12f;
			}
		}

		// Cruise cap, tested at 7, when there is no boost and no brake: each carcounter band gets
		// a fixed speed and the nitrous effects are hidden. A negative carcounter matches no
		// branch and leaves speed unchanged.
		if (!isNos && gameObject.GetComponent<playerBIKEControl> ().carSpeed >= 7f && !holdBreak) 
		{
			if (CarSelection.carcounter == 0) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 7f;

				NosEffect[0].SetActive(false);
				NosEffect[1].SetActive(false);
				NosEffect[2].SetActive(false);
				NosEffect[3].SetActive(false);
				NosEffect[4].SetActive(false);
				NosEffect[5].SetActive(false);
				NosEffect[6].SetActive(false);
				NosEffect[7].SetActive(false);
				NosEffect[8].SetActive(false);
				NosEffect[9].SetActive(false);
				NosEffect[10].SetActive(false);
				NosEffect[11].SetActive(false);

			}

			if (CarSelection.carcounter == 1) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 8f;

				NosEffect[0].SetActive(false);
				NosEffect[1].SetActive(false);
				NosEffect[2].SetActive(false);
				NosEffect[3].SetActive(false);
				NosEffect[4].SetActive(false);
				NosEffect[5].SetActive(false);
				NosEffect[6].SetActive(false);
				NosEffect[7].SetActive(false);
				NosEffect[8].SetActive(false);
				NosEffect[9].SetActive(false);
				NosEffect[10].SetActive(false);
				NosEffect[11].SetActive(false);
			}

			if (CarSelection.carcounter == 2) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 9f;

				NosEffect[0].SetActive(false);
				NosEffect[1].SetActive(false);
				NosEffect[2].SetActive(false);
				NosEffect[3].SetActive(false);
				NosEffect[4].SetActive(false);
				NosEffect[5].SetActive(false);
				NosEffect[6].SetActive(false);
				NosEffect[7].SetActive(false);
				NosEffect[8].SetActive(false);
				NosEffect[9].SetActive(false);
				NosEffect[10].SetActive(false);
				NosEffect[11].SetActive(false);
			}

			if (CarSelection.carcounter == 3 || CarSelection.carcounter == 4 || CarSelection.carcounter == 5) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 10f;

				NosEffect[0].SetActive(false);
				NosEffect[1].SetActive(false);
				NosEffect[2].SetActive(false);
				NosEffect[3].SetActive(false);
				NosEffect[4].SetActive(false);
				NosEffect[5].SetActive(false);
				NosEffect[6].SetActive(false);
				NosEffect[7].SetActive(false);
				NosEffect[8].SetActive(false);
				NosEffect[9].SetActive(false);
				NosEffect[10].SetActive(false);
				NosEffect[11].SetActive(false);
			}

			if (CarSelection.carcounter == 6 || CarSelection.carcounter == 7 || CarSelection.carcounter == 8) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 11f;

				NosEffect[0].SetActive(false);
				NosEffect[1].SetActive(false);
				NosEffect[2].SetActive(false);
				NosEffect[3].SetActive(false);
				NosEffect[4].SetActive(false);
				NosEffect[5].SetActive(false);
				NosEffect[6].SetActive(false);
				NosEffect[7].SetActive(false);
				NosEffect[8].SetActive(false);
				NosEffect[9].SetActive(false);
				NosEffect[10].SetActive(false);
				NosEffect[11].SetActive(false);
			}

			if (CarSelection.carcounter >= 9) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 12f;

				NosEffect[0].SetActive(false);
				NosEffect[1].SetActive(false);
				NosEffect[2].SetActive(false);
				NosEffect[3].SetActive(false);
				NosEffect[4].SetActive(false);
				NosEffect[5].SetActive(false);
				NosEffect[6].SetActive(false);
				NosEffect[7].SetActive(false);
				NosEffect[8].SetActive(false);
				NosEffect[9].SetActive(false);
				NosEffect[10].SetActive(false);
				NosEffect[11].SetActive(false);
			}

		}

		// PlayOneShot runs on every frame the horn is held, starting a new copy of the clip each
		// time at 0.2 volume.
		if (ishornHold && PlayerPrefs.GetInt ("musicon") == 0) {
			gameObject.GetComponent<AudioSource> ().PlayOneShot (impact, 0.2f);
		}

		// Acceleration stacks with the boost. Holding both adds 0.35 per frame before the caps
		// apply.
		if (isRaceTimerOn) {
			
			gameObject.GetComponent<playerBIKEControl> ().carSpeed += 0.15f;

		}

		// Braking runs after acceleration. With both held and carcounter 0, speed changes by 0.15
		// minus 0.2 in one frame, a net loss of 0.05. Higher carcounter bands brake harder, up to
		// 0.95 per frame at 9 and above.
		if (holdBreak) {

			if (CarSelection.carcounter == 0) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed -= 0.2f;

			}

			if (CarSelection.carcounter == 1) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed -= 0.4f;

			}

			if (CarSelection.carcounter == 2) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed -= 0.5f;

			}

			if (CarSelection.carcounter == 3 || CarSelection.carcounter == 4 || CarSelection.carcounter == 5) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed -= 0.65f;

			}

			if (CarSelection.carcounter == 6 || CarSelection.carcounter == 7 || CarSelection.carcounter == 8) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed -= 0.75f;

			}

			if (CarSelection.carcounter >= 9) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed -= 0.95f;

			}

			breakLights[0].SetActive(true);
			breakLights[1].SetActive(true);
			breakLights[2].SetActive(true);
			breakLights[3].SetActive(true);
			breakLights[4].SetActive(true);
			breakLights[5].SetActive(true);
			breakLights[6].SetActive(true);
			breakLights[7].SetActive(true);
			breakLights[8].SetActive(true);
			breakLights[9].SetActive(true);
			breakLights [10].SetActive (true);
			breakLights [11].SetActive (true);

		}
		else if (!holdBreak) {

			breakLights[0].SetActive(false);
			breakLights[1].SetActive(false);
			breakLights[2].SetActive(false);
			breakLights[3].SetActive(false);
			breakLights[4].SetActive(false);
			breakLights[5].SetActive(false);
			breakLights[6].SetActive(false);
			breakLights[7].SetActive(false);
			breakLights[8].SetActive(false);
			breakLights[9].SetActive(false);
			breakLights [10].SetActive (false);
			breakLights [11].SetActive (false);
		}

		// Second cap, tested at 8, runs after the first one. For carcounter 1, the first block
		// sets speed to 8, which meets this test and becomes 8.5, so 8.5 is the resulting cruise
		// speed. For carcounter 0, the first block's 7 stays below 8 and is kept.
		if (gameObject.GetComponent<playerBIKEControl> ().carSpeed >= 8f && !isNos && !holdBreak) 

		{

			if (CarSelection.carcounter == 0) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 7f;   

			}

			if (CarSelection.carcounter == 1) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 8.5f;  

			}

			if (CarSelection.carcounter == 2) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 9f;  
			}

			if (CarSelection.carcounter == 3 || CarSelection.carcounter == 4 || CarSelection.carcounter == 5) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 10f;  
			}

			if (CarSelection.carcounter == 6 || CarSelection.carcounter == 7 || CarSelection.carcounter == 8) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 11f;
			}

			if (CarSelection.carcounter >= 9) {

				gameObject.GetComponent<playerBIKEControl> ().carSpeed = 12f;
			}

		}

		// Final floor: braking can push speed below 1.8 within a frame, but carSpeed never leaves
		// Update below 1.8.
		if (gameObject.GetComponent<playerBIKEControl> ().carSpeed <= 1.8f) {
			gameObject.GetComponent<playerBIKEControl> ().carSpeed = 1.8f; 
		}
	}


}
