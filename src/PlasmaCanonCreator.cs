/*
 * Equips the PlasmaCanon weapon. Awake resolves the weapon holder and the shoot pad parent by tag.
 * On the first run, it also seeds PlasmaCanon ammo at 40 in PlayerPrefs, using a stored flag so
 * the seeding happens once. The public Effect clears one tagged instance of each known gun and
 * shoot pad, then attaches a fresh PlasmaCanon gun to the holder and its shoot pad under the pad
 * parent. Effect needs the Awake lookups to have found both objects.
 */
using UnityEngine;

public class PlasmaCanonCreator : MonoBehaviour {

    /// <summary>
    /// Gun prefab as a Transform, cloned by Effect onto the weapon holder.
    /// </summary>
    public Transform PlasmaCanonGun;
    GameObject Rweaponholder;
    /// <summary>
    /// Shoot pad prefab that Effect clones and parents under ShootPadParent.
    /// </summary>
    public GameObject PlasmaCanonDShootPad;
    GameObject ShootPadParent;
    /// <summary>
    /// In-memory copy of the persisted first-run flag: 0 before seeding, 1 after.
    /// </summary>
    public int PlasmaCanonInitialBullet;



    // Use this for initialization
    void Awake()
    {

        // Only one active object per tag is returned, or null if none is active. Effect uses both
        // without checking.
        Rweaponholder = GameObject.FindGameObjectWithTag("Rweaponholder");
        ShootPadParent = GameObject.FindGameObjectWithTag("ShootPadParent");

        PlayerPrefs.GetInt("PlasmaCanonInitialBullet");
        // GetInt falls back to 0 when the key was never saved, which marks the first launch.
        PlasmaCanonInitialBullet = PlayerPrefs.GetInt("PlasmaCanonInitialBullet");


        if (PlasmaCanonInitialBullet == 0)
        {
            // First launch writes 40 to the static PlasmaCanonAmmo and to the "PlasmaCanonAmmo"
            // key. The flag is saved as 1 next, so later loads skip this.
            PlasmaCanon.PlasmaCanonAmmo = 40;
            PlayerPrefs.SetInt("PlasmaCanonAmmo", PlasmaCanon.PlasmaCanonAmmo);
            PlasmaCanonInitialBullet = 1;
            PlayerPrefs.SetInt("PlasmaCanonInitialBullet", PlasmaCanonInitialBullet);
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }


    public void Effect()
    {

        // The list includes "PlasmaCanon" itself, so an already held canon is removed before the
        // new one appears. Each Destroy takes effect at the end of the frame.
        Destroy(GameObject.FindGameObjectWithTag("Shotgun"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifle"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGun"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncher"));
        Destroy(GameObject.FindGameObjectWithTag("TriShotgun"));
        Destroy(GameObject.FindGameObjectWithTag("Spiner"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaBuster"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanon"));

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



        // Spawned at the holder's world pose so that it lines up before parenting.
        Transform WeaponGun = Instantiate(PlasmaCanonGun, Rweaponholder.transform.position, Rweaponholder.transform.rotation);

        // Parenting keeps world pose by default and may change localScale. The next line resets it
        // to 1 relative to the holder.
        WeaponGun.transform.SetParent(Rweaponholder.transform);

        WeaponGun.transform.localScale = new Vector3(1, 1, 1);

        GameObject shootPadInstance;

        shootPadInstance = Instantiate(PlasmaCanonDShootPad);

        // The pad keeps its world pose when placed under ShootPadParent.
        shootPadInstance.transform.SetParent(ShootPadParent.transform);


    }
}
