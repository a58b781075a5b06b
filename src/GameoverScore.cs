/*
 * Shows the current score once at start, with group separators and no decimals.
 */
using UnityEngine;

/// <summary>
/// Gameover score.
/// </summary>
public class GameoverScore : MonoBehaviour {
	
	private string scoreFormat = "{0:N0}";
	
	void Start () {
		
		guiText.text = "score: " + string.Format(scoreFormat,DecafManager.getScore());
	}
	
}
