/*
 * Each physics step while scoreIncreasing is set, adds pointsPerSecond times the step time to the
 * score, raises the high score to match, and saves it once it beats the stored value.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

	public Text scoreText;
	public Text highScoreText;

	public float scoreCount;
	public float highScoreCount;
	public float pointsPerSecond;

	public bool scoreIncreasing;

	// Use this for initialization
	void Start () {
		highScoreCount = PlayerPrefs.GetFloat ("highscore");
	}
	
	void FixedUpdate () {
		if (scoreIncreasing) {
			scoreCount += pointsPerSecond * Time.deltaTime;
		}

		if (scoreCount > highScoreCount) {
			highScoreCount = scoreCount;
		}

		if (highScoreCount > PlayerPrefs.GetFloat ("highscore")) {
			PlayerPrefs.SetFloat ("highscore", highScoreCount);
		}
		// Only rounded whole values are shown.
		scoreText.text = "Score: " + Mathf.Round (scoreCount);
		highScoreText.text = "HighScore : " + Mathf.Round (highScoreCount);
	}
}
