/*
 * Scrolls the background texture by presoPos.x times backgroundScrollSpeed, only while that x lies
 * strictly between cameraOffsetInit and nextLevelDelta minus cameraOffsetEnd, so scrolling holds
 * at both ends.
 */
using UnityEngine;

/// <summary>
/// Background Camera
/// </summary>
public class BackgroundCamera : MonoBehaviour {

	public float backgroundScrollSpeed = 0.1f;
	
	void Update () {
		
		if (DecafManager.pauseOn) { return; }
		
		if (DecafManager.presoPos.x > DecafManager.cameraOffsetInit 
		   && DecafManager.presoPos.x < ( DecafManager.nextLevelDelta - DecafManager.cameraOffsetEnd) ) {
			
			renderer.material.mainTextureOffset =
				new Vector2((DecafManager.presoPos.x - DecafManager.cameraOffsetInit) * backgroundScrollSpeed, 0);
			
		}
		
	}
	
}
