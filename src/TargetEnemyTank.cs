using UnityEngine;

public class TargetEnemyTank : MonoBehaviour {
	public  Transform target;
	
	
	// Use this for initialization
	public virtual void  Start (){
		target = GameObject.Find("Player").transform;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		int distance = (int)Vector3.Distance(transform.position , target.position);
		print("distance os "+  distance);
		// The tank moves 10 units per second toward its facing only while 45 or more whole units
		// from "Player".
		if(distance >= 45){
		transform.Translate (Vector3.forward * Time.deltaTime * 10);
		}
	
	}
}
