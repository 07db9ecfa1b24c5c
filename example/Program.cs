// Plays the Unity player's part: builds the scene, runs frames, turns typed lines into taps and hits.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Program {
	public static UImanager ui;
	public static SoundOnOffController sound;
	static AudioManager am;
	static string[] foods = { "tulang", "pisang", "poison" };

	static void Main () {
		Load ();
		// Starting from an empty line runs and prints one frame before any input, and a null line
		// at the end of input stops the loop.
		for (string line = ""; line != null; line = Console.ReadLine ()) {
			Console.WriteLine (Step (line));
		}
	}

	/// <summary>
	/// Objects added here join the scene, so they receive Awake and Start, and Update while active;
	/// an inactive object stays in the scene but Step skips its Update.
	/// </summary>
	static T Add<T> (bool active = true, string tag = "Untagged") where T : Component, new () {
		GameObject g = new GameObject { tag = tag };
		g.SetActive (active);
		GameObject.scene.Add (g);
		return g.AddComponent<T> ();
	}

	public static void Load () {
		// Both lists are static, so a reload that did not clear them would keep the old objects
		// and coroutines stepping.
		GameObject.scene.Clear ();
		MonoBehaviour.running.Clear ();
		// The cat and food templates are never added to the scene, so FindWithTag and Food only
		// ever find their Instantiate copies.
		GameObject cat = new GameObject { tag = "cat" };
		cat.AddComponent<TulangScore> ().cat_source = cat.AddComponent<AudioSource> ();
		Add<CatSpawner> (true, "CatSpawner").cat = cat;
		Add<FoodSpawner> (true, "FoodSpawner").foods = Array.ConvertAll (foods, f => new GameObject { tag = f });
		Add<MonkeySpawner> (true, "MonkeySpawner");
		am = Add<AudioManager> (true, "AudioManager");
		am.music_backgroud = am.gameObject.AddComponent<AudioSource> ();
		ui = Add<UImanager> (true, "UIManager");
		ui.scoreText = Add<Text> ();
		ui.lifeText = Add<Text> ();
		ui.lifeText.text = "3";
		ui.pause = Add<Button> ();
		ui.GOtext = Add<Text> (false);
		ui.tittle = Add<Text> (false);
		ui.finalScoreGO = Add<Text> (false);
		ui.highScoreGo = Add<Text> (false);
		ui.ShowButton = new [] { Add<Button> (false), Add<Button> (false), Add<Button> (false) };
		ui.BgGO = Add<Image> (false);
		ui.controller = new GameObject ();
		sound = Add<SoundOnOffController> ();
		sound.on = Add<Button> ();
		sound.off = Add<Button> (false);
		// Every Awake runs before any Start, and walking a snapshot keeps objects added in the
		// meantime from disturbing the loop.
		foreach (string message in new [] { "Awake", "Start" }) {
			foreach (GameObject g in GameObject.scene.ToArray ()) {
				g.SendMessage (message);
			}
		}
	}

	static GameObject Food () {
		return GameObject.scene.Find (g => Array.IndexOf (foods, g.tag) >= 0);
	}

	public static string Step (string line) {
		GameObject cat = GameObject.FindWithTag ("cat");
		GameObject food = Food ();
		switch (line) {
		case "feed":
			// A feed is ignored while time is stopped, or when no cat or food copy exists.
			if (Time.timeScale != 0 && cat != null && food != null) {
				cat.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = food });
			}
			break;
		case "pause": ui.Pause (); break;
		case "soundoff": sound.soundToOff (); break;
		case "soundon": sound.soundToOn (); break;
		case "replay": ui.Replay (); break;
		case "play": ui.Play (); break;
		case "rate": ui.rate (); break;
		}
		// Coroutines started during these Updates have already run their first step inside
		// StartCoroutine, so the snapshot keeps them from stepping twice in one frame.
		IEnumerator[] steps = MonoBehaviour.running.ToArray ();
		foreach (GameObject g in GameObject.scene.ToArray ()) {
			if (g.activeSelf) {
				g.SendMessage ("Update");
			}
		}
		foreach (IEnumerator e in steps) {
			if (!e.MoveNext ()) {
				MonoBehaviour.running.Remove (e);
			}
		}
		// LoadLevel only raises a flag, so the reload waits until the whole frame has run.
		if (Application.levelAsked) {
			Application.levelAsked = false;
			Load ();
		}
		food = Food ();
		string s = "score " + ui.scoreText.text + " life " + ui.lifeText.text + (Time.timeScale == 0 ? " paused" : " running")
			+ (AudioListener.pause ? " sound off" : " sound on") + (am.music_backgroud.isPlaying ? " music playing" : " music stopped")
			+ " food " + (food == null ? "none" : food.tag);
		// Once the game-over text is active, the final score and best score texts are appended
		// after a bar.
		return ui.GOtext.gameObject.activeSelf ? s + " | " + ui.finalScoreGO.text + " " + ui.highScoreGo.text : s;
	}
}
