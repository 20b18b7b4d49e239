// Jobs 1 to 9: splash, main menu and laser ruler. Taps use the places that README.md gives.
using System.Linq;
using UnityEngine;
using Xunit;

public class RulerTests
{
	[Fact]
	public void SplashLoadsTheMenuAfterHalfASecond()
	{
		// Program.Start is called without Play.Load, so the splash runs from the program's own
		// start. The level is still Splash at 0.4 seconds and MenuSelection by 0.6.
		Program.Start();
		Play.Run("wait 0.4");
		Assert.Equal("Splash", Engine.level);
		Play.Run("wait 0.2");
		Assert.Equal("MenuSelection", Engine.level);
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes()
	{
		foreach (var button in new[] { (210, "LaserRulers"), (330, "gyroHor"), (450, "gyroVert") })
		{
			// The menu is rebuilt for each button because the previous tap left it for another
			// scene.
			Play.Scene("MenuSelection");
			Play.Run("tap 320 " + button.Item1, "wait 1");
			Assert.Equal(button.Item2, Engine.level);
		}
	}

	[Fact]
	public void MenuShowsTheReviewPromptAndTheCredits()
	{
		Play.Scene("MenuSelection");
		// The tap at 320 570 writes both the reset and the review prompt to the console. The tap
		// at 320 690 then swaps the selection panel for menuCreditsApp.
		string output = Play.Output("tap 320 570");
		Assert.Contains("Review prompt reset", output);
		Assert.Contains("Review prompt: 'Do you want more new features ?' 'Please send 5 stars, this will motivate. Thx' for com.Jalrerel.LaserMeter", output);
		Play.Run("tap 320 690");
		Assert.True(Play.Active("menuCreditsApp"));
		Assert.False(Play.Active("MenuSelection"));
	}

	[Fact]
	public void ReadingShowsCentimetresInchesAndTheCursor()
	{
		Play.Scene("LaserRulers");
		// Each tuple holds a point's z, then the centimetres, the inches and the cursor's y. Ten
		// units make a centimetre, and inches are rounded to the nearest whole number: 512 is 51.2
		// cm, and 51.2 / 2.54 = 20.16 gives 20, while 500 gives 19.69, which also rounds to 20.
		// Between 500 (-190) and 512 (-186.88) the cursor moves 0.26 per unit, and 3000 and 0 sit
		// at 320 and -321.
		foreach (var reading in new[] { (500, "50", "20", -190f), (512, "51", "20", -186.88f), (3000, "300", "118", 320f), (0, "0", "0", -321f) })
		{
			Play.Run("place point 0 0 " + reading.Item1, "wait 0.03");
			Assert.Equal(reading.Item2 + " CM", Play.Text("textCm"));
			Assert.Equal(reading.Item2 + " CM", Play.Get<TextMesh>("text3dCm").text);
			Assert.Equal(reading.Item3 + " INCH", Play.Text("textInch"));
			Assert.Equal(reading.Item3 + " INCH", Play.Get<TextMesh>("text3dInch").text);
			Assert.Equal(reading.Item4, Play.Get<GUITexture>("curseur").pixelInset.y, 3);
		}
	}

	[Fact]
	public void RecStoresTheReadingOnceAndShowsTheRecordMenu()
	{
		Play.Scene("LaserRulers");
		// Rec at 550 900 keeps the 512 reading. Moving the point to 1000 afterwards turns the live
		// text to 100 CM but leaves the stored 51 and 20 as they were.
		Play.Run("place point 0 0 512", "tap 550 900", "wait 0.1", "place point 0 0 1000", "wait 0.1");
		Assert.Equal(51, PlayerPrefs.GetInt("cm", 0));
		Assert.Equal(20, PlayerPrefs.GetInt("inch", 0));
		Assert.Equal("100 CM", Play.Text("textCm"));
		Assert.True(Play.Active("menuRecord"));
	}

	[Fact]
	public void RecordMenuShowsTheStoredReadingSharesAndCloses()
	{
		Play.Scene("LaserRulers");
		Play.Run("place point 0 0 512", "tap 550 900", "wait 0.03");
		// Right after Rec the record texts still read 0. They show the stored reading only after a
		// further 0.03 seconds.
		Assert.Equal("0 CM", Play.Text("recordCm"));
		Assert.Equal("0 INCH", Play.Text("recordInch"));
		Play.Run("wait 0.03");
		Assert.Equal("51 CM", Play.Text("recordCm"));
		Assert.Equal("20 INCH", Play.Text("recordInch"));
		Assert.Contains("Opening URL http://apps.example/apps/", Play.Output("tap 320 343"));
		Assert.Contains("E-mail composer: to '', subject 'Laser Meter - NEW APP', HTML body 'Transform your smartphone", Play.Output("tap 320 463"));
		// The tap at 589 215 closes the record menu together with its texts.
		Play.Run("tap 589 215");
		Assert.False(Play.Active("menuRecord"));
		Assert.False(Play.Active("recordCm"));
	}

	[Fact]
	public void UnitButtonsShowTheirTexts()
	{
		Play.Scene("LaserRulers");
		Play.Run("tap 250 900");
		// The unit buttons exclude each other: 250 900 shows only the inch texts and 90 900 only
		// the centimetre texts, for both the GUI and the 3D text.
		Assert.Equal(new[] { false, true, false, true }, new[] { "textCm", "textInch", "text3dCm", "text3dInch" }.Select(Play.Active));
		Play.Run("tap 90 900");
		Assert.Equal(new[] { true, false, true, false }, new[] { "textCm", "textInch", "text3dCm", "text3dInch" }.Select(Play.Active));
	}

	[Fact]
	public void InfoButtonShowsThenHidesTheOptions()
	{
		Play.Scene("LaserRulers");
		Play.Run("tap 550 900");
		// With the record menu open, the info tap hides that menu, plays the options animation and
		// enables the black background. A second tap hides the options, the background and the
		// instructions.
		string output = Play.Output("tap 560 50");
		Assert.Contains("options plays animation ecranNormal", output);
		Assert.True(Play.Active("options"));
		Assert.True(Play.Get<GUITexture>("fondNoir").enabled);
		Assert.False(Play.Active("menuRecord"));
		Play.Run("tap 560 50");
		Assert.False(Play.Active("options"));
		Assert.False(Play.Get<GUITexture>("fondNoir").enabled);
		Assert.False(Play.Active("ecranInstructions"));
	}

	[Fact]
	public void MenuButtonGoesBack()
	{
		Play.Scene("LaserRulers");
		Play.Run("tap 80 50");
		Assert.Equal("MenuSelection", Engine.level);
	}

	[Fact]
	public void TorchCallsSwitchTheTorch()
	{
		Play.Scene("LaserRulers");
		MenuiPhone menu = Play.Get<MenuiPhone>("MenuiPhone");
		// The torch coroutines are started directly, and their effect is checked without running a
		// frame in between.
		menu.StartCoroutine(menu.lightOn());
		Assert.True(Play.Active("torchOn") && !Play.Active("torchOff") && menu.activeLight);
		menu.StartCoroutine(menu.lightOff());
		Assert.True(!Play.Active("torchOn") && Play.Active("torchOff") && !menu.activeLight);
	}
}
