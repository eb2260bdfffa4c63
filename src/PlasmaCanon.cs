/*
 * Fires the plasma canon using a static ammo count that is loaded from PlayerPrefs in Awake. Each
 * Shoot call looks up the fire point, the muzzle point and a PlasmaCanon-tagged object again. With
 * ammo above zero, it spends one round, spawns a muzzle flash, a laser effect and a sound, saves
 * the count, and sets the shared cooldown to 0.2.
 */
using UnityEngine;

public class PlasmaCanon : MonoBehaviour {

	public int damagePerShot = 20;
	public float range = 100f;
	Ray shootRay;
	RaycastHit shootHit;
	GameObject firePoint;
	GameObject MuzzleFirePoint;
	/// <summary>
	/// This field is static, so every instance shares one count. It starts at 0 when nothing has
	/// been saved.
	/// </summary>
	public static int PlasmaCanonAmmo;
	public GameObject PlasmaCanonMuzzle;
	GameObject PlasmaCanonprefab;
	public GameObject PlasmaCanonLaser;
	public AudioSource PlasmaCanonAudio;

    void Awake ()
	{

		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
		MuzzleFirePoint=GameObject.FindGameObjectWithTag("MuzzleFirePoint");
        
		PlayerPrefs.GetInt("PlasmaCanonAmmo");


        PlasmaCanonAmmo = PlayerPrefs.GetInt("PlasmaCanonAmmo");



    }
	void Update ()
	{
		
	}
    


    public void Shoot()         // code for Shooting
	{
		// These objects are looked up again on each shot instead of reusing the Awake results, so
		// whichever tagged objects exist now are the ones used.
		firePoint = GameObject.FindGameObjectWithTag ("firepoint");
		MuzzleFirePoint=GameObject.FindGameObjectWithTag("MuzzleFirePoint");
		PlasmaCanonprefab = GameObject.FindGameObjectWithTag ("PlasmaCanon");
		if (PlasmaCanonprefab.tag == "PlasmaCanon") {
			shootRay.origin = firePoint.transform.position; // start point of raycast forward vector of fire point
			shootRay.direction = firePoint.transform.forward;		// fire point face
			Debug.DrawRay (transform.position, transform.forward);
			if (PlasmaCanonAmmo>0){
				PlasmaCanonAmmo -=1;
				GameObject muzzleflash = Instantiate (PlasmaCanonMuzzle, MuzzleFirePoint.transform.position, firePoint.transform.rotation);
				// The flash is scaled and turned 182 degrees about Y before it is attached to the
				// muzzle point. It is then removed after 0.2 seconds.
				muzzleflash.transform.localScale = new Vector3(1f,0.79f,1.3f);
				muzzleflash.transform.Rotate(0f,182f,0f);
				muzzleflash.transform.SetParent(MuzzleFirePoint.transform);
				
				Destroy (muzzleflash.gameObject, 0.2f);
					GameObject effect_Spawned = Instantiate (PlasmaCanonLaser, firePoint.transform.position, firePoint.transform.rotation);
					effect_Spawned.transform.Rotate (0f, 0f, 0f);
				    AudioSource audio=Instantiate(PlasmaCanonAudio);
					Destroy(audio.gameObject,2f);
					// The count is saved after every shot, so a restart continues from the same
					// number.
					PlayerPrefs.SetInt ("PlasmaCanonAmmo", PlasmaCanonAmmo);
					// The cooldown is set only when a round was actually fired.
					TimebetweenBullets.bulletTime = 0.2f;
									}	
			}
	}
}
