/*
 * PauseGame1 sets the "pause" preference to 1, shows the pause panel and stops time, and Resume
 * undoes all three; Update hides pauseAudio while paused.
 */
using UnityEngine;


public class PauseGame : MonoBehaviour {
	public GameObject pauseAudio;
	public GameObject pnlpause;

	void Update () {
		if (PlayerPrefs.GetInt ("pause") == 1) {
			pauseAudio.SetActive (false);
		} else {
			pauseAudio.SetActive (true);
		}


	}

	public void PauseGame1(){
		PlayerPrefs.SetInt ("pause", 1);
		pnlpause.SetActive (true);
		Time.timeScale = 0;
	}

	public void Resume(){
		PlayerPrefs.SetInt ("pause", 0);
		pnlpause.SetActive (false);
		Time.timeScale = 1;
	}
}
