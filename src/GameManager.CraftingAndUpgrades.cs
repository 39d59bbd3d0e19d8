/*
 * Runs the encampment crafting flow and the weapon upgrade list. Accepting a craft takes the
 * chosen item and, going by currentCraftEquipmentSelected, assigns it to the current Location's
 * item slot (0–2) or med slot (3), spends its six costs and rewrites the six resource counters.
 * Cancelling asks the Location to return the cost, clears the slot, strips crafting jobs from the
 * selected character group and redraws its info. The upgrade panel collects the selected group's
 * characters holding firearms, reuses or instantiates one row per character, and turns on each
 * row's mod slots by weapon ID and the state of the weapon's mods. The methods share
 * auxCurrentLocation, the selection fields, workshopUpgradeSlotsCreated and language.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour
{

    /// <summary>
    /// Confirms the choice made in the craft panel (child 4 of the armoury panel, opened by
    /// PressCraftMedEquipment) and hides that panel first. currentIndexOfCraftEquipmentSelected
    /// must be a valid child index of the workshop list, or GetChild throws before anything
    /// changes.
    /// </summary>
    public void PressAcceptCraftItem()
    {
        soundClickSelect.Play();

        EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);

        // The item is read from the row's ArmouryItem component, so the list's child order must
        // still match the index stored when the row was picked.
        Item selectedItem = EncampmentArmouryWorkshopList.transform.GetChild(currentIndexOfCraftEquipmentSelected).gameObject.GetComponent<ArmouryItem>().item;

        // set the crafting of the selected object on the current location
        if (currentCraftEquipmentSelected == 0 || currentCraftEquipmentSelected == 1 || currentCraftEquipmentSelected == 2)
        {
            // Categories 0, 1 and 2 all share the Location's single item slot and the armoury
            // panel.
            auxCurrentLocation.GetComponent<Location>().SetItemBeingCrafted(selectedItem);
            // Craft times are worked out from the item just assigned, so this call has to come
            // after SetItemBeingCrafted.
            auxCurrentLocation.GetComponent<Location>().SetCraftTimesAccordingToItem();
            RefreshArmouryPanel();
        }
        if (currentCraftEquipmentSelected == 3)
        {
            // Category 3 uses the Location's separate med slot and med timers, and refreshes the
            // lab panel instead of the armoury panel.
            auxCurrentLocation.GetComponent<Location>().SetMedBeingCrafted(selectedItem);
            auxCurrentLocation.GetComponent<Location>().SetCraftMedTimesAccordingToItem();
            RefreshLabPanel();
        }

        // Marks the craft panel as closed for any code that checks this flag.
        hasCraftItemPanelOpen = false;

        // reduce the material costs
        SpendResourcesByCost(selectedItem.GetCost()[0], selectedItem.GetCost()[1], selectedItem.GetCost()[2], selectedItem.GetCost()[3], selectedItem.GetCost()[4], selectedItem.GetCost()[5]);

        // The cost array is read at indices 0 to 5 above, so every craftable item needs at least
        // six cost entries. The counters sit at the odd child indices 1, 3, 5, 7, 9 and 11 of the
        // holder. Each one is re-read from the Location, so the text shows the totals after
        // spending.
        EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();
    }

    /// <summary>
    /// Does the same as PressAcceptCraftItem for an item passed in directly, but plays no sound and
    /// hides no panel. Routing still depends on currentCraftEquipmentSelected: with it set to 3,
    /// thisItem goes into the med slot and the lab panel refreshes. The item's costs are spent
    /// again in full.
    /// </summary>
    public void CraftPreviousItem(Item thisItem)
    {
        Item selectedItem = thisItem;

        // set the crafting of the selected object on the current location
        if (currentCraftEquipmentSelected == 0 || currentCraftEquipmentSelected == 1 || currentCraftEquipmentSelected == 2)
        {
            auxCurrentLocation.GetComponent<Location>().SetItemBeingCrafted(selectedItem);
            auxCurrentLocation.GetComponent<Location>().SetCraftTimesAccordingToItem();
            RefreshArmouryPanel();
        }
        if (currentCraftEquipmentSelected == 3)
        {
            auxCurrentLocation.GetComponent<Location>().SetMedBeingCrafted(selectedItem);
            auxCurrentLocation.GetComponent<Location>().SetCraftMedTimesAccordingToItem();
            RefreshLabPanel();
        }

        hasCraftItemPanelOpen = false;

        // reduce the material costs
        SpendResourcesByCost(selectedItem.GetCost()[0], selectedItem.GetCost()[1], selectedItem.GetCost()[2], selectedItem.GetCost()[3], selectedItem.GetCost()[4], selectedItem.GetCost()[5]);

        EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();
    }

    /// <summary>
    /// Cancels an item craft in this order: cost return, then clearing the slot, then refreshing
    /// the panel and counters. The panel and labels therefore show the state after both changes.
    /// </summary>
    public void PressCancelCraftItem()
    {
        soundClickSelect.Play();

        ReturnCostOfItemThatWasAboutToBeCrafted();

        // Passing null empties the Location's item slot. The med slot is handled only by
        // PressCancelCraftMedItem.
        auxCurrentLocation.GetComponent<Location>().SetItemBeingCrafted(null);

        RefreshArmouryPanel();

        EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();

        // remove jobs from char group
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().RemoveAllCraftingJob();

        // mapGenerator.selectedCharacterGroup must be set, because it is dereferenced just above
        // to remove the jobs and is passed here so its info panel shows the group without crafting
        // jobs.
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }

    /// <summary>
    /// Mirrors PressCancelCraftItem for the med slot. It uses the med cost return, clears the med
    /// slot, refreshes the lab panel, and removes med crafting jobs rather than item crafting jobs.
    /// </summary>
    public void PressCancelCraftMedItem()
    {
        soundClickSelect.Play();

        ReturnCostOfMedThatWasAboutToBeCrafted();

        auxCurrentLocation.GetComponent<Location>().SetMedBeingCrafted(null);

        RefreshLabPanel();

        // The same six counters as the other craft methods, re-read after the refund so they show
        // the restored totals.
        EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();


        // Removes only med crafting jobs, so item crafting jobs on the group stay in place.
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().RemoveAllCraftingMedJob();

        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }

    /// <summary>
    /// Delegates to the current Location, which holds the crafting state and does the refund
    /// itself.
    /// </summary>
    private void ReturnCostOfItemThatWasAboutToBeCrafted()
    {
        auxCurrentLocation.GetComponent<Location>().ReturnCraftCost();
    }

    /// <summary>
    /// The med counterpart of the wrapper above, also delegating to the current Location.
    /// </summary>
    private void ReturnCostOfMedThatWasAboutToBeCrafted()
    {
        auxCurrentLocation.GetComponent<Location>().ReturnCraftMedCost();
    }

    /// <summary>
    /// Opens the craft panel for consumables. Among its children 1 to 6, only child 4 and that
    /// child's first child are left visible. Child 1 is hidden, but its label text is still set
    /// below for each language.
    /// </summary>
    public void PressCraftMedEquipment()
    {
        soundClickSelect.Play();

        hasCraftItemPanelOpen = true;

        EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(4).GetChild(0).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(5).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(6).gameObject.SetActive(false);

        // Each language value 0, 1 and 2 has its own strings. Any other value leaves the labels
        // with whatever text they held before.
        if (language == 0)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Craft a Consumable";
            

            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Consumables";
           
        }

        if (language == 1)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Produzir consumibles";
           EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Consumibles";
        }

        if (language == 2)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Produzir Consumíveis";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Consumíveis";
        }

        // Category 3 here matches the med branch in PressAcceptCraftItem and CraftPreviousItem, so
        // a craft confirmed from this panel goes to the med slot, provided
        // currentCraftEquipmentSelected ends up as 3.
        RefreshCraftEquipmentPanel(3);

    }

    /// <summary>
    /// Opens the upgrade panel (child 5 of the armoury panel), sets its two headings for the
    /// current language and then rebuilds the rows of weapons that can be upgraded.
    /// </summary>
    public void PressUpgradeEquipment()
    {
        soundClickSelect.Play();

        hasUpgradeItemPanelOpen = true;

        EncampmentArmouryPanel.transform.GetChild(5).gameObject.SetActive(true);

        if (language == 0)
        {
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "Weapons Available to Upgrade (weapons must be equipped on survivors)";
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "Mods Available";

        }

        if (language == 1)
        {
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "Armas disponibles para actualizar (armas tienem de estar equipadas)";
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "Mods disponibles";
        }

        if (language == 2)
        {
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "Armas disponíveis para atualização (armas tem de estar equipadas)";
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "Mods disponíveis";
        }

        RefreshUpgradeEquipmentPanel();

    }

    /// <summary>
    /// Only hides the upgrade panel. The rows are left as they are and get rebuilt the next time
    /// the panel opens.
    /// </summary>
    public void PressCloseUpgradeItemPanel()
    {
        soundClickSelect.Play();
        EncampmentArmouryPanel.transform.GetChild(5).gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the upgrade rows without destroying any. Every row is first deactivated, and only
    /// the first N are reactivated or created, where N is the number of characters holding a
    /// firearm. workshopUpgradeSlotsCreated counts the rows instantiated so far and separates reuse
    /// from creation. Example: with 2 rows and 3 firearm holders, rows 0 and 1 are reused, row 2 is
    /// created and the counter becomes 3. A later refresh with 1 holder shows row 0 and leaves rows
    /// 1 and 2 hidden.
    /// </summary>
    private void RefreshUpgradeEquipmentPanel()
    {
        // Child 3 of the upgrade panel starts hidden on every refresh.
        EncampmentArmouryPanel.transform.GetChild(5).GetChild(3).gameObject.SetActive(false);

        // deactivate all items on the list
        for (int i = 0; i < EncampmentArmouryWorkshopUpgradeList.transform.childCount; i++)
        {
            EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).gameObject.SetActive(false);
        }



        // get characters with firearms
        List<CharacterStats> charsWithFirearm = new List<CharacterStats>();
        // The weapon is checked for null before IsFirearm is called, so unarmed characters are
        // skipped without a null dereference. charsWithFirearm keeps the group's list order, and
        // that order decides which row each character gets.
        for(int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponItem != null)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponItem.IsFirearm() == true)
                {
                    charsWithFirearm.Add(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }

            }
        }

        // create item for upgradable weapons
        for (int i = 0; i < charsWithFirearm.Count; i++)
        {

            // This relies on the list having exactly workshopUpgradeSlotsCreated children in
            // creation order. If the two drift apart, GetChild(i) in the else branch can reach the
            // wrong row or one that does not exist.
            if (i >= workshopUpgradeSlotsCreated)
            {

                // The new row is parented to the list. Its local scale is then reset to 1, because
                // SetParent keeps the world transform by default, which can change the local scale
                // under a scaled canvas.
                GameObject newItem = Instantiate(this.WoprkshopUpgradableItem, new Vector3(0, 0, 0), Quaternion.identity);
                newItem.transform.SetParent(EncampmentArmouryWorkshopUpgradeList.transform);
                newItem.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                // indexOfWorkshopItem is set only when a row is created. Because rows are reused
                // by position, a reused row's stored index still equals i.
                newItem.GetComponent<ArmouryItem>().indexOfWorkshopItem = i;

                // The row keeps a reference to the character whose weapon it shows.
                newItem.GetComponent<ArmouryItem>().charWithFireArm = charsWithFirearm[i];

                // The weapon's picture goes on the row's first child.
                SetCorrectItemImageAccordingToItem(newItem.transform.GetChild(0).gameObject, charsWithFirearm[i].EquipmentWeaponItem);

                SetInfoOnUpgradebleItem(newItem, charsWithFirearm[i]);
                
                workshopUpgradeSlotsCreated += 1;
            }
            else
            {

                // The reused row is reactivated and its character reference is reassigned, because
                // the same position may now belong to a different character than on the last
                // refresh.
                EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).gameObject.SetActive(true);
                EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).gameObject.GetComponent<ArmouryItem>().charWithFireArm = charsWithFirearm[i];
                SetCorrectItemImageAccordingToItem(EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).GetChild(0).gameObject, charsWithFirearm[i].EquipmentWeaponItem);

                // The text and mod slots are rewritten on every reuse, so nothing from the
                // previous character stays visible.
                SetInfoOnUpgradebleItem(EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).gameObject, charsWithFirearm[i]);

            }


        }

    }

    /// <summary>
    /// Fills one upgrade row for a character's firearm. Children 3, 4 and 5 are mod slots tied to
    /// GetMods indices 0, 1 and 2. All three slots and their child 3 are hidden first, and the
    /// switch then turns on only the slots that weapon ID supports. An ID outside 3000–3005 leaves
    /// every slot hidden.
    /// </summary>
    private void SetInfoOnUpgradebleItem(GameObject upgradableItemObject, CharacterStats charWithFirearm)
    {
        // Starts with the English text, so a language value outside 0–2 still gets a label.
        string EquippedOn = "Equipped on";

        if (language == 0)
        {
            EquippedOn = "Equipped on";
        }

        if (language == 1)
        {
            EquippedOn = "Equipado en";
        }

        if (language == 2)
        {
            EquippedOn = "Equipado em";
        }

        // Three lines: weapon name in the current language, the "equipped on" text, then the
        // character's name.
        upgradableItemObject.transform.GetChild(1).GetComponent<Text>().text = charWithFirearm.EquipmentWeaponItem.GetItemName(GetLanguage()) + "\n" + EquippedOn + "\n" + charWithFirearm.CharacterName;
        // The damage range is shown as min-max. A weapon with a minimum bonus of 3 and a maximum
        // of 7 reads "DMG  3-7".
        upgradableItemObject.transform.GetChild(2).GetComponent<Text>().text = "DMG  " + charWithFirearm.EquipmentWeaponItem.GetMinAttackBonus() + "-" + charWithFirearm.EquipmentWeaponItem.GetMaxAttackBonus();

        upgradableItemObject.transform.GetChild(3).gameObject.SetActive(false);
        upgradableItemObject.transform.GetChild(4).gameObject.SetActive(false);
        upgradableItemObject.transform.GetChild(5).gameObject.SetActive(false);

        upgradableItemObject.transform.GetChild(3).GetChild(3).gameObject.SetActive(false);
        upgradableItemObject.transform.GetChild(4).GetChild(3).gameObject.SetActive(false);
        upgradableItemObject.transform.GetChild(5).GetChild(3).gameObject.SetActive(false);

        // Slot layout by ID: 3000 and 3003 use slot 5 (mods[2]); 3001, 3002 and 3005 use slots 3
        // and 4 (mods[0] and mods[1]); 3004 uses slot 4 (mods[1]).
        switch (charWithFirearm.EquipmentWeaponItem.GetItemID())
        {
            case 3000:

                upgradableItemObject.transform.GetChild(5).gameObject.SetActive(true);

                // A zero entry shows the cost block (child 2), hides child 4, fills in the costs
                // and lets the slot's Image receive pointer events. Any other value reverses this
                // and turns off raycastTarget, so the slot ignores clicks.
                if (charWithFirearm.EquipmentWeaponItem.GetMods()[2] == 0)
                {
                    upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    // The last argument is the mods index whose cost is shown, and it matches the
                    // entry tested just above.
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 2);

                    upgradableItemObject.transform.GetChild(5).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(5).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(5).GetComponent<Image>().raycastTarget = false; 
                }

                break;
            // This weapon has two slots, 3 and 4, and each is checked separately, so one can be
            // open while the other is not.
            case 3001:

                upgradableItemObject.transform.GetChild(3).gameObject.SetActive(true);
                upgradableItemObject.transform.GetChild(4).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[0] == 0)
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 0);
                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = false;
                }

                // Slot 4 follows mods[1] and works independently of slot 3 above.
                if (charWithFirearm.EquipmentWeaponItem.GetMods()[1] == 0)
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 1);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                }


                break;
            // Same two-slot layout and rules as ID 3001.
            case 3002:
                upgradableItemObject.transform.GetChild(3).gameObject.SetActive(true);
                upgradableItemObject.transform.GetChild(4).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[0] == 0)
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 0);

                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = false;
                }

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[1] == 0)
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 1);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                }

                break;
            // Same single-slot layout on slot 5 and mods[2] as ID 3000.
            case 3003:

                upgradableItemObject.transform.GetChild(5).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[2] == 0)
                {
                    upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(5).GetChild(4).gameObject.SetActive(false);
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 2);

                    upgradableItemObject.transform.GetChild(5).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(5).GetChild(4).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(5).GetComponent<Image>().raycastTarget = false;
                }

                break;
            // Only slot 4 is offered, driven by mods[1]. Slots 3 and 5 stay hidden from the reset
            // above.
            case 3004:

                upgradableItemObject.transform.GetChild(4).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[1] == 0)
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 1);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                }

                break;
            // Same two-slot layout as IDs 3001 and 3002, with slot 3 reading mods[0] and slot 4
            // reading mods[1].
            case 3005:

                upgradableItemObject.transform.GetChild(3).gameObject.SetActive(true);
                upgradableItemObject.transform.GetChild(4).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[0] == 0)
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(false);
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 0);

                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = false;
                }

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[1] == 0)
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 1);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                }

                break;
        }

    }

}
