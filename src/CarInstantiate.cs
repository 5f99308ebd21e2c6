/*
 * Shows the car model picked by CarSelection.carcounter and tints it with the color picked by
 * ModificationColor.CarColor, both read from static fields of those classes. Every frame, Update
 * turns on the one entry of carsss whose index equals the counter and turns the other eleven off.
 * It then takes the same index in PlayerCarColors and recolors that object's MeshRenderer. The
 * number of material slots tinted depends on the car index: one slot for seven of the cars, two
 * for four of them, three for index 10. Because all of this is reapplied each frame, a change to
 * either static value made elsewhere shows up on the next frame without any call into this class.
 */
using UnityEngine;


using UnityEngine.UI;
using UnityEngine.Advertisements;

using UnityEngine.SceneManagement;

/// <summary>
/// Must sit on an active GameObject so Unity calls Start once and Update every frame. Its only
/// state is the two arrays filled in the inspector.
/// </summary>
public class CarInstantiate : MonoBehaviour {

	/// <summary>
	/// Objects whose MeshRenderer receives the tint, indexed by the same car number as carsss.
	/// There must be an entry at every index the counter can take between 0 and 11, and each must
	/// carry a MeshRenderer, or the color step throws. Only the entry at the current counter is
	/// written, so the others keep whatever color they last had.
	/// </summary>
	public GameObject[] PlayerCarColors;

	/// <summary>
	/// The car objects, one per counter value from 0 to 11. For any counter in that range Update
	/// reads indexes 0 through 11 directly, so the array needs twelve filled entries, or it throws
	/// an index or null-reference error.
	/// </summary>
	public GameObject[] carsss;

	// Use this for initialization
	void Start () 
	{
		// Runs once, before the first Update. When the counter is 0 it hides all twelve cars. The
		// first Update follows in the same frame and shows car 0 again. For any other counter
		// value Start does nothing.
		if (CarSelection.carcounter == 0) 
		{
			
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);
		
		}

	}
	
	// Update is called once per frame
	void Update () {



		// Each of these twelve blocks matches exactly one counter value, so at most one runs per
		// frame and leaves exactly one car active. For example, counter 3 runs only the block that
		// turns on carsss[3] and turns off 0–2 and 4–11. A counter below 0 or above 11 matches
		// none of them, so every car keeps the state the previous frame set.
		if (CarSelection.carcounter == 0) 
		{

			carsss [0].SetActive (true);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);

		}

		if (CarSelection.carcounter == 1)
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (true);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);


		}

		if (CarSelection.carcounter == 2) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (true);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);


		}

		if (CarSelection.carcounter == 3) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (true);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);


		}

		if (CarSelection.carcounter == 4) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (true);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);


		}

		if (CarSelection.carcounter == 5) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (true);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);


		}

		if (CarSelection.carcounter == 6) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (true);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);


		}

		if (CarSelection.carcounter == 7) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (true);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);


		}

		if (CarSelection.carcounter == 8) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (true);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);


		}

		if (CarSelection.carcounter == 9) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (true);
			carsss [10].SetActive (false);
			carsss [11].SetActive (false);


		}

		if (CarSelection.carcounter == 10) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (true);
			carsss [11].SetActive (false);


		}

		// 11 is the highest counter value handled and the highest index read from carsss.
		if (CarSelection.carcounter == 11) 
		{
			carsss [0].SetActive (false);
			carsss [1].SetActive (false);
			carsss [2].SetActive (false);
			carsss [3].SetActive (false);
			carsss [4].SetActive (false);
			carsss [5].SetActive (false);
			carsss [6].SetActive (false);
			carsss [7].SetActive (false);
			carsss [8].SetActive (false);
			carsss [9].SetActive (false);
			carsss [10].SetActive (false);
			carsss [11].SetActive (true);


		}




		// The counter decides how many material slots receive the tint. These seven car indices
		// use the single material property, which tints the renderer's first material. Unity gives
		// the renderer its own copy of that material on first access, so the tint does not reach
		// other objects that share the material asset.
		if (CarSelection.carcounter == 0 || CarSelection.carcounter == 3 || CarSelection.carcounter == 4 || CarSelection.carcounter == 5 || CarSelection.carcounter == 6 || CarSelection.carcounter == 8 || CarSelection.carcounter == 11) 
		{

			// CarColor values 1 to 10 each choose one color. Any other value, including 0, matches
			// no branch and leaves the material color as it was, so the car keeps its last tint or
			// its original color.
			if (ModificationColor.CarColor == 1) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.white;
			}
			if (ModificationColor.CarColor == 2) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.yellow;
			}
			if (ModificationColor.CarColor == 3) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.red;
			}
			if (ModificationColor.CarColor == 4) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.green;
			}
			if (ModificationColor.CarColor == 5) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.gray;
			}
			if (ModificationColor.CarColor == 6) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.cyan;
			}
			if (ModificationColor.CarColor == 7) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.blue;
			}
			if (ModificationColor.CarColor == 8) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.black;
			}
			// Value 9 is the only color not taken from a Color constant. HSVToRGB takes hue,
			// saturation and value as fractions from 0 to 1: here 251f/360f ≈ 0.697, 25f/100f =
			// 0.25 and 150f/255f ≈ 0.588. The same three arguments appear again in the two-slot
			// and three-slot branches below, so changing this color means editing all of them.
			if (ModificationColor.CarColor == 9) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.HSVToRGB(251f/360f,25f/100f,150f/255f);
			}
			if (ModificationColor.CarColor == 10) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().material.color = Color.magenta;
			}
		}

		// These four cars need a renderer with at least two material slots, and slots 0 and 1 both
		// get the same color; with fewer than two slots the materials[1] access throws. Each
		// materials read returns the renderer's own instanced materials, so setting .color on an
		// element changes what that renderer draws.
		if (CarSelection.carcounter == 1 || CarSelection.carcounter == 2 || CarSelection.carcounter == 7 || CarSelection.carcounter == 9 )
		{

			if (ModificationColor.CarColor == 1) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.white;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.white;
			}
			if (ModificationColor.CarColor == 2) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.yellow;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.yellow;
			}
			if (ModificationColor.CarColor == 3) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.red;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.red;
			}
			if (ModificationColor.CarColor == 4) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.green;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.green;
			}
			if (ModificationColor.CarColor == 5) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.gray;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.gray;
			}
			if (ModificationColor.CarColor == 6) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.cyan;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.cyan;
			}
			if (ModificationColor.CarColor == 7) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.blue;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.blue;
			}
			// Slot 1 is written before slot 0 here and in the value 9 branch. The result matches
			// the other branches, since both slots end up with one color.
			if (ModificationColor.CarColor == 8) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.black;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.black;
			}
			if (ModificationColor.CarColor == 9) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.HSVToRGB(251f/360f,25f/100f,150f/255f);
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.HSVToRGB(251f/360f,25f/100f,150f/255f);
			}
			if (ModificationColor.CarColor == 10) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.magenta;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.magenta;
			}
		}

		// Only car 10 spreads the tint over three slots, 0 to 2, so its renderer needs at least
		// three materials. A fourth slot, if present, is not recolored.
		if (CarSelection.carcounter == 10 )
		{

			// The color table is the same as in the other two branches. For example, CarColor 4
			// paints all three slots green, while CarColor 11 leaves all three unchanged.
			if (ModificationColor.CarColor == 1) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.white;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.white;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.white;
			}
			if (ModificationColor.CarColor == 2) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.yellow;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.yellow;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.yellow;
			}
			if (ModificationColor.CarColor == 3) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.red;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.red;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.red;
			}
			if (ModificationColor.CarColor == 4) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.green;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.green;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.green;
			}
			if (ModificationColor.CarColor == 5) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.gray;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.gray;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.gray;
			}
			if (ModificationColor.CarColor == 6) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.cyan;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.cyan;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.cyan;
			}
			if (ModificationColor.CarColor == 7) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.blue;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.blue;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.blue;

			}
			if (ModificationColor.CarColor == 8) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.black;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.black;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.black;
			}
			if (ModificationColor.CarColor == 9) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.HSVToRGB(251f/360f,25f/100f,150f/255f);
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.HSVToRGB(251f/360f,25f/100f,150f/255f);
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.HSVToRGB(251f/360f,25f/100f,150f/255f);
			}
			// Value 10 is the highest color handled. Because Update runs every frame, the
			// GetComponent lookups and material writes repeat each frame even when neither static
			// value has changed.
			if (ModificationColor.CarColor == 10) 
			{
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[0].color = Color.magenta;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[1].color = Color.magenta;
				PlayerCarColors [CarSelection.carcounter].GetComponent<MeshRenderer>().materials[2].color = Color.magenta;
			}
		}


	}
}
