/*
 * Handles a character group's items and party queries. ConsumeItem updates statistics counters,
 * then routes an item ID to one of three paths: a cure, a virus prompt, or normal consumption.
 * Normal consumption uses ConsumeBuffed when certain perks are present, then refreshes health and
 * stats UI. InfectCharacter marks body-part infection, and the perk queries check alive characters
 * for a given perk number. The Give methods pick an Item at random from fixed lists, where
 * repeated entries raise the odds, and append it to itemsInInventory. Some of them also top up
 * ammo stacks of ID 100 through InsertAmmo, which caps each stack at 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gamelogic;
using UnityEngine;
using UnityEngine.UI;

public partial class CharacterGroup : MonoBehaviour {

    /// <summary>
    /// Hits each character whose health is above 1 once. The int overload of Random.Range excludes
    /// its upper bound, so damage runs from 1 to currentHealth - 1. For example, health 5 gives a
    /// hit of 1 to 4, always smaller than the health it was drawn against. Characters at 1 HP or
    /// lower take no hit at all.
    /// </summary>
    public void GetHitAfterPlaneCrash() {
        for (int i = 0; i < listOfCharacters.Count; i++) {
            if (listOfCharacters[i].currentHealth > 1) {
                listOfCharacters[i].GetHit(UnityEngine.Random.Range(1, listOfCharacters[i].currentHealth));
            }
        }
    }

    /// <summary>
    /// Applies item ItemID to the character at index characterConsuming in listOfCharacters.
    /// Statistics counters are updated first, for every ID. After that, 6011 and 6012 take their
    /// own branches and never reach Consume. Every other ID builds an Item and goes through Consume
    /// or ConsumeBuffed.
    /// </summary>
    public void ConsumeItem(int characterConsuming, int ItemID) {
        // These counters run before any early return, so ID 6002 is still counted as consumed even
        // though its branch below returns before Consume.
        if (ItemID == 6004 || ItemID == 6005 || ItemID == 6000) {
            gameManager.IncreaseTotalCannedFoodConsumed();
        }

        if (ItemID == 6002) {
            gameManager.IncreaseTotalAdrenalieConsumed();
        }

        if (ItemID == 6006 || ItemID == 6007 || ItemID == 6008 || ItemID == 6009) {
            gameManager.IncreaseTotalFarmedFoodConsumed();
        }

        if (ItemID == 6011) {
            // For 6011 the achievement is set, the character gains perk 23 and loses its
            // infection. The method then returns, skipping Consume and the stats panel flashes
            // further down.
            gameManager.GetComponent<SteamAchievements>().SetUnlockAchievement("use_cure");
            listOfCharacters[characterConsuming].GetPerkList().Add(23);
            listOfCharacters[characterConsuming].RemoveInfectionZ();
            return;
        }

        else if (ItemID == 6012) {
            // For 6012, a character without perk 23 only gets the virus panel opened. A character
            // that already has perk 23 leaves this branch with no effect, because the consume path
            // lives only in the final else.
            if (!listOfCharacters[characterConsuming].GetPerkList().Contains(23)) {
                gameManager.OpenInjectZVirusPanel();
                return;
            }

        } else {
            // This Item is built from the ID only to read its properties, the ID and the HP
            // restore amount. It is not added to or taken from any inventory here.
            Item thisItem = new Item(ItemID);
            // ID 6002 becomes one extra action point instead of being consumed. The corner label
            // is written directly, RefreshActionPointsUI runs, and the method returns before
            // Consume or any panel flash.
            if (thisItem.GetItemID() == 6002) {
                actionPoints = actionPoints + 1;
                gameManager.CharacterUI_ContainerCorner.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "" + actionPoints;
                RefreshActionPointsUI();
                return;
            }

            // If any alive character has perk 55 or perk 65, the consumer goes through
            // ConsumeBuffed instead of Consume. The null check on selectedCharacterGroup must come
            // first, since calling Equals on a null reference would throw. The health effect is
            // shown only while this group is the selected one.
            if (HasNurse() || HasChef()) {
                listOfCharacters[characterConsuming].ConsumeBuffed(ItemID);
                if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(this.gameObject)) {
                    gameManager.SetHealthEffectOnThisChar(characterConsuming);
                }
            } else {
                listOfCharacters[characterConsuming].Consume(ItemID);
                if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(this.gameObject)) {
                    gameManager.SetHealthEffectOnThisChar(characterConsuming);
                }
            }

            // The flash runs only while the stats panel is active. It finds its target by fixed
            // child indexes (4, then 4), so reordering the panel's children breaks this lookup.
            if (ItemID == 6003 || ItemID == 6001 || ItemID == 6010) {
                if (gameManager.characterStatsPanel.active) {
                    gameManager.characterStatsPanel.transform.GetChild(4).transform.GetChild(4).GetComponent<FlashingScript>().AnimationFadeIn();
                }
            }

            // Food IDs flash two panel entries, children 4/4 and 5/4, whereas the three IDs above
            // flash only the first.
            if (ItemID == 6000 || ItemID == 6004 || ItemID == 6005 || ItemID == 6006 ||
                ItemID == 6007 || ItemID == 6008 || ItemID == 6009) {
                if (gameManager.characterStatsPanel.active) {
                    gameManager.characterStatsPanel.transform.GetChild(4).transform.GetChild(4).GetComponent<FlashingScript>().AnimationFadeIn();
                    gameManager.characterStatsPanel.transform.GetChild(5).transform.GetChild(4).GetComponent<FlashingScript>().AnimationFadeIn();
                }
            }

            // ID 6010 also calls RestoreHP with the item's restore value for every index in
            // listOfCharacters. This happens after Consume or ConsumeBuffed has already run for
            // the consumer.
            if (ItemID == 6010) {
                for (int i = 0; i < listOfCharacters.Count; i++) {
                    RestoreHP(i, thisItem.GetHpRestore());
                }
            }
        }
    }

    /// <summary>
    /// charPart 0 to 5 sets the head, torso, left arm, right arm, left leg or right leg flag. Any
    /// other value sets no flag, but the lines after still run.
    /// </summary>
    public void InfectCharacter(int charNumber, int charPart) {
        if (charPart == 0) {
            listOfCharacters[charNumber].InfectedInTheHead = true;
        } else if (charPart == 1) {
            listOfCharacters[charNumber].InfectedInTheTorso = true;
        } else if (charPart == 2) {
            listOfCharacters[charNumber].InfectedInTheLeftArm = true;
        } else if (charPart == 3) {
            listOfCharacters[charNumber].InfectedInTheRightArm = true;
        } else if (charPart == 4) {
            listOfCharacters[charNumber].InfectedInTheLeftLeg = true;
        } else if (charPart == 5) {
            listOfCharacters[charNumber].InfectedInTheRightLeg = true;
        }

        // Set to 1 on every call, so re-infecting an already infected character restarts its
        // count.
        listOfCharacters[charNumber].TurnsInfected = 1;

        // The notification is tied to this group's GameObject and carries the character's name,
        // female flag and ID. The sound and warning sign follow unconditionally.
        gameManager.SetNotificationWasInfected(this.gameObject, listOfCharacters[charNumber].CharacterName, listOfCharacters[charNumber].GetIsFemale(), listOfCharacters[charNumber].characterID);
        gameManager.GetSoundWhenBittenByZombie();
        characterWarningSign.SetActive(true);
    }

    /// <summary>
    /// Each of these perk queries scans only the characters returned by ListOfAliveCharacters and
    /// stops at the first one holding the perk, here perk 11. It returns false for a group with no
    /// alive characters.
    /// </summary>
    public bool HasButcherPerkSomeone() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(11)) {
                return true;
            }
        }
        return false;
    }

    //Doctor
    public bool HasDoctor() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(51)) {
                return true;
            }
        }
        return false;
    }

    public bool HasAnElectrician() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(53)) {
                return true;
            }
        }
        return false;
    }

    public bool HasPolitician() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(61)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Perk 50 is also the first of the two conditions CharacterIsFullPolice requires.
    /// </summary>
    public bool HasPolice() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(50)) {
                return true;
            }
        }
        return false;
    }

    public bool HasPsychologist() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(54)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Together with HasChef, this decides in ConsumeItem whether consumption uses ConsumeBuffed.
    /// </summary>
    public bool HasNurse() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(55)) {
                return true;
            }
        }
        return false;
    }

    public bool HasMechanic() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(60)) {
                return true;
            }
        }
        return false;
    }

    public bool HasArchitect() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(63)) {
                return true;
            }
        }
        return false;
    }

    public bool HasChef() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(65)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// HasPhilosopher checks alive characters only, while GetPhilosopherPos below scans every
    /// character regardless of health.
    /// </summary>
    public bool HasPhilosopher() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].GetPerkList().Contains(59)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first index in listOfCharacters whose perk list holds 59. When nobody has it,
    /// the result is 0, the same value as a match at index 0.
    /// </summary>
    public int GetPhilosopherPos() {
        for (int i = 0; i < listOfCharacters.Count; i++) {
            if (listOfCharacters[i].GetPerkList().Contains(59)) {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Works like GetPhilosopherPos but for perk 61, also returning 0 when nobody matches.
    /// </summary>
    public int GetPoliticianPos() {
        for (int i = 0; i < listOfCharacters.Count; i++) {
            if (listOfCharacters[i].GetPerkList().Contains(61)) {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// IDs 101 and 102 are the two throwable item IDs, matching the pair offered by
    /// GIveRandomThrowable.
    /// </summary>
    public bool HasAnyThrowableItem() {
        for (int i = 0; i < itemsInInventory.Count; i++) {
            if (itemsInInventory[i].GetItemID() == 101 || itemsInInventory[i].GetItemID() == 102) {
                return true;
            }
        }

        return false;
    }

    public bool HasGrenades() {
        for (int i = 0; i < itemsInInventory.Count; i++) {
            if (itemsInInventory[i].GetItemID() == 101) {
                return true;
            }
        }

        return false;
    }

    public bool HasMolotov() {
        for (int i = 0; i < itemsInInventory.Count; i++) {
            if (itemsInInventory[i].GetItemID() == 102) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Counts inventory entries with ID 101. Each entry adds one whatever its GetQuantity value is.
    /// </summary>
    public int GetNumberOfGrenades() {
        int i = 0;
        for (int y = 0; y < itemsInInventory.Count; y++) {
            if (itemsInInventory[y].GetItemID() == 101) {
                i++;
            }
        }

        return i;
    }

    /// <summary>
    /// Counts entries with ID 102 in the same way, one per entry.
    /// </summary>
    public int GetNumberOfMolotov() {
        int i = 0;
        for (int y = 0; y < itemsInInventory.Count; y++) {
            if (itemsInInventory[y].GetItemID() == 102) {
                i++;
            }
        }

        return i;
    }

    /// <summary>
    /// Both checks must hold: perk 50 alone, or the equipment alone, gives false.
    /// </summary>
    public bool CharacterIsFullPolice(CharacterStats thisCharacter) {
        if (thisCharacter.GetPerkList().Contains(50) && thisCharacter.HasPoliceEquipmentEquipped()) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same pattern with perk 56 and the military equipment check.
    /// </summary>
    public bool CharacterIsFullMilitary(CharacterStats thisCharacter) {
        if (thisCharacter.GetPerkList().Contains(56) && thisCharacter.HasMilitaryEquipmentEquipped()) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Applies only while the group stands on a player encampment cell. It then scans every
    /// character, without filtering by health, for the watching job and a weapon of ID 3005. The
    /// weapon null test comes first so GetItemID is never called on an empty slot.
    /// </summary>
    public bool HasSnipperOnAWatchTower() {
        if (mapGenerator.IsPointPlayerEncampment(currentPositionCell)) {
            for (int i = 0; i < listOfCharacters.Count; i++) {
                if (listOfCharacters[i].EquipmentWeaponItem != null && listOfCharacters[i].currentJob == CharacterStats.Job.watching &&
                    listOfCharacters[i].EquipmentWeaponItem.GetItemID() == 3005) {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Does nothing unless some alive character is exploring. Otherwise it picks one explorer at
    /// random and rolls Random.Range(0, 7), giving seven equally likely cases 0 to 6. Each case
    /// sets its message before applying health, morale or hunger effects.
    /// </summary>
    public void SetRandomExploringMessageEvent() {
        if (HasAnyCharacterExploring()) {
            int damage = 0;
            CharacterStats thisCharacter = GetListOfCharactersExploring().RandomItem();
            switch (UnityEngine.Random.Range(0, 7)) {
                case 0:
                    gameManager.SetMessageExploringEventSneakZombie(thisCharacter);
                    break;
                case 1:
                    damage = 0;
                    // Damage is 0 to 2 only when health is above 2; at 2 HP or lower the damage
                    // stays 0. The message receives the damage value before GetHit applies it.
                    if (thisCharacter.currentHealth > 2) {
                        damage = UnityEngine.Random.Range(0, 3);
                    }
                    gameManager.SetMessageExploringEventKillZombie(damage, thisCharacter);
                    thisCharacter.GetHit(damage);
                    break;
                case 2:
                    gameManager.SetMessageExploringEventsSipCheapSoda(thisCharacter);
                    gameManager.drinkSound.Play();
                    // SetMorale takes an index, so the picked CharacterStats is turned back into
                    // its list position with GetCharacterPos.
                    SetMorale(1, GetCharacterPos(thisCharacter));
                    break;
                case 3:
                    gameManager.SetMessageExploringEventsSipPremiumSoda(thisCharacter);
                    gameManager.drinkSound.Play();
                    // This overload of RestoreHP takes the CharacterStats object rather than an
                    // index and restores 1.
                    RestoreHP(thisCharacter, 1);
                    SetMorale(2, GetCharacterPos(thisCharacter));
                    break;
                case 4:
                    gameManager.SetMessageExploringEventsSipWine(thisCharacter);
                    gameManager.drinkSound.Play();
                    SetMorale(3, GetCharacterPos(thisCharacter));
                    break;
                case 5:
                    damage = 0;
                    if (thisCharacter.currentHealth > 2) {
                        damage = UnityEngine.Random.Range(0, 3);
                    }
                    // The same damage rule as case 1 applies, plus a morale loss of 1.
                    gameManager.SetMessageExploringEventsOpenCloset(damage, thisCharacter);
                    thisCharacter.GetHit(damage);
                    SetMorale(-1, GetCharacterPos(thisCharacter));
                    break;
                case 6:
                    gameManager.PlayRandomEatSound();
                    gameManager.SetMessageExploringEventChocolateBar(thisCharacter);
                    SetMorale(3, GetCharacterPos(thisCharacter));
                    // This is the only event that changes hunger, restoring 20 alongside a morale
                    // gain of 3.
                    thisCharacter.RestoreHunger(20);
                    break;
            }
        }
    }

    /// <summary>
    /// Acts as the guard that keeps the list from GetListOfCharactersExploring non-empty before
    /// SetRandomExploringMessageEvent picks from it. Both use the same alive-and-exploring test.
    /// </summary>
    private bool HasAnyCharacterExploring() {
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].currentJob == CharacterStats.Job.exploring) {
                return true;
            }
        }
        return false;
    }

    private List<CharacterStats> GetListOfCharactersExploring() {
        List<CharacterStats> exploringCharacters = new List<CharacterStats>();
        for (int i = 0; i < ListOfAliveCharacters().Count; i++) {
            if (ListOfAliveCharacters()[i].currentJob == CharacterStats.Job.exploring) {
                exploringCharacters.Add(ListOfAliveCharacters()[i]);
            }
        }
        return exploringCharacters;
    }

    /// <summary>
    /// Returns a list index, not the ID, or -1 when no character carries withID.
    /// </summary>
    public int GetCharacterWithId(int withID) {
        for (int i = 0; i < listOfCharacters.Count; i++) {
            if (listOfCharacters[i].characterID == withID) {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// A character counts as alive when currentHealth &gt; 0. Returns -1 when the list is empty or
    /// nobody is alive, otherwise one qualifying index at random.
    /// </summary>
    public int ReturnRandomAliveCharIndex() {
        List<int> posibilities = new List<int>();
        for (int i = 0; i < listOfCharacters.Count; i++) {
            if (listOfCharacters[i].currentHealth > 0) {
                posibilities.Add(i);
            }
        }

        if (posibilities.Count == 0) {
            return -1;
        }

        return posibilities.RandomItem();
    }

    /// <summary>
    /// Matches health of exactly 1 only; characters at 0 or below don't count.
    /// </summary>
    public bool HasCharacterWith1hp() {
        for (int i = 0; i < GetListOfCharacters().Count; i++) {
            if (GetListOfCharacters()[i].currentHealth == 1) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A character qualifies with HungryLevel of 40 or lower while alive.
    /// </summary>
    public bool HasCharacterWithHunger() {
        for (int i = 0; i < GetListOfCharacters().Count; i++) {
            if (GetListOfCharacters()[i].HungryLevel <= 40 && GetListOfCharacters()[i].currentHealth > 0) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Draws at random among the indexes with exactly 1 HP, or returns -1 when there are none.
    /// </summary>
    public int GetRandomCharacterWith1hp() {

        List<int> possibleHP = new List<int>();
        for (int i = 0; i < listOfCharacters.Count; i++) {
            if (listOfCharacters[i].currentHealth == 1) {
                possibleHP.Add(i);
            }
        }

        if (possibleHP.Count == 0) {
            return -1;
        }
        return possibleHP.RandomItem();
    }

    public int GetRandomCharacterWithHunger() {
        List<int> possibleHungry = new List<int>();
        for (int i = 0; i < listOfCharacters.Count; i++) {
            // The hunger threshold here is 20, stricter than the 40 in HasCharacterWithHunger. For
            // example, a single alive character at HungryLevel 30 makes that method return true
            // while this one returns -1.
            if (listOfCharacters[i].currentHealth > 0 && GetListOfCharacters()[i].HungryLevel <= 20) {
                possibleHungry.Add(i);
            }
        }

        if (possibleHungry.Count == 0) {
            return -1;
        }

        return possibleHungry.RandomItem();
    }

    /// <summary>
    /// Maps an item's category to a code from 0 to 6, which the Give methods pass back to their
    /// callers. Any category not listed, for example isAmmo, falls to the default 0, the same code
    /// as melee.
    /// </summary>
    int returnTypeOfItem(Item item) {
        Item thisItem = item;
        switch (thisItem.GetTypeOfItem()) {
            case Item.TypeOfItem.isMelee:
                return 0;
            case Item.TypeOfItem.isArmor:
                return 1;
            case Item.TypeOfItem.isAccessory:
                return 2;
            case Item.TypeOfItem.isMedicalConsumable:
                return 3;
            case Item.TypeOfItem.isResource:
                return 4;
            case Item.TypeOfItem.isFood:
                return 5;
            case Item.TypeOfItem.isFireArm:
                return 6;

            default:
                return 0;
        }
    }

    /// <summary>
    /// Merges ammo into existing stacks of ID 100, capping each at 100 and carrying the rest
    /// forward. For example, with stacks of 80 and 95, inserting 30 works like this: 80 + 30 = 110
    /// sets the first stack to 100 and carries 10. Then 95 + 10 = 105 sets the second to 100 and
    /// carries 5. A new stack of 5 is then appended. Once the carry reaches 0, later stacks are
    /// rewritten with their own quantity and stay unchanged. No inventory-full check is made here.
    /// </summary>
    private void InsertAmmo(Item ammoToInsert) {
        int totalQuantity = ammoToInsert.GetQuantity();
        for (int i = 0; i < itemsInInventory.Count; i++) {
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAmmo && itemsInInventory[i].GetItemID() == 100) {
                if (itemsInInventory[i].GetQuantity() + totalQuantity > 100) {
                    totalQuantity = itemsInInventory[i].GetQuantity() + totalQuantity - 100;
                    itemsInInventory[i].NewQuantiy(100);
                } else if (itemsInInventory[i].GetQuantity() + totalQuantity <= 100) {
                    itemsInInventory[i].NewQuantiy(itemsInInventory[i].GetQuantity() + totalQuantity);
                    totalQuantity = 0;
                }
            }
        }

        // Only a positive leftover creates a new stack, so an exact fit adds no entry.
        if (totalQuantity > 0) {
            Item ammo = new Item(100);
            ammo.NewQuantiy(totalQuantity);
            itemsInInventory.Add(ammo);
        }
    }

    /// <summary>
    /// Plays the found sound, then picks one of 39 entries, each listed once and so each with odds
    /// of 1 in 39. No inventory-full check is made before adding, and no ammo is given. The return
    /// value is the category code from returnTypeOfItem.
    /// </summary>
    public int GiveRandomItem() {
        gameManager.itemFoundSound.Play();
        int randomValue = 0;
        List<Item> itemsPosibilities = new List<Item> {
            new Item(2000),
            new Item(2001),
            new Item(2002),
            new Item(2003),
            new Item(2004),
            new Item(2005),
            new Item(3000),
            new Item(3001),
            new Item(3002),
            new Item(3003),
            new Item(6001),
            new Item(6002),
            new Item(6003),
            new Item(6000),
            new Item(6004),
            new Item(6005),
            new Item(5000),
            new Item(5001),
            new Item(5002),
            new Item(5003),
            new Item(5004),
            new Item(5005),
            new Item(5006),
            new Item(5007),
            new Item(5008),
            new Item(5009),
            new Item(5010),
            new Item(5011),
            new Item(5012),
            new Item(4000),
            new Item(4001),
            new Item(4002),
            new Item(4003),
            new Item(4004),
            new Item(4005),
            new Item(4006),
            new Item(4007),
            new Item(4008),
            new Item(4009)
        };

        Item selectedItem = itemsPosibilities.RandomItem();

        itemsInInventory.Add(selectedItem);
        randomValue = returnTypeOfItem(selectedItem);

        return randomValue;
    }

    /// <summary>
    /// This and the three methods after it each add one fixed item, then set a matching message.
    /// The item is added before the message is set.
    /// </summary>
    public void GiveMilitaryCodes() {
        Item militaryCodeItem = new Item(1008);

        itemsInInventory.Add(militaryCodeItem);
        gameManager.SetMessageRecoveryMilitaryCodes();
    }

    public void GiveZResearchInformation() {
        Item zResearchInformationItem = new Item(1010);
        itemsInInventory.Add(zResearchInformationItem);
        gameManager.SetMessageRecoveryZResearchInformation();
    }

    public void GiveAdvancedRadioTransmitter() {
        Item advancedRadioTrasnmitter = new Item(1007);

        itemsInInventory.Add(advancedRadioTrasnmitter);
        gameManager.SetMessageRecoveryRadioTransmitter();
    }

    public void GiveSatelliteDish() {
        Item satelliteDish = new Item(1009);

        itemsInInventory.Add(satelliteDish);
        gameManager.SetMessageRecoverySatDish();
    }

    /// <summary>
    /// Picks uniformly from 14 entries, so each has odds of 1 in 14, and adds the pick regardless
    /// of space. Ammo of 2 to 14 rounds follows only when the inventory is not full.
    /// </summary>
    public int GiveRandomWeaponToGroup() {
        int randomValue = 0;
        List<Item> gunPosibilities = new List<Item> {
                new Item(2000),
                new Item(2001),
                new Item(2002),
                new Item(2003),
                new Item(2004),
                new Item(2005),
                new Item(3000),
                new Item(3001),
                new Item(3002),
                new Item(3003),
                new Item(3004),
                new Item(101),
                new Item(102)
            ,new Item(104)
            };

        Item selectedWeapon = gunPosibilities.RandomItem();
        itemsInInventory.Add(selectedWeapon);

        // This check runs after the weapon has been added, so the weapon's own slot can be what
        // fills the inventory and blocks the ammo.
        if (InventoryIsFull() == false) {
            Item ammo = new Item(100);
            ammo.NewQuantiy(UnityEngine.Random.Range(2, 15));
            InsertAmmo(ammo);
        }

        randomValue = returnTypeOfItem(selectedWeapon);

        return randomValue;
    }

    /// <summary>
    /// Always adds ID 3005, with no ammo and no randomness, and returns its category code.
    /// </summary>
    public int GiveSniperRifle() {
        int randomValue = 0;

        Item selectedWeapon = new Item(3005);
        itemsInInventory.Add(selectedWeapon);
        randomValue = returnTypeOfItem(selectedWeapon);

        return randomValue;
    }

    /// <summary>
    /// Inserts 100 rounds through InsertAmmo without an inventory-full check, filling partial
    /// stacks before a new stack is created.
    /// </summary>
    public void GiveAmmo() {
        Item ammo = new Item(100);
        ammo.NewQuantiy(100);
        InsertAmmo(ammo);
    }

    /// <summary>
    /// Adds ID 101 or 102, each with odds of one half.
    /// </summary>
    public void GIveRandomThrowable() {
        List<Item> throwablePossibilities = new List<Item> {
            new Item(101),
            new Item(102)
        };

        Item selectedWeapon = throwablePossibilities.RandomItem();
        itemsInInventory.Add(selectedWeapon);
    }

    /// <summary>
    /// The repeats set the weights: 2000 has 3 in 10, 2001 has 2 in 10, and 2002 to 2006 have 1 in
    /// 10 each.
    /// </summary>
    public int GiveRandomMeleeWeapon() {
        int randomValue = 0;
        List<Item> gunPosibilities = new List<Item> {
            new Item(2000),
            new Item(2000),
            new Item(2000),
            new Item(2001),
            new Item(2001),
            new Item(2002),
            new Item(2003),
            new Item(2004),
            new Item(2005),
            new Item(2006)
        };

        Item selectedWeapon = gunPosibilities.RandomItem();
        itemsInInventory.Add(selectedWeapon);
        randomValue = returnTypeOfItem(selectedWeapon);

        return randomValue;
    }

    /// <summary>
    /// Thirty-two entries with the weights 2000-series aside: 3000 has 10/32, 3001 8/32, 3002 6/32,
    /// 3003 4/32, 3004 3/32 and 3005 only 1/32, about 3 percent.
    /// </summary>
    public int GiveRandomFirearm() {
        int randomValue = 0;
        List<Item> gunPosibilities = new List<Item> {
            new Item(3000),
            new Item(3000),
            new Item(3000),
            new Item(3000),
            new Item(3000),
            new Item(3000),
            new Item(3000),
            new Item(3000),
            new Item(3000),
            new Item(3000),
            new Item(3001),
            new Item(3001),
            new Item(3001),
            new Item(3001),
            new Item(3001),
            new Item(3001),
            new Item(3001),
            new Item(3001),
            new Item(3002),
            new Item(3002),
            new Item(3002),
            new Item(3002),
            new Item(3002),
            new Item(3002),
            new Item(3003),
            new Item(3003),
            new Item(3003),
            new Item(3003),
            new Item(3004),
            new Item(3004),
            new Item(3004),
            new Item(3005)//Sniper
        };

        Item selectedWeapon = gunPosibilities.RandomItem();
        itemsInInventory.Add(selectedWeapon);

        if (InventoryIsFull() == false) {
            Item ammo = new Item(100);
            // Random.Range(1, 9) gives 1 to 8 rounds, added only if the new weapon left room.
            ammo.NewQuantiy(UnityEngine.Random.Range(1, 9));
            InsertAmmo(ammo);
        }

        randomValue = returnTypeOfItem(selectedWeapon);

        return randomValue;
    }

    /// <summary>
    /// Three medical IDs, each with odds of one third. Of these, 6002 turns into an action point in
    /// ConsumeItem.
    /// </summary>
    public void GiveRandomMedical() {
        List<Item> medicalPosibilities = new List<Item>();
        medicalPosibilities.Add(new Item(6001));
        medicalPosibilities.Add(new Item(6002));
        medicalPosibilities.Add(new Item(6003));

        Item selectedMedical = medicalPosibilities.RandomItem();
        itemsInInventory.Add(selectedMedical);
    }

    /// <summary>
    /// These are the three IDs that ConsumeItem counts as canned food, each with odds of one third.
    /// </summary>
    public void GiveRandomFood() {
        List<Item> medicalPosibilities = new List<Item>();
        medicalPosibilities.Add(new Item(6000));
        medicalPosibilities.Add(new Item(6004));
        medicalPosibilities.Add(new Item(6005));

        Item selectedMedical = medicalPosibilities.RandomItem();
        itemsInInventory.Add(selectedMedical);
    }

    /// <summary>
    /// Twelve accessories, 5000 to 5012 without 5003, each with odds of 1 in 12.
    /// </summary>
    public void GiveRandomAcessory() {
        List<Item> acessoryPosibilities = new List<Item>();
        acessoryPosibilities.Add(new Item(5000));
        acessoryPosibilities.Add(new Item(5001));
        acessoryPosibilities.Add(new Item(5002));
        acessoryPosibilities.Add(new Item(5004));
        acessoryPosibilities.Add(new Item(5005));
        acessoryPosibilities.Add(new Item(5006));
        acessoryPosibilities.Add(new Item(5007));
        acessoryPosibilities.Add(new Item(5008));
        acessoryPosibilities.Add(new Item(5009));
        acessoryPosibilities.Add(new Item(5010));
        acessoryPosibilities.Add(new Item(5011));
        acessoryPosibilities.Add(new Item(5012));

        Item selectedMedical = acessoryPosibilities.RandomItem();
        itemsInInventory.Add(selectedMedical);
    }

    /// <summary>
    /// Four special accessories, each with odds of one quarter.
    /// </summary>
    public void GiveRandomSpecialAcessories() {
        List<Item> accessoryPosibilities = new List<Item>();
        accessoryPosibilities.Add(new Item(5018));
        accessoryPosibilities.Add(new Item(5022));
        accessoryPosibilities.Add(new Item(5023));
        accessoryPosibilities.Add(new Item(5027));

        Item selectedAccesory = accessoryPosibilities.RandomItem();
        itemsInInventory.Add(selectedAccesory);
    }

    public void GiveSpecialCloth() {
        itemsInInventory.Add(new Item(4010));
    }

    /// <summary>
    /// Clothes 4000 to 4009, each with odds of 1 in 10.
    /// </summary>
    public void GiveRandomCloth() {
        List<Item> clothPosibilities = new List<Item>();
        clothPosibilities.Add(new Item(4000));
        clothPosibilities.Add(new Item(4001));
        clothPosibilities.Add(new Item(4002));
        clothPosibilities.Add(new Item(4003));
        clothPosibilities.Add(new Item(4004));
        clothPosibilities.Add(new Item(4005));
        clothPosibilities.Add(new Item(4006));
        clothPosibilities.Add(new Item(4007));
        clothPosibilities.Add(new Item(4008));
        clothPosibilities.Add(new Item(4009));

        Item selectedMedical = clothPosibilities.RandomItem();
        itemsInInventory.Add(selectedMedical);
    }

    /// <summary>
    /// Every ID appears exactly twice among ten entries, so 1001 to 1005 each keep odds of 1 in 5.
    /// </summary>
    public void GiveRandomLimitedResources() {
        List<Item> resourcePosibilities = new List<Item>();
        resourcePosibilities.Add(new Item(1001));
        resourcePosibilities.Add(new Item(1001));
        resourcePosibilities.Add(new Item(1002));
        resourcePosibilities.Add(new Item(1002));
        resourcePosibilities.Add(new Item(1003));
        resourcePosibilities.Add(new Item(1003));
        resourcePosibilities.Add(new Item(1004));
        resourcePosibilities.Add(new Item(1005));
        resourcePosibilities.Add(new Item(1004));
        resourcePosibilities.Add(new Item(1005));

        Item selectedResource = resourcePosibilities.RandomItem();
        itemsInInventory.Add(selectedResource);
    }

    /// <summary>
    /// Seventeen entries: 1002 to 1005 appear twice each (2/17), and 1100 to 1108 once each (1/17).
    /// </summary>
    public void GiveRandomPowerPlantResource() {
        List<Item> resourcePosibilities = new List<Item>();
        resourcePosibilities.Add(new Item(1002));
        resourcePosibilities.Add(new Item(1003));
        resourcePosibilities.Add(new Item(1004));
        resourcePosibilities.Add(new Item(1005));
        resourcePosibilities.Add(new Item(1002));
        resourcePosibilities.Add(new Item(1003));
        resourcePosibilities.Add(new Item(1004));
        resourcePosibilities.Add(new Item(1005));

        resourcePosibilities.Add(new Item(1100));
        resourcePosibilities.Add(new Item(1101));
        resourcePosibilities.Add(new Item(1102));
        resourcePosibilities.Add(new Item(1103));
        resourcePosibilities.Add(new Item(1104));
        resourcePosibilities.Add(new Item(1105));
        resourcePosibilities.Add(new Item(1106));
        resourcePosibilities.Add(new Item(1107));
        resourcePosibilities.Add(new Item(1108));

        Item selectedResource = resourcePosibilities.RandomItem();
        itemsInInventory.Add(selectedResource);
    }

    /// <summary>
    /// Two clothes, each with odds of one half.
    /// </summary>
    public void GiveRandomPowerPlantCloth() {
        List<Item> clothPosibilities = new List<Item>();
        clothPosibilities.Add(new Item(4001));
        clothPosibilities.Add(new Item(4005));

        Item selectedMedical = clothPosibilities.RandomItem();
        itemsInInventory.Add(selectedMedical);
    }

    /// <summary>
    /// Five accessories, each with odds of 1 in 5.
    /// </summary>
    public void GiveRandomPowerPlantAcessory() {
        List<Item> acessoryPosibilities = new List<Item>();
        acessoryPosibilities.Add(new Item(5001));
        acessoryPosibilities.Add(new Item(5005));
        acessoryPosibilities.Add(new Item(5006));
        acessoryPosibilities.Add(new Item(5012));
        acessoryPosibilities.Add(new Item(5028));

        Item selectedMedical = acessoryPosibilities.RandomItem();
        itemsInInventory.Add(selectedMedical);
    }

    /// <summary>
    /// Twenty-one entries: 1001 to 1006 appear twice each (2/21), and 1100 to 1108 once each
    /// (1/21).
    /// </summary>
    public void GiveRandomResources() {
        List<Item> resourcePosibilities = new List<Item>();
        resourcePosibilities.Add(new Item(1001));
        resourcePosibilities.Add(new Item(1002));
        resourcePosibilities.Add(new Item(1003));
        resourcePosibilities.Add(new Item(1004));
        resourcePosibilities.Add(new Item(1005));
        resourcePosibilities.Add(new Item(1006));
        resourcePosibilities.Add(new Item(1001));
        resourcePosibilities.Add(new Item(1002));
        resourcePosibilities.Add(new Item(1003));
        resourcePosibilities.Add(new Item(1004));
        resourcePosibilities.Add(new Item(1005));
        resourcePosibilities.Add(new Item(1006));

        resourcePosibilities.Add(new Item(1100));
        resourcePosibilities.Add(new Item(1101));
        resourcePosibilities.Add(new Item(1102));
        resourcePosibilities.Add(new Item(1103));
        resourcePosibilities.Add(new Item(1104));
        resourcePosibilities.Add(new Item(1105));
        resourcePosibilities.Add(new Item(1106));
        resourcePosibilities.Add(new Item(1107));
        resourcePosibilities.Add(new Item(1108));

        Item selectedResource = resourcePosibilities.RandomItem();
        itemsInInventory.Add(selectedResource);
    }

    /// <summary>
    /// Unlike the other Give methods, this returns the chosen item ID rather than a category code.
    /// The four IDs are the ones ConsumeItem counts as farmed food.
    /// </summary>
    public int GiveRandomFarmedFood() {
        List<int> resourcePosibilities = new List<int>();
        resourcePosibilities.Add(6006);
        resourcePosibilities.Add(6007);
        resourcePosibilities.Add(6008);
        resourcePosibilities.Add(6009);

        int randomValue = resourcePosibilities.RandomItem();
        itemsInInventory.Add(new Item(randomValue));

        return randomValue;
    }

    #region buildings

    /// <summary>
    /// The building pickers below follow the same pattern without the found sound. Seven clothes
    /// here, each with odds of 1 in 7.
    /// </summary>
    private void GivePossibleApartmentCloths() {
        List<Item> resourcePosibilities = new List<Item>();
        resourcePosibilities.Add(new Item(4000));
        resourcePosibilities.Add(new Item(4001));
        resourcePosibilities.Add(new Item(4002));
        resourcePosibilities.Add(new Item(4005));
        resourcePosibilities.Add(new Item(4006));
        resourcePosibilities.Add(new Item(4007));
        resourcePosibilities.Add(new Item(4009));

        Item selectedWeapon = resourcePosibilities.RandomItem();
        itemsInInventory.Add(selectedWeapon);
    }

    /// <summary>
    /// Twenty-two entries, 5000 to 5012 plus nine others, each with odds of 1 in 22.
    /// </summary>
    private void GivePossibleApartmentAcessory() {
        List<Item> resourcePosibilities = new List<Item>();
        resourcePosibilities.Add(new Item(5000));
        resourcePosibilities.Add(new Item(5001));
        resourcePosibilities.Add(new Item(5002));
        resourcePosibilities.Add(new Item(5003));
        resourcePosibilities.Add(new Item(5004));
        resourcePosibilities.Add(new Item(5005));
        resourcePosibilities.Add(new Item(5006));
        resourcePosibilities.Add(new Item(5007));
        resourcePosibilities.Add(new Item(5008));
        resourcePosibilities.Add(new Item(5009));
        resourcePosibilities.Add(new Item(5010));
        resourcePosibilities.Add(new Item(5011));
        resourcePosibilities.Add(new Item(5012));

        resourcePosibilities.Add(new Item(5015));
        resourcePosibilities.Add(new Item(5016));
        resourcePosibilities.Add(new Item(5017));
        resourcePosibilities.Add(new Item(5019));
        resourcePosibilities.Add(new Item(5020));
        resourcePosibilities.Add(new Item(5021));
        resourcePosibilities.Add(new Item(5024));
        resourcePosibilities.Add(new Item(5025));
        resourcePosibilities.Add(new Item(5026));
        itemsInInventory.Add(resourcePosibilities.RandomItem());
    }

    /// <summary>
    /// Fifteen entries: 6001 has 4/15, 6002 4/15, 6003 5/15, and 5013 and 5014 have 1/15 each.
    /// </summary>
    private void GivePossibleMedicItemForMedicalFacilities() {
        List<Item> posibilities = new List<Item>();
        posibilities.Add(new Item(6001));
        posibilities.Add(new Item(6001));
        posibilities.Add(new Item(6001));
        posibilities.Add(new Item(6001));
        posibilities.Add(new Item(6002));
        posibilities.Add(new Item(6002));
        posibilities.Add(new Item(6002));
        posibilities.Add(new Item(6002));
        posibilities.Add(new Item(6003));
        posibilities.Add(new Item(6003));
        posibilities.Add(new Item(6003));
        posibilities.Add(new Item(6003));
        posibilities.Add(new Item(6003));
        posibilities.Add(new Item(5013));
        posibilities.Add(new Item(5014));

        itemsInInventory.Add(posibilities.RandomItem());
    }

    /// <summary>
    /// Four clothes, each with odds of one quarter.
    /// </summary>
    private void GivePossibleUtilityBuildingsCloth() {
        List<Item> posibilities = new List<Item>();
        posibilities.Add(new Item(4003));
        posibilities.Add(new Item(4004));
        posibilities.Add(new Item(4007));
        posibilities.Add(new Item(4008));

        itemsInInventory.Add(posibilities.RandomItem());
    }

    /// <summary>
    /// Twelve entries, each with odds of 1 in 12. Random.Range(10, 50) then adds 10 to 49 rounds
    /// through InsertAmmo, but only when the inventory is not full after the weapon.
    /// </summary>
    private int GivePossibleWeaponsUtilityBuildings() {
        int randomValue = 0;
        List<Item> gunPosibilities = new List<Item> {
            new Item(2000),
            new Item(2001),
            new Item(2002),
            new Item(2003),
            new Item(2004),
            new Item(2005),
            new Item(3000),
            new Item(3001),
            new Item(3002),
            new Item(101),
            new Item(102),
            new Item(104)
        };

        Item selectedWeapon = gunPosibilities.RandomItem();
        itemsInInventory.Add(selectedWeapon);

        if (InventoryIsFull() == false) {
            Item ammo = new Item(100);
            ammo.NewQuantiy(UnityEngine.Random.Range(10, 50));
            InsertAmmo(ammo);
        }

        randomValue = returnTypeOfItem(selectedWeapon);

        return randomValue;
    }

    /// <summary>
    /// Four clothes, each with odds of one quarter.
    /// </summary>
    private void GivePossibleMilitaryClothing() {
        List<Item> muitaryCloth = new List<Item>();
        muitaryCloth.Add(new Item(4002));
        muitaryCloth.Add(new Item(4005));
        muitaryCloth.Add(new Item(4006));
        muitaryCloth.Add(new Item(4008));

        itemsInInventory.Add(muitaryCloth.RandomItem());
    }

    /// <summary>
    /// Eight entries, each with odds of 1 in 8. The ammo entry is built on every call, even when it
    /// isn't picked.
    /// </summary>
    private void GivePossibleMilitaryAcessories() {
        List<Item> posibilities = new List<Item>();
        posibilities.Add(new Item(5000));
        posibilities.Add(new Item(5001));
        posibilities.Add(new Item(5002));
        posibilities.Add(new Item(5003));
        posibilities.Add(new Item(5006));
        posibilities.Add(new Item(5007));
        posibilities.Add(new Item(5010));
        Item ammo = new Item(100);
        ammo.NewQuantiy(UnityEngine.Random.Range(10, 50));
        // When picked, this 10 to 49 round stack is added directly, not through InsertAmmo, so it
        // becomes a separate entry instead of topping up existing stacks.
        posibilities.Add(ammo);

        itemsInInventory.Add(posibilities.RandomItem());
    }

    /// <summary>
    /// Always adds exactly one item of ID 1006.
    /// </summary>
    private void GivePossiblResearchResources() {
        itemsInInventory.Add(new Item(1006));
    }

    /// <summary>
    /// Three clothes, each with odds of one third.
    /// </summary>
    private void GiveRandomPrisonCloth() {
        List<Item> posibilities = new List<Item>();
        posibilities.Add(new Item(4000));
        posibilities.Add(new Item(4001));
        posibilities.Add(new Item(4002));

        itemsInInventory.Add(posibilities.RandomItem());
    }

    /// <summary>
    /// Two consumables, each with odds of one half.
    /// </summary>
    private void GiveRandomPrisonConsumable() {
        List<Item> posibilities = new List<Item>();
        posibilities.Add(new Item(6002));
        posibilities.Add(new Item(6003));

        itemsInInventory.Add(posibilities.RandomItem());
    }

    /// <summary>
    /// Five accessories, each with odds of 1 in 5.
    /// </summary>
    private void GiveRandomPrisonAccessory() {
        List<Item> posibilities = new List<Item>();
        posibilities.Add(new Item(5001));
        posibilities.Add(new Item(5005));
        posibilities.Add(new Item(5008));
        posibilities.Add(new Item(5010));
        posibilities.Add(new Item(5011));

        itemsInInventory.Add(posibilities.RandomItem());
    }

    /// <summary>
    /// Five clothes, each with odds of 1 in 5.
    /// </summary>
    private void GiveRandomFactoryCloth() {
        List<Item> posibilities = new List<Item>();
        posibilities.Add(new Item(4000));
        posibilities.Add(new Item(4001));
        posibilities.Add(new Item(4004));
        posibilities.Add(new Item(4005));
        posibilities.Add(new Item(4007));

        itemsInInventory.Add(posibilities.RandomItem());
    }

    #endregion
}
