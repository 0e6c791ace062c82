using UnityEngine;
using System.Collections;

[System.Serializable]
public class helicheck : MonoBehaviour {

	public GameObject heli;
	public GameObject fps;
	public GameObject enemies;
	// Use this for initialization
	public virtual IEnumerator Start () {
		// Player and enemies stay off for the 5 s helicopter shot, then come on together.
		enemies.SetActive(false);
		fps.SetActive(false);
		heli.SetActive(true);
		yield return new WaitForSeconds(5);
		fps.SetActive(true);
		heli.SetActive(false);
		enemies.SetActive(true);
		yield break;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
