/*
 * Shows a level-cleared panel once the enemy group has no capsule colliders left while the player
 * object is active. Update sets enemiesDied, and nothing here clears it. Each later OnGUI pass
 * saves level2cleared to PlayerPrefs and offers three buttons: replay the current scene, load
 * scene 0, or load scene 4 and request a display ad.
 */
using UnityEngine;

[System.Serializable]
public class gameover1 : MonoBehaviour {
	 
	public GameObject Enemies;
	
	public GameObject mplayers;
	bool enemiesDied;
	
	public AudioClip buttonClick;
	
	public GUISkin guiskins;
	public Texture NextLevelTexture;
	
	float SW;
	float SH;
	
	public gameover1() {
		SW = Screen.width;
		SH = Screen.height;
	}
	public virtual void onModuleFailedEvent() {
		loadDisplayAd();
	}
	
	public virtual void loadDisplayAd() {
		
		AdController.initAdWithSectionId("YOUR_SECTION_ID_A",AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Enemies.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && mplayers.activeInHierarchy) {
			
			enemiesDied = true;
			
			
		}
	}
	
	public virtual void OnGUI() {
		if (enemiesDied) {
			PlayerPrefs.SetString("level2cleared","true");
			PlayerPrefs.Save();
			GUI.DrawTexture (new Rect (Screen.width*0.15f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.height * 0.9f),NextLevelTexture);
			// guiskins.customStyles must hold at least three styles; indices 0 to 2 style the
			// buttons whose tops sit at 0.7, 0.44 and 0.2 of the screen height.
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.7f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[0])) {
				
				
				Application.LoadLevel(Application.loadedLevel);
				
				
			} 
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.44f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[1])) {
				
				
				Application.LoadLevel(0);
				
				
				
			} 
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.2f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[2])) {
				
				Application.LoadLevel(4);
				loadDisplayAd();
				
				
			} 
		}
	}
}
