/*
 * Drives a garage screen where one of twelve car models is previewed at a time, bought with saved
 * cash and, once owned, remembered as the selected car. A static index, carcounter, picks the car.
 * carcounterDra and back change that index, and Update rebuilds the whole screen from it every
 * frame: model, name, detail panel, owned-car button or purchase Play button, and the modification
 * buttons. Cash, ownership and the chosen car live in PlayerPrefs. The purchase handlers write
 * Cash and CarNUnlock, and Update reads them back on the next frame. Start sets the prices, clears
 * the in-memory unlock flags and asks the colour and wheel helpers to reapply their last choices.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

/// <summary>
/// Index k of carcounter maps to car(k+1), car(k+1)Button, car(k+1)Play, cardetails(k+1),
/// car(k+1)Price and the pref Car(k+1)Unlock, which holds k+1 when owned. For example, index 3 is
/// car4 and is owned when Car4Unlock == 4. Index 0 (car1) has no price or lock and is treated as
/// owned.
/// </summary>
public class CarSelection: MonoBehaviour
{

   /// <summary>
   /// Preview models; each Update activates exactly one, chosen by the clamped index, and
   /// deactivates the other eleven.
   /// </summary>
   public GameObject car1, car2, car3, car4, car5, car6, car7, car8, car9, car10, car11, car12;

   public static CarSelection instance;
	public GameObject mainmenussss;	
	/// <summary>
	/// The carcounter field below is the shared selection index. Because it is static, every reader
	/// of CarSelection.carcounter sees the same value, and Unity does not serialize it to the
	/// Inspector.
	/// </summary>
	[Space(5)]

	public static int carcounter;

	/// <summary>
	/// Owned-car buttons; Update shows only the button for the previewed car when it is owned, and
	/// hides all of them while a locked car is previewed.
	/// </summary>
	public GameObject car1Button, car2Button, car3Button , car4Button , car5Button , car6Button , car7Button , car8Button , car9Button , car10Button , car11Button , car12Button;
	/// <summary>
	/// The Play buttons below are purchase buttons for cars 2 to 12; car1 has none. A locked
	/// preview shows its own Play button together with DummyPlayButton.
	/// </summary>
	[Space(5)]
	public GameObject car2Play , car3Play , car4Play , car5Play , car6Play , car7Play , car8Play , car9Play , car10Play , car11Play , car12Play;
	/// <summary>
	/// Session unlock flags that follow: Start resets them to false and the purchase handlers set
	/// them to true. Update checks the persisted CarNUnlock value first, so ownership survives a
	/// restart even though these flags do not.
	/// </summary>
	[Space(5)]
	public bool car2Unlock, car3Unlock,car4Unlock , car5Unlock , car6Unlock , car7Unlock , car8Unlock , car9Unlock , car10Unlock , car11Unlock , car12Unlock;
	/// <summary>
	/// The price fields that follow are assigned in Start, so any values entered in the Inspector
	/// are replaced at runtime. A purchase needs price &lt;= cash.
	/// </summary>
	[Space(5)]
	public int car2Price, car3Price, car4Price , car5Price , car6Price , car7Price , car8Price , car9Price , car10Price , car11Price, car12Price ;
	/// <summary>
	/// Current balance, reloaded from the Cash pref on every Update, so any code that writes that
	/// pref changes the shown amount on the next frame.
	/// </summary>
	public static int cash;
	public Text cashtext;
	/// <summary>
	/// Detail panels, one per car, switched on and off in step with the preview models.
	/// </summary>
	[Space(5)]
	public GameObject cardetails1;
	public GameObject cardetails2;
	public GameObject cardetails3;
	public GameObject cardetails4;
	public GameObject cardetails5;
	public GameObject cardetails6;
	public GameObject cardetails7;
	public GameObject cardetails8;
	public GameObject cardetails9;
	public GameObject cardetails10;
	public GameObject cardetails11;
	public GameObject cardetails12;
	/// <summary>
	/// Shown when a purchase handler's condition fails; notEnogh hides it again.
	/// </summary>
	public GameObject notenoughCash;
	/// <summary>
	/// Float copy of the int that LastCar reads each frame.
	/// </summary>
	public float DummyCarNo; 
	[Space(5)]
	public GameObject camerssss;
	/// <summary>
	/// Shown alongside a locked car's Play button; hidden whenever the previewed car is owned or
	/// index 0 is active.
	/// </summary>
	public GameObject DummyPlayButton;
	public GameObject Menu;
	/// <summary>
	/// Turned off in Start and back on by backInvoker when leaving the garage.
	/// </summary>
	public GameObject cameeee;
	/// <summary>
	/// Deactivated by backInvoker.
	/// </summary>
	public GameObject Garage;
	/// <summary>
	/// ModificationButtons is active for owned previews and hidden for locked ones.
	/// </summary>
	[Space(5)]
	public GameObject ModificationButtons;

	/// <summary>
	/// Holds the ModificationWheel component whose LastWheeel is called from Start and
	/// carcounterDra.
	/// </summary>
	public GameObject ModificationWheeelGameObject;
	/// <summary>
	/// VehicleName receives a fixed display name per index, rewritten by Update on every frame.
	/// </summary>
	[Space(5)]

	public Text VehicleName;


	/// <summary>
	/// Loads saved state and puts the screen into its index-0 layout before the first Update. The
	/// value stored under SelectedCar overrides whatever was read from CarCounter. GetInt returns 0
	/// for a missing key, so a fresh install starts on car1. ModificationColor.instance must
	/// already be set when this runs, because LastColor is called through it at the end.
	/// </summary>
	void Start(){

		// Creates CarCounter with 0 on the first run; otherwise its value is copied into
		// carcounter, only to be replaced on the next step.
		if (! (PlayerPrefs.HasKey ("CarCounter"))) {

			PlayerPrefs.SetInt ("CarCounter", 0);
			
		} else {

			carcounter = PlayerPrefs.GetInt ("CarCounter");
		}

		// Update writes SelectedCar only while an owned car or index 0 is previewed, so this
		// restores the last owned selection.
		carcounter = PlayerPrefs.GetInt ("SelectedCar");

		DummyPlayButton.SetActive (false);


		cameeee.SetActive (false);

		notenoughCash.SetActive (false);



		// Only car3's model is hidden here; the first Update sets the state of every model anyway.
		car3.SetActive (false);


		// On the first run the Cash key is created with 0, but cash itself is not assigned here.
		// Update overwrites cash from the pref on the first frame.
		if (!(PlayerPrefs.HasKey ("Cash"))) {

			PlayerPrefs.SetInt ("Cash", 0);
			
		} else {

			cash = PlayerPrefs.GetInt ("Cash");
		}


		cashtext.text = cash.ToString ();

		// Every Play button starts hidden; Update shows the one belonging to a locked preview.
		car2Play.SetActive (false);
		car3Play.SetActive (false);
		car4Play.SetActive (false);
		car5Play.SetActive (false);
		car6Play.SetActive (false);
		car7Play.SetActive (false);
		car8Play.SetActive (false);
		car9Play.SetActive (false);
		car10Play.SetActive (false);
		car11Play.SetActive (false);
		car12Play.SetActive (false);






		// Mirrors Update's index-0 layout, in which only car1Button is visible.
		car1Button.SetActive (true);
		car2Button.SetActive (false);
		car3Button.SetActive (false);
		car4Button.SetActive (false);
		car5Button.SetActive (false);
		car6Button.SetActive (false);
		car7Button.SetActive (false);
		car8Button.SetActive (false);
		car9Button.SetActive (false);
		car10Button.SetActive (false);
		car11Button.SetActive (false);
		car12Button.SetActive (false);














		// Prices for cars 2 to 12, in the same units as the Cash pref. For example, with cash
		// 3500, buying car2 at 3000 leaves 500 stored under Cash.
		car2Price = 3000;
		car3Price = 5000;
		car4Price = 6000;
		car5Price = 8000;
		car6Price = 10000;
		car7Price = 1200;
		car8Price = 14000;
		car9Price = 15000;
		car10Price = 18000;
		car11Price = 20000;
		car12Price = 25000;









		// Resets only the session flags; the CarNUnlock prefs are untouched, so previously bought
		// cars stay owned.
		car2Unlock = false;
		car3Unlock = false;
		car4Unlock = false;
		car5Unlock = false;
		car6Unlock = false;
		car7Unlock = false;
		car8Unlock = false;
		car9Unlock = false;
		car10Unlock = false;
		car11Unlock = false;
		car12Unlock = false;


		// Reapplies the stored wheel choice through the ModificationWheel component.
		ModificationWheeelGameObject.GetComponent <ModificationWheel> ().LastWheeel ();


		// Only the first detail panel starts visible, matching car1Button.
		cardetails1.SetActive (true);
		cardetails2.SetActive (false);
		cardetails3.SetActive (false);
		cardetails4.SetActive (false);
		cardetails5.SetActive (false);
		cardetails6.SetActive (false);
		cardetails7.SetActive (false);
		cardetails8.SetActive (false);
		cardetails9.SetActive (false);
		cardetails10.SetActive (false);
		cardetails11.SetActive (false);
		cardetails12.SetActive (false);


		// Reapplies the stored colour through the ModificationColor singleton, after the index has
		// been loaded.
		ModificationColor.instance.LastColor ();



	}

	/// <summary>
	/// Dismisses the not-enough-cash panel, first playing the AudioSource on this GameObject when
	/// musicon is 0. GetInt returns 0 for an unset key, so the sound plays until something stores a
	/// non-zero musicon. The component must be present, or GetComponent returns null.
	/// </summary>
	public void notEnogh(){

		if (PlayerPrefs.GetInt ("musicon") == 0) {

			GetComponent<AudioSource> ().Play ();

		}
		notenoughCash.SetActive (false);
	}

	
	

	/// <summary>
	/// Buys car2 only when neither the session flag nor the stored Car2Unlock marks it owned.
	/// Unlike the handlers for cars 3 to 12, a click on an already-owned car2 does nothing here,
	/// and a shortfall shows notenoughCash without the click sound. Example: with cash 3500, 500 is
	/// saved to Cash and Car2Unlock is set to 2. On the next frame, Update at index 1 takes the
	/// owned branch.
	/// </summary>
	public void Car2ButtonClicked(){


		if (car2Unlock == false && PlayerPrefs.GetInt("Car2Unlock") != 2 ) {

			if (car2Price <= cash) {

				cash = cash - car2Price;


				if (PlayerPrefs.GetInt ("musicon") == 0) {

					GetComponent<AudioSource> ().Play ();

				}


				PlayerPrefs.SetInt ("Cash", cash);
				// Update compares against the stored value 2 rather than 1; each car N stores N.
				PlayerPrefs.SetInt ("Car2Unlock" , 2);

				car2Unlock = true;

			} else {

				notenoughCash.SetActive (true);
			}
		}
	}


	/// <summary>
	/// Moves the preview to index dragno, for example from a UI event that passes an int. LastColor
	/// and LastWheeel are called after the assignment, so any read of carcounter inside them sees
	/// dragno. Every Play button is hidden at once, and Update clamps the index and rebuilds the
	/// rest of the layout on the next frame. Nothing is saved here; SelectedCar changes only when
	/// Update finds the previewed car owned.
	/// </summary>
	public void carcounterDra(int dragno){

		carcounter = dragno;

		ModificationColor.instance.LastColor ();
		ModificationWheeelGameObject.GetComponent <ModificationWheel> ().LastWheeel ();

		car2Play.SetActive (false);
		car3Play.SetActive (false);
		car4Play.SetActive (false);
		car5Play.SetActive (false);
		car6Play.SetActive (false);
		car7Play.SetActive (false);
		car8Play.SetActive (false);
		car9Play.SetActive (false);
		car10Play.SetActive (false);
		car11Play.SetActive (false);
		car12Play.SetActive (false);

	}
	/// <summary>
	/// Called every frame from Update. It reads the int stored under SelectedCar followed by the
	/// index (SelectedCar2 for index 2) into DummyCarNo and prints it to the console. Of these
	/// keys, the shown code writes only SelectedCar2 and SelectedCar5, each holding its own index;
	/// the others read as 0.
	/// </summary>
	public void LastCar(){
	
		DummyCarNo = PlayerPrefs.GetInt ("SelectedCar" + carcounter);
			print (DummyCarNo);

	}



	/// <summary>
	/// Buys car3 when cash covers its price and Car3Unlock is not already 3. Both failure cases
	/// share the else branch, so clicking for an owned car3 also shows notenoughCash and plays the
	/// sound. Example: cash 5000 against price 5000 passes the &lt;= test and leaves 0.
	/// </summary>
	public void Car3ButtonClicked(){


		if (car3Price <= cash && PlayerPrefs.GetInt("Car3Unlock") != 3) {
			car3Unlock = true;

			cash = cash - car3Price;
			// Cash is saved immediately, and Update re-reads it each frame, so the label shows the
			// new balance without any further call.
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}


			// The value 3 is what Update's index-2 block treats as owned.
			PlayerPrefs.SetInt ("Car3Unlock" , 3);


		} else {


			notenoughCash.SetActive (true);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
		}
	}


	/// <summary>
	/// Same rule as Car3ButtonClicked, applied to car4: on success it stores 4 under Car4Unlock,
	/// which Update's index-3 block checks.
	/// </summary>
	public void Car4ButtonClicked(){


		if (car4Price <= cash && PlayerPrefs.GetInt("Car4Unlock") != 4) {
			car4Unlock = true;

			cash = cash - car4Price;
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}


			PlayerPrefs.SetInt ("Car4Unlock" , 4);

		} else {

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			notenoughCash.SetActive (true);

		}
	}

	/// <summary>
	/// Car5 purchase: stores 5 under Car5Unlock for the index-4 block. The remaining balance is
	/// cash minus car5Price, for example 10000 − 8000 = 2000.
	/// </summary>
	public void Car5ButtonClicked(){


		if (car5Price <= cash && PlayerPrefs.GetInt("Car5Unlock") != 5) {
			car5Unlock = true;

			cash = cash - car5Price;
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			PlayerPrefs.SetInt ("Car5Unlock" , 5);


		} else {

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			notenoughCash.SetActive (true);
		}
	}

	/// <summary>
	/// Car6 purchase: the ownership value is 6, checked at index 5, where Update also saves
	/// SelectedCar5.
	/// </summary>
	public void Car6ButtonClicked(){


		if (car6Price <= cash && PlayerPrefs.GetInt("Car6Unlock") != 6) {
			car6Unlock = true;

			cash = cash - car6Price;
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			PlayerPrefs.SetInt ("Car6Unlock" , 6);


		} else {

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}


			notenoughCash.SetActive (true);
		}
	}



	/// <summary>
	/// Car7 purchase: Car7Unlock becomes 7, read by the index-6 block; the price test and else
	/// branch behave as for car3.
	/// </summary>
	public void Car7ButtonClicked(){


		if (car7Price <= cash && PlayerPrefs.GetInt("Car7Unlock") != 7) {
			car7Unlock = true;

			cash = cash - car7Price;
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			PlayerPrefs.SetInt ("Car7Unlock" , 7);

		} else {

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			notenoughCash.SetActive (true);
		}
	}

	/// <summary>
	/// Car8 purchase: stores 8 under Car8Unlock for the index-7 block.
	/// </summary>
	public void Car8ButtonClicked(){


		if (car8Price <= cash && PlayerPrefs.GetInt("Car8Unlock") != 8) {
			car8Unlock = true;

			cash = cash - car8Price;
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			PlayerPrefs.SetInt ("Car8Unlock" , 8);

		} else {

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}


			notenoughCash.SetActive (true);
		}
	}

	/// <summary>
	/// Car9 purchase: stores 9 under Car9Unlock for the index-8 block.
	/// </summary>
	public void Car9ButtonClicked(){


		if (car9Price <= cash && PlayerPrefs.GetInt("Car9Unlock") != 9) {
			car9Unlock = true;

			cash = cash - car9Price;
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			PlayerPrefs.SetInt ("Car9Unlock" , 9);

		} else {

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}


			notenoughCash.SetActive (true);
		}
	}

	/// <summary>
	/// Car10 purchase: stores 10 under Car10Unlock for the index-9 block.
	/// </summary>
	public void Car10ButtonClicked(){


		if (car10Price <= cash && PlayerPrefs.GetInt("Car10Unlock") != 10) {
			car10Unlock = true;

			cash = cash - car10Price;
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			PlayerPrefs.SetInt ("Car10Unlock" , 10);


		} else {

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}


			notenoughCash.SetActive (true);
		}
	}

	/// <summary>
	/// Car11 purchase: stores 11 under Car11Unlock for the index-10 block.
	/// </summary>
	public void Car11ButtonClicked(){


		if (car11Price <= cash && PlayerPrefs.GetInt("Car11Unlock") != 11) {
			car11Unlock = true;

			cash = cash - car11Price;
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			PlayerPrefs.SetInt ("Car11Unlock" , 11);


		} else {

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}


			notenoughCash.SetActive (true);
		}
	}

	/// <summary>
	/// Car12 purchase: stores 12 under Car12Unlock for the index-11 block, the highest index that
	/// Update's clamp allows.
	/// </summary>
	public void Car12ButtonClicked(){


		if (car12Price <= cash && PlayerPrefs.GetInt("Car12Unlock") != 12) {
			car12Unlock = true;

			cash = cash - car12Price;
			PlayerPrefs.SetInt ("Cash", cash);

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}
			PlayerPrefs.SetInt ("Car12Unlock" , 12);


		} else {

			if (PlayerPrefs.GetInt ("musicon") == 0) {

				GetComponent<AudioSource> ().Play ();

			}


			notenoughCash.SetActive (true);
		}
	}




	/// <summary>
	/// Leaves the garage. The screen switch is delayed 0.7 s through Invoke, while the index
	/// returns at once to the saved SelectedCar, so a locked preview is not kept. Invoke finds
	/// backInvoker by its name string, so renaming that method breaks the delayed call.
	/// </summary>
	public void back(){

		Invoke ("backInvoker",0.7f);

		carcounter = PlayerPrefs.GetInt ("SelectedCar");
		ModificationColor.instance.LastColor ();
	}


	/// <summary>
	/// Runs 0.7 s after back: shows Menu and cameeee, hides Garage and stores 1 under soundset.
	/// </summary>
	void backInvoker(){

		Menu.SetActive (true);

		cameeee.SetActive (true);


		Garage.SetActive (false);
	
		PlayerPrefs.SetInt("soundset",1);

	}



	/// <summary>
	/// Rebuilds the garage every frame from carcounter and the prefs. After reading Cash and
	/// calling LastCar, it clamps the index and runs the block for it. Each block shows its model,
	/// name and detail panel, then branches on the stored CarNUnlock value. If the car is owned, it
	/// shows that car's button and ModificationButtons, hides DummyPlayButton and saves
	/// SelectedCar. If the car is locked, it hides every car button and ModificationButtons and
	/// shows the car's Play button and DummyPlayButton. The blocks are separate ifs, but after the
	/// clamp only one matches.
	/// </summary>
	void Update () {

		// Picks up balance changes that any handler wrote to the pref; a value assigned to cash
		// without writing Cash is overwritten here.
		cash = PlayerPrefs.GetInt ("Cash");

		LastCar ();

		cashtext.text = cash.ToString ();

		// Keeps out-of-range indexes, such as ones set by carcounterDra, inside 0..11.
		if (carcounter < 0) {
		
			carcounter = 0;
		}
	
		if (carcounter > 11) {

			carcounter = 11;
		}

		// Index 0 has no lock check: car1 is treated as owned, so SelectedCar is saved as 0 on
		// every frame it is previewed.
		if (carcounter == 0) {


			car1.SetActive (true);
			car2.SetActive (false);
			car3.SetActive (false);
			car4.SetActive (false);
			car5.SetActive (false);
			car6.SetActive (false);
			car7.SetActive (false);
			car8.SetActive (false);
			car9.SetActive (false);
			car10.SetActive (false);
			car11.SetActive (false);
			car12.SetActive (false);

			DummyPlayButton.SetActive (false);

			VehicleName.text = " Muscle Car ";

				PlayerPrefs.SetInt ("SelectedCar", carcounter);


			car1Button.SetActive (true);
			car2Button.SetActive (false);
			car3Button.SetActive (false);
			car4Button.SetActive (false);
			car5Button.SetActive (false);
			car6Button.SetActive (false);
			car7Button.SetActive (false);
			car8Button.SetActive (false);
			car9Button.SetActive (false);
			car10Button.SetActive (false);
			car11Button.SetActive (false);
			car12Button.SetActive (false);


			car3Play.SetActive (false);
			car2Play.SetActive (false);
			car4Play.SetActive (false);
			car5Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car8Play.SetActive (false);
			car9Play.SetActive (false);
			car10Play.SetActive (false);
			car11Play.SetActive (false);
			car12Play.SetActive (false);

			cardetails1.SetActive (true);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);

			ModificationButtons.SetActive (true);
		}


		// Index 1 previews car2; the branch below chooses between the owned and purchase layouts
		// using Car2Unlock == 2.
		if (carcounter == 1) {

			car1.SetActive (false);
			car2.SetActive (true);
			car3.SetActive (false);
			car4.SetActive (false);
			car5.SetActive (false);
			car6.SetActive (false);
			car7.SetActive (false);
			car8.SetActive (false);
			car9.SetActive (false);
			car10.SetActive (false);
			car11.SetActive (false);
			car12.SetActive (false);

			VehicleName.text = " Proton Preve ";
	
			car3Play.SetActive (false);
			car4Play.SetActive (false);
			car5Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car8Play.SetActive (false);
			car9Play.SetActive (false);
			car10Play.SetActive (false);
			car11Play.SetActive (false);
			car12Play.SetActive (false);

			cardetails1.SetActive (false);
			cardetails2.SetActive (true);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);




			// The stored value is checked before the session flag. A purchase sets both, so this
			// branch runs from the next frame onwards.
			if(PlayerPrefs.GetInt("Car2Unlock") == 2)
			{
				car2Play.SetActive (false);
				car1Button.SetActive (false);
				
				car2Button.SetActive (true);

				

				car3Button.SetActive (false);
				car4Button.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);
					// Saving here rather than in the purchase handler makes the selection follow
					// whichever owned car is being previewed.
					PlayerPrefs.SetInt ("SelectedCar", carcounter);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				DummyPlayButton.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);

				ModificationButtons.SetActive (true);


			}

			else if(car2Unlock == false && PlayerPrefs.GetInt("Car2Unlock") != 2 )
			{
				// Purchase layout: car2Play and DummyPlayButton are shown, with no car buttons and
				// no modification buttons. If car2Unlock were true while Car2Unlock is not 2,
				// neither branch would run and the buttons would keep their previous state.
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car2Play.SetActive (true);
				DummyPlayButton.SetActive (true);

				ModificationButtons.SetActive (false);

				car4Button.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);

			}

		}




	// Index 2 previews car3, checked against Car3Unlock == 3.
	if (carcounter == 2) {

			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (true);
			car4.SetActive (false);
			car5.SetActive (false);
			car6.SetActive (false);
			car7.SetActive (false);
			car8.SetActive (false);
			car9.SetActive (false);
			car10.SetActive (false);
			car11.SetActive (false);
			car12.SetActive (false);

			car2Play.SetActive (false);

			VehicleName.text = " Volkswagen Golf ";

			car4Play.SetActive (false);
			car5Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car8Play.SetActive (false);
			car9Play.SetActive (false);
			car10Play.SetActive (false);
			car11Play.SetActive (false);
			car12Play.SetActive (false);

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (true);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);


			if(PlayerPrefs.GetInt("Car3Unlock") == 3)
			{
				car3Play.SetActive (false);
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				
				car3Button.SetActive (true);
				ModificationButtons.SetActive (true);
				car4Button.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				DummyPlayButton.SetActive (false);
				car10Button.SetActive (false);
				PlayerPrefs.SetInt ("SelectedCar", carcounter);
				// Besides SelectedCar, the index is also stored under SelectedCar2, which LastCar
				// reads while the index is 2.
				PlayerPrefs.SetInt ("SelectedCar2", carcounter);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}

			else if(car3Unlock == false && PlayerPrefs.GetInt("Car3Unlock") != 3 )
			{
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				DummyPlayButton.SetActive (true);
				car3Play.SetActive (true);
				ModificationButtons.SetActive (false);

				car3Button.SetActive (false);
				car4Button.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);

			}

		}



		// Index 3 previews car4, owned when Car4Unlock == 4; Debug.Log marks the owned branch in
		// the console.
		if (carcounter == 3) {

			car2.SetActive (false);
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (false);
			car4.SetActive (true);
			car5.SetActive (false);
			car6.SetActive (false);
			car7.SetActive (false);
			car8.SetActive (false);
			car9.SetActive (false);
			car10.SetActive (false);
			car11.SetActive (false);
			car12.SetActive (false);

			car3Play.SetActive (false);
			car2Play.SetActive (false);

			VehicleName.text = " Lamborghini ";

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (true);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);

			// Every Play button except car4Play is hidden here; the branch below decides car4Play.
			car2Play.SetActive (false);
			car3Play.SetActive (false);
			car5Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car8Play.SetActive (false);
			car9Play.SetActive (false);
			car10Play.SetActive (false);
			car11Play.SetActive (false);
			car12Play.SetActive (false);

			if(PlayerPrefs.GetInt("Car4Unlock") == 4)
			{
				car4Play.SetActive (false);
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				
				car4Button.SetActive (true);

				car5Button.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				PlayerPrefs.SetInt ("SelectedCar", carcounter);
				car8Button.SetActive (false);
				DummyPlayButton.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
				ModificationButtons.SetActive (true);

				Debug.Log ("Unlocked");
			}

			else if(car4Unlock == false && PlayerPrefs.GetInt("Car4Unlock") != 4 )
			{
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				car3Button.SetActive (false);

				car4Button.SetActive (false);
				DummyPlayButton.SetActive (true);
				car4Play.SetActive (true);

				car5Button.SetActive (false);

				ModificationButtons.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}




		}



		// Index 4 previews car5, owned when Car5Unlock == 5; car5Play is left for the branch to
		// set.
		if (carcounter == 4) {

			car2.SetActive (false);
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (false);
			car4.SetActive (false);
			car5.SetActive (true);
			car6.SetActive (false);
			car7.SetActive (false);
			car8.SetActive (false);
			car9.SetActive (false);
			car10.SetActive (false);
			car11.SetActive (false);
			car12.SetActive (false);

			car3Play.SetActive (false);
			car2Play.SetActive (false);

			VehicleName.text = " Ford PickUp ";

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (true);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);

			car2Play.SetActive (false);
			car3Play.SetActive (false);
			car5Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car8Play.SetActive (false);
			car9Play.SetActive (false);
			car10Play.SetActive (false);
			car11Play.SetActive (false);
			car12Play.SetActive (false);

			if(PlayerPrefs.GetInt("Car5Unlock") == 5)
			{
				car5Play.SetActive (false);



				car1Button.SetActive (false);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car4Button.SetActive (false);

				car5Button.SetActive (true);
					PlayerPrefs.SetInt ("SelectedCar", carcounter);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				DummyPlayButton.SetActive (false);
				car8Button.SetActive (false);
				ModificationButtons.SetActive (true);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);

				Debug.Log ("Unlocked");
			}

			else if(car5Unlock == false && PlayerPrefs.GetInt("Car5Unlock") != 5 )
			{
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car4Button.SetActive (false);

				car5Play.SetActive (true);

				car5Button.SetActive (false);
				DummyPlayButton.SetActive (true);

				car6Button.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				ModificationButtons.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}

	}



	// Index 5 previews car6, owned when Car6Unlock == 6.
	if (carcounter == 5) {

			car2.SetActive (false);
			car1.SetActive (false);
			car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (true);
		car7.SetActive (false);
		car8.SetActive (false);
		car9.SetActive (false);
		car10.SetActive (false);
		car11.SetActive (false);
		car12.SetActive (false);

			car3Play.SetActive (false);
			car2Play.SetActive (false);

			VehicleName.text = " Land Rover ";

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (true);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);

			car2Play.SetActive (false);
			car3Play.SetActive (false);
			car5Play.SetActive (false);
			car4Play.SetActive (false);
		car7Play.SetActive (false);
		car8Play.SetActive (false);
		car9Play.SetActive (false);
		car10Play.SetActive (false);
		car11Play.SetActive (false);
		car12Play.SetActive (false);

			if(PlayerPrefs.GetInt("Car6Unlock") == 6)
			{
				car6Play.SetActive (false);
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
			ModificationButtons.SetActive (true);
				car4Button.SetActive (false);
			DummyPlayButton.SetActive (false);
				car5Button.SetActive (false);
				PlayerPrefs.SetInt ("SelectedCar", carcounter);
			// Also stored under SelectedCar5, which LastCar reads back at index 5.
			PlayerPrefs.SetInt ("SelectedCar5", carcounter);
				car6Button.SetActive (true);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);

				Debug.Log ("Unlocked");

			}


			else if(car6Unlock == false && PlayerPrefs.GetInt("Car6Unlock") != 6 )
			{
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				car6Play.SetActive (true);
				car3Button.SetActive (false);
			DummyPlayButton.SetActive (true);
				car4Button.SetActive (false);
			ModificationButtons.SetActive (false);
				car5Play.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}

		}



		// Index 6 previews car7, owned when Car7Unlock == 7.
		if (carcounter == 6) {

			car2.SetActive (false);
			car1.SetActive (false);
			car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (true);
		car8.SetActive (false);
		car9.SetActive (false);
		car10.SetActive (false);
		car11.SetActive (false);
		car12.SetActive (false);

			car3Play.SetActive (false);
			car2Play.SetActive (false);

			VehicleName.text = " Aries Avenger ";

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (true);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);

			car2Play.SetActive (false);
			car3Play.SetActive (false);
			car5Play.SetActive (false);
			car4Play.SetActive (false);
			car6Play.SetActive (false);
		car8Play.SetActive (false);
		car9Play.SetActive (false);
		car10Play.SetActive (false);
		car11Play.SetActive (false);
		car12Play.SetActive (false);

			if(PlayerPrefs.GetInt("Car7Unlock") == 7)
			{
				car7Play.SetActive (false);
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car4Button.SetActive (false);

				car5Button.SetActive (false);
				car6Button.SetActive (false);
					PlayerPrefs.SetInt ("SelectedCar", carcounter);
				DummyPlayButton.SetActive (false);
				car7Button.SetActive (true);
				car8Button.SetActive (false);
				ModificationButtons.SetActive (true);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);

				Debug.Log ("Unlocked");

			}

			else if(car7Unlock == false && PlayerPrefs.GetInt("Car7Unlock") != 7 )
			{
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				DummyPlayButton.SetActive (true);
				car3Button.SetActive (false);
				car4Button.SetActive (false);

				car7Play.SetActive (true);
				car5Play.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
			ModificationButtons.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}
		}




		// Index 7 previews car8, owned when Car8Unlock == 8.
		if (carcounter == 7) {

			car2.SetActive (false);
			car1.SetActive (false);
			car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (true);
		car9.SetActive (false);
		car10.SetActive (false);
		car11.SetActive (false);
		car12.SetActive (false);

			car3Play.SetActive (false);
			car2Play.SetActive (false);

			VehicleName.text = " Accent ";

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (true);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);

			car2Play.SetActive (false);
			car3Play.SetActive (false);
			car5Play.SetActive (false);
			car4Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car9Play.SetActive (false);
			car10Play.SetActive (false);
			car11Play.SetActive (false);
			car12Play.SetActive (false);

			if(PlayerPrefs.GetInt("Car8Unlock") == 8)
			{
				car8Play.SetActive (false);
				car1Button.SetActive (false);
				ModificationButtons.SetActive (true);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car4Button.SetActive (false);

				car5Button.SetActive (false);
				car6Button.SetActive (false);
					PlayerPrefs.SetInt ("SelectedCar", carcounter);
				car7Button.SetActive (false);
				car8Button.SetActive (true);
				DummyPlayButton.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);

				Debug.Log ("Unlocked");

			}

			else if(car8Unlock == false && PlayerPrefs.GetInt("Car8Unlock") != 8 )
			{
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				DummyPlayButton.SetActive (true);
				car8Play.SetActive (true);
				car3Button.SetActive (false);

				ModificationButtons.SetActive (false);

				car4Button.SetActive (false);
				car5Play.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);

				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}

		}




		// Index 8 previews car9, owned when Car9Unlock == 9.
		if (carcounter == 8) {

			car2.SetActive (false);
			car1.SetActive (false);
			car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		car9.SetActive (true);
		car10.SetActive (false);
		car11.SetActive (false);
		car12.SetActive (false);

			car3Play.SetActive (false);
			car2Play.SetActive (false);

			VehicleName.text = " Mustang Ford ";

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (true);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);

			car2Play.SetActive (false);
			car3Play.SetActive (false);
			car5Play.SetActive (false);
			car4Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car8Play.SetActive (false);
			car10Play.SetActive (false);
			car11Play.SetActive (false);
			car12Play.SetActive (false);

			if(PlayerPrefs.GetInt("Car9Unlock") == 9)
			{
				car9Play.SetActive (false);
				car1Button.SetActive (false);
				car2Button.SetActive (false);
					PlayerPrefs.SetInt ("SelectedCar", carcounter);
				car3Button.SetActive (false);
				DummyPlayButton.SetActive (false);
				car4Button.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);


				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (true);
				ModificationButtons.SetActive (true);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);

				Debug.Log ("Unlocked");

			}

			else if(car9Unlock == false && PlayerPrefs.GetInt("Car9Unlock") != 9 )
			{
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				DummyPlayButton.SetActive (true);
				car3Button.SetActive (false);
			ModificationButtons.SetActive (false);
				car4Button.SetActive (false);
				car9Play.SetActive (true);
				car5Play.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);

				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}


		}




		// Index 9 previews car10, owned when Car10Unlock == 10.
		if (carcounter == 9) {

			car2.SetActive (false);
			car1.SetActive (false);
			car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		car9.SetActive (false);
		car10.SetActive (true);
		car11.SetActive (false);
		car12.SetActive (false);

			car3Play.SetActive (false);
			car2Play.SetActive (false);

			VehicleName.text = " Prado ";

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (true);
			cardetails11.SetActive (false);
			cardetails12.SetActive (false);

			car2Play.SetActive (false);
			car3Play.SetActive (false);
			car5Play.SetActive (false);
			car4Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car8Play.SetActive (false);
			car9Play.SetActive (false);
			car11Play.SetActive (false);
			car12Play.SetActive (false);

			if(PlayerPrefs.GetInt("Car10Unlock") == 10)
			{
				car10Play.SetActive (false);
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car4Button.SetActive (false);

				car5Button.SetActive (false);
				car6Button.SetActive (false);
					PlayerPrefs.SetInt ("SelectedCar", carcounter);
				car7Button.SetActive (false);
				DummyPlayButton.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				ModificationButtons.SetActive (true);
				car10Button.SetActive (true);
				car11Button.SetActive (false);
				car12Button.SetActive (false);

				Debug.Log ("Unlocked");

			}


			else if(car10Unlock == false && PlayerPrefs.GetInt("Car10Unlock") != 10 )
			{
				car1Button.SetActive (false);
				car10Play.SetActive (true);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car4Button.SetActive (false);
				DummyPlayButton.SetActive (true);

				car5Play.SetActive (false);
				ModificationButtons.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}

		}




		// Index 10 previews car11, owned when Car11Unlock == 11.
		if (carcounter == 10) {

			car2.SetActive (false);
			car1.SetActive (false);
			car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		car9.SetActive (false);
		car10.SetActive (false);
		car11.SetActive (true);
		car12.SetActive (false);

			car3Play.SetActive (false);
			car2Play.SetActive (false);

			VehicleName.text = " CRO ACCD ";

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (true);
			cardetails12.SetActive (false);

			car2Play.SetActive (false);
			car3Play.SetActive (false);
			car5Play.SetActive (false);
			car4Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car8Play.SetActive (false);
			car9Play.SetActive (false);
			car10Play.SetActive (false);
			car12Play.SetActive (false);

			if(PlayerPrefs.GetInt("Car11Unlock") == 11)
			{
				car11Play.SetActive (false);
				car1Button.SetActive (false);
				car2Button.SetActive (false);
				ModificationButtons.SetActive (true);
				car3Button.SetActive (false);
				DummyPlayButton.SetActive (false);
				car4Button.SetActive (false);
				car5Button.SetActive (false);

				car6Button.SetActive (false);
					PlayerPrefs.SetInt ("SelectedCar", carcounter);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (true);
				car12Button.SetActive (false);

				Debug.Log ("Unlocked");

			}

			else if(car11Unlock == false && PlayerPrefs.GetInt("Car11Unlock") != 11 )
			{
				car1Button.SetActive (false);
				car11Play.SetActive (true);
				ModificationButtons.SetActive (false);
				DummyPlayButton.SetActive (true);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car4Button.SetActive (false);

				car5Play.SetActive (false);
				car5Button.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}

		}



		


	
		// Index 11 previews car12, owned when Car12Unlock == 12. Because of the clamp, this block
		// also handles any index set above 11.
		if (carcounter == 11) {

			car2.SetActive (false);
			car1.SetActive (false);
			car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		car9.SetActive (false);
		car10.SetActive (false);
		car11.SetActive (false);
		car12.SetActive (true);

			car3Play.SetActive (false);
			car2Play.SetActive (false);

			VehicleName.text = " Lykan HyperSport ";

			cardetails1.SetActive (false);
			cardetails2.SetActive (false);
			cardetails3.SetActive (false);
			cardetails4.SetActive (false);
			cardetails5.SetActive (false);
			cardetails6.SetActive (false);
			cardetails7.SetActive (false);
			cardetails8.SetActive (false);
			cardetails9.SetActive (false);
			cardetails10.SetActive (false);
			cardetails11.SetActive (false);
			cardetails12.SetActive (true);

			car2Play.SetActive (false);
			car3Play.SetActive (false);
			car5Play.SetActive (false);
			car4Play.SetActive (false);
			car6Play.SetActive (false);
			car7Play.SetActive (false);
			car8Play.SetActive (false);
			car9Play.SetActive (false);
			car10Play.SetActive (false);
			car11Play.SetActive (false);

			if(PlayerPrefs.GetInt("Car12Unlock") == 12)
			{
				car12Play.SetActive (false);
				car1Button.SetActive (false);

				ModificationButtons.SetActive (true);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car4Button.SetActive (false);

				car5Button.SetActive (false);
					PlayerPrefs.SetInt ("SelectedCar", carcounter);
				car6Button.SetActive (false);
				DummyPlayButton.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);


				car12Button.SetActive (true);
				Debug.Log ("Unlocked");

			}

			else if(car12Unlock == false && PlayerPrefs.GetInt("Car12Unlock") != 12 )
			{
				car1Button.SetActive (false);
				car12Play.SetActive (true);
				car2Button.SetActive (false);
				car3Button.SetActive (false);
				car4Button.SetActive (false);
				ModificationButtons.SetActive (false);

				car5Play.SetActive (false);
				DummyPlayButton.SetActive (true);
				car5Button.SetActive (false);
				car6Button.SetActive (false);
				car7Button.SetActive (false);
				car8Button.SetActive (false);
				car9Button.SetActive (false);
				car10Button.SetActive (false);
				car11Button.SetActive (false);
				car12Button.SetActive (false);
			}

		}
		
	}
}
