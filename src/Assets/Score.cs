/*
 * Runs the round's countdown and end states, reading the player's coin count every frame. A
 * timeout or reaching winCoin shows text, fires an animator trigger and shows one ad (guarded by
 * showOnce), then changes scene after restartDelay seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
	public CatUserControll coun;

	public Text countText;
	public Text winText;
	public int winCoin;
	public float winTime;
	public Text timeManager;

	private Animator anim;

	private float restartTimer;
	public float restartDelay = 5f; 

	private bool showOnce = true;

	void Awake()
	{
		winText.text = string.Empty;
		anim = GetComponent<Animator> ();
	}

	void Start () {

		showOnce = true;


		winCoin = PlayerPrefs.GetInt("winCoin");
		PlayerPrefs.SetFloat ("winTime", winTime);
		SetCountText();

		// The time limit grows with the target: winCoin 5 gives 20 + 40 = 60 seconds.
		winTime = 20 + 8 * winCoin;
	}

	void Update()
	{
		if (winTime >= 0f)
			winTime -= Time.deltaTime;

		int remainingTime = (int)winTime;
		timeManager.text = "Time: " + remainingTime;



		if (winTime <= 0) {
			winText.text = "G a m e   O v e r !";
			if (showOnce) {
				print ("here");
				showOnce = false;
				Ads.ShowAd ();
			}
			anim.SetTrigger ("GOText");
			restartTimer += Time.deltaTime;
			if (restartTimer >= restartDelay) {
				// A timeout reloads the current scene, while a win loads scene 0.
				Application.LoadLevel (Application.loadedLevel);
			}
		}
		if (coun.count >= winCoin) {
			// Keeps the best count across rounds under "Count", which the menu uses to unlock
			// levels.
			PlayerPrefs.SetInt ("Count", Mathf.Max (coun.count, PlayerPrefs.GetInt ("Count")));

			winText.text = "Y o u   W i n !";
			anim.SetTrigger ("WinText");

			if (showOnce) {
				print ("here");
				showOnce = false;
				Ads.ShowAd ();
			}

			restartTimer += Time.deltaTime;
			if (restartTimer >= restartDelay) {
				Application.LoadLevel (0);
			}

		}
	}

	public void SetCountText(){
		countText.text = "Fish: " + coun.count.ToString () + " / " +winCoin ;
	}		
}
