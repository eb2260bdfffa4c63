/*
 * Fires the shotgun with one raycast per shot. Awake loads the saved ammo and a start flag; on the
 * first run it grants 30 rounds and stores the flag. Update saves the ammo every frame and looks
 * up the fire point again. Shoot needs a Shotgun-tagged object and ammo above zero. It then sets a
 * 1.2 cooldown, spawns a muzzle flash, a shell casing and a sound, spends and saves a round, and
 * casts the ray. A hit shows a spark or blood effect by collider tag and damages any Enemy found.
 */
using UnityEngine;
using System.Linq.Expressions;

public class Shotgun : MonoBehaviour {
	public int damagePerShot = 20;
	public float range = 100f;
	Ray shootRay;
	RaycastHit shootHit;
	GameObject firePoint;
	GameObject BulletShellPoint;

	public static int ShotgunAmmo;
	public GameObject MuzzleShotgun;
	public GameObject HitPrefabMetal;
	public GameObject HitPrefabBody;
	public GameObject BulletShellPrefab;
	GameObject ShotgunPrefab;
	/// <summary>
	/// These hold the bitmasks returned by LayerMask.GetMask, not layer indices.
	/// </summary>
	int MetalLayer;
	int BodyLayer;

	public AudioSource ShotgunAudio;
	public int ShotGunBulletAtStart;
	 public void Awake ()
	{
		 MetalLayer = LayerMask.GetMask("MetalLayer");
		 BodyLayer = LayerMask.GetMask("BodyLayer");
		
		 PlayerPrefs.GetInt("ShotgunAmmo");
		 ShotgunAmmo = PlayerPrefs.GetInt("ShotgunAmmo");

		 PlayerPrefs.GetInt("ShotGunBulletAtStart");
		 ShotGunBulletAtStart = PlayerPrefs.GetInt("ShotGunBulletAtStart");

		 // A missing key reads as 0, so 0 marks a first run and the ammo is replaced with 30.
		 if (ShotGunBulletAtStart ==0){

		    Debug.Log("we are cool");
		    ShotgunAmmo = 30;
		 }

		 // After the branch above, the ammo is 30 whenever the flag is 0, so this condition holds
		 // exactly on a first run. The 30 itself is not saved here; Update's next frame saves it.
		 if (ShotgunAmmo == 30 &&  ShotGunBulletAtStart ==0)
		 {
		     ShotGunBulletAtStart = 1;
		     PlayerPrefs.SetInt("ShotGunBulletAtStart", ShotGunBulletAtStart);
		 }
	}
	void Update ()
	{
		// Saving every frame is what stores the starting 30 rounds.
		PlayerPrefs.SetInt ("ShotgunAmmo", ShotgunAmmo);

		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
		
	}
	public void fire()
	{
	    
	    
	    
	}
	public void Shoot()         // code for Shooting
	{
		MetalLayer = LayerMask.GetMask("MetalLayer");
		BodyLayer = LayerMask.GetMask("BodyLayer");
		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
		ShotgunPrefab = GameObject.FindGameObjectWithTag ("Shotgun");
		BulletShellPoint = GameObject.FindGameObjectWithTag ("BulletShellPoint");

		// One call fires at most one shot, and the cooldown is set only when a round is used.
		if (ShotgunPrefab.tag == "Shotgun" && ShotgunAmmo>0) {
			shootRay.origin = firePoint.transform.position; // start point of raycast forward vector of fire point
			shootRay.direction = firePoint.transform.forward;		// fire point face
			Debug.DrawRay (transform.position, transform.forward); // draw 
			TimebetweenBullets.bulletTime = 1.2f;
			GameObject muzzleflash = Instantiate (MuzzleShotgun, firePoint.transform.position, firePoint.transform.rotation);
			muzzleflash.transform.SetParent(firePoint.transform);
			Destroy (muzzleflash.gameObject, 0.2f);
			GameObject BulletShellEffect = Instantiate (BulletShellPrefab, BulletShellPoint.transform.position, BulletShellPoint.transform.rotation);
			Destroy (BulletShellEffect, 1.5f);
			AudioSource audio=Instantiate(ShotgunAudio);
			Destroy(audio.gameObject,2f);
			ShotgunAmmo--;
			PlayerPrefs.SetInt ("ShotgunAmmo", ShotgunAmmo);
			
			// A single ray of length range (100 by default), so only the first collider hit is
			// affected.
			if (Physics.Raycast(shootRay,out shootHit,range)) {
				Debug.Log ("we Can Shoot Bro");		// CODE FOR GetComponent
				Vector3 hitPoint = shootHit.point;
				
				// The two tag checks are independent. A collider with neither tag gets no effect
				// but can still take damage below.
				if(shootHit.collider.tag == "MetalEnemy")
				{
					GameObject SparkEffect = Instantiate(HitPrefabMetal, hitPoint,shootHit.transform.rotation);
					Destroy(SparkEffect, 0.5f);
				}
				if(shootHit.collider.tag == "BodyEnemy")
				{
					GameObject BloodEffect= Instantiate(HitPrefabBody, hitPoint, shootHit.transform.rotation );
					Destroy(BloodEffect, 0.5f);
				}


				// The Enemy must be on the hit collider's own object to receive damagePerShot (20
				// by default).
				Enemy enemy= shootHit.collider.GetComponent<Enemy> ();
				if(enemy!=null){
					enemy.DamageEnemy(damagePerShot);
				}
			}
		}
		
	}


}
