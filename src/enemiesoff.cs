using UnityEngine;

public class enemiesoff : MonoBehaviour {

	public GameObject Enemies;
	public GameObject mplayers;

	public GameObject heli;
	public GameObject helienemies;
	public static bool enemydied;
	public HeliAI1 heliai;
	public static bool check=true;
	// Use this for initialization
	void Start () {
		check = true;
		enemydied = false;
		heli.SetActive (false);
		helienemies.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Fires once per load of the level: Start sets the static check again.
		if(Enemies.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && mplayers.activeInHierarchy && check )
		{
			print ("All dieddd");
			heli.SetActive(true);
			// The player is hidden, then restored at 2 s. Heli enemies appear at 3.5 s, and
			// HeliAI1 starts at 6 s.
			mplayers.SetActive (false);
			Invoke ("delayit",2);
			Invoke ("delayit2",3.5f);
			Invoke ("delayit3",6);
			check=false;
		}
	}
	void delayit(){
		mplayers.SetActive (true);
		print ("delay called");
	}
	void delayit2(){
		helienemies.SetActive (true);
		print ("delay called");
	}
	void delayit3(){
		heliai.enabled = true;
		enemydied = true;
		print ("delay called");
	}
}
