/*
 * Sets this object's rotation each frame to face target directly, with no smoothing.
 */
using System;
using UnityEngine;

[Serializable]
public class boussoleNew : MonoBehaviour
{
	public Transform target;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		base.transform.rotation = Quaternion.LookRotation(this.target.position - base.transform.position);
	}
}
