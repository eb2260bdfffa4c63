/*
 * Fires the sniper. Awake loads the static ammo count, and Update looks up the fire point again
 * every frame. Shoot proceeds when a Spiner-tagged object exists. With ammo above zero, it shows a
 * muzzle flash, spends a round, spawns a laser effect and a sound, saves the count, and raycasts
 * so a hit shows a spark or blood effect by collider tag. Shoot sets the shared cooldown to 0.1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sniper : MonoBehaviour {

	public int damagePerShot = 20;
	public float range = 100f;
	Ray shootRay;
	RaycastHit shootHit;
	GameObject firePoint;
	/// <summary>
	/// This count is static and shared by every instance. It is 0 when the key has never been
	/// saved.
	/// </summary>
	public static int SniperAmmo;
	public GameObject SniperMuzzle;
	GameObject SniperPrefab;
	public GameObject SniperLaser;
	public AudioSource SniperAudio;
	public GameObject HitPrefabMetal;
	public GameObject HitPrefabBody;

	void Awake ()
	{


		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
	
        PlayerPrefs.GetInt("SniperAmmo");
        SniperAmmo = PlayerPrefs.GetInt("SniperAmmo");



    }
	void Update ()
	{

		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
		
	}
	public void Shoot()         // code for Shooting
	{
		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
		// The sniper is found by the Spiner tag, the same tag AssaultRifleCreator.Effect destroys.
		SniperPrefab = GameObject.FindGameObjectWithTag ("Spiner");
		if (SniperPrefab.tag == "Spiner") {
			shootRay.origin = firePoint.transform.position; // start point of raycast forward vector of fire point
			shootRay.direction = firePoint.transform.forward;		// fire point face
			Debug.DrawRay (transform.position, transform.forward); // draw 
			if (SniperAmmo>0){
				
				GameObject muzzleflash = Instantiate (SniperMuzzle, firePoint.transform.position, firePoint.transform.rotation);
				muzzleflash.transform.SetParent(firePoint.transform);
				
				Destroy (muzzleflash.gameObject, 0.2f);
				
				// The count drops between the flash and the laser and is saved only after the
				// sound is spawned.
				SniperAmmo -=1;
				 
				GameObject effect_Spawned =Instantiate (SniperLaser, firePoint.transform.position, firePoint.transform.rotation);
			
				AudioSource audio=Instantiate(SniperAudio);
				Destroy(audio.gameObject,2f);
				PlayerPrefs.SetInt("SniperAmmo", SniperAmmo);
				
				// A hit here only spawns effects; no Enemy damage is applied in this method.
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
				}}
			// This line sits outside the ammo check, so the 0.1 cooldown is set even on a click
			// with no ammo.
			TimebetweenBullets.bulletTime = 0.1f;
		}
	}
}
