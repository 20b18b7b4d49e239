using UnityEngine;

/// <summary>
/// Each frame this makes the object face exactly as rotationSourceObject does, in world space.
/// </summary>
[System.Serializable]
public class FPV_CopyRotationScript : MonoBehaviour {
	
	public GameObject rotationSourceObject;
	private Transform thisTransform;
	
	// Use this for initialization
	void Start () {
		thisTransform = gameObject.transform;
		
	}
	
	// Update is called once per frame
	void Update () {
		thisTransform.rotation = rotationSourceObject.transform.rotation;
	}
	
}
