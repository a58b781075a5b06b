/*
 * Renders only while music is off; a touch turns music on, hiding this button from that frame on.
 */
using UnityEngine;

public class btnMusicOff : MonoBehaviour {
	
	void Update() {
		
		if(DecafManager.isTouch(gameObject)) {	
			if(DecafManager.soundOn) audio.Play();
			DecafManager.musicOn = true;
		}
		
		if(DecafManager.musicOn)
			gameObject.renderer.enabled = false;
		else
			gameObject.renderer.enabled = true;
	}
}
