/*
 * Switches an enemy one way, from patrol to the sandbag AI, once the player comes within
 * attackDistance or a death clip plays. Nothing here switches it back to patrol.
 */
using UnityEngine;

[System.Serializable]
public class EnemyScriptActiveDeactive1 : MonoBehaviour
{
	
	
	public PatrolBehavior patrolScript;
	public StaticSandbagEnemyAI AIscript;
	public Transform player;
	public Transform enemy;
	/// <summary>
	/// World units; the comparison below is inclusive, so at exactly 20 units the AI is enabled.
	/// </summary>
	public int attackDistance = 20;
	
	public virtual void  Start (){
		patrolScript.enabled= true;
		AIscript.enabled = false;
		
	}
	
	public void Dealyit()
	{
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		float distance = Vector3.Distance (enemy.position, player.position);
		// Writes the distance to the console on every frame.
		print (distance);
		if (Vector3.Distance (enemy.position, player.position) <= attackDistance || 
		    animation.IsPlaying("Daying_on_belt") || animation.IsPlaying("Daying_on_back") || 
		    animation.IsPlaying("MG_Die_on_back") || animation.IsPlaying("MG_Die_on_back")) {
			
			patrolScript.enabled= false;
			AIscript.enabled = true;
			
			
			
		}

	}
	
	
	public virtual void  Main (){
	}
}
