// The engine's part for the example and the tests: steps the frames, turns taps, swipes and keys into one frame's input
// each, and shows what the screen holds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	public const float Frame = 0.02f;

	public static void Start()
	{
		Engine.Load(Scene.Build);
		// The second frame shows the replies to the requests that the first frame's Start made.
		Step();
		Step();
	}

	public static void Step()
	{
		WWW.WaitForRequests();
		Engine.Step(Frame);
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Frame); i++)
			Step();
	}

	// The object of that name in the scene, active or not.
	public static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o.name == name && o.inScene);
	}

	static void Touch(Vector2 position, Vector2 delta, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = position, deltaPosition = delta, phase = phase } };
		Step();
	}

	// A mouse-button-down and a touch that begins at the point, ending the next frame.
	public static void Tap(Vector2 point)
	{
		Input.mousePosition = new Vector3(point.x, point.y, 0);
		Input.mouseButtonDown = true;
		Touch(point, new Vector2(), TouchPhase.Began);
		Input.mouseButtonDown = false;
		Touch(point, new Vector2(), TouchPhase.Ended);
		Input.touches = new Touch[0];
	}

	// Taps the active object of that name, or else the GUI button with that label, where it is on the screen.
	public static bool Tap(string name)
	{
		GameObject target = Engine.objects.Find(o => o.name == name && o.inScene && o.activeInHierarchy);
		if (target != null)
		{
			Vector3 point = Camera.main.WorldToScreenPoint(target.transform.position);
			if (point.z > 0 && point.x >= 0 && point.x < UnityEngine.Screen.width && point.y >= 0 && point.y < UnityEngine.Screen.height)
			{
				Tap(new Vector2(point.x, point.y));
				return true;
			}
		}
		foreach (var drawn in GUI.drawn)
			if (drawn.kind == "button" && drawn.text == name)
			{
				Tap(new Vector2(drawn.rect.x + drawn.rect.width / 2, UnityEngine.Screen.height - drawn.rect.y - drawn.rect.height / 2));
				return true;
			}
		return false;
	}

	// A touch that begins at the middle of the screen, moves five frames by the step and ends.
	public static void Swipe(Vector2 step)
	{
		Vector2 point = new Vector2(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2);
		Touch(point, new Vector2(), TouchPhase.Began);
		for (int i = 0; i < 5; i++)
		{
			point = new Vector2(point.x + step.x, point.y + step.y);
			Touch(point, step, TouchPhase.Moved);
		}
		Touch(point, new Vector2(), TouchPhase.Ended);
		Input.touches = new Touch[0];
	}

	public static void Key(KeyCode key)
	{
		Input.keyDown = key;
		Step();
		Input.keyDown = KeyCode.None;
	}

	static readonly Dictionary<string, Vector2> swipes = new Dictionary<string, Vector2>
	{
		{ "left", new Vector2(-60, 0) }, { "right", new Vector2(60, 0) }, { "up", new Vector2(0, 60) }, { "down", new Vector2(0, -60) },
	};

	// Runs one typed command and returns what the screen shows after it.
	public static string Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		if (words[0] == "tap")
		{
			if (!Tap(argument))
				return argument + " is not on the screen";
		}
		else if (words[0] == "swipe" && swipes.ContainsKey(argument))
			Swipe(swipes[argument]);
		else if (words[0] == "key" && argument == "escape")
			Key(KeyCode.Escape);
		else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			Wait(seconds);
		else
			return "unknown command: " + line.Trim();
		return Show();
	}

	// The camera's position, the active texts, the GUI drawn in the last frame and what started playing since the last call.
	public static string Show()
	{
		List<string> lines = new List<string> { "camera " + Camera.main.transform.position };
		foreach (TextMesh text in Engine.Live<TextMesh>())
			lines.Add(text.name + ": " + text.text);
		foreach (var drawn in GUI.drawn)
			lines.Add(drawn.kind + ": " + string.Join(" / ", drawn.text.Split('\n').Select(l => l.Trim()).Where(l => l != "")));
		if (Engine.played.Count > 0)
			lines.Add("played: " + string.Join(", ", Engine.played));
		Engine.played.Clear();
		return string.Join("\n", lines);
	}
}
