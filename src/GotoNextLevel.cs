/*
 * Shows an end-of-level panel once the enemy camp has no active CapsuleCollider left while the
 * helicopter is active. Update only ever sets enemiesDied; nothing in this class clears it. While
 * the flag is set, OnGUI saves the "level1cleared" preference and draws three buttons: reload the
 * current scene, load scene 0, or load scene 2 and request a display ad.
 */
using UnityEngine;

[System.Serializable]
public class GotoNextLevel : MonoBehaviour
{
	public GameObject heli;
	public GameObject enemiesCamp;
	public Texture NextLevelTexture;
	public AudioClip buttonClick;
	private float SW;
	private float SH;
	public GUISkin guiskins;
	
	bool enemiesDied;
	
	public GotoNextLevel ()
	{
		SW = Screen.width;
		SH = Screen.height;
	}

	/// <summary>
	/// Uses the same ad request as the third button.
	/// </summary>
	public virtual void onModuleFailedEvent(){
		loadDisplayAd();
	}
	
	public virtual void  loadDisplayAd (){
		AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
    	AdController.loadAd();
    }
	
	// Use this for initialization
	
	public virtual void  Start (){
		
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		if (enemiesCamp.GetComponentsInChildren(typeof(CapsuleCollider)).Length==0)
		{
		 // Both conditions must hold in the same frame. An empty camp alone does not set the flag
		 // while heli is inactive.
		 if (heli.activeInHierarchy)
			enemiesDied=true;
		}
		
	}
	
	
	public virtual void  OnGUI (){
		if(enemiesDied)
		{
			 // This runs on every OnGUI call while the panel is shown, not only once.
			 PlayerPrefs.SetString("level1cleared", "true");
			PlayerPrefs.Save();
			GUI.DrawTexture(new Rect(Screen.width * 0.68f, Screen.height * 0.05f, Screen.width * 0.3f,Screen.height * 0.9f), NextLevelTexture);
			
			if(GUI.Button(new Rect(SW * 0.71f, SH * 0.55f,SH * 0.3f, SH * 0.1f), string.Empty, guiskins.customStyles[0]))
			{
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2);
				// Reloads the scene that is currently loaded. guiskins.customStyles needs at least
				// three entries for these buttons.
				Application.LoadLevel (Application.loadedLevel);
			}
			
			if(GUI.Button(new Rect(SW * 0.81f, SH * 0.65f,SH * 0.3f, SH * 0.1f), string.Empty, guiskins.customStyles[1]))
			{
				
				
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2);
				Application.LoadLevel(0);
			}
			if(GUI.Button(new Rect(SW * 0.71f, SH * 0.75f,SH * 0.3f, SH * 0.1f), string.Empty, guiskins.customStyles[2]))
			{
				
				
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2);
				
				
				Application.LoadLevel (2);
				loadDisplayAd();
			}
		}
	}
	
	
	public virtual void  Main (){
	}
}
