/*
 * Main menu logic. It hides the level-select canvas at start and unlocks levels from the best coin
 * count saved under "Count". Each level method stores its required coins under "winCoin" before
 * loading scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class menuController : MonoBehaviour {

	public int winCoin;
	public Canvas changeLvl;
	public Button play;
	public Button exit;

	public Button lvl1;
	public Button lvl2;

	public Image closelvl2;
	public Image closelvl3;

	public int count;

	// Use this for initialization
	void Start () {
		changeLvl = GetComponent<Canvas> ();
		play = GetComponent<Button> ();
		exit = GetComponent<Button> ();
		changeLvl.enabled = false;

		closelvl2.enabled = true;
		closelvl3.enabled = true;

		count = PlayerPrefs.GetInt ("Count");

		// Hiding a lock image opens that level: a best count of 5 unlocks level 2, and 7 unlocks
		// level 3.
		if (count >= 5) {
			closelvl2.enabled = false;
		}
		if (count >= 7) {
			closelvl3.enabled = false;
		}

	}

	public void changeLvlPress() {
		changeLvl.enabled = true;

	}

	public void PressClose() {
		changeLvl.enabled = false;
	}

	public void Exit() {
		Application.Quit ();
		//only visible in the build, not in editor
	}

	public void lvl_1(){
		winCoin = 5;
		// The game scene reads this key to size its coin spawn and its time limit.
		PlayerPrefs.SetInt("winCoin", winCoin);
		Application.LoadLevel(1);

	}

	public void lvl_2(){
		winCoin = 7;
		PlayerPrefs.SetInt("winCoin", winCoin);
		Application.LoadLevel(1);
	}

	public void lvl_3(){
		winCoin = 10;
		PlayerPrefs.SetInt("winCoin", winCoin);
		Application.LoadLevel(1);
	}

}
