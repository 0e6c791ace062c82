/*
 * Draws a full-screen level-select menu each OnGUI pass. Each level's button appears only when the
 * previous level's PlayerPrefs key reads "true"; otherwise a lock image is drawn. A click starts
 * the Load activity-indicator coroutine, loads a scene by build index and requests a display ad.
 * Levels 5 and 6 are always drawn locked.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class levelselection : MonoBehaviour {

	public GUISkin mySkin;
	public Texture background;
	public Texture level1;
	public Texture level2;
	public Texture level2lock;
	public Texture level3;
	public Texture level3lock;
	public Texture level4;
	public Texture level4lock;
	public Texture level5lock;
	public Texture level6lock;
	/// <summary>
	/// Set to true just before scenes 4 and 5 load; this class never clears them.
	/// </summary>
	[System.NonSerialized]
	static public bool joybg4;
	[System.NonSerialized]
	static public bool joybg5;
	
	float SW;
	float SH;
	
	/// <summary>
	/// Captures the screen size once, when the instance is constructed.
	/// </summary>
	public levelselection()
	{
		SW = Screen.width;
		SH= Screen.height;
	}
	
	public void onModuleFailedEvent()
	{
		loadDisplayAd();
	}
	public void loadDisplayAd()
	{
		AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
	
	// Use this for initialization
	void Start () { 

	}
	
	// Update is called once per frame
	void Update () {
		 
	}
	void OnGUI() { 
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), background);  
 	
 		// Buttons sit on a grid with columns at 20%, 40% and 60% of the width and rows at 20% and
 		// 60% of the height, each 20% wide and 30% tall. On 1920x1080, the level 2 button spans x
 		// 768–1152 and y 216–540.
 		if (GUI.Button (new Rect (Screen.width * 0.2f, Screen.height*0.2f, Screen.width * 0.2f, Screen.height * 0.3f), (level1),mySkin.customStyles[0])) 
		{
			StartCoroutine(Load());
			// The scene build index is the level number plus one.
			Application.LoadLevel (2);
 			loadDisplayAd();
  		} 
 		
  		// The check needs lowercase "true", and any other value shows a narrower, 14%-wide lock
  		// image in the button's place.
  		if (PlayerPrefs.GetString ("level1cleared") == "true") {
  		if (GUI.Button (new Rect (Screen.width * 0.4f, Screen.height*0.2f, Screen.width * 0.2f, Screen.height * 0.3f), (level2),mySkin.customStyles[0])) 
		{				
			StartCoroutine(Load());
			Application.LoadLevel (3);
 			loadDisplayAd();
  		} 
  		} else
  			GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height*0.2f, Screen.width * 0.14f, Screen.height * 0.3f),level2lock); 
  		
  		if (PlayerPrefs.GetString ("level2cleared") == "true") {
  		if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.height*0.2f, Screen.width * 0.2f, Screen.height * 0.3f), (level3),mySkin.customStyles[0])) 
		{
 			StartCoroutine(Load());
   			joybg4=true;
  			Application.LoadLevel (4);
 			loadDisplayAd();
 		} 
 		} else
  			GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height*0.2f, Screen.width * 0.14f, Screen.height * 0.3f),level3lock); 
  			
  		if (PlayerPrefs.GetString ("level3cleared") == "true") {
  		if (GUI.Button (new Rect (Screen.width * 0.2f, Screen.height*0.6f, Screen.width * 0.2f, Screen.height * 0.3f), (level4),mySkin.customStyles[0])) 
		{ 
 			StartCoroutine(Load());
   			joybg5 = true; 
  			Application.LoadLevel (5);
 			loadDisplayAd();
 		} 
  		} else
  			GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height*0.6f, Screen.width * 0.14f, Screen.height * 0.3f),level4lock); 
  		 
 		GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height*0.6f, Screen.width * 0.14f, Screen.height * 0.3f),level5lock);
		GUI.DrawTexture(new Rect(Screen.width * 0.6f, Screen.height*0.6f, Screen.width * 0.14f, Screen.height * 0.3f),level6lock);
	}

	/// <summary>
	/// Shows the large activity indicator, waits zero seconds and ends; nothing here stops the
	/// indicator.
	/// </summary>
	IEnumerator Load()
	{
 		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds(0);
	}

}
