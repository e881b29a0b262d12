using System;
using System.Text;
using UnityEngine;

// Plays the level scene in frames of 1/30 s, one line of input a step: Escape, tap X Y, wait S, or
// one of Demo's buttons. The level loaded is 2, or the one given as the first argument.
public static class Program {
	private static int logged;
	private static string screen = "", scene = "";

	public static void Main(string[] args) {
		Engine.Reset();
		Application.loadedLevel = args.Length > 0 ? int.Parse(args[0]) : 2;
		GameScene.Build();
		Demo demo = GameObject.Find("Demo").GetComponent<Demo>();
		Engine.Step();
		Show();
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null; Show()) {
			Console.WriteLine("> " + line);
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float x = 0, y = 0;
			switch (words.Length > 0 ? words[0] : "") {
			case "Escape" when words.Length == 1:
				Engine.KeyDown(KeyCode.Escape);
				Engine.Step();
				Engine.KeyUp(KeyCode.Escape);
				Engine.Step();
				break;
			case "tap" when words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y):
				Engine.Tap(x, y);
				Engine.Step();
				break;
			case "wait" when words.Length == 2 && float.TryParse(words[1], out x):
				Engine.Run(x);
				break;
			case "ShowBanner":
				demo.ShowBanner();
				break;
			case "HideBanner":
				demo.HideBanner();
				break;
			case "ShowInterstitial":
				demo.ShowInterstitial();
				break;
			case "ShowTestSuit":
				demo.ShowTestSuit();
				break;
			default:
				Console.WriteLine("unknown: " + line);
				break;
			}
		}
	}

	// What the stand-ins logged since the last step, then the screen and the scene where they changed.
	private static void Show() {
		for (; logged < Debug.log.Count; logged++)
			Console.WriteLine("  " + Debug.log[logged]);
		string drawn = string.Join("\n", GUI.drawn);
		if (drawn != screen)
			Console.WriteLine("screen:\n  " + (screen = drawn).Replace("\n", "\n  "));
		StringBuilder tree = new StringBuilder();
		foreach (GameObject gameObject in Engine.objects)
			if (gameObject.transform.parent == null)
				Add(tree, gameObject.transform, "  ");
		if (tree.ToString() != scene)
			Console.Write("scene:\n" + (scene = tree.ToString()));
	}

	private static void Add(StringBuilder tree, Transform transform, string indent) {
		tree.Append(indent + transform.gameObject.name + (transform.gameObject.activeSelf ? "\n" : " (inactive)\n"));
		foreach (Transform child in transform)
			Add(tree, child, indent + "  ");
	}
}
