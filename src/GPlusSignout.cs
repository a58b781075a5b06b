/*
 * Each frame, a touch logs a sign-out event and signs out; the button renders only while signed
 * in.
 */
using UnityEngine;

public class GPlusSignout : MonoBehaviour {
	
	void Update() {
		
		if(DecafManager.isTouch(gameObject)) {
			if(DecafManager.soundOn) audio.Play();
			DecafJava.AWsendEvent("gPlus", "Signout");
			DecafJava.GPLogOut();	
		}
		
		gameObject.renderer.enabled = DecafJava.GPisSignedIn();
	}
}
