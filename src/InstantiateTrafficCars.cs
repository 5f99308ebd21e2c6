/*
 * Spawns traffic car prefabs ahead of the player on a timer whose interval shrinks as the player's
 * playerBIKEControl.carSpeed rises. Start picks the first car and lane position. Each frame,
 * Update counts down the active timers, instantiates the pre-chosen prefab at the pre-chosen x,
 * and then rolls the next choice. WaysSelectionEndLess.SelectedWay picks between one spawn stream
 * (way 1) and two independent streams on opposite sides (way 2). The level number and game mode
 * pick which table of intervals applies, and play-state flags on other classes pause spawning.
 */
using UnityEngine;

public class InstantiateTrafficCars : MonoBehaviour {
	
	
	/// <summary>
	/// Seconds left until the next car in the main stream; counts down by Time.deltaTime and
	/// reloads from timerrr1 on each spawn.
	/// </summary>
	public float timerrr;
	/// <summary>
	/// Reload interval for timerrr. Start never sets it. The speed bands in Update overwrite it
	/// every frame while carSpeed is above 0, so at 0 or below it keeps its last value, starting
	/// from the Inspector value.
	/// </summary>
	public float timerrr1;
	/// <summary>
	/// Seconds left until the next car in the second stream, used only in way 2.
	/// </summary>
	public float timerrr2;
	/// <summary>
	/// Reload interval for timerrr2, rewritten by its own speed table in way 2.
	/// </summary>
	public float timerrr3;
	/// <summary>
	/// Main-stream prefabs. Indices are drawn up to 13 in way 1 and up to 7 in way 2, so the array
	/// needs at least 14 or 8 entries.
	/// </summary>
	public GameObject[] TrafficCars;
	/// <summary>
	/// Second-stream prefabs for way 2, indexed 0 to 4, so at least 5 entries are needed.
	/// </summary>
	public GameObject[] TrafficCars1;
	/// <summary>
	/// Index into TrafficCars of the car the next main-stream spawn will use, chosen one spawn
	/// ahead.
	/// </summary>
	public int random;
	/// <summary>
	/// World x of the next main-stream car.
	/// </summary>
	public int random1;
	/// <summary>
	/// World x of the next second-stream car.
	/// </summary>
	public int random3;
	/// <summary>
	/// Index into TrafficCars1 of the next second-stream car.
	/// </summary>
	public int random2;
	/// <summary>
	/// Must carry a playerBIKEControl component, which is looked up on every speed comparison.
	/// </summary>
	public GameObject Player;

	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its upper bound, so the first car is index 0 to 13 at x
		// from -10 to 7, spawned 0.7 s after play begins.
		if(WaysSelectionEndLess.SelectedWay == 1){
			random = 		Random.Range(0,14);
			random1 = 		Random.Range(-10,8);
			timerrr = 0.7f;
		}
		// Way 2 seeds both streams: main cars at x 1 to 6, second-stream cars with index 2 to 4 at
		// x -12 to -3. Each stream's first car appears after 0.7 s.
		if(WaysSelectionEndLess.SelectedWay == 2){
			random = 		Random.Range(0,8);
			random1 = 		Random.Range(1,7);

			random3 = 		Random.Range(-12,-2);
			random2 = 		Random.Range(2,5);
			timerrr = 0.7f;
			timerrr2 = 0.7f;
			// Used only if carSpeed is 0 or below when the second stream first reloads, because
			// the speed table otherwise overwrites it first.
			timerrr3 = 0.9f;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// Nothing counts down before the game starts. Levels above 32 that are not multiples of 3,
		// such as 34, match neither group below unless SelectedMode is 2.
		if (readycounter.isGameStarted) {
		// First level group: levels 1, 4, 7 … 31 listed one by one, every multiple of 3, or any
		// level when GameMode.SelectedMode is 2.
		if(TrafficDriverLevelSelection.levelNumber ==1 ||TrafficDriverLevelSelection.levelNumber ==4 ||TrafficDriverLevelSelection.levelNumber ==7 ||TrafficDriverLevelSelection.levelNumber ==10 ||TrafficDriverLevelSelection.levelNumber ==13 ||TrafficDriverLevelSelection.levelNumber ==16 ||TrafficDriverLevelSelection.levelNumber ==19 ||TrafficDriverLevelSelection.levelNumber ==22 ||TrafficDriverLevelSelection.levelNumber ==25 ||TrafficDriverLevelSelection.levelNumber ==28 ||TrafficDriverLevelSelection.levelNumber ==31 || TrafficDriverLevelSelection.levelNumber % 3 == 0 || GameMode.SelectedMode == 2){
			// While the level is failed or complete, the timers freeze rather than reset.
			if(!playerBIKEControl.isLevelFailed && !LevelClearedEnd.isGameComp){
			if(WaysSelectionEndLess.SelectedWay == 1){

				// On reload the overshoot below zero is dropped. For example, timerrr at -0.02
				// becomes exactly timerrr1.
				timerrr -= Time.deltaTime;

				if (timerrr <=0f) {
					timerrr = timerrr1;
					// Only x is random. The car takes the spawner's own y and z and an unrotated
					// orientation.
					Instantiate (TrafficCars[random],new Vector3 (random1, gameObject.transform.position.y, 		gameObject.transform.position.z), Quaternion.identity);
					// The next car is picked right after spawning. Later x values span -12 to 8, a
					// wider range than the first roll in Start.
					random = 	Random.Range(0,14);
					random1 = 	Random.Range(-12,9);
					
				}
				
				
				// This standalone band and the chain below never both match. With a speed of 0 or
				// below, no band applies and the previous interval stays.
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   2f   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   0f) {
					timerrr1 = 10.5f;
					
				}
				// The bands are checked after the countdown, so a new interval takes effect at the
				// next reload. A speed of exactly 3.5 lands here, not in the >= 3.5 branch. For
				// example, a speed of 5.5 gives 4.4 s between cars.
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   3.5   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   2f) {
					timerrr1 = 7.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >=   3.5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   4f) {
					timerrr1 = 4.9f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   4f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   5f) {
					timerrr1 = 4.5f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   6f) {
					timerrr1 = 4.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   6f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   7f) {
					timerrr1 = 2.199f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   7f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   8f) {
					timerrr1 = 2f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   8f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9f) {
					timerrr1 = 1.6f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9.5f) {
					timerrr1 = 1.2f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9.5f) {
					timerrr1 = 0.99f;
					
				}
				
				
			}
				
				
			// Way 2 runs two streams with separate timers, so main cars on positive x and
			// second-stream cars on negative x arrive independently.
			if(WaysSelectionEndLess.SelectedWay == 2){
				
				timerrr -= Time.deltaTime;
				timerrr2 -= Time.deltaTime;
				
				if (timerrr <=0f) {
					timerrr = timerrr1;
					Instantiate (TrafficCars[random],new Vector3 (random1, gameObject.transform.position.y, 		gameObject.transform.position.z), Quaternion.identity);
					random = 	Random.Range(0,8);
					// Main-stream cars after the first land at x 2 to 10.
					random1 = 	Random.Range(2,11);

				}
				
				// The second stream reloads from timerrr3 and spawns from TrafficCars1.
				if (timerrr2 <=0f) {
					timerrr2 = timerrr3;
					Instantiate (TrafficCars1[random2],new Vector3 (random3, gameObject.transform.position.y, 		gameObject.transform.position.z), Quaternion.identity);
					// Second-stream cars after the first use index 0 to 4 at x -15 to -9.
					random2 = 	Random.Range(0,5);
					random3 = 	Random.Range(-15,-8);

					
				}
				
				// Main-stream intervals for way 2. The slowest band, (0, 2], waits 12.5 s; a speed
				// above 9.5 waits 0.99 s.
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   2f   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   0f) {
					timerrr1 = 12.5f;
					
				}
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   3.5   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   2f) {
					timerrr1 = 6.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >=   3.5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   4f) {
					timerrr1 = 4.6f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   4f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   5f) {
					timerrr1 = 4.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   6f) {
					timerrr1 = 4.2f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   6f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   7f) {
					timerrr1 = 2.8f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   7f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   8f) {
					timerrr1 = 2.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   8f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9f) {
					timerrr1 = 2f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9.5f) {
					timerrr1 = 1.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9.5f) {
					timerrr1 = 0.99f;
					
				}
				
				// The second stream has its own, generally longer, intervals. For example, a speed
				// of 7.5 gives 4.4 s here against 2.4 s for the main stream.
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   2f   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   0f) {
					timerrr3 = 9.4f;
					
				}
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   3.5   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   2f) {
					timerrr3 = 7.9f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >=   3.5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   4f) {
					timerrr3 = 7.6f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   4f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   5f) {
					timerrr3 = 7f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   6f) {
					timerrr3 = 6.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   6f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   7f) {
					timerrr3 = 5f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   7f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   8f) {
					timerrr3 = 4.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   8f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9f) {
					timerrr3 = 3f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9.5f) {
					timerrr3 = 2.49f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9.5f) {
					timerrr3 = 1.9f;
					
				}
				
				
			}
			}
		}
		// Second level group: 2, 5, 8 … 32. When SelectedMode is 2, the first block also runs for
		// these levels, so both blocks count down and spawn in the same frame.
		if(TrafficDriverLevelSelection.levelNumber ==2 ||TrafficDriverLevelSelection.levelNumber ==5 ||TrafficDriverLevelSelection.levelNumber ==8 ||TrafficDriverLevelSelection.levelNumber ==11 ||TrafficDriverLevelSelection.levelNumber ==14 ||TrafficDriverLevelSelection.levelNumber ==17 ||TrafficDriverLevelSelection.levelNumber ==20 ||TrafficDriverLevelSelection.levelNumber ==23 ||TrafficDriverLevelSelection.levelNumber ==26 ||TrafficDriverLevelSelection.levelNumber ==29 ||TrafficDriverLevelSelection.levelNumber ==32){
			// This group pauses on LevelClearedEnd.isNoNearMiss instead of isGameComp.
			if(!playerBIKEControl.isLevelFailed && !LevelClearedEnd.isNoNearMiss){
			if(WaysSelectionEndLess.SelectedWay == 1){
				
				timerrr -= Time.deltaTime;
				
				if (timerrr <=0f) {
					timerrr = timerrr1;
					Instantiate (TrafficCars[random],new Vector3 (random1, gameObject.transform.position.y, 		gameObject.transform.position.z), Quaternion.identity);
					random = 	Random.Range(0,14);
					random1 = 	Random.Range(-12,9);
					
				}
				
				
				// Same band edges as the first group, with mostly longer waits. For example, (3.5,
				// 4] gives 5.9 s instead of 4.9 s.
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   2f   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   0f) {
					timerrr1 = 12.5f;
					
				}
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   3.5   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   2f) {
					timerrr1 = 7.4f;
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >=   3.5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   4f) {
					timerrr1 = 5.9f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   4f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   5f) {
					timerrr1 = 4.5f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   6f) {
					timerrr1 = 4.2f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   6f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   7f) {
					timerrr1 = 2.99f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   7f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   8f) {
					timerrr1 = 2.7f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   8f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9f) {
					timerrr1 = 2.2f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9.5f) {
					timerrr1 = 1.5f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9.5f) {
					timerrr1 = 0.99f;
					
				}
				
				
			}
			
			
			// Way 2 for this group uses the same spawn ranges as the first group and differs only
			// in its interval tables.
			if(WaysSelectionEndLess.SelectedWay == 2){
				
				timerrr -= Time.deltaTime;
				timerrr2 -= Time.deltaTime;
				
				if (timerrr <=0f) {
					timerrr = timerrr1;
					Instantiate (TrafficCars[random],new Vector3 (random1, gameObject.transform.position.y, 		gameObject.transform.position.z), Quaternion.identity);

					random = 	Random.Range(0,8);
					random1 = 	Random.Range(2,11);
					
				}
				// The second stream is handled exactly as in the first group.
				if (timerrr2 <=0f) {
					timerrr2 = timerrr3;
					Instantiate (TrafficCars1[random2],new Vector3 (random3, gameObject.transform.position.y, 		gameObject.transform.position.z), Quaternion.identity);
					random2 = 	Random.Range(0,5);
					random3 = 	Random.Range(-15,-8);
				}
				
				// Main-stream waits here run longer than in the first group's way 2. For example,
				// a speed of 6.5 gives 4.8 s instead of 2.8 s.
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   2f   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   0f) {
					timerrr1 = 12.5f;
					
				}
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   3.5   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   2f) {
					timerrr1 = 9.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >=   3.5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   4f) {
					timerrr1 = 6.9f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   4f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   5f) {
					timerrr1 = 6.5f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   6f) {
					timerrr1 = 5.8f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   6f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   7f) {
					timerrr1 = 4.8f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   7f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   8f) {
					timerrr1 = 3f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   8f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9f) {
					timerrr1 = 2.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9.5f) {
					timerrr1 = 1.9f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9.5f) {
					timerrr1 = 0.99f;
					
				}
				
				// Matches the first group's second-stream table except for the top two bands: 1.99
				// s and 1.3 s instead of 2.49 s and 1.9 s.
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   2f   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   0f) {
					timerrr3 = 9.4f;
					
				}
				if(Player.GetComponent<playerBIKEControl>().carSpeed <=   3.5   &&   Player.GetComponent<playerBIKEControl>().carSpeed >   2f) {
					timerrr3 = 7.9f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >=   3.5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   4f) {
					timerrr3 = 7.6f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   4f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   5f) {
					timerrr3 = 7f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   5f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   6f) {
					timerrr3 = 6.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   6f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   7f) {
					timerrr3 = 5f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   7f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   8f) {
					timerrr3 = 4.4f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   8f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9f) {
					timerrr3 = 3f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9f    &&   Player.GetComponent<playerBIKEControl>().carSpeed <=   9.5f) {
					timerrr3 = 1.99f;
					
				}else if(Player.GetComponent<playerBIKEControl>().carSpeed >   9.5f) {
					timerrr3 = 1.3f;
					
				}
				
				
			}
			}
		}
		}
	}
}
