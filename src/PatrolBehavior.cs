using UnityEngine;

/// <summary>
/// Walks its object from waypoint to waypoint at speed, facing the next one, round and round.
/// </summary>
[System.Serializable]
public class PatrolBehavior : MonoBehaviour
{
	public Transform[] waypoints;
	public float speed = 2;
	
	private int next;
	
	// Update is called once per frame
	public virtual void  Update (){
		
		Vector3 way = waypoints[next].position - transform.position;
		// On reaching a waypoint it goes on to the next, and after the last back to the first.
		if (way.magnitude <= speed * Time.deltaTime) {
			transform.position = waypoints[next].position;
			next = (next + 1) % waypoints.Length;
		} else {
			transform.rotation = Quaternion.LookRotation (way);
			transform.position = transform.position + way.normalized * speed * Time.deltaTime;
		}
		
	}
}
