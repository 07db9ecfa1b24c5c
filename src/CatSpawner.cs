/*
 * Spawns one copy of the cat template on the first Update, and again after each setTrueSpawn call.
 */
using UnityEngine;

public class CatSpawner : MonoBehaviour {

	private bool spawn;
	public GameObject cat;
	void Start () {
		spawn = true;
	}
	void Update () {
		if (spawn == true) {
			Instantiate (cat);
			spawn = false;
		}
	}
	public void setTrueSpawn(){
		spawn = true;
	}
}
