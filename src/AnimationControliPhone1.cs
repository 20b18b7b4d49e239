/*
 * Each frame, shows the centimetre and inch values stored in PlayerPrefs under "cm" and "inch", or
 * 0 if absent, on two GUIText labels. OnGUI draws three buttons on a 640 by 960 layout scaled to
 * the screen: one opens a URL, one calls Share, and one deactivates menuRecord with its children.
 */
using UnityEngine;

[System.Serializable]
public class AnimationControliPhone1 : MonoBehaviour {
	public GUIText texte;
	public GUIText texteInch;
	
	public GUISkin  guiSkin;
	public Vector2 RecPos;
	public Vector2 BtnPos;
	public Vector2 BtnClosePos;
	private float rHorizontal = 640;
	private float rVertical = 960;

	public GameObject menuRecord;
	
	
	public void  Awake ()
	{
		texte.guiText.text="Distance";
			texteInch.guiText.text="Distance";
	}
	
	public void  Update (){	
	
		// The default 0 shows "0 CM" before any value has been saved.
		var distanceCm =PlayerPrefs.GetInt("cm",0);
		var distanceInch =PlayerPrefs.GetInt("inch",0);

	 	var distanceSaveCm =distanceCm.ToString("0");
	 	var distanceSaveInch =distanceInch.ToString("0");
	
	 
	 	
	 	texte.guiText.text=distanceSaveCm+ " CM";

	 	texteInch.guiText.text=distanceSaveInch+ " INCH";
	}
	

	public void  OnGUI (){
	
		// Scales GUI coordinates so rectangles laid out for 640 by 960 fill any screen; at 1280 by
		// 1920 every rectangle doubles.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(1f* Screen.width / rHorizontal , 1f* Screen.height / rVertical, 1f));
	
		// set the current GUI skin
		// See more about GUI skins, here http://unity3d.com/support/documentation/Components/class-GUISkin.html
		GUI.skin= guiSkin;

		if (GUI.Button (new Rect(BtnPos.x, BtnPos.y, 420, 86), "", "")) 
		{
			Application.OpenURL("http://apps.example/apps/");
		}
		if (GUI.Button (new Rect(RecPos.x, RecPos.y, 420, 86), "", "")) 
		{
			
			Share();
		}
	
		if (GUI.Button (new Rect(BtnClosePos.x, BtnClosePos.y, 58, 30),"", "close2")) 
		{
			menuRecord.SetActiveRecursively(false);		
		}
	
	}
	
	public void Share ()
	{
			EtceteraAndroid.showEmailComposer("","Laser Meter - NEW APP", "Transform your smartphone into a Laser Meter. Uses Augmented Reality. Available on google Play - click <a href='https://play.google.com/store/apps/details?id=com.Jalrerel.LaserMeter'>here</a>", true);
	}

	
}
