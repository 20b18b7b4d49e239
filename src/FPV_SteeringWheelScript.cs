using UnityEngine;

/// <summary>
/// This turns sideways device tilt (roll) into a yaw change on the gyro script, scaled by forward
/// speed.
/// </summary>
[System.Serializable]
[RequireComponent (typeof(FPV_GyroscopeAccelerometerScript))]
public class FPV_SteeringWheelScript : MonoBehaviour {
	
	public bool steeringWheelEnabled = true;
	public float maxRotationSpeed = 120f;
	public float deadZoneDegrees = 5f;
	public bool velocityCompensationEnabled = true;
	public float velocityCompensationMin = 2f;
	public float velocityCompensationMax = 6f;
	public Transform velocitySourceTransform;
	public bool allowSteeringWhileNotGrounded = false;
	private FPV_GyroscopeAccelerometerScript FPV_GyroAccel;
	private CharacterController playerCharacterController;
	private Transform thisTransform;	
	
	
	// Use this for initialization
	void Start () {
		
		// Without a velocity source, this object's own CharacterController is used.
		if(!velocitySourceTransform)
			velocitySourceTransform = gameObject.transform;
		
		playerCharacterController = velocitySourceTransform.GetComponent(typeof(CharacterController)) as CharacterController;
		
		thisTransform = gameObject.transform;
		FPV_GyroAccel = this.gameObject.GetComponent(typeof(FPV_GyroscopeAccelerometerScript)) as FPV_GyroscopeAccelerometerScript;
		
	}
	
	// Update is called once per frame
	void Update () {
		if( steeringWheelEnabled )
			if( allowSteeringWhileNotGrounded || playerCharacterController.isGrounded ) {
				//get the angle of the device from the script on this same object.
				Vector3 targetAngle = thisTransform.rotation.eulerAngles;
				//store the direction in this variable
				Vector3 direction = Vector3.zero;
				//convert the Z angle from Euler's into a value in radians
				//and remove the deadzone from it, at the same time.
				if(targetAngle.z < 180)
					if(targetAngle.z > deadZoneDegrees)
						direction.z = (targetAngle.z - deadZoneDegrees) * Mathf.Deg2Rad;
				
				if(targetAngle.z > 180)
					if(targetAngle.z < 360 - deadZoneDegrees)
						direction.z = (targetAngle.z + deadZoneDegrees) * Mathf.Deg2Rad;
				
				//convert the X angle from Euler's into a value in radians
				direction.x = targetAngle.x * Mathf.Deg2Rad;
				
				//use maximum rotation speed to determine how many
				//degrees per second to rotate.
				float targetRotationSpeed = maxRotationSpeed;
				
				// This is the controller velocity in local space, so z is forward speed.
				Vector3 localVelocity = thisTransform.InverseTransformDirection(playerCharacterController.velocity);
				
				// Speed is clamped to Min..Max, then mapped to 0..1 and signed by direction. With
				// 2..6, a speed of 4 gives 0.5, a speed of 2 or less gives 0 so there is no
				// steering, and reversing inverts the steering.
				if( velocityCompensationEnabled)
					targetRotationSpeed *= Mathf.Sign(localVelocity.z)
				                    	*( Mathf.Clamp( Mathf.Abs(localVelocity.z),
				                	          velocityCompensationMin, velocityCompensationMax) - velocityCompensationMin)
													/( velocityCompensationMax - velocityCompensationMin);
				
				//take the sine of the angle to signify how
				//much to rotate along the Y axis.
				FPV_GyroAccel.yawOffset -=
					Mathf.Sin(direction.z) * Time.deltaTime * targetRotationSpeed;
			}
	}
}
