/*
 * Each frame, measures the distance from RecoCamera to point, shows it in centimetres and inches
 * on two GUIText and two TextMesh labels, and slides the curseur texture vertically with it. When
 * saving is set, the next Update writes both values to the PlayerPrefs keys "cm" and "inch", which
 * AnimationControliPhone1 reads back.
 */
using UnityEngine;

[System.Serializable]
public class AnimationControliPhone : MonoBehaviour {
	public GameObject RecoCamera;
	public GUIText texte;
	public GUIText texteInch;
	public TextMesh text3d;
	public TextMesh text3dInch;
	public GameObject point;
	private float rHorizontal = 640;
	private float rVertical = 960;
	public static bool btnCm = false;
	/// <summary>
	/// Public and static, so it can be raised without a reference to this component; Update clears
	/// it after one write.
	/// </summary>
	public static bool saving = false;
	public GUITexture curseur;
	public int curseurMin=-324;
	public int curseurMax=321;
	
	
	public void  Awake (){
		texte.guiText.text="Distance";
		texteInch.guiText.text="Distance";
		
		text3d.text="Distance";
		text3dInch.text="Distance";
		btnCm=true;

		Rect inset = curseur.pixelInset;
		inset.y=curseurMin;
		curseur.pixelInset=inset;
	saving=false;
	}

	public void  Update (){
		float distance = Vector3.Distance(RecoCamera.transform.position,point.transform.position);
		// Distance is divided by 10 for the CM label and by 25.4 for the INCH label. For example, a
		// distance of 500 gives "50 CM" and "20 INCH".
		float distanceCm =distance/10;
	 	var distanceTexte =distanceCm.ToString("0");
		float distanceInch =distance/25.4f;
	 	var distanceTexteInch =distanceInch.ToString("0");
	 	
	 	print(distance.ToString("0") );
	 	
	 	texte.guiText.text=distanceTexte+ " CM";
	 	text3d.text=distanceTexte+ " CM";
	 	
	 	texteInch.guiText.text=distanceTexteInch+ " INCH";
	 	text3dInch.text=distanceTexteInch+ " INCH";

		Rect inset = curseur.pixelInset;
		// y rises 2.6 per centimetre from -320, so 50 cm gives -190; the checks below turn
		// anything at or below -320 into -321 and anything at or above 319 into 320.
		inset.y=-320+distanceCm*2.6f;
		curseur.pixelInset=inset;
		if (curseur.pixelInset.y <= -320) {
		    inset = curseur.pixelInset;
		    inset.y=-321;
		    curseur.pixelInset=inset;
		}
		if (curseur.pixelInset.y >= 319) {
		    inset = curseur.pixelInset;
		    inset.y=320;
		    curseur.pixelInset=inset;
		}
	if (saving){
		PlayerPrefs.SetInt("cm",(int)distanceCm);
		PlayerPrefs.SetInt("inch",(int)distanceInch);
	
		saving=false;
		}
	
	
	
	}
	
		public void  OnGUI (){
	
	}
	
}
