/*
 * Plays a timed intro. Start hides the gun and emenemies and shows heli with camera1. After 5 s it
 * spawns an explosion at Cube and cuts to camera2, after 5 more it cuts back, and after 10 more it
 * restores the gun and emenemies and hides heli.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class helioff : MonoBehaviour {

	public GameObject explosion1;	
	public GameObject Cube;
	public GameObject heli;
	public GameObject gun;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject emenemies;	
	public virtual void onModuleFailedEvent() {
		loadDisplayAd();
	}
	
	public virtual void loadDisplayAd() {
		AdController.initAdWithSectionId("YOUR_SECTION_ID_C",AdController.TYPE_DISPLAY);
		AdController.loadAd();
	}
	// Use this for initialization
	public virtual IEnumerator Start () {

		gun.SetActive(false);
		emenemies.SetActive(false);
		camera1.SetActive(true);
		camera2.SetActive(false);
		heli.SetActive(true);
		yield return new WaitForSeconds(5);
		// This one is not stored in explosion, so Update's respawn check ignores it.
		Instantiate(explosion1,Cube.transform.position,Cube.transform.rotation);
		camera1.SetActive(false);
		camera2.SetActive(true);
		yield return new WaitForSeconds(5);
		camera1.SetActive(true);
		camera2.SetActive(false);
		yield return new WaitForSeconds(10);
		gun.SetActive(true);
		heli.SetActive(false);
		emenemies.SetActive(true);
		yield break;
	}
	
	/// <summary>
	/// Unity's bool test on a destroyed object is false.
	/// </summary>
	GameObject explosion;

	// Update is called once per frame: a new explosion at Cube only once the last one is gone.
	public virtual void Update () {
		if (!explosion)
			explosion = (GameObject)Instantiate(explosion1,Cube.transform.position,Cube.transform.rotation);
	}
}
