/*
 * Drives Program's Load and Step the way typed commands would, and captures console output so that
 * ad, music and store messages can be checked. Start resets the static state that persists between
 * tests, reloads the scene, and narrows the food spawner to a single template, so each spawn is
 * predictable. Feed swaps that template before each feed frame, so the food that replaces an eaten
 * one is the next index given. The indexes follow Program's list: 0 tulang, 1 pisang, 2 poison.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// xUnit creates a new instance for each test, so every test starts with empty captured output.
	/// </summary>
	StringWriter output = new StringWriter ();
	FoodSpawner fs;
	GameObject[] foods;

	/// <summary>
	/// Returns the status after one empty frame, which is the frame in which the spawners create
	/// the first cat and food; best seeds the stored HighScore.
	/// </summary>
	string Start (int food, int best = 0) {
		Console.SetOut (output);
		PlayerPrefs.SetInt ("HighScore", best);
		Time.timeScale = 1;
		AudioListener.pause = false;
		Program.Load ();
		fs = GameObject.FindWithTag ("FoodSpawner").GetComponent<FoodSpawner> ();
		foods = fs.foods;
		// With a single template left, Random.Range(0, 1) can only pick index 0.
		fs.foods = new [] { foods [food] };
		return Program.Step ("");
	}

	/// <summary>
	/// Only the status of the last frame is returned.
	/// </summary>
	string Feed (params int[] next) {
		string s = "";
		foreach (int food in next) {
			fs.foods = new [] { foods [food] };
			s = Program.Step ("feed");
		}
		return s;
	}

	[Fact]
	public void StartShowsAdsMusicAndTheFirstCatAndFood () {
		Assert.Equal ("score 0 life 3 running sound on music playing food tulang", Start (0));
		Assert.Contains ("interstitial loaded\nbanner shown\n", output.ToString ());
		Assert.True (GameObject.FindWithTag ("cat") != null);
	}

	[Fact]
	public void BoneScoresAndBringsANewCatAndFood () {
		Start (0);
		GameObject cat = GameObject.FindWithTag ("cat"), bone = GameObject.FindWithTag ("tulang");
		Assert.StartsWith ("score 1 life 3 running sound on music playing food pisang", Feed (1));
		// The cat and bone captured before the feed compare equal to null once destroyed, through
		// Object's == overload.
		Assert.True (cat == null && bone == null && GameObject.FindWithTag ("cat") != null);
		Assert.Contains ("play cat", output.ToString ());
	}

	[Fact]
	public void WrongFoodCostsALife () {
		Start (1);
		GameObject cat = GameObject.FindWithTag ("cat"), banana = GameObject.FindWithTag ("pisang");
		Assert.StartsWith ("score 0 life 2", Feed (1));
		Assert.True (banana == null && cat != null);
	}

	[Fact]
	public void GameOverEndsLivesFoodAndMusicAndShowsTheInterstitialOnce () {
		Start (2, 5);
		// Writes 3 into a private UImanager field through reflection before the poison feeds.
		typeof (UImanager).GetField ("hasil_random", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (Program.ui, 3);
		Feed (2, 2, 2);
		Program.ui.decreaseLife ();
		// After three poison feeds and one more decreaseLife call, the test expects life 0 and the
		// game-over texts showing the seeded best of 5.
		Assert.Equal ("score 0 life 0 running sound on music stopped food none | score : 0 best : 5", Program.Step (""));
		Assert.True (Program.ui.BgGO.gameObject.activeSelf && !Program.ui.pause.gameObject.activeSelf);
		// A split count of 2 means "interstitial shown" occurs exactly once.
		Assert.Equal (2, output.ToString ().Split ("interstitial shown").Length);
		Assert.Empty (MonoBehaviour.running);
	}

	[Fact]
	public void PauseStopsTimeFoodAndHitsUntilResumed () {
		Start (1);
		Program.Step ("pause");
		Assert.Contains ("life 3 paused", Program.Step ("feed"));
		GameObject.Destroy (GameObject.FindWithTag ("pisang"));
		// The test expects no new food while paused, and a fresh pisang in the frame where the
		// second pause resumes play.
		Assert.EndsWith ("food none", Program.Step (""));
		Assert.EndsWith ("life 3 running sound on music playing food pisang", Program.Step ("pause"));
	}

	[Fact]
	public void SoundOffAndOnSwapTheButtonsOnce () {
		Start (0);
		Program.Step ("soundoff");
		// A second soundoff in a row must leave the sound off with the buttons swapped only once.
		Assert.Contains ("sound off", Program.Step ("soundoff"));
		Assert.True (Program.sound.off.gameObject.activeSelf && !Program.sound.on.gameObject.activeSelf);
		Assert.Contains ("sound on", Program.Step ("soundon"));
		Assert.True (Program.sound.on.gameObject.activeSelf);
	}

	[Fact]
	public void ReplayAndPlayLoadTheGameAnew () {
		foreach (string button in new [] { "replay", "play" }) {
			Start (0);
			Feed (0);
			Program.Step (button);
			Assert.StartsWith ("score 0 life 3 running sound on music playing", Program.Step (""));
		}
		// A split count of 3 means the removal pair was printed twice, once for each button.
		Assert.Equal (3, output.ToString ().Split ("interstitial removed\nbanner removed\n").Length);
	}

	[Fact]
	public void RateOpensTheStorePage () {
		Start (0);
		Program.Step ("rate");
		Assert.Contains ("details?id=", output.ToString ());
	}

	[Fact]
	public void BeatenBestIsReplacedAndLastScoreIsStored () {
		Start (0, 1);
		// The feeds eat the starting bone, then a second bone, then three poisons, so the final
		// score of 2 beats the seeded best of 1.
		Feed (0, 2, 2, 2, 2);
		Assert.EndsWith ("score : 2 best : 2", Program.Step (""));
		Assert.Equal (2, PlayerPrefs.GetInt ("score", 0));
	}
}
