/*
 * Sells sniper ammo at 40 rounds for 200 money, saves the new total at once, and counts the
 * balance down over two seconds. Start loads the saved ammo. Update disables the button once ammo
 * reaches 400 or money falls below 200.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SniperAmmoButton : MonoBehaviour {
	
	
	public Button SniperAmmobuy;
	public Text SniperAmmobuyText;
	public GameObject Coin;
	public Text Totalmoneytext;
	public AudioSource AmmoSound;
	public static int target;
	private int SniperfullAmmo = 400;
	private float duration = 2;
	private float countEnd;
	
	


	void Start () {
		PlayerPrefs.GetInt ("SniperAmmo");
		Sniper.SniperAmmo = PlayerPrefs.GetInt ("SniperAmmo");
	}

	void Update () {
		
		
		
		if (Sniper.SniperAmmo >= SniperfullAmmo) {
			SniperAmmobuy.interactable = false;
			Coin.SetActive (false);
			SniperAmmobuyText.text = "Full Ammo";
		}
		
		if(GameMaster.TotalMoney < 200){
			SniperAmmobuy.interactable = false;
		}
		
	}
	
	public void SniperAmmoBuy() {
		// A click while the last count runs completes it first, so its charge is kept.
		if (Time.time < countEnd) GameMaster.TotalMoney = target;
		if (GameMaster.TotalMoney >= 200) {
			Sniper.SniperAmmo += 40;
			AmmoSound.Play ();
			PlayerPrefs.SetInt ("SniperAmmo", Sniper.SniperAmmo);
			target = GameMaster.TotalMoney - 200;
			countEnd = Time.time + duration;
			StopCoroutine ("CountTo");
			StartCoroutine ("CountTo", target);
			
			
		}
	}
	/// <summary>
	/// Each frame moves TotalMoney a growing fraction of the way to target. For example, a frame
	/// with TotalMoney at 1000, a target of 800 and half the duration gone sets 900, truncated to
	/// an int.
	/// </summary>
	IEnumerator CountTo(int target){
		float timer = 0;  
		while (timer < duration) {
			float progress = timer / duration;
			GameMaster.TotalMoney = (int) Mathf.Lerp (GameMaster.TotalMoney, target, progress);
			yield return null;
			timer += Time.deltaTime;
		}
	}
}
