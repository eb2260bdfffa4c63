using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Mirrors the static submachine gun ammo count into this object's Text every frame.
/// </summary>
public class SubMachineGunAmmo : MonoBehaviour {
	private Text SubMachineGunAmmoText;
	// Use this for initialization
	void Start () {
		SubMachineGunAmmoText =GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		SubMachineGunAmmoText.text = SubMachineGun.SubMachineGunAmmo.ToString();
		

	}
}
