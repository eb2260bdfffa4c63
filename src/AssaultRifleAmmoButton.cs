/*
 * Sells assault rifle ammo. Each purchase costs 150, adds 40 rounds to the shared static count and
 * saves it, then a coroutine animates GameMaster.TotalMoney down to the new balance over two
 * seconds. Update disables the button once ammo reaches 300 or money falls below 150.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssaultRifleAmmoButton : MonoBehaviour
{
    public Button AssaultRifleAmmobuy;
    public Text AssaultRifleAmmobuyText;
    public GameObject Coin;
    public Text Totalmoneytext;
    public AudioSource AmmoSound;
    int AssaultRiflefullAmmo = 300;
    private float duration = 2f;
    private float countEnd;
    public static int target;

    void Start()
    {
        PlayerPrefs.GetInt("AssaultRifleAmmo");
        AssaultRifle.AssaultRifleAmmo = PlayerPrefs.GetInt("AssaultRifleAmmo");
    }

    void Update()
    {
        if (AssaultRifle.AssaultRifleAmmo >= AssaultRiflefullAmmo )
        {
            AssaultRifleAmmobuy.interactable = false;
            Coin.SetActive(false);
            AssaultRifleAmmobuyText.text = "Full Ammo";
        }
        
        if (GameMaster.TotalMoney < 150 )
        {
            AssaultRifleAmmobuy.interactable = false;
        }
    }

    public void AssaultRifleAmmoBuy()
    {
        // A click while the last count runs completes it first, so its charge is kept.
        if (Time.time < countEnd) GameMaster.TotalMoney = target;
        if (GameMaster.TotalMoney >= 150 )
        {
            // The 40-round step can pass the 300 cap: a buy at 290 gives 330, and the cap only
            // blocks later buys.
            AssaultRifle.AssaultRifleAmmo += 40;
            AmmoSound.Play();
            PlayerPrefs.SetInt("AssaultRifleAmmo", AssaultRifle.AssaultRifleAmmo);

            target = GameMaster.TotalMoney - 150;
            countEnd = Time.time + duration;
            StopCoroutine("CountTo");
            StartCoroutine("CountTo", target);
        }
    }

    System.Collections.IEnumerator CountTo(int target)
    {
        float timer = 0;

        while (timer < duration)
        {
            float progress = (timer / duration);
            // Lerps from the current, already moved value, so each frame closes a growing fraction
            // of the remaining gap; for example, 400 toward 250 at progress 0.5 gives 325.
            GameMaster.TotalMoney = (int) Mathf.Lerp(GameMaster.TotalMoney, target, progress);
            yield return null;
            timer += Time.deltaTime;
        }
    }
}
