using UnityEngine;

public class EnemyScript : MonoBehaviour {

	public NavMeshAgent navObj;
	public GameObject navTarget;
	public Rigidbody bullet;
	public Transform enemyTurretPosition;
	
public AudioClip bulletSound;
	private float fireRate = 2.0f;
	private float nextFire = 0.0F;
	
	private bool isStopTank = false;
	
	// Use this for initialization
	public virtual void  Start (){
          navTarget = GameObject.Find("FPS Control");
      
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		navTarget = GameObject.Find("FPS Control");
      
		navObj.destination = navTarget.transform.position;  
		
        int distance = (int)Vector3.Distance(navTarget.transform.position, transform.position) ;
		// Distance is truncated to whole units, so the tank stops and fires only from 6 up to just
		// under 20 units away.
		if(distance > 5 && distance< 20 ){
			
			// This is queued every frame while in range, and cancelled on leaving it. The nextFire
			// check keeps real shots at least fireRate (2 s) apart.
			Invoke("FireBullet",2);
			navObj.Stop(true);
			
				}
		else {
			navObj.Resume();
			CancelInvoke("FireBullet");
				isStopTank= false;
		}		
	}
	public virtual void  FireBullet (){
		isStopTank = true;
		
		if(Time.time > nextFire){
			string soundStatus = PlayerPrefs.GetString("Sound Status");
			// The shot sound plays when "Sound Status" is "False" or has never been set.
			if(soundStatus == "False" || soundStatus == string.Empty){
				audio.clip = bulletSound;
				audio.Play();
			}
			Rigidbody shell = (Rigidbody)Instantiate(bullet,enemyTurretPosition.position,enemyTurretPosition.rotation);
			//Also apply the direction where the obgect is to look at
			shell.transform.LookAt(navTarget.transform);
			shell.AddForce(shell.transform.forward * 25000);
			// Each shell is removed 0.5 s after spawning, whether or not it hit anything.
			Destroy(shell.gameObject, 0.5f);
			nextFire =Time.time + fireRate;
			}
		
	}
}
