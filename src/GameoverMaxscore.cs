/*
 * In Start, writes the best score and the accumulated score once, each with group separators and
 * followed by the rank that DecafJava returns for it.
 */
using UnityEngine;

/// <summary>
/// Gameover Maxscore
/// </summary>
public class GameoverMaxscore : MonoBehaviour {

	private long onlineScore = 0;
	private long onlineAccScore = 0;

	private string onlineRank;
	private string onlineAccRank;
	
	private string scoreFormat = "{0:N0}";
	
	void Start () {
		
		guiText.text = "High Score\n" +
			string.Format(scoreFormat,DecafJava.GPgetMaxScore()) + " / " + DecafJava.GPgetMaxScoreRank()
			+ "\nHigh Accumulated Score\n" + 
			string.Format(scoreFormat,DecafJava.GPgetAccScore()) + " / " + DecafJava.GPgetAccScoreRank();
	}
}
