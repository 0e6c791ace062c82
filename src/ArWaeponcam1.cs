/*
 * Shows a weapon-selection panel on the right of the screen with one back button and five
 * selection buttons, each showing one showcase object and hiding the others in its group. Start
 * hides all nine showcase objects, so none is visible until a button is pressed. The back button
 * hides both weapon cameras and every showcase object, and turns mainCam on. Button rectangles use
 * the screen size captured in the constructor, while the panel texture uses the live Screen size.
 */
using UnityEngine;

[System.Serializable]
public class ArWaeponcam1 : MonoBehaviour
{
	public Texture armywepanmain;
	public GUISkin mySkin;
	
	
	
	/// <summary>
	/// Set once in the constructor, so the button layout keeps the size read at that moment even if
	/// the window size changes later.
	/// </summary>
	private float SW;
	private float SH;
	public AudioClip buttonClick;
	public GameObject mainCam;
	public GameObject ArmyCam;
	public GameObject weaponCam;
	public GameObject ArmyCamera;
	public GameObject Heli;
	public GameObject Perashoot;
	public GameObject Jeeps;
	public GameObject Rocket;
	public GameObject Gun;
	public GameObject AK;
	public GameObject gunEnemy;
	public GameObject FlameThrougherEnemy;
	public GameObject RifleEnemy;
	public ArWaeponcam1 ()
	{
		SW = Screen.width;
		SH = Screen.height;
	}

	// Use this for initialization
	
	public virtual void  Start ()
	{
		Heli.SetActive(false);
		Perashoot.SetActive(false);
		Jeeps.SetActive(false);
		AK.SetActive(false);
		Gun.SetActive(false);
		Rocket.SetActive(false);
		gunEnemy.SetActive(false);
		FlameThrougherEnemy.SetActive(false);
		RifleEnemy.SetActive(false);

	}
	
	// Update is called once per frame
	
	public virtual void  Update ()
	{
		
	}
	
	public virtual void  OnGUI ()
	{
		// The panel covers the right 30% of the width and spans from 5% to 95% of the height; on a
		// 1000x600 screen it starts at (680, 30) and measures 300x540.
		GUI.DrawTexture(new Rect(Screen.width * 0.68f, Screen.height * 0.05f, Screen.width * 0.3f,Screen.height * 0.9f), armywepanmain);
		
		
		// Button width is also scaled by SH, so every button is 0.3 by 0.1 of screen height, which
		// is 180x60 at a height of 600. mySkin.customStyles needs at least seven entries, because
		// index 6 is read here.
		if (GUI.Button(new Rect(SW * 0.1f , SH * 0.1f,SH * 0.3f, SH * 0.1f), string.Empty, mySkin.customStyles[6])){
			
			
			// The click sound plays only when the stored string is exactly "True". A missing key
			// returns an empty string, so the click is silent.
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			mainCam.SetActive (true);
			weaponCam.SetActive (false);
			ArmyCam.SetActive (false);
			Heli.SetActive(false);
			Perashoot.SetActive(false);
			Jeeps.SetActive(false);
			AK.SetActive(false);
			Gun.SetActive(false);
			Rocket.SetActive(false);
			gunEnemy.SetActive(false);
			FlameThrougherEnemy.SetActive(false);
			RifleEnemy.SetActive(false);
		}
		
		
		
		
		// Each selection button turns on one object and turns off five: Heli, Perashoot, Jeeps and
		// the three enemies. AK, Gun and Rocket are left as they are and are only hidden by Start
		// or the back button.
		if (GUI.Button(new Rect(SW * 0.71f , SH * 0.25f,SH * 0.3f, SH * 0.1f), string.Empty, mySkin.customStyles[0])){
			
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			Heli.SetActive(true);
			Perashoot.SetActive(false);
			Jeeps.SetActive(false);
			gunEnemy.SetActive(false);
			FlameThrougherEnemy.SetActive(false);
			RifleEnemy.SetActive(false);
		}
		

		
		if (GUI.Button(new Rect(SW * 0.81f , SH * 0.35f,SH * 0.3f, SH * 0.1f), string.Empty, mySkin.customStyles[1])){
			
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			Heli.SetActive(false);
			Perashoot.SetActive(false);
			Jeeps.SetActive(true);
			gunEnemy.SetActive(false);
			FlameThrougherEnemy.SetActive(false);
			RifleEnemy.SetActive(false);
		}
		
		
		
		
		// Button x alternates between 0.71 and 0.81 of the width, and y moves down by 0.1 of the
		// height for each button, giving a zigzag column.
		if (GUI.Button(new Rect(SW * 0.71f, SH * 0.45f,SH * 0.3f, SH * 0.1f), string.Empty, mySkin.customStyles[4])){
			
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			Heli.SetActive(false);
			Perashoot.SetActive(false);
			Jeeps.SetActive(false);
			gunEnemy.SetActive(true);
			FlameThrougherEnemy.SetActive(false);
			RifleEnemy.SetActive(false);
		}
		

		
		if (GUI.Button(new Rect(SW * 0.81f , SH * 0.55f,SH * 0.3f, SH * 0.1f), string.Empty, mySkin.customStyles[3])){
			
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			Heli.SetActive(false);
			Perashoot.SetActive(false);
			Jeeps.SetActive(false);
			gunEnemy.SetActive(false);
			FlameThrougherEnemy.SetActive(false);
			RifleEnemy.SetActive(true);
		}
		

		
		if (GUI.Button(new Rect(SW * 0.71f , SH * 0.65f,SH * 0.3f, SH * 0.1f), string.Empty, mySkin.customStyles[5])){
			
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			Heli.SetActive(false);
			Perashoot.SetActive(false);
			Jeeps.SetActive(false);
			gunEnemy.SetActive(false);
			FlameThrougherEnemy.SetActive(true);
			RifleEnemy.SetActive(false);

		}

	}
	
	
	
	
	public virtual void  Main ()
	{
	}
}
