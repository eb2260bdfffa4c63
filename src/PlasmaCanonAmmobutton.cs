using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plasma Canon ammo store button: each purchase adds 40 rounds and costs 100 coins, up to a cap of
/// 300 rounds.
/// </summary>
public class PlasmaCanonAmmobutton : MonoBehaviour {

    public Button PlasmaCanonAmmobuy;
    public Text PlasmaCanonAmmobuyText;
    public GameObject Coin;//set coin as inactive after 100% ammo
    public Text Totalmoneytext;
    public AudioSource AmmoSound;
    int PlasmaCanonfullAmmo = 300;//full Ammo checker
	float duration = 2.0f;//counting time
	float countEnd;//end of the running count
	public static int target;//target to count coin
    void Start()
    {
        PlayerPrefs.GetInt("PlasmaCanonAmmo");//get value
        PlasmaCanon.PlasmaCanonAmmo = PlayerPrefs.GetInt("PlasmaCanonAmmo");
    }
    void Update()
    {
        //ammo progress bar
        if (PlasmaCanon.PlasmaCanonAmmo >= PlasmaCanonfullAmmo)
        {
            PlasmaCanonAmmobuy.interactable = false;//if fullammo then buy button set unactive
            Coin.SetActive(false);           //if fullammo then coimn icon set unactive   
            PlasmaCanonAmmobuyText.text = "Full Ammo";//if fullammo then buybutton text set full ammo
        }
        //Buybutton interactive
        if (GameMaster.TotalMoney < 100)
        {
           PlasmaCanonAmmobuy.interactable = false;
        }
    }
    public void PlasmaCanonAmmoBuy()
    {
        // A click while the last count runs completes it first, so its charge is kept.
        if (Time.time < countEnd) GameMaster.TotalMoney = target;
        if (GameMaster.TotalMoney >= 100)
        {
            PlasmaCanon.PlasmaCanonAmmo += 40;//upping ammo value
                AmmoSound.Play();//ammo sound
                PlayerPrefs.SetInt("PlasmaCanonAmmo", PlasmaCanon.PlasmaCanonAmmo);//save  
                // The target is kept in a static field for CountTo; for example, 340 coins gives a
                // target of 240.
                target = GameMaster.TotalMoney - 100;//calling target vale
                countEnd = Time.time + duration;
                // Stopping by name keeps only one count-down running after rapid purchases.
                StopCoroutine("CountTo");//first stop the previous count to 
                StartCoroutine("CountTo", target);//start count to coru
            }
        
    }
    IEnumerator CountTo(int target)
    {
        float timer = 0;
        while (timer < duration)
        {
            float progress = timer / duration;
            // Eases coins toward the target over 2 seconds; the int cast truncates each step.
            GameMaster.TotalMoney = (int)Mathf.Lerp(GameMaster.TotalMoney, target, progress);
            yield return null;
            timer += Time.deltaTime;
        }
    }

}
