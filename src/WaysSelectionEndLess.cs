using UnityEngine;

/// <summary>
/// The ways panel of endless mode, after the weather. The choice is static so that the traffic reads
/// it in the race: 1 one-way, 2 two-way.
/// </summary>
public class WaysSelectionEndLess : MonoBehaviour {

	public static int SelectedWay;

	public void ChooseWay (int way) {
		SelectedWay = way;
		Application.LoadLevel (2);
	}
}
