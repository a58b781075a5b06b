// The start: does the host's part for the game scripts. It builds the scenes of Scenes.cs, runs the
// frames and feeds the typed commands (wait S, key K, button B, tap NAME), one a line.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	public static void Main(string[] args) {
		Start(Array.IndexOf(args, "--android") >= 0);
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) Command(line);
	}

	public static void Start(bool android) =>
		Engine.Start(android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer, Scenes.Build, Scenes.Prefab);

	public static void Command(string line) {
		string[] word = line.Trim().Split(' ', 2);
		switch (word[0]) {
			case "wait":
				float end = Time.realtimeSinceStartup + float.Parse(word[1], CultureInfo.InvariantCulture);
				while (Time.realtimeSinceStartup < end - 0.001f && !Application.quit) Engine.Frame();
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(word[1]));
				break;
			case "button":
				Input.buttons.Add(word[1]);
				break;
			case "tap" when GameObject.Find(word[1]) != null:
				Input.tap = ScreenPoint(GameObject.Find(word[1]));
				break;
			default:
				Console.Error.WriteLine("not understood: " + line);
				break;
		}
	}

	/// The object's position relative to the camera it hangs under, else to the front camera.
	static Vector2 ScreenPoint(GameObject go) {
		var t = go.transform.parent;
		while (t != null && t.camera == null) t = t.parent;
		var camera = t != null ? t.camera : Array.Find(Camera.allCameras, c => c.depth == 0);
		return go.transform.position - (camera != null ? camera.transform.position : new Vector3());
	}
}
