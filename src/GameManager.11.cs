using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public partial class GameManager : MonoBehaviour
{
	public void SetCorrectTooltip(bool isCharacterSlot, GameObject slotItem, int indexOfItem, bool isEncampmentStorageInventory, bool isEncampmentGroupInventory, bool isCurrentSelectedCharacterGroupItem, bool isDestinyCharacterGroupItem)
	{
		// English defaults are set here. Each language block then overwrites most of them. text2
		// and text4 are never overwritten, so the damage prefix stays "DMG" in every language.
		string text = "[Melee Damage]";
		string text2 = "DMG";
		string text3 = "[Firearm Damage]";
		string text4 = "DMG";
		string text5 = "[Accessory]";
		string text6 = "[Clothing]";
		string text7 = "[Headwear]";
		string text8 = "[Consumable]";
		string text9 = "[Food]";
		string text10 = "[Resource]";
		string text11 = "[Ammo]";
		string text12 = "[Junk]";
		string text13 = "Restore";
		string text14 = "to all";
		string text15 = "Decrease Hunger";
		string text16 = "Action Point";
		string text17 = "to equip";
		string text18 = "to Equip as\nalternative";
		string text19 = "to unequip";
		string text20 = "to consume";
		string text21 = "to consume";
		string text22 = "to transfer";
		string text23 = "to scrap";
		string text24 = "to remove";
		string text25 = "to divide";
		string text26 = "STR";
		string text27 = "SPD";
		string text28 = "FOC";
		string text29 = "END";
		string text30 = "INT";
		string text31 = "Item will be removed!";



		// language is 0, 1 or 2. Any other value keeps the defaults above, so "to remove" stays in
		// place of the throw-away label and the ranged label has no noise note.
		if (language == 0)
		{
			text = "[Melee Attack]";
			text3 = "[Ranged Attack, makes noise]";
			text5 = "[Accessory]";
			text6 = "[Clothing]";
			text7 = "[Headwear]";
			text8 = "[Consumable]";
			text9 = "[Food]";
			text10 = "[Resource]";
			text12 = "[Junk]";
			text13 = "Restore";
			text16 = "Action Point";
			text14 = "to all";
			text15 = "Decrease Hunger";
			text17 = "to equip";
			text19 = "to unequip";
			text20 = "to consume";
			text25 = "to divide";
			text21 = "to consume (Medic Only)";
			text18 = "to Equip as\nalternative";
			text22 = "to transfer";
			text23 = "to scrap";
			text31 = "Item will be removed!";
			text11 = "[Ammo]";
			text24 = "to throw away";
			text26 = "STR";
			text27 = "SPD";
			text28 = "FOC";
			text29 = "END";
			text30 = "INT";
		}
		if (language == 1)
		{
			text = "[Ataque Cuerpo-Cuerpo]";
			text3 = "[Ataque de Distancia, hace ruido]";
			text5 = "[Accesorio]";
			text6 = "[Vestimenta]";
			text7 = "[Cabeça]";
			text8 = "[Consumible]";
			text12 = "[Basura]";
			text9 = "[Comida]";
			text10 = "[Recurso]";
			text16 = "Punto de Acción";
			text13 = "Restaura";
			text14 = "a todos";
			text15 = "Disminuí la Hambre";
			text17 = "equipar";
			text19 = "desequipar";
			text20 = "consumir";
			text25 = "dividir";
			text21 = "consumir (sólo Médico)";
			text18 = "equipar como\nalternativa";
			text22 = "transferir";
			text23 = "para desguazar";
			text31 = "¡Objeto será eliminado!";
			text11 = "[Munición]";
			text24 = "descartar";
			text26 = "FUZ";
			text27 = "VEL";
			text28 = "ATN";
			text29 = "RES";
			text30 = "INT";
		}
		if (language == 2)
		{
			text = "[Ataque Corpo-a-Corpo]";
			text3 = "[Ataque de Distancia, faz barulho]";
			text5 = "[Acessório]";
			text6 = "[Roupas]";
			text7 = "[Cabeça]";
			text8 = "[Consumível]";
			text9 = "[Comida]";
			text12 = "[Lixo]";
			text10 = "[Recurso]";
			text13 = "Restaura";
			text16 = "Ponto de Acão";
			text14 = "a todos";
			text15 = "Diminui a Fome";
			text17 = "equipar";
			text19 = "desequipar";
			text20 = "consumir";
			text21 = "consumir (apenas Médico)";
			text22 = "transferir";
			text25 = "dividir";
			text23 = "para reciclar";
			text31 = "Item será removido!";
			text11 = "[Munição]";
			text24 = "deitar fora";
			text18 = "equipar como\nalternativa";
			text26 = "FOR";
			text27 = "VEL";
			text28 = "FOC";
			text29 = "RES";
			text30 = "INT";
		}

		Item item = null;
		// Every optional row and action button is hidden first. Each branch below then turns on
		// only what it needs, so nothing is left over from the previous item.
		TooltipItemSlot.transform.GetChild(3).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(4).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(9).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(10).gameObject.SetActive(false);

		// Character slots map as follows: 0 is weapon, 1 is clothing, 2 and 3 are the two utility
		// slots, 4 is helmet, and any other index is the secondary weapon. An empty slot returns
		// before the tooltip is shown or resized.
		if (isCharacterSlot)
        {
            switch (indexOfItem)
            {
                case 0:

                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponItem == null)
                    {
                        return;
                    }
                    item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponItem;
                    break;
                case 1:

                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentClothItem == null)
                    {
                        return;
                    }
                    item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentClothItem;
                    break;
                case 2:

                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem1 == null)
                    {
                        return;
                    }
                    item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem1;
                    break;
                case 3:

                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem2 == null)
                    {
                        return;
                    }
                    item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem2;
                    break;
                case 4:

                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentHelmetItem == null)
                    {
                        return;
                    }
                    item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentHelmetItem;
                    break;
                default:

                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponSecondaryItem == null)
                    {
                        return;
                    }
                    item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponSecondaryItem;
                    break;
            }
            // The unequip action is offered only while both the inventory and the stats panel are
            // open.
            if (InventoryUI.activeSelf && characterStatsPanel.activeSelf)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = text19;
            }
        }
		else
        {
            if (InventoryUI.activeSelf && !isCharacterSlot)
            {
                TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = text24;
                // An index past the end of the group inventory is an empty slot. The method
                // returns here, with only the throw-away button set and the tooltip still hidden.
                if (indexOfItem >= mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count && !isCharacterSlot)
                {
                    return;
                }
                item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexOfItem];

                // Item ID 100 is the only item that gets the divide action.
                if (item.GetItemID() == 100)
                {
                    TooltipItemSlot.transform.GetChild(9).gameObject.SetActive(true);
                    TooltipItemSlot.transform.GetChild(9).GetChild(0).GetComponent<Text>().text = text25;
                }
                // With the stats panel open, child 6 becomes the main action (equip or consume)
                // and child 7 holds throw-away. Child 8 is then hidden.
                if (characterStatsPanel.activeSelf)
                {
                    TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(false);
                    TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                    TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = text17;

                    TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(true);
                    TooltipItemSlot.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = text24;

                    // Both firearms and melee weapons can go in the alternative weapon slot.
                    if (item.IsFirearm() || item.IsMelee())
                    {
                        TooltipItemSlot.transform.GetChild(10).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(10).GetChild(0).GetComponent<Text>().text = text18;
                    }

                    if (item.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable || item.GetTypeOfItem() == Item.TypeOfItem.isFood)
                    {
                        TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = text20;
                        // Item 6010 uses the medic-only consume label in place of the plain one.
                        if (item.GetItemID().Equals(6010))
                        {
                            TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = text21;
                        }
                    }
                    // These types cannot be equipped or consumed. Child 7 is swapped back out for
                    // the standalone throw-away button, and child 6 keeps the equip label.
                    if (item.GetTypeOfItem() == Item.TypeOfItem.isResource || item.GetTypeOfItem() == Item.TypeOfItem.isAmmo || item.GetTypeOfItem() == Item.TypeOfItem.isJunk)
                    {
                        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(false);
                        TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = text24;
                    }
                }
            }
            // In the encampment, child 6 means transfer. The item is read from the group list or
            // from the location's storage, depending on the flag.
            if (isEncampmentStorageInventory || isEncampmentGroupInventory)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = text22;

                // If both flags are set, the storage lookup runs last, and its item is the one the
                // tooltip describes.
                if (isEncampmentGroupInventory)
                {
                    item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexOfItem];

                    if (item.IsScrapable())
                    {
                        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = text23;
                    }
                }
                if (isEncampmentStorageInventory)
                {
                    item = auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexOfItem];

                    if (item.IsScrapable())
                    {
                        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = text23;
                    }
                }
            }
            // In split/join mode, child 6 is transfer. Its sub-child 2 is the removal warning,
            // shown only for slots past capacity.
            if (SplitJoinGroupPanel.activeSelf && !isCharacterSlot)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = text22;

                // The item comes from whichever list the slot belongs to. If both flags are set,
                // the destination item wins because it is read last.
                if (isCurrentSelectedCharacterGroupItem)
                {
                    item = aux_itemOnListOfSelectedChars[indexOfItem];
                    int num = 0;
                    // This sums the carry value of downed characters in the selected group. Their
                    // capacity is taken away from the group total.
                    for (int j = 0; j < aux_currentListOfSelectedChars.Count; j++)
                    {
                        if (aux_currentListOfSelectedChars[j].currentHealth <= 0)
                        {
                            num += aux_currentListOfSelectedChars[j].GetCarryValueOfCharacter();
                        }
                    }
                    // Slots past the group's usable carry capacity get the removal warning.
                    // Characters at zero or lower health add nothing to that capacity. For
                    // example, a max carry of 10 with one downed member carrying 3 flags index 7
                    // and above.
                    if (indexOfItem >= GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - num)
                    {
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = text31;
                    }
                }
                if (isDestinyCharacterGroupItem)
                {
                    item = aux_itemsOnDestinyListOfChars[indexOfItem];
                    int num2 = 0;
                    for (int k = 0; k < aux_destinyListOfChars.Count; k++)
                    {
                        if (aux_destinyListOfChars[k].currentHealth <= 0)
                        {
                            num2 += aux_destinyListOfChars[k].GetCarryValueOfCharacter();
                        }
                    }
                    // This is the same capacity rule, applied to the destination group's list.
                    if (indexOfItem >= GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - num2)
                    {
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = text31;
                    }
                }
            }
        }
        // num3 is the tooltip height and num4 is a vertical offset. Each type branch below adjusts
        // them from these defaults.
        float num3 = 62f;
        float num4 = 0f;
        TooltipItemSlot.transform.GetChild(1).GetComponent<Text>().text = item.GetItemName(language);
        if (item.GetTypeOfItem() == Item.TypeOfItem.isMelee)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text;
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = text2 + "<color=#FF0000>  " + item.GetMinAttackBonus() + "-" + item.GetMaxAttackBonus() + "</color>";
        }
        if (item.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text3;
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = text4 + "<color=#FF0000>  " + item.GetMinAttackBonus() + "-" + item.GetMaxAttackBonus() + "</color>";
        }
        if (item.GetTypeOfItem() == Item.TypeOfItem.isArmor || item.GetTypeOfItem() == Item.TypeOfItem.isAccessory || item.GetTypeOfItem() == Item.TypeOfItem.isHelmet)
        {
            if (item.GetTypeOfItem() == Item.TypeOfItem.isAccessory)
            {
                TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text5;
            }
            if (item.GetTypeOfItem() == Item.TypeOfItem.isArmor)
            {
                TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text6;
            }
            if (item.GetTypeOfItem() == Item.TypeOfItem.isHelmet)
            {
                TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text7;
            }

            // Wearables start smaller than the default 62 and grow one line per positive stat.
            // With two bonuses, for example, the height is 48 + 2*15 = 78 and num4 is -7 + 2*7 =
            // 7, which moves the tooltip 7 units lower.
            num3 = 48f;
            num4 = -7f;

            // Only bonuses above zero get a line. A wearable with no positive bonus keeps height
            // 48 and an empty child 5.
            string text32 = "";
            if (item.GetStrenghBonus() > 0)
            {
                text32 = text32 + text26 + "  +<color=#FFFF00>" + item.GetStrenghBonus() + "</color>\n";
                num3 += 15f;
                num4 += 7f;
            }
            if (item.GetSpeedBonus() > 0)
            {
                text32 = text32 + text27 + "  +<color=#FFFF00>" + item.GetSpeedBonus() + "</color>\n";
                num3 += 15f;
                num4 += 7f;
            }
            if (item.GetFocusBonus() > 0)
            {
                text32 = text32 + text28 + "  +<color=#FFFF00>" + item.GetFocusBonus() + "</color>\n";
                num3 += 15f;
                num4 += 7f;
            }
            if (item.GetEnduranceBonus() > 0)
            {
                text32 = text32 + text29 + "  +<color=#FFFF00>" + item.GetEnduranceBonus() + "</color>\n";
                num3 += 15f;
                num4 += 7f;
            }
            if (item.GetIntelligenceBonus() > 0)
            {
                text32 = text32 + text30 + "  +<color=#FFFF00>" + item.GetIntelligenceBonus() + "</color>\n";
                num3 += 15f;
                num4 += 7f;
            }
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = text32;
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
        }
        if (item.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable)
        {
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text8;
            string text33 = text13 + " " + item.GetHpRestore() + " HP";
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = text33;

            // Item 6010 restores HP to the whole group, so "to all" is added to the text.
            if (item.GetItemID() == 6010)
            {
                text33 = text13 + " " + item.GetHpRestore() + " HP " + text14;
                TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = text33;
            }

            // Item 6002 restores action points rather than HP. The same restore value is shown
            // with the action point label.
            if (item.GetItemID() == 6002)
            {
                text33 = text13 + " " + item.GetHpRestore() + " " + text16;
                TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = text33;
            }

            // Items 6011 and 6012 replace the restore line with a fixed description, and each adds
            // a line of height.
            if (item.GetItemID() == 6011)
            {
                num3 += 15f;
                TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);

                if (language == 0)
                {
                    TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "Survivor gains immunity to the Z Virus";
                }
                if (language == 1)
                {
                    TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "El sobreviviente se vuelve inmune al virus Z";
                }
                if (language == 2)
                {
                    TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "Sobrevivente tornar-se imune ao vírus Z";
                }
            }

            if (item.GetItemID() == 6012)
            {
                num3 += 15f;
                TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);

                if (language == 0)
                {
                    TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "Infects the survivor with Z Virus";
                }
                if (language == 1)
                {
                    TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "Infecta el sobreviviente con el virus Z";
                }
                if (language == 2)
                {
                    TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "Infecta o sobrevivente com o vírus Z";
                }
            }
        }
        // Food shows two lines, HP restored plus the hunger note, so the tooltip grows by one
        // line.
        if (item.GetTypeOfItem() == Item.TypeOfItem.isFood)
        {
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            string text34 = text13 + " " + item.GetHpRestore() + " HP\n" + text15;
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text9;
            num3 += 15f;
            num4 += 7f;
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = text34;
        }
        // Resources have no detail row, so the tooltip shrinks by 22.
        if (item.GetTypeOfItem() == Item.TypeOfItem.isResource)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text10;
            num3 -= 22f;
            num4 -= 7f;
        }
        if (item.GetTypeOfItem() == Item.TypeOfItem.isAmmo)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text11;
            // Ammo that works as a support weapon shows a damage range with the melee prefix.
            // Other ammo has no detail row and shrinks like resources.
            if (item.GetIsSupportWeapon())
            {

                TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = text2 + "<color=#FF0000>  " + item.GetMinAttackBonus() + "-" + item.GetMaxAttackBonus() + "</color>";

                num4 += 7f;
            }
            else
            {
                num3 -= 22f;
                num4 -= 7f;
            }
        }
        // Junk has no detail row and shrinks by the same amount as resources.
        if (item.GetTypeOfItem() == Item.TypeOfItem.isJunk)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = text12;
            num3 -= 22f;
            num4 -= 7f;
        }
        // Height and offset are settled only after every type branch has run. The panel is 180
        // wide and num3 tall, and it sits 215 - num4 above the slot and 200 to its left. For
        // example, a resource ends at height 62 - 22 = 40 with num4 = -7, so it sits 222 above the
        // slot.
        TooltipItemSlot.GetComponent<RectTransform>().sizeDelta = new Vector2(180f, num3);   
        TooltipItemSlot.SetActive(true);
        TooltipItemSlot.GetComponent<RectTransform>().anchoredPosition = slotItem.GetComponent<RectTransform>().anchoredPosition + new Vector2(-200f, 215f - num4);
    }

	/// <summary>
	/// The list view is rebuilt after sorting. Without OnClick_OpenInventory the slots would still
	/// show the old order.
	/// </summary>
	public void SortInventoryItemsBy(int typeOfitem)
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SortInventoryBy(typeOfitem);
        OnClick_OpenInventory(false);
    }

    /// <summary>
    /// This sorts the group inventory but refreshes the storage screen, because that screen shows
    /// the group list next to the location's stored items.
    /// </summary>
    public void SortStorageInventoryItemsBy(int typeOfitem)
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SortInventoryBy(typeOfitem);
        PressButtonSetStorage();
    }

    public void SortStoredItemsItemsBy(int typeOfItem)
    {
        auxCurrentLocation.GetComponent<Location>().SortInventoryBy(typeOfItem);
        PressButtonSetStorage();
    }

    public void OnMouseDown_ButtonSort(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
    }
    
    public void OnMouseUp_ButtonSort(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// Multi-remove uses the list of indices collected by SelectItemOnInventory. Single remove uses
    /// aux_inventoryItemIndex. Both close the confirm dialog (child 15) and rebuild the inventory.
    /// </summary>
    public void PressYesThrowItem()
    {
        if (isToRemoveMultipleItems)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().RemoveItemsWithId(indexOfItemsSelectedToThrowAway);
            InventoryUI.transform.GetChild(15).gameObject.SetActive(false);
            itemThrowAwaySound.Play();
            OnClick_OpenInventory(openFromButton: false);
        }
        else
        {
            // The item is removed by position. aux_inventoryItemIndex must still point at the same
            // item as when the dialog opened.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(aux_inventoryItemIndex);
            InventoryUI.transform.GetChild(15).gameObject.SetActive(false);
            itemThrowAwaySound.Play();
            OnClick_OpenInventory(openFromButton: false);
        }
    }

    /// <summary>
    /// Cancelling also clears every selection, so a later confirm starts from an empty list.
    /// </summary>
    public void PressNoThrowAway()
    {
        soundClickSelect.Play();
        InventoryUI.transform.GetChild(15).gameObject.SetActive(false);
        DeselectAnyInventoryItem();
    }

    /// <summary>
    /// Child 1 of a slot is its selection mark. A right-click always marks the slot and records its
    /// index, while a left-click toggles the mark. Child 16 is the remove-selected button, and
    /// child 18 is shown only when the call comes from the offer panel.
    /// </summary>
    public void SelectItemOnInventory(int indexOfItem, bool hasComeFromRightClick, bool isFromOfferPanel)
    {
        if (!InventoryContent.transform.GetChild(indexOfItem).gameObject.transform.GetChild(1).gameObject.activeSelf || hasComeFromRightClick)
        {
            InventoryContent.transform.GetChild(indexOfItem).gameObject.transform.GetChild(1).gameObject.SetActive(true);
            indexOfItemsSelectedToThrowAway.Add(indexOfItem);
            InventoryUI.transform.GetChild(16).gameObject.SetActive(true);
            if (isFromOfferPanel)
            {
                InventoryUI.transform.GetChild(18).gameObject.SetActive(true);
            }
        }
        else
        {
            InventoryContent.transform.GetChild(indexOfItem).gameObject.transform.GetChild(1).gameObject.SetActive(false);
            indexOfItemsSelectedToThrowAway.Remove(indexOfItem);
        }

    }

    /// <summary>
    /// This clears the index list and every slot mark together, so the marks never disagree with
    /// indexOfItemsSelectedToThrowAway.
    /// </summary>
    private void DeselectAnyInventoryItem()
    {
        indexOfItemsSelectedToThrowAway.Clear();
        InventoryUI.transform.GetChild(16).gameObject.SetActive(false);
        InventoryUI.transform.GetChild(18).gameObject.SetActive(false);
        for (int i = 0; i < InventoryContent.transform.childCount; i++)
        {
            InventoryContent.transform.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }
    }
   
    /// <summary>
    /// This sets the multi-remove flag before the confirm dialog opens, so PressYesThrowItem takes
    /// the multi-remove branch.
    /// </summary>
    public void PressRemoveSelectedItems()
    {
        isToRemoveMultipleItems = true;
        InventoryUI.transform.GetChild(15).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("removeItemsQuestion");
        InventoryUI.transform.GetChild(15).gameObject.SetActive(true);

    }

    /// <summary>
    /// The same button toggles the mode. Entering it needs at least one action point. Move markers
    /// are hidden before the split/join hexes are shown, so the two highlight sets do not overlap.
    /// </summary>
    public void OnPressSplitJoinGroup()
    {
        soundClickSelect.Play();
        InventoryUI.SetActive(false);

        if (isSplitJoinEnable)
        {
            DisableSplitJoinMode();
            CloseSplitJoinGroupPanel();
        }
        else
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
            {
                mapGenerator.HideAllAvailableMovePoints();
                isSplitJoinEnable = true;
                mapGenerator.SetPossibleSplitJoinHexLocations();
            }
            else
            {
                SetMessageNotEnoughActionPoints();
            }

        }
    }

    public void DisableSplitJoinMode()
    {
        isSplitJoinEnable = false;
        mapGenerator.DisablePossibleSplitJoinHexLocations();
    }

    /// <summary>
    /// The panel is refreshed for the clicked hex first. Only after that is the hex-picking mode
    /// turned off.
    /// </summary>
    public void OpenSplitJoinGroupPanel(Gamelogic.Grids.PointyHexPoint pointClicked)
    {
        SplitJoinGroupPanel.SetActive(true);
        SplitJoinGroupPanel.transform.GetChild(11).gameObject.SetActive(false);

        RefreshSplitJoinGroupPanel(pointClicked);
        DisableSplitJoinMode();
    }

    public void CloseSplitJoinGroupPanel()
    {
        soundClickSelect.Play();

        SplitJoinGroupPanel.SetActive(false);
    }

    /// <summary>
    /// indexOfCard indexes the selected group's list or the destination list, depending on the
    /// flag. The stat labels are fixed English here and do not follow language.
    /// </summary>
    public void RefreshSplitJoinCharacterInfoTooltip(int indexOfCard, bool isFromSelectedCharacterGroup)
    {

        if (isFromSelectedCharacterGroup)
        {
            SplitJoinCharacterCardInfo.transform.GetChild(1).GetComponent<Text>().text = this.aux_currentListOfSelectedChars[indexOfCard].CharacterName;
            SplitJoinCharacterCardInfo.transform.GetChild(2).GetComponent<Text>().text = string.Concat(new object[]
            {
                "STR ",
                this.aux_currentListOfSelectedChars[indexOfCard].GetStrengh(),
                "\nSPD ",
                this.aux_currentListOfSelectedChars[indexOfCard].GetSpeed(),
                "\nFOC ",
                this.aux_currentListOfSelectedChars[indexOfCard].GetFocus(),
                "\nEND ",
                this.aux_currentListOfSelectedChars[indexOfCard].GetEndurance(),
                "\nINT ",
                this.aux_currentListOfSelectedChars[indexOfCard].GetIntelligence(),
                "\n\nHP ",
                this.aux_currentListOfSelectedChars[indexOfCard].currentHealth,
                " / ",
                this.aux_currentListOfSelectedChars[indexOfCard].GetMaxHealth()
            });
        }
        else
        {
            SplitJoinCharacterCardInfo.transform.GetChild(1).GetComponent<Text>().text = this.aux_destinyListOfChars[indexOfCard].CharacterName;
            SplitJoinCharacterCardInfo.transform.GetChild(2).GetComponent<Text>().text = string.Concat(new object[]
            {
                "STR ",
                this.aux_destinyListOfChars[indexOfCard].GetStrengh(),
                "\nSPD ",
                this.aux_destinyListOfChars[indexOfCard].GetSpeed(),
                "\nFOC ",
                this.aux_destinyListOfChars[indexOfCard].GetFocus(),
                "\nEND ",
                this.aux_destinyListOfChars[indexOfCard].GetEndurance(),
                "\nINT ",
                this.aux_destinyListOfChars[indexOfCard].GetIntelligence(),
                "\n\nHP ",
                this.aux_destinyListOfChars[indexOfCard].currentHealth,
                " / ",
                this.aux_destinyListOfChars[indexOfCard].GetMaxHealth()
            });
        }
    }

}
