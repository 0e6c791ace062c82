/*
 * Runs the opening helicopter sequence. At start it hides the camp and both vehicle groups, and
 * runs HeliAI with camera1. After 9 s it switches to HeliAI1 and camera2. After 16 s it shows both
 * vehicle groups and hides Heli.
 */
using UnityEngine;

[System.Serializable]
public class HeliInvoke : MonoBehaviour
{
	// Use this for initialization
	
	
	public GameObject enemiesCamp;
	public GameObject enemiesVehcals;
	public HeliAI1 heliAi1;
	public HeliAI heliAi;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject playerVehcals;
	public GameObject Heli;
	
	public virtual void  Start (){
		
		// enemiesCamp stays hidden, because no later step in this class turns it back on.
		enemiesCamp.SetActive (false);
		enemiesVehcals.SetActive (false);
		playerVehcals.SetActive (false);
		
		heliAi.enabled = true;
		camera1.SetActive (true);
		camera2.SetActive (false);
		
		
		
		heliAi1.enabled = false;
		
		
		Invoke ("FalseScript",9);
		Invoke ("ActivatePlayer",16);
		
		
	}
	
	public virtual void  FalseScript (){
		
		heliAi.enabled = false;
		heliAi1.enabled = true;
		camera1.SetActive (false);
		camera2.SetActive (true);
		
		
	}
	
	
	public virtual void  ActivatePlayer (){
		
		playerVehcals.SetActive (true);
		enemiesVehcals.SetActive (true);
		Heli.SetActive (false);
		
		// This runs once, so it turns the object by a single small angle; at deltaTime 0.02 that
		// is 0.16 degrees about Y.
		transform.Rotate(0,8*Time.deltaTime,0);
		
	}
	
	
	
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}
	
	
	
	
	public virtual void  Main (){
	}
}
