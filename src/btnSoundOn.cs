/*
 * Renders only while sound is on; a touch turns sound off.
 */
using UnityEngine;

public class btnSoundOn : MonoBehaviour {
	
	void Update() {
		
		if(DecafManager.isTouch(gameObject)) {	
			// The flag is read before it changes, so the click still plays.
			if(DecafManager.soundOn) audio.Play();
			DecafManager.soundOn = false;
		}
		
		if(DecafManager.soundOn)
			gameObject.renderer.enabled = true;
		else
			gameObject.renderer.enabled = false;
	}
}
