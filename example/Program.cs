// Plays the Unity host's part.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Host;

// Quitting ends the process, because the stub's Application.Quit raises this event at once, so the
// menu.Quit step at the end finishes the run.
Application.quitting += () => Environment.Exit (0);
Load ("GameMenu");
Step (audio.MuteAudio1);
Step (audio.MuteAudio1);
// 200 frames of 0.1 seconds each simulate 20 seconds of play at timeScale 1.
Step (menu.GamePlay, 200);
Step (pause.PauseGame1, 20);
Step (pause.Resume);
Step (Contacts);
Step (menu.ReturnMenu);
Step (menu.BestScore);
Step (best.fab);
Step (best.gma);
Step (best.ResetS);
Step (menu.ReturnMenu);
Step (menu.Quit);

/// <summary>
/// Holds the objects of the scene last built and the component references that the script and the
/// tests drive.
/// </summary>
public static class Host {
	static System.Collections.Generic.List<GameObject> objects = new ();
	/// <summary>
	/// Templates for spawning, with ground first and then the three waterfall tags. They are made
	/// when Host is first touched, before Load's LoadScene empties the scene list. Tag searches
	/// therefore find only clones, never these templates.
	/// </summary>
	static GameObject[] prefabs = new[] { "ground", "thacnuoc1", "thacnuoc2", "thacnuoc3" }.Select (tag => new GameObject { tag = tag }).ToArray ();
	static string built;
	public static MenuCTRL menu;
	public static AudioMute audio;
	public static CameraMove camera;
	public static ScoreManager score;
	public static PauseGame pause;
	public static SaveBestScore best;

	static Host () {
		// Each template gets a 6 by 1 box collider, which Instantiate copies into its clones.
		foreach (var prefab in prefabs)
			prefab.AddComponent<BoxCollider2D> ().size = new Vector2 (6, 1);
	}

	static T Add<T> () where T : Component, new () {
		var o = new GameObject ();
		objects.Add (o);
		return o.AddComponent<T> ();
	}

	public static GameObject[] Platforms () => GameObject.FindGameObjectsWithTag ("ground");

	/// <summary>
	/// Skips the ground template and gathers the live clones of all three waterfall tags.
	/// </summary>
	public static GameObject[] Waterfalls () => prefabs[1..].SelectMany (p => GameObject.FindGameObjectsWithTag (p.tag)).ToArray ();

	/// <summary>
	/// Sends a trigger contact from every waterfall and the first platform to every built object.
	/// It needs at least one platform, since indexing an empty array throws.
	/// </summary>
	public static void Contacts () {
		foreach (var other in Waterfalls ().Append (Platforms ()[0]))
			objects.ForEach (o => o.SendMessage ("OnTriggerEnter2D", other.GetComponent<Collider2D> ()));
	}

	public static string Load (string scene, int frames = 0) {
		SceneManager.LoadScene (scene);
		// Clearing built forces Build on the next Step, even when the same scene is loaded again.
		built = null;
		return Step (null, frames);
	}

	/// <summary>
	/// Each scene gets a MenuCTRL, and the rest is wired by scene name. Start is sent only after
	/// every field is set, so no Start sees an unassigned reference.
	/// </summary>
	static void Build () {
		built = SceneManager.GetActiveScene ().name;
		objects.Clear ();
		menu = Add<MenuCTRL> ();
		if (built == "GameMenu") {
			audio = Add<AudioMute> ();
			(audio.audioMute, audio.mute1, audio.mute2) = (Add<Button> (), new Sprite (), new Sprite ());
			audio.audioMute.image = Add<Image> ();
		} else if (built == "GamePlay") {
			camera = Add<CameraMove> ();
			(camera.cMoveSpeed, camera.cat) = (4, camera.gameObject);
			var generator = Add<PlatformGenerator> ();
			(generator.thePlatform, generator.thacnuoc1, generator.thacnuoc2, generator.thacnuoc3, generator.generationPoint) = (prefabs[0], prefabs[1], prefabs[2], prefabs[3], camera.transform);
			score = Add<ScoreManager> ();
			(score.scoreText, score.highScoreText, score.pointsPerSecond, score.scoreIncreasing) = (Add<Text> (), Add<Text> (), 5, true);
			pause = Add<PauseGame> ();
			(pause.pauseAudio, pause.pnlpause) = (new GameObject (), new GameObject { activeSelf = false });
			Add<Trap2> ();
			Add<destroythacnuoc> ();
			Add<destroythacnuoc1> ();
			Add<destroythacnuoc2> ();
		} else {
			best = Add<SaveBestScore> ();
			(best.best, best.fb, best.hidefb, best.gm, best.hidegm) = (Add<Text> (), new GameObject (), new GameObject (), new GameObject (), new GameObject ());
		}
		objects.ForEach (o => o.SendMessage ("Start"));
	}

	public static string Step (Action click = null, int frames = 1) {
		// The click runs first, so any scene it loads is built before a frame runs.
		click?.Invoke ();
		if (SceneManager.GetActiveScene ().name != built)
			Build ();
		for (var i = 0; i < frames; i++) {
			// Each frame lasts 0.1 at timeScale 1 and 0 at timeScale 0.
			Time.deltaTime = 0.1f * Time.timeScale;
			foreach (var o in objects) {
				o.SendMessage ("Update");
				o.SendMessage ("FixedUpdate");
			}
		}
		Console.WriteLine ($"{click?.Method.Name ?? "Load"}: {built}, sound paused {AudioListener.pause}" + (built == "GamePlay"
			? $", camera x {camera.transform.position.x:0.00} speed {camera.cMoveSpeed}, {score.scoreText.text}, {score.highScoreText.text}, platforms {Platforms ().Length}, waterfalls {Waterfalls ().Length}, pause panel {pause.pnlpause.activeSelf}"
			: built == "BestScore" ? $", {best.best.text}, panels {best.fb.activeSelf} {best.hidefb.activeSelf} {best.gm.activeSelf} {best.hidegm.activeSelf}" : ""));
		return built;
	}
}
