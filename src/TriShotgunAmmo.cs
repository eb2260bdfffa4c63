using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the static tri-shotgun shell count in this Text every frame.
/// </summary>
public class TriShotGunAmmo : MonoBehaviour {
	private Text TriShotGunAmmotext;
	// Use this for initialization
	void Start () {
		TriShotGunAmmotext =GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		TriShotGunAmmotext.text = TriShotGun.TriShotgunAmmo.ToString();		
	}
}
