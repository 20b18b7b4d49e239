/*
 * Turns this object toward Player each frame. Slerp clamps t = deltaTime × 100 to 1 once a frame
 * takes 0.01 s, so at 100 fps or less the object snaps fully.
 */
using System;
using UnityEngine;

[Serializable]
public class FaceCamera : MonoBehaviour
{
	public Transform Player;

	public virtual void Update()
	{
		Quaternion towardPlayer = Quaternion.LookRotation(this.Player.transform.position - base.transform.position);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, towardPlayer, Time.deltaTime * 100f);
	}
}
