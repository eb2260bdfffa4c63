/*
 * Equips the Mg35 weapon. Awake looks up the right-hand weapon holder and the shoot pad parent by
 * tag. On the first run recorded in PlayerPrefs, it also seeds the Mg35 ammo count at 50. The
 * public Effect removes the currently held gun and shoot pad by tag, then clones the Mg35 gun
 * prefab onto the holder and the Mg35 shoot pad under its parent. Both tagged objects must have
 * been found in Awake before Effect runs.
 */
using UnityEngine;

public class Mg35Creator : MonoBehaviour {

    /// <summary>
    /// Gun prefab that Effect clones onto the weapon holder; Instantiate on a Transform returns the
    /// clone's Transform.
    /// </summary>
    public Transform Mg35Gun;
    GameObject Rweaponholder;
    public GameObject Mg35ShootPad;
    GameObject ShootPadParent;
    /// <summary>
    /// First-run flag mirrored from PlayerPrefs: 0 means the ammo has not been seeded yet, and 1
    /// means it has.
    /// </summary>
    public int Mg35InitialBullet;


	// Use this for initialization
	void Awake () {

        // Each tag lookup returns only one active object, or null when none is active. Effect
        // dereferences both results.
        Rweaponholder = GameObject.FindGameObjectWithTag("Rweaponholder");
        ShootPadParent = GameObject.FindGameObjectWithTag("ShootPadParent");

        PlayerPrefs.GetInt("Mg35InitialBullet");
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the seeding
        // branch once. After it writes 1, every later Awake skips it.
        Mg35InitialBullet = PlayerPrefs.GetInt("Mg35InitialBullet");


        if (Mg35InitialBullet == 0)
        {
            // Seeds the static ammo on Mg35 and persists it, so a first launch stores Mg35Ammo =
            // 50.
            Mg35.Mg35Ammo = 50;
            PlayerPrefs.SetInt("Mg35Ammo", Mg35.Mg35Ammo);
            Mg35InitialBullet = 1;
            PlayerPrefs.SetInt("Mg35InitialBullet", Mg35InitialBullet);
        }

    }
	
	void Start () {
	
	}

    void Update()
    {
    }


    public void Effect()
    {

        // Each call removes at most one object with that tag. Destroy is deferred to the end of
        // the frame, so the old gun still exists while the new one is spawned.
        Destroy(GameObject.FindGameObjectWithTag("Shotgun"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifle"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanon"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGun"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncher"));
        Destroy(GameObject.FindGameObjectWithTag("TriShotgun"));
        Destroy(GameObject.FindGameObjectWithTag("Spiner"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaBuster"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35"));

        //------------------------Destroying Old Prefabs---------------

        Destroy(GameObject.FindGameObjectWithTag("ShotgunShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifleShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGunShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35ShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaBusterShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanonShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("TriShotGunShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("SniperShootPad"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncherShootPad"));

        
        
        Transform WeaponGun = Instantiate(Mg35Gun, Rweaponholder.transform.position, Rweaponholder.transform.rotation);

        // SetParent keeps world pose by default, which can rewrite localScale to preserve world
        // scale. The next line resets the scale to 1 relative to the holder.
        WeaponGun.transform.SetParent(Rweaponholder.transform);

        WeaponGun.transform.localScale = new Vector3(1, 1, 1);

        GameObject shootPadInstance;

        // Cloned with the prefab's own transform values, then placed under ShootPadParent with its
        // world pose kept.
        shootPadInstance = Instantiate(Mg35ShootPad);

        shootPadInstance.transform.SetParent(ShootPadParent.transform);
        

    }
}
