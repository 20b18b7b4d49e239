/*
 * Draws the main menu in a 640x960 portrait layout using named styles from guiSkin. Three buttons
 * load measuring scenes by name, one asks for a review through the EtceteraAndroid plugin, and one
 * swaps this menu for the credits object.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class MenuSelection : MonoBehaviour
{
	public GUISkin guiSkin;

	private float rHorizontal;

	private float rVertical;
	
	public Rect bt01Rect;

	public Rect bt02Rect;

	public Rect bt03Rect;

	public Rect bt04Rect;

	public Rect bt05Rect;

	public Rect bt06Rect;

	public Rect bt07Rect;

	public GameObject menuMoreApp;

	public GameObject menuCreditsApp;

	public MenuSelection()
	{
		this.rHorizontal = 640;
		this.rVertical = 960;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f * Screen.width / this.rHorizontal, 1f * Screen.height / this.rVertical, 1f));
		GUI.skin = this.guiSkin;


				if (GUI.Button(new Rect(this.bt01Rect), string.Empty, "bt01"))
				{
					Application.LoadLevel("LaserRulers");
				}
				if (GUI.Button(new Rect(this.bt02Rect), string.Empty, "bt02"))
				{
					Application.LoadLevel("gyroHor");
				}
				if (GUI.Button(new Rect(this.bt03Rect), string.Empty, "bt03"))
				{
					Application.LoadLevel("gyroVert");
				}
				if (GUI.Button(new Rect(this.bt06Rect), string.Empty, "bt06"))
				{
					// The reset runs before every request; the request passes a question, a
					// message and a package-style app identifier.
					EtceteraAndroid.resetAskForReview();
					EtceteraAndroid.askForReviewNow("Do you want more new features ?",
                                  				"Please send 5 stars, this will motivate. Thx",
                                 				"com.Jalrerel.LaserMeter");
				}
				if (GUI.Button(new Rect(this.bt07Rect), string.Empty, "bt07"))
				{
					this.menuCreditsApp.active = true;
					// Deactivating this object stops its OnGUI, so the menu disappears while the
					// credits show.
					this.gameObject.active = false;
				}

			}
	}
