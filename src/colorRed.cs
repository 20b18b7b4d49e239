/*
 * Finds the GUIText on this object at start, replacing any assigned one, and tints its material
 * pure red (1, 0, 0).
 */
using System;
using UnityEngine;

[Serializable]
public class colorRed : MonoBehaviour
{
	public GUIText textfield;

	public virtual void Start()
	{
		this.textfield = (GUIText)base.GetComponent(typeof(GUIText));
		this.textfield.guiText.material.color = new Color(1f, 0f, 0f);
	}

	public virtual void Update()
	{
	}
}
