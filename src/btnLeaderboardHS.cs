/*
 * When touched, plays its click if sound is on, logs a high-score leaderboard event and opens that
 * leaderboard.
 */
using UnityEngine;

/// <summary>
/// Button leaderboard (High Score).
/// </summary>
public class btnLeaderboardHS : MonoBehaviour {
	
	void Update () {
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			DecafJava.AWsendEvent("Leaderboard","HighScores");
			DecafJava.GPdisplayLeaderboard();
		}
	}
	
}
