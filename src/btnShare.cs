using UnityEngine;

/// <summary>
/// Button share for android version.
/// </summary>
public class btnShare : MonoBehaviour {

	void Update () {
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			DecafJava.AWsendEvent("Share","buttonShare");
			// A tap logs the share event before opening the share.
			DecafJava.shareTextPlain();
			
		}
	}
}
