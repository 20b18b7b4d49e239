/*
 * Draws one button at boutonInfoRect on a 960 by 640 layout scaled to the screen; a press plays
 * sonBouton and at once deactivates boutons with its children.
 */
using UnityEngine;

[System.Serializable]
public class BoutonCam1 : MonoBehaviour 
{
	public GameObject boutons;
	public Rect boutonInfoRect;
	public AudioClip sonBouton;

	private float rHorizontal = 960f;
	private float rVertical = 640f;
	

	
	void Start ()
	{
		
	
	
	}


	void Update ()
	{
	
	
	}
	void OnGUI () 
	{	
		
	
		
	// sets the matrix to match the resolution scale
	GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(1f* Screen.width / rHorizontal , 1f* Screen.height / rVertical, 1f));

		
	
		if (GUI.Button(new Rect(boutonInfoRect),"","")) 	
		{
			
			audio.PlayOneShot(sonBouton);
			boutons.SetActiveRecursively(false);
	
		}
	
	}	
	

	
	}
