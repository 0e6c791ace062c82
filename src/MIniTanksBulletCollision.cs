/*
 * Handles a tank bullet hit. On Player, Capsule or MainCamera it raises the shared blood flag,
 * takes 2 from the static player health and hides the bullet, then after 0.2 s clears the flag and
 * destroys it. Any other hit destroys the bullet at once.
 */
using UnityEngine;

[System.Serializable]
public class MIniTanksBulletCollision : MonoBehaviour
{
	
	public Texture aTexture;
	
	/// <summary>
	/// Static, so every bullet shares one flag, and other scripts can read it without a reference.
	/// </summary>
	public static bool isDrawBloodTexture= false;
	
	public PlayerProperties playerObject;
	
	float alpha;
	
	
	public virtual void  OnCollisionEnter ( Collision other   ){
		print ("minitank bullet is hitting:    "+other.gameObject.tag);
		
		if(other.gameObject.tag == "Player" || other.gameObject.tag == "Capsule" || other.gameObject.tag == "MainCamera"){
			isDrawBloodTexture=true;
			// Health is static on PlayerProperties, so the playerObject field plays no part here.
			PlayerProperties.playerHealth -=2f;
			gameObject.SetActive(false);
			Invoke("falsify",0.2f);
		}
		else
			Destroy(gameObject);
	}
	
	
	
	public virtual void falsify()
	             
	{   
		
		isDrawBloodTexture=false;
		Destroy(gameObject);
		
		
	}
	
	
	public virtual void  Main (){
	}
}
