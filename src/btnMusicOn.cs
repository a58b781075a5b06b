/*
 * Renders only while music is on; a touch turns music off, hiding this button from that frame on.
 */
using UnityEngine;

public class btnMusicOn : MonoBehaviour {
	
	void Update() {
		
		if(DecafManager.isTouch(gameObject)) {	
			if(DecafManager.soundOn) audio.Play();
			DecafManager.musicOn = false;
		}
		
		if(DecafManager.musicOn)
			gameObject.renderer.enabled = true;
		else
			gameObject.renderer.enabled = false;
	}
}
