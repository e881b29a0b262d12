// Stand-in for Unity's object model (not the engine): objects, components, behaviours and the
// transform hierarchy, with only the members that the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Destroying something here only takes it out of Engine.objects and its parent's children; a
	/// held reference stays non-null, whereas in Unity a destroyed object compares equal to null.
	/// </summary>
	public class Object {
		public string name;

		// Destroy takes effect at the end of the frame in which its delay has passed.
		public static void Destroy(Object obj, float t = 0f) {
			Engine.destroys.Add((obj, Engine.time + t));
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal readonly List<(string method, double next, float rate)> invokes = new List<(string, double, float)>();

		public static void print(object message) => Debug.Log(message);

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			invokes.Add((methodName, Engine.time + time, repeatRate));
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

		/// <summary>
		/// Only the flag changes here; Unity would also call OnEnable or OnDisable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			// Unity calls a new behaviour's Awake at once; this stub never calls Awake, and Start
			// waits for the next Engine.Step.
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		// The matching components of this object and of its active descendants.
		public Component[] GetComponentsInChildren(Type type) {
			List<Component> found = components.FindAll(type.IsInstanceOfType);
			foreach (Transform child in transform)
				if (child.gameObject.activeInHierarchy)
					found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}
	}

	public class Transform : Component, IEnumerable {
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Vector3 eulerAngles;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public void DetachChildren() {
			foreach (Transform child in children.ToArray())
				child.parent = null;
		}

		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public struct Vector3 {
		public float x, y, z;
	}
}
