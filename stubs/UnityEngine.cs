// A plain stand-in for the Unity engine: only what src/ and example/ call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		bool destroyed;

		/// <summary>
		/// This stub removes the object at once, whereas Unity delays the actual destruction until
		/// the end of the current frame.
		/// </summary>
		public static void Destroy (GameObject g) {
			g.destroyed = true;
			GameObject.scene.Remove (g);
		}
		public static bool operator == (Object a, Object b) {
			return (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}
		/// <summary>
		/// This stub sends Start immediately and never sends Awake, whereas Unity runs Awake on
		/// instantiation and Start later, before the object's first Update.
		/// </summary>
		public static GameObject Instantiate (GameObject original) {
			GameObject g = new GameObject { tag = original.tag };
			foreach (Component c in original.components) {
				Component copy = (Component)c.MemberwiseClone ();
				copy.gameObject = g;
				g.components.Add (copy);
			}
			GameObject.scene.Add (g);
			g.SendMessage ("Start");
			return g;
		}
		internal static MethodInfo Method (object o, string name) {
			return o.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component {
		public static List<IEnumerator> running = new List<IEnumerator> ();

		public void StartCoroutine (string methodName) {
			IEnumerator e = (IEnumerator)Method (this, methodName).Invoke (this, null);
			if (e.MoveNext ()) {
				running.Add (e);
			}
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject> ();
		public string tag = "Untagged";
		internal List<Component> components = new List<Component> ();

		public bool activeSelf = true;
		public void SetActive (bool value) {
			activeSelf = value;
		}
		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public T GetComponent<T> () {
			return (T)(object)components.Find (c => c is T);
		}
		public static GameObject FindWithTag (string tag) {
			return scene.Find (g => g.tag == tag);
		}
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components) {
				Method (c, methodName)?.Invoke (c, value == null ? null : new [] { value });
			}
		}
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class AudioSource : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
			Debug.Log ("play " + gameObject.tag);
		}
		public void Stop () {
			isPlaying = false;
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Debug {
		public static void Log (object message) {
			System.Console.WriteLine (message);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue) {
			return ints.TryGetValue (key, out int value) ? value : defaultValue;
		}
		public static void SetInt (string key, int value) {
			ints [key] = value;
		}
		/// <summary>
		/// This stub has an empty body, so values live only in memory, whereas Unity writes them to
		/// disk.
		/// </summary>
		public static void Save () {
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Random {
		public static int Range (int min, int max) {
			return System.Random.Shared.Next (min, max);
		}
	}

	public static class Application {
		public static bool levelAsked;
		public static int loadedLevel;

		public static void LoadLevel (object level) {
			levelAsked = true;
		}
		public static void OpenURL (string url) {
			Debug.Log ("open " + url);
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Component {
	}
	public class Text : Component {
		public string text;
	}
	public class Image : Component {
	}
}
