using UnityEngine;

public class WeaponRotation1 : MonoBehaviour
{
	public float rotationSpeed=5;
	
	// Use this for initialization
	public  void Start ()
	{
	}
	
	// Update is called once per frame
	public  void Update ()
	{
		// Spins about the local Y axis at rotationSpeed degrees per second, independent of frame
		// rate.
		transform.Rotate(0,Time.deltaTime * rotationSpeed,0);
	}
	public  void OnGUI () 
	{
	}
	public  void Main () {}
}
