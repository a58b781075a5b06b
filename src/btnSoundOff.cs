/*
 * Renders only while sound is off; a touch turns sound on.
 */
using UnityEngine;

public class btnSoundOff : MonoBehaviour {
	
	void Update() {
		
		if(DecafManager.isTouch(gameObject)) {	
			// The flag is read before it changes, so this touch plays no click.
			if(DecafManager.soundOn) audio.Play();
			DecafManager.soundOn = true;
		}
		
		if(DecafManager.soundOn)
			gameObject.renderer.enabled = false;
		else
			gameObject.renderer.enabled = true;
	}
}
