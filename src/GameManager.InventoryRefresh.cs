/*
 * Redraws the inventory grid for a chosen character group and picks the icon shown for each item.
 * RefreshInventoryOfSelectedCharacterGroup grows a pool of slot objects under InventoryContent as
 * needed, tracks how many exist in the shared currentSlotsCreated field, and reuses them on later
 * calls, so slots made for an earlier, larger group are hidden rather than destroyed. For each
 * slot it hands the icon child and the stored item to SetCorrectItemImageAccordingToItem. That
 * method clears the icon's overlay children and the slot's child 6, picks a sprite from one of the
 * sprite arrays by item ID, and re-enables only the overlays and quantity text that item needs.
 * Slot children are reached purely by position (3 is the icon, 4 and 5 are shown on slots lost to
 * fallen characters, 6 is the quantity text), so the slot prefab's child order is part of the
 * contract.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Builds or updates one slot per unit of the group's max carry value, fills it from the
    /// group's item list, flags the slots that fallen characters take away, and finally shows
    /// exactly that many slots. It expects InventoryContent's children to be exactly the slots this
    /// method created, in creation order, because slot a is always looked up as child a.
    /// </summary>
    public void RefreshInventoryOfSelectedCharacterGroup(GameObject thisCharGroup)
    {
        // Runs before any slot is redrawn, so no slot stays selected while its contents change or
        // another group is shown.
        DeselectAnyInventoryItem();

        // Total carry value of characters at zero or negative health; that many slots are taken
        // off the top end of the grid below.
        int currentCarryValueOfDead = 0;

        // Set when at least one such character exists; together with the sum it gates the marking
        // of lost slots.
        bool hasDeadOrIncapacitated = false;
        for (int a = 0; a < thisCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; a++)
        {
            // Health of exactly 0 counts as well, so a character at 0 is handled the same way as
            // one below it.
            if(thisCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[a].currentHealth <= 0)
            {
                currentCarryValueOfDead += thisCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[a].GetCarryValueOfCharacter();
                hasDeadOrIncapacitated = true;
            }
        }

        // Walks every slot index up to the group's full max carry value and takes one of three
        // cases: the slot doesn't exist yet, it exists and lies within the current carry range, or
        // it exists but lies beyond that range.
        for (int a = 0; a < thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue(); a++)
        {
            // currentSlotsCreated persists across calls and only grows, so each index is
            // instantiated at most once; e.g. with 6 slots already made and a max of 8, indices 6
            // and 7 are created here and 0 to 5 reuse their existing objects.
            if (a >= currentSlotsCreated)
            {
                GameObject newItemSlot = Instantiate(InventorySlotItemPrefab, new Vector3(0f, 0f, 0f), Quaternion.identity);
                // SetParent keeps the world transform by default, which can leave the slot at a
                // scale other than 1 under the canvas; the next line resets the local scale to 1.
                newItemSlot.transform.SetParent(InventoryContent.transform);
                newItemSlot.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

                //Slot should know it's own index in the overall inventory
                newItemSlot.GetComponent<ItemSlotScript>().indexInTheInventory = a;


                // The item list is only indexed below GetCurrentMaxCarryValue, so it is never read
                // past that bound; a null entry means an empty slot.
                if (a < thisCharGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue() && thisCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[a] != null)
                {
                    // Child 3 of a slot is the icon object that SetCorrectItemImageAccordingToItem
                    // expects.
                    SetCorrectItemImageAccordingToItem(newItemSlot.transform.GetChild(3).gameObject, thisCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[a]);
                }
                else
                {
                    // The new slot is reached here as InventoryContent child a, which is
                    // newItemSlot only while every child was appended by this loop in index order;
                    // an empty or out-of-range slot starts with its quantity text and icon hidden.
                    InventoryContent.transform.GetChild(a).GetChild(6).gameObject.SetActive(false);
                    InventoryContent.transform.GetChild(a).GetChild(3).gameObject.SetActive(false);
                }

                // Slots in the top currentCarryValueOfDead positions are marked; e.g. a max of 10
                // with a fallen character carrying 3 marks indices 7, 8 and 9 by turning on
                // children 4 and 5.
                if(a >= thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() - currentCarryValueOfDead && hasDeadOrIncapacitated)
                {
                    InventoryContent.transform.GetChild(a).GetChild(4).gameObject.SetActive(true);
                    InventoryContent.transform.GetChild(a).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    // The marks are set explicitly in both directions rather than left to the
                    // prefab's default state.
                    InventoryContent.transform.GetChild(a).GetChild(4).gameObject.SetActive(false);
                    InventoryContent.transform.GetChild(a).GetChild(5).gameObject.SetActive(false);
                }

                
                // Counted only after the slot is fully set up; later calls compare against this
                // counter to decide between creating and reusing.
                currentSlotsCreated ++;
            }
            else if(a < thisCharGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue())
            {
                // An existing slot in range is redrawn even when its item is null:
                // SetCorrectItemImageAccordingToItem then hides the icon and returns, which clears
                // whatever an earlier refresh or group left there.
                SetCorrectItemImageAccordingToItem(InventoryContent.transform.GetChild(a).gameObject.transform.GetChild(3).gameObject, thisCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[a]);

                // Same lost-slot rule as for new slots, reapplied because a reused slot keeps the
                // marks from its last refresh.
                if(a >= thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() - currentCarryValueOfDead && hasDeadOrIncapacitated)
                {
                    InventoryContent.transform.GetChild(a).GetChild(4).gameObject.SetActive(true);
                    InventoryContent.transform.GetChild(a).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    InventoryContent.transform.GetChild(a).GetChild(4).gameObject.SetActive(false);
                    InventoryContent.transform.GetChild(a).GetChild(5).gameObject.SetActive(false);
                }

            }
            else
            {
                // A reused slot beyond the current carry range shows no item: its icon and
                // quantity text are hidden without calling the sprite method.
                InventoryContent.transform.GetChild(a).GetChild(3).gameObject.SetActive(false);
                InventoryContent.transform.GetChild(a).GetChild(6).gameObject.SetActive(false);

                // This test uses the full max value, not the current one, so marks can also fall
                // on these out-of-range slots.
                if(a >= thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() - currentCarryValueOfDead && hasDeadOrIncapacitated)
                {
                    InventoryContent.transform.GetChild(a).GetChild(4).gameObject.SetActive(true);
                    InventoryContent.transform.GetChild(a).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    InventoryContent.transform.GetChild(a).GetChild(4).gameObject.SetActive(false);
                    InventoryContent.transform.GetChild(a).GetChild(5).gameObject.SetActive(false);
                }
            }

        }

        //Make all item slots that can be used visible
        for(int a = 0; a < InventoryContent.transform.childCount; a ++)
        {
            // Children from index max upward were made for an earlier, larger group; they are
            // hidden but kept, so a later group with more capacity reuses them instead of
            // instantiating new ones.
            if(a < thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue())
            {
                InventoryContent.transform.GetChild(a).gameObject.SetActive(true);
            }
            else
            {
                InventoryContent.transform.GetChild(a).gameObject.SetActive(false);
            }
        }

    }


    /// <summary>
    /// itemSlotObject is the icon object itself, not the slot; its parent is the holder (a slot, or
    /// an object carrying ItemSplitJoin), and the parent's child 6 is the quantity text. The method
    /// first resets every overlay it may have turned on before, then sets the sprite, re-enables
    /// only what the new item needs, and leaves the icon active for any non-null item.
    /// </summary>
    public void SetCorrectItemImageAccordingToItem(GameObject itemSlotObject, Item item)
    {
        // The icon's children are overlay objects switched on per firearm mod below; all are
        // turned off first so mods from the item previously drawn here don't carry over to the new
        // one.
        if(itemSlotObject.transform.childCount > 0)
        {
            //Double check incase gun/firearm
            for(int a = 0; a < itemSlotObject.transform.childCount; a ++)
            {
                itemSlotObject.transform.GetChild(a).gameObject.SetActive(false);
            }
        }
        //Double Check incase firearm stuff needed to be turned off
        if(itemSlotObject.transform.parent.childCount >= 6 && itemSlotObject.transform.parent.gameObject.tag != "upgradeItem")
        {
            // Holders tagged upgradeItem are skipped and keep their child 6 as it was; for other
            // holders the quantity text is hidden here, and only the ammo case below turns it back
            // on.
            itemSlotObject.transform.parent.GetChild(6).gameObject.SetActive(false);
        }

        // A null item hides the icon entirely; because the resets above have already run, an
        // emptied slot also loses its overlays and quantity text.
        if(item == null)
        {
            itemSlotObject.gameObject.SetActive(false);
            return;
        }
        // The ID's range picks the sprite array and its last digits give the index, e.g. 4105
        // gives ImprovedClothSprites[5] and 2003 gives meleeWeaponSprites[3]. An ID with no case
        // leaves the sprite from the previous draw in place while the icon is still activated at
        // the end, so each new ID needs its own case and a sprite at the matching array position.
        switch(item.GetItemID())
        {
            //Melee
            case 2000:
            {
                // Every sprite collection is indexed directly, so its order in the inspector must
                // match the IDs; an index past its end throws here or in any sibling case.
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[0];
                break;
            }
            case 2001:
            {
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[1];
                break;
            }
            case 2002:
            {
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[2];
                break;
            }
            case 2003:
            {
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[3];
                break;
            }
            case 2004:
            {
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[4];
                break;
            }
            case 2005:
            {
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[5];
                break;
            }
            case 2006:
            {
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[6];
                break;
            }
            // The 21xx and 22xx ranges use their own arrays, so the index restarts at 0 in each
            // hundred.
            case 2100:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[0];
                break;
            }
            case 2101:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[1];
                break;
            }
            case 2102:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[2];
                break;
            }
            case 2103:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[3];
                break;
            }
            case 2104:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[4];
                break;
            }
            case 2105:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[5];
                break;
            }
            case 2200:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[0];
                break;
            }
            case 2201:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[1];
                break;
            }
            case 2202:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[2];
                break;
            }
            case 2203:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[3];
                break;
            }
            case 2204:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[4];
                break;
            }
            case 2205:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[5];
                break;
            }
            //Firearms
            case 3000:
            {
                // Firearm cases read GetMods() as flags, with 1 meaning fitted, and turn on the
                // icon child with the same index; each ID checks only the mod positions it uses.
                // For 3000 only position 2 is read.
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[0];
                // The childCount test skips the overlay step for icons that have no overlay
                // children.
                if(item.GetMods()[2] == 1 && itemSlotObject.transform.childCount > 0)
                {
                itemSlotObject.transform.GetChild(2).gameObject.SetActive(true);
                }
                break;
            }
            case 3001:
            {
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[1];
                // 3001 reads positions 0 and 1; e.g. mods starting {1, 0, ...} turn on child 0 and
                // leave child 1 off from the reset at the top.
                if(item.GetMods()[0] == 1 && itemSlotObject.transform.childCount > 0)
                {
                itemSlotObject.transform.GetChild(0).gameObject.SetActive(true);
                }
                if(item.GetMods()[1] == 1 && itemSlotObject.transform.childCount > 0)
                {
                itemSlotObject.transform.GetChild(1).gameObject.SetActive(true);
                }
                break;
            }
            case 3002:
            {
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[2];
                // 3002 reads the same two positions as 3001.
                if(item.GetMods()[0] == 1 && itemSlotObject.transform.childCount > 0)
                {
                itemSlotObject.transform.GetChild(0).gameObject.SetActive(true);
                }
                if(item.GetMods()[1] == 1 && itemSlotObject.transform.childCount > 0)
                {
                itemSlotObject.transform.GetChild(1).gameObject.SetActive(true);
                }
                break;
            }
            case 3003:
            {
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[3];
                // 3003 reads position 2 like 3000; 3004 below reads only position 1, and 3005
                // reads 0 and 1.
                if(item.GetMods()[2] == 1 && itemSlotObject.transform.childCount > 0)
                {
                itemSlotObject.transform.GetChild(2).gameObject.SetActive(true);
                }
                break;
            }
            case 3004:
            {
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[4];
                if(item.GetMods()[1] == 1 && itemSlotObject.transform.childCount > 0)
                {
                itemSlotObject.transform.GetChild(1).gameObject.SetActive(true);
                }
                break;
            }
            case 3005:
            {
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[5];
                if(item.GetMods()[0] == 1 && itemSlotObject.transform.childCount > 0)
                {
                itemSlotObject.transform.GetChild(0).gameObject.SetActive(true);
                }
                if(item.GetMods()[1] == 1 && itemSlotObject.transform.childCount > 0)
                {
                itemSlotObject.transform.GetChild(1).gameObject.SetActive(true);
                }
                break;
            }
            case 3006:
            {
                // 3006 and 3007 show no overlays, so any icon children stay off from the reset at
                // the top.
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[6];
                break;
            }
            case 3007:
            {
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[7];
                
                break;
            }
            //Advanced Firearms
             case 3100:
            {
                // Advanced and improved firearm IDs (31xx and 32xx) only set the sprite and never
                // read GetMods().
                itemSlotObject.GetComponent<Image>().sprite = AdvancedWeaponSprites[0];
                break;
            }
            case 3101:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedWeaponSprites[1];
                break;
            }
            case 3102:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedWeaponSprites[2];
                break;
            }
            case 3103:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedWeaponSprites[3];
                break;
            }
            //Improved Firearms
            case 3200:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedFirearmWeaponSprites[0];
                break;
            }
            case 3201:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedFirearmWeaponSprites[1];
                break;
            }
            case 3202:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedFirearmWeaponSprites[2];
                break;
            }
            case 3203:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedFirearmWeaponSprites[3];
                break;
            }
            //Clothes
            case 4000:
            {
                // Clothes span three arrays, for the 40xx, 41xx and 42xx ranges, each indexed from
                // 0.
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[0];
                break;
            }
            case 4001:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[1];
                break;
            }
            case 4002:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[2];
                break;
            }
            case 4003:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[3];
                break;
            }
            case 4004:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[4];
                break;
            }
            case 4005:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[5];
                break;
            }
            case 4006:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[6];
                break;
            }
            case 4007:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[7];
                break;
            }
            case 4008:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[8];
                break;
            }
            case 4009:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[9];
                break;
            }
            case 4010:
            {
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[10];
                break;
            }
            //Improved Clothes
            case 4100:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[0];
                break;
            }
            case 4101:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[1];
                break;
            }
            case 4102:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[2];
                break;
            }
            case 4103:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[3];
                break;
            }
            case 4104:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[4];
                break;
            }
            case 4105:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[5];
                break;
            }
            case 4106:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[6];
                break;
            }
            case 4107:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[7];
                break;
            }
            case 4108:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[8];
                break;
            }
            case 4109:
            {
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[9];
                break;
            }
            //Advanced clothes
            case 4200:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[0];
                break;
            }
            case 4201:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[1];
                break;
            }
            case 4202:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[2];
                break;
            }
            case 4203:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[3];
                break;
            }
            case 4204:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[4];
                break;
            }
            case 4205:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[5];
                break;
            }
            case 4206:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[6];
                break;
            }
            case 4207:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[7];
                break;
            }
            case 4208:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[8];
                break;
            }
            case 4209:
            {
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[9];
                break;
            }
            //Utility
            case 5000:
            {
                // Utility IDs run from 5000 to 5028, so utilitySprites needs at least 29 entries.
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[0];
                break;
            }
            case 5001:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[1];
                break;
            }
            case 5002:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[2];
                break;
            }
            case 5003:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[3];
                break;
            }
            case 5004:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[4];
                break;
            }
            case 5005:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[5];
                break;
            }
            case 5006:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[6];
                break;
            }
            case 5007:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[7];
                break;
            }
            case 5008:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[8];
                break;
            }
            case 5009:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[9];
                break;
            }
            case 5010:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[10];
                break;
            }
            case 5011:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[11];
                break;
            }
            case 5012:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[12];
                break;
            }
            case 5013:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[13];
                break;
            }
            case 5014:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[14];
                break;
            }
            case 5015:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[15];
                break;
            }
            case 5016:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[16];
                break;
            }
            case 5017:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[17];
                break;
            }
            case 5018:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[18];
                break;
            }
            case 5019:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[19];
                break;
            }
            case 5020:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[20];
                break;
            }
            case 5021:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[21];
                break;
            }
            case 5022:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[22];
                break;
            }
            case 5023:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[23];
                break;
            }
            case 5024:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[24];
                break;
            }
            case 5025:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[25];
                break;
            }
            case 5026:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[26];
                break;
            }
            case 5027:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[27];
                break;
            }
            case 5028:
            {
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[28];
                break;
            }
            //Consumable
            case 6000:
            {
                // Consumable IDs run from 6000 to 6012, so consumableSprites needs at least 13
                // entries.
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[0];
                break;
            }
            case 6001:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[1];
                break;
            }
            case 6002:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[2];
                break;
            }
            case 6003:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[3];
                break;
            }
            case 6004:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[4];
                break;
            }
            case 6005:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[5];
                break;
            }
            case 6006:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[6];
                break;
            }
            case 6007:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[7];
                break;
            }
            case 6008:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[8];
                break;
            }
            case 6009:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[9];
                break;
            }
            case 6010:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[10];
                break;
            }
            case 6011:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[11];
                break;
            }
            case 6012:
            {
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[12];
                break;
            }
            //Resources
            case 1000:
            {
                // Resources and junk (10xx and 11xx) come after the other categories in the
                // switch, but the order of cases has no effect on which one matches.
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[0];
                break;
            }
            case 1001:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[1];
                break;
            }
            case 1002:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[2];
                break;
            }
            case 1003:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[3];
                break;
            }
            case 1004:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[4];
                break;
            }
            case 1005:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[5];
                break;
            }
            case 1006:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[6];
                break;
            }
            case 1007:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[7];
                break;
            }
            case 1008:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[8];
                break;
            }
            case 1009:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[9];
                break;
            }
            case 1010:
            {
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[10];
                break;
            }
            //Junk
            case 1100:
            {
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[0];
                break;
            }
            case 1101:
            {
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[1];
                break;
            }
            case 1102:
            {
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[2];
                break;
            }
            case 1103:
            {
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[3];
                break;
            }
            case 1104:
            {
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[4];
                break;
            }
            case 1105:
            {
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[5];
                break;
            }
            case 1106:
            {
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[6];
                break;
            }
            case 1107:
            {
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[7];
                break;
            }
            case 1108:
            {
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[8];
                break;
            }
            //Ammo
            case 100:
            {
                // Ammo IDs sit in the hundreds, below every other category.
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[0];
                // Only ID 100 shows a count, and only when the holder carries ItemSlotScript or
                // ItemSplitJoin; a missing component tests false here, so other holders get just
                // the sprite.
                if(itemSlotObject.transform.parent.GetComponent<ItemSlotScript>() || itemSlotObject.transform.parent.GetComponent<ItemSplitJoin>())
                {
                itemSlotObject.transform.parent.GetChild(6).gameObject.SetActive(true);
                // The empty-string concatenation turns the quantity into text, e.g. 25 becomes
                // "25".
                itemSlotObject.transform.parent.GetChild(6).GetComponent<Text>().text  = "" + item.GetQuantity();
                }
                break;
            }
            case 101:
            {
                // IDs 101 to 104 only set the sprite, so their quantity text stays hidden by the
                // reset near the top, except on upgradeItem holders, which that reset skips.
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[1];
                break;
            }
            case 102:
            {
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[2];
                break;
            }
            case 103:
            {
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[3];
                break;
            }
            case 104:
            {
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[4];
                break;
            }
        }
        // Reached for every non-null item, recognised or not, so an icon hidden earlier for a null
        // item reappears once the slot holds something again.
        itemSlotObject.gameObject.SetActive(true);
    }
}
