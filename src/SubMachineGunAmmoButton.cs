using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Store button that sells 50 submachine gun rounds for 100 coins and greys out once ammo reaches
/// 900.
/// </summary>
public class SubMachinegunAmmoButton : MonoBehaviour {
	public Button SubMachineGunAmmobuy;
	private int SubMachineGunfullAmmo = 900;
	public Text SubMachineGunAmmobuyText;
	public GameObject Coin;
	public Text Totalmoneytext;
	public AudioSource AmmoSound;
	public static int target;
	private float duration = 2f; // The amount of time to complete the coroutine
	private float countEnd; // When the running countdown ends
	
	// Use this for initialization
	void Start () {

		PlayerPrefs.GetInt ("SubMachineGunAmmo");
		// Restores the saved ammo count, and a missing key loads as 0 rounds.
		SubMachineGun.SubMachineGunAmmo = PlayerPrefs.GetInt("SubMachineGunAmmo");		
		}
	// Update is called once per frame
	void Update () {
		if(SubMachineGun.SubMachineGunAmmo >= SubMachineGunfullAmmo)//we have full ammo
		{		
			SubMachineGunAmmobuy.interactable = false;
			Coin.SetActive(false);
			SubMachineGunAmmobuyText.text = "Full Ammo";		
		}

		
		if(GameMaster.TotalMoney < 100)
		{			
			SubMachineGunAmmobuy.interactable = false;



		}
		
	
}
	public void SubMachineGunAmmoBuy()
	{
		// A click while the last count runs completes it first, so its charge is kept.
		if (Time.time < countEnd) GameMaster.TotalMoney = target;
		//Submachine gun Cost 100
		//Submachine gun Ammo 50
		if(GameMaster.TotalMoney >= 100)
		{
		SubMachineGun.SubMachineGunAmmo = SubMachineGun.SubMachineGunAmmo + 50;
		AmmoSound.Play();
		//updating ammo balance
		PlayerPrefs.SetInt("SubMachineGunAmmo",SubMachineGun.SubMachineGunAmmo);
		//deducting money from total money
		target = GameMaster.TotalMoney - 100;
		countEnd = Time.time + duration;
		// Stopping first leaves only one countdown driving TotalMoney toward the latest target.
		StopCoroutine("CountTo");
		StartCoroutine("CountTo",target);
		}		
	}
	IEnumerator CountTo(int target) {
		float timer = 0f;
		while (timer < duration) {
			float progress = timer / duration;
			// Each frame closes the given fraction of the remaining gap and truncates to int, so
			// 500 heading to 400 at progress 0.5 gives 450.
			GameMaster.TotalMoney =  (int)Mathf.Lerp(GameMaster.TotalMoney, target, progress);
			yield return null;
			timer += Time.deltaTime;
		}
	}
}
