/*
 * Opens the settings panel from a button. It hides the boutons group and sets
 * BoutonInfo.activeInfo to true, so BoutonInfo's next click is the one that brings the group back.
 */
using System;
using UnityEngine;

[Serializable]
public class BoutonSettings : MonoBehaviour
{
	public GameObject boutons;

	public Rect boutonInfoRect;

	public GameObject settings;
	
	public AudioClip sonBouton;

	private float rHorizontal;

	private float rVertical;

	public BoutonSettings()
	{
		this.rHorizontal = 960f;
		this.rVertical = 640f;
	}

	public virtual void Awake()
	{
		// The panel starts inactive until the button is pressed.
		this.settings.active = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / this.rHorizontal, 1f * Screen.height / this.rVertical, 1f));

		if (GUI.Button(new Rect(this.boutonInfoRect), string.Empty, string.Empty))
		{
			base.audio.PlayOneShot(this.sonBouton);
			BoutonInfo.activeInfo = true;
			this.settings.active = true;
			this.boutons.SetActiveRecursively(false);
		}
	}
}
