// Stand-in for UnityEngine's scene objects: GameObject, Component, Transform and MonoBehaviour, with
// coroutines and the script attributes. Only the members that the scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public bool active = true;
		internal readonly List<Component> components = new List<Component>();

		// The new object joins the scene being built.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public GameObject gameObject { get { return this; } }

		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		// Sets this object and every object below it in the transform hierarchy.
		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (GameObject child in Engine.objects.ToArray())
				if (child.transform.parent == transform)
					child.SetActiveRecursively(state);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }

		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public static implicit operator bool(Component component)
		{
			return component != null;
		}
	}

	public enum Space { World }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			rotation = Quaternion.Euler(new Vector3(xAngle, yAngle, zAngle)) * rotation;
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public Vector3 InverseTransformDirection(Vector3 direction) { return rotation.inverse * direction; }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		// Runs the routine to its first yield now; Engine resumes it when its wait is over.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		internal double due;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}
}
