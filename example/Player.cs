/*
 * Runs the game from text commands: Main seeds the random generator from the clock or a --seed
 * argument, builds the scene with Scene.Build, then passes each input line to Execute until input
 * ends or Engine.quit is set. Input commands set the next frame's input and run one frame, wait
 * runs many frames, and show and objects only print.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the scene, then runs the player loop on one command a line from
/// standard input, until the input ends or the game quits.
/// </summary>
public static class Player
{
	public static void Main(string[] args)
	{
		int seed = Environment.TickCount;
		int i = Array.IndexOf(args, "--seed");
		if (i >= 0) seed = int.Parse(args[i + 1]);
		Start(seed);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Execute(line);
	}

	public static void Start(int seed)
	{
		UnityEngine.Random.InitState(seed);
		Engine.LoadScene(Scene.Build);
	}

	public static void Execute(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "wait":
				// Seconds become frames at Engine.step, so wait 1 runs 50 frames.
				for (int n = (int)Math.Round(Number(w[1]) / Engine.step); n > 0; n--) Frame();
				break;
			case "click":
				GameObject target = GameObject.Find(w[1]);
				if (!target) Console.WriteLine("No object " + w[1]);
				else Input.Click(Camera.main.WorldToScreenPoint(target.transform.position));
				Frame();
				break;
			case "press":
				// The remaining words are joined again, so a button label may hold spaces.
				GUI.Press(string.Join(" ", w, 1, w.Length - 1));
				Frame();
				break;
			case "key":
				// Key names ignore case; a third word shift also holds LeftShift.
				Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true), w.Length > 2 && w[2] == "shift");
				Frame();
				break;
			case "drag":
				Input.Drag(new Vector2(Number(w[1]), Number(w[2])));
				Frame();
				break;
			case "show":
				foreach (string drawn in GUI.lastPass) Console.WriteLine(drawn);
				break;
			case "objects":
				Console.WriteLine("camera " + Camera.main.transform.position);
				foreach (Renderer r in UnityEngine.Object.FindObjectsOfType(typeof(Renderer)))
				{
					if (!r.enabled) continue;
					TextMesh text = r.GetComponent<TextMesh>();
					Console.WriteLine(r.gameObject.name + " " + r.tag + " " + r.transform.position + (text ? " \"" + text.text + "\"" : string.Empty));
				}
				break;
			default:
				Console.WriteLine("Unknown command " + w[0]);
				break;
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Frame() { if (!Engine.quit) Engine.Frame(); }
}
