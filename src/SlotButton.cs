using UnityEngine;
using UnityEngine.UI;

public class SlotButton : MonoBehaviour {
	public Button SlotBuyButton;
	// Update is called once per frame
	void Update () {
		// This only ever enables the button, and nothing here disables it when coins fall below
		// 1000.
		if(GameMaster.TotalMoney >= 1000)
		{
			SlotBuyButton.interactable = true;
		}


		
	}
}
