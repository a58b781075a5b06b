using UnityEngine;

/// <summary>
/// Game score script.
/// </summary>
public class GameScoreScript : MonoBehaviour {
	
	private string scoreFormat = "{0:N0}";
	/// <summary>
	/// Starting at -1 forces the first draw even when the score is 0.
	/// </summary>
	private long lastScore = -1;

	// Update is called once per frame
	void Update () {

		
		if (!DecafManager.pauseOn) {
			
			long tmpScore = DecafManager.getScore();
			
			// The text is rewritten only when the score changes.
			if (lastScore != tmpScore) {
				lastScore = tmpScore;
				
				guiText.text = string.Format(scoreFormat,tmpScore);
			}
		} else {
			// The score is hidden during a pause, which also covers the countdown.
			guiText.text = string.Empty;
		}
	}
	
}
