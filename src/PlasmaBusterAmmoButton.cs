using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plasma Buster ammo store button: each purchase adds 5 rounds and costs 200 coins, up to a cap of
/// 100 rounds.
/// </summary>
public class PlasmaBusterAmmoButton : MonoBehaviour {

    public Button PlasmaBusterAmmobuy;
    public Text PlasmaBusterAmmobuyText;
    public GameObject Coin;//set coin as inactive after 100% ammo 
    public Text Totalmoneytext;
    public AudioSource AmmoSound;
    int PlasmaBusterfullAmmo = 100;//full Ammo checker
	float duration = 2.0f;//counting time
	float countEnd;//end of the running count
	public static int target;//target to count coin
    void Start()
    {
        PlayerPrefs.GetInt("PlasmaBusterAmmo");//get value
        PlasmaBuster.PlasmaBusterAmmo = PlayerPrefs.GetInt("PlasmaBusterAmmo");
    }
    void Update()
    {
        //ammo progress bar
        if (PlasmaBuster.PlasmaBusterAmmo >= PlasmaBusterfullAmmo)
        {
            PlasmaBusterAmmobuy.interactable = false;//if fullammo then buy button set unactive
            Coin.SetActive(false);           //if fullammo then coimn icon set unactive   
            PlasmaBusterAmmobuyText.text = "Full Ammo";//if fullammo then buybutton text set full ammo
        }
        //Buybutton interactive
        if (GameMaster.TotalMoney < 200)
        {
            PlasmaBusterAmmobuy.interactable = false;
        }
    }
    public void PalsmaBusterAmmoBuy()
    {
        // A click while the last count runs completes it first, so its charge is kept.
        if (Time.time < countEnd) GameMaster.TotalMoney = target;
        if (GameMaster.TotalMoney >=200)
        {
            PlasmaBuster.PlasmaBusterAmmo += 5;//upping ammo value
            AmmoSound.Play();//ammo sound
            PlayerPrefs.SetInt("PlasmaBusterAmmo", PlasmaBuster.PlasmaBusterAmmo);//save  
            // Handed to the name-started CountTo; for example, 450 coins gives a target of 250.
            target = GameMaster.TotalMoney - 200;//calling target vale
            countEnd = Time.time + duration;
            // Restarts the animation so repeated purchases do not run overlapping count-downs.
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
            // Eases toward the target each frame. Truncating to int and stopping at 2 seconds can
            // leave the coins slightly above the target.
            GameMaster.TotalMoney = (int)Mathf.Lerp(GameMaster.TotalMoney, target, progress);
            yield return null;
            timer += Time.deltaTime;
        }
    }

}
