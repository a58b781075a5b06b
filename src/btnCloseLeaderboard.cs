/*
 * When touched, plays its click if sound is on and loads scene 1.
 */
using UnityEngine;

/// <summary>
/// Close button leaderboard.
/// </summary>
public class btnCloseLeaderboard : MonoBehaviour {

	void Update () {
		
		if (DecafManager.isTouch(gameObject)) {
			
			if (DecafManager.soundOn) {
				audio.Play();
			}
			
			Application.LoadLevel(1);
			
		}
	}
}
