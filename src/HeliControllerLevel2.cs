/*
 * Hides the transport and enemy helicopters at start. Once the enemy camp has no active
 * CapsuleCollider and the player is active, it shows the heli and calls Delayit 12 s later.
 */
using UnityEngine;

[System.Serializable]
public class HeliControllerLevel2 : MonoBehaviour
{
	public HeliAI heliai;
	public HeliAIReturn helreturn;
	public GameObject heli;
	public GameObject Player;
	public GameObject EnemiesHeli;
	public GameObject EnemiesCamp;
	
	// Use this for initialization
	public virtual void  Start (){
		
		heli.SetActive (false);
		EnemiesHeli.SetActive (false);
	}
	
	
	/// <summary>
	/// Shows the enemy helicopter and hands control from HeliAI to HeliAIReturn.
	/// </summary>
	public void Delayit(){
		EnemiesHeli.SetActive (true);
		heliai.enabled= false;
		helreturn.enabled= true;
		
	}
	
	
	// Update is called once per frame
	public virtual void  Update (){
		// The condition is checked again every frame while it holds.
		if (EnemiesCamp.GetComponentsInChildren(typeof(CapsuleCollider)).Length==0)
		{
			
			if (Player.activeInHierarchy)
			{
				heli.SetActive (true);
				
				Invoke ("Delayit",12);
				
				
			}
			
		}
	}
	
	
	public virtual void  Main (){
	}
}
