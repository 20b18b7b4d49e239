/*
 * Toggles the boutons group with one button and keeps its state in the static activeInfo, which
 * BoutonSettings also writes. While activeInfo is true the group is hidden. A click then shows the
 * group, resets the settings background and MenuSettings.creditsActive, and clears the flag. The
 * next click hides the group again, and both clicks hide the settings panel.
 */
using System;
using UnityEngine;

[Serializable]
public class BoutonInfo : MonoBehaviour
{
	public GameObject boutons;

	public Rect boutonInfoRect;

	/// <summary>
	/// Static, so every instance and BoutonSettings share one value; Awake sets it to true and
	/// hides the group to match.
	/// </summary>
	[NonSerialized]
	public static bool activeInfo;

	public GameObject settings;

	public GUITexture FondSettings;

	public Texture2D FondSettingsText;
	
	public AudioClip sonBouton;

	private float rHorizontal;

	private float rVertical;

	public BoutonInfo()
	{
		this.rHorizontal = 960f;
		this.rVertical = 640f;
	}

	public virtual void Awake()
	{
		BoutonInfo.activeInfo = true;
		this.boutons.SetActiveRecursively(false);
		this.settings.active = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / this.rHorizontal, 1f * Screen.height / this.rVertical, 1f));
		if (BoutonInfo.activeInfo)
		{
			
			if (GUI.Button(new Rect(this.boutonInfoRect), string.Empty, string.Empty))
			{
				base.audio.PlayOneShot(this.sonBouton);
				MenuSettings.creditsActive = false;
				BoutonInfo.activeInfo = false;
				this.boutons.SetActiveRecursively(true);
				this.FondSettings.texture = this.FondSettingsText;
				this.settings.active = false;
			}
		}
		if (!BoutonInfo.activeInfo)
		{	
			if (GUI.Button(new Rect(this.boutonInfoRect), string.Empty, string.Empty))
			{
				base.audio.PlayOneShot(this.sonBouton);
				BoutonInfo.activeInfo = true;
				this.boutons.SetActiveRecursively(false);
				this.settings.active = false;
			}
		}
	}
}
