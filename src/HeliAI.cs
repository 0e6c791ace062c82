using UnityEngine;

/// <summary>
/// The helicopter's arrival flight: each frame it moves toward target, aiming verticalDistance below
/// it, with the same step as HeliAI1.
/// </summary>
[System.Serializable]
public class HeliAI : MonoBehaviour
{
	public float verticalDistance;
	public float maxMovementSpeed;
	public Transform target;
	
	// Update is called once per frame
	public virtual void  Update (){
		
		Vector3 targetDir = target.position - transform.position;
		targetDir.y -=verticalDistance;
		transform.position = transform.position +(targetDir.magnitude < maxMovementSpeed ? targetDir * Time.deltaTime : targetDir.normalized * maxMovementSpeed * Time.deltaTime);
		
	}
}
