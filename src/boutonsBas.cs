/*
 * Switches among three tools, compass, horizontal and vertical, each a GameObject tree activated
 * or deactivated recursively. Picking a tool activates it, deactivates the other two and writes
 * controlSettings.Level as 1, 2 or 3, which controlSettings reads to decide what to show. Clicking
 * the active tool's button hides only that tool and leaves Level unchanged, so at most one tool is
 * on and possibly none.
 */
using System;
using UnityEngine;

[Serializable]
public class boutonsBas : MonoBehaviour
{	
    public Rect btCompass;
	
	public Rect btHor;
	
	public Rect btVert;

	public GameObject CompassUtil;

	public GameObject HorUtil;

	public GameObject VertUtil;

	public Texture2D btText01;

	public Texture2D btText01Roll;

	public Texture2D btText02;

	public Texture2D btText02Roll;

	public Texture2D btText03;

	public Texture2D btText03Roll;

	/// <summary>
	/// These flags choose each button's texture: the plain one when the tool is off, the Roll one
	/// when it is on.
	/// </summary>
	public bool activeCompass;

	public bool activeHor;

	public bool activeVert;
	
	public AudioClip sonBouton;

	private float rHorizontal;

	private float rVertical;

	public boutonsBas()
	{
		this.rHorizontal = 960f;
		this.rVertical = 640f;
	}

	public virtual void Awake()
	{
		// Compass is the initial tool, so Level is set back to 1 with it.
		controlSettings.Level = 1;
		this.activeCompass = true;
		this.activeHor = false;
		this.activeVert = false;
		this.CompassUtil.SetActiveRecursively(true);
		this.HorUtil.SetActiveRecursively(false);
		this.VertUtil.SetActiveRecursively(false);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Uses the same 960x640 landscape reference as the Bouton scripts.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / this.rHorizontal, 1f * Screen.height / this.rVertical, 1f));
		
		// Each tool has two checks: the first draws the off-state button and the second the
		// on-state one. Because the second reads the flag the first may have just set, a click is
		// followed by the on-state button within the same pass.
		if (!this.activeCompass)
		{
			if (GUI.Button(new Rect(this.btCompass), this.btText01, string.Empty))
			{
				base.audio.PlayOneShot(this.sonBouton);
                controlSettings.Level = 1;
				this.activeCompass = true;
                this.activeVert = false;
                this.activeHor = false;
				this.CompassUtil.SetActiveRecursively(true);
                this.HorUtil.SetActiveRecursively(false);
                this.VertUtil.SetActiveRecursively(false);
			}
		}
		if (this.activeCompass)
		{
			if (GUI.Button(new Rect(this.btCompass), this.btText01Roll, string.Empty))
			{
				base.audio.PlayOneShot(this.sonBouton);
				// Only this tool is hidden; Level stays at 1, so controlSettings still treats the
				// compass level as current.
				this.activeCompass = false;
				this.CompassUtil.SetActiveRecursively(false);
			}
		}
		if (!this.activeHor)
		{
			if (GUI.Button(new Rect(this.btHor), this.btText02, string.Empty))
			{
				base.audio.PlayOneShot(this.sonBouton);
				controlSettings.Level = 2;
				this.activeHor = true;
                this.activeCompass = false;
                this.activeVert = false;
				this.HorUtil.SetActiveRecursively(true);
                this.CompassUtil.SetActiveRecursively(false);
                this.VertUtil.SetActiveRecursively(false);
			}
		}
		if (this.activeHor)
		{
			if (GUI.Button(new Rect(this.btHor), this.btText02Roll, string.Empty))
			{
				base.audio.PlayOneShot(this.sonBouton);
				this.activeHor = false;
				this.HorUtil.SetActiveRecursively(false);
			}
		}
		if (!this.activeVert)
		{
			if (GUI.Button(new Rect(this.btVert), this.btText03, string.Empty))
			{
				base.audio.PlayOneShot(this.sonBouton);
				controlSettings.Level = 3;
				this.activeVert = true;
                this.activeCompass = false;
                this.activeHor = false;
				this.VertUtil.SetActiveRecursively(true);
                this.CompassUtil.SetActiveRecursively(false);
                this.HorUtil.SetActiveRecursively(false);
			}
		}
		if (this.activeVert)
		{
			if (GUI.Button(new Rect(this.btVert), this.btText03Roll, string.Empty))
			{
				base.audio.PlayOneShot(this.sonBouton);
				this.activeVert = false;
				this.VertUtil.SetActiveRecursively(false);
			}
		}
	}
}
