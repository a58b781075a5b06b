// Stand-in for the Unity engine, not Unity's code: objects, components, transforms and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// Copies the whole hierarchy into the scene, named as Unity names clones.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copy = Copy((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			Engine.Enter(copy.transform.Tree().ToList());
			return copy;
		}

		static GameObject Copy(GameObject source, Transform parent) {
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			foreach (var c in source.components.Skip(1)) c.CloneTo(copy);
			copy.transform.position = source.transform.position;
			copy.transform.parent = parent;
			foreach (var child in source.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>
		/// Removes the object and its children from the scene at once, unlike Unity, which destroys
		/// them only after the current frame's Update loop.
		/// </summary>
		public static void Destroy(Object obj) {
			foreach (var g in ((GameObject)obj).transform.Tree().ToList()) {
				g.inScene = false;
				Engine.scene.Remove(g);
			}
		}
	}

	public class GameObject : Object {
		/// While a scene is built, every new object is listed here to enter the scene.
		internal static List<GameObject> made;
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) {
			this.name = name;
			AddComponent(typeof(Transform));
			made?.Add(this);
		}

		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Collider2D collider2D => GetComponent<Collider2D>();

		/// <summary>
		/// A name that no script defines is skipped silently here, unlike Unity, whose default
		/// option logs an error when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (var b in GetComponents<MonoBehaviour>()) Engine.Send(b, methodName);
		}

		public static GameObject Find(string name) => Engine.scene.Find(g => g.name == name);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Camera camera => gameObject.camera;
		public AudioSource audio => gameObject.audio;
		public GUIText guiText => gameObject.guiText;
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
		public Collider2D collider2D => gameObject.collider2D;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() where T : Component => gameObject.GetComponents<T>();

		internal void CloneTo(GameObject owner) {
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			owner.components.Add(c);
		}
	}

	/// Position only: children keep their offset from the parent.
	public class Transform : Component {
		Vector3 local;
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position {
			get => up == null ? local : up.position + local;
			set => local = up == null ? value : value - up.position;
		}

		public Transform parent {
			get => up;
			set {
				var world = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = world;
			}
		}

		internal IEnumerable<GameObject> Tree() => new[] { gameObject }.Concat(children.SelectMany(c => c.Tree()));
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// Runs the routine at once up to its first yield.
		public Coroutine StartCoroutine(IEnumerator routine) {
			var c = new Coroutine { routine = routine, owner = this };
			c.Step();
			return c;
		}
	}

	/// Waits on null (the next frame) or on another Coroutine, which resumes it when it ends.
	public class Coroutine {
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal Coroutine waiter;
		internal bool done;

		internal void Step() {
			if (!owner.gameObject.inScene) return;
			if (!routine.MoveNext()) {
				done = true;
				waiter?.Step();
			} else if (routine.Current is Coroutine c) {
				if (c.done) Step(); else c.waiter = this;
			} else {
				Engine.waiting.Add(this);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		/// <summary>
		/// The argument is ignored, so AddComponent here never adds the required component, unlike
		/// Unity.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}
}
