/*
 * When touched, plays its click if sound is on, logs an achievements event and opens the
 * achievements display.
 */
using UnityEngine;

/// <summary>
/// Achievements button.
/// </summary>
public class btnAchievements : MonoBehaviour {
	
	void Update () {
		
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			DecafJava.AWsendEvent("Leaderboard","Achievements");
			DecafJava.GPdisplayAchievements();
			
		}
	}
}
