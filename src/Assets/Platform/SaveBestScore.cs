/*
 * Shows the saved high score rounded, or 0 when none is saved; fab and gma each show one object
 * and hide another, and ResetS deletes the score.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveBestScore : MonoBehaviour {

	public Text best;
	public GameObject fb, hidefb, gm, hidegm;
	
	// Use this for initialization
	void Start () {
		
		best.text = "Your High Score: " + Mathf.Round (PlayerPrefs.GetFloat ("highscore")).ToString ();	
	
	}
	

	public void fab(){
		fb.SetActive (true);
		hidefb.SetActive (false);
	}
	public void gma(){
		gm.SetActive (true);
		hidegm.SetActive (false);
	}
	//reset high score
	public void ResetS(){
		PlayerPrefs.DeleteKey ("highscore");
		best.text = "Your High Score: 0";
	}
}
