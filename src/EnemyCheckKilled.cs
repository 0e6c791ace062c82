/*
 * Watches the enemy vehicle group and, once no active CapsuleCollider is left under it, starts a
 * timed sequence. The player's vehicles and the heli vehicle are hidden and the heli-to-camp
 * object is shown. onPlayer then runs after 4 s, EnemyHeli after 15 s and activeFalsePerashoot
 * after 24 s. onPlayer hands the helicopter from its arriving AI to its returning AI and shows the
 * player camp, the enemy camp and the joystick texts. Start first hides these objects.
 */
using UnityEngine;

[System.Serializable]
public class EnemyCheckKilled : MonoBehaviour
{
	
	public GameObject heliToCampCam;
	
	public HeliAI aicoming;
	public HeliAIReturn aiback;
	
	public StaticSandbagEnemyAI ScriptAiPerashootEnemy1;
	public StaticSandbagEnemyAI ScriptAiPerashootEnemy2;
	public StaticSandbagEnemyAI ScriptAiPerashootEnemy3;
	
	public GameObject perashootEnemy1;
	public GameObject perashootEnemy2;
	public GameObject perashootEnemy3;
	public GameObject EnemyHeliCam1;
	public GameObject EnemyHeli1;
	
	public GameObject EnemyCamp;
	public GameObject JoyStickText;
	public GameObject JoyStickText1;
	
	
	public GameObject EnemiesVeh;
	public GameObject EnemiesCamp;

	public bool isEnemyKilled;
	
	public GameObject PlayerCamp;
	public GameObject PlayerVehcals;

	public GameObject HeliToCamp;
	public GameObject HeliVehcal;

	public virtual void  Start (){
		
		JoyStickText.SetActive (false);
		JoyStickText1.SetActive(false);
		
		ScriptAiPerashootEnemy1.enabled = false;
		ScriptAiPerashootEnemy2.enabled = false;
		ScriptAiPerashootEnemy3.enabled = false;
		
		EnemyHeli1.SetActive (false);
		EnemyHeliCam1.SetActive (false);
		EnemyHeli1.SetActive (false);
		JoyStickText.SetActive (false);
		JoyStickText1.SetActive(false);
		HeliToCamp.SetActive (false);
		
		
		
		// isEnemyKilled is public, so if it is already true when Start runs, onPlayer runs after 1
		// s without waiting for the enemies to die.
		if (isEnemyKilled)
			Invoke ("onPlayer",1);
		
		
	}

	public void EnemyHeli()
	{
		EnemyHeli1.SetActive (true);
		
		EnemyHeliCam1.SetActive (true);
		
		// The enemy helicopter camera stays on for only half a second before DisactiveCam turns it
		// off.
		Invoke ("DisactiveCam",0.5f);
		
		
		
	}

	public void DisactiveCam()
	{
		EnemyHeliCam1.SetActive (false);
		
		
	}


	// Update is called once per frame
	public virtual void Update()
	{
		// GetComponentsInChildren without includeInactive counts only active colliders, so
		// deactivating the enemy objects counts the same as destroying them.
		if (EnemiesVeh.GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 )
		{
			// The first pass turns PlayerVehcals off, so this check fails on later frames and the
			// three Invoke calls are scheduled only once.
			if (PlayerVehcals.activeInHierarchy)
			{
				
				PlayerVehcals.SetActive (false);
				
				
				
				print ("level 1 enemies dead");
				isEnemyKilled=true;
				HeliVehcal.SetActive (false);
				HeliToCamp.SetActive (true);
				Invoke("onPlayer",4);
				
				
				Invoke("EnemyHeli",15);
				
				Invoke("activeFalsePerashoot",24);
			}
			
		}
	}
	
	
	
	
	/// <summary>
	/// Hides the three parachute enemy objects and enables their StaticSandbagEnemyAI scripts.
	/// </summary>
	public void activeFalsePerashoot()
	{
		
		perashootEnemy1.SetActive (false);
		perashootEnemy2.SetActive (false);
		perashootEnemy3.SetActive (false);
		
		
		ScriptAiPerashootEnemy1.enabled = true;
		ScriptAiPerashootEnemy2.enabled = true;
		ScriptAiPerashootEnemy3.enabled = true;
		
		perashootEnemy2.SetActive (false);
		perashootEnemy3.SetActive (false);
		
		ScriptAiPerashootEnemy3.enabled = true;
		
		
		
	}
	
	public void onPlayer()
	{
		JoyStickText.SetActive (true);
		JoyStickText1.SetActive(true);
		PlayerCamp.SetActive (true);

		
		aicoming.enabled = false;
		aiback.enabled = true;
		heliToCampCam.SetActive(false);
		
		EnemiesCamp.SetActive (true);
		
	}
	
	public virtual void  Main (){
	}
}
