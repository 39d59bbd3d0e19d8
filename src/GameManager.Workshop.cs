/*
 * Drives the encampment workshop screen and one training-slot check. PressCraftEquipment opens the
 * craft panel, labels its tabs in the current language and shows tab 0. SelectEquipmentTab shows
 * another tab while hasCraftItemPanelOpen is set. Each refresh builds a fixed list of item IDs for
 * the tab and writes them into pooled rows under EncampmentArmouryWorkshopList, tracked by
 * workshopSlotsCreated. Each row's resource costs are coloured against the stock of
 * auxCurrentLocation. Selecting a row shows the craft button only when CanCraftItemWithCost finds
 * every cost covered, using the same comparisons that coloured the row.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
 
public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Counts the active slot objects under the stat's drop zone and reports full only when exactly
	/// three are active. Any other count, including more than three, returns false. Stat n reads
	/// child n+1 of EncampmentTrainStatPanel, then that child's child 1. For example, statNumber 2
	/// reads child 3; with two of its slots active the count is 2, so the result is false.
	/// </summary>
	public bool LocationDropZoneTrainStatFull(int statNumber) {
		int survivorsTraining = 0;
		switch(statNumber) {
			case 0: //STR
			// The limit is re-read through the hierarchy on every pass, so slots added or removed
			// under this node are counted without any cached size.
			for(int i=0; i<EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).childCount; i++) {
				if(EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).GetChild(i).gameObject.activeSelf) {
					survivorsTraining += 1;
				}
			}
			if(survivorsTraining==3) {
				return true;
			}
			return false;
			
			case 1: //SPD
			for(int i=0; i<EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).childCount; i++) {
				if(EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).GetChild(i).gameObject.activeSelf) {
					survivorsTraining += 1;
				}
			}
			if(survivorsTraining==3) {
				return true;
			}
			return false;
			
			case 2: //FOC
			for(int i=0; i<EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).childCount; i++) {
				if(EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).GetChild(i).gameObject.activeSelf) {
					survivorsTraining += 1;
				}
			}
			if(survivorsTraining==3) {
				return true;
			}
			return false;
			
			case 3: //END
			for(int i=0; i<EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).childCount; i++) {
				if(EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).GetChild(i).gameObject.activeSelf) {
					survivorsTraining += 1;
				}
			}
			if(survivorsTraining==3) {
				return true;
			}
			return false;
			
			case 4: //INT
			for(int i=0; i<EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).childCount; i++) {
				if(EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).GetChild(i).gameObject.activeSelf) {
					survivorsTraining += 1;
				}
			}
			if(survivorsTraining==3) {
				return true;
			}
			return false;

			// A statNumber outside 0 to 4 reads no hierarchy and reports the zone as full.
			default:
			return true;
		}
	}

	/// <summary>
	/// Does nothing unless the craft panel was opened through PressCraftEquipment, which sets
	/// hasCraftItemPanelOpen. Tab indices 0 to 3 match the branches in RefreshCraftEquipmentPanel.
	/// </summary>
	public void SelectEquipmentTab(int typeOfEquipment) {
		if(hasCraftItemPanelOpen) {
			RefreshCraftEquipmentPanel(typeOfEquipment);
		}
	}

	/// <summary>
	/// Opens the craft panel, which is child 4 of EncampmentArmouryPanel. It sets the tab
	/// highlights and hides the extra children, writes localized labels, and then fills the list
	/// for tab 0.
	/// </summary>
	public void PressCraftEquipment() {
		soundClickSelect.Play();
		hasCraftItemPanelOpen = true;

		EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(true);

		// Children 1 to 3 are the tab buttons, and child 0 of each is its highlight. Only the
		// first tab's highlight starts on, matching the RefreshCraftEquipmentPanel(0) call at the
		// end.
		EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(true);
		EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(0).gameObject.SetActive(true);

		EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
		EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(0).gameObject.SetActive(false);

		EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).gameObject.SetActive(true);
		EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(0).gameObject.SetActive(false);

		// Children 4, 5 and 6 of the craft panel are hidden on every open. The highlight that tab
		// 3 switches on sits under child 4.
		EncampmentArmouryPanel.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);

		EncampmentArmouryPanel.transform.GetChild(4).GetChild(5).gameObject.SetActive(false);

		EncampmentArmouryPanel.transform.GetChild(4).GetChild(6).gameObject.SetActive(false);

		// Only language values 0, 1 and 2 have texts. Any other value leaves the labels as they
		// were last set.
		if(language==0) {
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Craft Items";
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Firearms";
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(1).GetComponent<Text>().text = "Melee Weapons";
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(1).GetComponent<Text>().text = "Clothes";
		}

		if(language==1) {
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Construir Objetos";
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Armas de Fuego";
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(1).GetComponent<Text>().text = "Armas Cuerpo a Cuerpo";
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(1).GetComponent<Text>().text = "Ropa";
		}
		
		if(language==2) {
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Construir Items";
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Armas de Fogo";
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(1).GetComponent<Text>().text = "Armas Corpo-a-Corpo";
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(1).GetComponent<Text>().text = "Roupas";
		}
		// Every open starts on tab 0. This resets currentCraftEquipmentSelected and hides the
		// craft button until a row is selected again.
		RefreshCraftEquipmentPanel(0);
	}

	/// <summary>
	/// Hides only the craft panel itself. The pooled rows and their selection markers stay as they
	/// are until the next refresh.
	/// </summary>
	public void PressCloseCraftEquipment() {
		soundClickSelect.Play();
		EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);
	}

	/// <summary>
	/// Rebuilds the visible list for one tab. It records the tab, hides the craft button, hides
	/// every row, builds the tab's item list in a fixed order and then fills rows 0..n-1. A value
	/// other than 0 to 3 gives an empty list, so every row stays hidden.
	/// </summary>
	private void RefreshCraftEquipmentPanel(int showOnly) {
		currentCraftEquipmentSelected = showOnly;

		// The button is hidden because the earlier selection no longer matches the new list. It
		// only reappears through SelectThisCraftableItem.
		EncampmentArmouryPanel.transform.GetChild(4).GetChild(8).gameObject.SetActive(false);

		// All rows are hidden first so rows past the new list's length stay hidden. Tab 0 fills 11
		// rows and tab 1 fills 6, so switching from 0 to 1 leaves rows 6 to 10 hidden.
		for(int i=0; i<EncampmentArmouryWorkshopList.transform.childCount; i++) {
			EncampmentArmouryWorkshopList.transform.GetChild(i).gameObject.SetActive(false);
		}

		// The insertion order below decides which row shows each item, and so which index
		// SelectThisCraftableItem receives for it.
		List<Item> allAvaiableItemsInWorkshop = new List<Item>();

		if(showOnly==0) {
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(0).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(0).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(0).gameObject.SetActive(false);

			Item a = new Item(100);
			// The quantity of 20 set here is the number the row shows, as in "20 Ammo", through
			// the item 100 branch of SetWorkshopItemInfo.
			a.NewQuantiy(20); //Ammo;
			allAvaiableItemsInWorkshop.Add(a);

			Item b = new Item(3000);
			allAvaiableItemsInWorkshop.Add(b);

			Item c = new Item(3001);
			allAvaiableItemsInWorkshop.Add(c);

			Item d = new Item(3002);
			allAvaiableItemsInWorkshop.Add(d);

			Item e = new Item(3003);
			allAvaiableItemsInWorkshop.Add(e);

			Item f = new Item(3004);
			allAvaiableItemsInWorkshop.Add(f);

			Item g = new Item(3005);
			allAvaiableItemsInWorkshop.Add(g);

			Item h = new Item(3006);
			allAvaiableItemsInWorkshop.Add(h);

			Item i = new Item(101);
			allAvaiableItemsInWorkshop.Add(i);

			Item j = new Item(102);
			allAvaiableItemsInWorkshop.Add(j);

			Item k = new Item(104);
			allAvaiableItemsInWorkshop.Add(k);
		}

		if(showOnly==1) {
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(0).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(0).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(0).gameObject.SetActive(false);

			Item a = new Item(2000);
			allAvaiableItemsInWorkshop.Add(a);
			Item b = new Item(2001);
			allAvaiableItemsInWorkshop.Add(b);
			Item c = new Item(2002);
			allAvaiableItemsInWorkshop.Add(c);
			Item d = new Item(2003);
			allAvaiableItemsInWorkshop.Add(d);
			Item e = new Item(2004);
			allAvaiableItemsInWorkshop.Add(e);
			Item f = new Item(2005);
			allAvaiableItemsInWorkshop.Add(f);
		}

		if(showOnly==2) {
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(0).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(0).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(0).gameObject.SetActive(true);

			Item a = new Item(4000);
			allAvaiableItemsInWorkshop.Add(a);
			Item b = new Item(4001);
			allAvaiableItemsInWorkshop.Add(b);
			Item c = new Item(4002);
			allAvaiableItemsInWorkshop.Add(c);
			Item d = new Item(4003);
			allAvaiableItemsInWorkshop.Add(d);
			Item e = new Item(4004);
			allAvaiableItemsInWorkshop.Add(e);
			Item f = new Item(4005);
			allAvaiableItemsInWorkshop.Add(f);
			Item g = new Item(4006);
			allAvaiableItemsInWorkshop.Add(g);
			Item h = new Item(4007);
			allAvaiableItemsInWorkshop.Add(h);
			Item j = new Item(4008);
			allAvaiableItemsInWorkshop.Add(j);
			Item k = new Item(4009);
			allAvaiableItemsInWorkshop.Add(k);
		}

		if(showOnly==3) {
			// This tab switches on the highlight under child 4 of the craft panel rather than
			// under one of children 1 to 3.
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(4).GetChild(0).gameObject.SetActive(true);

			Item a = new Item(6001);
			allAvaiableItemsInWorkshop.Add(a);
			Item b = new Item(6002);
			allAvaiableItemsInWorkshop.Add(b);
			Item c = new Item(6003);
			allAvaiableItemsInWorkshop.Add(c);
			Item d = new Item(6011);
			allAvaiableItemsInWorkshop.Add(d); //Vaccine;
			Item e = new Item(6012);
			allAvaiableItemsInWorkshop.Add(e); //ZVirus;
		}
		
		// Rows are pooled. workshopSlotsCreated counts the rows instantiated so far, and any index
		// below it reuses the existing child i. For example, the first open creates 11 rows; a
		// later melee refresh reuses rows 0 to 5 and creates none. This relies on the list's
		// children staying in creation order with none removed.
		for(int i=0;i<allAvaiableItemsInWorkshop.Count;i++) {
			//Create Workshop Slot
			if(i >= workshopSlotsCreated) {
				// The new row is parented and then its localScale is forced to 1. SetParent keeps
				// world scale by default, so without this reset the row could take on an unwanted
				// scale under the list.
				GameObject workshopItem = Instantiate(WorkshopItem, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
				workshopItem.transform.SetParent(EncampmentArmouryWorkshopList.transform);
				workshopItem.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);
				// The index is set only when a row is created. Row i is always reused for position
				// i, so the stored index stays correct.
				workshopItem.GetComponent<ArmouryItem>().indexOfWorkshopItem = i;
				workshopItem.GetComponent<ArmouryItem>().item = allAvaiableItemsInWorkshop[i];
				SetCorrectItemImageAccordingToItem(workshopItem.transform.GetChild(0).gameObject, allAvaiableItemsInWorkshop[i]);
				SetWorkshopItemInfo(workshopItem, allAvaiableItemsInWorkshop[i]);
				workshopSlotsCreated += 1;
			}
			//Use Available Slot
			else {
				// The reused row gets the new item and is redrawn in full, because the earlier
				// pass deactivated it and it still holds the previous tab's data.
				EncampmentArmouryWorkshopList.transform.GetChild(i).gameObject.SetActive(true);
				EncampmentArmouryWorkshopList.transform.GetChild(i).gameObject.GetComponent<ArmouryItem>().item = allAvaiableItemsInWorkshop[i];
				SetCorrectItemImageAccordingToItem(EncampmentArmouryWorkshopList.transform.GetChild(i).GetChild(0).gameObject, allAvaiableItemsInWorkshop[i]);
				SetWorkshopItemInfo(EncampmentArmouryWorkshopList.transform.GetChild(i).gameObject, allAvaiableItemsInWorkshop[i]);
			}
		}
	}

	/// <summary>
	/// Writes one row. Child 1 holds the name. Children 2 and 3 show an attack range, while child 4
	/// holds a description text; which of these are shown depends on the item type. Child 5 holds
	/// six icon-and-number pairs for the cost indices 0 to 5: wood, construction materials, tools,
	/// mechanic pieces, circuits and advanced tools.
	/// </summary>
	private void SetWorkshopItemInfo(GameObject workshopItem, Item item) {
		workshopItem.transform.GetChild(1).GetComponent<Text>().text = item.GetItemName(language);

		//FIREARMS & MELEE-WEAPONS
		if(item.GetTypeOfItem()==Item.TypeOfItem.isAmmo) {
			// Item 100 shows its quantity instead of an attack range. Ammo-type items 101, 102 and
			// 104 show a range instead. Any other ammo-type ID leaves children 2 to 4 in their
			// last state.
			if(item.GetItemID()==100) {
				workshopItem.transform.GetChild(2).gameObject.SetActive(false);
				workshopItem.transform.GetChild(3).gameObject.SetActive(false);
				workshopItem.transform.GetChild(4).gameObject.SetActive(true);	
				if(language==0) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = item.GetQuantity()+" Ammo";
				}
				if(language==1) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = item.GetQuantity()+" Munición";
				}
				if(language==2) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = item.GetQuantity()+" Munição";
				}
			}
			if(item.GetItemID()==101) {
				workshopItem.transform.GetChild(2).gameObject.SetActive(true);
				workshopItem.transform.GetChild(3).gameObject.SetActive(true);
				workshopItem.transform.GetChild(4).gameObject.SetActive(false);
				workshopItem.transform.GetChild(3).GetComponent<Text>().text = item.GetMinAttackBonus()+"-"+item.GetMaxAttackBonus();
			}
			if(item.GetItemID()==102) {
				workshopItem.transform.GetChild(2).gameObject.SetActive(true);
				workshopItem.transform.GetChild(3).gameObject.SetActive(true);
				workshopItem.transform.GetChild(4).gameObject.SetActive(false);
				workshopItem.transform.GetChild(3).GetComponent<Text>().text = item.GetMinAttackBonus()+"-"+item.GetMaxAttackBonus();
			}
			if(item.GetItemID()==104) {
				workshopItem.transform.GetChild(2).gameObject.SetActive(true);
				workshopItem.transform.GetChild(3).gameObject.SetActive(true);
				workshopItem.transform.GetChild(4).gameObject.SetActive(false);
				workshopItem.transform.GetChild(3).GetComponent<Text>().text = item.GetMinAttackBonus()+"-"+item.GetMaxAttackBonus();
			}
		}
		// The range text is the minimum and maximum attack bonus joined by a dash; for example,
		// bonuses 3 and 7 show "3-7".
		if(item.GetTypeOfItem()==Item.TypeOfItem.isMelee || item.GetTypeOfItem()==Item.TypeOfItem.isFireArm) {
			workshopItem.transform.GetChild(2).gameObject.SetActive(true);
			workshopItem.transform.GetChild(3).gameObject.SetActive(true);
			workshopItem.transform.GetChild(4).gameObject.SetActive(false);
			workshopItem.transform.GetChild(3).GetComponent<Text>().text = item.GetMinAttackBonus()+"-"+item.GetMaxAttackBonus();
		}
		//MEDICAL
		if(item.GetTypeOfItem()==Item.TypeOfItem.isMedicalConsumable) {
			workshopItem.transform.GetChild(2).gameObject.SetActive(false);
			workshopItem.transform.GetChild(3).gameObject.SetActive(false);
			workshopItem.transform.GetChild(4).gameObject.SetActive(true);	
			if(language==0) {
				workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restore <color=#FFC800FF>"+item.GetHpRestore()+"</color>  HP";
				if(item.GetItemID()==6002) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restore <color=#FFC800FF>"+item.GetHpRestore()+"</color> Action Point";
				}
				if(item.GetItemID()==6011) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Survivor gains immunity to Z Virus.";
				}
				if(item.GetItemID()==6012) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Infect the survivor with the Z Virus.";
				}
			}
			if(language==1) {
				workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restaura <color=#FFC800FF>"+item.GetHpRestore()+"</color>  de Salud";
				if(item.GetItemID()==6002) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restaura <color=#FFC800FF>"+item.GetHpRestore()+"</color> Punto de Accíon";
				}
				if(item.GetItemID()==6011) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = "El sobreviviente se vuelve inmune al virus Z.";
				}
				if(item.GetItemID()==6012) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Infecta el sobreviviente con el virus Z.";
				}
			}
			if(language==2) {
				workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restaura <color=#FFC800FF>"+item.GetHpRestore()+"</color>  de Vida";
				if(item.GetItemID()==6002) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restaura <color=#FFC800FF>"+item.GetHpRestore()+"</color> Ponto de Ação";
				}
				if(item.GetItemID()==6011) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Sobrevivente tornar-se imune ao vírus Z.";
				}
				if(item.GetItemID()==6012) {
					workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Infecta o sobrevivente com o vírus Z.";
				}
			}
		}
		//ARMOUR
		if(item.GetTypeOfItem()==Item.TypeOfItem.isArmor || item.GetTypeOfItem()==Item.TypeOfItem.isAccessory || item.GetTypeOfItem()==Item.TypeOfItem.isHelmet) {
			workshopItem.transform.GetChild(2).gameObject.SetActive(false);
			workshopItem.transform.GetChild(3).gameObject.SetActive(false);
			workshopItem.transform.GetChild(4).gameObject.SetActive(true);	
			// Only positive bonuses are added, each followed by two spaces except INT. For
			// example, STR 2 and END 1 give "STR +2  END +1  " with the numbers colour-tagged. An
			// item with no positive bonus shows an empty text.
			string stats = "";
			if(item.GetStrenghBonus()>0) {
				stats = stats+"STR +<color=#FFC800FF>"+item.GetStrenghBonus()+"</color>  ";
			}
			if(item.GetSpeedBonus()>0) {
				stats = stats+"SPD +<color=#FFC800FF>"+item.GetSpeedBonus()+"</color>  ";
			}
			if(item.GetFocusBonus()>0) {
				stats = stats+"FOC +<color=#FFC800FF>"+item.GetFocusBonus()+"</color>  ";
			}
			if(item.GetEnduranceBonus()>0) {
				stats = stats+"END +<color=#FFC800FF>"+item.GetEnduranceBonus()+"</color>  ";
			}
			if(item.GetIntelligenceBonus()>0) {
				stats = stats+"INT +<color=#FFC800FF>"+item.GetIntelligenceBonus()+"</color>";
			}
			workshopItem.transform.GetChild(4).GetComponent<Text>().text = stats;
		}
		//RESOURCES COST SETUP
		if(item.GetCost()[0]>0) {
			workshopItem.transform.GetChild(5).GetChild(0).gameObject.SetActive(true);
			workshopItem.transform.GetChild(5).GetChild(1).gameObject.SetActive(true);	
			workshopItem.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = string.Concat(item.GetCost()[0]);
			if(auxCurrentLocation.GetComponent<Location>().GetWoodInNumber()>=item.GetCost()[0]) {
				workshopItem.transform.GetChild(5).GetChild(1).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
			}
			else {
				workshopItem.transform.GetChild(5).GetChild(1).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
			}
		}
		else {
			workshopItem.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
			workshopItem.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);	
		}
		if(item.GetCost()[1]>0) {
			workshopItem.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
			workshopItem.transform.GetChild(5).GetChild(3).gameObject.SetActive(true);	
			workshopItem.transform.GetChild(5).GetChild(3).GetComponent<Text>().text = string.Concat(item.GetCost()[1]);
			if(auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber()>=item.GetCost()[1]) {
				workshopItem.transform.GetChild(5).GetChild(3).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
			}
			else {
				workshopItem.transform.GetChild(5).GetChild(3).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
			}
		}
		else {
			workshopItem.transform.GetChild(5).GetChild(2).gameObject.SetActive(false);
			workshopItem.transform.GetChild(5).GetChild(3).gameObject.SetActive(false);	
		}
		if(item.GetCost()[2]>0) {
			workshopItem.transform.GetChild(5).GetChild(4).gameObject.SetActive(true);
			workshopItem.transform.GetChild(5).GetChild(5).gameObject.SetActive(true);	
			workshopItem.transform.GetChild(5).GetChild(5).GetComponent<Text>().text = string.Concat(item.GetCost()[2]);
			if(auxCurrentLocation.GetComponent<Location>().GetToolsNumber()>=item.GetCost()[2]) {
				workshopItem.transform.GetChild(5).GetChild(5).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
			}
			else {
				workshopItem.transform.GetChild(5).GetChild(5).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
			}
		}
		else {
			workshopItem.transform.GetChild(5).GetChild(4).gameObject.SetActive(false);
			workshopItem.transform.GetChild(5).GetChild(5).gameObject.SetActive(false);	
		}
		if(item.GetCost()[3]>0) {
			workshopItem.transform.GetChild(5).GetChild(6).gameObject.SetActive(true);
			workshopItem.transform.GetChild(5).GetChild(7).gameObject.SetActive(true);	
			workshopItem.transform.GetChild(5).GetChild(7).GetComponent<Text>().text = string.Concat(item.GetCost()[3]);
			if(auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber()>=item.GetCost()[3]) {
				workshopItem.transform.GetChild(5).GetChild(7).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
			}
			else {
				workshopItem.transform.GetChild(5).GetChild(7).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
			}
		}
		else {
			workshopItem.transform.GetChild(5).GetChild(6).gameObject.SetActive(false);
			workshopItem.transform.GetChild(5).GetChild(7).gameObject.SetActive(false);	
		}
		if(item.GetCost()[4]>0) {
			workshopItem.transform.GetChild(5).GetChild(8).gameObject.SetActive(true);
			workshopItem.transform.GetChild(5).GetChild(9).gameObject.SetActive(true);	
			workshopItem.transform.GetChild(5).GetChild(9).GetComponent<Text>().text = string.Concat(item.GetCost()[4]);
			if(auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber()>=item.GetCost()[4]) {
				workshopItem.transform.GetChild(5).GetChild(9).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
			}
			else {
				workshopItem.transform.GetChild(5).GetChild(9).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
			}
		}
		else {
			workshopItem.transform.GetChild(5).GetChild(8).gameObject.SetActive(false);
			workshopItem.transform.GetChild(5).GetChild(9).gameObject.SetActive(false);	
		}
		if(item.GetCost()[5]>0) {
			workshopItem.transform.GetChild(5).GetChild(10).gameObject.SetActive(true);
			workshopItem.transform.GetChild(5).GetChild(11).gameObject.SetActive(true);	
			workshopItem.transform.GetChild(5).GetChild(11).GetComponent<Text>().text = string.Concat(item.GetCost()[5]);
			if(auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber()>=item.GetCost()[5]) {
				workshopItem.transform.GetChild(5).GetChild(11).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
			}
			else {
				workshopItem.transform.GetChild(5).GetChild(11).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
			}
		}
		else {
			workshopItem.transform.GetChild(5).GetChild(10).gameObject.SetActive(false);
			workshopItem.transform.GetChild(5).GetChild(11).gameObject.SetActive(false);	
		}
	}

	/// <summary>
	/// Clears the selection marker, child 6, on every pooled row, including hidden ones, so a
	/// marker left from an earlier tab cannot reappear when its row is reused.
	/// </summary>
	public void DeselectAllSelectedCraftableItems() {
		for(int i=0; i<EncampmentArmouryWorkshopList.transform.childCount; i++) {
			EncampmentArmouryWorkshopList.transform.GetChild(i).GetChild(6).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Turns on only this row's marker; it does not clear the others, which
	/// DeselectAllSelectedCraftableItems does. The index is the row's position in the pooled list,
	/// so it must come from a row filled by the latest refresh.
	/// </summary>
	public void SelectThisCraftableItem(int indexOfTheCraftableItem) {
		soundClickSelect.Play();
		EncampmentArmouryWorkshopList.transform.GetChild(indexOfTheCraftableItem).GetChild(6).gameObject.SetActive(true);
		// The stored index records which pooled row was last selected.
		currentIndexOfCraftEquipmentSelected = indexOfTheCraftableItem;
		Item tempItem = EncampmentArmouryWorkshopList.transform.GetChild(indexOfTheCraftableItem).gameObject.GetComponent<ArmouryItem>().item;
		// The craft button, child 8 of the craft panel, is shown or hidden from a fresh stock
		// check on each click, so a row that was red when drawn still gets checked again here.
		if(CanCraftItemWithCost(tempItem)) {
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(8).gameObject.SetActive(true);
		}
		else {
			EncampmentArmouryPanel.transform.GetChild(4).GetChild(8).gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Returns false when any positive cost exceeds the matching stock of auxCurrentLocation, and
	/// true otherwise. Zero costs are skipped, so an item with all-zero costs is always craftable.
	/// The checks match the white and red colouring in SetWorkshopItemInfo. There is no early exit:
	/// all six indices are read even after one fails. For example, costs of wood 3 and tools 2
	/// against stock of 5 wood and 1 tool give false.
	/// </summary>
	public bool CanCraftItemWithCost(Item thisItem) {
		bool aux = true;
		if(thisItem.GetCost()[0]>0) {
			if(auxCurrentLocation.GetComponent<Location>().GetWoodInNumber()<thisItem.GetCost()[0]) {
				aux = false;
			}
		}
		if(thisItem.GetCost()[1]>0) {
			if(auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber()<thisItem.GetCost()[1]) {
				aux = false;
			}
		}
		if(thisItem.GetCost()[2]>0) {
			if(auxCurrentLocation.GetComponent<Location>().GetToolsNumber()<thisItem.GetCost()[2]) {
				aux = false;
			}
		}
		if(thisItem.GetCost()[3]>0) {
			if(auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber()<thisItem.GetCost()[3]) {
				aux = false;
			}
		}
		if(thisItem.GetCost()[4]>0) {
			if(auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber()<thisItem.GetCost()[4]) {
				aux = false;
			}
		}
		if(thisItem.GetCost()[5]>0) {
			if(auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber()<thisItem.GetCost()[5]) {
				aux = false;
			}
		}
		return aux;
	}

//End of File	
}
