// Jobs 10 to 19: the tools screen. Taps use the places that README.md gives.
using System.Globalization;
using UnityEngine;
using Xunit;

public class ToolsTests
{
	[Fact]
	public void ToolBarSelectsOneToolAndSetsTheLevel()
	{
		Play.Scene("gyroHor");
		// The scene opens on the compass tool.
		Assert.True(Play.Active("CompassUtil") && !Play.Active("HorUtil") && !Play.Active("VertUtil"));
		// Each tap on the bar at y 847 shows one tool and sets Level: 120 gives the compass and 1,
		// 320 the horizontal tool and 2, 520 the vertical tool and 3.
		Play.Run("tap 320 847");
		Assert.True(!Play.Active("CompassUtil") && Play.Active("HorUtil") && !Play.Active("VertUtil"));
		Assert.Equal(2, controlSettings.Level);
		Play.Run("tap 520 847");
		Assert.True(!Play.Active("HorUtil") && Play.Active("VertUtil"));
		Assert.Equal(3, controlSettings.Level);
		// Tapping the vertical tool again while it is shown hides it, yet Level stays at 3.
		Play.Run("tap 520 847");
		Assert.False(Play.Active("VertUtil"));
		Assert.Equal(3, controlSettings.Level);
		Play.Run("tap 120 847");
		Assert.True(Play.Active("CompassUtil"));
		Assert.Equal(1, controlSettings.Level);
	}

	[Fact]
	public void InfoButtonShowsAndHidesTheButtons()
	{
		Play.Scene("gyroHor");
		Assert.False(Play.Active("boutons") || Play.Active("BoutonLight") || Play.Active("settings"));
		// The button at 593 75 shows and hides the button panel and the light button together.
		Play.Run("tap 593 75");
		Assert.True(Play.Active("boutons") && Play.Active("BoutonLight"));
		Play.Run("tap 593 75");
		Assert.False(Play.Active("boutons") || Play.Active("BoutonLight") || Play.Active("settings"));
	}

	[Fact]
	public void SettingsButtonOpensTheSettings()
	{
		Play.Scene("gyroHor");
		Play.Run("tap 593 75", "tap 80 195");
		Assert.True(Play.Active("settings"));
		// Opening the settings hides the button panel and the settings button.
		Assert.False(Play.Active("boutons") || Play.Active("BoutonSettings"));
	}

	[Fact]
	public void SettingsRowsSwitchAndCloseThePanel()
	{
		Play.Scene("gyroHor");
		// Column 390 switches rows on and column 510 switches them off. The rows are at y 330,
		// 410, 490 and 570.
		foreach (int x in new[] { 390, 510 })
		{
			foreach (int y in new[] { 330, 410, 490, 570 })
			{
				// After each row tap the panel is still up at 0.2 seconds and gone by 0.3, so it
				// is reopened for every row.
				Play.Run("tap 593 75", "tap 80 195", "wait 0.1", "tap " + x + " " + y, "wait 0.2");
				Assert.True(Play.Active("settings"));
				Play.Run("wait 0.1");
				Assert.False(Play.Active("settings"));
			}
			bool on = x == 390;
			// After a whole column, the location service, the compass and all three flags match
			// that column.
			Assert.Equal(on ? LocationServiceStatus.Running : LocationServiceStatus.Stopped, Input.location.status);
			Assert.Equal(new[] { on, on, on, on }, new[] { Input.compass.enabled, controlSettings.messageOn, controlSettings.GpsOn, controlSettings.AudioOn });
		}
	}

	[Fact]
	public void CreditsPageHidesTheRowsUntilAppOrClose()
	{
		Play.Scene("gyroHor");
		GUITexture background = Play.Get<GUITexture>("FondSettings");
		foreach (var button in new[] { (140, 650), (600, 230) })
		{
			// The tap at 360 650 turns the settings background into the credits page.
			Play.Run("tap 593 75", "tap 80 195", "wait 0.1", "tap 360 650");
			Assert.Equal("creditsPage", background.texture.name);
			// While the credits show, tapping the messages row at 390 410 leaves messageOn off.
			Play.Run("tap 390 410");
			Assert.False(controlSettings.messageOn);
			// Either 140 650 or 600 230 brings back the settings page and closes the panel.
			Play.Run("tap " + button.Item1 + " " + button.Item2, "wait 0.3");
			Assert.Equal("settingsPage", background.texture.name);
			Assert.False(Play.Active("settings"));
		}
	}

	[Fact]
	public void SettingsAreAppliedOnTheCompassTool()
	{
		Play.Scene("gyroHor");
		// The flags are set straight on controlSettings, and the tools show their effect within a
		// frame.
		controlSettings.messageOn = controlSettings.GpsOn = controlSettings.AudioOn = true;
		Play.Run("wait 0.03");
		Assert.True(Play.Active("message") && Play.Active("Gps") && Play.Active("audio"));
		// The horizontal tool hides the message and GPS objects while audio stays shown. Turning
		// audio off then hides it on the compass tool as well.
		Play.Run("tap 320 847", "wait 0.03");
		Assert.True(!Play.Active("message") && !Play.Active("Gps") && Play.Active("audio"));
		controlSettings.AudioOn = false;
		Play.Run("tap 120 847", "wait 0.03");
		Assert.True(Play.Active("message") && Play.Active("Gps") && !Play.Active("audio"));
		Play.Run("tap 520 847");
		// Even with Level at 3, loading gyroVert starts on the compass tool with the message and
		// GPS shown.
		Application.LoadLevel("gyroVert");
		Play.Run("wait 0.1");
		Assert.True(Play.Active("CompassUtil") && Play.Active("message") && Play.Active("Gps"));
	}

	[Fact]
	public void TorchButtonSwitchesOncePerTap()
	{
		Play.Scene("gyroHor");
		// Each tap flips the torch exactly once: the first turns it on and the second turns it
		// off.
		Play.Run("tap 593 75", "wait 0.03", "tap 80 345");
		Assert.True(Play.Active("torchOn") && !Play.Active("torchOff"));
		Play.Run("tap 80 345");
		Assert.True(!Play.Active("torchOn") && Play.Active("torchOff"));
	}

	[Fact]
	public void CameraAndCloseButtons()
	{
		Play.Scene("gyroHor");
		Play.Run("tap 593 75", "wait 0.03");
		string output = Play.Output("tap 220 195");
		Assert.Contains("BoutonCam plays sound shutter", output);
		Assert.Contains("Screenshot taken", output);
		BoutonCam cam = Play.Get<BoutonCam>("BoutonCam");
		// Close keeps the buttons for about a second: they are still up at 0.9 seconds and gone by
		// 1.0.
		cam.StartCoroutine(cam.Close());
		Play.Run("wait 0.9");
		Assert.True(Play.Active("boutons"));
		Play.Run("wait 0.1");
		Assert.False(Play.Active("boutons") || Play.Active("BoutonCam"));
		foreach (int x in new[] { 360, 500 })
		{
			// After Close, two info taps leave the panel shown.
			Play.Run("tap 593 75", "tap 593 75", "wait 0.03");
			Assert.True(Play.Active("boutons"));
			// Both 360 195 and 500 195 close the panel at once.
			Play.Run("tap " + x + " 195");
			Assert.False(Play.Active("boutons") || Play.Active("BoutonCam1"));
		}
	}

	[Fact]
	public void ClockShowsTimeAndDate()
	{
		Play.Scene("gyroHor");
		System.DateTime now = System.DateTime.Now;
		// The date and time are parsed as a 12-hour clock with no AM or PM. The gap to now is
		// therefore taken modulo 12 hours and must fall within 2 seconds.
		System.DateTime shown = System.DateTime.ParseExact(Play.Text("date") + " " + Play.Text("time"), "MM/dd/yyyy hh:mm:ss", CultureInfo.InvariantCulture);
		Assert.InRange((now - shown).TotalSeconds % (12 * 3600), 0, 2);
	}

	[Fact]
	public void CompassAndFaceCameraTurnToTheirTargets()
	{
		Play.Scene("gyroHor");
		Play.Run("place target 10 0 0", "place FaceCamera 0 0 -10", "wait 0.03");
		// A target at x 10 turns the compass to yaw 90. Moving the target to 0 10 10 gives a pitch
		// of 315, that is -45 degrees.
		Assert.Equal(90f, Play.Find("boussoleNew").transform.rotation.eulerAngles.y, 3);
		Assert.Equal(0f, Play.Find("FaceCamera").transform.rotation.eulerAngles.y, 3);
		Play.Run("place target 0 10 10", "wait 0.03");
		Assert.Equal(315f, Play.Find("boussoleNew").transform.rotation.eulerAngles.x, 3);
	}

	[Fact]
	public void ColorRedTurnsItsTextRed()
	{
		Play.Scene("gyroHor");
		Color color = Play.Get<GUIText>("colorRed").material.color;
		// The material of colorRed is pure red.
		Assert.Equal((1f, 0f, 0f), (color.r, color.g, color.b));
	}
}
