// Stand-ins for Unity's audio, animation and physics components, which cannot be had here: what a
// player would hear or see of them is logged as one line.
using System.Collections.Generic;

namespace UnityEngine {
	// A named placeholder with no sound in it.
	public class AudioClip : Object {
		public AudioClip(string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip, float volumeScale) => Debug.Log("PlayOneShot " + clip.name + " " + volumeScale);
	}

	public static class AudioListener {
		private static float current = 1;

		public static float volume {
			get => current;
			set {
				if (value != current)
					Debug.Log("AudioListener.volume " + value);
				current = value;
			}
		}
	}

	public class Animation : Component {
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : null;

		public void AddClip(string newName) => states[newName] = new AnimationState();

		public void CrossFade(string animation) => Debug.Log("CrossFade " + animation + " on layer " + states[animation].layer);
	}

	public class AnimationState {
		public int layer;
	}

	public class CapsuleCollider : Component {
	}
}
