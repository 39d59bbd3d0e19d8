/*
 * Builds the item tooltip for equipment slots, group inventories, encampment storage and the
 * split/join panel, and also handles inventory sorting, removal confirmation, multi-selection and
 * split/join group mode. SetCorrectTooltip picks localized labels, resolves the item from its
 * context flags and enables the matching action buttons. It then writes type-specific text, sizes
 * the panel and places it beside the hovered slot. Removal goes through one confirmation dialog
 * (InventoryUI child 15): PressRemoveSelectedItems sets isToRemoveMultipleItems and opens it,
 * SelectItemOnInventory fills indexOfItemsSelectedToThrowAway, and PressYesThrowItem or
 * PressNoThrowAway close it. Split/join mode is entered by OnPressSplitJoinGroup and left by
 * DisableSplitJoinMode, which OpenSplitJoinGroupPanel calls after filling the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Fills TooltipItemSlot for one hovered slot in four stages: localized labels, reset of
	/// optional children, lookup of the item and its action buttons from the context flags, then
	/// text and size by item type. In the tooltip, child 1 holds the name, child 2 the type label
	/// and child 5 the stat or effect text. Children 6 to 10 are action hints, and child 6's child
	/// 2 is a removal warning. slotItem supplies only the anchor position.
	/// </summary>
	public void SetCorrectTooltip(bool isCharacterSlot, GameObject slotItem, int indexOfItem, bool isEncampmentStorageInventory, bool isEncampmentGroupInventory, bool isCurrentSelectedCharacterGroupItem, bool isDestinyCharacterGroupItem)
	{
		// English defaults are set here. Each language block then overwrites most of them.
		// meleeDamagePrefix and firearmDamagePrefix are never overwritten, so the damage prefix stays
		// "DMG" in every language.
		string meleeDamageLabel = "[Melee Damage]";
		string meleeDamagePrefix = "DMG";
		string firearmDamageLabel = "[Firearm Damage]";
		string firearmDamagePrefix = "DMG";
		string accessoryLabel = "[Accessory]";
		string clothingLabel = "[Clothing]";
		string headwearLabel = "[Headwear]";
		string consumableLabel = "[Consumable]";
		string foodLabel = "[Food]";
		string resourceLabel = "[Resource]";
		string ammoLabel = "[Ammo]";
		string junkLabel = "[Junk]";
		string restoreLabel = "Restore";
		string toAllLabel = "to all";
		string decreaseHungerLabel = "Decrease Hunger";
		string actionPointLabel = "Action Point";
		string equipLabel = "to equip";
		string equipAsAlternativeLabel = "to Equip as\nalternative";
		string unequipLabel = "to unequip";
		string consumeLabel = "to consume";
		string consumeMedicOnlyLabel = "to consume";
		string transferLabel = "to transfer";
		string scrapLabel = "to scrap";
		string throwAwayLabel = "to remove";
		string divideLabel = "to divide";
		string strengthLabel = "STR";
		string speedLabel = "SPD";
		string focusLabel = "FOC";
		string enduranceLabel = "END";
		string intelligenceLabel = "INT";
		string itemWillBeRemovedLabel = "Item will be removed!";



		// Language 0 mostly repeats the defaults but replaces both attack labels, the medic-only
		// consume label and the throw-away label. For any language value other than 0, 1 or 2 the
		// defaults remain, so the medic-only item reads just "to consume" and the throw-away hint
		// reads "to remove".
		if (language == 0)
		{
			meleeDamageLabel = "[Melee Attack]";
			firearmDamageLabel = "[Ranged Attack, makes noise]";
			accessoryLabel = "[Accessory]";
			clothingLabel = "[Clothing]";
			headwearLabel = "[Headwear]";
			consumableLabel = "[Consumable]";
			foodLabel = "[Food]";
			resourceLabel = "[Resource]";
			junkLabel = "[Junk]";
			restoreLabel = "Restore";
			actionPointLabel = "Action Point";
			toAllLabel = "to all";
			decreaseHungerLabel = "Decrease Hunger";
			equipLabel = "to equip";
			unequipLabel = "to unequip";
			consumeLabel = "to consume";
			divideLabel = "to divide";
			consumeMedicOnlyLabel = "to consume (Medic Only)";
			equipAsAlternativeLabel = "to Equip as\nalternative";
			transferLabel = "to transfer";
			scrapLabel = "to scrap";
			itemWillBeRemovedLabel = "Item will be removed!";
			ammoLabel = "[Ammo]";
			throwAwayLabel = "to throw away";
			strengthLabel = "STR";
			speedLabel = "SPD";
			focusLabel = "FOC";
			enduranceLabel = "END";
			intelligenceLabel = "INT";
		}
		if (language == 1)
		{
			meleeDamageLabel = "[Ataque Cuerpo-Cuerpo]";
			firearmDamageLabel = "[Ataque de Distancia, hace ruido]";
			accessoryLabel = "[Accesorio]";
			clothingLabel = "[Vestimenta]";
			headwearLabel = "[Cabeça]";
			consumableLabel = "[Consumible]";
			junkLabel = "[Basura]";
			foodLabel = "[Comida]";
			resourceLabel = "[Recurso]";
			actionPointLabel = "Punto de Acción";
			restoreLabel = "Restaura";
			toAllLabel = "a todos";
			decreaseHungerLabel = "Disminuí la Hambre";
			equipLabel = "equipar";
			unequipLabel = "desequipar";
			consumeLabel = "consumir";
			divideLabel = "dividir";
			consumeMedicOnlyLabel = "consumir (sólo Médico)";
			equipAsAlternativeLabel = "equipar como\nalternativa";
			transferLabel = "transferir";
			scrapLabel = "para desguazar";
			itemWillBeRemovedLabel = "¡Objeto será eliminado!";
			ammoLabel = "[Munición]";
			throwAwayLabel = "descartar";
			// These localized stat abbreviations are used only by the wearable branch below.
			// RefreshSplitJoinCharacterInfoTooltip writes fixed English abbreviations whatever the
			// language.
			strengthLabel = "FUZ";
			speedLabel = "VEL";
			focusLabel = "ATN";
			enduranceLabel = "RES";
			intelligenceLabel = "INT";
		}
		if (language == 2)
		{
			meleeDamageLabel = "[Ataque Corpo-a-Corpo]";
			firearmDamageLabel = "[Ataque de Distancia, faz barulho]";
			accessoryLabel = "[Acessório]";
			clothingLabel = "[Roupas]";
			headwearLabel = "[Cabeça]";
			consumableLabel = "[Consumível]";
			foodLabel = "[Comida]";
			junkLabel = "[Lixo]";
			resourceLabel = "[Recurso]";
			restoreLabel = "Restaura";
			actionPointLabel = "Ponto de Acão";
			toAllLabel = "a todos";
			decreaseHungerLabel = "Diminui a Fome";
			equipLabel = "equipar";
			unequipLabel = "desequipar";
			consumeLabel = "consumir";
			consumeMedicOnlyLabel = "consumir (apenas Médico)";
			transferLabel = "transferir";
			divideLabel = "dividir";
			scrapLabel = "para reciclar";
			itemWillBeRemovedLabel = "Item será removido!";
			ammoLabel = "[Munição]";
			throwAwayLabel = "deitar fora";
			equipAsAlternativeLabel = "equipar como\nalternativa";
			strengthLabel = "FOR";
			speedLabel = "VEL";
			focusLabel = "FOC";
			enduranceLabel = "RES";
			intelligenceLabel = "INT";
		}

		// Stays null until one of the context branches below assigns it. When a branch assigns it
		// more than once, the last assignment decides which item is described.
		Item item = null;
		// Every optional child is hidden first, so nothing from a previously hovered slot carries
		// over, and each branch below re-enables only what applies to this item. Children 3 and 4
		// are only ever hidden by this method.
		TooltipItemSlot.transform.GetChild(3).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(4).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(9).gameObject.SetActive(false);
		TooltipItemSlot.transform.GetChild(10).gameObject.SetActive(false);

		if (isCharacterSlot)
        {
            // Equipment index mapping: 0 is weapon, 1 cloth, 2 and 3 the two utility slots, 4
            // helmet, and any other index falls to the secondary weapon.
            switch (indexOfItem)
            {
                case 0:

                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponItem == null)
                    {
                        // An empty equipment slot returns before the panel is filled, activated or
                        // repositioned, so this call shows no tooltip for it.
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
            // The unequip hint appears only when both the inventory and the character stats panel
            // are open.
            if (InventoryUI.activeSelf && characterStatsPanel.activeSelf)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = unequipLabel;
            }
        }
		else
        {
            if (InventoryUI.activeSelf && !isCharacterSlot)
            {
                // The plain inventory shows only the throw-away hint on child 8 by default; the
                // stats-panel branch below swaps it for equip/throw-away.
                TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = throwAwayLabel;
                // Indexes at or past the group's item count belong to empty inventory cells. For a
                // group holding 5 items, hovering index 5 returns here before the tooltip is
                // shown.
                if (indexOfItem >= mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count && !isCharacterSlot)
                {
                    return;
                }
                item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexOfItem];

                // Only the item with ID 100 gets the divide hint on child 9.
                if (item.GetItemID() == 100)
                {
                    TooltipItemSlot.transform.GetChild(9).gameObject.SetActive(true);
                    TooltipItemSlot.transform.GetChild(9).GetChild(0).GetComponent<Text>().text = divideLabel;
                }
                // With the stats panel open, the single throw-away hint on child 8 is replaced by
                // an action on child 6 (equip by default) plus throw-away on child 7.
                if (characterStatsPanel.activeSelf)
                {
                    TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(false);
                    TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                    TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = equipLabel;

                    TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(true);
                    TooltipItemSlot.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = throwAwayLabel;

                    // Both firearms and melee weapons can be equipped into the alternative slot,
                    // so both get the extra hint on child 10.
                    if (item.IsFirearm() || item.IsMelee())
                    {
                        TooltipItemSlot.transform.GetChild(10).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(10).GetChild(0).GetComponent<Text>().text = equipAsAlternativeLabel;
                    }

                    // Medical items and food show consume instead of equip on child 6, and item
                    // 6010 uses the medic-only wording.
                    if (item.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable || item.GetTypeOfItem() == Item.TypeOfItem.isFood)
                    {
                        TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = consumeLabel;
                        if (item.GetItemID().Equals(6010))
                        {
                            TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = consumeMedicOnlyLabel;
                        }
                    }
                    // For resources, ammo and junk, throw-away moves back from child 7 to child 8,
                    // while child 6 keeps the label written above.
                    if (item.GetTypeOfItem() == Item.TypeOfItem.isResource || item.GetTypeOfItem() == Item.TypeOfItem.isAmmo || item.GetTypeOfItem() == Item.TypeOfItem.isJunk)
                    {
                        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(false);
                        TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = throwAwayLabel;
                    }
                }
            }
            // Encampment views offer transfer on child 6. Scrapable items also get a scrap hint on
            // child 7, which reuses the secondary action slot.
            if (isEncampmentStorageInventory || isEncampmentGroupInventory)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = transferLabel;

                // The group item is looked up by the same index as in the inventory branch, but
                // with no bounds check here, so the caller must pass an index inside the group's
                // list.
                if (isEncampmentGroupInventory)
                {
                    item = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexOfItem];

                    if (item.IsScrapable())
                    {
                        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = scrapLabel;
                    }
                }
                // Runs after the group lookup, so if both encampment flags are true the storage
                // item at this index is the one described.
                if (isEncampmentStorageInventory)
                {
                    item = auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexOfItem];

                    if (item.IsScrapable())
                    {
                        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = scrapLabel;
                    }
                }
            }
            // Both sides of the split/join panel offer transfer. The warning on child 6's child 2
            // marks items that fall beyond the side's usable carry capacity.
            if (SplitJoinGroupPanel.activeSelf && !isCharacterSlot)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = transferLabel;

                if (isCurrentSelectedCharacterGroupItem)
                {
                    item = aux_itemOnListOfSelectedChars[indexOfItem];
                    // Downed members (currentHealth at or below zero) do not carry, so their carry
                    // values are subtracted from the list's max carry. For example, if
                    // GetMaxCarryValueFromListOfStats returns 10 and one downed member carries 3,
                    // the capacity is 7, and items at index 7 and above show the removal warning.
                    int selectedDownedCarryDeduction = 0;
                    for (int j = 0; j < aux_currentListOfSelectedChars.Count; j++)
                    {
                        if (aux_currentListOfSelectedChars[j].currentHealth <= 0)
                        {
                            selectedDownedCarryDeduction += aux_currentListOfSelectedChars[j].GetCarryValueOfCharacter();
                        }
                    }
                    if (indexOfItem >= GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - selectedDownedCarryDeduction)
                    {
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = itemWillBeRemovedLabel;
                    }
                }
                // Same capacity check for the destination group, using its own character and item
                // lists. If both side flags are set, this item replaces the one from the selected
                // group.
                if (isDestinyCharacterGroupItem)
                {
                    item = aux_itemsOnDestinyListOfChars[indexOfItem];
                    int destinyDownedCarryDeduction = 0;
                    for (int k = 0; k < aux_destinyListOfChars.Count; k++)
                    {
                        if (aux_destinyListOfChars[k].currentHealth <= 0)
                        {
                            destinyDownedCarryDeduction += aux_destinyListOfChars[k].GetCarryValueOfCharacter();
                        }
                    }
                    if (indexOfItem >= GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - destinyDownedCarryDeduction)
                    {
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = itemWillBeRemovedLabel;
                    }
                }
            }
        }
        // Each type branch below adjusts the tooltip height and vertical offset from these defaults.
        float tooltipHeight = 62f;
        float tooltipVerticalOffset = 0f;
        // From here on item is dereferenced unconditionally, so every path that reaches this point
        // relies on a branch above having assigned it.
        TooltipItemSlot.transform.GetChild(1).GetComponent<Text>().text = item.GetItemName(language);
        if (item.GetTypeOfItem() == Item.TypeOfItem.isMelee)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = meleeDamageLabel;
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            // The damage line shows the bonus range in red. With a minimum of 3 and a maximum of
            // 7, for example, it reads "DMG" followed by a red "  3-7". Height and offset keep
            // their defaults of 62 and 0.
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = meleeDamagePrefix + "<color=#FF0000>  " + item.GetMinAttackBonus() + "-" + item.GetMaxAttackBonus() + "</color>";
        }
        if (item.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = firearmDamageLabel;
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = firearmDamagePrefix + "<color=#FF0000>  " + item.GetMinAttackBonus() + "-" + item.GetMaxAttackBonus() + "</color>";
        }
        if (item.GetTypeOfItem() == Item.TypeOfItem.isArmor || item.GetTypeOfItem() == Item.TypeOfItem.isAccessory || item.GetTypeOfItem() == Item.TypeOfItem.isHelmet)
        {
            if (item.GetTypeOfItem() == Item.TypeOfItem.isAccessory)
            {
                TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = accessoryLabel;
            }
            if (item.GetTypeOfItem() == Item.TypeOfItem.isArmor)
            {
                TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = clothingLabel;
            }
            if (item.GetTypeOfItem() == Item.TypeOfItem.isHelmet)
            {
                TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = headwearLabel;
            }

            // Wearables start smaller than the default 62 and grow one line per positive stat.
            // With two bonuses, for example, the height is 48 + 2*15 = 78 and the offset is
            // -7 + 2*7 = 7, which moves the tooltip 7 units lower.
            tooltipHeight = 48f;
            tooltipVerticalOffset = -7f;

            // Only positive bonuses get a line, and each line ends in "\n". A wearable with no
            // positive bonus shows an empty child 5 at height 48.
            string statBonusesText = "";
            if (item.GetStrenghBonus() > 0)
            {
                statBonusesText = statBonusesText + strengthLabel + "  +<color=#FFFF00>" + item.GetStrenghBonus() + "</color>\n";
                tooltipHeight += 15f;
                tooltipVerticalOffset += 7f;
            }
            if (item.GetSpeedBonus() > 0)
            {
                statBonusesText = statBonusesText + speedLabel + "  +<color=#FFFF00>" + item.GetSpeedBonus() + "</color>\n";
                tooltipHeight += 15f;
                tooltipVerticalOffset += 7f;
            }
            if (item.GetFocusBonus() > 0)
            {
                statBonusesText = statBonusesText + focusLabel + "  +<color=#FFFF00>" + item.GetFocusBonus() + "</color>\n";
                tooltipHeight += 15f;
                tooltipVerticalOffset += 7f;
            }
            if (item.GetEnduranceBonus() > 0)
            {
                statBonusesText = statBonusesText + enduranceLabel + "  +<color=#FFFF00>" + item.GetEnduranceBonus() + "</color>\n";
                tooltipHeight += 15f;
                tooltipVerticalOffset += 7f;
            }
            if (item.GetIntelligenceBonus() > 0)
            {
                statBonusesText = statBonusesText + intelligenceLabel + "  +<color=#FFFF00>" + item.GetIntelligenceBonus() + "</color>\n";
                tooltipHeight += 15f;
                tooltipVerticalOffset += 7f;
            }
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = statBonusesText;
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
        }
        // Medical items default to "Restore N HP". The ID checks below then overwrite that text in
        // order, and only the ones that match change it.
        if (item.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable)
        {
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = consumableLabel;
            string consumableEffectText = restoreLabel + " " + item.GetHpRestore() + " HP";
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = consumableEffectText;

            // Item 6010 appends the to-all wording. With a restore value of 25 this gives "Restore
            // 25 HP to all".
            if (item.GetItemID() == 6010)
            {
                consumableEffectText = restoreLabel + " " + item.GetHpRestore() + " HP " + toAllLabel;
                TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = consumableEffectText;
            }

            // Item 6002 reuses the restore value as action points, for example "Restore 1 Action
            // Point".
            if (item.GetItemID() == 6002)
            {
                consumableEffectText = restoreLabel + " " + item.GetHpRestore() + " " + actionPointLabel;
                TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = consumableEffectText;
            }

            // Items 6011 and 6012 replace the restore text with a fixed sentence in the current
            // language and grow the panel by 15 to 77. For a language other than 0 to 2, the
            // restore text set above stays in place.
            if (item.GetItemID() == 6011)
            {
                tooltipHeight += 15f;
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
                tooltipHeight += 15f;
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
        // Food always uses two lines, restore then decrease hunger, so the panel grows to 77 with
        // offset 7. For example, 10 restore gives "Restore 10 HP" over "Decrease Hunger".
        if (item.GetTypeOfItem() == Item.TypeOfItem.isFood)
        {
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            string foodEffectText = restoreLabel + " " + item.GetHpRestore() + " HP\n" + decreaseHungerLabel;
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = foodLabel;
            tooltipHeight += 15f;
            tooltipVerticalOffset += 7f;
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = foodEffectText;
        }
        if (item.GetTypeOfItem() == Item.TypeOfItem.isResource)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = resourceLabel;
            tooltipHeight -= 22f;
            tooltipVerticalOffset -= 7f;
        }
        // Ammo marked as a support weapon shows a damage range with the melee prefix, keeps height
        // 62 and shifts the offset to 7. Other ammo shrinks to 40 with offset -7, like resources
        // and junk.
        if (item.GetTypeOfItem() == Item.TypeOfItem.isAmmo)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = ammoLabel;
            if (item.GetIsSupportWeapon())
            {

                TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = meleeDamagePrefix + "<color=#FF0000>  " + item.GetMinAttackBonus() + "-" + item.GetMaxAttackBonus() + "</color>";

                tooltipVerticalOffset += 7f;
            }
            else
            {
                tooltipHeight -= 22f;
                tooltipVerticalOffset -= 7f;
            }
        }
        if (item.GetTypeOfItem() == Item.TypeOfItem.isJunk)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = junkLabel;
            tooltipHeight -= 22f;
            tooltipVerticalOffset -= 7f;
        }
        // Height and offset are settled only after every type branch has run. The panel is 180
        // wide and tooltipHeight tall, and it sits 215 - tooltipVerticalOffset above the slot and
        // 200 to its left. For example, a resource ends at height 62 - 22 = 40 with an offset of -7,
        // so it sits 222 above the slot.
        TooltipItemSlot.GetComponent<RectTransform>().sizeDelta = new Vector2(180f, tooltipHeight);   
        TooltipItemSlot.SetActive(true);
        TooltipItemSlot.GetComponent<RectTransform>().anchoredPosition = slotItem.GetComponent<RectTransform>().anchoredPosition + new Vector2(-200f, 215f - tooltipVerticalOffset);
    }

	/// <summary>
	/// Reorders the selected group's inventory by the given type code, then reopens the inventory
	/// non-interactively so its cells are rebuilt in the new order.
	/// </summary>
	public void SortInventoryItemsBy(int typeOfitem)
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SortInventoryBy(typeOfitem);
        OnClick_OpenInventory(false);
    }

    /// <summary>
    /// Sorts the same group inventory as SortInventoryItemsBy but refreshes through
    /// PressButtonSetStorage, so the encampment storage screen is redrawn instead of the inventory.
    /// </summary>
    public void SortStorageInventoryItemsBy(int typeOfitem)
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SortInventoryBy(typeOfitem);
        PressButtonSetStorage();
    }

    /// <summary>
    /// Sorts the stored items of auxCurrentLocation rather than the group's items, then redraws the
    /// storage screen.
    /// </summary>
    public void SortStoredItemsItemsBy(int typeOfItem)
    {
        auxCurrentLocation.GetComponent<Location>().SortInventoryBy(typeOfItem);
        PressButtonSetStorage();
    }

    /// <summary>
    /// Child 0 of the sort button acts as a pressed-state overlay. OnMouseUp_ButtonSort hides it
    /// again, so the two must be wired as a pair.
    /// </summary>
    public void OnMouseDown_ButtonSort(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
    }
    
    public void OnMouseUp_ButtonSort(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// Confirms the shared removal dialog. In multi mode, every index in
    /// indexOfItemsSelectedToThrowAway goes to RemoveItemsWithId; otherwise the single item at
    /// aux_inventoryItemIndex is removed. Either way the dialog closes, the sound plays and the
    /// inventory is rebuilt to match the changed list. The flag is set by PressRemoveSelectedItems;
    /// this method only reads it.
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
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(aux_inventoryItemIndex);
            InventoryUI.transform.GetChild(15).gameObject.SetActive(false);
            itemThrowAwaySound.Play();
            OnClick_OpenInventory(openFromButton: false);
        }
    }

    /// <summary>
    /// Cancels the dialog and drops the whole multi-selection, so a later confirm starts from an
    /// empty selection list.
    /// </summary>
    public void PressNoThrowAway()
    {
        soundClickSelect.Play();
        InventoryUI.transform.GetChild(15).gameObject.SetActive(false);
        DeselectAnyInventoryItem();
    }

    /// <summary>
    /// Toggles the highlight (slot child 1) and list membership for one inventory cell. A
    /// right-click always takes the select branch, so right-clicking an already highlighted cell
    /// adds its index again. InventoryUI child 16 is shown on any selection, and child 18 only when
    /// the selection starts from the offer panel.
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
            // Deselecting hides the highlight and removes the index. Children 16 and 18 stay
            // visible even when the list becomes empty.
            InventoryContent.transform.GetChild(indexOfItem).gameObject.transform.GetChild(1).gameObject.SetActive(false);
            indexOfItemsSelectedToThrowAway.Remove(indexOfItem);
        }

    }

    /// <summary>
    /// Resets the selection state completely: clears the index list, hides children 16 and 18, and
    /// unhighlights every cell currently under InventoryContent.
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
    /// Switches the shared dialog into multi-item mode and loads its question text from the
    /// "removeItemsQuestion" localization key. The actual removal waits for PressYesThrowItem.
    /// </summary>
    public void PressRemoveSelectedItems()
    {
        isToRemoveMultipleItems = true;
        InventoryUI.transform.GetChild(15).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("removeItemsQuestion");
        InventoryUI.transform.GetChild(15).gameObject.SetActive(true);

    }

    /// <summary>
    /// Toggles split/join mode and closes the inventory in both directions. Leaving the mode also
    /// closes the panel. Entering it needs at least one action point: move highlights are hidden
    /// first, so only split/join hexes stay marked. With zero points the mode stays off and a
    /// message is shown.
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

    /// <summary>
    /// Clears the mode flag together with the hex highlights so the two never disagree. Both
    /// OnPressSplitJoinGroup and OpenSplitJoinGroupPanel rely on it.
    /// </summary>
    public void DisableSplitJoinMode()
    {
        isSplitJoinEnable = false;
        mapGenerator.DisablePossibleSplitJoinHexLocations();
    }

    /// <summary>
    /// Shows the panel with child 11 hidden, and fills it for the clicked hex before leaving
    /// selection mode. Afterwards the mode flag is false, so the next press of the split/join
    /// button enters selection mode again instead of closing this panel.
    /// </summary>
    public void OpenSplitJoinGroupPanel(Gamelogic.Grids.PointyHexPoint pointClicked)
    {
        SplitJoinGroupPanel.SetActive(true);
        SplitJoinGroupPanel.transform.GetChild(11).gameObject.SetActive(false);

        RefreshSplitJoinGroupPanel(pointClicked);
        DisableSplitJoinMode();
    }

    /// <summary>
    /// Hides the panel only. It does not touch the mode flag or hex highlights, which
    /// DisableSplitJoinMode handles.
    /// </summary>
    public void CloseSplitJoinGroupPanel()
    {
        soundClickSelect.Play();

        SplitJoinGroupPanel.SetActive(false);
    }

    /// <summary>
    /// Shows the name and stats of one character card from either the selected group list or the
    /// destination list, chosen by the flag. indexOfCard must be valid for the chosen list. The
    /// stat block reads like "STR 5", then one line each for SPD, FOC, END and INT, a blank line,
    /// then "HP 8 / 10", with current health before max health.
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
