/*
 * Keeps the global audio pause and the stored "audiomute" preference in step: Start restores the
 * pause from it, and Update writes it back and swaps the button sprite every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioMute : MonoBehaviour {

    public Button audioMute;
    public Sprite mute1, mute2;

	void Start () 
    {
		if (PlayerPrefs.GetInt ("audiomute") == 1) 
        {
			AudioListener.pause = true;
		} 

		if (PlayerPrefs.GetInt ("audiomute") == 0) 
        {
			AudioListener.pause = false;
		}
	}
	
	void Update () {
		if (AudioListener.pause == true) 
        {
			audioMute.image.sprite = mute2;
			PlayerPrefs.SetInt ("audiomute", 1);

		} 

        else 
        {
			audioMute.image.sprite = mute1;
			PlayerPrefs.SetInt ("audiomute", 0);
		}
	}
		
	public void MuteAudio1(){
		// This only flips the pause; Update saves the new state on the next frame.
		AudioListener.pause = !AudioListener.pause;

	}
}
