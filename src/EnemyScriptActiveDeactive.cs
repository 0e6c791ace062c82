/*
 * Each frame, chooses between patrolling and the sandbag AI for one enemy. The AI runs while the
 * player is closer than the shared StaticSandbagEnemyAI.enemyActivationDistance or while a death
 * clip plays; otherwise patrol runs again.
 */
using UnityEngine;

[System.Serializable]
public class EnemyScriptActiveDeactive : MonoBehaviour
{
	
	
	public PatrolBehavior patrolScript;
	public StaticSandbagEnemyAI AIscript;
	public Transform player;
	public Transform enemy;
	
	public virtual void  Start (){
		patrolScript.enabled= true;
		AIscript.enabled = false;
		
	}
	
	/// <summary>
	/// Restores the same patrol-only state that Start sets.
	/// </summary>
	public void Dealyit()
	{
		patrolScript.enabled= true;
		AIscript.enabled = false;
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		
		// The comparison is strict and is made again every frame, so moving back out of range
		// switches the enemy back to patrol.
		if (Vector3.Distance (enemy.position, player.position) < StaticSandbagEnemyAI.enemyActivationDistance || 
		    animation.IsPlaying("Daying_on_belt") || animation.IsPlaying("Daying_on_back") || 
		    animation.IsPlaying("MG_Die_on_back") || animation.IsPlaying("MG_Die_on_back")) {
			
			patrolScript.enabled= false;
			AIscript.enabled = true;
			
		}
		else{
			patrolScript.enabled= true;
			AIscript.enabled = false;
			
		}
	}
	
	
	
	
	
	public virtual void  Main (){
	}
}
