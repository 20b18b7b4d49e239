// Drives the example's scenes as the program does: a fresh start, the scene, then lines of input.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// A fresh start with the given input, then the named scene built and not yet run.
	public static void Load(string scene, params string[] before)
	{
		PlayerPrefs.DeleteAll();
		Application.isEditor = false;
		Input.axes.Clear();
		Input.location.Stop();
		Input.compass.enabled = false;
		MenuiPhone.activeInfos = false;
		controlSettings.Level = 1;
		controlSettings.messageOn = controlSettings.GpsOn = controlSettings.AudioOn = false;
		Program.Start();
		Run(before);
		Engine.Load(scene);
	}

	// The same, with the scene's first frame run.
	public static void Scene(string scene, params string[] before)
	{
		Load(scene, before);
		Engine.Frame();
	}

	public static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Assert.True(Program.Command(line), line);
	}

	// What the lines write to the console.
	public static string Output(params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Run(lines);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static GameObject Find(string name)
	{
		return Engine.objects.Find(o => o.name == name);
	}

	public static T Get<T>(string name) where T : Component
	{
		return (T)Find(name).GetComponent(typeof(T));
	}

	public static string Text(string name)
	{
		return Get<GUIText>(name).text;
	}

	public static bool Active(string name)
	{
		return Find(name).active;
	}
}
