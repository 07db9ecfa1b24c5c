/*
 * Toggles global audio pause with two buttons and shows only the button that switches back. Each
 * method acts only when the sound state differs, so a repeated press does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundOnOffController : MonoBehaviour {

	private bool soundOn;
	public Button on;
	public Button off;
	void Start () {
		soundOn = true;

	}
	void Update () {
	}
	public void soundToOff(){
		if (soundOn == true) {
			AudioListener.pause = true;				
			soundOn = false;
			on.gameObject.SetActive(false);
			off.gameObject.SetActive(true);

		}
	}
	public void soundToOn(){
		if (soundOn == false) {
			AudioListener.pause = false;				
			soundOn = true;
			off.gameObject.SetActive(false);
			on.gameObject.SetActive(true);
		}
	}
}
