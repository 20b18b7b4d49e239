/*
 * Adds up elapsed frame time and loads the MenuSelection scene once more than 0.5 s has passed.
 */
using System;
using UnityEngine;

[Serializable]
public class PreloadScriptIphone2 : MonoBehaviour
{
	public float temps;

	public virtual void start()
	{
		this.temps = 0f;
	}

	public virtual void Update()
	{
		this.temps = this.temps + Time.deltaTime;
		if (this.temps > 0.5f)
		{
			Application.LoadLevel("MenuSelection");
		}
	}
}
