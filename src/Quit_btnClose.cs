/*
 * When touched, plays its click if sound is on, restores the previous camera and clears the pause.
 */
using UnityEngine;

/// <summary>
/// Quit_btn close.
/// </summary>
public class Quit_btnClose : MonoBehaviour {

	void Update () {
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			DecafManager.restorePrevCamera();
			DecafManager.pauseOn = false;
		}
	}
}
