// Stand-in for the Unity player, which cannot be had here: the frame loop, input, the screen,
// PlayerPrefs in memory, the application and the log. The host (the example or a test) creates
// the objects, then runs frames of 1/30 s and feeds input through Engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const int framesPerSecond = 30;
		private static int frameCount;
		public static bool quit;
		// The scene's objects in the order they were made.
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();

		public static double time => frameCount / (double)framesPerSecond;

		// A new start of the application: no objects, no saved values, nothing logged.
		public static void Reset() {
			frameCount = 0;
			quit = false;
			objects.Clear();
			destroys.Clear();
			AudioListener.volume = 1;
			Debug.log.Clear();
			GUI.drawn.Clear();
			PlayerPrefs.values.Clear();
			Application.loadedLevel = 0;
			Screen.width = 1920;
			Screen.height = 1080;
			StartApp.StartAppWrapper.adsLoaded = 0;
		}

		// The key goes down, or comes up, in the next frame.
		public static void KeyDown(KeyCode key) => Input.down.Add(key);
		public static void KeyUp(KeyCode key) => Input.up.Add(key);

		// A tap at this screen point in the next frame.
		public static void Tap(float x, float y) => GUI.tap = (x, y);

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds * framesPerSecond); i > 0; i--)
				Step();
		}

		public static void Step() {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects)
				if (gameObject.activeInHierarchy)
					foreach (Component component in gameObject.components)
						if (component is MonoBehaviour behaviour)
							behaviours.Add(behaviour);
			foreach (MonoBehaviour behaviour in behaviours)
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.gameObject.activeInHierarchy)
					Call(behaviour, "Update");
			foreach (MonoBehaviour behaviour in behaviours)
				for (int i = 0; i < behaviour.invokes.Count; i++)
					while (behaviour.invokes[i].next <= time + 1e-6) {
						var invoke = behaviour.invokes[i];
						behaviour.invokes[i] = (invoke.method, invoke.next + invoke.rate, invoke.rate);
						Call(behaviour, invoke.method);
					}
			GUI.drawn.Clear();
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.gameObject.activeInHierarchy)
					Call(behaviour, "OnGUI");
			foreach (var destroy in destroys.FindAll(d => d.at <= time + 1e-6)) {
				destroys.Remove(destroy);
				if (destroy.obj is GameObject gameObject) {
					gameObject.transform.parent = null;
					Remove(gameObject);
				} else if (destroy.obj is Component component)
					component.gameObject.components.Remove(component);
			}
			Input.down.Clear();
			Input.up.Clear();
			GUI.tap = null;
			frameCount++;
		}

		private static void Remove(GameObject gameObject) {
			objects.Remove(gameObject);
			foreach (Transform child in gameObject.transform)
				Remove(child.gameObject);
		}

		// As Unity does, the message is found by name, private or public, and an exception in it
		// is logged without stopping the frame.
		private static void Call(MonoBehaviour behaviour, string method) {
			MethodInfo message = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				message?.Invoke(behaviour, null);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException.GetType().Name + " in " + behaviour.GetType().Name + "." + method);
			}
		}
	}

	public static class Debug {
		// Every line logged since the start, in order; the host shows them.
		public static readonly List<string> log = new List<string>();

		public static void Log(object message) => log.Add(message.ToString());
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Application {
		public static int loadedLevel;

		// No scene is rebuilt: the level is only noted.
		public static void LoadLevel(int index) {
			loadedLevel = index;
			Debug.Log("LoadLevel " + index);
		}

		public static void Quit() {
			Debug.Log("Quit");
			Engine.quit = true;
		}
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object value) ? value as string ?? "" : "";
		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Random {
		private static readonly System.Random random = new System.Random();

		// The upper bound is left out, as with Unity's int version.
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
