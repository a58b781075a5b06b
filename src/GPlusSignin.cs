/*
 * Each frame, a touch logs a sign-in event and starts sign-in; the button renders only while
 * signed out.
 */
using UnityEngine;

public class GPlusSignin : MonoBehaviour {
	
	void Update() {
		
		if(DecafManager.isTouch(gameObject)) {
			if(DecafManager.soundOn) audio.Play();
			DecafJava.AWsendEvent("gPlus", "Signin");
			DecafJava.GPLogIn();
		}
		
		gameObject.renderer.enabled = !DecafJava.GPisSignedIn();
	}
}
