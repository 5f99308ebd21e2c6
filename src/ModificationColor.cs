/*
 * Lets the player preview, buy and restore paint colours for the car picked in CarSelection, and
 * keeps all of it in PlayerPrefs. It uses two key shapes: "cars{car}_{colour}" holds 1 once that
 * colour is owned for that car, and "cars{car}" holds the last owned colour applied to it. color()
 * paints a preview and shows the lock button when the colour is not owned. Purchase() then spends
 * CarSelection.cash, marks the colour owned and saves it. LastColor(), run from Start and
 * BackButton, repaints the saved colour, with cars grouped by how many materials their renderer
 * has.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModificationColor : MonoBehaviour
{

	/// <summary>
	/// Car bodies indexed by CarSelection.carcounter; the painting code reaches index 11, so the
	/// array needs at least twelve entries whenever those cars can be selected.
	/// </summary>
	public GameObject[] Players;
	/// <summary>
	/// Door meshes painted with car 4; only elements 0 and 1 are used, so at least two are needed.
	/// </summary>
	public GameObject[] Doors;

	/// <summary>
	/// Colour index last previewed or restored, shared statically; Purchase() buys whichever value
	/// is here, so color() or LastColor() must have set it first.
	/// </summary>
	public static int CarColor;

	/// <summary>
	/// Written only by Purchase(), with the colour index just bought.
	/// </summary>
	public static int SelectedColor;

	/// <summary>
	/// Shown while the previewed colour is not owned for the current car, hidden once it is owned
	/// or bought.
	/// </summary>
	public GameObject LockedColorsButton;

	/// <summary>
	/// Cost in cash of any one colour; Start() overwrites whatever the Inspector held with 2000.
	/// </summary>
	public int ColorsPrice;
	
	/// <summary>
	/// Panel shown by Purchase() when a buy is refused and hidden again by notEnogh().
	/// </summary>
	public GameObject notenoughCash;

	/// <summary>
	/// Label for ColorsPrice, filled once in Start(); changing ColorsPrice later does not refresh
	/// it.
	/// </summary>
	public Text colorPriceText;

	/// <summary>
	/// Only element 0 is written, set true by every successful Purchase(), so the array must hold
	/// at least one element.
	/// </summary>
	public bool[] isCarColors;

	/// <summary>
	/// Set in Start() so other scripts can reach the live component; null until then.
	/// </summary>
	public static ModificationColor instance;

	/// <summary>
	/// Runs once when the component first becomes active, before any Update().
	/// </summary>
	void Start()
	{
        instance = this;
        // The price is fixed before the label is built, so the label reads " $ 2000" whatever the
        // Inspector value was.
        ColorsPrice = 2000;
		// Hidden first because LastColor() below only restores an owned colour and never shows the
		// lock itself.
		LockedColorsButton.SetActive (false);
		colorPriceText.text = " $ " + ColorsPrice.ToString ();
		// Restores the saved colour of the car selected at start, and gives a car seen for the
		// first time colour 1 for free.
		LastColor ();
	}

	/// <summary>
	/// Button handler that previews colour ChangeColor on the current car. Painting happens whether
	/// or not the colour is owned; ownership decides only the lock button and whether the choice is
	/// saved. Example: car 2 with unowned colour 5 shows the lock and paints both materials gray,
	/// but "cars2" keeps its old value, so BackButton() later repaints the old colour.
	/// </summary>
	public void color(int ChangeColor) {
		
		// Stored before anything else so Purchase() buys exactly the colour now on screen, even
		// while it is locked.
		CarColor = ChangeColor;
          // GetInt returns 0 for a missing key, so a colour never bought counts as locked.
          if (PlayerPrefs.GetInt("cars" + CarSelection.carcounter + "_" + CarColor) != 1)
          {
              // The lock stays up until this colour is bought or an owned colour is picked.
              LockedColorsButton.SetActive(true);
		  }
          else
          { 
              LockedColorsButton.SetActive(false);
              // Only owned colours become the saved choice that LastColor() reads back.
              PlayerPrefs.SetInt("cars" + CarSelection.carcounter, CarColor);
           }

		// Cars with one body material are painted through .material. An index outside 1 to 10
		// matches no branch and leaves the paint as it was.
		if (CarSelection.carcounter == 0 || CarSelection.carcounter == 3 || CarSelection.carcounter == 4 || CarSelection.carcounter == 5 || CarSelection.carcounter == 6  || CarSelection.carcounter == 8||CarSelection.carcounter == 11) {
			if (CarColor == 1) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.white;

			}

			if (CarColor == 2) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.yellow;
			}

			if (CarColor == 3) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.red;
			}

			if (CarColor == 4) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.green;
			}

			if (CarColor == 5) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.gray;
			}

			if (CarColor == 6) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.cyan;
			}

			if (CarColor == 7) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.blue;
			}

			if (CarColor == 8) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.black;
			}

			if (CarColor == 9) {
				// Colour 9 is built from HSV fractions: hue 251 of 360 degrees, saturation 0.25
				// and value 150 of 255, about 0.59.
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
			}

			if(CarColor == 10) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.magenta;
			}
		}
		// Car 4 is also in the group above, so its body and both doors receive the same colour.
		if (CarSelection.carcounter == 4) {
			
			if (CarColor == 1) {
			
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.white;
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.white;
			}
			if (CarColor == 2) {
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.yellow;
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.yellow;
			}

			if (CarColor == 3) {
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.red;
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.red;
			}

			if (CarColor == 4) {
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.green;
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.green;
			}

			if (CarColor == 5) {
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.gray;
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.gray;
			}

			if (CarColor == 6) {
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.cyan;
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.cyan;
			}

			if (CarColor == 7) {
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.blue;
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.blue;
			}

			if (CarColor == 8) {
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.black;
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.black;
			}

			if (CarColor == 9) {
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
			}

			if(CarColor == 10) {
				Doors [0].GetComponent<MeshRenderer> ().material.color = Color.magenta;
				Doors [1].GetComponent<MeshRenderer> ().material.color = Color.magenta;
			}
		}

		// These cars carry two materials and both slots are set so the whole body changes; a
		// renderer with fewer than two materials would throw on the index.
		if (CarSelection.carcounter == 1 || CarSelection.carcounter == 2 || CarSelection.carcounter == 7 || CarSelection.carcounter == 9) {
			if (CarColor == 1) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.white;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.white;

			}

			if (CarColor == 2) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.yellow;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.yellow;
			}

			if (CarColor == 3) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.red;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.red;
			}

			if (CarColor == 4) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.green;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.green;
			}

			if (CarColor == 5) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.gray;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.gray;
			}

			if (CarColor == 6) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.cyan;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.cyan;
			}

			if (CarColor == 7) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.blue;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.blue;
			}

			if (CarColor == 8) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.black;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.black;
			}

			if (CarColor == 9) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
			}

			if(CarColor == 10) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.magenta;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.magenta;
			}
		}

		// Car 10 has three materials, each set to the chosen colour, so its renderer needs at
		// least three.
		if (CarSelection.carcounter == 10) {
            // Logs the car index to the console each time this branch runs.
            print("Going Inotttoto Condition3" + CarSelection.carcounter);
			if (CarColor == 1) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.white;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.white;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.white;

			}

			if (CarColor == 2) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.yellow;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.yellow;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.yellow;
			}

			if (CarColor == 3) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.red;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.red;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.red;
			}

			if (CarColor == 4) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.green;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.green;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.green;
			}

			if (CarColor == 5) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.gray;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.gray;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.gray;
			}

			if (CarColor == 6) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.cyan;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.cyan;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.cyan;
			}

			if (CarColor == 7) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.blue;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.blue;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.blue;
			}

			if (CarColor == 8) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.black;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.black;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.black;
			}

			if (CarColor == 9) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
			}

			if(CarColor == 10) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.magenta;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.magenta;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.magenta;
			}
		}
	}

	/// <summary>
	/// Closes the not-enough-cash panel. The sound plays when "musicon" is 0, which is also what
	/// GetInt returns when the key has never been written, so a fresh install plays it.
	/// </summary>
	public void notEnogh(){

		if (PlayerPrefs.GetInt("musicon") == 0) {
			gameObject.GetComponent<AudioSource>().Play();
		}

		notenoughCash.SetActive (false);
		}

	/// <summary>
	/// Discards an unbought preview: LastColor() repaints the car with its saved choice rather than
	/// whatever color() last showed.
	/// </summary>
	public void BackButton(){
		LastColor ();
	}
        
        
/// <summary>
/// Reads or creates this car's saved choice and repaints the car with it; it never touches the lock
/// button, the price or cash.
/// </summary>
public void LastColor ()
    {
          // Ownership flags join car index and colour with "_", so car 3 with colour 2 reads
          // "cars3_2" and never meets another car's flag or choice. The check asks whether this car
          // has a saved choice.
          if (!PlayerPrefs.HasKey("cars"+CarSelection.carcounter))
          {
              // A car seen for the first time gets colour 1, and both its ownership flag and saved
              // choice are written, so later calls take the else branch and color(1) finds it
              // owned.
              CarColor = 1;
              PlayerPrefs.SetInt("cars" +CarSelection.carcounter+"_"+CarColor, 1);
          PlayerPrefs.SetInt("cars" + CarSelection.carcounter, CarColor);
          }
         else
           { 
               // The saved value was written by color(), Purchase() or the branch above, and each
               // of them stores it only when the colour is owned.
               CarColor = PlayerPrefs.GetInt("cars" + CarSelection.carcounter);
           }
		// The same car groups and colour indices as in color() must be kept here, or a restored
		// colour will differ from the one picked. Car 4's doors take the restored body colour.
		if (CarSelection.carcounter == 0 || CarSelection.carcounter == 3 || CarSelection.carcounter == 4 || CarSelection.carcounter == 5 || CarSelection.carcounter == 6  || CarSelection.carcounter == 8 || CarSelection.carcounter == 11) {
			if (CarColor == 1) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.white;

			}

			if (CarColor == 2) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.yellow;
			}

			if (CarColor == 3) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.red;
			}

			if (CarColor == 4) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.green;
			}

			if (CarColor == 5) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.gray;
			}

			if (CarColor == 6) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.cyan;
			}

			if (CarColor == 7) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.blue;
			}

			if (CarColor == 8) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.black;
			}

			if (CarColor == 9) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
			}

			if(CarColor == 10) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().material.color = Color.magenta;
			}
		}
		if (CarSelection.carcounter == 4) {
			// Doors copy the body colour just set by the block above, so this step must stay after
			// it; for an index outside 1 to 10 they copy whatever the body already had.
			Doors [0].GetComponent<MeshRenderer> ().material.color = Players [4].GetComponent<MeshRenderer> ().material.color;
			Doors [1].GetComponent<MeshRenderer> ().material.color = Players [4].GetComponent<MeshRenderer> ().material.color;
		}
	

		// Two-material cars, painted with the same colour table as in color().
		if (CarSelection.carcounter == 1 || CarSelection.carcounter == 2 || CarSelection.carcounter == 7 || CarSelection.carcounter == 9) {
			if (CarColor == 1) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.white;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.white;

			}

			if (CarColor == 2) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.yellow;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.yellow;
			}

			if (CarColor == 3) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.red;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.red;
			}

			if (CarColor == 4) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.green;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.green;
			}

			if (CarColor == 5) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.gray;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.gray;
			}

			if (CarColor == 6) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.cyan;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.cyan;
			}

			if (CarColor == 7) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.blue;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.blue;
			}

			if (CarColor == 8) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.black;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.black;
			}

			if (CarColor == 9) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
			}

			if(CarColor == 10) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.magenta;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.magenta;
			}
		}

		// Car 10's three materials, again with the same colour table as in color().
		if (CarSelection.carcounter == 10) {
			if (CarColor == 1) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.white;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.white;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.white;

			}

			if (CarColor == 2) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.yellow;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.yellow;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.yellow;
			}

			if (CarColor == 3) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.red;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.red;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.red;
			}

			if (CarColor == 4) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.green;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.green;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.green;
			}

			if (CarColor == 5) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.gray;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.gray;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.gray;
			}

			if (CarColor == 6) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.cyan;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.cyan;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.cyan;
			}

			if (CarColor == 7) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.blue;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.blue;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.blue;
			}

			if (CarColor == 8) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.black;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.black;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.black;
			}

			if (CarColor == 9) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.HSVToRGB(251f / 360f, 25f / 100f, 150f / 255f);
			}

			if(CarColor == 10) {
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[0].color = Color.magenta;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[1].color = Color.magenta;
				Players [CarSelection.carcounter].GetComponent<MeshRenderer> ().materials[2].color = Color.magenta;
			}
		}
	}

	/// <summary>
	/// Buys the colour in CarColor for the current car. Both tests must pass: enough cash and the
	/// colour not already owned. Example: cash 2500 and price 2000 leave 500, saved under "Cash",
	/// with "cars{car}_{colour}" set to 1 and the colour saved as the choice.
	/// </summary>
	public void Purchase(){
		if(ColorsPrice<=CarSelection.cash && PlayerPrefs.GetInt("cars"+CarSelection.carcounter+"_"+CarColor)!=1){
				isCarColors [0] = true;
				// Cash is lowered in memory and then written under "Cash" two lines later, so the
				// stored balance matches the live one.
				CarSelection.cash -= ColorsPrice;
				SelectedColor=CarColor;
				PlayerPrefs.SetInt("Cash", CarSelection.cash);
				// Marking the colour owned makes later color() calls hide the lock and save the
				// choice for this car, and stops a second charge here.
				PlayerPrefs.SetInt("cars"+CarSelection.carcounter+"_"+CarColor, 1);
				LockedColorsButton.SetActive (false);
                PlayerPrefs.SetInt("cars" + CarSelection.carcounter, CarColor);
				print ("purchased");
		} else{
			// Any failed test lands here, whether cash is short or the colour is already owned.
			notenoughCash.SetActive (true);
		}
	}

	void Update ()
	{

	}
}
