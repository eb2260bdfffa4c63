/*
 * A store button handler that hides the gun canvas, slots, inventory, gun store and coin display,
 * and shows the Player object.
 */
using UnityEngine;

public class PlayerButtonInStore : MonoBehaviour {

	public GameObject CanavasGuns;
	public GameObject Slots;
	public GameObject inventory;
	public GameObject gunStore;
	public GameObject Coins;
	public GameObject Player;

	public void OnclickonPlayer()
	{
		CanavasGuns.SetActive (false);
		Slots.SetActive (false);
		inventory.SetActive (false);
		gunStore.SetActive (false);
		Player.SetActive (true);
		Coins.SetActive (false);
	}
}
