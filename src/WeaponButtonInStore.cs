/*
 * On a weapon click, hides the Player and Coins objects and shows the CanavasGuns, Slots,
 * inventory and gunStore objects, switching which store panels are visible.
 */
using UnityEngine;
using UnityEngine.UI;


public class WeaponButtonInStore : MonoBehaviour
{
    public GameObject Player;
    public GameObject Coins;
    public GameObject CanavasGuns;
    public GameObject Slots;
    public GameObject inventory;
    public GameObject gunStore;
    public void OnclickOnWeapon()
    {
        Player.SetActive(false);
        Coins.SetActive(false);
        CanavasGuns.SetActive(true);
        Slots.SetActive(true);
        inventory.SetActive(true);
        gunStore.SetActive(true);

    }
}
