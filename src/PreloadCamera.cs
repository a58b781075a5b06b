using UnityEngine;
using System.Collections;

/// <summary>
/// Preload Camera
/// </summary>
public class PreloadCamera : MonoBehaviour {

	/// <summary>
	/// Holds on this screen for one second of DecafManager.pauseFor before loading scene 1.
	/// </summary>
	private IEnumerator Start() {

		// GA - START
		DecafJava.AWsendScreen("Game-Started");

		// le damos chance al splash de la distribuidora
		yield return StartCoroutine( DecafManager.pauseFor(1f) );
		
		Application.LoadLevel(1);
	}
}
