/*
 * When touched, plays its click if sound is on, then quits the application.
 */
using UnityEngine;

/// <summary>
/// Quit_btn quit.
/// </summary>
public class Quit_btnQuit : MonoBehaviour {

	void Update () {
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			Application.Quit();
		}
	}
}
