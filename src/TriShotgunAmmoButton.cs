using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Store button that sells 25 tri-shotgun shells for 200 coins and locks once the count reaches
/// 300.
/// </summary>
public class TriShotgunAmmoButton : MonoBehaviour 
{
	public Button TriShotgunAmmobuy;
	private int TriShotgunfullAmmo = 300;
	public Text TriShotgunAmmobuyText;
	public GameObject Coin;
	public Text Totalmoneytext;
	public AudioSource AmmoSound;
	public static int target;
	private float duration = 2f; // The amount of time to complete the coroutine
	private float countEnd; // When the running countdown ends
	
	void Start ()
	{
		
		PlayerPrefs.GetInt ("TriShotgunAmmo");
		// A missing key loads as 0 shells.
		TriShotGun.TriShotgunAmmo = PlayerPrefs.GetInt("TriShotgunAmmo");		
	}

	void Update () 
	{		
		//if we have full ammo no need of coin..
		if(TriShotGun.TriShotgunAmmo >= TriShotgunfullAmmo)
		{
			
			TriShotgunAmmobuy.interactable = false;
			Coin.SetActive(false);
			TriShotgunAmmobuyText.text = "Full Ammo";
			
		}		
		//if total money is less than the trishotgun ammo cost..
		if(GameMaster.TotalMoney < 200)
		{
			
			TriShotgunAmmobuy.interactable = false;
			
			
			
		}		
		
	}
	public void TriShotgunAmmoBuyButton()
	{
		// A click while the last count runs completes it first, so its charge is kept.
		if (Time.time < countEnd) GameMaster.TotalMoney = target;
		//TriShotgun Gun Cost 200
		//TriShotgun bullets count 25
		if(GameMaster.TotalMoney >= 200)
		{
			TriShotGun.TriShotgunAmmo = TriShotGun.TriShotgunAmmo + 25;
			AmmoSound.Play();
			PlayerPrefs.SetInt("TriShotgunAmmo",TriShotGun.TriShotgunAmmo);			
			// Coins are not taken at once, because CountTo eases TotalMoney down to this target
			// over about two seconds.
			target = GameMaster.TotalMoney - 200;
			countEnd = Time.time + duration;
			StopCoroutine("CountTo");
			StartCoroutine("CountTo",target);		
			
		}	
		
	}	
	IEnumerator CountTo(int target) {
		float timer = 0f;
		while (timer < duration) {
			float progress = timer / duration;
			// The int cast rounds each step toward zero, so 1000 heading to 800 at progress 0.25
			// gives 950.
			GameMaster.TotalMoney =  (int)Mathf.Lerp(GameMaster.TotalMoney, target, progress);
			yield return null;
			timer += Time.deltaTime;
		}
	}
	
}
