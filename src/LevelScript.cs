/*
 * Shows "level N", where N is getLevel plus one, while unpaused and blanks it during pause; draw
 * makes each unpause write the text only once.
 */
using UnityEngine;

/// <summary>
/// Level script.
/// </summary>
public class LevelScript : MonoBehaviour {
	
	private int currentLevel;
	private bool draw = true;
	
	void Awake () {
		currentLevel = DecafManager.getLevel() + 1;
	}
	
	void Update () {
		
		if (!DecafManager.pauseOn) {
			
			if (draw) {
				guiText.text = "level " + currentLevel;
				draw = false;
			}
			
		} else {
			
			guiText.text = string.Empty;
			draw = true;
		}
	}
	
}
