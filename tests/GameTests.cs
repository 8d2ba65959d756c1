/*
 * Checks the game scripts by driving Host: Load picks a scene, and Step clicks and runs 0.1-second
 * frames. The asserts then read PlayerPrefs, Time and component fields. PlayerPrefs,
 * Time.timeScale and the scene list are static and carry over between tests, so tests set the
 * values they depend on before loading.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Host;

public class GameTests {
	[Fact]
	public void MenuLoadsScenesUnpausedAndQuits () {
		Load ("GameMenu");
		PlayerPrefs.SetInt ("pause", 1);
		Time.timeScale = 0;
		Assert.Equal (("GamePlay", 0, 1f, "BestScore", "GameMenu"), (Step (menu.GamePlay), PlayerPrefs.GetInt ("pause"), Time.timeScale, Step (menu.BestScore), Step (menu.ReturnMenu)));
		Assert.Raises (h => Application.quitting += h, h => Application.quitting -= h, menu.Quit);
	}

	[Fact]
	public void SoundFlipsShowsAndIsKept () {
		PlayerPrefs.SetInt ("audiomute", 1);
		Load ("GameMenu", 1);
		Assert.Same (audio.mute2, audio.audioMute.image.sprite);
		Step (audio.MuteAudio1);
		Assert.Equal ((audio.mute1, 0), (audio.audioMute.image.sprite, PlayerPrefs.GetInt ("audiomute")));
	}

	[Fact]
	public void CameraMovesBySpeedSteppingUpWithTheCat () {
		// After one 0.1-second frame the camera should sit at its start x plus a tenth of the
		// speed for that x. For example, 31 + 4.3 / 10 gives 31.43.
		float[] cat = { 0, 31, 51, 81, 121, 161, 221, 301, 401 }, speed = { 4, 4.3f, 4.7f, 5.3f, 5.7f, 6, 7, 8, 9 };
		Load ("GamePlay");
		for (var i = 0; i < 9; i++) {
			camera.transform.position = new Vector3 (cat[i], 0, 0);
			Step ();
			Assert.Equal (cat[i] + speed[i] / 10, camera.transform.position.x, 3);
		}
	}

	[Fact]
	public void PauseAndResume () {
		Load ("GamePlay");
		var state = () => (PlayerPrefs.GetInt ("pause"), pause.pnlpause.activeSelf, Time.timeScale, pause.pauseAudio.activeSelf);
		Step (pause.PauseGame1);
		Assert.Equal ((1, true, 0f, false), state ());
		Step (pause.Resume);
		Assert.Equal ((0, false, 1f, true), state ());
	}

	[Fact]
	public void PlatformsAndWaterfallsSpawnWhileBehind () {
		// 600 frames, 60 simulated seconds, leave many platforms whose neighbouring gaps can be
		// checked.
		Load ("GamePlay", 600);
		var x = Platforms ().Select (p => p.transform.position.x).ToArray ();
		Assert.All (x.Zip (x.Skip (1)), p => Assert.InRange (p.Second - p.First, 4, 9));
		Assert.Equal (3, Waterfalls ().DistinctBy (o => o.tag).Count ());
		Assert.Equal (x.Length, Waterfalls ().Length);
	}

	[Fact]
	public void ScoreGrowsWhileIncreasingAndTheHighScoreFollowsAndIsSaved () {
		PlayerPrefs.SetFloat ("highscore", 3);
		// 10 frames of 0.1 seconds at 5 points per second give a score of 5. That beats the saved
		// 3, so the high score should follow to 5 and be saved.
		Load ("GamePlay", 10);
		score.scoreIncreasing = false;
		Step ();
		Assert.Equal (("Score: 5", "HighScore : 5", score.highScoreCount), (score.scoreText.text, score.highScoreText.text, PlayerPrefs.GetFloat ("highscore")));
	}

	[Fact]
	public void BestScoreShowsResetsAndSwitchesPanels () {
		// 12.6 is expected to be shown rounded as 13.
		PlayerPrefs.SetFloat ("highscore", 12.6f);
		Load ("BestScore");
		Assert.Equal ("Your High Score: 13", best.best.text);
		best.fab ();
		best.gma ();
		best.ResetS ();
		Assert.Equal (("Your High Score: 0", 0f, false, false), (best.best.text, PlayerPrefs.GetFloat ("highscore"), best.hidefb.activeSelf, best.hidegm.activeSelf));
	}

	[Fact]
	public void TheTrapDestroysAPlatformAndEachDestroyerItsWaterfalls () {
		Load ("GamePlay", 30);
		var platforms = Platforms ().Length;
		// With zero frames, nothing spawns between the count and the contacts.
		Step (Contacts, 0);
		Assert.Equal ((platforms - 1, 0), (Platforms ().Length, Waterfalls ().Length));
	}
}
