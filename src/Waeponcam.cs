/*
 * Runs a weapon-selection screen. Start hides every showcase and enemy object. OnGUI draws a panel
 * with four image buttons. The back button returns to the main camera and hides the showcase
 * objects; each other button shows exactly one of Rocket, Ak or Gun. A click sound plays only when
 * the PlayerPrefs "SoundOn" string equals "True".
 */
using UnityEngine;

public class Waeponcam : MonoBehaviour 
{
	/// <summary>
	/// These values are read once, when the component is created, so the buttons keep that layout
	/// while the panel texture follows the current screen size.
	/// </summary>
	private float SW = Screen.width, SH = Screen.height;
	public Texture Enemywepanmain;
	public GUISkin mySkin;
	public AudioClip buttonClick;
	public GameObject mainCam,ArmyCam,weaponCam,Rocket,Gun,Ak,Heli,Perashoot,Jeeps;
	public GameObject gunEnemy,FlameThrougherEnemy,RifleEnemy;

	// Use this for initialization
	public  void Start () {

		Rocket.SetActive(false);
		Gun.SetActive(false);
		Ak.SetActive(false);
		Heli.SetActive(false);
		Perashoot.SetActive(false);
		Jeeps.SetActive(false);

		gunEnemy.SetActive(false);
		FlameThrougherEnemy.SetActive(false);
		RifleEnemy.SetActive(false);



	}
	
	// Update is called once per frame
	public  void Update () {
		
	}
	public  void OnGUI () 
	{
	
		
		GUI.DrawTexture( new Rect(Screen.width*0.68f,Screen.height*0.05f,Screen.width*0.300f,Screen.height*0.9f  ),Enemywepanmain);
		// Width and height both scale with SH, so buttons keep their shape on any aspect ratio;
		// the skin must hold at least four custom styles.
		if (GUI.Button(new Rect(SW * 0.1f, SH * 0.1f, SH * 0.3f, SH * 0.1f), "",mySkin.customStyles[3])) 
		{
			if (PlayerPrefs.GetString("SoundOn") == "True") 
				audio.PlayOneShot(buttonClick, 2);
			
			mainCam.SetActive(true);
			weaponCam.SetActive(false);
			ArmyCam.SetActive(false);
			
			Rocket.SetActive(false);
			Gun.SetActive(false);
			Ak.SetActive(false);
			Heli.SetActive(false);
			Perashoot.SetActive(false);
			Jeeps.SetActive(false);
		}
		
		
		if (GUI.Button(new Rect(SW * 0.71f, SH * 0.45f, SH * 0.3f, SH * 0.1f), "",mySkin.customStyles[2])) 
		{
			if (PlayerPrefs.GetString("SoundOn") == "True") 
				audio.PlayOneShot(buttonClick, 2);
			
			// Only the three weapons are switched here; Heli, Perashoot and Jeeps keep their
			// state.
			Rocket.SetActive(true);
			Gun.SetActive(false);
			Ak.SetActive(false);
	
		}
		if (GUI.Button(new Rect(SW * 0.81f, SH * 0.55f, SH * 0.3f, SH * 0.1f), "",mySkin.customStyles[1])) 
		{
			if (PlayerPrefs.GetString("SoundOn") == "True") 
				audio.PlayOneShot(buttonClick, 2);
			
			Rocket.SetActive(false);
			Gun.SetActive(false);
			Ak.SetActive(true);
			
		}
		if (GUI.Button(new Rect(SW * 0.71f, SH * 0.65f, SH * 0.3f, SH * 0.1f), "",mySkin.customStyles[0])) 
		{
			if (PlayerPrefs.GetString("SoundOn") == "True") 
				audio.PlayOneShot(buttonClick, 2);
			
			Rocket.SetActive(false);
			Gun.SetActive(true);
			Ak.SetActive(false);
		
		}
	
	}
	public  void Main () {}
}
