/*
 * Lets the player preview, buy and select a wheel for the current car, saving ownership and the
 * chosen wheel in PlayerPrefs and spending the cash held by CarSelection. WheeelChange sets the
 * static CarWheel, and Update draws it through ShowWheel every frame, so a locked wheel still
 * shows while the lock button is visible. Purchase unlocks it, and BackButton goes back to the
 * saved choice through LastWheeel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModificationWheel : MonoBehaviour {

	public GameObject[] Players;
	public static int CarWheel;
	public GameObject LockedColorsButton;
	public int WheelPrice;
	public GameObject notenoughCash;
	public bool isCarWheel;
	public static ModificationWheel instance;

	public GameObject[] tyres1;
	public GameObject[] tyres2;
	public GameObject[] tyres3;
	public GameObject[] tyres4;
	public GameObject[] tyres5;
	public GameObject[] tyres6;
	public GameObject[] tyres7;
	public GameObject[] tyres8;
	public GameObject[] tyres9;
	public GameObject[] tyres10;
	public GameObject[] tyres11;
	public GameObject[] tyres12;
	public GameObject[] tyres13;

	public Text priceText;

	void Start()
	{
		instance = this;
		// This overrides any value set in the inspector, so every wheel costs 2000.
		WheelPrice = 2000;
		priceText.text = " $ " + WheelPrice.ToString();
		notenoughCash.SetActive(false);
		LockedColorsButton.SetActive(false);
		LastWheeel();
	}

	public void WheeelChange(int ChangeWheel)
	{
		// This is set before the ownership check, so the per-frame ShowWheel previews the wheel
		// even when it is locked.
		CarWheel = ChangeWheel;
		print(CarWheel);
		// A wheel is owned when key "CarNo" + car index + "_" + wheel number holds 1; "CarNo" + car
		// index alone holds the chosen wheel. The "_" keeps car 1 wheel 11 ("CarNo1_11") apart from
		// car 11 wheel 1 ("CarNo11_1").
		if (PlayerPrefs.GetInt("CarNo" + CarSelection.carcounter + "_" + CarWheel) != 1)
		{
			LockedColorsButton.SetActive(true);
		}
		else
		{
			LockedColorsButton.SetActive(false);
			PlayerPrefs.SetInt("CarNo" + CarSelection.carcounter, CarWheel);
		}
	}

	public void notEnogh()
	{
		notenoughCash.SetActive(false);
	}

	public void BackButton()
	{
		notenoughCash.SetActive(false);
		// Reloads the saved choice, dropping any locked wheel that WheeelChange left in CarWheel.
		LastWheeel();
		LockedColorsButton.SetActive(false);
	}

	public void LastWheeel()
	{
		// With no saved choice for this car, wheel 1 becomes owned and chosen for it.
		if (!PlayerPrefs.HasKey("CarNo" + CarSelection.carcounter))
		{
			CarWheel = 1;
			PlayerPrefs.SetInt("CarNo" + CarSelection.carcounter + "_" + CarWheel, 1);
			PlayerPrefs.SetInt("CarNo" + CarSelection.carcounter, CarWheel);
		}
		else
		{
			CarWheel = PlayerPrefs.GetInt("CarNo" + CarSelection.carcounter);
		}
		ShowWheel();
	}

	public void Purchase()
	{
		// Cash exactly equal to the price is enough, for example 2000 cash buys a 2000 wheel. The
		// lowered balance is saved to "Cash".
		if (WheelPrice <= CarSelection.cash && PlayerPrefs.GetInt("CarNo" + CarSelection.carcounter + "_" + CarWheel) != 1)
		{
			isCarWheel = true;
			CarSelection.cash -= WheelPrice;
			PlayerPrefs.SetInt("Cash", CarSelection.cash);
			PlayerPrefs.SetInt("CarNo" + CarSelection.carcounter + "_" + CarWheel, 1);
			LockedColorsButton.SetActive(false);
			PlayerPrefs.SetInt("CarNo" + CarSelection.carcounter, CarWheel);
		}
		else
		{
			notenoughCash.SetActive(true);
		}
	}

	void Update()
	{
		// Redrawing every frame makes a change to CarWheel from any caller show at once.
		ShowWheel();
	}

	//Shows only the selected wheel on the selected car.
	void ShowWheel()
	{
		GameObject[] tyres = TyresForCar(CarSelection.carcounter);
		// A car index above 11 or a wheel number outside 1 to 11 leaves the tyres as they are.
		// Each tyre array needs at least 11 entries.
		if (tyres == null || CarWheel < 1 || CarWheel > 11)
		{
			return;
		}
		for (int i = 0; i < 11; i++)
		{
			// Wheel numbers start at 1, so CarWheel 3 activates only tyres[2].
			tyres[i].SetActive(i == CarWheel - 1);
		}
	}

	GameObject[] TyresForCar(int car)
	{
		// Car index 0 maps to tyres1, and so on up to index 11, which maps to tyres12.
		switch (car)
		{
			case 0: return tyres1;
			case 1: return tyres2;
			case 2: return tyres3;
			case 3: return tyres4;
			case 4: return tyres5;
			case 5: return tyres6;
			case 6: return tyres7;
			case 7: return tyres8;
			case 8: return tyres9;
			case 9: return tyres10;
			case 10: return tyres11;
			case 11: return tyres12;
			default: return null;
		}
	}
}
