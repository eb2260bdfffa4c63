using UnityEngine;

/// <summary>
/// Store tutorial state for buying: the last ball-buying step and whether the slot offer was
/// dismissed, both saved under their own names.
/// </summary>
public class BuyTutorial : MonoBehaviour {

	public static int BuyTutorialint;
	public static int SlotBuyTutorialint;
	public GameObject SlotBuyGameObject;

	void Start ()
	{
		BuyTutorialint = PlayerPrefs.GetInt("BuyTutorialint");
		SlotBuyTutorialint = PlayerPrefs.GetInt("SlotBuyTutorialint");
		// Once dismissed with SlotBuyCutButton, the slot offer stays closed.
		if (SlotBuyTutorialint == 1)
		{
			SlotBuyGameObject.SetActive(false);
		}
	}
}
