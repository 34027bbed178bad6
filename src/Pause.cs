/*
 * Swaps the game UI for a pause canvas while freezing time, then resumes, reloads the current
 * scene, or loads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Pause : MonoBehaviour {


	public Canvas pauseMenu;
	public Canvas UI;
	public Button pauseButt;

	// Use this for initialization
	void Start () {
		// Overrides any inspector value with this object's own Canvas.
		pauseMenu = GetComponent<Canvas> ();
		pauseButt = GetComponent<Button> ();

		pauseMenu.enabled = false;
	}
	
	public void PressPause() {
		UI.enabled = false;
		pauseMenu.enabled = true;
		Time.timeScale = 0;
	}

	public void PressClose() {
		UI.enabled = true;
		pauseMenu.enabled = false;
		Time.timeScale = 1;
	}

	public void Restart() {		
		// Time scale survives scene loads, so it is restored first.
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}

	public void M_Menu() {		
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}
}
