using UnityEngine;

/// <summary>
/// This steers the object from the gyroscope, or from the accelerometer when no gyro is available.
/// It then adds horizon pitch, axis limits and a yaw offset that other scripts can change.
/// </summary>
[System.Serializable]
public class FPV_GyroscopeAccelerometerScript : MonoBehaviour {
	//effects
	public bool gyroscopeEnabled = true;
	public bool accelerometerEnabled = true;
	//limit amount of rotation on each axis
	public Vector3 angleConstraint = new Vector3(180f, 180f, 180f);
	public float accelerometerSmoothing = 0.25f;
	public float horizonPitchAngle = -30f;
	public float yawOffset = 0f;
	public bool useMouseWhileInEditor = false;
	public float mouseSensitivity = 1f;
	public bool invertMouseAxis = false;
	private Transform thisTransform;
	private CharacterController thisCharacter;
	private Quaternion oldRotation;
	
	// Use this for initialization
	void Start () {
		
		thisTransform = gameObject.transform;
		thisCharacter = this.gameObject.GetComponent(typeof(CharacterController)) as CharacterController;
		
		// In the editor with mouse control on, both sensors are switched off so only MouseUpdate
		// moves the view.
		if(Application.isEditor && useMouseWhileInEditor) {
			gyroscopeEnabled = false;
			accelerometerEnabled = false;
		}
		
		
	}
	
	/// <summary>
	/// The device attitude is converted into the object's frame. A different trailing quaternion is
	/// used for each screen orientation, so the view stays level when the phone turns. Orientations
	/// not listed leave the rotation untouched.
	/// </summary>
	void GyroscopeUpdate(){
		float q = Mathf.Sqrt(0.5f);
		
		if(Screen.orientation == ScreenOrientation.Portrait) 
			thisTransform.rotation =
				(new Quaternion(0.5f, 0.5f, -0.5f, 0.5f)
			* Input.gyro.attitude * new Quaternion(0f, 0f, 1f, 0f));
		
		if(Screen.orientation ==	ScreenOrientation.PortraitUpsideDown)
			thisTransform.rotation =
				(new Quaternion(0.5f, 0.5f, -0.5f, 0.5f)
					* Input.gyro.attitude * new Quaternion(0f, 0f, 0f, 1f));
		
		if (Screen.orientation ==	ScreenOrientation.LandscapeLeft)
			thisTransform.rotation =(new Quaternion(0.5f, 0.5f, -0.5f, 0.5f)
					* Input.gyro.attitude
			* new Quaternion(0.0f, 0.0f, q, q));
		
		if (Screen.orientation ==	ScreenOrientation.LandscapeRight)
			thisTransform.rotation =
				(new Quaternion(0.5f, 0.5f, -0.5f, 0.5f)
					* Input.gyro.attitude
						* new Quaternion(0.0f, 0.0f, -q, q));
		
	}
	
	void AccelerometerUpdate(){
		Vector3 accel = Vector3.zero;
		
		// The angle between gravity and forward, minus 90, gives the pitch in -90..90.
		accel.x = Vector3.Angle(Input.acceleration, Vector3.forward) - 90f;
		
		if(Screen.orientation == ScreenOrientation.Portrait)
			accel.z = Mathf.Atan2(-Input.acceleration.x, -Input.acceleration.y) * Mathf.Rad2Deg; // estimated absolute roll
		
		if(Screen.orientation ==	ScreenOrientation.PortraitUpsideDown)
			accel.z = Mathf.Atan2(Input.acceleration.x, Input.acceleration.y) * Mathf.Rad2Deg; // estimated absolute roll
		
		if(Screen.orientation ==	ScreenOrientation.LandscapeLeft)
			accel.z = Mathf.Atan2(Input.acceleration.y, -Input.acceleration.x) * Mathf.Rad2Deg; // estimated absolute roll
		
		if(Screen.orientation ==	ScreenOrientation.LandscapeRight)
			accel.z = Mathf.Atan2(-Input.acceleration.y, Input.acceleration.x) * Mathf.Rad2Deg; // estimated absolute roll
		
		// This scales roll down as pitch nears ±90, where the roll estimate is unreliable. At 0°
		// the factor is 1, at 45° it is about 0.984, and near 90° it approaches 0.
		accel.z *= Mathf.Exp(1f - 1f/(1f - Mathf.Pow(accel.x/90f, 6))); // angle weighting
		
		thisTransform.rotation = Quaternion.Euler(accel);
		
	}
	
	void MouseUpdate(){
		
		SetEulerAngle(2, 0f); // clear out sideways tilt
		float yaw = thisTransform.rotation.eulerAngles.y;
		
		if(!invertMouseAxis)
			thisTransform.Rotate(mouseSensitivity * Input.GetAxis("Mouse Y"), mouseSensitivity * Input.GetAxis("Mouse X"), 0f, Space.World);
		else
			thisTransform.Rotate(-mouseSensitivity * Input.GetAxis("Mouse Y"), mouseSensitivity * Input.GetAxis("Mouse X"), 0f, Space.World);
		
		// The yaw added by the mouse is folded into yawOffset so AddYawOffset keeps it on later
		// frames; only this call's turn counts, not the offset already applied.
		yawOffset += thisTransform.rotation.eulerAngles.y - yaw;
		
	}
	
	
	void AddHorizonPitch(){
		
		Vector3 direction = thisTransform.TransformDirection(Vector3.forward);
		// The target is raised by sin(-pitch) so the view tilts by horizonPitchAngle degrees. The
		// default of -30 looks slightly down.
		Vector3 target = thisTransform.position
			+ new Vector3(0f,Mathf.Sin(-Mathf.Deg2Rad * horizonPitchAngle),0f);
		thisTransform.LookAt(target + direction, thisTransform.up);
	}
	
	void ConstrainRotationAxis(){
		//get the angles
		Vector3 constrainAngle = thisTransform.rotation.eulerAngles;
		
		if(constrainAngle.x < 180)
			if(constrainAngle.x > angleConstraint.x)
				SetEulerAngle(0, angleConstraint.x);
		
		if(constrainAngle.x > 180)
			if(constrainAngle.x < 360 - angleConstraint.x)
				SetEulerAngle(0, 360 - angleConstraint.x);
		
		
		if(constrainAngle.y < 180)
			if(constrainAngle.y > angleConstraint.y)
				SetEulerAngle(1, angleConstraint.y);
		
		if(constrainAngle.y > 180)
			if(constrainAngle.y < 360 - angleConstraint.y)
				SetEulerAngle(1, 360 - angleConstraint.y);
				
		if(constrainAngle.z < 180)
			if(constrainAngle.z > angleConstraint.z)
				SetEulerAngle(2, angleConstraint.z);
		
		if(constrainAngle.z > 180)
			if(constrainAngle.z < 360 - angleConstraint.z)
				SetEulerAngle(2, 360 - angleConstraint.z);
		
		
	}
	
	//sets one axis of the rotation's euler angles
	void SetEulerAngle(int axis, float value){
		Vector3 angles = thisTransform.rotation.eulerAngles;
		angles[axis] = value;
		thisTransform.rotation = Quaternion.Euler(angles);
	}
	
	void AddYawOffset(){
		
		// This wraps the offset into -180..180 so it cannot grow without bound.
		if(yawOffset > 180f)
			yawOffset -= 360f;
		if(yawOffset < -180f)
			yawOffset += 360f;
		
		thisTransform.Rotate(0f, yawOffset, 0f, Space.World);
		
	}
	
	
	// Update is called once per frame
	void Update () {
		//simple mouse controls if in the editor, gyroscope or accelerometer will override after
		if(Application.isEditor && useMouseWhileInEditor)
			MouseUpdate();
		else
			//if trying to use gyroscope but it's not available		
			if(!Input.isGyroAvailable || !gyroscopeEnabled) {
				//if in simulator
				gyroscopeEnabled = false;
				// Without a gyro this falls back to the accelerometer.
				accelerometerEnabled = true;
			}
		
		// The gyroscope wins when both sensors are on, so only one drives the rotation.
		if(gyroscopeEnabled && accelerometerEnabled)
			accelerometerEnabled = false;
		
		// This captures the rotation before any update, for the smoothing step.
		oldRotation = thisTransform.rotation;
		
		if(gyroscopeEnabled)
			GyroscopeUpdate();
		
		if(accelerometerEnabled)
			AccelerometerUpdate();
		
		// The order matters here. Sensor rotation comes first, then pitch, then limits, then yaw.
		// The limits therefore do not clamp the yaw offset.
		AddHorizonPitch();
		
		ConstrainRotationAxis();
		
		AddYawOffset();
		
		// The noisy accelerometer result is blended, moving 25% toward the new rotation each frame
		// by default.
		if( accelerometerEnabled )
			thisTransform.rotation = Quaternion.Slerp(oldRotation, 
			                                          thisTransform.rotation, accelerometerSmoothing);
		
		//mouseOverride
		if(Application.isEditor && useMouseWhileInEditor)
			MouseUpdate();
		
	}
	
}
