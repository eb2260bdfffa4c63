/*
 * Fires the sub machine gun. Awake loads the static ammo count, and Update looks up the fire point
 * again every frame. Shoot also finds the shell point and needs a SubMachineGun-tagged object.
 * With ammo above zero, it spends and saves a round, shows a scaled muzzle flash, ejects a shell,
 * and plays a sound. It then raycasts up to range; a hit gets a spark or blood effect by collider
 * tag and damagePerShot on any Enemy. The 0.15 cooldown is set whenever the tagged object exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SubMachineGun : MonoBehaviour {
	public int damagePerShot = 20;
	public float range = 100f;
	Ray shootRay;
	RaycastHit shootHit;
	GameObject firePoint;
	/// <summary>
	/// This count is static and shared by every instance. It is 0 until the key has been saved.
	/// </summary>
	public static int SubMachineGunAmmo;
	public GameObject SubMachineGunMuzzle;
	GameObject SubMacineGunPrefab;
	GameObject BulletShellPoint;
	public GameObject HitPrefabMetal;
	public GameObject HitPrefabBody;
	public GameObject BulletShellPrefab;
	public AudioSource SubMachineGunAudio;
	 void Awake ()
	{
		

		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
	  
		 PlayerPrefs.GetInt("SubMachineGunAmmo");
		 SubMachineGunAmmo = PlayerPrefs.GetInt("SubMachineGunAmmo");
        
        


	}
	void Update ()
	{

		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
		
	}
	public void Shoot()         // code for Shooting
	{
		// The shell point is looked up on each shot because Awake never sets it.
		BulletShellPoint = GameObject.FindGameObjectWithTag ("BulletShellPoint");
		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
		SubMacineGunPrefab = GameObject.FindGameObjectWithTag ("SubMachineGun");
		if (SubMacineGunPrefab.tag == "SubMachineGun") {
			shootRay.origin = firePoint.transform.position; // start point of raycast forward vector of fire point
			shootRay.direction = firePoint.transform.forward;		// fire point face
			Debug.DrawRay (transform.position, transform.forward); // draw 
			if (SubMachineGunAmmo>0){
				SubMachineGunAmmo -=1;
				// The count is saved right after the decrement, so a restart keeps it even if a
				// later step fails.
				PlayerPrefs.SetInt ("SubMachineGunAmmo", SubMachineGunAmmo);
				
				GameObject muzzleflash = Instantiate (SubMachineGunMuzzle, firePoint.transform.position, firePoint.transform.rotation);
				muzzleflash.transform.SetParent(firePoint.transform);
				// The scale is set after parenting, so it is relative to the fire point; for
				// example, 1.1 in Y means 1.1 times the fire point's height scale.
				muzzleflash.transform.localScale = new Vector3(1f,1.1f,1f);
				Destroy (muzzleflash.gameObject, 0.2f);
			
				
				GameObject BulletShellEffect = Instantiate (BulletShellPrefab, BulletShellPoint.transform.position, BulletShellPoint.transform.rotation);
				// The shell effect is removed after 1.5 seconds and the flash after 0.2 seconds.
				Destroy (BulletShellEffect, 1.5f);
				AudioSource audio=Instantiate(SubMachineGunAudio);
				Destroy(audio.gameObject,2f);
				// A single ray of length range (100 by default) tests only the first collider it
				// meets.
				if (Physics.Raycast(shootRay,out shootHit,range)) {
					Debug.Log ("we Can Shoot Bro");		// CODE FOR GetComponent
					Vector3 hitPoint = shootHit.point;
					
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


					// Damage goes only to an Enemy on the hit collider's own object.
					Enemy enemy= shootHit.collider.GetComponent<Enemy> ();
					if(enemy!=null){
						enemy.DamageEnemy(damagePerShot);
				}

					}}
			
			// Because this is outside the ammo check, an empty gun still sets the 0.15 cooldown.
			TimebetweenBullets.bulletTime = 0.15f;
		}
		
	}
}
