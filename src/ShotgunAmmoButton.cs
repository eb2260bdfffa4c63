/*
 * Sells shotgun ammo at 25 rounds for 100 money and counts the balance down over two seconds.
 * Start loads the saved ammo, and Update saves it every frame, so the purchase handler itself does
 * not save it. Update also disables the button once ammo reaches 200 or money falls below 100.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShotgunAmmoButton : MonoBehaviour {

	public Button ShotgunAmmobuy;
	public Text ShotgunAmmobuyText;
	public GameObject Coin;
	public Text Totalmoneytext;
	public AudioSource AmmoSound;
	public static int target;
	private int ShotgunfullAmmo = 200;
	private float duration = 2;
	private float countEnd;

	void Start () {
		PlayerPrefs.GetInt ("ShotgunAmmo");
		Shotgun.ShotgunAmmo = PlayerPrefs.GetInt ("ShotgunAmmo");
		}

	void Update () {
		PlayerPrefs.SetInt ("ShotgunAmmo", Shotgun.ShotgunAmmo);
		if (Shotgun.ShotgunAmmo >= ShotgunfullAmmo) {
			ShotgunAmmobuy.interactable = false;
			Coin.SetActive (false);
			ShotgunAmmobuyText.text = "Full Ammo";
		}
		if(GameMaster.TotalMoney < 100){
			ShotgunAmmobuy.interactable = false;
		}
	}
		
	public void ShotgunAmmoBuyButton() {
		// A click while the last count runs completes it first, so its charge is kept.
		if (Time.time < countEnd) GameMaster.TotalMoney = target;
		if (GameMaster.TotalMoney >= 100) {
			Shotgun.ShotgunAmmo += 25;
			// A purchase also sets the shared AmmoTutorialint to 1 and saves it under the same
			// key.
			Storetutorial.AmmoTutorialint = 1;
			PlayerPrefs.SetInt("AmmoTutorialint",Storetutorial.AmmoTutorialint);
			AmmoSound.Play ();
			// Example: a balance of 500 gives a target of 400, and the coroutine moves TotalMoney
			// from 500 toward 400 during the next two seconds.
			target = GameMaster.TotalMoney - 100;
			countEnd = Time.time + duration;
			StopCoroutine ("CountTo");
			StartCoroutine ("CountTo", target);
		}
	}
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
