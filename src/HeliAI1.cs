/*
 * Moves this object toward a point verticalDistance below target and drives timed static flags.
 * Start sets heliArrival true. After 10 s, heliReadyToFly clears it and sets
 * HeliAIReturn.heliDepart. After 11 s, heliEnemiesJumpOut is set. The flags are static, so they
 * are shared by every instance and read without a reference.
 */
using UnityEngine;

[System.Serializable]
public class HeliAI1 : MonoBehaviour
{
	
	public float verticalDistance;
	public float maxMovementSpeed;
	public Transform target;
	public GameObject helitarget;
	
	/// <summary>
	/// Nothing in this class clears heliEnemiesJumpOut once it is set.
	/// </summary>
	public static bool heliArrival;
	public static bool heliEnemiesJumpOut;
	
	
	public virtual void  Start (){
		
		heliArrival = true;
		Invoke ("EnemiesJumpOut",11f);
		Invoke ("heliReadyToFly",10);
		Invoke ("ShouldInstantiateHeliEnemy",5f);

		
	}
	
	
	// Update is called once per frame
	public virtual void  Update (){
		 
		 // When the remaining offset is shorter than maxMovementSpeed, the step is the offset
		 // times deltaTime. The approach then slows near the point instead of moving at full
		 // speed.
		 Vector3 targetDir = target.position - transform.position;
		 targetDir.y -=verticalDistance;
		 // Aims verticalDistance below the target, at most maxMovementSpeed: with targetDir
		 // (10,0,0), speed 5 and dt 0.02 the step is 0.1.
		 transform.position = transform.position +(targetDir.magnitude < maxMovementSpeed ? targetDir * Time.deltaTime : targetDir.normalized * maxMovementSpeed * Time.deltaTime);
		
	}
	
	public virtual void  heliReadyToFly (){
		
		heliArrival = false;
		HeliAIReturn.heliDepart = true;
		
		
	}
	
	
	public virtual void  EnemiesJumpOut (){
		heliEnemiesJumpOut = true;
		
		
	}
	
	public virtual void  ShouldInstantiateHeliEnemy (){
	}
	
	
	
	
	public virtual void  Main (){
	}
}
