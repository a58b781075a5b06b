using UnityEngine;

/// <summary>
/// Load game.
/// </summary>
public class LoadGame : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// This clears any pause left over from the quit or tool screens before the game scene
		// starts.
		DecafManager.pauseOn = false;

		Application.LoadLevel(2);
	}	
}
