/*
 * Draws a single button that plays a click sound and deactivates the boutons object and all its
 * children.
 */
using System;
using UnityEngine;

[Serializable]
public class BoutonCam2 : MonoBehaviour
{
	public GameObject boutons;

	public Rect boutonInfoRect;

	
	
	public AudioClip sonBouton;
	
	private float rHorizontal;

	private float rVertical;

	public BoutonCam2()
	{
		this.rHorizontal = 960f;
		this.rVertical = 640f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Scales the GUI from a 960x640 reference layout: on a 1920x1280 screen both factors are
		// 2, so a rect at (100, 50, 80, 40) draws at (200, 100, 160, 80).
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / this.rHorizontal, 1f * Screen.height / this.rVertical, 1f));
		
			
		if (GUI.Button(new Rect(this.boutonInfoRect), string.Empty, string.Empty))
		{
			base.audio.PlayOneShot(this.sonBouton);
			this.boutons.SetActiveRecursively(false);
		}
	}
}
