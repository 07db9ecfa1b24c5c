/*
 * Handles collisions for the object this script sits on. A "tulang"-tagged hit removes both
 * objects, re-enables cat spawning, adds a point and plays a sound. A "pisang" or "poison" hit
 * removes only the other object and costs a life. The cat spawner and UI manager are found by tag
 * in Start and must exist before any collision.
 */
using UnityEngine;

public class TulangScore : MonoBehaviour {
	private MonkeySpawner ms;	
	private	CatSpawner cs;
	private UImanager ui;
	public AudioSource cat_source;

	// Use this for initialization
	void Start () {

		GameObject monkeySpawner = GameObject.FindWithTag ("MonkeySpawner");
		if (monkeySpawner != null) {
			ms = monkeySpawner.GetComponent <MonkeySpawner> ();
		} else {
			Debug.Log("Monkey Spwaner tidak ada ");
		}
		GameObject catSpawner = GameObject.FindWithTag ("CatSpawner");
		if (catSpawner != null) {
			cs = catSpawner.GetComponent<CatSpawner> ();
		} else {
			Debug.Log("cat spawner tidak ada ");
		}
		GameObject uiManager = GameObject.FindWithTag ("UIManager");
		if (uiManager != null) {
			ui = uiManager.GetComponent <UImanager> ();
		} else {
			Debug.Log("UImanager tidak ada ");
		}

	}
	
	// Update is called once per frame
	void Update () {	


	
	}
	void OnCollisionEnter2D(Collision2D col){
        if (col.gameObject.tag == "tulang")
        {
            Destroy(col.gameObject);
			Destroy (gameObject);

			// Destroy takes effect at the end of the frame, so these calls still run after both
			// objects are marked for removal.
			cs.setTrueSpawn();

            ui.tambahScore();
			cat_source.Play ();


        }
        else if (col.gameObject.tag == "pisang" || col.gameObject.tag == "poison")
        {
            Destroy(col.gameObject);
			ui.decreaseLife ();
        }
	}
}
