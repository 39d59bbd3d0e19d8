/*
 * Keeps a character group's inventory and feeding, an NPC hostility countdown, and the queries its
 * combat code asks about weapons, ammo and party members. Feeding takes food first from a Location
 * on the group's current map cell and then from the group's own itemsInInventory, and a refresh of
 * the info panel follows when this group is the one selected on the map. Space in the inventory is
 * counted as the number of items against the sum of each character's carry value, and every loot
 * and raid method stops adding items once that limit is reached. The three hostility countdown
 * methods all read and write the single counterUntilTurnHostile field, so the value depends on
 * which of them ran last. Combat helpers read equipment and ammo, and some also set the shared
 * hasMadeNoise and frontCharacterDidNotHadAmmo flags as a side effect.
 */
using System.Collections.Generic;
using Gamelogic;
using Gamelogic.Grids;
using TMPro;
using UnityEngine;

public partial class CharacterGroup : MonoBehaviour
{
    /// <summary>
    /// Gives every character in the group the same weapon level, then rewrites the NPC survivor
    /// label with the new totals so the label matches the stats that were just changed.
    /// </summary>
    void SetNPCGroupWeaponsLevel(int levelToSet)
    {
        for(int i = 0; i< listOfCharacters.Count;i++)
        {
            listOfCharacters[i].SetWeaponLevel(levelToSet);
        }
        // The labels are found by child position under characterNpcSurvivorUI: child 2 shows the
        // member count, child 5 the maximum total attack and child 7 the combined HP. Changing the
        // child order of that object breaks these three lines.
        characterNpcSurvivorUI.transform.GetChild(2).GetComponent<TextMeshPro>().text = $"{GetListOfCharacters().Count}";
        characterNpcSurvivorUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = $"{GetMaxTotalAttack()}";
        characterNpcSurvivorUI.transform.GetChild(7).GetComponent<TextMeshPro>().text = $"HP: {GetTotalHealthOfAllGroupCombined()}";
    }

    /// <summary>
    /// Writes the counter that CountToTurnHostile, CountToTurnDefenderOfHome and
    /// CountToCanTalkAgain all decrement, so this value starts whichever of those countdowns is
    /// called next.
    /// </summary>
    public void SetCounterUntilTurnAgressive(int value)
    {
        counterUntilTurnHostile = value;
    }
    /// <summary>
    /// Returns counterUntilTurnHostile, the same field the hostility countdowns use, so it reports
    /// whatever the most recent countdown left there.
    /// </summary>
    public int GetCounterUntilCanTalkAgain()
    {
        return counterUntilTurnHostile;
    }
    /// <summary>
    /// Counts down one step per call, and switches currentBehaviourNPC to 1 when the counter
    /// reaches zero. For example, a counter of 2 becomes 1 on the first call; on the second call it
    /// reaches 0, the behaviour becomes 1 and the counter is set back to 5.
    /// </summary>
    public void CountToTurnHostile()
    {
        counterUntilTurnHostile--;
        // When currentBehaviourNPC is already 1, the counter keeps going below zero on each call
        // and is not reset.
        if (counterUntilTurnHostile <= 0 && currentBehaviourNPC != 1)
        {
            currentBehaviourNPC = 1;
            counterUntilTurnHostile = 5;
        }
    }
    /// <summary>
    /// Does the same as SetCounterUntilTurnAgressive and writes the shared countdown field
    /// directly.
    /// </summary>
    public void ResetHostileCounter(int value)
    {
        counterUntilTurnHostile = value;
    }
    /// <summary>
    /// Counts down like CountToTurnHostile but switches currentBehaviourNPC to 0, and leaves the
    /// counter at 0 instead of starting a new countdown.
    /// </summary>
    public void CountToTurnDefenderOfHome()
    {
        counterUntilTurnHostile--;
        if (counterUntilTurnHostile <= 0 && currentBehaviourNPC != 0)
        {
            currentBehaviourNPC = 0;
            counterUntilTurnHostile = 0;
        }
    }
    /// <summary>
    /// Decrements the shared counter and clamps it at 0. Unlike the two methods above, it never
    /// changes currentBehaviourNPC.
    /// </summary>
    public void CountToCanTalkAgain()
    {
        counterUntilTurnHostile--;
        if(counterUntilTurnHostile <= 0)
        {
            counterUntilTurnHostile = 0;
        }
    }

    /// <summary>
    /// Feeds one character if its HungryLevel is at or below the threshold picked by the game's
    /// auto-feed setting. Afterwards it refreshes the group info panel if this group is selected.
    /// charNumber indexes listOfCharacters, so it must be a valid position in that list.
    /// </summary>
    public void CheckIfPersonNeedsToBeFeed(int charNumber)
    {
        var shouldFeedChar = false;

        // Setting 0 feeds at HungryLevel 200 or lower, setting 1 at 100 or lower, setting 2 at 40
        // or lower. Any other setting never feeds. With setting 1, for example, a level of 120 is
        // left alone and a level of 100 is fed.
        if(gameManager.GetAutoFeedTrigger() == 0)
        {
            if(listOfCharacters[charNumber].HungryLevel <= 200)
            {
                shouldFeedChar = true;
            }
        }
        if (gameManager.GetAutoFeedTrigger() == 1)
        {
            if (listOfCharacters[charNumber].HungryLevel <= 100)
            {
                shouldFeedChar = true;
            }
        }
        if (gameManager.GetAutoFeedTrigger() == 2)
        {
            if (listOfCharacters[charNumber].HungryLevel <= 40)
            {
                shouldFeedChar = true;
            }
        }
        
        // One food item is eaten at most per call. The source is tried in this order: food stored
        // in a Location on the current cell, then the group's own inventory.
        if(shouldFeedChar)
        {
                // If there is a Location here but it holds no food, the code falls back to the
                // group's inventory. If there is no Location, it goes straight to the inventory.
                if (mapGenerator.HasAnyLocation(currentPositionCell))
                {

                    if (mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().HasAnyFood())
                    {
                        var consumedItemID = mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().ConsumeFirstFood();
                        ConsumeItem(charNumber, consumedItemID);
                        gameManager.PlayRandomEatSound();
                    }
                    else if (HasAnyFood())
                    {
                        var consumedItemID = ConsumeFirstFood();
                        ConsumeItem(charNumber, consumedItemID);
                        gameManager.PlayRandomEatSound();
                    }
                }
                else if (HasAnyFood())
                {
                    var consumedItemID = ConsumeFirstFood();
                    ConsumeItem(charNumber, consumedItemID);
                    gameManager.PlayRandomEatSound();
                }
            
        }

        // This refresh runs whether or not anything was eaten, so the panel of the selected group
        // always reflects the check.
        if (mapGenerator.selectedCharacterGroup != null)
        {

            if (mapGenerator.selectedCharacterGroup.GetInstanceID().Equals(gameObject.GetInstanceID()))
            {
                gameManager.ShowAndRefreshCharacterGroupInfo(this.gameObject);
            }

        }
    }
    /// <summary>
    /// Makes one character eat with no hunger check, using the same order of sources as
    /// CheckIfPersonNeedsToBeFeed. When food is found, it also sets the politician eating speech.
    /// If there is no food in either place, nothing happens.
    /// </summary>
    public void MakePoliticianEat(int charNumber)
    {

        
            if (mapGenerator.HasAnyLocation(currentPositionCell))
            {
                if (mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().HasAnyFood())
                {
                    var consumedItemID = mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().ConsumeFirstFood();
                    ConsumeItem(charNumber, consumedItemID);
                    gameManager.PlayRandomEatSound();
                    gameManager.SetPoliticianEatSpeech(charNumber);
                }
                else if (HasAnyFood())
                {
                    var consumedItemID = ConsumeFirstFood();
                    ConsumeItem(charNumber, consumedItemID);
                    gameManager.PlayRandomEatSound();
                    gameManager.SetPoliticianEatSpeech(charNumber);
                }
            }
            else if (HasAnyFood())
            {
                var consumedItemID = ConsumeFirstFood();
                ConsumeItem(charNumber, consumedItemID);
                gameManager.PlayRandomEatSound();
                gameManager.SetPoliticianEatSpeech(charNumber);
            }
    }
    /// <summary>
    /// Scans the inventory for any item whose IsFood is true. It returns false on an empty
    /// inventory.
    /// </summary>
    public bool HasAnyFood()
    {
        for(int i =0; i < GetItemsInInventory().Count; i++)
        {
            if(GetItemsInInventory()[i].IsFood())
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Removes the first food item found in inventory order and returns its ID. It returns 0 when
    /// there is no food, so every caller in this file checks HasAnyFood first.
    /// </summary>
    public int ConsumeFirstFood()
    {
        var itemID = 0;
        for (int i = 0; i < GetItemsInInventory().Count; i++)
        {
            if (GetItemsInInventory()[i].IsFood())
            {
                itemID = GetItemsInInventory()[i].GetItemID();
                // Removing at i and returning right away means only one item is taken, and the
                // loop never runs on after the list has shifted.
                GetItemsInInventory().RemoveAt(i);
                return itemID;
            }
        }
        return itemID;
    }
    /// <summary>
    /// Counts the characters whose equipped weapon has ID 2006. When the count is five or more, it
    /// unlocks the "rockstar" achievement through the SteamAchievements component on the game
    /// manager.
    /// </summary>
    public void CheckForRockstar()
    {
        int count = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if(listOfCharacters[i].EquipmentWeaponItem != null)
            {

                if (listOfCharacters[i].EquipmentWeaponItem.GetItemID() == 2006)
                {
                    count++;
                }
            }
        }
        // The unlock call repeats on every run while the count stays at five or more. Characters
        // with no weapon are skipped by the null check above.
        if (count >= 5)
        {
            gameManager.GetComponent<SteamAchievements>().SetUnlockAchievement("rockstar");
            Debug.Log("FEz unlock do rocksstar");
        }
    }
    /// <summary>
    /// Treats each entry in indexes as a position in itemsInInventory and returns true only when
    /// every item at those positions has ID 1001. An empty list returns true, and a position
    /// outside the inventory throws.
    /// </summary>
    public bool IndexAreJustWood(List<int> indexes)
    {
        bool isJustWoods = true;
        for (int i = 0; i < indexes.Count; i++)
        {
            if(itemsInInventory[indexes[i]].GetItemID() != 1001)
            {
                isJustWoods = false;
            }
        }



        return isJustWoods;
    }
    /// <summary>
    /// Counts the characters whose currentJob is farming, and counts a farmer twice if they have
    /// perk 57. For example, three farmers with one of them holding the perk gives 4.
    /// </summary>
    public int GetNumberOfFarmers()
    {
        int numberOfFarmers = 0;
        for(int i = 0; i< listOfCharacters.Count;i++)
        {
            if(listOfCharacters[i].currentJob == CharacterStats.Job.farming)
            {
                numberOfFarmers++;
                if(listOfCharacters[i].GetPerkList().Contains(57))
                {
                    numberOfFarmers++;
                }
            }
        }

        return numberOfFarmers;

    }
    /// <summary>
    /// Same count as GetNumberOfFarmers but ignores perk 57, so three farmers always give 3.
    /// </summary>
    public int GetNumberOfFarmersNoSkill()
    {
        int numberOfFarmers = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentJob == CharacterStats.Job.farming)
            {
                numberOfFarmers++;
            }
        }

        return numberOfFarmers;

    }
    /// <summary>
    /// Returns the index of the first character with a firearm equipped. It returns 0 both when
    /// character 0 matches and when no one does, so the result alone cannot tell these two cases
    /// apart.
    /// </summary>
    int GetFirstCharWithAFirearm()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].EquipmentWeaponItem != null)
            {
                if (listOfCharacters[i].EquipmentWeaponItem.IsFirearm())
                {
                    return i;
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// Like GetFirstCharWithAFirearm, but the firearm must also have ID 3005. It falls back to 0 in
    /// the same way.
    /// </summary>
    int GetFirstCharWithASniper()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].EquipmentWeaponItem != null)
            {
                if(listOfCharacters[i].EquipmentWeaponItem.IsFirearm() && listOfCharacters[i].EquipmentWeaponItem.GetItemID() == 3005)
                {
                    return i;
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// Returns the index of the first character whose equipped weapon is not a firearm, or 0 if
    /// there is none. Characters with no weapon are not counted as melee.
    /// </summary>
    int GetFirstCharWithMelee()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].EquipmentWeaponItem != null)
            {
                if (!listOfCharacters[i].EquipmentWeaponItem.IsFirearm())
                {
                    return i;
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// Moves a character's equipment into the group inventory, one slot at a time, in this order:
    /// weapon, cloth, utility 1, utility 2, helmet, secondary weapon. Fullness is checked before
    /// each slot, so once the inventory fills, the later slots stay equipped.
    /// </summary>
    public void SendEquipedItemsToInventory(CharacterStats thisChar)
    {
        if (!InventoryIsFull())
        {
            if (thisChar.EquipmentWeaponItem != null)
            {
                // Adds a new Item built from the equipped one before clearing the slot. The slot
                // is cleared only when the item was actually added.
                itemsInInventory.Add(new Item(thisChar.EquipmentWeaponItem));
                thisChar.EquipmentWeaponItem = null;
            }
        }
        if (!InventoryIsFull())
        {
            if (thisChar.EquipmentClothItem != null)
            {
                itemsInInventory.Add(new Item(thisChar.EquipmentClothItem));
                thisChar.EquipmentClothItem = null;
            }
        }
        if (!InventoryIsFull())
        {
            if (thisChar.EquipmentUtilityItem1 != null)
            {
                itemsInInventory.Add(new Item(thisChar.EquipmentUtilityItem1));
                thisChar.EquipmentUtilityItem1 = null;
            }
        }
        if (!InventoryIsFull())
        {
            if (thisChar.EquipmentUtilityItem2 != null)
            {
                itemsInInventory.Add(new Item(thisChar.EquipmentUtilityItem2));
                thisChar.EquipmentUtilityItem2 = null;
            }
        }
        if (!InventoryIsFull())
        {
            if (thisChar.EquipmentHelmetItem != null)
            {
                itemsInInventory.Add(new Item(thisChar.EquipmentHelmetItem));
                thisChar.EquipmentHelmetItem = null;
            }
        }
        if (!InventoryIsFull())
        {
            if (thisChar.EquipmentWeaponSecondaryItem != null)
            {

                itemsInInventory.Add(new Item(thisChar.EquipmentWeaponSecondaryItem));
                thisChar.EquipmentWeaponSecondaryItem = null;
            }
        }
    }
    /// <summary>
    /// Despite its name, this is the number of items currently carried, because each inventory
    /// entry takes one unit.
    /// </summary>
    public int GetCurrentMaxCarryValue()
    {
        return itemsInInventory.Count;
    }
    /// <summary>
    /// Capacity is the sum of GetCarryValueOfCharacter over all characters, dead ones included. A
    /// group with no characters has capacity 0.
    /// </summary>
    public int GetMaxCarryValue()
    {
        int numberOfCarryUnits = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            numberOfCarryUnits += listOfCharacters[i].GetCarryValueOfCharacter();
        }
        return numberOfCarryUnits;
    }
    /// <summary>
    /// Formats carried against capacity, for example "7/10" for seven items and a capacity of ten.
    /// </summary>
    public string GetCarryValuesFormattedString()
    {
        return $"{GetCurrentMaxCarryValue()}/{GetMaxCarryValue()}";
    }

    /// <summary>
    /// Splits the inventory into ten buckets by item type, then rebuilds it by joining the buckets
    /// in the order chosen by typeOfORder. Items keep their relative order inside each bucket.
    /// </summary>
    public void SortInventoryBy(int typeOfORder)
    {
        List<Item> itens = new List<Item>();
        List<Item> weapons = new List<Item>();
        List<Item> ammo = new List<Item>();
        List<Item> armor = new List<Item>();
        List<Item> accessories = new List<Item>();
        List<Item> helmet = new List<Item>();
        List<Item> medicalStuff = new List<Item>();
        List<Item> food = new List<Item>();
        List<Item> resources = new List<Item>();
        List<Item> junk = new List<Item>();
        List<Item> finalInventory = new List<Item>();
        // Each item is checked against all ten types, so it lands in the bucket for its type. An
        // item of any type not listed here goes into no bucket and is dropped from the rebuilt
        // list.
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if(itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isMelee)
            {
                itens.Add(itemsInInventory[i]);
            }

            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isFireArm)
            {
                weapons.Add(itemsInInventory[i]);
            }
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAmmo)
            {
                ammo.Add(itemsInInventory[i]);
            }
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isArmor)
            {
                armor.Add(itemsInInventory[i]);
            }
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isHelmet)
            {
                helmet.Add(itemsInInventory[i]);
            }
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAccessory)
            {
                accessories.Add(itemsInInventory[i]);
            }
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable)
            {
                medicalStuff.Add(itemsInInventory[i]);
            }
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isFood)
            {
                food.Add(itemsInInventory[i]);
            }
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isResource)
            {
                resources.Add(itemsInInventory[i]);
            }
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isJunk)
            {
                junk.Add(itemsInInventory[i]);
            }
        }
        // Order 0 is melee weapons, firearms, ammo, armor, helmet, accessories, medical, food,
        // resources, junk. Orders 1 to 6 move weapons, armor, helmets, medical, food or resources
        // respectively toward the front.
        if (typeOfORder == 0)
        {
            for (int i = 0; i < itens.Count; i++)
            {
                finalInventory.Add(itens[i]);
            }
            for (int i = 0; i < weapons.Count; i++)
            {
                finalInventory.Add(weapons[i]);
            }
            for (int i = 0; i < ammo.Count; i++)
            {
                finalInventory.Add(ammo[i]);
            }
            for (int i = 0; i < armor.Count; i++)
            {
                finalInventory.Add(armor[i]);
            }
            for (int i = 0; i < helmet.Count; i++)
            {
                finalInventory.Add(helmet[i]);
            }
            for (int i = 0; i < accessories.Count; i++)
            {
                finalInventory.Add(accessories[i]);
            }
            for (int i = 0; i < medicalStuff.Count; i++)
            {
                finalInventory.Add(medicalStuff[i]);
            }
            for (int i = 0; i < food.Count; i++)
            {
                finalInventory.Add(food[i]);
            }
            for (int i = 0; i < resources.Count; i++)
            {
                finalInventory.Add(resources[i]);
            }
            for (int i = 0; i < junk.Count; i++)
            {
                finalInventory.Add(junk[i]);
            }


        }
        if (typeOfORder == 1)
        {


            for (int i = 0; i < weapons.Count; i++)
            {
                finalInventory.Add(weapons[i]);
            }
            for (int i = 0; i < ammo.Count; i++)
            {
                finalInventory.Add(ammo[i]);
            }
            for (int i = 0; i < itens.Count; i++)
            {
                finalInventory.Add(itens[i]);
            }
            
            for (int i = 0; i < armor.Count; i++)
            {
                finalInventory.Add(armor[i]);
            }
            for (int i = 0; i < helmet.Count; i++)
            {
                finalInventory.Add(helmet[i]);
            }
            for (int i = 0; i < accessories.Count; i++)
            {
                finalInventory.Add(accessories[i]);
            }
            for (int i = 0; i < medicalStuff.Count; i++)
            {
                finalInventory.Add(medicalStuff[i]);
            }
            for (int i = 0; i < food.Count; i++)
            {
                finalInventory.Add(food[i]);
            }
            for (int i = 0; i < resources.Count; i++)
            {
                finalInventory.Add(resources[i]);
            }
            for (int i = 0; i < junk.Count; i++)
            {
                finalInventory.Add(junk[i]);
            }


        }
        if (typeOfORder == 2)
        {


            for (int i = 0; i < armor.Count; i++)
            {
                finalInventory.Add(armor[i]);
            }
            for (int i = 0; i < helmet.Count; i++)
            {
                finalInventory.Add(helmet[i]);
            }
            for (int i = 0; i < accessories.Count; i++)
            {
                finalInventory.Add(accessories[i]);
            }
            for (int i = 0; i < itens.Count; i++)
            {
                finalInventory.Add(itens[i]);
            }
            for (int i = 0; i < weapons.Count; i++)
            {
                finalInventory.Add(weapons[i]);
            }
            for (int i = 0; i < ammo.Count; i++)
            {
                finalInventory.Add(ammo[i]);
            }
            for (int i = 0; i < medicalStuff.Count; i++)
            {
                finalInventory.Add(medicalStuff[i]);
            }
            for (int i = 0; i < food.Count; i++)
            {
                finalInventory.Add(food[i]);
            }
            for (int i = 0; i < resources.Count; i++)
            {
                finalInventory.Add(resources[i]);
            }
            for (int i = 0; i < junk.Count; i++)
            {
                finalInventory.Add(junk[i]);
            }


        }
        if (typeOfORder == 3)
        {




            for (int i = 0; i < helmet.Count; i++)
            {
                finalInventory.Add(helmet[i]);
            }
            for (int i = 0; i < accessories.Count; i++)
            {
                finalInventory.Add(accessories[i]);
            }
            for (int i = 0; i < armor.Count; i++)
            {
                finalInventory.Add(armor[i]);
            }
            for (int i = 0; i < itens.Count; i++)
            {
                finalInventory.Add(itens[i]);
            }
            for (int i = 0; i < weapons.Count; i++)
            {
                finalInventory.Add(weapons[i]);
            }
            for (int i = 0; i < ammo.Count; i++)
            {
                finalInventory.Add(ammo[i]);
            }
            for (int i = 0; i < medicalStuff.Count; i++)
            {
                finalInventory.Add(medicalStuff[i]);
            }
            for (int i = 0; i < food.Count; i++)
            {
                finalInventory.Add(food[i]);
            }
            for (int i = 0; i < resources.Count; i++)
            {
                finalInventory.Add(resources[i]);
            }
            for (int i = 0; i < junk.Count; i++)
            {
                finalInventory.Add(junk[i]);
            }



        }
        if (typeOfORder == 4)
        {
            for (int i = 0; i < medicalStuff.Count; i++)
            {
                finalInventory.Add(medicalStuff[i]);
            }

            for (int i = 0; i < helmet.Count; i++)
            {
                finalInventory.Add(helmet[i]);
            }
            for (int i = 0; i < accessories.Count; i++)
            {
                finalInventory.Add(accessories[i]);
            }
            for (int i = 0; i < armor.Count; i++)
            {
                finalInventory.Add(armor[i]);
            }


            for (int i = 0; i < itens.Count; i++)
            {
                finalInventory.Add(itens[i]);
            }
            for (int i = 0; i < weapons.Count; i++)
            {
                finalInventory.Add(weapons[i]);
            }
            for (int i = 0; i < ammo.Count; i++)
            {
                finalInventory.Add(ammo[i]);
            }
            for (int i = 0; i < food.Count; i++)
            {
                finalInventory.Add(food[i]);
            }
            for (int i = 0; i < resources.Count; i++)
            {
                finalInventory.Add(resources[i]);
            }
            for (int i = 0; i < junk.Count; i++)
            {
                finalInventory.Add(junk[i]);
            }



        }
        if (typeOfORder == 5)
        {
            for (int i = 0; i < food.Count; i++)
            {
                finalInventory.Add(food[i]);
            }

            for (int i = 0; i < medicalStuff.Count; i++)
            {
                finalInventory.Add(medicalStuff[i]);
            }

            for (int i = 0; i < helmet.Count; i++)
            {
                finalInventory.Add(helmet[i]);
            }
            for (int i = 0; i < accessories.Count; i++)
            {
                finalInventory.Add(accessories[i]);
            }
            for (int i = 0; i < armor.Count; i++)
            {
                finalInventory.Add(armor[i]);
            }


            for (int i = 0; i < itens.Count; i++)
            {
                finalInventory.Add(itens[i]);
            }
            for (int i = 0; i < weapons.Count; i++)
            {
                finalInventory.Add(weapons[i]);
            }
            for (int i = 0; i < ammo.Count; i++)
            {
                finalInventory.Add(ammo[i]);
            }
            for (int i = 0; i < resources.Count; i++)
            {
                finalInventory.Add(resources[i]);
            }
            for (int i = 0; i < junk.Count; i++)
            {
                finalInventory.Add(junk[i]);
            }




        }
        if (typeOfORder == 6)
        {


            for (int i = 0; i < resources.Count; i++)
            {
                finalInventory.Add(resources[i]);
            }
            for (int i = 0; i < junk.Count; i++)
            {
                finalInventory.Add(junk[i]);
            }

            for (int i = 0; i < food.Count; i++)
            {
                finalInventory.Add(food[i]);
            }

            for (int i = 0; i < medicalStuff.Count; i++)
            {
                finalInventory.Add(medicalStuff[i]);
            }

            for (int i = 0; i < helmet.Count; i++)
            {
                finalInventory.Add(helmet[i]);
            }
            for (int i = 0; i < accessories.Count; i++)
            {
                finalInventory.Add(accessories[i]);
            }
            for (int i = 0; i < armor.Count; i++)
            {
                finalInventory.Add(armor[i]);
            }

            for (int i = 0; i < itens.Count; i++)
            {
                finalInventory.Add(itens[i]);
            }
            for (int i = 0; i < weapons.Count; i++)
            {
                finalInventory.Add(weapons[i]);
            }
            for (int i = 0; i < ammo.Count; i++)
            {
                finalInventory.Add(ammo[i]);
            }





        }
        // itemsInInventory now points to the new list. A typeOfORder outside 0 to 6 adds nothing
        // to finalInventory, so the inventory ends up empty.
        itemsInInventory = finalInventory;
    }
    /// <summary>
    /// Despite the name, the values are compared with the loop index i, so they act as inventory
    /// positions, not item IDs. For example, [0, 2] on four items keeps the items at positions 1
    /// and 3. Duplicate positions, and positions outside the list, have no extra effect.
    /// </summary>
    public void RemoveItemsWithId(List<int> listOfIDsToRemove)
    {
        List<Item> updatedItemsInInventory = new List<Item>();

        for(int i = 0; i < itemsInInventory.Count;i++)
        {
            bool shouldRemove = false;

            for (int j = 0; j < listOfIDsToRemove.Count; j++)
            {
                if (i == listOfIDsToRemove[j])
                {
                    shouldRemove = true;
                }

            }
            if(!shouldRemove)
            {
                updatedItemsInInventory.Add(itemsInInventory[i]);
            }
        }
        itemsInInventory = updatedItemsInInventory;
    }
    /// <summary>
    /// Removes every inventory item whose ID equals itemID, not just the first one, by copying the
    /// others into a new list.
    /// </summary>
    public void RemoveItemsWithId(int itemID)
    {
        List<Item> updatedItemsInInventory = new List<Item>();

        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            bool shouldRemove = false;

           
                if (itemsInInventory[i].GetItemID() == itemID)
                {
                    shouldRemove = true;
                }

            
            if (!shouldRemove)
            {
                updatedItemsInInventory.Add(itemsInInventory[i]);
            }
        }
        itemsInInventory = updatedItemsInInventory;
    }
    /// <summary>
    /// A group of the zombie faction uses its numberOfZombies as attack power. Any other group sums
    /// GetMaxDamage over all characters, dead ones included.
    /// </summary>
    public int GetPowerAttack()
    {
        int powerAttack = 0;
        if (SupportFaction == Faction.zombie)
        {
            powerAttack = numberOfZombies;
        }
        else
        {
            for (int i = 0; i < listOfCharacters.Count; i++)
            {
                powerAttack += listOfCharacters[i].GetMaxDamage();
            }
        }
        return powerAttack;
    }
    /// <summary>
    /// Counts the characters whose currentHealth is above 0. A character at exactly 0 counts as
    /// dead.
    /// </summary>
    public int GetNumberOfAliveCharacters()
    {
        int aliveChars = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if(listOfCharacters[i].currentHealth > 0)
            {
                aliveChars++;
            }
        }
        return aliveChars;
    }
    /// <summary>
    /// Full means item count is at or above capacity. For example, 10 items with capacity 10 is
    /// full, and a group with no characters (capacity 0) is always full.
    /// </summary>
    public bool InventoryIsFull()
    {
        if (GetCurrentMaxCarryValue() >= GetMaxCarryValue())
        {

            return true;
        }
        return false;
    }
    /// <summary>
    /// Reports whether any inventory item has ID 6010.
    /// </summary>
    public bool HasDoctorBag()
    {
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].GetItemID().Equals(6010))
            {

                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Empties the current inventory list in place, so any other holder of the same list reference
    /// sees it emptied too.
    /// </summary>
    public void ClearInventory()
    {
        itemsInInventory.Clear();
    }
    /// <summary>
    /// Builds the list of characters with a firearm equipped, and as a side effect sets
    /// hasMadeNoise when any of those firearms is loud. This method only ever sets the flag; it
    /// never clears it.
    /// </summary>
    public List<CharacterStats> GetListOfCharactersWithFirearmsEquiped()
    {
        List<CharacterStats> charactersWithFirearms = new List<CharacterStats>();
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if(listOfCharacters[i].EquipmentWeaponItem != null )
            {
                if(listOfCharacters[i].EquipmentWeaponItem.IsFirearm())
                {
                    charactersWithFirearms.Add(listOfCharacters[i]);


                    if (listOfCharacters[i].EquipmentWeaponItem.IsLoudFirearm())
                    {
                        hasMadeNoise = true;
                    }

                }

            }
        }
        return charactersWithFirearms;
    }
    /// <summary>
    /// The same firearm test as above, but it stops at the first match and does not touch
    /// hasMadeNoise.
    /// </summary>
    public bool HasCharactersWithFirearms()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].EquipmentWeaponItem != null)
            {
                if (listOfCharacters[i].EquipmentWeaponItem.IsFirearm())
                {
                    return true;
                }

            }
        }
        return false;
    }
    /// <summary>
    /// Returns the equipped firearm of the first character who has one. If no one does, it returns
    /// a new Item with ID 2000, so callers always get a non-null item.
    /// </summary>
    public Item GetWeaponOfFirstFirearmHolder()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].EquipmentWeaponItem != null)
            {
                if (listOfCharacters[i].EquipmentWeaponItem.IsFirearm())
                {
                    return listOfCharacters[i].EquipmentWeaponItem;
                }

            }
        }
        return new Item(2000);
    }
    /// <summary>
    /// Reports whether any living character has perk 18. ListOfAliveCharacters is called again on
    /// each pass of the loop.
    /// </summary>
    public bool HasAtLeastOneCharWithZImmunitySkill()
    {

        for (int i = 0; i < ListOfAliveCharacters().Count; i++)
        {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(18))
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Like HasCharactersWithFirearms, but the character must also have isEnableToAttack set.
    /// </summary>
    public bool HasAtLeast1FireArmCharacterEnable()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].EquipmentWeaponItem != null)
            {
                if (listOfCharacters[i].EquipmentWeaponItem.IsFirearm() && listOfCharacters[i].isEnableToAttack)
                {
                    return true;
                }

            }
        }
        return false;
    }

    /// <summary>
    /// Ammo here means any inventory item with ID 100, of whatever quantity.
    /// </summary>
    public bool HasAtLeastOneAmmo()
    {
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
                if (itemsInInventory[i].GetItemID().Equals(100))
                {
                    return true;
                }
        }
        return false;
    }
    /// <summary>
    /// Takes one round off the first ID 100 ammo item, and removes the first ID 100 ammo item whose
    /// quantity has dropped to zero or below.
    /// </summary>
    void Remove1Ammo()
    {
        List<Item> itemsAmmo = new List<Item>();
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAmmo)
            {
                if (itemsInInventory[i].GetItemID() == 100)
                {
                    itemsAmmo.Add(itemsInInventory[i]);
                }
            }
        }
        // Expects at least one ID 100 ammo item to exist. Reading itemsAmmo[0] on an empty list
        // throws, which is why HasAtLeastOneAmmo is the check to make first.
        itemsAmmo[0].NewQuantiy(itemsAmmo[0].GetQuantity() - 1);


        // For example, quantity 1 becomes 0 and that item is removed; quantity 3 becomes 2 and the
        // item stays. Only one item is removed per call.
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAmmo)
            {
                if (itemsInInventory[i].GetItemID() == 100 && itemsInInventory[i].GetQuantity() <= 0)
                    {
                        itemsInInventory.RemoveAt(i);
                    return;
                    }
               
            }
        }
    }
    /// <summary>
    /// Removes the first inventory item with ID 104, whatever its quantity. If there is none, it
    /// does nothing.
    /// </summary>
    void Remove1ProxMine()
    {
        

        for (int i = 0; i < itemsInInventory.Count; i++)
        {
           
                if (itemsInInventory[i].GetItemID() == 104)
                {
                    itemsInInventory.RemoveAt(i);
                    return;
                }
            
        }
    }
    /// <summary>
    /// True only when the character at currentCharacter has a firearm equipped and the group holds
    /// at least one ID 100 ammo item. No ammo is used up here.
    /// </summary>
    bool IsAFirearmAttack(List<CharacterStats> listOfChars, int currentCharacter)
    {


        if (listOfChars[currentCharacter].EquipmentWeaponItem != null)
        {
            if (listOfChars[currentCharacter].EquipmentWeaponItem.IsFirearm() && HasAtLeastOneAmmo())
            {
                return true;
            }
            return false;
        }
        else
        {
            return false;
        }


    }
    /// <summary>
    /// Rolls the attack damage for one character and sets the noise and no-ammo flags along the
    /// way. It does not use up ammo.
    /// </summary>
    int GetAttackFromCharacterList(List<CharacterStats> listOfChars, int currentCharacter)
    {
        int returningAttackDamage = 0;
        if (listOfChars[currentCharacter].EquipmentWeaponItem != null)
        {
            // A controllable group with a firearm but no ammo rolls GetRandomUnnamerdAttackDamage
            // and posts the no-ammo message. A group that is not controllable takes the else
            // branch and rolls normal damage even with no ammo.
            if (listOfChars[currentCharacter].EquipmentWeaponItem.IsFirearm() && !HasAtLeastOneAmmo() && IsControllable)
            {
                returningAttackDamage = listOfChars[currentCharacter].GetRandomUnnamerdAttackDamage();
                gameManager.SetMessageCharacterHadNoAmmoMadeMelee(listOfChars[currentCharacter]);

                // Marks the front character's lack of ammo only when the character rolling is the
                // one at currentIndexOfFrontCharacter.
                if (currentIndexOfFrontCharacter == currentCharacter)
                {
                    frontCharacterDidNotHadAmmo = true;
                }    
            }
            else
            {
                // && binds tighter than ||, so noise happens for a loud firearm when there is
                // ammo, or whenever the group is not controllable.
                if (listOfChars[currentCharacter].EquipmentWeaponItem.IsLoudFirearm() && HasAtLeastOneAmmo() || listOfChars[currentCharacter].EquipmentWeaponItem.IsLoudFirearm() && !IsControllable)
                {
                    hasMadeNoise = true;
                }
                returningAttackDamage = listOfChars[currentCharacter].GetRandomAttackDamage();                
            }
        }
        else
        {
            returningAttackDamage = listOfChars[currentCharacter].GetRandomAttackDamage();
        }
        return returningAttackDamage;
    }
    /// <summary>
    /// True when any living character is infected. The health check repeats the filter already done
    /// by ListOfAliveCharacters.
    /// </summary>
    bool HasAnInfectedCharacter()
    {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++)
        {
            if (ListOfAliveCharacters()[i].IsCharacterInfected() && ListOfAliveCharacters()[i].currentHealth > 0)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Spends one action point, then adds random resources. The number of draws rises with the
    /// encampment level: 6, 10, 14, 18, 24 or 30 for levels 0 to 5.
    /// </summary>
    public void GiveRaidResources(int encampmentLevelToRaid)
    {
        // The point is spent before the switch, so a level outside 0 to 5 costs a point but gives
        // nothing.
        actionPoints--;
        RefreshActionPointsUI();
        switch(encampmentLevelToRaid)
        {
            case 0:
                {
                    GiveRandomResources(6, encampmentLevelToRaid);
                    break;
                }
            case 1:
                {
                    GiveRandomResources(10, encampmentLevelToRaid);
                    break;
                }
            case 2:
                {
                    GiveRandomResources(14, encampmentLevelToRaid);
                    break;
                }
            case 3:
                {
                    GiveRandomResources(18, encampmentLevelToRaid);
                    break;
                }
            case 4:
                {
                    GiveRandomResources(24, encampmentLevelToRaid);
                    break;

                }
            case 5:
                {
                    GiveRandomResources(30, encampmentLevelToRaid);
                    break;
                }
                

        }
        gameManager.ShowAndRefreshCharacterGroupInfo(gameObject);

    }
    /// <summary>
    /// Spends one action point, then draws cloth, accessories, weapons and med/food in amounts that
    /// grow with the level. For example, level 5 makes 4 + 3 + 3 + 2 = 12 draws, and each draw is
    /// cut short once the inventory is full.
    /// </summary>
    public void GiveRaidItems(int encampmentLevelToRaid)
    {
        actionPoints--;
        RefreshActionPointsUI();
        switch(encampmentLevelToRaid)
        {
            case 0: GiveRandomCloth(2);
                break;

            case 1: GiveRandomCloth(2); GiveRandomAcessories(1);
                break;

            case 2:GiveRandomCloth(2); GiveRandomAcessories(1); GiveRandomWeapons(1);
                break;

            case 3:GiveRandomCloth(3); GiveRandomAcessories(2); GiveRandomWeapons(1);
                break;

            case 4:GiveRandomCloth(3); GiveRandomAcessories(2); GiveRandomWeapons(2); GiveRandomMedFood(1);
                break;

            case 5:GiveRandomCloth(4); GiveRandomAcessories(3); GiveRandomWeapons(3); GiveRandomMedFood(2);
                break;
        }


        gameManager.ShowAndRefreshCharacterGroupInfo(gameObject);
    }
    /// <summary>
    /// Chooses an ID pool by encampment level and adds up to numberOfTimes random picks from it,
    /// one new Item per pick. The same ID can be picked more than once.
    /// </summary>
    void GiveRandomResources(int numberOfTimes, int encampmentLevel)
    {
        // This first pool is also what a level outside 0 to 5 uses, since no case replaces it.
        int[] itemsToDrop = new int[] { 1001, 1002, 1005 };
        switch (encampmentLevel)
        {
            case 0:
                {
                    itemsToDrop = new int[] { 1001, 1002, 1005 };
                    break;
                }
            case 1:
                {
                    itemsToDrop = new int[] { 1002, 1005, 1004 };
                    break;
                }
            case 2:
                {
                    itemsToDrop = new int[] { 1002, 1005, 1004 };
                    break;
                }
            case 3:
                {
                    itemsToDrop = new int[] { 1002, 1005, 1004 };
                    break;
                }
            case 4:
                {
                    itemsToDrop = new int[] { 1002, 1005, 1004, 1003 };
                    break;
                }
            case 5:
                {
                    itemsToDrop = new int[] { 1002, 1005, 1004, 1003, 1006 };
                    break;
                }
        }

        
        // The check runs before each pick, so the loop stops as soon as capacity is reached, and
        // the group keeps whatever was added before that.
        for(int i = 0; i < numberOfTimes;i++)
        {
            if(InventoryIsFull())
            {
                break;
            }
            itemsInInventory.Add(new Item(itemsToDrop.RandomItem()));
        }

    }
    /// <summary>
    /// Adds up to numberOfTimes random picks from a pool of ten IDs, stopping early when the
    /// inventory is full.
    /// </summary>
    void GiveRandomCloth(int numberOfTimes)
    {
        int[] itemsToDrop = new int[] { 4000, 4001, 4002, 4003, 4004, 4005, 
            4006, 4007, 4008, 4009 };


        for (int i = 0; i < numberOfTimes; i++)
        {
            if (InventoryIsFull())
            {
                break;
            }
            itemsInInventory.Add(new Item(itemsToDrop.RandomItem()));
        }

    }
    /// <summary>
    /// Same fill loop as GiveRandomCloth, drawing from fifteen IDs.
    /// </summary>
    void GiveRandomAcessories(int numberOfTimes)
    {
        int[] itemsToDrop = new int[] { 5000, 5001,5002,5003,5004,5005,5006,5007,5008,5009,5010,5011,
        5012,5013,5014};


        for (int i = 0; i < numberOfTimes; i++)
        {
            if (InventoryIsFull())
            {
                break;
            }
            itemsInInventory.Add(new Item(itemsToDrop.RandomItem()));
        }
    }
    /// <summary>
    /// Same fill loop, drawing from thirteen IDs that cover both the 2000 and the 3000 ranges.
    /// </summary>
    void GiveRandomWeapons(int numberOfTimes)
    {
        int[] itemsToDrop = new int[] { 2000, 2001,2002,2003,2004,2005,2006,3000,3001,3002,3003,3004,3005 };


        for (int i = 0; i < numberOfTimes; i++)
        {
            if (InventoryIsFull())
            {
                break;
            }
            itemsInInventory.Add(new Item(itemsToDrop.RandomItem()));
        }
    }
    /// <summary>
    /// Same fill loop, drawing from ten IDs in the 6000 range.
    /// </summary>
    void GiveRandomMedFood(int numberOfTimes)
    {
        int[] itemsToDrop = new int[] { 6000, 6001, 6002, 6003, 6004, 6005, 6006, 6007, 6008, 6009 };


        for (int i = 0; i < numberOfTimes; i++)
        {
            if (InventoryIsFull())
            {
                break;
            }
            itemsInInventory.Add(new Item(itemsToDrop.RandomItem()));
        }
    }
    /// <summary>
    /// Same fill loop, drawing from seven IDs in the 6000 range.
    /// </summary>
    void GiveRandomSuppliesFromPlane(int numberOfTimes)
    {
        int[] itemsToDrop = new int[] { 6000, 6001, 6002, 6003, 6004, 6005, 6006 };


        for (int i = 0; i < numberOfTimes; i++)
        {
            if (InventoryIsFull())
            {
                break;
            }
            itemsInInventory.Add(new Item(itemsToDrop.RandomItem()));
        }
    }


    


    /// <summary>
    /// Fills every free slot with a random pick from six resource IDs, playing the found-item sound
    /// once per item. For example, capacity 10 with 7 items held adds 3 items.
    /// </summary>
    public void GetRandomResourcesFromRob()
    {
        // The free space is worked out once, before the loop. If the group is already over
        // capacity, the value is negative and nothing is added.
        var maxCarry = GetMaxCarryValue() - itemsInInventory.Count;


        for (int i = maxCarry; i > 0; i--)
        {
            gameManager.itemFoundSound.Play();
            Item itemToGive = new List<Item>() { new Item(1001), new Item(1002), new Item(1003), new Item(1004), new Item(1005), new Item(1006) }.RandomItem();
            itemsInInventory.Add(itemToGive);
        }
    }
    /// <summary>
    /// Steps down by 2, so it adds about half the free space, rounded up. For example, 5 free slots
    /// run with i at 5, 3 and 1, which adds 3 items from the ten supply IDs.
    /// </summary>
    public void GetRandomSuppliesFromRob()
    {
        var maxCarry = GetMaxCarryValue() - itemsInInventory.Count;


        for (int i = maxCarry; i > 0; i -= 2)
        {
            gameManager.itemFoundSound.Play();
            Item itemToGive = new List<Item>() { new Item(6000), new Item(6002), new Item(6003), new Item(6001), new Item(6004), new Item(6005), new Item(6006), new Item(6007), new Item(6008), new Item(6009) }.RandomItem();
            itemsInInventory.Add(itemToGive);
        }
    }

}
