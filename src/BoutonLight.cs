/*
 * Switches between the torchOn and torchOff objects with one button and records which is shown in
 * activeLight.
 */
using System;
using UnityEngine;

[Serializable]
public class BoutonLight : MonoBehaviour
{
    public GameObject boutons;

	public Rect boutonInfoRect;

	public GameObject torchOn;

	public GameObject torchOff;

	public bool activeLight;

    public virtual void Start()
	{
		// Both objects start inactive, so neither shows until the first click turns torchOn on.
		this.torchOn.active = false;
		this.torchOff.active = false;
		this.activeLight = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// No scaling matrix is set in this script, unlike the other button scripts, so
		// boutonInfoRect is not mapped from a 960x640 reference here.
		if (!this.activeLight)
		{			
			if (GUI.Button(new Rect(this.boutonInfoRect), string.Empty, string.Empty))
			{
				this.torchOn.active = true;
				this.torchOff.active = false;
				this.activeLight = true;
			}
		}
		if (this.activeLight)
		{	
			if (GUI.Button(new Rect(this.boutonInfoRect), string.Empty, string.Empty))
			{
				this.torchOn.active = false;
				this.torchOff.active = true;
				this.activeLight = false;
			}
		}
	}
}
