/*
 * Holds the background music source whose playing state Step reports.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	public AudioSource music_backgroud;
}
