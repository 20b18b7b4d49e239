/*
 * Writes the local time (12-hour, with no AM/PM) and the date into two GUIText labels every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DateTime : MonoBehaviour
{
	public GUIText time;

	public GUIText date;
	
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Qualified because this class is itself named DateTime.
		this.time.text = System.DateTime.Now.ToString("hh:mm:ss");
		this.date.text = System.DateTime.Now.ToString("MM/dd/yyyy");
	}
}
