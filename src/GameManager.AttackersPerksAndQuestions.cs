/*
 * Handles the selected group's battle preview, the character stats and perk panel, the
 * equipment-slot checks used while dragging inventory items, a yes/no confirmation panel, and the
 * next-turn button with its turn counter. Most methods read the current group through
 * mapGenerator.selectedCharacterGroup. Per-character actions index that group's character list
 * with currentSelectedCharacterIndex, so both must be set before these handlers run. A
 * confirmation takes two steps: SetQuestionPanel records questionType and the group in the event
 * and writes the prompt, then OnClick_QuestionPanelYes switches on that same questionType to act.
 * Most handlers end by calling ShowAndRefreshCharacterGroupInfo or RefreshCharacterStats to redraw
 * the UI.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Gamelogic.Grids;
using System;
using System.Linq;

public partial class GameManager : MonoBehaviour
{
    //Show Battle stats and possibilities
    public void SetCharactersThatCanAttack(bool hasEnemyNear, GameObject characterGroupSelected, GameObject characterGroupToAttack)
    {
        // When an enemy is near, the attack icon (child 18 of each listing entry) is shown for
        // every character flagged isEnableToAttack, and the battle resume panel shows a kill
        // estimate. Listing entries are indexed in step with the selected group's character list,
        // so entry x belongs to character x.
        if (hasEnemyNear)
        {

            for(int x = 0; x < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; x++)
            {
                if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[x].isEnableToAttack == true)
                {
                    characterGroupListingList[x].transform.GetChild(18).gameObject.SetActive(true);
                }
            }
            // The kill estimate comes from the chosen throwable item while throw mode is on, and
            // from the group's own attack range otherwise.
            if(isThrowableItem)
            {
                // aux starts as item 101, so a currentThrowableSelected other than 0 or 1 still
                // previews item 101.
                Item aux = new Item(101);
                if(currentThrowableSelected == 0)
                {
                    aux = new Item(101);
                }
                if (currentThrowableSelected == 1)
                {
                    aux = new Item(102);
                }
                // Both bonus bounds are divided by 6 before display, so bonuses of 12 and 30 read
                // as "Possible Kills: 2-5".
                BattleResume.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Possible Kills:  <color=#FF0000FF>" + aux.GetMinAttackBonus() / 6 + "-" + aux.GetMaxAttackBonus() / 6 + "</color>";
            }
            else
            {
                // Uses the min and max total attack of the characterGroupSelected argument rather
                // than mapGenerator.selectedCharacterGroup, which the loops use. The same
                // divide-by-6 rule applies.
                BattleResume.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Possible Kills:  <color=#FF0000FF>" + characterGroupSelected.GetComponent<CharacterGroup>().GetMinTotalAttack() / (6) + "-" + characterGroupSelected.GetComponent<CharacterGroup>().GetMaxTotalAttack() / (6) + "</color>";
            }
            // The panel is shown only in the enemy-near branch;
            // HideAllCharactersThatCanAttackSignal is what hides it again.
            BattleResume.SetActive(true);
        }
        else
        {
            // With no enemy near, the icon is cleared for attack-enabled characters and then
            // turned back on for those whose main weapon is a firearm, so firearm users keep the
            // marker.
            for (int x = 0; x < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; x++)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[x].isEnableToAttack == true)
                {
                    characterGroupListingList[x].transform.GetChild(18).gameObject.SetActive(false);
                    // The null test comes first so that IsFirearm is only called on an equipped
                    // weapon; the && stops evaluation on an empty slot.
                    if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[x].EquipmentWeaponItem != null && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[x].EquipmentWeaponItem.IsFirearm())
                    {
                        characterGroupListingList[x].transform.GetChild(18).gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Swaps the primary and secondary weapon of character cardNumber in the selected group. Either
    /// slot may be null, and a null simply moves to the other slot. The group listing is redrawn,
    /// and the stats panel is redrawn only while it is visible.
    /// </summary>
    public void SwapToTheAlternativeWeapon(int cardNumber)
    {
        soundClickSelect.Play();
        Item aux; 
        // The secondary weapon is saved before it is overwritten; without the temporary both slots
        // would end up holding the primary weapon.
        aux = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[cardNumber].EquipmentWeaponSecondaryItem;
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[cardNumber].EquipmentWeaponSecondaryItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[cardNumber].EquipmentWeaponItem;
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[cardNumber].EquipmentWeaponItem = aux;

        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        if (characterStatsPanel.activeSelf)
        {
            RefreshCharacterStats();
        }
    }

    //Hide icons and battle resume
    public void HideAllCharactersThatCanAttackSignal()
    {
        // Icons are only cleared for controllable player groups. The battle resume panel is hidden
        // in every case.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().IsControllable && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
        {
            // Clears the attack icon of every attack-enabled character, using the same
            // entry-to-character index pairing as SetCharactersThatCanAttack.
            for (int x = 0; x < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; x++)
            {
                if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[x].isEnableToAttack == true)
                {
                    characterGroupListingList[x].transform.GetChild(18).gameObject.SetActive(false);
                }
            }
        }
        BattleResume.SetActive(false);
    }

    //Character Stats panel functions

    public void IncreaseStatButton(int statToIncrease)
    {
        // Spends one unspent level point on the stat chosen by statToIncrease (0 Strength through
        // 4 Intelligence) for the character open in the stats panel. With no points left nothing
        // changes, but both panels are still redrawn.
        soundClickSelect.Play();
        CharacterStats aux = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex];

        if (aux.unspendedLevelPoint > 0)
        {
            switch (statToIncrease)
            {
                case 0: //Strength
                    aux.IncrementStrength();
                    break;

                case 1: //Speed
                    aux.IncrementSpeed();
                    break;

                case 2: //Focus
                    aux.IncrementFocus();
                    break;

                case 3: //Endurance
                    aux.IncrementEndurance();
                    break;

                case 4: //Intelligence
                    aux.IncrementIntelligence();
                    break;
            }

            // The point is taken inside the same check that requires at least one, so a character
            // with 0 points is never pushed below 0 here.
            aux.unspendedLevelPoint--;
        }

        RefreshCharacterStats();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }
    
    /// <summary>
    /// Copies the text of the input field (child 3 of the stats panel) into the current character's
    /// name and clears isNameEditing.
    /// </summary>
    public void RenameCharacter()
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].SetCharacterName(characterStatsPanel.transform.GetChild(3).GetComponent<InputField>().text);
        isNameEditing = false;
    }

    /// <summary>
    /// Only sets isNameEditing to true; RenameCharacter is what resets it.
    /// </summary>
    public void IsBeenEdited()
    {
        isNameEditing = true;
    }

    /// <summary>
    /// Checks whether the current character may take perk perkNumber. If allowed, it marks that
    /// entry in the perk list and shows the accept button; nothing is added to the character until
    /// PressAcceptPerk runs.
    /// </summary>
    public void SelectPerk(int perkNumber)
    {
        // Starts as allowed, and each rule below can only turn it off, so a perk number with no
        // rule is always accepted.
        bool perkSelectedCorrectly = true;
        CharacterStats aux = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex];
        //Verify if the character can use the perk selected
        if (perkNumber == 1 && aux.GetPerkList().Contains(0) == false) //Bloody butcher
        {
            perkSelectedCorrectly = false;
        }
        // Perks 1, 2, 5 and 6 each require the perk numbered one lower to be owned already; here
        // perk 2 needs perk 1 in GetPerkList.
        if (perkNumber == 2 && aux.GetPerkList().Contains(1) == false) //Heavy hitter
        {
            perkSelectedCorrectly = false;
        }
        if (perkNumber == 5 && aux.GetPerkList().Contains(4) == false) //Full Auto
        {
            perkSelectedCorrectly = false;
        }
        if (perkNumber == 6 && aux.GetPerkList().Contains(5) == false) //Tree Pops
        {
            perkSelectedCorrectly = false;
        }
        // Perks 10, 12 and 16 require only a minimum level: 5, 8 and 10 respectively.
        if (perkNumber == 10 && aux.currentLevel < 5) //Eye in the dark
        {
            perkSelectedCorrectly = false;
        }
        if (perkNumber == 12 && aux.currentLevel < 8) //Endurance
        {
            perkSelectedCorrectly = false;
        }
        if (perkNumber == 16 && aux.currentLevel < 10) //Body Coat
        {
            perkSelectedCorrectly = false;
        }
        // Perk 17 needs level 12 and Intelligence 5. Perk 18 needs level 20, Intelligence 8 and
        // perk 17, so a level-20 character with Intelligence 8 but without perk 17 is refused perk
        // 18.
        if (perkNumber == 17 && (aux.currentLevel < 12 || aux.GetIntelligence() < 5)) //Healer
        {
            perkSelectedCorrectly = false;
        }
        if (perkNumber == 18 && (aux.currentLevel < 20 || aux.GetPerkList().Contains(17) == false || aux.GetIntelligence() < 8)) //Big Healer
        {
            perkSelectedCorrectly = false;
        }

        // On success, the check mark (child 1) of every perk entry under child 49/2 is hidden
        // first, so only the chosen entry stays marked. The entry is found by position, so entries
        // must be ordered by perk number.
        if (perkSelectedCorrectly == true)
        {
            for (int x = 0; x < characterStatsPanel.transform.GetChild(49).GetChild(2).childCount; x++)
            {
                characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(x).GetChild(1).gameObject.SetActive(false);
            }
            characterStatsPanel.transform.GetChild(49).GetChild(3).gameObject.SetActive(true); //Accept Button

            characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(perkNumber).GetChild(1).gameObject.SetActive(true);

            // Remembered for PressAcceptPerk. A refused selection leaves the earlier value in
            // place.
            selectedPerkToAdd = perkNumber;
        }
    }

    /// <summary>
    /// Adds selectedPerkToAdd from the last accepted SelectPerk to the character's perk list,
    /// spends one unspent level point and redraws both panels. It relies on
    /// currentSelectedCharacterIndex still pointing to the character that was checked.
    /// </summary>
    public void PressAcceptPerk()
    {
        soundClickSelect.Play();
        CharacterStats aux = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex];

        aux.GetPerkList().Add(selectedPerkToAdd);
        int auxInt;

        auxInt = aux.unspendedLevelPoint;
        auxInt--;
        aux.unspendedLevelPoint = auxInt;

        RefreshCharacterStats();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }

    #region Verifications 

    //Checks what Gear slot is processing
    public bool IsInventoryItemDraggedWeapon()
    {
        // The weapon slot accepts melee and firearm items. All these drag checks index the group
        // inventory with currentSlotIndexBeingDragged, which must be a valid index while a drag is
        // in progress.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[currentSlotIndexBeingDragged].GetTypeOfItem() == Item.TypeOfItem.isMelee || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[currentSlotIndexBeingDragged].GetTypeOfItem() == Item.TypeOfItem.isFireArm)
        {
            return true;
        }
        return false;
    }

    public bool IsInventoryItemDraggedCloth()
    {
        // The cloth slot takes only armor items.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[currentSlotIndexBeingDragged].GetTypeOfItem() == Item.TypeOfItem.isArmor)
        {
            return true;
        }
        return false;
    }

    public bool IsInventoryItemDraggedHelmet()
    {
        // The helmet slot takes only helmet items.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[currentSlotIndexBeingDragged].GetTypeOfItem() == Item.TypeOfItem.isHelmet)
        {
            return true;
        }
        return false;
    }

    public bool IsInventoryItemDraggedUtility()
    {
        // The utility slots take accessories and any item whose GetCanBeSecondHand is true,
        // whatever its type. A melee or firearm item flagged this way therefore passes both this
        // check and the weapon check.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[currentSlotIndexBeingDragged].GetTypeOfItem() == Item.TypeOfItem.isAccessory || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[currentSlotIndexBeingDragged].GetCanBeSecondHand() == true) 
        { 
            return true;
        }
        return false;
    }

    //Checks if the gear item slot is occupied
    public bool SelectedCharacterWeaponSlotEmpty()
    {
        // The slot checks look at the character shown in the stats panel; an empty slot holds
        // null.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponItem == null)
        {
            return true;
        }
        return false;
    }

    public bool SelectedCharacterClothSlotEmpty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentClothItem == null)
        {
            return true;
        }
        return false;
    }

    public bool SelectedCharacterUtilitySlot1Empty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem1 == null)
        {
            return true;
        }
        return false;
    }

    public bool SelectedCharacterUtilitySlot2Empty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem2 == null)
        {
            return true;
        }
        return false;
    }

    public bool SelectedCharacterHelmetSlotEmpty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentHelmetItem == null)
        {
            return true;
        }
        return false;
    }

    public bool SelectedCharacterWeaponSecondarySlotEmpty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponSecondaryItem == null)
        {
            return true;
        }
        return false;
    }

    public bool IsCharacterInventoryFull()
    {
        // The inventory counts as full when the group's max carry value and current max carry
        // value are equal.
        return mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetMaxCarryValue().Equals(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue());
    }
    #endregion  

    #region Confirmation panel
    /// <summary>
    /// First step of every confirmation: stores the question type, shows the panel, captures the
    /// selected group into characterGroupInEvent and writes the prompt. OnClick_QuestionPanelYes
    /// later acts on questionType, so a second call before an answer replaces the pending question.
    /// </summary>
    public void SetQuestionPanel(int typeOfQuestion)
    {
        questionType = typeOfQuestion;
        QuestionConfirmationPanel.SetActive(true);
        // Captured now because case 2 of the Yes handler takes the encampment item and the camp
        // position from this group.
        characterGroupInEvent = mapGenerator.selectedCharacterGroup;
        SetQuestionType(questionType);
    }

    /// <summary>
    /// Writes the prompt for questionID into child 1 of the panel in the current language (0
    /// English, 1 Spanish, 2 Portuguese). Any other language or question id leaves the previous
    /// text on the panel.
    /// </summary>
    void SetQuestionType(int questionID)
    {
        switch (questionID)
        {
            // Questions 0 and 1 share one prompt.
            case 0: //NPC Survivor
            case 1: //Move to another's character space 
                if (language == 0)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "This action will remove any character in exploring mode, are you sure ?";
                }
                if (language == 1)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Esta acción eliminará cualquier personaje en modo exploración, ¿estás seguro ?";
                }
                if (language == 2)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Esta ação removerá qualquer personagem no modo de exploração, você tem certeza ?";
                }
                break;

            case 2: //yes to build and encampment
                if (language == 0)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Are you sure you want to build an encampment at this location?";
                }
                if (language == 1)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "¿Estás seguro de que quieres construir un campamento en esta ubicación?";
                }
                if (language == 2)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Tem certeza de que deseja construir um acampamento nesse local?";
                }
                break;

            case 3: //yes to send to wood actions
                if (language == 0)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "This action costs 1 action point. Are you sure?";
                }
                if (language == 1)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Esta acción cuesta 1 punto de acción. ¿Estás seguro?";
                }
                if (language == 2)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Esta ação custa 1 Ponto de Ação. Você tem certeza?";
                }
                break;
            case 4: //Yes to remove the group for collecting wood
                if (language == 0)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "This action will remove the group from collecting wood, are you sure?";
                }
                if (language == 1)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Esta acción eliminará al grupo de la recolección de madera, ¿estás seguro?";
                }
                if (language == 2)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Essa ação irá remover o grupo da coleta de madeira, tem certeza?";
                }
                break;

            case 5: //Yes to remove the encampment
                if(language == 0)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Are you sure you want to pack up the encampment? Items in the storage will be lost.";
                }
                if (language == 1)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "¿Estás seguro de que quieres empacar el campamento? Los artículos en el almacenamiento se perderán.";
                }
                if (language == 2)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Tem certeza de que quer empacotar o acampamento? Itens no Armazenamento serão perdidos.";
                }
                break;

            case 6: //Dismiss character confirmation
                if (language == 0)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Are you sure you want to dismiss this survivor from the group?";
                }
                if (language == 1)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "¿Seguro que quieres expulsar a este sobreviviente del grupo?";
                }
                if (language == 2)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Tem certeza de que quer dispensar esse sobrevivente do grupo?";
                }
                break;
            case 7: //Yes to throw the item to a group
                if (language == 0)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "This action will remove the group from collecting wood, are you sure?";
                }
                if (language == 1)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Esta acción eliminará al grupo de la recolección de madera, ¿estás seguro?";
                }
                if (language == 2)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Essa ação irá remover o grupo da coleta de madeira, tem certeza?";
                }
                break;

            // Case 8 shows the same prompt text as case 0.
            case 8: //NPC group Survivor
                if (language == 0)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "This action will remove any character in exploring mode, are you sure ?";
                }
                if (language == 1)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Esta acción eliminará cualquier personaje en modo exploración, ¿estás seguro ?";
                }
                if (language == 2)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Esta ação removerá qualquer personagem no modo de exploração, você tem certeza ?";
                }
                break;
        }
    }

    /// <summary>
    /// Runs the action for the pending questionType when Yes is pressed, then hides the panel in
    /// every case. It reads auxCharacterGroup and auxPointToAttackOrMove, which must hold the
    /// acting group and the target cell at that moment.
    /// </summary>
    public void OnClick_QuestionPanelYes()
    {
        soundClickSelect.Play();
        switch (questionType)
        {
            case 0: //NPC Survivor
                // The NPC branch runs only for a player group targeting an NPC survivor cell. In
                // every other case the target is treated as a zombie.
                if (auxCharacterGroup != null && mapGenerator.HasNPCSurvivorGroup(auxPointToAttackOrMove) == true && auxCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
                {
                    // Takes the ranged branch if the NPC group is within 2 range, or farther but
                    // within the max range while the selected group has a sniper on a tower.
                    // Otherwise it takes the close branch below.
                    if (mapGenerator.HasNPCSurvivorAt2Range(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove) == true || (mapGenerator.HasNPCSurvivorMoreThan2DistanceAndLessThanMax(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove) == true && mapGenerator.SelectedGroupHasASniperOnTower() == true))
                    {
                        // A ranged shot needs firearms, ammo, an enabled firearm user, a hostile
                        // target, and a target cell whose vegetation sprite has a red channel
                        // above 0.5. For example, a red value of 0.6 passes and 0.5 fails.
                        if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == true && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == true && mapGenerator.GetGrid()[auxPointToAttackOrMove].GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable() == true && mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)) == true) //Can launch ranged attack
                        {
                            // Any job of the acting group is cleared before the attack, and
                            // split/join and throw modes are switched off.
                            mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            mapGenerator.AttackRangedEnemyNPCSurvivor(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove);

                        }
                        else
                        {
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            // These checks run in order and only for a hostile target, so a group
                            // lacking both firearms and ammo sees only the firearms message. The
                            // final else catches a non-hostile target, or a hostile one that
                            // passed all three checks and so failed only the vegetation test.
                            // Either way the player is offered attack or chat with the ranged flag
                            // set.
                            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable() == false && mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)) == true)
                            {
                                SetMessageNoCharsWithFirearms();
                            }
                            else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == false && mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)) == true)
                            {
                                SetMessageNoCharsWithFirearms();
                            }
                            else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == false && mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)) == true)
                            {
                                SetMessageNotEnoughAmmo();
                                outOfAmmoSound.Play();
                            }
                            else
                            {
                                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                                SetAuxPointOfAttackDialogOption(auxPointToAttackOrMove);
                                SetIsRangedAttack(true);
                                AttackDialogPanelChoice.SetActive(true); //Open a choice menu "attack or chat"
                            }
                           
                        }
                    }
                    else
                    {
                        // Outside ranged reach, a hostile NPC group is attacked at once. A
                        // peaceful one opens the attack-or-chat choice with the ranged flag off.
                        if (mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)) == true) //Can attack
                        {
                            mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            mapGenerator.AttackEnemyNPCSurvivor(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove);
                        }
                        else 
                        {
                            mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            SetAuxPointOfAttackDialogOption(auxPointToAttackOrMove);
                            SetIsRangedAttack(false);
                            AttackDialogPanelChoice.SetActive(true); //Open a choice menu "attack or chat"
                        }
                    }
                } 
                else
                {
                    // Zombie targets use the same range and ranged-shot rules, without the
                    // hostility test.
                    if (mapGenerator.HasZombieAt2Range(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove) == true || (mapGenerator.HasZombieMoreThan2DistanceAndLessThanMax(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove) == true && mapGenerator.SelectedGroupHasASniperOnTower() == true))
                    {
                        if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == true && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == true && mapGenerator.GetGrid()[auxPointToAttackOrMove].GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable() == true)
                        {
                            mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            mapGenerator.AttackRangedEnemyCharacterZombie(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove);
                            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        }
                        else if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable() == false)
                        {
                            SetMessageNoCharsWithFirearms();
                        }
                        else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == false)
                        {
                            SetMessageNoCharsWithFirearms();
                        }
                        else if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == false)
                        {
                            SetMessageNotEnoughAmmo();
                            outOfAmmoSound.Play();
                        }
                        else
                        {
                            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        }
                        
                    }
                    else
                    {
                        // Zombies outside ranged reach are attacked directly.
                        mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                        DisableSplitJoinMode();
                        DisableThrowItemMode();
                        mapGenerator.AttackEnemyCharacterZombie(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove);
                        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                }
                break;

            case 1: //Move to another's character space 
                // Cases 1 and 4 move auxCharacterGroup onto the target cell and then clear its
                // job; the captured characterGroupInEvent is not used here.
                mapGenerator.MovePlayerCharacterGroupTo(auxCharacterGroup, auxPointToAttackOrMove);
                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                break;

            case 2: //yes to build and encampment
                // Building costs one action point of the selected group. It consumes the
                // encampment item of characterGroupInEvent and places the camp on that group's
                // current cell, and then the forced-camp countdown text is hidden.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetActionPoints(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints - 1);
                characterGroupInEvent.GetComponent<CharacterGroup>().RemoveEncampmentItemFromInventory();
                mapGenerator.SetEncampment(characterGroupInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                RefreshUICharacterSelected();
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
                TurnsUntilAutoBuildCamp.SetActive(false);

                // Advances the tutorial with argument 7 only when the tutorial is not skipped and
                // sits between stages 7 and 8; RefreshTurnCounter applies the same test when the
                // camp is forced.
                if (!skipedTutorial && completedTutorial7 && !completedTutorial8)
                {
                    PressContinueTutorial(7);
                }

                break;

            case 3: //yes to send to wood actions
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetCollectingWood();
                // The tutorial moves on with argument 15 only while panel Tut14 is showing.
                if(!skipedTutorial && Tut14.activeSelf)
                {
                    PressContinueTutorial(15);
                }
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                break;

            case 4: //Yes to remove the group for collecting wood
                mapGenerator.MovePlayerCharacterGroupTo(auxCharacterGroup, auxPointToAttackOrMove);
                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                break;

            case 5: //Pack up the encampment yes button
                ConfirmPackUpEncampment();
                break;

            case 6: //dismiss charater yes button
                ConfirmDismissCharacter();
                break;

            case 7: //Launches grenade
                Debug.Log("Launch grenade!");
                DisableSplitJoinMode();
                DisableThrowItemMode();
                // Cases 7 and 8 throw at a zombie cell and at an NPC group cell respectively. Here
                // the job is cleared after the throw, whereas the attack cases clear it before
                // attacking.
                mapGenerator.AttackEnemyCharacterWithThrowable(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove, true);
                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                break;

            case 8: //Launches grenade at NPC group
                Debug.Log("Launch grenade!");
                DisableSplitJoinMode();
                DisableThrowItemMode();
                mapGenerator.AttackEnemyNPCCharacterWithThrowable(mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove, true);
                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                break;
        }
        // Reached after every case, including question types with no matching case.
        QuestionConfirmationPanel.SetActive(false);
    }

    /// <summary>
    /// Only hides the panel; questionType and characterGroupInEvent keep their values until the
    /// next SetQuestionPanel call.
    /// </summary>
    public void OnClick_QuestionPanelNo()
    {
        soundClickSelect.Play();
        QuestionConfirmationPanel.SetActive(false);
    }

    #endregion

    /// <summary>
    /// True while any of the seven listed panels is active.
    /// </summary>
    public bool HasAnyMenuOpen() //Use this in mainCharacterObject to know if any of these panels is opened
    {
        if (InventoryUI.activeSelf == true || LocationPanel.activeSelf == true || EventPanel.activeSelf == true || EncampmentManagerPanel.activeSelf == true || QuestionConfirmationPanel.activeSelf == true || EncampmentExtensionManager.activeSelf == true || DiplomaticChatPanel.activeSelf == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Hides the button and its children 0 and 1. PutOnNextTurnButton shows only the root again, so
    /// those two children keep whatever state they had.
    /// </summary>
    public void TakeOffNextTurnButton()
    {
        Button_NextTurn.SetActive(false);
        Button_NextTurn.transform.GetChild(0).gameObject.SetActive(false);
        Button_NextTurn.transform.GetChild(1).gameObject.SetActive(false);
    }

    public void PutOnNextTurnButton()
    {
        Button_NextTurn.SetActive(true);
        // Showing the button also allows automatic turn passing again.
        canPassTurnByAutoTurn = true;
    }

    /// <summary>
    /// The protector (child 5) and children 2 and 4 are toggled opposite each other, so after
    /// either call child 5 is on exactly when 2 and 4 are off.
    /// </summary>
    public void EnableNextTurnProtector()
    {
        Button_NextTurn.transform.GetChild(5).gameObject.SetActive(true);
        Button_NextTurn.transform.GetChild(2).gameObject.SetActive(false);
        Button_NextTurn.transform.GetChild(4).gameObject.SetActive(false);
    }

    public void DisableNextTurnProtector()
    {
        Button_NextTurn.transform.GetChild(5).gameObject.SetActive(false);
        Button_NextTurn.transform.GetChild(2).gameObject.SetActive(true);
        Button_NextTurn.transform.GetChild(4).gameObject.SetActive(true);
    }


    public void RefreshTurnCounter(int numberOfTurns)
    {
        // Forty-eight turns make a day and the integer division truncates, so turn 47 shows Day 0
        // and turn 100 shows Day 2.
        int numberOfDays = numberOfTurns / 48;

        //language settings
        if (language == 0)
        {
            Button_NextTurn.transform.GetChild(3).GetComponent<Text>().text = "Turn: " + numberOfTurns;
            DayCounter.transform.GetChild(0).GetComponent<Text>().text = "Day " + numberOfDays;
        }
        if (language == 1)
        {
            Button_NextTurn.transform.GetChild(3).GetComponent<Text>().text = "Turno: " + numberOfTurns;
            DayCounter.transform.GetChild(0).GetComponent<Text>().text = "Día " + numberOfDays;
        }
        if (language == 2)
        {
            Button_NextTurn.transform.GetChild(3).GetComponent<Text>().text = "Turno: " + numberOfTurns;
            DayCounter.transform.GetChild(0).GetComponent<Text>().text = "Dia " + numberOfDays;
        }
        
        // While no player camp exists and one is required, a countdown runs from
        // mapGenerator.GetTurnNumber rather than from the numberOfTurns argument. At turn 4 it
        // reads 11 - 4 = 7 Turns, and from turn 11 on the camp is placed by force.
        if(mapGenerator.HasPlayerBuiltAnEncampment() == false && forcePlayerSetEncampment == true)
        {
            if (mapGenerator.GetTurnNumber() < 11)
            {
                if (GetLanguage() == 0)
                {
                    TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "The encampment will be built in: " + (11 - mapGenerator.GetTurnNumber()) + " Turns";
                }
                if (GetLanguage() == 1)
                {
                    TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "El campamento se construirá en: " + (11 - mapGenerator.GetTurnNumber()) + " Turnos";
                }
                if (GetLanguage() == 2)
                {
                    TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "O acampamento será construído em: " + (11 - mapGenerator.GetTurnNumber()) + " Turnos";
                }
            }
            else
            {
                // Forced placement triggers the same tutorial advance as building the camp through
                // the confirmation panel.
                mapGenerator.SetPlayerCampByForce();

                if (!skipedTutorial && completedTutorial7 && !completedTutorial8)
                {
                    PressContinueTutorial(7);
                }

            }
        }

    }

}
