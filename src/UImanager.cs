/*
 * Holds score, lives and game-over state, and drives the game-over screen, score saving and ads.
 * Awake builds the interstitial and banner, and Start finds the spawners and audio manager by tag
 * and resets the round. Collision handlers then call tambahScore and decreaseLife. Once lives
 * reach zero, Update switches the UI over and saves. Play and Replay reload a scene and destroy
 * both ads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;


public class UImanager : MonoBehaviour {
	private	int score;
	private	int life;
	private	bool gameOver;
	private bool soundOn;

	public Text scoreText;
	public Text lifeText;
	public Image lifeIcon;
	public Button pause;
	public Text GOtext;
	public Text tittle;
	public Text finalScoreGO;
	public Text highScoreGo;
    public Button[] ShowButton;
	public Image BgGO;
	public GameObject controller;
	private CatSpawner cs;
	private MonkeySpawner ms;
	private FoodSpawner fs;
	private int highScore;
	private string highScoreKey = "HighScore";
	private string ScoreKey = "score";	
	private	AudioManager am;
	private InterstitialAd interstitial;
	private AdRequest IntersRequest;
	private BannerView banner;
	private AdRequest bannerRequest;

	/// <summary>
	/// Rolled once per scene load in the range 1 to 3, since the maximum is exclusive. Only a 3
	/// shows the interstitial, and zeroing it afterwards stops Update from starting the coroutine
	/// again.
	/// </summary>
	private int hasil_random;


	void Awake(){
		hasil_random = Random.Range (1, 4);
		string interstitialAdId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new InterstitialAd (interstitialAdId);
		IntersRequest = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (IntersRequest);

		string bannerAdId = "YOUR_BANNER_AD_UNIT_ID";
		banner = new BannerView (bannerAdId,AdSize.Banner,AdPosition.Bottom);
		bannerRequest = new AdRequest.Builder ().Build ();

	}
	// Use this for initialization
	void Start () {

		banner.LoadAd (bannerRequest);
		GameObject catSpawner = GameObject.FindWithTag ("CatSpawner");
		if (catSpawner != null) {
			cs = catSpawner.GetComponent <CatSpawner> ();
		} else {
			Debug.Log("cat spawner tidak ada ");
		}
		GameObject monkeySpawner = GameObject.FindWithTag ("MonkeySpawner");
		if (monkeySpawner != null) {
			ms = monkeySpawner.GetComponent <MonkeySpawner> ();
		} else {
			Debug.Log("monkey spawner tidak ada ");
		}
		GameObject foodSpawner = GameObject.FindWithTag ("FoodSpawner");
		if (foodSpawner != null) {
			fs = foodSpawner.GetComponent <FoodSpawner> ();
		} else {
			Debug.Log("food spawner tidak ada ");
		}
		GameObject AM = GameObject.FindWithTag ("AudioManager");
		if (AM != null) {
			am = AM.GetComponent <AudioManager> ();
		} else {
			Debug.Log("Audiomanager tidak ada ");
		}

		score = 0;
		// Three lives, so three calls to decreaseLife bring life to 0 and end the round.
		life = 3;
		gameOver = false;
		soundOn = true;
		scoreText.text = "" + score;
		am.music_backgroud.Play();
		highScore = PlayerPrefs.GetInt (highScoreKey, 0);

	}

	IEnumerator Show(){
		// Polls once per frame until the interstitial has loaded, then shows it once.
		while (!interstitial.IsLoaded ()) {
			yield return null;
		}
		interstitial.Show ();

	}
	
	// Update is called once per frame
	void Update () {
		// This block repeats every frame once gameOver is set, including the save.
		if (gameOver == true) {
			am.music_backgroud.Stop ();
			GOtext.gameObject.SetActive (true);
			finalScoreGO.gameObject.SetActive (true);
			highScoreGo.gameObject.SetActive (true);
			tittle.gameObject.SetActive (true);
            foreach (Button g in ShowButton) {
                g.gameObject.SetActive(true);
            }
			BgGO.gameObject.SetActive (true);
			pause.gameObject.SetActive(false);
			scoreText.gameObject.SetActive(false);
			controller.SetActive (false);

			// Example: with a best of 5 and a score of 7, this saves 7, but the text below still
			// shows best 5 this frame. The reread a few lines down makes later frames show 7.
			if (score > highScore) {
				PlayerPrefs.SetInt (highScoreKey, score);
			}

			finalScoreGO.text = "score : "+score;
			highScoreGo.text =  "best : "+highScore;

			PlayerPrefs.SetInt (ScoreKey, score);			
			PlayerPrefs.Save ();
			highScore = PlayerPrefs.GetInt (highScoreKey, 0);

			if(hasil_random == 3){
				StartCoroutine ("Show");
				hasil_random = 0;
			}



		}

	}
	public void Play(){
		Application.LoadLevel ("game");	
		// The reloaded scene runs Awake again and builds new ads, so the current pair is destroyed
		// here.
		interstitial.Destroy ();
		banner.Destroy ();
	}
	public void tambahScore(){
		if (gameOver == false) {
			score++;
			scoreText.text = "" + score;

		}
	}
	public void decreaseLife(){
		if (gameOver == false) {
			// Lives fall only before game over, but the label is refreshed on every call. Reaching
			// 0 also stops food spawning.
			life--;			
		}
		lifeText.text = "" + life;
		if(life <= 0){
			gameOver = true;
			fs.setFalseSpawn();
		}
		
	}
	public bool getGameOver(){
		return gameOver;
	}
	public void Pause(){
				
		// Any scale other than exactly 1 counts as paused, so the else branch resumes at 1 and
		// restarts food spawning.
		if(Time.timeScale == 1.0f ) {
			
			
			Time.timeScale = 0.0f;
			fs.setFalseSpawn();
			
		} else {
			
			Time.timeScale = 1.0f;
			fs.setTrueSpawn();
			
		}
		
	}

	public void rate(){

		Application.OpenURL("http://play.google.com/store/apps/details?id=com.brimelix.feedingmonkeycat");

	}

	// Replay game
	public void Replay (){

		Application.LoadLevel(Application.loadedLevel);
		interstitial.Destroy ();
		banner.Destroy ();
	}

}
