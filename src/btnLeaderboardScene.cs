/*
 * When touched, plays its click if sound is on and loads scene 7.
 */
using UnityEngine;

/// <summary>
/// Button leaderboard scene.
/// </summary>
public class btnLeaderboardScene : MonoBehaviour {

	void Update () {
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			Application.LoadLevel(7);
		}
	}
	
}
