using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuCTRL : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	//exit application
	public void Quit () {
		Application.Quit ();
	}

	//load new game
	public void GamePlay(){
		// This undoes what PauseGame1 sets. Time scale persists across scene loads, so without
		// this the new scene would start frozen.
		PlayerPrefs.SetInt ("pause", 0);
		Time.timeScale = 1;
		SceneManager.LoadScene ("GamePlay");
	}

	//load menu screen
	public void ReturnMenu(){
		PlayerPrefs.SetInt ("pause", 0);
		Time.timeScale = 1;
		SceneManager.LoadScene ("GameMenu");
	}

	//load best score screen
	public void BestScore(){
		PlayerPrefs.SetInt ("pause", 0);
		Time.timeScale = 1;
		SceneManager.LoadScene ("BestScore");
	}
}
