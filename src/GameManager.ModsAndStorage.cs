/*
 * Prices, checks and applies weapon mod upgrades in the camp workshop, and builds the camp's
 * storage and group inventory grids. Upgrade costs are six-slot arrays taken from fixed tables
 * keyed by mod type and item ID. SetUpgradeItemCosts shows them, CanUpgradeItemWithCost gates the
 * PressUpgradeMod handlers, and PressAcceptUpgradeModToItem spends them on the item picked
 * earlier. That last step relies on currentModUpgradeSelected and currentUpgradeEquipmentSelected
 * set by a PressUpgradeMod handler. The storage side reuses slot objects across refreshes,
 * counting those already made in currentSlotsCreatedStorage and currentSlotsCreatedGroupStorage,
 * and keeps a multi-selection list for transfers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Fills one upgrade row's cost display for mod type 0 (sight), 1 (grip) or 2 (suppressor),
    /// using the matching cost getter; any other type keeps an all-zero array, so every child ends
    /// up hidden. Child pairs (0,1), (2,3) and (4,5) are icon and label for construction materials,
    /// tools and mechanic pieces. Only those three cost slots are read here.
    /// </summary>
    private void SetUpgradeItemCosts(GameObject upgradableItemObject, Item item, int typeOfUpgrade)
    {
        int[] itemCosts = new int[6];//Na posição 0 é o valor de lenha, 1 materiais construção, 2 Ferramentas, 3 peças mecanicas, 4 circuitos, 5 ferramentas afiadas
        if (typeOfUpgrade == 0)
        {//UPGRADED SIGHT
            itemCosts = GetUpgradeSightCostForThisItem(item);
        }
        if (typeOfUpgrade == 1)
        {//UPGRADED GRIPT
            itemCosts = GetUpgradeGriptCostForThisItem(item);
        }
        if (typeOfUpgrade == 2)
        {//UPGRADED SUPRESSOR
            itemCosts = GetUpgradeSupressorCostForThisItem(item);
        }

        // Hide every child first, so a pair from a previous item stays off unless this item's cost
        // for it is above zero.
        for (int i = 0; i < upgradableItemObject.transform.childCount; i++)
        {
            upgradableItemObject.transform.GetChild(i).gameObject.SetActive(false);
        }

        if (itemCosts[1] > 0)
        {
            upgradableItemObject.transform.GetChild(0).gameObject.SetActive(true);
            upgradableItemObject.transform.GetChild(1).gameObject.SetActive(true);
            upgradableItemObject.transform.GetChild(1).GetComponent<Text>().text = "" + itemCosts[1];
            upgradableItemObject.transform.GetChild(1).GetComponent<Text>().color = new Color(1f, 1f, 1f);
            if (itemCosts[1] > auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber())
            {
                upgradableItemObject.transform.GetChild(1).GetComponent<Text>().color = new Color(1f, 0f, 0f);
            }
        }
        if (itemCosts[2] > 0)
        {
            upgradableItemObject.transform.GetChild(2).gameObject.SetActive(true);
            upgradableItemObject.transform.GetChild(3).gameObject.SetActive(true);
            upgradableItemObject.transform.GetChild(3).GetComponent<Text>().text = "" + itemCosts[2];
            upgradableItemObject.transform.GetChild(3).GetComponent<Text>().color = new Color(1f, 1f, 1f);
            if (itemCosts[2] > auxCurrentLocation.GetComponent<Location>().GetToolsNumber())
            {
                upgradableItemObject.transform.GetChild(3).GetComponent<Text>().color = new Color(1f, 0f, 0f);
            }
        }
        if (itemCosts[3] > 0)
        {
            upgradableItemObject.transform.GetChild(4).gameObject.SetActive(true);
            upgradableItemObject.transform.GetChild(5).gameObject.SetActive(true);
            upgradableItemObject.transform.GetChild(5).GetComponent<Text>().text = "" + itemCosts[3];
            upgradableItemObject.transform.GetChild(5).GetComponent<Text>().color = new Color(1f, 1f, 1f);
            if (itemCosts[3] > auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber())
            {
                upgradableItemObject.transform.GetChild(5).GetComponent<Text>().color = new Color(1f, 0f, 0f);
            }
        }
    }

    /// <summary>
    /// Suppressor cost table, mod type 2, which lists item IDs 3000 and 3003. Any other ID returns
    /// all zeros. These numbers are repeated in the typeOfMod == 2 branch of
    /// CanUpgradeItemWithCost, so both must change together.
    /// </summary>
    private int[] GetUpgradeSupressorCostForThisItem(Item item)
    {
        int[] itemCosts = new int[6];//Na posição 0 é o valor de lenha, 1 materiais construção, 2 Ferramentas, 3 peças mecanicas, 4 circuitos, 5 ferramentas afiadas

        // A new array is built on each call, so callers may keep or change the result without
        // touching the table.
        switch (item.GetItemID())
        {
            case 3000://PistolEquipmentWeaponItem
                itemCosts[0] = 0;
                itemCosts[1] = 10;
                itemCosts[2] = 3;
                itemCosts[3] = 0;
                itemCosts[4] = 0;
                itemCosts[5] = 0;
                break;
            case 3003://RifleEquipmentWeaponItem
                itemCosts[0] = 0;
                itemCosts[1] = 24;
                itemCosts[2] = 6;
                itemCosts[3] = 2;
                itemCosts[4] = 0;
                itemCosts[5] = 0;
                break;
        }

        return itemCosts;
    }

    /// <summary>
    /// Sight cost table, mod type 0, listing item IDs 3001, 3002 and 3005, with zeros for any other
    /// ID. It is repeated in the typeOfMod == 0 branch of CanUpgradeItemWithCost and must stay in
    /// step with it.
    /// </summary>
    private int[] GetUpgradeSightCostForThisItem(Item item)
    {
        int[] itemCosts = new int[6];//Na posição 0 é o valor de lenha, 1 materiais construção, 2 Ferramentas, 3 peças mecanicas, 4 circuitos, 5 ferramentas afiadas

        switch (item.GetItemID())
        {
            case 3001://ShotgunEquipmentWeaponItem
                itemCosts[0] = 0;
                itemCosts[1] = 7;
                itemCosts[2] = 3;
                itemCosts[3] = 1;
                itemCosts[4] = 0;
                itemCosts[5] = 0;
                break;
            case 3002://AssaultRifleEquipmentWeaponItem
                itemCosts[0] = 0;
                itemCosts[1] = 12;
                itemCosts[2] = 2;
                itemCosts[3] = 1;
                itemCosts[4] = 0;
                itemCosts[5] = 0;
                break;
            case 3005://Rifle_SniperEquipmentWeaponItem
                itemCosts[0] = 0;
                itemCosts[1] = 20;
                itemCosts[2] = 5;
                itemCosts[3] = 4;
                itemCosts[4] = 0;
                itemCosts[5] = 0;
                break;
        }
        return itemCosts;
    }

    /// <summary>
    /// Grip cost table, mod type 1, listing item IDs 3001, 3002, 3004 and 3005, with zeros for any
    /// other ID. It is repeated in the typeOfMod == 1 branch of CanUpgradeItemWithCost and must
    /// stay in step with it.
    /// </summary>
    private int[] GetUpgradeGriptCostForThisItem(Item item)
    {
        int[] itemCosts = new int[6];//Na posição 0 é o valor de lenha, 1 materiais construção, 2 Ferramentas, 3 peças mecanicas, 4 circuitos, 5 ferramentas afiadas

        switch (item.GetItemID())
        {
            case 3001://ShotgunEquipmentWeaponItem
                itemCosts[0] = 0;
                itemCosts[1] = 8;
                itemCosts[2] = 2;
                itemCosts[3] = 1;
                itemCosts[4] = 0;
                itemCosts[5] = 0;
                break;
            case 3002://AssaultRifleEquipmentWeaponItem
                itemCosts[0] = 0;
                itemCosts[1] = 14;
                itemCosts[2] = 2;
                itemCosts[3] = 1;
                itemCosts[4] = 0;
                itemCosts[5] = 0;
                break;
            case 3004://Pistol_MachineEquipmentWeaponItem
                itemCosts[0] = 0;
                itemCosts[1] = 22;
                itemCosts[2] = 5;
                itemCosts[3] = 4;
                itemCosts[4] = 0;
                itemCosts[5] = 0;
                break;
            case 3005://Rifle_SniperEquipmentWeaponItem
                itemCosts[0] = 0;
                itemCosts[1] = 18;
                itemCosts[2] = 6;
                itemCosts[3] = 4;
                itemCosts[4] = 0;
                itemCosts[5] = 0;
                break;
        }
        return itemCosts;
    }

    /// <summary>
    /// Handles the sight button (mod 0) of a workshop row. The button's parent must carry an
    /// ArmouryItem. When the current location can pay, it shows the button's child 3, remembers mod
    /// type and row index for PressAcceptUpgradeModToItem, and opens the accept control at child 3
    /// of panel child 5. When it can't pay, nothing changes.
    /// </summary>
    public void PressUpgradeMod1(GameObject thisGameObject)
    {
        // The same test as the other two handlers, but with type 0; the type passed here must
        // match the value stored in currentModUpgradeSelected below.
        if (CanUpgradeItemWithCost(thisGameObject.transform.parent.GetComponent<ArmouryItem>().charWithFireArm.EquipmentWeaponItem, 0))
        {
            thisGameObject.transform.GetChild(3).gameObject.SetActive(true);
            currentModUpgradeSelected = 0;
            currentUpgradeEquipmentSelected = thisGameObject.transform.parent.GetComponent<ArmouryItem>().indexOfWorkshopItem;
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(3).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Grip handler (mod 1), identical to PressUpgradeMod1 apart from the mod type.
    /// </summary>
    public void PressUpgradeMod2(GameObject thisGameObject)
    {
        if (CanUpgradeItemWithCost(thisGameObject.transform.parent.GetComponent<ArmouryItem>().charWithFireArm.EquipmentWeaponItem, 1))
        {
            thisGameObject.transform.GetChild(3).gameObject.SetActive(true);
            currentModUpgradeSelected = 1;
            currentUpgradeEquipmentSelected = thisGameObject.transform.parent.GetComponent<ArmouryItem>().indexOfWorkshopItem;
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(3).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Suppressor handler (mod 2), identical to PressUpgradeMod1 apart from the mod type.
    /// </summary>
    public void PressUpgradeMod3(GameObject thisGameObject)
    {
        if (CanUpgradeItemWithCost(thisGameObject.transform.parent.GetComponent<ArmouryItem>().charWithFireArm.EquipmentWeaponItem, 2))
        {
            thisGameObject.transform.GetChild(3).gameObject.SetActive(true);
            currentModUpgradeSelected = 2;
            currentUpgradeEquipmentSelected = thisGameObject.transform.parent.GetComponent<ArmouryItem>().indexOfWorkshopItem;
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(3).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Turns off child 3 under children 3, 4 and 5 of every row in the workshop upgrade list. It
    /// does not touch currentModUpgradeSelected or currentUpgradeEquipmentSelected.
    /// </summary>
    public void DeselectAllSelectedUpgradableItems()
    {
        for (int i = 0; i < EncampmentArmouryWorkshopUpgradeList.transform.childCount; i++)
        {
            EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).GetChild(3).GetChild(3).gameObject.SetActive(false);
            EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).GetChild(4).GetChild(3).gameObject.SetActive(false);
            EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).GetChild(5).GetChild(3).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns true when the current location holds at least the cost of every resource slot for
    /// this item and mod type. The location's stock is compared slot by slot: wood, construction
    /// materials, tools, mechanic pieces, circuits and advanced tools. An ID missing from the
    /// table, or an unknown mod type, leaves all costs at zero, so the result is true.
    /// </summary>
    private bool CanUpgradeItemWithCost(Item thisItem, int typeOfMod)
    {
        bool itCanBeDone = true;
        int[] itemCosts = new int[6];//Na posição 0 é o valor de lenha, 1 materiais construção, 2 Ferramentas, 3 peças mecanicas, 4 circuitos, 5 ferramentas afiadas
        // These switches duplicate the three cost getters value for value. Example: the shotgun
        // sight is 7, 3 and 1, so the stock needs at least 7 construction materials, 3 tools and 1
        // mechanic piece.
        if (typeOfMod == 0)
        {
            switch (thisItem.GetItemID())
            {
                case 3001://ShotgunEquipmentWeaponItem
                    itemCosts[0] = 0;
                    itemCosts[1] = 7;
                    itemCosts[2] = 3;
                    itemCosts[3] = 1;
                    itemCosts[4] = 0;
                    itemCosts[5] = 0;
                    break;
                case 3002://AssaultRifleEquipmentWeaponItem
                    itemCosts[0] = 0;
                    itemCosts[1] = 12;
                    itemCosts[2] = 2;
                    itemCosts[3] = 1;
                    itemCosts[4] = 0;
                    itemCosts[5] = 0;
                    break;
                case 3005://Rifle_SniperEquipmentWeaponItem
                    itemCosts[0] = 0;
                    itemCosts[1] = 20;
                    itemCosts[2] = 5;
                    itemCosts[3] = 4;
                    itemCosts[4] = 0;
                    itemCosts[5] = 0;
                    break;
            }
        }
        if (typeOfMod == 1)
        {
            switch (thisItem.GetItemID())
            {
                case 3001://ShotgunEquipmentWeaponItem
                    itemCosts[0] = 0;
                    itemCosts[1] = 8;
                    itemCosts[2] = 2;
                    itemCosts[3] = 1;
                    itemCosts[4] = 0;
                    itemCosts[5] = 0;
                    break;
                case 3002://AssaultRifleEquipmentWeaponItem
                    itemCosts[0] = 0;
                    itemCosts[1] = 14;
                    itemCosts[2] = 2;
                    itemCosts[3] = 1;
                    itemCosts[4] = 0;
                    itemCosts[5] = 0;
                    break;
                case 3004://Pistol_MachineEquipmentWeaponItem
                    itemCosts[0] = 0;
                    itemCosts[1] = 22;
                    itemCosts[2] = 5;
                    itemCosts[3] = 4;
                    itemCosts[4] = 0;
                    itemCosts[5] = 0;
                    break;
                case 3005://Rifle_SniperEquipmentWeaponItem
                    itemCosts[0] = 0;
                    itemCosts[1] = 18;
                    itemCosts[2] = 6;
                    itemCosts[3] = 4;
                    itemCosts[4] = 0;
                    itemCosts[5] = 0;
                    break;
            }
        }
        if (typeOfMod == 2)
        {
            switch (thisItem.GetItemID())
            {
                case 3000://PistolEquipmentWeaponItem
                    itemCosts[0] = 0;
                    itemCosts[1] = 10;
                    itemCosts[2] = 3;
                    itemCosts[3] = 0;
                    itemCosts[4] = 0;
                    itemCosts[5] = 0;
                    break;
                case 3003://RifleEquipmentWeaponItem
                    itemCosts[0] = 0;
                    itemCosts[1] = 24;
                    itemCosts[2] = 6;
                    itemCosts[3] = 2;
                    itemCosts[4] = 0;
                    itemCosts[5] = 0;
                    break;
            }
        }
        // Zero-cost slots are skipped, so a resource the item doesn't need never blocks the
        // upgrade, even when that stock is zero.
        if (itemCosts[0] > 0)
        {
            if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() < itemCosts[0])
            {
                itCanBeDone = false;
            }
        }
        if (itemCosts[1] > 0)
        {
            if (auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() < itemCosts[1])
            {
                itCanBeDone = false;
            }
        }
        if (itemCosts[2] > 0)
        {
            if (auxCurrentLocation.GetComponent<Location>().GetToolsNumber() < itemCosts[2])
            {
                itCanBeDone = false;
            }
        }
        if (itemCosts[3] > 0)
        {
            if (auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() < itemCosts[3])
            {
                itCanBeDone = false;
            }
        }
        if (itemCosts[4] > 0)
        {
            if (auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() < itemCosts[4])
            {
                itCanBeDone = false;
            }
        }
        if (itemCosts[5] > 0)
        {
            if (auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() < itemCosts[5])
            {
                itCanBeDone = false;
            }
        }
        return itCanBeDone;
    }

    /// <summary>
    /// Closes the item selection view (panel child 4) and restores the layout of the building that
    /// is open. Building 12 shows children 1 and 2 and hides child 6; building 13 does the reverse.
    /// Any other value leaves those three children as they were.
    /// </summary>
    public void PressCloseArmouryItemSeletion()
    {
        soundClickSelect.Play();
        EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);
        if (currentEncampmentBuildingOpen == 12)
        {//ARMOURY
            EncampmentArmouryPanel.transform.GetChild(1).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(2).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(6).gameObject.SetActive(false);
        }
        if (currentEncampmentBuildingOpen == 13)
        {//WORKSHOP
            EncampmentArmouryPanel.transform.GetChild(1).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(2).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(6).gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Confirms the pending upgrade and hides the accept control. It calls SetMod(1,
    /// currentModUpgradeSelected) on the selected row's item, then spends that mod's cost from the
    /// getter tables. Both values must have been set by a PressUpgradeMod handler first. The
    /// affordability check also happened there, and nothing is checked again here.
    /// </summary>
    public void PressAcceptUpgradeModToItem()
    {
        soundClickSelect.Play();
        EncampmentArmouryPanel.transform.GetChild(5).GetChild(3).gameObject.SetActive(false);
        //Aplica a alteração no equipment item que esta na list box
        EncampmentArmouryWorkshopUpgradeList.transform.GetChild(currentUpgradeEquipmentSelected).gameObject.GetComponent<ArmouryItem>().charWithFireArm.EquipmentWeaponItem.SetMod(1, currentModUpgradeSelected);
        //Remove a custo de todos os recursos gastos!!
        int[] itemCosts = new int[6];//Na posição 0 é o valor de lenha, 1 materiais construção, 2 Ferramentas, 3 peças mecanicas, 4 circuitos, 5 ferramentas afiadas
        // The cost is looked up after SetMod; the getters key only on item ID, so the mod change
        // does not alter the price.
        if (currentModUpgradeSelected == 0)
        {//OPTICS
            itemCosts = GetUpgradeSightCostForThisItem(EncampmentArmouryWorkshopUpgradeList.transform.GetChild(currentUpgradeEquipmentSelected).gameObject.GetComponent<ArmouryItem>().charWithFireArm.EquipmentWeaponItem);
        }
        if (currentModUpgradeSelected == 1)
        {//GRIP
            itemCosts = GetUpgradeGriptCostForThisItem(EncampmentArmouryWorkshopUpgradeList.transform.GetChild(currentUpgradeEquipmentSelected).gameObject.GetComponent<ArmouryItem>().charWithFireArm.EquipmentWeaponItem);
        }
        if (currentModUpgradeSelected == 2)
        {//SUPRESSOR
            itemCosts = GetUpgradeSupressorCostForThisItem(EncampmentArmouryWorkshopUpgradeList.transform.GetChild(currentUpgradeEquipmentSelected).gameObject.GetComponent<ArmouryItem>().charWithFireArm.EquipmentWeaponItem);
        }
        // Arguments go in array order: wood, construction materials, tools, mechanic pieces,
        // circuits, advanced tools.
        SpendResourcesByCost(itemCosts[0], itemCosts[1], itemCosts[2], itemCosts[3], itemCosts[4], itemCosts[5]);
        //Neste momento tem de atualizar a UI de quando um item e selecionado na lista do armoury para fazer upgrade
        EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        // The odd children of the resources holder are the six counters, in the same order as the
        // cost array; even children are left alone.
        EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();
        // Runs after spending so the row labels are redrawn in red or white against the reduced
        // stock.
        RefreshUpgradeEquipmentPanel();
    }

    /// <summary>
    /// Hides the item selection view and calls RefreshEncampmentManager with true.
    /// </summary>
    public void PressSelectItemToCraftOrUpgrade()
    {
        soundClickSelect.Play();
        EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);
        RefreshEncampmentManager(true);
    }

    /// <summary>
    /// Removes only the first storage entry whose item ID matches, then stops. Other copies with
    /// the same ID stay. If no entry matches, the list is unchanged.
    /// </summary>
    private void RemoveItemFromStorage(Item item)
    {
        for (int i = 0; i < auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Count; i++)
        {
            // Entries are matched by ID and not by reference, so any stored item with that ID
            // counts.
            if (auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[i].GetItemID().Equals(item.GetItemID()))
            {
                auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// Appends the given item to the end of the location's inventory list, with no duplicate or
    /// capacity check.
    /// </summary>
    private void AddUpgradedVersionOfItemToStorage(Item item){
        auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Add(item);
    }

    /// <summary>
    /// Switches the camp view to the buildings tab and calls RefreshEncampmentManager with false.
    /// </summary>
    public void PressButtonSetBuildings()
    {
        soundClickSelect.Play();
        EncampmentBuildingsStuffHolder.SetActive(true);
        EncampmentStorageStuffHolder.SetActive(false);
        RefreshEncampmentManager(false);
    }

    /// <summary>
    /// Switches to the storage tab and starts from a clean state. All highlights, both last-side
    /// flags and the selected index list are cleared before the grids are rebuilt. That way no
    /// index from an earlier layout survives into PressTransferItems.
    /// </summary>
    public void PressButtonSetStorage()
    {
        soundClickSelect.Play();
        EncampmentBuildingsStuffHolder.SetActive(false);
        EncampmentStorageStuffHolder.SetActive(true);
        DeselectAllEncampmentGroupInventoryItems();
        DeselectAllEncampmentStorageInventoryItems();
        wasStorageInventoryLastSelection = false;
        wasGroupInventoryLastSelection = false;
        encampmentSelectedItems.Clear();
        RefreshEncampmentStorageHolder();
        // Children 7 and 8 act as a two-way toggle drawn from scrapConfirmation. Whichever one is
        // active gets the 0.25 grey background and white text, and the other is dimmed to 0.125
        // with grey text.
        if (scrapConfirmation)
        {
            EncampmentStorageStuffHolder.transform.GetChild(7).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
            EncampmentStorageStuffHolder.transform.GetChild(7).GetChild(0).GetComponent<Text>().color = new Color(1f, 1f, 1f);
            EncampmentStorageStuffHolder.transform.GetChild(8).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f);
            EncampmentStorageStuffHolder.transform.GetChild(8).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f);
        }
        else
        {
            EncampmentStorageStuffHolder.transform.GetChild(7).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f);
            EncampmentStorageStuffHolder.transform.GetChild(7).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f);
            EncampmentStorageStuffHolder.transform.GetChild(8).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
            EncampmentStorageStuffHolder.transform.GetChild(8).GetChild(0).GetComponent<Text>().color = new Color(1f, 1f, 1f);
        }
        EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.SetActive(false);
    }

    /// <summary>
    /// Redraws the carry label, the six resource counters and both inventory grids. Slot objects
    /// are instantiated only when the counters of created slots fall short. Existing slots are
    /// reused and surplus ones are hidden instead of destroyed, which keeps each slot's
    /// indexInTheInventory equal to its child index.
    /// </summary>
    public void RefreshEncampmentStorageHolder()
    {
        EncampmentStorageStuffHolder.transform.GetChild(2).GetComponent<Text>().text = GetCurrentAndMaxCarryValue();
        EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();

        //Criar o inventario do armazem
        for (int i = 0; i < auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Count; i++)
        {
            // A new slot is made only past the count already created. Its index i equals its child
            // position because slots are only ever appended.
            if (i >= currentSlotsCreatedStorage)
            {
                GameObject auxItemSlotInventoryPrefab = Instantiate(InventorySlotItemPrefab, new Vector3(0f, 0f, 0f), Quaternion.identity);
                auxItemSlotInventoryPrefab.transform.SetParent(EncampmentStorageInventoryContent.transform);
                auxItemSlotInventoryPrefab.GetComponent<ItemSlotScript>().indexInTheInventory = i;
                auxItemSlotInventoryPrefab.GetComponent<ItemSlotScript>().SetIsEncampmentStorageItem();
                auxItemSlotInventoryPrefab.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                SetCorrectItemImageAccordingToItem(auxItemSlotInventoryPrefab.transform.GetChild(3).gameObject, auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[i]);
                currentSlotsCreatedStorage += 1;
            }
            else
            {
                // Existing slot i is reused, and its image is replaced with the item now at
                // position i.
                SetCorrectItemImageAccordingToItem(EncampmentStorageInventoryContent.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject, auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[i]);
            }
        }
        // After the storage list shrinks, surplus slots stay alive but inactive. Example: with 12
        // slots and 9 items, slots 9 to 11 are hidden.
        for (int i = 0; i < EncampmentStorageInventoryContent.transform.childCount; i++)
        {
            if (i >= auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Count)
            {
                EncampmentStorageInventoryContent.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                EncampmentStorageInventoryContent.transform.GetChild(i).gameObject.SetActive(true);
            }
        }

        // Sums the carry value of every group member whose health is zero or below;
        // thereAreCrisisOnHandInTheGroup records whether any exist.
        int valueOfHealtheaCharactersAtGroupMinusCarryValue = 0;
        bool thereAreCrisisOnHandInTheGroup = false;
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth <= 0)
            {
                valueOfHealtheaCharactersAtGroupMinusCarryValue += mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCarryValueOfCharacter();
                thereAreCrisisOnHandInTheGroup = true;
            }
        }

        //Criar o inventario do grupo
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetMaxCarryValue(); i++)
        {
            if (i >= currentSlotsCreatedGroupStorage)
            {
                GameObject auxItemSlotInventoryPrefab = Instantiate(InventorySlotItemPrefab, new Vector3(0f, 0f, 0f), Quaternion.identity);
                auxItemSlotInventoryPrefab.transform.SetParent(EncampmentGroupInventoryContent.transform);
                auxItemSlotInventoryPrefab.GetComponent<ItemSlotScript>().SetIsEncampmentGroupItem();
                auxItemSlotInventoryPrefab.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                auxItemSlotInventoryPrefab.GetComponent<ItemSlotScript>().indexInTheInventory = i;
                if (i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue())
                {
                    SetCorrectItemImageAccordingToItem(auxItemSlotInventoryPrefab.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
                }
                else
                {
                    // This reaches the new slot through the content's children, so it depends on
                    // the fresh slot being child i. That holds only while
                    // currentSlotsCreatedGroupStorage equals the child count.
                    EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);
                }
                // The final slots of the full capacity are marked as the carry space of downed
                // members by turning on children 4 and 5. Example: max carry 10 and one downed
                // member carrying 3 gives a threshold of 10 - 3 = 7, so slots 7, 8 and 9 are
                // marked. With no downed member the flag is false and nothing is marked.
                if (i >= (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() - valueOfHealtheaCharactersAtGroupMinusCarryValue) && thereAreCrisisOnHandInTheGroup)
                {//COLOCAR NOS ULTIMOS ESPAÇOS FREE ESPAÇO DOS CARREGADORES DOS PERSONAGENS EM CRISE RISE RISE
                    EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
                currentSlotsCreatedGroupStorage += 1;
            }
            else{
                // On reused slots the crisis marking is worked out again on every refresh, whether
                // or not the slot shows an item, so a member who recovers clears the marks.
                if (i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue())
                {
                    SetCorrectItemImageAccordingToItem(EncampmentGroupInventoryContent.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
                    
                    if (i >= (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() - valueOfHealtheaCharactersAtGroupMinusCarryValue) && thereAreCrisisOnHandInTheGroup)
                    {//COLOCAR NOS ULTIMOS ESPAÇOS FREE ESPAÇO DOS CARREGADORES DOS PERSONAGENS EM CRISE RISE RISE
                        EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                        EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    }
                    else
                    {
                        EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                        EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                    }
                }
                else
                {
                    EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);
                    if (i >= (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() - valueOfHealtheaCharactersAtGroupMinusCarryValue) && thereAreCrisisOnHandInTheGroup)
                    {//COLOCAR NOS ULTIMOS ESPAÇOS FREE ESPAÇO DOS CARREGADORES DOS PERSONAGENS EM CRISE RISE RISE
                        EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                        EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    }
                    else
                    {
                        EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                        EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                    }
                }
            }
        }
        // Visibility follows the current carry value, not the full one; slots from that value up
        // to the maximum exist but are inactive.
        for (int i = 0; i < EncampmentGroupInventoryContent.transform.childCount; i++)
        {
            if (i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue())
            {
                EncampmentGroupInventoryContent.transform.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                EncampmentGroupInventoryContent.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
    

    /// <summary>
    /// Clears the highlight (child 6) on every group slot. It leaves encampmentSelectedItems and
    /// the last-side flags as they are, so callers reset those themselves.
    /// </summary>
    public void DeselectAllEncampmentGroupInventoryItems()
    {
        for (int i = 0; i < EncampmentGroupInventoryContent.transform.childCount; i++)
        {
            EncampmentGroupInventoryContent.transform.GetChild(i).GetChild(6).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Storage counterpart of DeselectAllEncampmentGroupInventoryItems, with the same rule that the
    /// selection list is left to the caller.
    /// </summary>
    public void DeselectAllEncampmentStorageInventoryItems()
    {
        for (int i = 0; i < EncampmentStorageInventoryContent.transform.childCount; i++)
        {
            EncampmentStorageInventoryContent.transform.GetChild(i).GetChild(6).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A Ctrl+click on a storage or camp-group slot toggles its highlight (child 6) and its index in
    /// encampmentSelectedItems for PressTransferItems. A click on the other side starts a new
    /// selection.
    /// </summary>
    public void SelectItemOnEncampment(int indexOfItem, bool isFromStorage)
    {
        // Only a click on the opposite side from the last one clears both grids and the list.
        // Example: after picking storage slots 2 and 5, a click on group slot 0 drops both and
        // leaves only group slot 0 selected.
        if (isFromStorage ? wasGroupInventoryLastSelection : wasStorageInventoryLastSelection)
        {
            DeselectAllEncampmentGroupInventoryItems();
            DeselectAllEncampmentStorageInventoryItems();
            encampmentSelectedItems.Clear();
        }
        // Both flags are written on every call, so exactly one is true after the first click.
        wasStorageInventoryLastSelection = isFromStorage;
        wasGroupInventoryLastSelection = !isFromStorage;
        GameObject selection = (isFromStorage ? EncampmentStorageInventoryContent : EncampmentGroupInventoryContent).transform.GetChild(indexOfItem).GetChild(6).gameObject;
        // The highlight's own active state is the toggle. The list is kept in step with it, so the
        // same index is added once and removed on the next click.
        selection.SetActive(!selection.activeSelf);
        if (selection.activeSelf)
        {
            encampmentSelectedItems.Add(indexOfItem);
        }
        else
        {
            encampmentSelectedItems.Remove(indexOfItem);
        }
    }

    public void PressTransferAll()
    {//METODO DESCONTINUADO
    }
}
