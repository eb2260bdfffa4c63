/*
 * Picks the store panel the scene opens with from a saved flag. A value of 1 shows only the coin
 * panel; any other value shows the gun store, slots and inventory. The player object is hidden
 * either way.
 */
using UnityEngine;
using UnityEngine.UI;

public class DefaultViewOfStore : MonoBehaviour
{
    public GameObject Player;
    public GameObject CanavasGuns;
    public GameObject Slots;
    public GameObject inventory;
    public GameObject gunStore;
    public GameObject Coins;

    public void Start()
    {
        MoneyPlusButtonClick.MoneyPlusStore = PlayerPrefs.GetInt("MoneyPlusStore");
        if (MoneyPlusButtonClick.MoneyPlusStore == 1)
        {
            Player.SetActive(false);
            CanavasGuns.SetActive(false);
            Slots.SetActive(false);
            inventory.SetActive(false);
            gunStore.SetActive(false);
            Coins.SetActive(true);

            // Clearing and saving the flag makes the coin view a one-time request, so the next
            // load opens the gun store.
            MoneyPlusButtonClick.MoneyPlusStore = 0;
            PlayerPrefs.SetInt("MoneyPlusStore", MoneyPlusButtonClick.MoneyPlusStore);
        }
        else
        {
            Player.SetActive(false);
            CanavasGuns.SetActive(true);
            Slots.SetActive(true);
            inventory.SetActive(true);
            gunStore.SetActive(true);
            Coins.SetActive(false);
        }
   }
}
