// Stand-in for the Unity engine: only what these scripts call, in memory, with nothing drawn.
// Engine.RunFrame is the host's (the example's or a test's) way to run one frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		public string name;

		public static void Destroy (Object obj) {
			scene.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object {
		public string tag;
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			scene.Add (this);
		}
		public GameObject gameObject {
			get { return this; }
		}
		public void SetActive (bool value) {
			activeSelf = value;
		}
		public T AddComponent<T> () where T : MonoBehaviour, new () {
			T script = new T ();
			script.gameObject = this;
			Engine.NextFrame (() => Engine.Call (script, "Start"));
			return script;
		}
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return scene.FindAll (ob => ob.tag == tag).ToArray ();
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;

		public void Invoke (string methodName, float time) {
			Engine.NextFrame (() => {
				if (time <= Engine.frameTime) {
					Engine.Call (this, methodName);
				} else {
					Invoke (methodName, time - Engine.frameTime);
				}
			});
		}
	}

	public static class Engine {
		public const float frameTime = 0.1f;
		static List<Action> queue = new List<Action> ();

		// Runs what was queued for this frame: Start of scripts added since the last frame,
		// Invoke calls that are due and the ad networks' answers.
		public static void RunFrame () {
			List<Action> due = queue;
			queue = new List<Action> ();
			foreach (Action action in due) {
				action ();
			}
		}
		public static void NextFrame (Action action) {
			queue.Add (action);
		}
		internal static void Call (MonoBehaviour script, string methodName) {
			MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (script, null);
			}
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		// As in Unity, the int overload excludes max.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Application {
		// The scene the host has loaded.
		public static int loadedLevel;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}
		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
	}

	public struct Vector3 {
		public float x, y, z;
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}
