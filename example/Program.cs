/*
 * Holds the console loop and the line interpreter that the tests also call directly. Start must
 * come first: it empties the engine, hands Application the level names and the scene builder, then
 * runs two frames so that Menu is loaded and its behaviours are started. Each Run ends in Report,
 * which drains the engine's log and played sounds, so a report covers only the frames since the
 * previous one. The static scene field carries the current level name from one report to the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The host's part: starts at Menu, turns typed lines into touches, keys, contacts and frames,
// and prints what changed after each line.
public static partial class Game
{
	public static void Main()
	{
		Console.WriteLine(Start());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Run(line));
	}

	public static string Start()
	{
		Engine.Reset();
		scene = null;
		Application.levels = Levels;
		Application.loader = Build;
		Application.LoadLevel("Menu");
		Frames(2);
		return Report();
	}

	// Runs the lines in turn and returns what the last one printed.
	public static string Play(params string[] lines)
	{
		string report = null;
		foreach (var line in lines) report = Run(line);
		return report;
	}

	public static string Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return Report();
		var named = words.Skip(1).Select(GameObject.Find).ToArray();
		// wait is exempt because its argument is a number, not an object; any other line stops at
		// its first unknown name, so "touch Player Door" gives "no Door" and runs no frame.
		if (words[0] != "wait" && named.Contains(null))
			return "no " + words[Array.IndexOf(named, null) + 1];
		switch (words[0])
		{
			case "tap":
				var texture = named[0].GetComponent<GUITexture>();
				if (texture == null) return "no button " + words[1];
				var r = texture.pixelInset;
				// A Began touch at the button's centre: an inset of (0, 40, 100, 30) is tapped at
				// (50, 55).
				Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(r.x + r.width / 2, r.y + r.height / 2) });
				break;
			case "back":
				Input.keys.Add(KeyCode.Escape);
				break;
			case "touch":
				// Each side is told of the other, so scripts on either object can react to the one
				// contact.
				Meet(named[0], named[1]);
				Meet(named[1], named[0]);
				break;
			case "wait":
				// Seconds become frames of 0.02 s, rounded up, so 0.1 runs 5 frames and 0.03 runs
				// 2; unlike the other lines, no extra frames follow.
				Frames(Engine.Frames(float.Parse(words[1], CultureInfo.InvariantCulture)));
				return Report();
			case "show":
				return Show(named[0]);
			default:
				return "unknown line: " + line;
		}
		// The frame of the input, and one more so that a level loaded in it starts.
		Frames(2);
		return Report();
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++) Engine.Frame();
	}

	static void Meet(GameObject a, GameObject b)
	{
		var collider = b.GetComponent<Collider>() ?? b.AddComponent<Collider>();
		a.SendMessage("OnTriggerEnter", collider, SendMessageOptions.DontRequireReceiver);
		a.SendMessage("OnCollisionEnter", new Collision { gameObject = b }, SendMessageOptions.DontRequireReceiver);
	}

	static string Show(GameObject g)
	{
		var lines = new List<string> { g.name + " at " + g.transform.position };
		var body = g.rigidbody;
		if (body != null) lines.Add("velocity " + body.velocity + " angular velocity " + body.angularVelocity);
		var light = g.GetComponent<Light>();
		if (light != null) lines.Add("light " + (light.enabled ? "on " : "off ") + light.color);
		var camera = g.GetComponent<Camera>();
		if (camera != null) lines.Add("projection " + camera.projectionMatrix);
		return string.Join("\n", lines);
	}

	static string scene;

	// One part for each scene that the line saw: its name, then what was shown, hidden, created or destroyed there.
	static string Report()
	{
		var lines = new List<string>();
		// The previous report's scene goes in front as a loaded entry, so events logged before any
		// load in this line are grouped under it.
		var log = Engine.log.Prepend((what: "loaded", name: scene)).ToList();
		for (int i = 0; i < log.Count; i++)
		{
			var part = log.Skip(i + 1).TakeWhile(e => e.what != "loaded").ToList();
			// A scene with no events is skipped unless it is the last, so a load still shows: Menu
			// with Loading shown and Factory hidden, then Level2 alone.
			if (log[i].what != "loaded" || (part.Count == 0 && i + 1 < log.Count)) continue;
			lines.Add(log[i].name);
			foreach (var what in new[] { "shown", "hidden", "created", "destroyed" })
			{
				var names = part.Where(e => e.what == what).Select(e => e.name).Distinct().ToList();
				if (names.Count > 0) lines.Add(what + ": " + string.Join(" ", names));
			}
		}
		if (AudioSource.played.Count > 0) lines.Add("sounds: " + string.Join(" ", AudioSource.played.Select(c => c.name)));
		if (GUI.labels.Count > 0) lines.Add("labels: " + string.Join(" | ", GUI.labels));
		if (Engine.quit) lines.Add("quit");
		scene = Application.loadedLevelName;
		Engine.log.Clear();
		AudioSource.played.Clear();
		return string.Join("\n", lines);
	}
}
