/*
 * When touched, plays its click if sound is on, pauses, and brings the toolScreen camera to the
 * front.
 */
using UnityEngine;

/// <summary>
/// Button tool.
/// </summary>
public class btnTool : MonoBehaviour {

	void Update () {
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			DecafManager.pauseOn = true;
			DecafManager.putCameraOnFront("toolScreen");
			
			return;
		}
	}
}
