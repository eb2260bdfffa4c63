/*
 * Keeps a saved gun loadout with a buyable number of slots, all stored in PlayerPrefs. Start reads
 * one flag per gun and the owned slot count, rebuilds each equipped gun as a child of the panel,
 * and shows as many slot objects as are owned. Button handlers then buy slots, or equip and
 * unequip single guns, and write each change straight back to PlayerPrefs. The handlers rely on
 * the flags and the free-slot counter that Start sets up. Gun 1 counts as equipped at 0 while guns
 * 2 to 9 count as equipped at 1, and 2 marks any gun that was removed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour {


	/// <summary>
	/// Holds only the most recently created gun instance; removal finds guns by tag, so earlier
	/// instances are not tracked here.
	/// </summary>
	private GameObject inventoryItem;
	public GameObject inventoryPanel;
	/// <summary>
	/// Gun prefabs by position: gun N uses index N-1, so every index from 0 to 8 that a handler or
	/// Start reaches must be filled.
	/// </summary>
	public GameObject[] inventoryclass;
	/// <summary>
	/// Per-gun flags mirrored from the PlayerPrefs keys of the same name. For guns 2 to 9, 1 means
	/// equipped; for gun 1, 0 means equipped. 2 is written by the unequip handlers, and any value
	/// other than the equipped one keeps a gun out of the panel.
	/// </summary>
	private int InventorySaverGun1;
	private int InventorySaverGun2;
	private int InventorySaverGun3;
	private int InventorySaverGun4;
	private int InventorySaverGun5;
	private int InventorySaverGun6;
	private int InventorySaverGun7;
	private int InventorySaverGun8;
	private int InventorySaverGun9;
	/// <summary>
	/// Slot objects are shown in order: a TotalSlot of N shows Slot1 through SlotN and hides the
	/// rest.
	/// </summary>
	public GameObject Slot1;
	public GameObject Slot2;
	public GameObject Slot3;
	public GameObject Slot4;
	public GameObject Slot5;
	/// <summary>
	/// Owned slot count, from 2 to 5; a stored 0, which is what a missing key reads as, is replaced
	/// by 2 in Start.
	/// </summary>
	private int TotalSlot ;
	public Text slotText;
	public Button SlotBuyButton;
	public GameObject SLotCOin;
	/// <summary>
	/// Free slots left. It is static, so every Inventory instance shares it and other classes can
	/// read it. Start overwrites the initial 2; equip handlers lower it and refuse at 0, while
	/// unequip handlers and BuySlot raise it.
	/// </summary>
	public static int EmptySlotNumber =2;


	/// <summary>
	/// Rebuilds the saved loadout in a fixed order: the slot count is settled first, then each
	/// equipped gun spawns and takes a slot, then the slot objects are shown.
	/// </summary>
	void Start () {


		PlayerPrefs.GetInt ("InventorySaverGun1");
		PlayerPrefs.GetInt ("InventorySaverGun2");
		PlayerPrefs.GetInt ("InventorySaverGun3");
		PlayerPrefs.GetInt ("InventorySaverGun4");
		PlayerPrefs.GetInt ("InventorySaverGun5");
		PlayerPrefs.GetInt ("InventorySaverGun6");
		PlayerPrefs.GetInt ("InventorySaverGun7");
		PlayerPrefs.GetInt ("InventorySaverGun8");
		PlayerPrefs.GetInt ("InventorySaverGun9");
		PlayerPrefs.GetInt ("TotalSlot");
		PlayerPrefs.GetInt ("EmptySlotNumber");

		InventorySaverGun1 = PlayerPrefs.GetInt ("InventorySaverGun1");
		InventorySaverGun2 = PlayerPrefs.GetInt ("InventorySaverGun2");
		InventorySaverGun3 = PlayerPrefs.GetInt ("InventorySaverGun3");
		InventorySaverGun4 = PlayerPrefs.GetInt ("InventorySaverGun4");
		InventorySaverGun5 = PlayerPrefs.GetInt ("InventorySaverGun5");
		InventorySaverGun6 = PlayerPrefs.GetInt ("InventorySaverGun6");
		InventorySaverGun7 = PlayerPrefs.GetInt ("InventorySaverGun7");
		InventorySaverGun8 = PlayerPrefs.GetInt ("InventorySaverGun8");
		InventorySaverGun9 = PlayerPrefs.GetInt ("InventorySaverGun9");
		TotalSlot = PlayerPrefs.GetInt ("TotalSlot");
		// The counter is reset from the owned count; the saved EmptySlotNumber key is not used for
		// this.
		EmptySlotNumber = TotalSlot;

		// GetInt returns 0 for a missing key, so this branch runs on a fresh save and writes the
		// starting two slots to both keys.
		if (TotalSlot == 0) {
			TotalSlot = 2;
			EmptySlotNumber = 2;
			PlayerPrefs.SetInt("EmptySlotNumber",EmptySlotNumber);
			PlayerPrefs.SetInt("TotalSlot",TotalSlot);
				}

			// Gun 1 is equipped at 0, which is also the value of a missing key, so a fresh save
			// starts with gun 1. Trace: TotalSlot 0 becomes 2, the counter becomes 2, gun 1 spawns
			// and the counter drops to 1, and guns 2 to 9 read 0 and are skipped.
			if (InventorySaverGun1 == 0) {
			inventoryItem = Instantiate (inventoryclass [0]);
			// SetParent keeps world scale by default, which can change localScale under a scaled
			// panel, so the next line sets it back to 1.
			inventoryItem.transform.SetParent (inventoryPanel.transform);
			inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
		
			// Each restored gun takes a slot, so EmptySlotNumber ends as the slot count minus the
			// guns rebuilt here.
			EmptySlotNumber--;
			
			}
			// Guns 2 to 9 are rebuilt only when their flag is exactly 1, so a missing key (0) or a
			// removed gun (2) stays out of the panel.
			if (InventorySaverGun2 == 1) {
			inventoryItem = Instantiate (inventoryclass [1]);
			inventoryItem.transform.SetParent (inventoryPanel.transform);
			inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
			
				EmptySlotNumber--;
				
			}


		if (InventorySaverGun3 == 1) {

			inventoryItem = Instantiate (inventoryclass [2]);
			inventoryItem.transform.SetParent (inventoryPanel.transform);
			inventoryItem.transform.localScale = new Vector3 (1, 1, 1);

			EmptySlotNumber--;
		}


		if (InventorySaverGun4 == 1) {

						inventoryItem = Instantiate (inventoryclass [3]);
						inventoryItem.transform.SetParent (inventoryPanel.transform);
						inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
						InventorySaverGun4 = 1;
			EmptySlotNumber--;
		}

		if (InventorySaverGun5 == 1) {

			inventoryItem = Instantiate (inventoryclass [4]);
			inventoryItem.transform.SetParent (inventoryPanel.transform);
			inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
			InventorySaverGun5 = 1;
			EmptySlotNumber--;
		}
		if (InventorySaverGun6 == 1) {

			inventoryItem = Instantiate (inventoryclass [5]);
			inventoryItem.transform.SetParent (inventoryPanel.transform);
			inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
			InventorySaverGun6 = 1;
			EmptySlotNumber--;
		}
		if (InventorySaverGun7 == 1) {

			inventoryItem = Instantiate (inventoryclass [6]);
			inventoryItem.transform.SetParent (inventoryPanel.transform);
			inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
			InventorySaverGun7 = 1;
			EmptySlotNumber--;
		}
		if (InventorySaverGun8 == 1) {

			inventoryItem = Instantiate (inventoryclass [7]);
			inventoryItem.transform.SetParent (inventoryPanel.transform);
			inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
			InventorySaverGun8 = 1;
			EmptySlotNumber--;
		}
		if (InventorySaverGun9 == 1) {

			inventoryItem = Instantiate (inventoryclass [8]);
			inventoryItem.transform.SetParent (inventoryPanel.transform);
			inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
			InventorySaverGun9 = 1;
			EmptySlotNumber--;
		}
		// Only counts from 2 to 5 match a branch; any other count leaves every slot object as it
		// is.
		if (TotalSlot == 2) {
						Slot1.SetActive (true);
						Slot2.SetActive (true);
						Slot3.SetActive (false);
						Slot4.SetActive (false);
						Slot5.SetActive (false);
				}
		if (TotalSlot == 3) {
						Slot1.SetActive (true);
						Slot2.SetActive (true);
						Slot3.SetActive (true);
						Slot4.SetActive (false);
						Slot5.SetActive (false);
				}

		if (TotalSlot == 4) {
						Slot1.SetActive (true);
						Slot2.SetActive (true);
						Slot3.SetActive (true);
						Slot4.SetActive (true);
						Slot5.SetActive (false);
				}
		// With all five slots owned, the buy button is switched off, its label changes and the
		// price icon is hidden.
		if (TotalSlot == 5) {
			Slot1.SetActive (true);
			Slot2.SetActive (true);
			Slot3.SetActive (true);
			Slot4.SetActive (true);
			Slot5.SetActive (true);
			SlotBuyButton.interactable = false;
			slotText.text = "FULL SLOT";
			SLotCOin.SetActive (false);
				}
	}
	 /// <summary>
	 /// Turns the slot buy button on whenever TotalMoney is at least 1000, re-applies the same slot
	 /// display as Start for the current count, and saves TotalSlot.
	 /// </summary>
	 void update(){
		
		if (GameMaster.TotalMoney >= 1000) {
			SlotBuyButton.interactable = true;
		}
		if (TotalSlot == 2) {
			Slot1.SetActive (true);
			Slot2.SetActive (true);
			Slot3.SetActive (false);
			Slot4.SetActive (false);
			Slot5.SetActive (false);
		}
		if (TotalSlot == 3) {
			Slot1.SetActive (true);
			Slot2.SetActive (true);
			Slot3.SetActive (true);
			Slot4.SetActive (false);
			Slot5.SetActive (false);
		}
		
		if (TotalSlot == 4) {
			Slot1.SetActive (true);
			Slot2.SetActive (true);
			Slot3.SetActive (true);
			Slot4.SetActive (true);
			Slot5.SetActive (false);
		}
		if (TotalSlot == 5) {
			Slot1.SetActive (true);
			Slot2.SetActive (true);
			Slot3.SetActive (true);
			Slot4.SetActive (true);
			Slot5.SetActive (true);
			slotText.text = "Full Slot";
		}
		PlayerPrefs.SetInt("TotalSlot",TotalSlot);
	}

		
	/// <summary>
	/// Buys one slot for 1000 money, up to five. Example: 3 slots and 1250 money become 4 slots and
	/// 250 money, one more free slot, and Slot4 shown. With less than 1000 nothing changes, but the
	/// display is re-applied and TotalSlot is saved.
	/// </summary>
	public void BuySlot(){
		if(TotalSlot < 5){
		if (GameMaster.TotalMoney >= 1000) {
			// Both counters rise together, so the new slot is free at once for an equip handler.
			TotalSlot++;
			EmptySlotNumber ++;
			PlayerPrefs.SetInt("EmptySlotNumber",EmptySlotNumber);
			// The full price is taken at once from the shared GameMaster balance, which the ammo
			// buttons also read and count down.
			GameMaster.TotalMoney -= 1000;
			PlayerPrefs.SetInt("EmptySlotNumber",EmptySlotNumber);
				}
		
		if (TotalSlot == 3) {
			Slot1.SetActive (true);
			Slot2.SetActive (true);
			Slot3.SetActive (true);
			Slot4.SetActive (false);
			Slot5.SetActive (false);
		}
		
		if (TotalSlot == 4) {
			Slot1.SetActive (true);
			Slot2.SetActive (true);
			Slot3.SetActive (true);
			Slot4.SetActive (true);
			Slot5.SetActive (false);
		}
		if (TotalSlot == 5) {
			Slot1.SetActive (true);
			Slot2.SetActive (true);
			Slot3.SetActive (true);
			Slot4.SetActive (true);
			Slot5.SetActive (true);
		}
		PlayerPrefs.SetInt("TotalSlot",TotalSlot);
					}
	}

	/// <summary>
	/// Equip handlers take a free slot and add the gun prefab to the panel, unless the gun is
	/// already equipped.
	/// </summary>
	public void InventoryFirstGun()
	{
		// Gun 1 tests != 0 because 0 is its equipped value; afterwards both the field and the key
		// hold 0, so the next Start rebuilds it.
		if (EmptySlotNumber > 0 && InventorySaverGun1 != 0) {
						inventoryItem = Instantiate (inventoryclass [0]);
						inventoryItem.transform.SetParent (inventoryPanel.transform);
						inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
						InventorySaverGun1 = 0;
						PlayerPrefs.SetInt ("InventorySaverGun1", InventorySaverGun1);
						EmptySlotNumber--;
						PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
				}
	}
	public void InventorySecondGun()
	{
		// Trace: with 2 slots and only gun 1 equipped the counter is 1; equipping gun 2 leaves 0,
		// so a following equip of gun 3 is refused until a slot is bought or a gun is removed.
		if (EmptySlotNumber > 0 && InventorySaverGun2 != 1) {
						inventoryItem = Instantiate (inventoryclass [1]);
						inventoryItem.transform.SetParent (inventoryPanel.transform);
						inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
						InventorySaverGun2 = 1;
						PlayerPrefs.SetInt ("InventorySaverGun2", InventorySaverGun2);
						EmptySlotNumber--;
						PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
				}
	}
	public void InventoryThirdGun()
	{
		if (EmptySlotNumber > 0 && InventorySaverGun3 != 1) {
						inventoryItem = Instantiate (inventoryclass [2]);
						InventorySaverGun3 = 1;
						inventoryItem.transform.SetParent (inventoryPanel.transform);
						inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
						// The flag and the counter are each saved right after they change, so the
						// keys match the fields after every equip.
						PlayerPrefs.SetInt ("InventorySaverGun3", InventorySaverGun3);
						EmptySlotNumber--;
						PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
				}
	}
	public void InventoryFourthGun()
	{
		if (EmptySlotNumber > 0 && InventorySaverGun4 != 1) {
						inventoryItem = Instantiate (inventoryclass [3]);
						InventorySaverGun4 = 1;
						inventoryItem.transform.SetParent (inventoryPanel.transform);
						inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
						PlayerPrefs.SetInt ("InventorySaverGun4", InventorySaverGun4);
						EmptySlotNumber--;
						PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
				}
	}
	public void InventoryFifthGun()
	{
		if (EmptySlotNumber > 0 && InventorySaverGun5 != 1) {
						inventoryItem = Instantiate (inventoryclass [4]);
						InventorySaverGun5 = 1;
						inventoryItem.transform.SetParent (inventoryPanel.transform);
						inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
						PlayerPrefs.SetInt ("InventorySaverGun5", InventorySaverGun5);
						EmptySlotNumber--;
						PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
				}
	}
	public void InventorySixthGun()
	{
		if (EmptySlotNumber > 0 && InventorySaverGun6 != 1) {
						inventoryItem = Instantiate (inventoryclass [5]);
						InventorySaverGun6 = 1;
						inventoryItem.transform.SetParent (inventoryPanel.transform);
						inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
						PlayerPrefs.SetInt ("InventorySaverGun6", InventorySaverGun6);
						EmptySlotNumber--;
						PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
				}
	}
	public void InventorySeventhGun()
	{
		if (EmptySlotNumber > 0 && InventorySaverGun7 != 1) {
						inventoryItem = Instantiate (inventoryclass [6]);
						InventorySaverGun7 = 1;
						inventoryItem.transform.SetParent (inventoryPanel.transform);
						inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
						PlayerPrefs.SetInt ("InventorySaverGun7", InventorySaverGun7);
						EmptySlotNumber--;
						PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
				}
	}
	public void InventoryEighthGun()
	{
		if (EmptySlotNumber > 0 && InventorySaverGun8 != 1) {
						inventoryItem = Instantiate (inventoryclass [7]);
						InventorySaverGun8 = 1;
						inventoryItem.transform.SetParent (inventoryPanel.transform);
						inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
						PlayerPrefs.SetInt ("InventorySaverGun8", InventorySaverGun8);
						EmptySlotNumber--;
						PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
				}
	}

	/// <summary>
	/// Same steps for gun 9, using prefab index 8.
	/// </summary>
	public void InventoryNinethGun() {
		if (EmptySlotNumber > 0 && InventorySaverGun9 != 1)
		{
			inventoryItem = Instantiate (inventoryclass [8]);
			InventorySaverGun9 = 1;
			inventoryItem.transform.SetParent (inventoryPanel.transform);
			inventoryItem.transform.localScale = new Vector3 (1, 1, 1);
			PlayerPrefs.SetInt ("InventorySaverGun9", InventorySaverGun9);
			EmptySlotNumber--;
			PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
		}
	}

	/// <summary>
	/// Unequip handlers remove the first object found with the gun's tag and free a slot, if the
	/// gun is equipped.
	/// </summary>
	public void DeInventoryFirstGun()
	{
		// This guard mirrors the equip guard: only gun 1's equipped value, 0, lets the removal go
		// ahead.
		if (InventorySaverGun1 != 0) return;
		// Removal depends on the spawned prefab carrying the FirstGun tag; the stored
		// inventoryItem is not used here.
		Destroy (GameObject.FindGameObjectWithTag ("FirstGun"));
		// Removal is marked with 2, not 0, because 0 is gun 1's equipped value and would bring the
		// gun back on the next Start.
		InventorySaverGun1 = 2;
		PlayerPrefs.SetInt ("InventorySaverGun1", InventorySaverGun1);
		// Freeing the slot here is what lets an equip that was refused at 0 free slots succeed
		// again.
		EmptySlotNumber++;
		PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
	}

	public void DeInventorySecondGun()
	{
		if (InventorySaverGun2 != 1) return;
		Destroy (GameObject.FindGameObjectWithTag ("SecondGun"));
		// 2 differs from the equipped value 1, so Start skips this gun when it reloads.
		InventorySaverGun2 = 2;
		PlayerPrefs.SetInt ("InventorySaverGun2", InventorySaverGun2);
		EmptySlotNumber++;
		PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
	}
	public void DeInventoryThirdGun()
	{
		if (InventorySaverGun3 != 1) return;
		Destroy (GameObject.FindGameObjectWithTag ("ThirdGun"));
		InventorySaverGun3 = 2;
		PlayerPrefs.SetInt ("InventorySaverGun3", InventorySaverGun3);
		EmptySlotNumber++;
		PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
	}
	public void DeInventoryFourthGun()
	{
		if (InventorySaverGun4 != 1) return;
		Destroy (GameObject.FindGameObjectWithTag ("FourthGun"));
		InventorySaverGun4 = 2;
		PlayerPrefs.SetInt ("InventorySaverGun4", InventorySaverGun4);
		EmptySlotNumber++;
		PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
	}
	public void DeInventoryFifthGun()
	{
		if (InventorySaverGun5 != 1) return;
		Destroy (GameObject.FindGameObjectWithTag ("FifthGun"));
		InventorySaverGun5 = 2;
		PlayerPrefs.SetInt ("InventorySaverGun5", InventorySaverGun5);
		EmptySlotNumber++;
		PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
	}
	public void DeInventorySixthGun()
	{
		if (InventorySaverGun6 != 1) return;
		Destroy (GameObject.FindGameObjectWithTag ("SixthGun"));
		InventorySaverGun6 = 2;
		PlayerPrefs.SetInt ("InventorySaverGun6", InventorySaverGun6);
		EmptySlotNumber++;
		PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
	}
	public void DeInventorySeventhGun()
	{
		if (InventorySaverGun7 != 1) return;
		Destroy (GameObject.FindGameObjectWithTag ("SeventhGun"));
		InventorySaverGun7 = 2;
		PlayerPrefs.SetInt ("InventorySaverGun7", InventorySaverGun7);
		EmptySlotNumber++;
		PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
	}
	public void DeInventoryEighthGun()
	{
		if (InventorySaverGun8 != 1) return;
		Destroy (GameObject.FindGameObjectWithTag ("EighthGun"));
		InventorySaverGun8 = 2;
		PlayerPrefs.SetInt ("InventorySaverGun8", InventorySaverGun8);
		EmptySlotNumber++;
		PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
	}

	public void DeInventoryNinethGun() {
		if (InventorySaverGun9 != 1) return;
		// The tag string has to match the tag set on the gun 9 prefab, or the gun is not found.
		Destroy (GameObject.FindGameObjectWithTag ("NinethGun"));
		InventorySaverGun9 = 2;
		PlayerPrefs.SetInt ("InventorySaverGun9", InventorySaverGun9);
		EmptySlotNumber++;
		PlayerPrefs.SetInt ("EmptySlotNumber", EmptySlotNumber);
	}

}
