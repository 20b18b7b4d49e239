using System;
using UnityEngine;

[Serializable]
public class boussoleNew : MonoBehaviour
{
	public Transform target;

	public boussoleNew()
	{
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// Snaps rotation to face target every frame; identical positions give a zero look vector.
	/// </summary>
	public virtual void Update()
	{
		Vector3 vector3 = this.target.position - base.transform.position;
		Quaternion quaternion1 = Quaternion.LookRotation(vector3);
		base.transform.rotation = quaternion1;
	}
}
