// Jobs 20 to 24: the first-person view on the "gyroHor" scene's player.
using System.Reflection;
using UnityEngine;
using Xunit;

public class ViewTests
{
	static Transform Player { get { return Play.Find("Player").transform; } }

	static FPV_GyroscopeAccelerometerScript Gyro { get { return Play.Get<FPV_GyroscopeAccelerometerScript>("Player"); } }

	static FPV_ThrottleAndBrakeScript Throttle { get { return Play.Get<FPV_ThrottleAndBrakeScript>("Player"); } }

	// The speed that the throttle script keeps to itself.
	static float Speed
	{
		// The field is private, so it is read by reflection. If the field is missing, GetField
		// returns null and the call on it throws.
		get { return (float)typeof(FPV_ThrottleAndBrakeScript).GetField("velocity", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Throttle); }
	}

	[Fact]
	public void AccelerometerViewSettlesWithTheHorizonPitch()
	{
		// Load does not run the first frame, so this wait runs the very first frame and catches
		// the start of the settling.
		Play.Load("gyroHor");
		Play.Run("wait 0.03");
		float first = Player.rotation.eulerAngles.x;
		Play.Run("wait 2");
		Assert.Equal(new Vector3(333.4f, 0f, 0f).ToString(), Player.rotation.eulerAngles.ToString());
		// The first frame covers a quarter of the 26.57-degree pitch: 360 - 6.64 = 353.36. After 2
		// seconds the view rests at 333.4.
		Assert.Equal(360f - 26.57f * 0.25f, first, 1);
		// The values -0.342 and -0.94 are the sine and cosine of 20 degrees, a roll of about 20
		// that the view settles into.
		Play.Run("accel -0.342 -0.94 0", "wait 2");
		Assert.InRange(Player.rotation.eulerAngles.z, 15f, 25f);
	}

	[Fact]
	public void GyroscopeViewHasOneMappingForEachOrientation()
	{
		Vector3[] ups = new Vector3[4];
		for (int i = 0; i < 4; i++)
		{
			// Each pass rebuilds the scene with an identity gyro reading and one of the four
			// orientation values, 0 to 3.
			Play.Scene("gyroHor", "gyro 0 0 0 1", "screen 640 960 " + (ScreenOrientation)i);
			Play.Run("accel 1 0 0", "wait 0.1");
			// Every orientation maps forward to straight down; only the up vector differs.
			Assert.Equal(new Vector3(0f, -1f, 0f).ToString(), Player.TransformDirection(Vector3.forward).ToString());
			ups[i] = Player.up;
		}
		// Orientations 0 and 1 have opposite up vectors, as do 2 and 3, while 0 and 2 stand at
		// right angles.
		Assert.Equal(-1f, Vector3.Dot(ups[0], ups[1]), 3);
		Assert.Equal(-1f, Vector3.Dot(ups[2], ups[3]), 3);
		Assert.Equal(0f, Vector3.Dot(ups[0], ups[2]), 3);
	}

	[Fact]
	public void MouseTurnsTheViewInTheEditor()
	{
		Play.Load("gyroHor");
		Application.isEditor = true;
		Gyro.useMouseWhileInEditor = true;
		// One wait with Mouse X at 10 leaves yawOffset at 20, and it stays there once the axis is
		// back at 0.
		Input.axes["Mouse X"] = 10f;
		Play.Run("wait 0.03");
		Assert.NotEqual(0f, Player.rotation.eulerAngles.y);
		Input.axes["Mouse X"] = 0f;
		Play.Run("wait 0.1");
		Assert.Equal(20f, Gyro.yawOffset, 3);
	}

	[Fact]
	public void AngleConstraintClampsAndYawOffsetWraps()
	{
		Play.Scene("gyroHor");
		Gyro.angleConstraint = new Vector3(10f, 180f, 180f);
		// A yawOffset of 200 wraps to 200 - 360 = -160, read as yaw 200. A pitch limit of 10 holds
		// the settled pitch to 10 degrees, read as 350.
		Gyro.yawOffset = 200f;
		Play.Run("wait 2");
		Assert.Equal(-160f, Gyro.yawOffset);
		Assert.Equal(new Vector3(350f, 200f, 0f).ToString(), Player.rotation.eulerAngles.ToString());
	}

	// Holds the given pads at 640x960 (throttle at 512 768, brake at 128 768) until the speed is in range.
	static void Drive(string touch, float min, float max)
	{
		Play.Run(touch);
		// Frames run until the speed falls inside the range, for at most 300 frames, and then the
		// touch is released.
		for (int frames = 0; frames < 300 && (Speed < min || Speed > max); frames++)
			Engine.Frame();
		Play.Run("release");
	}

	// The yawOffset change over one frame against sin(roll - dead zone) x 120 x the speed fraction.
	static void AssertSteers(bool expected)
	{
		// The velocity is read before the frame, and the expected change is built from that
		// velocity.
		Vector3 velocity = Play.Get<CharacterController>("Player").velocity;
		float yaw = Gyro.yawOffset;
		Engine.Frame();
		float forward = Player.InverseTransformDirection(velocity).z, roll = Player.rotation.eulerAngles.z;
		// The forward speed is clamped to 2..6, reduced by 2 and divided by 4. A speed of 2 or
		// less gives no steering and 6 or more gives the full rate; 5 gives 0.75 and -5 gives
		// -0.75.
		float fraction = Mathf.Sign(forward) * (Mathf.Clamp(Mathf.Abs(forward), 2f, 6f) - 2f) / 4f;
		// At 20 degrees of roll and a fraction of 0.75, the rate is sin(15) x 120 x 0.75, about
		// 23.3 degrees per second, times the step.
		float change = expected ? -Mathf.Sin((roll - 5f) * Mathf.Deg2Rad) * 120f * fraction * Program.Step : 0f;
		Assert.Equal(yaw + change, Gyro.yawOffset, 4);
		// This parses as (change != 0f) == expected.
		Assert.True(change != 0f == expected);
	}

	[Fact]
	public void SteeringTurnsRollIntoYawByForwardSpeed()
	{
		Play.Scene("gyroHor", "accel -0.342 -0.94 0");
		Play.Run("wait 1");
		// At rest the fraction is 0, so roll alone does not steer.
		AssertSteers(false);
		Drive("touch 512 768", 4f, 6f);
		AssertSteers(true);
		// Braking into reverse flips the sign of the fraction, and the view still steers.
		Drive("touch 128 768", -6f, -4f);
		AssertSteers(true);
	}

	[Fact]
	public void SteeringNeedsRollBeyondTheDeadZoneAndTheGround()
	{
		// A reading of -0.05 against -1 is a roll of about 2.9 degrees, inside the 5-degree dead
		// zone.
		Play.Scene("gyroHor", "accel -0.05 -1 0");
		Drive("touch 512 768", 4f, 6f);
		AssertSteers(false);
		Play.Run("accel -0.342 -0.94 0", "wait 1");
		Drive("touch 512 768", 9f, 11f);
		// Lifted to y 5, the player is off the ground and does not steer until
		// allowSteeringWhileNotGrounded is set.
		Play.Run("place Player 0 5 0", "wait 0.03");
		AssertSteers(false);
		Play.Get<FPV_SteeringWheelScript>("Player").allowSteeringWhileNotGrounded = true;
		AssertSteers(true);
	}

	[Fact]
	public void ThrottleSpeedsUpAndMovesForward()
	{
		Play.Scene("gyroHor");
		Play.Run("touch 512 768", "wait 1");
		// One second of throttle brings the speed to 7.
		Assert.Equal(7f, Speed, 3);
		Assert.True(Player.position.z > 2f);
		Assert.Equal(0f, Player.position.y);
		Play.Scene("gyroHor");
		// Absolute coordinates with the centre on the same pixel give the same speed.
		Throttle.useRelativeScreenCoordinates = false;
		Throttle.throttleCenter = new Vector2(512f, 768f);
		Play.Run("touch 512 768", "wait 1");
		Assert.Equal(7f, Speed, 3);
	}

	[Fact]
	public void BrakeReversesAndFrictionSlows()
	{
		Play.Scene("gyroHor");
		Play.Run("touch 512 768", "wait 1", "release", "wait 1");
		// One second of ground friction multiplies the speed by 10^ln 0.8, about 0.598, so 7 falls
		// to about 4.19.
		Assert.Equal(7f * Mathf.Pow(10f, Mathf.Log(0.8f)), Speed, 2);
		Play.Run("touch 128 768", "wait 0.2");
		// Braking removes 12 per second, which is 2.4 in 0.2 seconds.
		Assert.Equal(7f * Mathf.Pow(10f, Mathf.Log(0.8f)) - 2.4f, Speed, 2);
		Play.Run("wait 1");
		float reversing = Speed;
		Play.Run("wait 0.5");
		// Once reversing, the speed falls by 2 per second until it holds at -10.
		Assert.Equal(reversing - 1f, Speed, 3);
		Play.Run("wait 6");
		Assert.Equal(-10f, Speed);
		Assert.True(Player.position.z < 0f);
	}

	[Fact]
	public void AirHasOnlyAirFrictionAndGravityBringsItDown()
	{
		Play.Scene("gyroHor");
		Play.Run("touch 512 768", "wait 1", "place Player 0 20 0", "wait 0.03");
		float speed = Speed;
		Play.Run("wait 1");
		// Air friction multiplies the speed by 10^ln 0.9, about 0.785 per second. Meanwhile the
		// player drops from 20 to between 10 and 19, and later lands at 0.
		Assert.Equal(speed * Mathf.Pow(10f, Mathf.Log(0.9f)), Speed, 2);
		Assert.InRange(Player.position.y, 10f, 19f);
		Play.Run("wait 10");
		Assert.Equal(0f, Player.position.y);
		Assert.True(Play.Get<CharacterController>("Player").isGrounded);
	}

	[Fact]
	public void HitsThatAreNotMostlyDownwardBleedSpeed()
	{
		Play.Scene("gyroHor");
		Play.Run("touch 512 768", "wait 4");
		// At 7 per second, 4 seconds of throttle would reach 28. The range of 10 to 16 shows that
		// speed has been lost.
		Assert.InRange(Speed, 10f, 16f);
	}

	[Fact]
	public void ConstrainKeepsPitchWithinMaxAngle()
	{
		Play.Scene("gyroHor");
		// Pitches of 74.48, -45.52 and 55.66 degrees before the horizon pitch give 60, 300 and 30.
		foreach (var pitch in new[] { ("0 -0.2677 -0.9635", 60f, 45f), ("0 -0.7004 0.7138", 300f, 315f), ("0 -0.5641 -0.8258", 30f, 30f) })
		{
			Play.Run("accel " + pitch.Item1, "wait 2");
			Assert.Equal(pitch.Item2, Player.rotation.eulerAngles.x, 0);
			// The View's pitch stays within 45 degrees of level: 60 becomes 45, 300 becomes 315,
			// and 30 is kept.
			Assert.Equal(pitch.Item3, Play.Find("View").transform.rotation.eulerAngles.x, 0);
		}
	}

	[Fact]
	public void CopyFollowsThePlayerEveryFrame()
	{
		Play.Scene("gyroHor", "accel -0.342 -0.94 0");
		for (int frame = 0; frame < 5; frame++)
		{
			Play.Run("wait 0.03");
			// The View copies the player's rotation exactly on every frame.
			Assert.Equal(Player.rotation, Play.Find("View").transform.rotation);
		}
	}
}
