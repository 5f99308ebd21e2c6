/*
 * Spawns another copy of an environment whenever a collider tagged Fire enters this trigger. Each
 * spawn moves one step further along the z axis. The static
 * EnvironmentSelection.SelectedEnvironment value picks which of three prefabs is used, along with
 * its step length and rotation.
 */
using UnityEngine;

public class InstantiateEnvironment : MonoBehaviour {

	public GameObject environment;
	public GameObject environment1;
	public GameObject environment2;
	public int InstanTimesss;






	// Use this for initialization
	void Start () {
	
		InstanTimesss = 0;

	}


	public void DeleteTiles(){
		

	
	}


	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Fire") {

			print ("Collll");	

			// The count rises before it is used, so the first spawn sits one step ahead: with
			// option 1, at z 2310.98, then 4621.96.
			InstanTimesss ++;
				
				if (EnvironmentSelection.SelectedEnvironment == 1) {
					Instantiate (environment, new Vector3 (-0.19f, -0.14f, 2310.98f * InstanTimesss), Quaternion.Euler (new Vector3 (0, 180, 0)));

				}



				if (EnvironmentSelection.SelectedEnvironment == 2) {

					GameObject ground1 =  Instantiate (environment1, new Vector3 (-28.79994f, 16.38502f, 2315*InstanTimesss), Quaternion.Euler (new Vector3 (-90, 180, 0)));
					// Option 2 also rescales its instance after creating it.
					ground1.transform.localScale = new Vector3(0.595f,0.625f,0.66027f);
				}

				if(EnvironmentSelection.SelectedEnvironment == 3){

					Instantiate (environment2, new Vector3 (17f, 1.098f, 2044.93f*InstanTimesss), Quaternion.Euler (new Vector3 (0, -2.34f, 0)));



				
				}


		

		
		}
	}

	// Update is called once per frame
	void Update () {
	
	}








}
