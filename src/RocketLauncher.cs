/*
 * Fires the rocket launcher. Awake loads the static ammo count, and Update looks up the fire point
 * again every frame. When a RocketLauncher-tagged object exists and ammo is above zero, Shoot
 * spends and saves one round, shows a muzzle flash, spawns a Rocket at the fire point's pose,
 * plays a sound, and sets a 1.5 cooldown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RocketLauncher : MonoBehaviour {
	public int damagePerShot = 20;
	public float range = 100f;
	public float effectSpawnRate = 10f;
	Ray shootRay;
	RaycastHit shootHit;
	GameObject firePoint;
	/// <summary>
	/// This count is static and shared by every instance. It reads as 0 when the key has never been
	/// saved.
	/// </summary>
	public static int RocketLauncherAmmo;
	float timeToSpawnEffect;
	public GameObject RocketLauncherMuzzle;
	GameObject RocketLauncherPrefab;
	public GameObject Rocket;
	public AudioSource RocketLauncherAudio;

	void Awake ()
	{


		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
        PlayerPrefs.GetInt("RocketLauncherAmmo");
        RocketLauncherAmmo = PlayerPrefs.GetInt("RocketLauncherAmmo");

    }
	void Update ()
	{

		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
		
	}
    public void Shoot()         // code for Shooting
	{
		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
	    Debug.Log ("we Can Shoot Bro");
		RocketLauncherPrefab = GameObject.FindGameObjectWithTag ("RocketLauncher");

		if (RocketLauncherPrefab.tag == "RocketLauncher") {
			shootRay.origin = firePoint.transform.position; // start point of raycast forward vector of fire point
			shootRay.direction = firePoint.transform.forward;		// fire point face
			Debug.DrawRay (transform.position, transform.forward); // draw 
			if (RocketLauncherAmmo>0){
				// The reduced count is saved before any effect is spawned.
				RocketLauncherAmmo -=1;
				PlayerPrefs.SetInt ("RocketLauncherAmmo", RocketLauncherAmmo);
				GameObject muzzleflash = Instantiate (RocketLauncherMuzzle, firePoint.transform.position, firePoint.transform.rotation);

				muzzleflash.transform.localScale = new Vector3(1.1f,1.31f,1.5f);
				muzzleflash.transform.SetParent(firePoint.transform);

				Destroy (muzzleflash.gameObject, 0.2f);
						 // The rocket is spawned and left to its own prefab. No raycast is made,
						 // so Shoot deals no damage itself.
						 Instantiate (Rocket, firePoint.transform.position, firePoint.transform.rotation);
				AudioSource audio=Instantiate(RocketLauncherAudio);
				Destroy(audio.gameObject,2f);
				// The 1.5 cooldown is written only inside the ammo check, so a click with no ammo
				// leaves the previous value.
				TimebetweenBullets.bulletTime = 1.5f;
			
			}
		}


	}
	}
