/*
 * Runs one enemy that idles until the player comes near, then chases and attacks. Each frame,
 * while the game isn't paused and the player is alive, it compares the distance between two
 * reference transforms with the shared activation distance. Outside that range the rigidbody is
 * frozen. Inside it, the enemy turns toward the player and moves forward until it is within
 * attackDist, then stops and calls Attack. Attack raycasts at the player and lowers the shared
 * static player health. Timed Invoke calls play attack sounds and spawn flames, each guarded by a
 * flag so a held attack doesn't stack timers.
 */
using UnityEngine;

public class StaticSandbagEnemyAI : MonoBehaviour 
{
	public AnimationClip walkAnim;
	public AnimationClip runAnim;
	public AnimationClip pointingGunAnim;
	public AnimationClip fireStandingAnim;
	public AnimationClip fireWalkingAnim;
	public AnimationClip fireRunningAnim;
	public AnimationClip fireSittingAnim;
	public AnimationClip fromStandToSquatAnim;
	public AnimationClip fromSquatToStandAnim;
	public AnimationClip dyingonBackAnim;
	public AnimationClip dyingOnBeltAnim;
	public AnimationClip idleAnim;
	public AnimationClip attackAnim;
	public AudioClip zombieFootStep,zombieAttack1,zombieAttack2,playerHit1,playerHit2;
	public Transform player;
	public Transform model;
	private Transform _me;
	public Transform enemyForDist,playerForDist,checkHitByEnemy,flamePos;
	/// <summary>
	/// Keeps the configured speed, so localSpeed can be zeroed in attack range and restored when
	/// the enemy chases again.
	/// </summary>
	private float tempspeed;
	public float localSpeed = 5, attackDist = 5;
	/// <summary>
	/// Static, so every enemy shares it; it is measured between playerForDist and enemyForDist, not
	/// between _me and player.
	/// </summary>
	static public int enemyActivationDistance = 30;
	float time;
	float alpha = 0;
	bool isZombieHit,isZombieRun,isSpark;
	/// <summary>
	/// Static, so any instance setting it is seen by all; Attack sets it on any raycast hit, and
	/// chasing clears it.
	/// </summary>
	public static bool isZombieHitPlayer=false;
	public bool isDrawBloodTexture;
	public Texture bloodTexture;
	public GameObject flame;
	public PlayerProperties PlayerPropertiesVar;
	float damage=0.5f;



	// Use this for initialization
	public void Start ()
	{
	// Replaces any inspector value; with no object named "Player", Find returns null and reading
	// transform throws.
	player=GameObject.Find("Player").transform;
		tempspeed=localSpeed;
		if (_me == null)
			_me = transform;
		// Walk and attack loop so they keep playing across frames; idle plays once, when the
		// player dies.
		model.animation [walkAnim.name].wrapMode=WrapMode.Loop;
		model.animation [attackAnim.name].wrapMode=WrapMode.Loop;
		model.animation [idleAnim.name].wrapMode=WrapMode.Once;
		bloodTexture = (Texture)Resources.Load("damage",typeof(Texture));

	}
	// Update is called once per frame
	public void Update ()
	{
// While paused, all clips stop and every rigidbody axis is frozen, so nothing moves.
if (PlayerFire.isPause) {
model.animation.Stop();
rigidbody.constraints = RigidbodyConstraints.FreezeAll;
} else {
			if (PlayerProperties.playerHealth <= 0) {
				model.animation.Stop (attackAnim.name);
				model.animation.Play (idleAnim.name);
			} else {
				if (Vector3.Distance (playerForDist.position, enemyForDist.position) <= enemyActivationDistance) {
					if (!model.animation.IsPlaying ("Daying_on_belt") || !model.animation.IsPlaying ("Daying_on_back") || !model.animation.IsPlaying ("MG_Die_on_back") || !model.animation.IsPlaying ("MG_Die_on_back"))
						rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
					// While a death clip plays, everything is frozen so the body stays where it
					// fell.
					if (model.animation.IsPlaying ("Daying_on_belt") || model.animation.IsPlaying ("Daying_on_back") || model.animation.IsPlaying ("MG_Die_on_back") || model.animation.IsPlaying ("MG_Die_on_back"))
						rigidbody.constraints = RigidbodyConstraints.FreezeAll;
					if (Vector3.Distance (_me.position, player.position) > attackDist) {
						if (!model.animation.IsPlaying ("Daying_on_belt") && !model.animation.IsPlaying ("Daying_on_back") && !model.animation.IsPlaying ("MG_Die_on_back") && !model.animation.IsPlaying ("MG_Die_on_back")) {
							model.animation.Stop (attackAnim.name);
							// Pins the local height to 0 on each chase frame.
							rigidbody.transform.localPosition = new Vector3 (rigidbody.transform.localPosition.x, 0, rigidbody.transform.localPosition.z);
							localSpeed = tempspeed;
							isZombieHitPlayer = false;
							// With t = deltaTime * 9, at 60 fps t is about 0.15, so each frame
							// closes about 15% of the remaining turn; the next line keeps only
							// yaw, so the model never tilts.
							model.rotation = Quaternion.Slerp (model.rotation, Quaternion.LookRotation (player.position - model.position), Time.deltaTime * 9);
							model.eulerAngles = new Vector3 (0, model.eulerAngles.y, 0);

							// A model-forward vector of length localSpeed; for example, 5 * 0.02 s
							// gives 0.1 units per frame.
							Vector3 forward = model.TransformDirection (0, 0, localSpeed);
							rigidbody.MovePosition (rigidbody.position + forward * Time.deltaTime);

							model.animation.Play (runAnim.name);	
							if (!isZombieRun) {
								isZombieRun = true;
								Invoke ("ZombieRun", 0.5f);
							}

						}
					} else {
						if (Vector3.Distance (_me.position, player.position) <= attackDist) {
							// A zero speed makes the move inside Attack a zero step.
							localSpeed = 0;
							if (model.animation.IsPlaying ("Daying_on_belt") || model.animation.IsPlaying ("Daying_on_back") || model.animation.IsPlaying ("MG_Die_on_back") || model.animation.IsPlaying ("MG_Die_on_back"))
								model.animation.Stop (attackAnim.name);
							Attack ();
							rigidbody.constraints = RigidbodyConstraints.FreezeAll;
						} else {
							model.animation [attackAnim.name].layer = -1;
							localSpeed = tempspeed;
						}

					}

				} else
					rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			}
		}


		}
	public  void Attack()
	{ 
		// Attack is skipped while a death clip or "hit1" is playing.
		if (model.animation.IsPlaying ("Daying_on_belt") || model.animation.IsPlaying ("Daying_on_back")  || model.animation.IsPlaying ("hit1"))
			return;
		model.animation.Play (attackAnim.name);
		// The flag starts the Spark chain once, however many frames the attack lasts.
		if (!isSpark) {
			isSpark = true;
			Invoke ("Spark",0.5f);
		}

		// Layer 1 sits above the default layer 0, so the run clip played below doesn't stop the
		// attack, since Play stops only clips on the same layer.
		model.animation [attackAnim.name].layer = 1;
		model.rotation = Quaternion.Slerp (model.rotation, Quaternion.LookRotation (player.position - model.position), Time.deltaTime * 9);
		model.eulerAngles = new Vector3 (0, model.eulerAngles.y, 0);

		Vector3 forward = model.TransformDirection (0, 0, localSpeed);
		rigidbody.MovePosition (rigidbody.position + forward * Time.deltaTime);
		model.animation.Play (runAnim.name);
		isZombieRun=false;
		if (model.animation.IsPlaying (attackAnim.name)) {
			var fwd = player.position - transform.position;
			RaycastHit hit;
			// The ray starts 0.5 units above the pivot, pointed at the player.
			if (Physics.Raycast (transform.position + new Vector3 (0, 0.5f, 0), fwd, out hit)) {
				if (hit.collider.tag == "Player" || hit.collider.tag == "MainCamera") {
					// Applied on every frame of contact, so at 60 fps this drains about 24 health
					// per second.
					PlayerProperties.playerHealth -= 0.4f;
				}	
				isZombieHitPlayer = true;
				Vector3 a = hit.point - transform.position;
				Vector3 r = Vector3.Reflect (a, hit.normal);
				Debug.DrawLine (transform.position, hit.point, Color.red);
				Debug.DrawRay (hit.point, r, Color.green);
	
				// The flag is cleared in ZombieHitPlayer after one second, so an attack sound
				// plays at most once a second.
				if (!isZombieHit) {
					isZombieHit = true;
					Invoke ("ZombieHitPlayer", 1);
				}
			}
		} 
	}
	public  void ZombieHitPlayer()
	{
		// The integer Range excludes its maximum, so this yields 0 or 1 with even odds.
		int random = UnityEngine.Random.Range (0, 2);
		if (random == 0)
			audio.PlayOneShot (zombieAttack1, 2);
		else 
			audio.PlayOneShot (zombieAttack2, 2);
		isZombieHit = false;
	}
	public  void ZombieRun()
	{
	}
	public void PlayerHit()
	{
		audio.PlayOneShot(playerHit1,2);
	}
	public void ForDrawingBloodTexture()
	{
		isDrawBloodTexture = false;
	}

	public  void Spark(){
		// The copy is placed at flamePos and destroyed almost at once.
		var flameInstance = Object.Instantiate(flame,flamePos.position,flamePos.rotation);
		Object.Destroy(flameInstance,0.00000007f);
		print ("Spark");
		// Schedules itself again, so the flame comes back every 25 seconds.
		Invoke ("Spark", 25);
	}

	public  void Main () {}
}
