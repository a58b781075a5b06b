using UnityEngine;

public class btnPlay : MonoBehaviour {
	
	void Update () {
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			// necesitamos esto siempre
			// si se acaba el juego, al hacer reset debemos restaurar esto
			DecafManager.lifes = DecafManager.maxLifes;
			
			DecafJava.AWsendEvent("Play","Play");
			// The level is reset to zero here, and scene 6 then runs the countdown.
			DecafManager.setLevel(0);
			Application.LoadLevel(6);
		}
	}
}
