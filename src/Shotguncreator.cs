/*
 * Equips the shotgun and advances a tutorial step. It finds the weapon holder and the shoot pad
 * parent by tag in Start rather than Awake, and it seeds no ammo. The public Effect bumps the
 * static Tutorial counter and timer, destroys one object per listed gun and shoot-pad tag, then
 * spawns the shotgun on the holder and its shoot pad under the pad parent. Effect only works after
 * this component's Start has run.
 */
using UnityEngine;

public class Shotguncreator : MonoBehaviour
{

    /// <summary>
    /// Shotgun prefab as a GameObject, so Instantiate returns a GameObject here.
    /// </summary>
    public GameObject Shotgun;
    GameObject Rweaponholder;
    public GameObject ShotgunShootPad;
    GameObject ShootPadParent;
    

    // Use this for initialization
    void Awake()
    {

    }

    void Start()
    {

        // These lookups run in Start. Until then, both references are null and Effect cannot place
        // anything.
        Rweaponholder = GameObject.FindGameObjectWithTag("Rweaponholder");
        ShootPadParent = GameObject.FindGameObjectWithTag("ShootPadParent");

    }

    void Update()
    {
       
    }


    public void Effect()
    {
        // Each call adds one to the static Tutporialint and sets Tutorial.timer to 5 seconds,
        // before any weapon swap happens.
        Tutorial.Tutporialint++;
        Tutorial.timer = 5f;


        // The "Shotgun" tag is included, so an equipped shotgun is replaced rather than
        // duplicated. Destroy completes at the end of the frame.
        Destroy(GameObject.FindGameObjectWithTag("Spiner"));
        Destroy(GameObject.FindGameObjectWithTag("Shotgun"));
        Destroy(GameObject.FindGameObjectWithTag("Mg35"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaCanon"));
        Destroy(GameObject.FindGameObjectWithTag("SubMachineGun"));
        Destroy(GameObject.FindGameObjectWithTag("RocketLauncher"));
        Destroy(GameObject.FindGameObjectWithTag("TriShotgun"));
        Destroy(GameObject.FindGameObjectWithTag("AssaultRifle"));
        Destroy(GameObject.FindGameObjectWithTag("PlasmaBuster"));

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

        // Spawned at the holder's world pose, then parented to it.
        GameObject WeaponGun = Instantiate(Shotgun, Rweaponholder.transform.position, Rweaponholder.transform.rotation);

        WeaponGun.transform.SetParent(Rweaponholder.transform);

        // Parenting keeps world pose and may alter localScale, so the scale is reset to 1 under
        // the holder.
        WeaponGun.transform.localScale = new Vector3(1, 1, 1);

        GameObject shootPadInstance;

        // The pad is cloned at the prefab's stored transform and kept in world pose under
        // ShootPadParent.
        shootPadInstance = Instantiate(ShotgunShootPad);
        
        shootPadInstance.transform.SetParent(ShootPadParent.transform);
        

    }
}
