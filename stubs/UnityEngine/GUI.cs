// Stand-in for Unity's immediate-mode GUI, which cannot be had here: nothing is rendered; GUI keeps
// what the last OnGUI pass drew, so that a host can show the screen, and a button is pressed in
// the frame in which a tap falls inside it.
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		public static readonly List<string> drawn = new List<string>();
		internal static (float x, float y)? tap;

		public static void DrawTexture(Rect position, Texture image) => drawn.Add("texture " + image.name + " " + position);

		public static void Label(Rect position, string text, GUIStyle style) => drawn.Add("label \"" + text + "\" " + position);

		public static bool Button(Rect position, Texture image, GUIStyle style) {
			drawn.Add("button " + image.name + " " + position);
			return tap.HasValue && tap.Value.x >= position.x && tap.Value.x < position.x + position.width
				&& tap.Value.y >= position.y && tap.Value.y < position.y + position.height;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() => $"at {x:F0},{y:F0} size {width:F0}x{height:F0}";
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public class GUIStyle {
		public int fontSize;
	}

	// A blank placeholder: only its name and width.
	public class Texture : Object {
		public int width;

		public Texture(string name, int width) {
			this.name = name;
			this.width = width;
		}
	}
}
