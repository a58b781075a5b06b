/*
 * Shared static game state: pause and sound flags, score and level, lives, movement tuning, input
 * helpers and camera switching. The score comes from the player's X position inside the current
 * level, offset by the level's starting score. setLevel resets the score to that start and raises
 * Time.timeScale. The camera helpers treat the camera at depth 0 as the active one, and the input
 * helpers react only through that camera. putCameraOnFront remembers the camera it pushes back,
 * and restorePrevCamera brings it forward again.
 */
using UnityEngine;
using System.Collections;

public static class DecafManager {
	
	//Opciones de Juego.
	public static bool 	captureDebug = false; 
	public static bool 	showDebug = false; 
	public static bool 	pauseOn = false;
	public static bool 	countDownOn = false;	
	
	//Opciones de musica (always on).
	public static bool 	soundOn = true;
	public static bool 	musicOn = true;
	
	//Metric parameters.
	private static long	score = 0;
	private static int 	level = 0;
	public static int 	maxLifes=3;
	public static int	lifes=3;
	/// <summary>
	/// Each level spans this many score points; level n covers n*100 up to (n+1)*100.
	/// </summary>
	public static int 	nextLevelDelta = 100;
	/// <summary>
	/// Added to Time.timeScale once per level, so level 4 runs at 1.2.
	/// </summary>
	public static float	nextLevelTimeIncrement = 0.05f;
	public static float speedRun = 7f;
	public static float jumpForce = 3250f;
	public static float speedIncrement = 400f;
	
	public static float cameraOffsetInit = -4f;
	public static float cameraOffsetEnd = 5f;
	public static Vector3 presoPos = new Vector3(0,0,0);
	/// <summary>
	/// The camera most recently pushed back by putCameraOnFront.
	/// </summary>
	private static Camera prevCamera = null;
	
	public static long getScore(){
		return score;
	}
	
	/// <summary>
	/// With level 2, X = 37.8 gives 237, X = 150 is capped at 300, and a negative X leaves the
	/// score unchanged.
	/// </summary>
	public static void setScore(float positionX){
		if( positionX >= nextLevelDelta){
			score = ((level+1) * nextLevelDelta);
			return;
		}
		if( positionX >= 0){
			score = ((long)positionX + (level *nextLevelDelta));
		}
	}
	
	public static void setTimeScale(float ts){
		Time.timeScale=ts;
	}
	
	public static void incrementLevel(){
		setLevel(level+1);
	}
	
	public static int getLevel(){
		return level;
	}
	
	/// <summary>
	/// For level 3 the score becomes 300 and the time scale 1.15.
	/// </summary>
	public static void setLevel(int newLevel){
		level = newLevel;
		score = level * nextLevelDelta;
		setTimeScale(1f+(level*nextLevelTimeIncrement));	 
	}
	
 	/// <summary>
 	/// Real time is used, so the wait still ends while Time.timeScale is 0; it must be run as a
 	/// coroutine.
 	/// </summary>
 	public static IEnumerator pauseFor(float delay){
		var start = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < start + delay) { yield return null; }
	}
	
	public static bool isKey(KeyCode key, Camera camera){
		if((Input.GetKeyDown(key) && isCameraActiva(camera))){
			return true;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Returns true only for a new press that misses go; with no press it returns false.
	/// </summary>
	public static bool isTouchOutside(GameObject go){
		if (Application.platform == RuntimePlatform.Android) {
			if(Input.touchCount>0){
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					return !checkTouch(Input.GetTouch(0).position, go);
				}
			}
		} else if (Input.GetMouseButtonDown(0)){
			return !checkTouch(Input.mousePosition, go);
		}
		return false;
	}
	
	public static bool isTouch(GameObject go){
		if (Application.platform == RuntimePlatform.Android) {
			if(Input.touchCount>0){
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					return checkTouch(Input.GetTouch(0).position, go);
				}
			}
		} else if (Input.GetMouseButtonDown(0)){
			return checkTouch(Input.mousePosition, go);
		}
		return false;
	}
	
	/// <summary>
	/// Only depth-0 cameras convert the point; a disabled renderer counts as not hit, and go needs
	/// a Collider2D.
	/// </summary>
	public static bool checkTouch(Vector2 pos, GameObject go){		
		Camera[] c = Camera.allCameras;
		for(int i = 0; i< c.Length; i++){
			if(c[i].depth != 0){
				continue;
			}
			
			if (go.renderer != null && !go.renderer.enabled) {
				return false;
			}
			// Assigning the result to a Vector2 drops z, so the hit test is done in 2D.
			Vector2 touchPos = c[i].ScreenToWorldPoint(pos);
			if (go.collider2D.OverlapPoint(touchPos)) {
				return true;
			}
		}

		return false;
	}
	
	public static void putCameraOnBack(Camera cam){
		cam.depth = -100;
	}	
	
	/// <summary>
	/// Every depth-0 camera is pushed back; if there are several, prevCamera keeps the last one
	/// found.
	/// </summary>
	public static void putCameraOnFront(Camera cam){
		Camera[] c = Camera.allCameras;
		for(int i = 0; i< c.Length; i++){
			if(c[i].depth==0){
				prevCamera = c[i];
				putCameraOnBack(prevCamera);
			}			
		}
		cam.depth = 0;
	}
	
	/// <summary>
	/// If no camera has the given name, the old front camera stays pushed back and no camera is at
	/// depth 0.
	/// </summary>
	public static void putCameraOnFront(string camName){
		Camera[] c = Camera.allCameras;
		for(int i = 0; i< c.Length; i++){
			if(c[i].depth==0){
				prevCamera = c[i];
				prevCamera.depth = -100;
			}			
		}
		for(int i = 0; i< c.Length; i++){
			if(c[i].name == camName){
				c[i].depth = 0;
				return;
			}			
		}
	}

	/// <summary>
	/// Whatever camera is at depth 0 goes back to -100 before the saved camera returns to the
	/// front.
	/// </summary>
	public static void restorePrevCamera(){
		if(prevCamera == null){
			Debug.Log("No hay camara previa.");
			return;
		}
		Camera[] c = Camera.allCameras;
		for(int i = 0; i< c.Length; i++){
			if(c[i].depth==0){
				c[i].depth = -100;
			}			
		}
		prevCamera.depth = 0;
	}
	
	/// <summary>
	/// Active means depth exactly 0, and each match is logged by camera name.
	/// </summary>
	public static bool isCameraActiva(Camera c){
		if(c.depth==0){
			Debug.Log("CamaraActiva:"+c.name);
			return true;
		} 
			return false;		
	}
}
