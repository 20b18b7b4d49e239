// The scenes that the scripts load by name, built plainly as a scene would hold them: each field the
// scripts read is set, art and sound are blank placeholders. Rects lie in each script's own space
// (640x960 for the portrait scripts, 960x640 for the tool buttons, screen pixels for BoutonLight and
// MenuSettings); README.md tells where they fall on the 640x960 screen.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Engine.Load clears the object list and sets level before calling this, and each GameObject
	/// built below adds itself to that list, so these objects make up the whole scene. Creation
	/// order is the order in which Engine.Frame sends the scripts their messages. Since the first
	/// GUI.Button a tap hits uses the tap up, it is also the order in which overlapping buttons get
	/// a tap.
	/// </summary>
	public static void Build(string name)
	{
		// Program.Start loads "Splash" first. "gyroHor" and "gyroVert" build the same objects, and
		// any other name throws ArgumentException out of Engine.Load.
		if (name == "Splash")
			Create("Preload").AddComponent<PreloadScriptIphone2>();
		else if (name == "MenuSelection")
			Menu();
		else if (name == "LaserRulers")
			Ruler();
		else if (name == "gyroHor" || name == "gyroVert")
			Tools();
		else
			throw new ArgumentException("No scene named " + name);
	}

	static void Menu()
	{
		MenuSelection menu = Create("MenuSelection").AddComponent<MenuSelection>();
		menu.guiSkin = new GUISkin();
		menu.bt01Rect = new Rect(120f, 160f, 400f, 100f);
		menu.bt02Rect = new Rect(120f, 280f, 400f, 100f);
		menu.bt03Rect = new Rect(120f, 400f, 400f, 100f);
		menu.bt06Rect = new Rect(120f, 520f, 400f, 100f);
		menu.bt07Rect = new Rect(120f, 640f, 400f, 100f);
		menu.menuMoreApp = Create("menuMoreApp");
		// Both panels start inactive, which Program shows in each one's state line.
		menu.menuMoreApp.active = false;
		menu.menuCreditsApp = Create("menuCreditsApp");
		menu.menuCreditsApp.active = false;
	}

	static void Ruler()
	{
		// One GUISkin object is shared by the record menu and MenuiPhone.
		GUISkin skin = new GUISkin();
		GameObject camera = Create("RecoCamera"), point = Create("point");
		// The point sits 500 units along +z from the camera, which stays at the origin with
		// identity rotation.
		point.transform.position = new Vector3(0f, 0f, 500f);

		GameObject record = Create("menuRecord");
		AnimationControliPhone1 recordMenu = record.AddComponent<AnimationControliPhone1>();
		// Passing record as the parent makes these texts children of menuRecord, so
		// SetActiveRecursively on menuRecord reaches them too.
		recordMenu.texte = Text("recordCm", record);
		recordMenu.texteInch = Text("recordInch", record);
		recordMenu.guiSkin = skin;
		recordMenu.BtnPos = new Vector2(110f, 300f);
		recordMenu.RecPos = new Vector2(110f, 420f);
		recordMenu.BtnClosePos = new Vector2(560f, 200f);
		recordMenu.menuRecord = record;

		AnimationControliPhone reading = Create("AnimationControl").AddComponent<AnimationControliPhone>();
		reading.RecoCamera = camera;
		reading.point = point;
		// These texts, the meshes and the cursor have no parent, so switching menuRecord on or off
		// does not reach them.
		reading.texte = Text("textCm", null);
		reading.texteInch = Text("textInch", null);
		reading.text3d = Create("text3dCm").AddComponent<TextMesh>();
		reading.text3dInch = Create("text3dInch").AddComponent<TextMesh>();
		reading.curseur = Create("curseur").AddComponent<GUITexture>();

		// Script adds an AudioSource ahead of the script, so the script's audio property finds
		// one. Objects made with Create and AddComponent alone, such as AnimationControl, have
		// none, and audio gives null for them.
		MenuiPhone menu = Script<MenuiPhone>("MenuiPhone", null);
		menu.guiSkin = skin;
		menu.torchOn = Create("torchOn");
		menu.torchOff = Create("torchOff");
		// MenuiPhone gets the GameObjects behind the reading's own components, so both scripts
		// work on one set of objects.
		menu.textCm = reading.texte.gameObject;
		menu.textInch = reading.texteInch.gameObject;
		menu.text3dCm = reading.text3d.gameObject;
		menu.text3dInch = reading.text3dInch.gameObject;
		// The record menu and MenuiPhone hold the same menuRecord object.
		menu.menuRecord = record;
		menu.bip2 = Clip("bip2");
		menu.options = Create("options");
		// The Animation component gives options.animation a value, and its Play only prints the
		// animation's name.
		menu.options.AddComponent<Animation>();
		menu.fondNoir = Create("fondNoir").AddComponent<GUITexture>();
		menu.ecranInstructions = Create("ecranInstructions");
		menu.btBackRect = new Rect(20f, 20f, 120f, 60f);
		menu.infoRect = new Rect(500f, 20f, 120f, 60f);
		menu.CmPos = new Vector2(20f, 860f);
		menu.cmRect = new Rect(0f, 0f, 140f, 80f);
		menu.RecTex = new Texture[] { Texture("cm"), Texture("cmOff") };
		menu.InchPos = new Vector2(180f, 860f);
		menu.inchRect = new Rect(0f, 0f, 140f, 80f);
		menu.InchTex = new Texture[] { Texture("inch"), Texture("inchOff") };
		menu.RecPos = new Vector2(480f, 860f);
		menu.recRect = new Rect(0f, 0f, 140f, 80f);
	}

	static void Tools()
	{
		// One clip is shared by most buttons of this scene; each printed PlayOneShot line starts
		// with the playing object's name, which tells them apart.
		AudioClip click = Clip("click");
		boutonsBas tools = Script<boutonsBas>("boutonsBas", null);
		// The three tool buttons sit side by side in the 960-wide space: 60 to 300, 360 to 600 and
		// 660 to 900.
		tools.btCompass = new Rect(60f, 520f, 240f, 90f);
		tools.btHor = new Rect(360f, 520f, 240f, 90f);
		tools.btVert = new Rect(660f, 520f, 240f, 90f);
		tools.CompassUtil = Create("CompassUtil");
		tools.HorUtil = Create("HorUtil");
		tools.VertUtil = Create("VertUtil");
		tools.btText01 = Texture("compass");
		tools.btText01Roll = Texture("compassRoll");
		tools.btText02 = Texture("horizontal");
		tools.btText02Roll = Texture("horizontalRoll");
		tools.btText03 = Texture("vertical");
		tools.btText03Roll = Texture("verticalRoll");
		tools.sonBouton = click;

		MenuSettings panel = Script<MenuSettings>("settings", null);
		// settings is the panel's own object, which the panel and BoutonInfo both hold. boutons is
		// an empty parent created after it, so it comes later in Engine's list.
		GameObject settings = panel.gameObject, boutons = Create("boutons");
		panel.settings = settings;
		panel.FondSettings = Create("FondSettings").AddComponent<GUITexture>();
		panel.FondSettingsText = Texture("settingsPage");
		panel.FondCreditsText = Texture("creditsPage");
		panel.OnRect = new Rect(340f, 300f, 100f, 60f);
		panel.OffRect = new Rect(460f, 300f, 100f, 60f);
		panel.OnRect02 = new Rect(340f, 380f, 100f, 60f);
		panel.OffRect02 = new Rect(460f, 380f, 100f, 60f);
		panel.OnRect03 = new Rect(340f, 460f, 100f, 60f);
		panel.OffRect03 = new Rect(460f, 460f, 100f, 60f);
		panel.OnRect04 = new Rect(340f, 540f, 100f, 60f);
		panel.OffRect04 = new Rect(460f, 540f, 100f, 60f);
		panel.appRect = new Rect(40f, 620f, 200f, 60f);
		panel.CreditsRect = new Rect(260f, 620f, 200f, 60f);
		panel.boutonCloseRect = new Rect(570f, 200f, 60f, 60f);
		panel.soundBouton = click;
		panel.soundBouton2 = Clip("click2");

		BoutonInfo info = Script<BoutonInfo>("BoutonInfo", null);
		info.boutons = boutons;
		info.boutonInfoRect = new Rect(840f, 20f, 100f, 60f);
		info.settings = settings;
		// BoutonInfo holds the panel's own GUITexture and page texture, so a change either script
		// makes to FondSettings lands on the one object.
		info.FondSettings = panel.FondSettings;
		info.FondSettingsText = panel.FondSettingsText;
		info.sonBouton = click;

		// The five buttons from here are children of boutons, so SetActiveRecursively on boutons
		// switches all of them. Engine skips their scripts while they are inactive.
		BoutonSettings settingsButton = Script<BoutonSettings>("BoutonSettings", boutons);
		settingsButton.boutons = boutons;
		settingsButton.boutonInfoRect = new Rect(30f, 100f, 180f, 60f);
		settingsButton.settings = settings;
		settingsButton.sonBouton = click;
		// BoutonLight is added without Script, so it gets no AudioSource and its audio property
		// gives null.
		BoutonLight light = Create("BoutonLight", boutons).AddComponent<BoutonLight>();
		light.boutons = boutons;
		light.boutonInfoRect = new Rect(20f, 300f, 120f, 90f);
		light.torchOn = Create("torchOn");
		light.torchOff = Create("torchOff");
		BoutonCam cam = Script<BoutonCam>("BoutonCam", boutons);
		cam.boutons = boutons;
		cam.boutonInfoRect = new Rect(240f, 100f, 180f, 60f);
		cam.sonBouton = Clip("shutter");
		BoutonCam1 close1 = Script<BoutonCam1>("BoutonCam1", boutons);
		close1.boutons = boutons;
		close1.boutonInfoRect = new Rect(450f, 100f, 180f, 60f);
		close1.sonBouton = click;
		BoutonCam2 close2 = Script<BoutonCam2>("BoutonCam2", boutons);
		close2.boutons = boutons;
		close2.boutonInfoRect = new Rect(660f, 100f, 180f, 60f);
		close2.sonBouton = click;

		controlSettings applied = Create("controlSettings").AddComponent<controlSettings>();
		applied.message = Create("message");
		applied.Gps = Create("Gps");
		applied.audioGB = Create("audio");
		// The script classes are in the global namespace, and that wins over the using directive,
		// so DateTime here names the script class, not System.DateTime.
		DateTime clock = Create("DateTime").AddComponent<DateTime>();
		clock.time = Text("time", null);
		clock.date = Text("date", null);
		GameObject red = Create("colorRed");
		// colorRed's object carries a GUIText, which its script's guiText property returns.
		red.AddComponent<GUIText>();
		red.AddComponent<colorRed>();
		boussoleNew compass = Create("boussoleNew").AddComponent<boussoleNew>();
		compass.target = Create("target").transform;
		// The compass target lies 100 units along +z from the origin.
		compass.target.position = new Vector3(0f, 0f, 100f);

		GameObject player = Create("Player");
		// CharacterController.Move sends OnControllerColliderHit to every component of Player,
		// these three scripts included, when a move would end below y 0. Player starts at the
		// origin.
		player.AddComponent<CharacterController>();
		player.AddComponent<FPV_GyroscopeAccelerometerScript>();
		player.AddComponent<FPV_SteeringWheelScript>();
		FPV_ThrottleAndBrakeScript pedals = player.AddComponent<FPV_ThrottleAndBrakeScript>();
		pedals.throttleTexture = Texture("throttle");
		pedals.brakeTexture = Texture("brake");
		FaceCamera face = Create("FaceCamera").AddComponent<FaceCamera>();
		// FaceCamera stands 10 units along +z from Player, whose transform it is given.
		face.transform.position = new Vector3(0f, 0f, 10f);
		face.Player = player.transform;
		GameObject view = Create("View");
		// AddComponent returns the new script, so its field is set in the same statement.
		view.AddComponent<FPV_CopyRotationScript>().rotationSourceObject = player;
		view.AddComponent<FPV_ConstrainRotationAxisScript>().maxAngle = new Vector3(45f, 180f, 180f);
	}

	/// <summary>
	/// Each object made here joins Engine.objects through the GameObject constructor and lasts
	/// until the next Load. A null parent leaves transform.parent null.
	/// </summary>
	static GameObject Create(string name, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	// An object with the script and an AudioSource for its sounds.
	static T Script<T>(string name, GameObject parent) where T : Component, new()
	{
		GameObject o = Create(name, parent);
		o.AddComponent<AudioSource>();
		return o.AddComponent<T>();
	}

	static GUIText Text(string name, GameObject parent)
	{
		return Create(name, parent).AddComponent<GUIText>();
	}

	static Texture2D Texture(string name)
	{
		// Art is a blank Texture2D carrying only its name, which Program prints for a GUITexture
		// that shows it.
		Texture2D texture = new Texture2D();
		texture.name = name;
		return texture;
	}

	static AudioClip Clip(string name)
	{
		// Sounds carry only a name, which AudioSource.PlayOneShot prints after the playing
		// object's name.
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}
}
