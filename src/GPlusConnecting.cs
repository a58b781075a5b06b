using UnityEngine;

/// <summary>
/// Connecting indicator.
/// </summary>
public class GPlusConnecting : MonoBehaviour {

	void Update () {
		// The indicator is shown only while DecafJava reports a connection in progress.
		gameObject.renderer.enabled = DecafJava.GPisConnecting();
	}
}
