using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Store button for MG35 ammo: each purchase adds 50 rounds and counts the coins down by 100 over 2
/// seconds.
/// </summary>
public class Mg35AmmoButton : MonoBehaviour {

    public Button Mg35Ammobuy;
    public Text Mg35AmmobuyText;
    public GameObject Coin;//set coin as inactive after 100% ammo 
    public Text Totalmoneytext;
    public AudioSource AmmoSound;
    int Mg35fullAmmo = 300;//full Ammo checker
	float duration = 2.0f;//counting time
	float countEnd;//end of the running count
	public static int target;//target to count coin
    void Start()
    {
        PlayerPrefs.GetInt("Mg35Ammo");//get value
        // A missing key reads as 0, so a new profile starts with empty MG35 ammo.
        Mg35.Mg35Ammo = PlayerPrefs.GetInt("Mg35Ammo");
    }
    void Update()
    {
        //ammo progress bar
        if (Mg35.Mg35Ammo >= Mg35fullAmmo)
        {
            Mg35Ammobuy.interactable = false;//if fullammo then buy button set unactive
            Coin.SetActive(false);           //if fullammo then coimn icon set unactive   
            Mg35AmmobuyText.text = "Full Ammo";//if fullammo then buybutton text set full ammo
        }
        //Buybutton interactive
        if (GameMaster.TotalMoney < 100)
        {
            Mg35Ammobuy.interactable = false;
        }
    }
    public void ShotgunAmmoBuyButton()
    {
        // A click while the last count runs completes it first, so its charge is kept.
        if (Time.time < countEnd) GameMaster.TotalMoney = target;
        Mg35.Mg35Ammo += 50;//upping ammo value
        AmmoSound.Play();//ammo sound
        PlayerPrefs.SetInt("Mg35Ammo", Mg35.Mg35Ammo);//save  
        // The target is handed to CountTo as its start argument.
        target = GameMaster.TotalMoney - 100;//calling target vale
        countEnd = Time.time + duration;
        // The coroutine is stopped by name so a second purchase restarts the animation from the
        // current coins instead of two lerps fighting over the value.
        StopCoroutine("CountTo");//first stop the previous count to 
        StartCoroutine("CountTo", target);//start count to coru
    }
    IEnumerator CountTo(int target)
    {
        float timer = 0;
        while (timer < duration)
        {
            float progress = timer / duration;
            // Lerping from the already-moved value toward the target eases in. Progress stays
            // below 1, so the value may not quite reach the target when the loop ends.
            GameMaster.TotalMoney = (int)Mathf.Lerp(GameMaster.TotalMoney, target, progress);
            yield return null;
            timer += Time.deltaTime;
        }
    }

}
