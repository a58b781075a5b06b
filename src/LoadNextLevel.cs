using UnityEngine;

/// <summary>
/// Load next level.
/// </summary>
public class LoadNextLevel : MonoBehaviour {
	
	void Start () {
			
		// The level is increased before reloading scene 2, so the scene's Awake methods read the
		// new level.
		DecafManager.incrementLevel();
		// The pause is cleared here because scene 2 reads pauseOn as it loads.
		DecafManager.pauseOn = false;

		Application.LoadLevel(2);	
	}
}
