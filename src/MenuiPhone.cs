/*
 * Draws the measuring screen's overlay in a 640x960 portrait layout: a MENU button back to
 * MenuSelection, an info toggle, a record button and a cm/inch unit switch. The info toggle shows
 * or hides the options panel and the black background, and hides the instructions screen when it
 * closes; its state lives in the static activeInfos. The unit switch keeps exactly one of the cm
 * and inch text pairs active and records the choice in btnCm and btnInch. Record sets
 * AnimationControliPhone.saving and shows menuRecord.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class MenuiPhone : MonoBehaviour
{
	public GUISkin guiSkin;

	public bool btnCm;

	public bool btnInch;

	public bool activeLight;
	
	[NonSerialized]
	public static bool activeInfos;

	private float rHorizontal;

	private float rVertical;

	public GameObject torchOn;

	public GameObject torchOff;

	public GameObject textCm;

	public GameObject textInch;

	public GameObject text3dCm;

	public GameObject text3dInch;

	public GameObject menuRecord;

	public AudioClip bip;

	public AudioClip bip2;

	public GameObject options;

	public GameObject credits;

	public GUITexture fondNoir;

	public Vector2 RecPos;

	public Vector2 CmPos;

	public Vector2 InchPos;

	public Texture[] RecTex;

	public Texture[] InchTex;

	public GameObject ecranInstructions;
	
	public Rect torchRect;

	public Rect infoRect;

	public Rect cmRect;

	public Rect inchRect;

	public Rect recRect;

	public Rect btBackRect;
	
	/// <summary>
	/// btnCm starts true to match Start, which shows the cm texts and hides the inch ones.
	/// </summary>
	public MenuiPhone()
	{
		this.btnCm = true;
		this.rHorizontal = 640;
		this.rVertical = 960;
	}

	public virtual void Start()
	{
		this.fondNoir.enabled = false;
		this.activeLight = false;
		this.torchOn.gameObject.active = false;
		this.torchOff.gameObject.active = false;
		this.options.gameObject.active = false;
		this.menuRecord.SetActiveRecursively(false);
		this.textCm.gameObject.active = true;
		this.textInch.gameObject.active = false;
		this.text3dCm.gameObject.active = true;
		this.text3dInch.gameObject.active = false;
	}

	public virtual void Update()
	{
	}
	public virtual void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / this.rHorizontal, 1f * Screen.height / this.rVertical, 1f));
		GUI.skin = this.guiSkin;
		
		if (GUI.Button (new Rect (this.btBackRect), "MENU ")){
			Application.LoadLevel("MenuSelection");
		}
		
		if(!activeInfos){
			if (GUI.Button(new Rect(this.infoRect), string.Empty, "info"))
			{
				
				base.audio.PlayOneShot(this.bip2);
				activeInfos = true;
				this.options.gameObject.active = true;
				// The panel is activated first because an inactive object's animation cannot play.
				options.animation.Play("ecranNormal");
				this.fondNoir.enabled = true;
				this.menuRecord.SetActiveRecursively(false);
			}}
		if (activeInfos)
		{		
			if (GUI.Button(new Rect(this.infoRect), string.Empty, "infoRoll"))
			{
				
				base.audio.PlayOneShot(this.bip2);
				activeInfos = false;
	            this.options.gameObject.active = false;
	            this.fondNoir.enabled = false;
	            this.ecranInstructions.active = false;
			}
		}
		
		// The position comes from RecPos and only the size from recRect; the cm and inch buttons
		// below split their values the same way.
		if (GUI.Button(new Rect(this.RecPos.x, this.RecPos.y, this.recRect.width, this.recRect.height), string.Empty, "rec"))
		{
			AnimationControliPhone.saving = true;
			this.options.gameObject.active = false;
			this.menuRecord.SetActiveRecursively(true);
			
			base.audio.PlayOneShot(this.bip2);
		}
		
		
		if (GUI.Button(new Rect(this.CmPos.x, this.CmPos.y, this.cmRect.width, this.cmRect.height), this.RecTex[0], string.Empty))
		{
			this.btnCm = true;
			this.btnInch = false;
			this.textInch.gameObject.active = false;
			this.textCm.gameObject.active = true;
			this.text3dInch.gameObject.active = false;
			this.text3dCm.gameObject.active = true;
			
			base.audio.PlayOneShot(this.bip2);
		}
		// When inch is selected, a second button with RecTex[1] is drawn over the cm button at the
		// same spot, and its result is not acted on.
		if (!this.btnCm)
		{
			if (GUI.Button(new Rect(this.CmPos.x, this.CmPos.y, this.cmRect.width, this.cmRect.height), this.RecTex[1], string.Empty))
			{
				
			}
		}
		if (GUI.Button(new Rect(this.InchPos.x, this.InchPos.y, this.inchRect.width, this.inchRect.height), this.InchTex[0], string.Empty))
		{
			this.btnInch = true;
			this.btnCm = false;
			this.textInch.gameObject.active = true;
			this.textCm.gameObject.active = false;
			this.text3dInch.gameObject.active = true;
			this.text3dCm.gameObject.active = false;
			
			base.audio.PlayOneShot(this.bip2);
		}
		// The inch button gets the same overlay, using InchTex[1], while cm is selected.
		if (!this.btnInch)
		{
			if (GUI.Button(new Rect(this.InchPos.x, this.InchPos.y, this.inchRect.width, this.inchRect.height), this.InchTex[1], string.Empty))
			{
				
			}
		}
	}

	/// <summary>
	/// Sets the torch state first and then waits 0.4 s, so the wait only delays the end of the
	/// coroutine.
	/// </summary>
	public virtual IEnumerator lightOn()
	{
		this.activeLight = true;
		this.torchOff.gameObject.active = false;
		this.torchOn.gameObject.active = true;
		yield return new WaitForSeconds(0.4f);
	}

	public virtual IEnumerator lightOff()
	{
		this.torchOn.gameObject.active = false;
		this.torchOff.gameObject.active = true;
		this.activeLight = false;
		yield return new WaitForSeconds(0.4f);
	}

}
