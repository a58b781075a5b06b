/*
 * On load, reports the level one-based (level 0 gives "Level_1") and sends the score, then
 * registers loadGameoverReplayScene, which loads scene 4, and shows an interstitial.
 */
using UnityEngine;

/// <summary>
/// Gameover Camera
/// </summary>
public class GameoverCamera : MonoBehaviour {

	void Awake() {
		
		long mScore = DecafManager.getScore();
		int mLevel = DecafManager.getLevel();
		
		// enviamos a la tabla
		DecafJava.AWsendEvent("gameLevel","Level_" + (mLevel+1) );
		DecafJava.GPsendScore(mScore);
		
		// anunciome
		DecafJava.AMsetReturnInterstitial(gameObject,"loadGameoverReplayScene");
		DecafJava.AMshowInterstitial();
		
	}
	
	private void loadGameoverReplayScene () {
		Application.LoadLevel(4);
	}
}
