using UnityEngine;

/// <summary>
/// Gameover camera replay.
/// </summary>
public class GameoverCameraReplay : MonoBehaviour {

	private GameObject oQuit;
	
	// Use this for initialization
	void Awake () {
		
		// Android AdMob
		DecafJava.AMshowBanner();
		
		/// .. aqui debemos cargar ls tools y el quit
		// Root Tools
		var prefabTool = Resources.Load<GameObject>("Screen/Tools/Tools");
		// Here the screens sit at z -10, unlike the other scenes, which use z 0.
		var obj = Instantiate(prefabTool,new Vector3(0,-20,-10),Quaternion.identity) as GameObject;
		obj.name = "toolScreen";
		DecafManager.putCameraOnBack(obj.camera);
		
		// Root Quit
		var prefabQuit = Resources.Load<GameObject>("Screen/Quit/Quit");
		oQuit = Instantiate(prefabQuit,new Vector3(0,-40,-10),Quaternion.identity) as GameObject;
		oQuit.name = "quitScreen";
		DecafManager.putCameraOnBack(oQuit.camera);
		
		
	}
	
	void Update() {
		
		if (DecafManager.isKey(KeyCode.Escape,this.camera)) {
			DecafManager.putCameraOnFront(oQuit.camera);
		}
	}
}
