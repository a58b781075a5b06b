using UnityEngine;

/// <summary>
/// Button leaderboard (AHS: Acc High Score).
/// </summary>
public class btnLeaderboardAHS : MonoBehaviour {
	
	void Update () {
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			DecafJava.AWsendEvent("Leaderboard","AccumulatedHighScores");
			// This shows the accumulated-score board after logging the tap.
			DecafJava.GPdisplayAccleaderboard();
		}
	}
	
}
