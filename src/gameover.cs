/*
 * Shows a level-cleared panel once three things hold: the enemy group has no capsule colliders
 * left, the player object is active, and enemiesoff.enemydied is set. Update latches enemiesDied.
 * From then on, each OnGUI pass saves the level1cleared flag to PlayerPrefs and draws three
 * buttons: replay the current scene, load scene 0, or load scene 3 and request a display ad.
 */
using UnityEngine;


[System.Serializable]
public class gameover : MonoBehaviour {

	public GameObject Enemies;

	public GameObject mplayers;
	bool enemiesDied;

	public AudioClip buttonClick;

	public GUISkin guiskins;
	public Texture NextLevelTexture;

	float SW;
	float SH;

	public gameover() {
		SW = Screen.width;
		SH = Screen.height;
	}
	public virtual void onModuleFailedEvent() {
		loadDisplayAd();
	}
	
	public virtual void loadDisplayAd() {
		
		AdController.initAdWithSectionId("YOUR_SECTION_ID_A", AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}

	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// GetComponentsInChildren also checks Enemies itself and skips inactive objects, so
		// deactivated enemies count as gone.
		if (Enemies.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && mplayers.activeInHierarchy && enemiesoff.enemydied) {
			
			enemiesDied = true;
			
			
		}
	}

	public virtual void OnGUI() {
		if (enemiesDied) {
			PlayerPrefs.SetString("level1cleared","true");
			PlayerPrefs.Save();
			// At 1920x1080 the panel is 576x972, with its corner at (288, 54).
			GUI.DrawTexture (new Rect (Screen.width*0.15f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.height * 0.9f),NextLevelTexture);
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.7f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[0])) {

				
				Application.LoadLevel(Application.loadedLevel);
				

			} 
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.44f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[1])) {

				
				Application.LoadLevel(0);
				


			} 
			if (GUI.Button (new Rect (Screen.width*0.2f, Screen.height * 0.2f, Screen.width* 0.2f, Screen.height * 0.2f),"",guiskins.customStyles[2])) {

				Application.LoadLevel(3);
				loadDisplayAd();
				
				
			} 
		}
	}
}
