using UnityEngine;

/// <summary>
/// Game Camera
/// </summary>
public class GameCamera : MonoBehaviour {

	private GameObject oTool;
	private GameObject oQuit;
	
	void Awake ()
	{
		// Android AdMob
		DecafJava.AMhideBanner();
		
		/// .. aqui debemos cargar ls tools y el quit
		// Tools
		var prefabTool = Resources.Load<GameObject>("Screen/Tools/Tools");
		// The tools and quit screens are parked at y -20 and y -40, out of the game camera's view.
		oTool = Instantiate(prefabTool,new Vector3(0,-20,0),Quaternion.identity) as GameObject;
		oTool.name = "toolScreen";
		DecafManager.putCameraOnBack(oTool.camera);
		
		// Quit
		var prefabQuit = Resources.Load<GameObject>("Screen/Quit/Quit");
		oQuit = Instantiate(prefabQuit,new Vector3(0,-40,0),Quaternion.identity) as GameObject;
		oQuit.name = "quitScreen";
		DecafManager.putCameraOnBack(oQuit.camera);
		
		/// .. vidas .. se carga directamente en la ronda del power usuario
		// vidas
		var prefabLifes = Resources.Load<GameObject>("Life/Lifex"+DecafManager.lifes);
		prefabLifes = Instantiate(prefabLifes,new Vector3(0,0+(10*0.36f),30),Quaternion.identity) as GameObject;
		prefabLifes.transform.parent = gameObject.transform;
		
	}
	
	///  Si es aqui, el preso se encuentra en la pantalla quit
	void Update () {
		// While paused, nothing is read here, so the quit screen cannot be stacked again and the
		// camera stays still.
		if (DecafManager.pauseOn) { return; }
		
		if (DecafManager.isKey(KeyCode.Escape,this.camera)) {
			DecafManager.pauseOn = true;
			DecafManager.putCameraOnFront(oQuit.camera);
		}
		
		if (DecafManager.presoPos.x > DecafManager.cameraOffsetInit 
		   && DecafManager.presoPos.x < ( DecafManager.nextLevelDelta - DecafManager.cameraOffsetEnd) ) {
			   
			// The camera trails the runner by cameraOffsetInit within the same window that
			// BackgroundCamera uses, so both stop together.
			transform.position = new Vector3(DecafManager.presoPos.x - DecafManager.cameraOffsetInit,0,-10);
		}
	}
	
}
