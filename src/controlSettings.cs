/*
 * Polls static flags each frame to show or hide three objects. message and Gps show only when
 * their flag is set and Level is 1, and audioGB shows whenever AudioOn is set.
 */
using System;
using UnityEngine;

[Serializable]
public class controlSettings : MonoBehaviour
{
	public GameObject message;

	public GameObject Gps;

	public GameObject audioGB;

	[NonSerialized]
	public static bool messageOn;

	[NonSerialized]
	public static bool GpsOn;

	[NonSerialized]
	public static bool AudioOn;

	/// <summary>
	/// Starts at 1; boutonsBas writes 1 to 3, and because it is static it keeps its value across
	/// scene loads.
	/// </summary>
	[NonSerialized]
	public static int Level = 1;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (controlSettings.messageOn && (controlSettings.Level == 1))
		{
			this.message.SetActiveRecursively(true);
		}
		else
		{
			this.message.SetActiveRecursively(false);
		}
		if (controlSettings.GpsOn && (controlSettings.Level == 1))
		{
			this.Gps.SetActiveRecursively(true);
		}
		else
		{
			this.Gps.SetActiveRecursively(false);
		}
		if (controlSettings.AudioOn)
		{
			this.audioGB.SetActiveRecursively(true);
		}
		else
		{
			this.audioGB.SetActiveRecursively(false);
		}
	}
}
