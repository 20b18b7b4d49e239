// Stand-in for UnityEngine's components and assets: texts, textures, sound, animation and the
// CharacterController. Nothing is drawn or heard; sound and animation say on the console what they do.
using System;

namespace UnityEngine
{
	public class Texture
	{
		public string name;
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip
	{
		public string name;
	}

	public class Material
	{
		public Color color = new Color(1f, 1f, 1f);
	}

	public class GUISkin
	{
	}

	public class GUIStyle
	{
		public static implicit operator GUIStyle(string name)
		{
			return new GUIStyle();
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public Material material = new Material();
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture texture;
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine(gameObject.name + " plays sound " + clip.name);
		}
	}

	public class Animation : Component
	{
		public void Play(string animation)
		{
			Console.WriteLine(gameObject.name + " plays animation " + animation);
		}
	}

	public class ControllerColliderHit
	{
		public Vector3 moveDirection;
	}

	// The only collider is the ground, the plane y = 0.
	public class CharacterController : Component
	{
		public bool isGrounded;
		public Vector3 velocity;

		// A move that would pass the ground stops on it and reports the hit to the object's scripts.
		public void Move(Vector3 motion)
		{
			Vector3 from = transform.position, to = from + motion;
			isGrounded = to.y < 0f;
			if (isGrounded)
				to.y = 0f;
			transform.position = to;
			velocity = (to - from) * (1f / Time.deltaTime);
			if (isGrounded)
			{
				ControllerColliderHit hit = new ControllerColliderHit();
				hit.moveDirection = motion.normalized;
				foreach (Component component in gameObject.components.ToArray())
					Engine.Send(component, "OnControllerColliderHit", hit);
			}
		}
	}
}
