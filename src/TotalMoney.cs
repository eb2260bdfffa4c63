using UnityEngine;
using UnityEngine.UI;

public class TotalMoney : MonoBehaviour {

	Text totalMoney;
	// Use this for initialization
	void Awake () {
		totalMoney = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {

		// Refreshed every frame so the count-down animations in the ammo buttons show up live.
		totalMoney.text =GameMaster.TotalMoney.ToString ();

	}
}
