/*
 * Equips the assault rifle in place of whatever weapon is held. Awake finds the right-hand weapon
 * holder and the shoot-pad container by tag, and on the first run it stores a starting stock of 40
 * rounds. Effect destroys the first object found under each weapon tag and each shoot-pad tag. It
 * then spawns the rifle under the holder and a fresh shoot pad under the container. Effect relies
 * on Awake having found both containers first.
 */
using UnityEngine;

public class AssaultRifleCreator : MonoBehaviour {

	public Transform AssaultRifleGun;
	GameObject Rweaponholder;
	public GameObject AssaultRifleShootPad;
	GameObject ShootPadParent;
	public int AssalutRifleInitialBullet;
	void Awake ()
	{
		 Rweaponholder = GameObject.FindGameObjectWithTag ("Rweaponholder");
		 ShootPadParent = GameObject.FindGameObjectWithTag ("ShootPadParent");
		 
		 PlayerPrefs.GetInt("AssalutRifleInitialBullet");
		 AssalutRifleInitialBullet = PlayerPrefs.GetInt("AssalutRifleInitialBullet");

		 // PlayerPrefs.GetInt returns 0 when the key is missing, so this branch runs only on a
		 // first launch. Once the flag is stored as 1, later launches skip it and keep the saved
		 // ammo.
		 if (AssalutRifleInitialBullet ==0){
			 
			 // The 40 goes to both the static counter and its saved key, so the starting stock is
			 // in place even before any shot is saved.
			 AssaultRifle.AssaultRifleAmmo = 40;
			 PlayerPrefs.SetInt ("AssaultRifleAmmo", AssaultRifle.AssaultRifleAmmo);
			 AssalutRifleInitialBullet =1;
			 PlayerPrefs.SetInt("AssalutRifleInitialBullet",AssalutRifleInitialBullet);
			
		 }

	}
	void Update ()
	{
		 
	}
	public void Effect()
	{
		Destroy (GameObject.FindGameObjectWithTag ("Shotgun"));

		Destroy (GameObject.FindGameObjectWithTag ("Mg35"));
		
		Destroy (GameObject.FindGameObjectWithTag ("PlasmaCanon"));
		
		Destroy (GameObject.FindGameObjectWithTag ("SubMachineGun"));
		
		Destroy (GameObject.FindGameObjectWithTag ("RocketLauncher"));
		
		Destroy (GameObject.FindGameObjectWithTag ("TriShotgun"));

		Destroy (GameObject.FindGameObjectWithTag ("Spiner"));
		
		Destroy (GameObject.FindGameObjectWithTag ("PlasmaBuster"));

		// The rifle's own tag is on this list too, so equipping it again replaces the current
		// rifle instead of adding a second one.
		Destroy (GameObject.FindGameObjectWithTag ("AssaultRifle"));
		
		Destroy (GameObject.FindGameObjectWithTag ("ShotgunShootPad"));
		Destroy (GameObject.FindGameObjectWithTag ("AssaultRifleShootPad"));
		Destroy (GameObject.FindGameObjectWithTag ("SubMachineGunShootPad"));
		Destroy (GameObject.FindGameObjectWithTag ("Mg35ShootPad"));
		Destroy (GameObject.FindGameObjectWithTag ("PlasmaBusterShootPad"));
		Destroy (GameObject.FindGameObjectWithTag ("PlasmaCanonShootPad"));
		Destroy (GameObject.FindGameObjectWithTag ("TriShotGunShootPad"));
		Destroy (GameObject.FindGameObjectWithTag ("SniperShootPad"));
		Destroy (GameObject.FindGameObjectWithTag ("RocketLauncherShootPad"));


		// The gun is spawned at the holder's pose and then attached to it.
		Transform gunClone = Instantiate (AssaultRifleGun, Rweaponholder.transform.position, Rweaponholder.transform.rotation);
		gunClone.transform.SetParent (Rweaponholder.transform);
		// Resetting the local scale to 1 after parenting makes the gun match the holder's scale
		// rather than keep its world scale.
		gunClone.transform.localScale = new Vector3 (1f, 1f, 1f);
		
		// The pad is spawned at the prefab's own pose, then placed under the container.
		GameObject ShootPad = Instantiate (AssaultRifleShootPad);
		ShootPad.transform.SetParent (ShootPadParent.transform);
	

	}
}
