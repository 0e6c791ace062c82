/*
 * Shows a level-cleared panel once no capsule colliders remain under the enemy group and the
 * player object is active. Once Update latches enemiesDied, each OnGUI pass saves level4cleared to
 * PlayerPrefs and draws three buttons. They replay the current scene and request a display ad,
 * load scene 0, or load scene 6.
 */
using UnityEngine;

[System.Serializable]
public class gameover3 : MonoBehaviour {
	
	public GameObject Enemies;
	
	public GameObject mplayers;
	bool enemiesDied;
	
	public AudioClip buttonClick;
	public Texture NextLevelTexture;
	
	public GUISkin guiskins;
	
	float SW;
	float SH;
	
	public gameover3() {
		SW = Screen.width;
		SH = Screen.height;
	}
	public virtual void onModuleFailedEvent() {
		
		loadDisplayAd();
	}
	
	public virtual void loadDisplayAd() {
		
		AdController.initAdWithSectionId("YOUR_SECTION_ID_B",AdController.TYPE_DISPLAY);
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
			PlayerPrefs.SetString("level4cleared","true");
			PlayerPrefs.Save();
			// The panel and buttons scale with the screen: at 1280x720 the panel spans x 192 to
			// 576, and each button is 256x144 at x 256.
			GUI.DrawTexture (new Rect (Screen.width*0.15f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.height * 0.9f),NextLevelTexture);
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.7f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[0])) {
				
				
				Application.LoadLevel(Application.loadedLevel);
				loadDisplayAd();
				
				
			} 
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.45f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[1])) {
				
				
				Application.LoadLevel(0);
				
				
				
			} 
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.2f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[2])) {
				
				Application.LoadLevel(6);
				
			} 
		}
	}
}
