using UnityEngine;

/// <summary>
/// This moves a CharacterController forward using on-screen throttle and brake pads, with friction,
/// clamping and constant gravity.
/// </summary>
[System.Serializable]
[RequireComponent (typeof(FPV_GyroscopeAccelerometerScript))]
[RequireComponent (typeof(CharacterController))]
public class FPV_ThrottleAndBrakeScript : MonoBehaviour {
	//clamp values to control the velocity when accelerating
	public Vector2 velocityMinMax = new Vector2(-10f, 40f);
	//this controls how fast the player accelerates when moving.
	public float accelerationForward = 7f;
	//does what it says on the tin - limit how fast the player brakes.
	public float accelerationBrake = -12f;
	//how fast reverse acceleration is.
	public float accelerationReverse = -2f;
	//these multiplers control how much friction the player has both in the air and on the ground
	//lower values result in a more slippery control system.
	public float airFrictionMultiplier = 0.9f;
	/// <summary>
	/// Friction is applied as velocity × 10^(ln(m)·dt). For m = 0.8 over one second, the factor is
	/// about 0.6.
	/// </summary>
	public float groundFrictionMultiplier = 0.8f;
	//this controls how much velocity the player loses when they crash on geometry.
	public float crashFrictionMultiplier = 0.2f;
	/// <summary>
	/// When this is on, the pad centres are fractions of the screen. When it is off, they are pixel
	/// positions.
	/// </summary>
	public bool useRelativeScreenCoordinates = true;
	public Vector2 throttleCenter = new Vector2(0.8f, 0.8f);
	public Texture throttleTexture;
	public int throttleTextureSize = 120;
	public Vector2 brakeCenter = new Vector2(0.2f, 0.8f);
	public Texture brakeTexture;
	public int brakeTextureSize = 120;
	private FPV_GyroscopeAccelerometerScript FPV_GyroAccel;
	private CharacterController thisCharacter;
	private Transform thisTransform;
	private Vector3 movement = Vector3.zero;
	private int sw; // screen width
	private int sh; // screen height
	private Rect throttleRect;
	private Rect brakeRect;
	//where we actually store how fast the character should move.
	private float velocity;
	
	
	// Use this for initialization
	void Start () {
		
		thisTransform = gameObject.transform;
		FPV_GyroAccel = thisTransform.GetComponent(typeof(FPV_GyroscopeAccelerometerScript)) as FPV_GyroscopeAccelerometerScript;
		thisCharacter = thisTransform.GetComponent(typeof(CharacterController)) as CharacterController;
		
	}
	
	//draws the throttle and brake and starts checking for input.
	void OnGUI () {
		
		//draw the throttle texture
		GUI.DrawTexture(throttleRect, throttleTexture, ScaleMode.StretchToFill, true);
		//draw the brake texture
		GUI.DrawTexture(brakeRect, brakeTexture, ScaleMode.StretchToFill, true);
		
	}
	
	/// <summary>
	/// A contact not pointing mostly downward is treated as a crash and bleeds speed.
	/// </summary>
	void OnControllerColliderHit (ControllerColliderHit hit) {
		
		//if we hit something other than the ground.
		if(hit.moveDirection.y > -0.3f) {
			//reduce how fast the player moves.
			velocity *= Mathf.Pow(
			      10f, Mathf.Log(
			                     crashFrictionMultiplier) * Time.deltaTime);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		//if the relative screen coordinates setting is enabled.
		if(useRelativeScreenCoordinates) {
			//get the current on-screen display size
			sw = Screen.width;
			sh = Screen.height;
		} else {
			//set to ones so that the rect below is still valid
			sw = 1;
			sh = 1;
		}
		
		//create a rect for both of the textures
		throttleRect = new Rect(throttleCenter.x * sw - throttleTextureSize * 0.5f, throttleCenter.y * sh - throttleTextureSize * 0.5f, throttleTextureSize, throttleTextureSize);
		brakeRect = new Rect(brakeCenter.x * sw - brakeTextureSize * 0.5f, brakeCenter.y * sh - brakeTextureSize * 0.5f, brakeTextureSize, brakeTextureSize);

		//declare a new variable that gets cleared out each frame.
		Vector2 thisTouch = new Vector2();
		//lets us know whether or not to apply friction to the
		//velocity on this frame or not.
		bool frictionEnabled = true;
		
		// Touches only count while grounded. In the air there is no control and only air friction
		// applies.
		if(thisCharacter.isGrounded) {
			
			//loop through all active touches so we can multi-touch.
			foreach (Touch touch in Input.touches) {
				
				//we need to invert the screen coordinates because
				//of the way the GUI class handles it.
				thisTouch.x = touch.position.x;
				// Touch y runs upward and GUI y runs downward, so the touch is flipped to hit-test
				// the GUI rectangles.
				thisTouch.y = (Screen.height - touch.position.y);
				
				//if the player is pressing the throttle
				if(throttleRect.Contains(thisTouch)) {
					// Holding either pad suppresses ground friction for this frame.
					frictionEnabled = false;
					velocity += accelerationForward * Time.deltaTime;
				}
				//if the player is pressing the brake
				if(brakeRect.Contains(thisTouch)) {
					// Braking uses the stronger rate while still moving forward. Once velocity is
					// negative, the weaker reverse rate applies.
					frictionEnabled = false;
					//if the velocity is still positive - apply the acceleration.
					if(velocity >= 0)
						velocity += accelerationBrake * Time.deltaTime;
					else //if not - we're heading the wrong direction, reverse is a different value.
					velocity += accelerationReverse * Time.deltaTime;
				}
			}	
			
		} else {
			//apply the air friction multiplier because we're in the air.
			velocity *= Mathf.Pow(
					10f, Mathf.Log(
			               airFrictionMultiplier) * Time.deltaTime);
		}
		
		//we don't always want the ground friction being applied,
		//it should only be applied when not accelerating.
		if(frictionEnabled && thisCharacter.isGrounded)
			velocity *= Mathf.Pow(
				      10f, Mathf.Log(
				             groundFrictionMultiplier) * Time.deltaTime);
		
		//clamp the velocity value to keep it in range.
		velocity = Mathf.Clamp(velocity, velocityMinMax.x, velocityMinMax.y);
		
		//move the player along the Z axis, which is the forward axis.
		movement = thisTransform.TransformDirection(
					new Vector3(0f, 0f, velocity));
			
		//add gravity
		movement.y += Physics.gravity.y;
		//and finally, move the character.
		thisCharacter.Move(movement * Time.deltaTime);
	}

}
