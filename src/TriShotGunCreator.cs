/*
 * Equips the tri-shotgun. Awake finds the weapon holder and the shoot-pad parent by tag. While the
 * saved flag is zero, it also seeds and saves 25 rounds of ammo. Effect clears the weapon and
 * shoot pad found under each listed tag, then spawns a new tri-shotgun on the holder and a new pad
 * under the pad parent.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;

public class TriShotGunCreator : MonoBehaviour {

	public Transform TriShotgunGun;
	private GameObject Rweaponholder;
	public GameObject TriShotgunShootPad;
	private GameObject ShootPadParent;
    public int TriShotgunInitialBullet;
  

	// Use this for initialization
	void Awake () {
		// Both objects are looked up once here and reused on every Effect call.
		Rweaponholder = GameObject.FindGameObjectWithTag ("Rweaponholder");
		ShootPadParent = GameObject.FindGameObjectWithTag ("ShootPadParent");
        PlayerPrefs.GetInt("TriShotgunInitialBullet");
        TriShotgunInitialBullet = PlayerPrefs.GetInt("TriShotgunInitialBullet");
        // A missing key reads as 0, so ammo has never been seeded. Saving the flag as 1 keeps
        // later loads from resetting the ammo to 25.
        if (TriShotgunInitialBullet == 0)
        {
            TriShotGun.TriShotgunAmmo = 25;
            PlayerPrefs.SetInt("TriShotgunAmmo", TriShotGun.TriShotgunAmmo);
            TriShotgunInitialBullet = 1;
            PlayerPrefs.SetInt("TriShotgunInitialBullet", TriShotgunInitialBullet);
        }
	}

	void Start () {

	}

	// Update is called once per frame
	void Update () {
		
	}
	public void Effect()
	{
		// Destroys the first object found under each tag, including an earlier tri-shotgun and its
		// pad, so only the new pair stays equipped.
		Destroy (GameObject.FindGameObjectWithTag ("Shotgun"));
		Destroy (GameObject.FindGameObjectWithTag ("TriShotgun"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanon"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGun"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncher"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifle"));
        Destroy(GameObject.FindGameObjectWithTag("Spiner"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaBuster"));
        Destroy(GameObject.FindGameObjectWithTag("ShotgunShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifleShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGunShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35ShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaBusterShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanonShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("TriShotGunShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("SniperShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncherShootPad"));
        // The gun spawns at the holder's position and rotation. It is then parented to the holder,
        // and its local scale is set to 1 so it matches the holder's scale.
        Transform Shootgun =Instantiate (TriShotgunGun, Rweaponholder.transform.position, Rweaponholder.transform.rotation);
		Shootgun.transform.SetParent (Rweaponholder.transform);
		Shootgun.transform.localScale = new Vector3 (1f, 1f, 1f);
		// The pad is created with the prefab's own transform and then placed under ShootPadParent.
		GameObject shootpad = Instantiate (TriShotgunShootPad);
		shootpad.transform.SetParent (ShootPadParent.transform);
	}
}
