// The start: does the Unity player's part for the scripts. It builds the first scene, then each scene
// the scripts load by name (Scenes.cs), runs frames at a fixed step and feeds the screen, taps,
// touches and sensors from standard input, a command a line. After each line it prints each object
// whose state changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public const float Step = 1f / 30f;

	public static void Main()
	{
		Start();
		Dictionary<string, string> seen = new Dictionary<string, string>();
		string line = "";
		do
		{
			if (!Command(line))
				Console.WriteLine("Can't read '" + line + "', skipped");
			Dictionary<string, string> states = States();
			foreach (KeyValuePair<string, string> state in states)
			{
				string old;
				if (!seen.TryGetValue(state.Key, out old) || old != state.Value)
					Console.WriteLine(state.Value);
			}
			seen = states;
		}
		while ((line = Console.ReadLine()) != null);
	}

	// A 640x960 Portrait screen, no gyroscope, the phone held upright, and the first scene.
	public static void Start()
	{
		Screen.width = 640;
		Screen.height = 960;
		Screen.orientation = ScreenOrientation.Portrait;
		Input.isGyroAvailable = false;
		Input.acceleration = new Vector3(0f, -1f, 0f);
		Input.touches = new Touch[0];
		Time.deltaTime = Step;
		Engine.buildScene = Scenes.Build;
		Engine.Load("Splash");
	}

	// Applies one line of input; tap and wait run frames. False when the line can't be read.
	public static bool Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] n = new float[words.Length];
		int numbers = 0;
		for (int i = 1; i < words.Length; i++)
			if (float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]))
				numbers++;
		// The command word, then how many of the words after it are numbers, out of how many.
		string command = words.Length == 0 ? "" : words[0] + " " + numbers + "/" + (words.Length - 1);
		GameObject found = words.Length > 1 ? Engine.objects.Find(o => o.name == words[1]) : null;
		ScreenOrientation orientation;
		if (command == "tap 2/2")
		{
			Engine.tap = new Vector2(n[1], n[2]);
			Engine.Frame();
		}
		else if (command == "touch 2/2")
		{
			Touch touch = new Touch();
			touch.position = new Vector2(n[1], Screen.height - n[2]);
			Input.touches = new Touch[] { touch };
		}
		else if (command == "release 0/0")
			Input.touches = new Touch[0];
		else if (command == "gyro 4/4")
		{
			Input.isGyroAvailable = true;
			Input.gyro.attitude = new Quaternion(n[1], n[2], n[3], n[4]);
		}
		else if (command == "accel 3/3")
			Input.acceleration = new Vector3(n[1], n[2], n[3]);
		else if (command == "place 3/4" && found != null)
			found.transform.position = new Vector3(n[2], n[3], n[4]);
		else if (command == "screen 2/3" && Enum.TryParse(words[3], out orientation))
		{
			Screen.width = (int)n[1];
			Screen.height = (int)n[2];
			Screen.orientation = orientation;
		}
		else if (command == "wait 1/1")
			for (int frames = (int)Math.Round(n[1] / Step); frames > 0; frames--)
				Engine.Frame();
		else
			return command == "";
		return true;
	}

	static Dictionary<string, string> States()
	{
		Dictionary<string, string> states = new Dictionary<string, string>();
		states["scene"] = "scene " + Engine.level;
		states["input"] = "location " + Input.location.status + ", compass " + (Input.compass.enabled ? "enabled" : "disabled");
		foreach (GameObject o in Engine.objects)
			states[o.name] = State(o);
		return states;
	}

	// Name, active, text, position and rotation (euler angles), with what its GUI parts show.
	static string State(GameObject o)
	{
		string state = o.name + (o.active ? " active" : " inactive");
		GUIText text = (GUIText)o.GetComponent(typeof(GUIText));
		TextMesh mesh = (TextMesh)o.GetComponent(typeof(TextMesh));
		GUITexture texture = (GUITexture)o.GetComponent(typeof(GUITexture));
		if (text != null)
			state += " \"" + text.text + "\" color " + new Vector3(text.material.color.r, text.material.color.g, text.material.color.b);
		if (mesh != null)
			state += " \"" + mesh.text + "\"";
		if (texture != null)
			state += (texture.enabled ? " shown" : " hidden") + " texture " + (texture.texture == null ? "none" : texture.texture.name) + " pixelInset.y " + texture.pixelInset.y;
		return state + " position " + o.transform.position + " rotation " + o.transform.rotation.eulerAngles;
	}
}
