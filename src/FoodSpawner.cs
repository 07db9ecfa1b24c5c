/*
 * While spawning is on and no food copy remains, each Update instantiates one randomly chosen food
 * template.
 */
using UnityEngine;

public class FoodSpawner : MonoBehaviour {

	private bool spawn;
	private GameObject food;
	public GameObject[] foods;
	void Start () {
		spawn = true;
	}
	void Update () {
		if (spawn == true && food == null) {
			food = Instantiate (foods [Random.Range (0, foods.Length)]);
		}
	}
	public void setFalseSpawn(){
		spawn = false;
	}
	public void setTrueSpawn(){
		spawn = true;
	}
}
