using UnityEngine;

/// <summary>
/// Welcome Camera
/// </summary>
public class WelcomeCamera : MonoBehaviour {

	private GameObject oQuit;
	
	void Awake ()
	{
		// Android AdMob
		DecafJava.AMshowBanner();
		
		/// .. aqui debemos cargar ls tools y el quit
		// Root Tools
		var prefabTool = Resources.Load<GameObject>("Screen/Tools/Tools");
		// The tool screen is placed twenty units below the scene origin, and putCameraOnBack keeps
		// its camera behind until it is called forward.
		var obj = Instantiate(prefabTool,new Vector3(0,-20,0),Quaternion.identity) as GameObject;
		obj.name = "toolScreen";
		DecafManager.putCameraOnBack(obj.camera);
		
		// Root Quit
		var prefabQuit = Resources.Load<GameObject>("Screen/Quit/Quit");
		oQuit = Instantiate(prefabQuit,new Vector3(0,-40,0),Quaternion.identity) as GameObject;
		oQuit.name = "quitScreen";
		DecafManager.putCameraOnBack(oQuit.camera);
	}
	
	void Update () {
		// Escape only brings the quit screen to the front. Unlike GameCamera, this screen never
		// sets pauseOn.
		if (DecafManager.isKey(KeyCode.Escape,this.camera)) {
			DecafManager.putCameraOnFront(oQuit.camera);
		}
	}
	
}
