// Stand-in for the Unity player's loop, which has no public API of its own: it holds the scene's
// objects, sends the scripts their messages each frame, resumes coroutines and switches scenes.
// The host builds each scene by name through buildScene and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static Action<string> buildScene;
		public static string level;
		// The frame's tap, in screen pixels from the top left, until a button uses it.
		public static Vector2? tap;
		internal static string pending;
		static readonly List<IEnumerator> routines = new List<IEnumerator>();
		static double time;

		// Drops the scene's objects and has the host build the named one; static fields keep their values.
		public static void Load(string name)
		{
			pending = null;
			objects.Clear();
			routines.Clear();
			level = name;
			buildScene(name);
		}

		public static void Frame()
		{
			time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
				if (!script.awoken)
				{
					script.awoken = true;
					Send(script, "Awake");
				}
			foreach (MonoBehaviour script in Scripts())
				if (script.awoken && !script.started)
				{
					script.started = true;
					Send(script, "Start");
				}
			foreach (MonoBehaviour script in Scripts())
				if (script.started)
					Send(script, "Update");
			foreach (IEnumerator routine in routines.ToArray())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if (wait == null || wait.due <= time + 1e-4)
				{
					routines.Remove(routine);
					Resume(routine);
				}
			}
			foreach (MonoBehaviour script in Scripts())
				if (script.started)
				{
					GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f, 1f, 1f));
					GUI.skin = null;
					Send(script, "OnGUI");
				}
			tap = null;
			if (pending != null)
				Load(pending);
		}

		// The scripts of the objects that are active when they are reached.
		static IEnumerable<MonoBehaviour> Scripts()
		{
			for (int i = 0; i < objects.Count; i++)
				foreach (Component component in objects[i].components.ToArray())
					if (objects[i].active && component is MonoBehaviour)
						yield return (MonoBehaviour)component;
		}

		internal static void Resume(IEnumerator routine)
		{
			if (!routine.MoveNext())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			if (wait != null)
				wait.due = time + wait.seconds;
			routines.Add(routine);
		}

		// Calls the named message if the component has it, whatever its access.
		internal static void Send(Component component, string message, params object[] args)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
