/*
 * Shows a level-cleared panel once no capsule colliders remain under the enemy group and the
 * player object is active. After Update latches enemiesDied, each OnGUI pass saves level3cleared
 * to PlayerPrefs and draws three buttons. They replay the current scene, load scene 0, or load
 * scene 5 and then request a display ad.
 */
using UnityEngine;

[System.Serializable]
public class gameover2 : MonoBehaviour {
	
	public GameObject Enemies;
	
	public GameObject mplayers;
	bool enemiesDied;
	
	public AudioClip buttonClick;
	
	public GUISkin guiskins;
	public Texture NextLevelTexture;
	
	float SW;
	float SH;
	
	public gameover2() {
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
			PlayerPrefs.SetString("level3cleared","true");
			PlayerPrefs.Save();
			GUI.DrawTexture (new Rect (Screen.width*0.15f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.height * 0.9f),NextLevelTexture);
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.7f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[0])) {
				
				
				Application.LoadLevel(Application.loadedLevel);
				
				
			} 
			// A top at 0.5 plus a height of 0.2 ends exactly where the replay button starts at
			// 0.7; at 1080 pixels high that is 540 to 756, with no gap.
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.5f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[1])) {
				
				
				Application.LoadLevel(0);
				
				
				
			} 
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.2f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[2])) {
				
				Application.LoadLevel(5);
				loadDisplayAd();
				
				
			} 
		}
	}
}
