// Stand-in for the Unity engine, not Unity's code: the frame loop, messages, scene loading, time,
// input fed by the host, resources and the printed lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static Action<string> output = Console.WriteLine;
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static List<Coroutine> waiting = new List<Coroutine>();
		internal static int level = -1;
		static Action<int> scenes;
		internal static Func<string, GameObject> prefabs;
		internal static double real;
		static float fixedTime;

		public static void Print(string text) => output(Time.realtimeSinceStartup.ToString("0.00") + " " + text);

		/// Starts afresh at build scene 0, with the host's scene table and Resources prefabs.
		public static void Start(RuntimePlatform platform, Action<int> sceneTable, Func<string, GameObject> prefabTable) {
			Resources.loaded.Clear();
			Input.Clear();
			real = fixedTime = 0;
			Time.timeScale = 1;
			Time.captureFramerate = Time.frameCount = 0;
			Application.platform = platform;
			Application.quit = false;
			Random.random = new System.Random(0);
			AndroidJavaObject.signedIn = false;
			AndroidJavaObject.maxScore = AndroidJavaObject.accScore = 0;
			scenes = sceneTable;
			prefabs = prefabTable;
			level = 0;
			Load();
		}

		/// One frame: fixed steps with physics, Update, coroutines, then a pending scene load.
		public static void Frame() {
			float dt = 1f / (Time.captureFramerate > 0 ? Time.captureFramerate : 60);
			real += dt;
			Time.frameCount++;
			StartAll();
			for (fixedTime += dt * Time.timeScale; fixedTime >= 0.02f; fixedTime -= 0.02f) {
				SendAll("FixedUpdate");
				Physics2D.Step(0.02f);
			}
			StartAll();
			SendAll("Update");
			var resume = waiting;
			waiting = new List<Coroutine>();
			foreach (var c in resume) c.Step();
			if (level >= 0) Load();
			Input.Clear();
		}

		static List<MonoBehaviour> Behaviours() => scene.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();

		static void SendAll(string method) {
			foreach (var b in Behaviours()) Send(b, method);
		}

		static void StartAll() {
			foreach (var b in Behaviours().Where(b => !b.started)) {
				b.started = true;
				Send(b, "Start");
			}
		}

		static void Load() {
			int n = level;
			level = -1;
			foreach (var g in scene) g.inScene = false;
			scene.Clear();
			waiting.Clear();
			Print("scene " + n);
			GameObject.made = new List<GameObject>();
			scenes(n);
			var built = GameObject.made;
			GameObject.made = null;
			Enter(built);
		}

		internal static void Enter(List<GameObject> objects) {
			foreach (var g in objects) g.inScene = true;
			scene.AddRange(objects);
			foreach (var b in objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList()) Send(b, "Awake");
		}

		/// Calls a message by name, public or private; one that returns IEnumerator runs as a coroutine.
		internal static void Send(MonoBehaviour b, string method, object arg = null) {
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || !b.gameObject.inScene) return;
			var r = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
			if (r is IEnumerator routine) b.StartCoroutine(routine);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static int captureFramerate;
		public static int frameCount;
		public static float realtimeSinceStartup => (float)Engine.real;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {
		public static RuntimePlatform platform;
		/// Set by Quit; the host ends the program.
		public static bool quit;

		public static void LoadLevel(int index) => Engine.level = index;

		public static void Quit() {
			Engine.Print("quit");
			quit = true;
		}

		/// Writes a blank placeholder file: there is no renderer.
		public static void CaptureScreenshot(string filename) {
			File.WriteAllBytes(filename, new byte[0]);
			Engine.Print("screenshot " + filename);
		}
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	/// Keys, buttons and a tap that the host sets for the next frame; on Android the tap is a touch.
	public static class Input {
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static Vector2? tap;
		static bool touch => tap != null && Application.platform == RuntimePlatform.Android;

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName);
		public static bool GetMouseButtonDown(int button) => button == 0 && tap != null && !touch;
		public static Vector3 mousePosition => tap ?? new Vector2();
		public static int touchCount => touch ? 1 : 0;
		public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Began, position = tap.Value };

		internal static void Clear() {
			keys.Clear();
			buttons.Clear();
			tap = null;
		}
	}

	public static class Resources {
		internal static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

		/// A template from the host's prefab table: not in the scene until instantiated.
		public static T Load<T>(string path) where T : Object {
			if (!loaded.TryGetValue(path, out var g)) loaded[path] = g = Engine.prefabs(path);
			return g as T;
		}
	}

	public static class Debug {
		public static void Log(object message) => Engine.Print(message.ToString());
		public static void Break() { }
	}

	/// Seeded, so that runs repeat.
	public static class Random {
		internal static System.Random random = new System.Random(0);
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
