// The host's scene table (build scenes 0-7) and Resources prefabs, built from the game scripts and
// blank placeholder sprites.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// The position is set before the parent, and setting a parent keeps the world position, so x
	/// and y are world coordinates. Inside Build the object is also recorded in GameObject.made and
	/// so enters the scene; when made from Prefab it stays a template.
	/// </summary>
	static GameObject Make(string name, Transform parent, float x, float y, params Type[] components) {
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.transform.parent = parent;
		foreach (var type in components) go.AddComponent(type);
		return go;
	}

	static Transform MainCamera(Type script) => Make("Main Camera", null, 0, 0, typeof(Camera), script).transform;

	/// A blank 1x1 button at (x, y) from its camera, holding the script of its name.
	static GameObject Button(string name, Transform camera, float x, float y) =>
		Make(name, camera, camera.position.x + x, camera.position.y + y,
			typeof(Renderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(DecafManager).Assembly.GetType(name));

	/// <summary>
	/// Places the buttons 1.5 apart from x = -4 beside the camera, e.g. the seven menu buttons at
	/// -4, -2.5, -1, 0.5, 2, 3.5 and 5, so their 1x1 boxes never overlap. Each name must be a class
	/// in the game scripts' assembly, because Button adds the type of that name.
	/// </summary>
	static void Buttons(Transform camera, params string[] names) {
		for (int i = 0; i < names.Length; i++) Button(names[i], camera, 1.5f * i - 4, 0);
	}

	/// <summary>
	/// Engine.Load calls this with the build index and sends Awake once it returns; an index
	/// outside 0-7 leaves the scene empty.
	/// </summary>
	public static void Build(int index) {
		switch (index) {
			case 0:
				MainCamera(typeof(PreloadCamera));
				break;
			case 1:
				Buttons(MainCamera(typeof(WelcomeCamera)), "btnPlay", "btnLeaderboardScene", "btnShare", "btnTool", "GPlusSignin", "GPlusSignout", "GPlusConnecting");
				break;
			case 2:
				// Preso comes first, so that its Update reads a tap on btnTool before btnTool's brings the tool screen in front.
				var preso = Make("Preso", null, -6, 0, typeof(Renderer), typeof(BoxCollider2D), typeof(Rigidbody2D), typeof(Animator), typeof(AudioSource), typeof(AudioSource), typeof(PresoScript));
				// With gravityScale 2, each 0.02 physics step takes about 0.39 off the vertical
				// speed, and any AddForce is divided by this mass.
				preso.rigidbody2D.mass = 6.5f;
				preso.rigidbody2D.gravityScale = 2;
				// The game camera is made inside this call, after Preso, so Preso stays ahead of
				// it in the scene.
				preso.GetComponent<PresoScript>().noTouchZone = Button("btnTool", MainCamera(typeof(GameCamera)), 0, 4);
				// AudioSource.Play prints its index among the object's sources, so these three
				// print as sounds 0, 1 and 2.
				Make("Countdown", null, 0, 0, typeof(GUIText), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(CountdownScript));
				Make("Score", null, 0, 0, typeof(GUIText), typeof(GameScoreScript));
				Make("Level", null, 0, 0, typeof(GUIText), typeof(LevelScript));
				Make("Debug", null, 0, 0, typeof(GUIText), typeof(DebugScript));
				Make("Background", null, 0, 0, typeof(Renderer), typeof(BackgroundCamera));
				Make("Spawn", null, 0, 0, typeof(SpawnScript));
				break;
			case 3:
				MainCamera(typeof(GameoverCamera));
				break;
			case 4:
				Buttons(MainCamera(typeof(GameoverCameraReplay)), "btnPlay", "btnLeaderboardScene", "btnShare", "btnTool");
				Make("Score", null, 0, 2, typeof(GUIText), typeof(GameoverScore));
				Make("Maxscore", null, 0, 3, typeof(GUIText), typeof(GameoverMaxscore));
				break;
			case 5:
				Make("LoadNextLevel", null, 0, 0, typeof(LoadNextLevel));
				break;
			case 6:
				Make("LoadGame", null, 0, 0, typeof(LoadGame));
				break;
			case 7:
				Buttons(MainCamera(typeof(LeaderboardCamera)), "btnLeaderboardHS", "btnLeaderboardAHS", "btnAchievements", "btnCloseLeaderboard");
				break;
		}
	}

	public static GameObject Prefab(string path) {
		string name = path.Substring(path.LastIndexOf('/') + 1);
		switch (path) {
			case "Screen/Tools/Tools":
				return Screen(name, "btnSoundOn", "btnSoundOff", "btnMusicOn", "btnMusicOff", "btnClose");
			case "Screen/Quit/Quit":
				return Screen(name, "Quit_btnClose", "Quit_btnQuit");
			case "Prefabs/Wall":
				var wall = Make(name, null, 0, 0, typeof(BoxCollider2D));
				wall.tag = "Pared";
				return wall;
		}
		// Any other path, and any Floor name whose second dash-separated part is not a key of
		// floorHeights, gets a bare 1x1 sprite with no collider; Floor-Big-L, for example, gives a
		// height of 3.6.
		if (!name.StartsWith("Floor-") || !floorHeights.TryGetValue(name.Split('-')[1], out float height)) return Make(name, null, 0, 0, typeof(Renderer));
		// Each floor's top stands 0.05 above the top of the wall SpawnScript gives its step.
		var floor = Make(name, null, 0, 0, typeof(Renderer), typeof(BoxCollider2D));
		// Layer 12 marks the floor tiles, and the tests pick tiles out by it.
		floor.layer = 12;
		floor.renderer.size = floor.collider2D.size = new Vector2(1, height);
		return floor;
	}

	static readonly Dictionary<string, float> floorHeights = new Dictionary<string, float> { { "Small", 1.5f }, { "Medium", 2.6f }, { "Big", 3.6f } };

	/// <summary>
	/// A screen is a bare camera with its buttons as children; Instantiate copies the whole tree,
	/// so the buttons keep their offsets wherever the clone goes.
	/// </summary>
	static GameObject Screen(string name, params string[] buttons) {
		var camera = Make(name, null, 0, 0, typeof(Camera)).transform;
		Buttons(camera, buttons);
		return camera.gameObject;
	}
}
