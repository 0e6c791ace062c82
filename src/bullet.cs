/*
 * Reacts to this projectile's collisions by the tag of the object it hits. Every listed tag
 * deactivates az's GameObject, and most also spawn explosion or fire prefabs at the projectile's
 * position, each scheduled for removal after a fixed number of seconds. Containers and drums are
 * hidden, enemies are destroyed, and everything else is left alone. An explosion sound is played
 * through PlayAudioClip when the "SoundOn" preference is "True".
 */
using UnityEngine;

public class bullet : MonoBehaviour
{
	public Transform az;
	public GameObject prefebTankExplosion;
	public GameObject prefabTankFire;	
	public GameObject prefabWallExplosion;
	public GameObject prefabWallFire;
	public GameObject brokenWall1;
	public GameObject brokenWall2;
	public GameObject brokenWall3;
	/// <summary>
	/// A hit on any object tagged Drum1 hides this field's object, not the collided one; drums2 and
	/// drums3 pair with Drum2 and Drum3 the same way.
	/// </summary>
	public GameObject drums1;
	public GameObject drums2;
	public GameObject drums3;
	public AudioClip explosionSound;

	void Update ()
	{
	}

	/// <summary>
	/// The tag checks are separate ifs, but an object has one tag, so at most one branch runs. An
	/// unlisted tag spawns nothing and leaves az active.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Container") {
			collision.gameObject.SetActive (false);
			az.gameObject.SetActive (false);

			GameObject go;
			go = (GameObject)Instantiate (prefabWallExplosion, transform.position, transform.rotation);
			Destroy (go, 3);
			// Sound needs the stored string to equal exactly "True"; a missing key or any other
			// value stays silent.
			if (PlayerPrefs.GetString ("SoundOn") == "True")
				PlayAudioClip (explosionSound,transform.position,1);

		}

		if (collision.gameObject.tag == "Drum1") 
		{
			drums1.SetActive(false);
			az.gameObject.SetActive (false);

			GameObject go;
			go = (GameObject)Instantiate (prefabWallExplosion, transform.position, transform.rotation);
			Destroy (go, 3);
			
			GameObject go2;
			// Drum hits add a 10-second fire effect on top of the 3-second explosion.
			go2 = (GameObject)Instantiate (prefabWallFire, transform.position, transform.rotation);
			Destroy (go2, 10);
			
			if (PlayerPrefs.GetString ("SoundOn") == "True")
				PlayAudioClip (explosionSound,transform.position,1);
		}
		if (collision.gameObject.tag == "Drum2") {	
			az.gameObject.SetActive (false);
			drums2.SetActive(false);

			GameObject go;
			go = (GameObject)Instantiate (prefabWallExplosion, transform.position, transform.rotation);
			Destroy (go, 3);
			
			GameObject go2;
			go2 = (GameObject)Instantiate (prefabWallFire, transform.position, transform.rotation);
			Destroy (go2, 10);
			
			if (PlayerPrefs.GetString ("SoundOn") == "True")
				PlayAudioClip (explosionSound,transform.position,1);
		}
		if (collision.gameObject.tag == "Drum3") {
			az.gameObject.SetActive (false);
			drums3.SetActive(false);
			GameObject go;
			go = (GameObject)Instantiate (prefabWallExplosion, transform.position, transform.rotation);
			Destroy (go, 3);
			
			GameObject go2;
			go2 = (GameObject)Instantiate (prefabWallFire, transform.position, transform.rotation);
			Destroy (go2, 10);
			
			if (PlayerPrefs.GetString ("SoundOn") == "True")
				PlayAudioClip (explosionSound,transform.position,1);
		}

		if (collision.gameObject.tag == "TankBody") {
			az.gameObject.SetActive (false);

			GameObject go;
			go = (GameObject)Instantiate (prefebTankExplosion, transform.position, transform.rotation);
			GameObject go2;
			go2 = (GameObject)Instantiate (prefabTankFire, transform.position, transform.rotation);
			
			// Tank hits use shorter lifetimes: the explosion is removed after 2 seconds and the
			// fire after 2.5.
			Destroy (go, 2);
			Destroy (go2, 2.5f);


			if (PlayerPrefs.GetString ("SoundOn") == "True")
				PlayAudioClip (explosionSound,transform.position,1);

		}
		
		if (collision.gameObject.tag == "Building") {			
			az.gameObject.SetActive (false);

			GameObject go;
			go = (GameObject)Instantiate (prefebTankExplosion, transform.position, transform.rotation);
			GameObject go2;
			// The fire is shifted 0.5 units along negative x, so a hit at (10, 0, 5) spawns it at
			// (9.5, 0, 5).
			go2 = (GameObject)Instantiate (prefabTankFire, transform.position-new Vector3(0.5f,0,0), transform.rotation);

			Destroy (go, 3);
			Destroy (go2, 10);
		
			if (PlayerPrefs.GetString ("SoundOn") == "True")
				PlayAudioClip (explosionSound,transform.position,1);
				
		}

		if (collision.gameObject.tag == "StaticEnemyRifle" || collision.gameObject.tag == "StaticEnemyGun" ||
			collision.gameObject.tag == "PatrolEnemy" || collision.gameObject.tag == "SniperLyingEnemy"  || collision.gameObject.tag == "SniperEnemy") {
			az.gameObject.SetActive (false);
			// Enemies are destroyed outright, unlike containers and drums, which are only
			// deactivated.
			Destroy (collision.gameObject);
			GameObject go;
			go = (GameObject)Instantiate (prefebTankExplosion, transform.position, transform.rotation);
			Destroy (go, 3);
			
			if (PlayerPrefs.GetString ("SoundOn") == "True")
				PlayAudioClip (explosionSound,transform.position,1);
		}
		if (collision.gameObject.tag == "Concrete" || collision.gameObject.tag == "Plane") {
			az.gameObject.SetActive (false);
			GameObject go;
			go = (GameObject)Instantiate (prefebTankExplosion, transform.position, transform.rotation);
			Destroy (go, 3);
			
			if (PlayerPrefs.GetString ("SoundOn") == "True")
				PlayAudioClip (explosionSound,transform.position,1);
		}
		if (collision.gameObject.tag == "Untagged") {
			az.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Builds a temporary object at position with its own AudioSource and plays the clip there.
	/// That object is destroyed after clip.length seconds, so the returned source is usable only
	/// until then. The clip also plays through this object's own audio component at volume 2.
	/// </summary>
	public AudioSource PlayAudioClip(AudioClip clip,Vector3 position, float volume)
	{
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;

		AudioSource source = (AudioSource) go.AddComponent(typeof(AudioSource));
		source.clip = clip;
		source.volume = volume;
		source.minDistance = 50;
		source.Play();
		audio.PlayOneShot(clip,2);
		Destroy(go, clip.length);
		return source;
	}
	
}
