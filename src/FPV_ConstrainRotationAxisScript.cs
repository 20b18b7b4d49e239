/*
 * Each frame, keeps the object's Euler rotation within maxAngle degrees of zero on each axis,
 * reading angles in the 0 to 360 range and setting one axis at a time through SetEulerAngle.
 */
using UnityEngine;

[System.Serializable]
public class FPV_ConstrainRotationAxisScript : MonoBehaviour {
	
	public Vector3 maxAngle = new Vector3(180f, 180f, 180f);
	
	private Transform thisTransform;
	// Use this for initialization
	void Start () {
		thisTransform = gameObject.transform;
		}
	
	// Update is called once per frame
	void Update () {
		//get the angles
		Vector3 constrainAngle = thisTransform.rotation.eulerAngles;
		
		// Angles under 180 count as positive and are capped at maxAngle; angles over 180 count as
		// negative, so with maxAngle.x 30 an x of 300 becomes 330.
		if(constrainAngle.x < 180)
			if(constrainAngle.x > maxAngle.x)
				SetEulerAngle(0, maxAngle.x);
		
		if(constrainAngle.x > 180)
			if(constrainAngle.x < 360 - maxAngle.x)
				SetEulerAngle(0, 360 - maxAngle.x);
		
		
		if(constrainAngle.y < 180)
			if(constrainAngle.y > maxAngle.y)
				SetEulerAngle(1, maxAngle.y);
		
		if(constrainAngle.y > 180)
			if(constrainAngle.y < 360 - maxAngle.y)
				SetEulerAngle(1, 360 - maxAngle.y);
				
		if(constrainAngle.z < 180)
			if(constrainAngle.z > maxAngle.z)
				SetEulerAngle(2, maxAngle.z);
		
		if(constrainAngle.z > 180)
			if(constrainAngle.z < 360 - maxAngle.z)
				SetEulerAngle(2, 360 - maxAngle.z);
		
	}
	
	//sets one axis of the rotation's euler angles
	void SetEulerAngle (int axis, float value) {
		Vector3 angles = thisTransform.rotation.eulerAngles;
		angles[axis] = value;
		thisTransform.rotation = Quaternion.Euler(angles);
	}
	
}
