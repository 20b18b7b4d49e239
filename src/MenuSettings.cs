/*
 * Runs the settings panel: four ON/OFF pairs, then an app button, a credits button and a close
 * button. The first pair starts or stops the location service and the compass. The other three
 * pairs set controlSettings.messageOn, GpsOn and AudioOn, which controlSettings.Update polls every
 * frame. Every choice except credits plays a sound and starts Close, which hides the panel after
 * 0.3 s, while creditsActive hides the ON/OFF pairs as long as the credits texture is shown.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MenuSettings : MonoBehaviour
{
	public GameObject settings;

	public Rect boutonCloseRect;

	public Rect boutonCompassRect;

	public Rect boutonCompassRect2;
	
	public Rect OnRect;

	public Rect OffRect;

	public Rect OnRect02;
	
	public Rect OffRect02;

	public Rect OnRect03;
	
	public Rect OffRect03;
	
	public Rect OnRect04;
	
	public Rect OffRect04;
	
	public Rect appRect;
	
	public Rect CreditsRect;
	
	public GUITexture FondSettings;
	
	public Texture2D FondSettingsText;

	public Texture2D FondCreditsText;
	
	public AudioClip soundBouton;
	public AudioClip soundBouton2;

	/// <summary>
	/// Static so BoutonInfo can clear it when it brings the buttons back.
	/// </summary>
	[NonSerialized]
	public static bool creditsActive;

	public virtual void Start()
	{
		this.FondSettings.texture = this.FondSettingsText;
		this.settings.active = true;
		MenuSettings.creditsActive = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// The flag is checked before drawing, so the pairs vanish on the pass after credits is
		// pressed, not on the same one.
		if (!MenuSettings.creditsActive)
		{	
			if (GUI.Button(new Rect(this.OnRect), "ON"))
			{
				// ON starts location before enabling the compass; OFF disables the compass before
				// stopping location.
				Input.location.Start();
				Input.compass.enabled = true;
				base.audio.PlayOneShot(this.soundBouton);
				this.StartCoroutine(this.Close());
			}

			if (GUI.Button(new Rect(this.OffRect), "OFF"))
			{
				Input.compass.enabled = false;
				Input.location.Stop();
				base.audio.PlayOneShot(this.soundBouton);
				this.StartCoroutine(this.Close());
			}
			if (GUI.Button(new Rect(this.OnRect02), "ON"))
			{
				controlSettings.messageOn = true;
				base.audio.PlayOneShot(this.soundBouton);
				this.StartCoroutine(this.Close());
			}

			if (GUI.Button(new Rect(this.OffRect02), "OFF"))
			{
				controlSettings.messageOn = false;
				base.audio.PlayOneShot(this.soundBouton);
				this.StartCoroutine(this.Close());
			}
			if (GUI.Button(new Rect(this.OnRect03), "ON"))
			{
				controlSettings.GpsOn = true;
				base.audio.PlayOneShot(this.soundBouton);
				this.StartCoroutine(this.Close());
			}

			if (GUI.Button(new Rect(this.OffRect03), "OFF"))
			{
				controlSettings.GpsOn = false;
				base.audio.PlayOneShot(this.soundBouton);
				this.StartCoroutine(this.Close());
			}
			if (GUI.Button(new Rect(this.OnRect04), "ON"))
			{
				controlSettings.AudioOn = true;
				base.audio.PlayOneShot(this.soundBouton);
				this.StartCoroutine(this.Close());
			}

			if (GUI.Button(new Rect(this.OffRect04), "OFF"))
			{
				controlSettings.AudioOn = false;
				base.audio.PlayOneShot(this.soundBouton);
				this.StartCoroutine(this.Close());
			}
		}
		if (GUI.Button(new Rect(this.appRect), string.Empty, string.Empty))
		{
			base.audio.PlayOneShot(this.soundBouton2);
			MenuSettings.creditsActive = false;
			this.FondSettings.texture = this.FondSettingsText;
			this.StartCoroutine(this.Close());
		}
		if (GUI.Button(new Rect(this.CreditsRect), string.Empty, string.Empty))
		{
			base.audio.PlayOneShot(this.soundBouton2);
			// Credits keeps the panel open: it only swaps the background and sets the flag, with
			// no Close.
			this.FondSettings.texture = this.FondCreditsText;
			MenuSettings.creditsActive = true;
		}
		if (GUI.Button(new Rect(this.boutonCloseRect), string.Empty, string.Empty))
		{
			base.audio.PlayOneShot(this.soundBouton2);
			this.FondSettings.texture = this.FondSettingsText;
			MenuSettings.creditsActive = false;
			this.StartCoroutine(this.Close());
		}
	}

	/// <summary>
	/// Waits 0.3 s of scaled time before deactivating, so the panel stays up briefly after the
	/// click; each click starts its own timer.
	/// </summary>
	public virtual IEnumerator Close()
	{
		yield return new WaitForSeconds(0.3f);
		this.settings.active = false;
	}
}
