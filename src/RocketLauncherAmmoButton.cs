using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Shop button that sells 5 rockets for 100 coins, up to a cap of 100, and counts the balance down
/// over two seconds.
/// </summary>
public class RocketLauncherAmmoButton : MonoBehaviour {

	void Start () {
		PlayerPrefs.GetInt ("RocketLauncherAmmo");
		RocketLauncher.RocketLauncherAmmo = PlayerPrefs.GetInt ("RocketLauncherAmmo");
	}

	private int RocketLauncherfullAmmo = 100;
	public Button RocketLauncherAmmobuy;
	public Text RocketLauncherAmmobuyText;
	public GameObject Coin;
	public Text Totalmoneytext;
	public AudioSource AmmoSound;
	public static int target;
	private float duration = 2;
	private float countEnd;

	void Update () {

		// Once the cap is reached the button stays disabled for the rest of the scene; nothing in
		// this class turns it back on.
		if (RocketLauncher.RocketLauncherAmmo >= RocketLauncherfullAmmo) {
			RocketLauncherAmmobuy.interactable = false;
			Coin.SetActive (false);
			RocketLauncherAmmobuyText.text = "Full Ammo";
		}
		if (GameMaster.TotalMoney < 100) {
			RocketLauncherAmmobuy.interactable = false;
		}
	}

	public void RocketlauncherAmmoBuy() {
		// A click while the last count runs completes it first, so its charge is kept.
		if (Time.time < countEnd) GameMaster.TotalMoney = target;
		if (GameMaster.TotalMoney >= 100) {
			RocketLauncher.RocketLauncherAmmo += 5;
			AmmoSound.Play ();
			PlayerPrefs.SetInt ("RocketLauncherAmmo", RocketLauncher.RocketLauncherAmmo);
			// The target is taken from the balance at the moment of the click, after a running
			// count was completed.
			target = GameMaster.TotalMoney - 100;
			countEnd = Time.time + duration;
			// String-based stop and start are paired so only one countdown runs.
			StopCoroutine ("CountTo");
			StartCoroutine ("CountTo", target);
		}
	}
	IEnumerator CountTo(int target) {
		float timer = 0;
		while (timer < duration) {
			float progress = timer / duration;
			// Lerp from the current balance each frame eases out rather than moving linearly; the
			// int cast truncates toward zero.
			GameMaster.TotalMoney = (int)Mathf.Lerp (GameMaster.TotalMoney, target, progress);
			yield return null;
			timer += Time.deltaTime;
		}
	}
	
}
