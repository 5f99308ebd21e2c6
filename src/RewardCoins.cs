using UnityEngine;
using UnityEngine.UI;

public class RewardCoins : MonoBehaviour {

	public Text RewardTxt;
	public static int Coins;

	public Text Positionstxt;
	public bool once;
	// Use this for initialization
	void Start () {
		// Coins is static, so each time this starts the shared count resets to zero.
		Coins = 0;
		RewardTxt.text = Coins.ToString();
		once = true;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
