// Stand-in for the Unity engine, not Unity's code: cameras, blank sprites, text, sound and animation,
// each printing what a player would see or hear.
using System;
using System.Linq;

namespace UnityEngine {

	public class Camera : Component {
		float d;

		public float depth {
			get => d;
			set {
				if (value == 0 && d != 0) Engine.Print(name + " in front");
				d = value;
			}
		}

		public static Camera[] allCameras => Engine.scene.Select(g => g.camera).Where(c => c != null).ToArray();

		/// <summary>
		/// In this stub the point is only added to the camera's position, unlike Unity, which maps
		/// screen pixels through the camera's projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + position;
	}

	/// A blank sprite of the given size.
	public class Renderer : Component {
		bool on = true;
		public Vector3 size = new Vector3(1, 1, 0);
		public Material material = new Material();

		public bool enabled {
			get => on;
			set {
				if (value != on) Engine.Print(name + (value ? " shown" : " hidden"));
				on = value;
			}
		}

		public Bounds bounds => new Bounds { center = transform.position, size = size };
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	public struct Bounds {
		public Vector3 center, size;
	}

	public class GUIText : Component {
		string t = "";
		public int fontSize;

		public string text {
			get => t;
			set {
				if (value != t) Engine.Print(name + ": " + value.Replace("\n", "\\n"));
				t = value;
			}
		}
	}

	public class AudioSource : Component {
		float v = 1;
		bool m;

		public void Play() => Engine.Print(name + " plays sound " + Array.IndexOf(GetComponents<AudioSource>(), this));

		public float volume {
			get => v;
			set {
				if (value != v) Engine.Print(name + " volume " + value);
				v = value;
			}
		}

		public bool mute {
			get => m;
			set {
				if (value != m) Engine.Print(name + (value ? " muted" : " unmuted"));
				m = value;
			}
		}
	}

	public class Animator : Component {
		string state;

		public void Play(string stateName) {
			if (stateName != state) Engine.Print(name + " animation " + stateName);
			state = stateName;
		}
	}
}
