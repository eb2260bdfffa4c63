/*
 * On click, hides the slot-buy panel and saves a value of 1 for SlotBuyTutorialint.
 */
using UnityEngine;


public class SlotBuyCutButton : MonoBehaviour {
	
	public GameObject SlotBuyGameObject;
	public void OnClick(){
		SlotBuyGameObject.SetActive(false);
		BuyTutorial.SlotBuyTutorialint = 1;
		PlayerPrefs.SetInt("SlotBuyTutorialint", BuyTutorial.SlotBuyTutorialint);
	}
}
