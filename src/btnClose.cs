/*
 * Touch, or Escape read through the parent's camera, restores the previous camera and clears the
 * pause flag.
 */
using UnityEngine;

public class btnClose : MonoBehaviour {
	
	void Update() {
		
		if(DecafManager.isTouch(gameObject) || DecafManager.isKey(KeyCode.Escape, transform.parent.camera)) {
			if(DecafManager.soundOn) audio.Play();
			DecafManager.restorePrevCamera();
			DecafManager.pauseOn = false;
		}
	}
}
