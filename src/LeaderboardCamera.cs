/*
 * Loads scene 1 when Escape is detected for this camera.
 */
using UnityEngine;

/// <summary>
/// Leaderboard camera.
/// </summary>
public class LeaderboardCamera : MonoBehaviour {

	void Update() {
		
		if (DecafManager.isKey(KeyCode.Escape,this.camera)) {
			Application.LoadLevel(1);
		}
	}
	
}
