/*
 * Drives the selected group's character cards and the character sheet. It reads and sets the
 * exploration dropdown that matches the current location's type, and places explorer portraits
 * into a zone's free slots. A card click either selects that character for the stats sheet or,
 * when an encampment, location or split/join panel is open, gives the character a job. The
 * selected character's position is kept in currentSelectedCharacterIndex, which the stats sheet
 * and the infection panel read, so a card should be selected before those panels open. Every UI
 * element is found by a fixed child position, so each GetChild index depends on the prefab layout,
 * and each job assignment ends by refreshing the open panel and then the group info.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


using System;



public partial class GameManager : MonoBehaviour
{    
    /// <summary>
    /// Tells whether the character row at indexOfCharacter has chosen to explore the current
    /// location. Children 2 to 9 of the row hold one dropdown per location type, in the order city,
    /// subway, industry, street, mall, office, hospital, school. Only the dropdown for
    /// auxCurrentLocation's type is read. A value of 0 counts as not set, so a street location
    /// whose child 5 dropdown holds 2 returns true. Any location type outside these eight cases
    /// falls through to false.
    /// </summary>
    bool isCharacterSetToExplore(int indexOfCharacter)
    {

        switch (auxCurrentLocation.GetComponent<Location>().GetTypeOfLocation())
        {
            case (Location.TypeOfLocation.city):
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(2).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }
                break;
            case (Location.TypeOfLocation.subway):
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(3).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }
                break;
            case (Location.TypeOfLocation.industry):
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(4).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }
                break;
            case (Location.TypeOfLocation.street):
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(5).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }
                break;
            case (Location.TypeOfLocation.mall):
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(6).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }
                break;
            case (Location.TypeOfLocation.office):
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(7).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }
                break;
            case (Location.TypeOfLocation.hospital):
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(8).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }
                break;
            case (Location.TypeOfLocation.school):
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(9).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }
                break;
        }

        // Reached when the matching dropdown is still at 0 or the location type has no case above.
        return false;
    }

    /// <summary>
    /// Fills one character row of the exploration list: it copies the portrait sprite from the
    /// character's card, writes the name, and shows only the dropdown for the current location
    /// type. The child order 2 to 9 must match the one isCharacterSetToExplore reads, or the
    /// visible dropdown and the checked one would differ. indexOfCharacter must be a valid position
    /// both in characterGroupListingList and in the selected group's character list.
    /// </summary>
    void SetCorrectDropDownExploreLocation(GameObject characterDropdowCard, int indexOfCharacter)
    {
        characterDropdowCard.transform.GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacter].transform.GetChild(1).GetComponent<Image>().sprite;
        // A null CharacterName is shown as empty text.
        characterDropdowCard.transform.GetChild(1).GetComponent<Text>().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].CharacterName ?? "";

        // All eight dropdowns are hidden first, so a row reused for a location of another type
        // does not keep a dropdown from the earlier one visible.
        characterDropdowCard.transform.GetChild(2).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(3).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(4).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(5).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(6).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(7).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(8).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(9).gameObject.SetActive(false);

        // Turns back on the single dropdown for this location's type. For a type with no case
        // here, all eight stay hidden.
        switch (auxCurrentLocation.GetComponent<Location>().GetTypeOfLocation())
        {
            case (Location.TypeOfLocation.city):
                characterDropdowCard.transform.GetChild(2).gameObject.SetActive(true);
                break;
            case (Location.TypeOfLocation.subway):
                characterDropdowCard.transform.GetChild(3).gameObject.SetActive(true);
                break;
            case (Location.TypeOfLocation.industry):
                characterDropdowCard.transform.GetChild(4).gameObject.SetActive(true);
                break;
            case (Location.TypeOfLocation.street):
                characterDropdowCard.transform.GetChild(5).gameObject.SetActive(true);
                break;
            case (Location.TypeOfLocation.mall):
                characterDropdowCard.transform.GetChild(6).gameObject.SetActive(true);
                break;
            case (Location.TypeOfLocation.office):
                characterDropdowCard.transform.GetChild(7).gameObject.SetActive(true);
                break;
            case (Location.TypeOfLocation.hospital):
                characterDropdowCard.transform.GetChild(8).gameObject.SetActive(true);
                break;
            case (Location.TypeOfLocation.school):
                characterDropdowCard.transform.GetChild(9).gameObject.SetActive(true);
                break;
        }
    }


    /// <summary>
    /// Puts the portrait of the character card at indexOfCharacterCard into the first inactive slot
    /// of zone ZoneExploring, then activates that slot. Slots live under child 5 of the zone, and
    /// the sprite goes to the image two levels below each slot. When every slot is already active,
    /// nothing changes.
    /// </summary>
    void SetLocationCharacterCardAccording(int indexOfCharacterCard, int ZoneExploring)
    {
        // The loop count is read from child 5 of the zone at child 4, whatever ZoneExploring is,
        // while the slots tested and filled are those of ZoneExploring.
        for (int i = 0; i < LocationPanel.transform.GetChild(4).GetChild(5).childCount; i++)
        {
            if (LocationPanel.transform.GetChild(ZoneExploring).GetChild(5).GetChild(i).gameObject.activeSelf == false)
            {
                LocationPanel.transform.GetChild(ZoneExploring).GetChild(5).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                LocationPanel.transform.GetChild(ZoneExploring).GetChild(5).GetChild(i).gameObject.SetActive(true);
                // Stops after the first free slot, so each call fills at most one slot.
                break;
            }
        }
    }


    /// <summary>
    /// Dropdown change handler for the location panel. It only rebuilds the panel from current
    /// state.
    /// </summary>
    public void ChangeValueOfLocationDropDown()
    {
        RefreshLocationPanel();
    }


    public int GetCurrentSelectedCardCharacterIndex()
    {
        return currentSelectedCharacterIndex;
    }

    /// <summary>
    /// Stores the index with no bounds check. The character sheet and the infection panel later
    /// index the group's character list with it.
    /// </summary>
    public void SetCurrentSelectedCardCharacterIndex(int value)
    {
        currentSelectedCharacterIndex = value;
    }

    /// <summary>
    /// Handles a click on the card at indexPosition. With none of the four management panels open
    /// it selects the character and opens the stats sheet. Otherwise each panel-specific block
    /// below runs on its own condition. They are separate ifs, not an else chain, so every block
    /// whose condition holds acts on the same click. indexPosition is used both for
    /// characterGroupListingList and for the selected group's character list, so the two must be in
    /// the same order.
    /// </summary>
    public void OnClick_CharacterCard(int indexPosition)
    {
        // Set before the branch, so clicking a card counts as a selection even when it only
        // assigns a job.
        hasSelectedACharacter = true;
        // Closes the attack choice dialog on any card click.
        AttackDialogPanelChoice.SetActive(false);
       

        if (EncampmentManagerPanel.activeSelf == false && LocationPanel.activeSelf == false && SplitJoinGroupPanel.activeSelf == false && EncampmentExtensionManager.activeSelf == false)  //MANAGING
        {

            // Advances the tutorial only in the window after tutorial 4 is done and before
            // tutorial 5 is done, and never once the tutorial was skipped.
            if (skipedTutorial == false)
            {
                if (completedTutorial4 == true && completedTutorial5 == false)
                {
                    PressContinueTutorial(4);
                }
            }

            currentSelectedCharacterIndex = indexPosition;

            // Clears the highlight (child 6) on every card before lighting the clicked one, so
            // only one card appears selected.
            HideAllCharactersCardSelections();

            characterStatsPanel.SetActive(true);

            characterGroupListingList[indexPosition].transform.GetChild(6).gameObject.SetActive(true);


            // Runs after currentSelectedCharacterIndex is set, so the sheet shows the clicked
            // character.
            RefreshCharacterStats();


            // During events 200 and 201 the event panel's child 5 button is enabled once a
            // character is chosen. raycastTarget lets it take clicks, the image turns dark grey
            // (40/255, about 0.157 per channel), and its label turns white.
            if (EventPanel.activeSelf && (currentEventNumber == 200 || currentEventNumber == 201))
            {
                EventPanel.transform.GetChild(5).GetComponent<Image>().raycastTarget = true;
                EventPanel.transform.GetChild(5).GetComponent<Image>().color = new Color(40.0f / 255.0f, 40.0f / 255.0f, 40.0f / 255.0f);
                EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().color = new Color(1f, 1f, 1f);
            }
        }
        else
        {
            // Build assignment: the character's job becomes building, tied to the building whose
            // panel is open.
            if (EncampmentManagerPanel.activeSelf && EncampmentAssignWorkersBuild.activeSelf)
            {
                soundClickSelect.Play();

                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.building;

                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentBuildingWorking = currentEncampmentBuildingOpen;


                RefreshEncampmentAssignToBuildPanel();                
                RefreshEncampmentManager(true);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }


            // Exploration assignment, only once a drop zone is selected (-1 means none). The zone,
            // the location type and the location index are written twice, as the current target
            // and as the Last* copies. The type is read from mapGenerator's location list at
            // ReturnLocationIndex, not from auxCurrentLocation.
            if (LocationPanel.activeSelf && selectedLocationDropZone != -1)
            {
                soundClickSelect.Play();

                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].SetCurrentLocationZoneExploring(selectedLocationDropZone);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].SetTypeOfLocationExploring(mapGenerator.GetListOfLocations()[mapGenerator.ReturnLocationIndex()].GetComponent<Location>().GetTypeOfLocation());
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].SetIndexOfCurrentLocation(mapGenerator.ReturnLocationIndex());


                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].LastLocationZoneExploring = selectedLocationDropZone;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].LastTypeOfLocationExploring = mapGenerator.GetListOfLocations()[mapGenerator.ReturnLocationIndex()].GetComponent<Location>().GetTypeOfLocation();
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].LastIndexOfCurrentLocation = mapGenerator.ReturnLocationIndex();


                // The job is set after the target fields, so the panel refresh below sees a
                // complete exploring assignment.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.exploring;
      
  
                RefreshLocationPanel();
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }

            // Watch tower assignment, only while building 1's panel is open and the group has
            // fewer than 3 watchers. With 3 already watching, the click does nothing here.
            if (EncampmentWatchTowerPanel.activeSelf && currentEncampmentBuildingOpen == 1 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfWatcherTower() < 3)
            {
                soundClickSelect.Play();

                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.watching;

                RefreshWatchTowerPanel();
                RefreshEncampmentManager(true);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }

            // Recovery assignment for building 8: the job becomes resting while fewer than 21
            // survivors are recovering.
            if (EncampmentWoodHousesRecoverPanel.activeSelf && currentEncampmentBuildingOpen == 8 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfSurvivorsRecovering() < 21)
            {
                soundClickSelect.Play();

                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.resting;

                RefreshWoodHousesRecoverPanel();
                RefreshEncampmentManager(true);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }

            // Armoury crafting for building 12. The null check on the item being crafted comes
            // first in the && chain, so the inner blocks can call methods on that item without
            // checking again. The worker check passes while the real crafting worker count is at
            // most 5. Otherwise the no-more-slots message is shown.
            if (EncampmentArmouryPanel.activeSelf && auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted() != null && currentEncampmentBuildingOpen == 12)
            {
                // Item ID 100 of ammo type needs perk 10 on the character. Without it, the
                // munitions-expert message is shown.
                if (EncampmentArmouryPanel.activeSelf && auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().GetTypeOfItem() == Item.TypeOfItem.isAmmo && auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().GetItemID() == 100)
                {
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() <= 5)
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].GetPerkList().Contains(10))
                        {
                            soundClickSelect.Play();

                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.crafting;

                            RefreshArmouryPanel();
                            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);


                        }
                        else
                        {
                            SetMessageCharacterRequiresMunitionsExpertSkillToCraft();
                        }
                    }
                    else
                    {
                        SetMessageNoMoreSlotsAvailable();
                    }
                }


                // Firearms and support weapons need perk 16. Without it, the gun-expert message is
                // shown. Because these are separate ifs, an item matching several conditions is
                // handled by each matching block in turn.
                if (EncampmentArmouryPanel.activeSelf && (auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().IsFirearm() || auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().GetIsSupportWeapon()))
                {
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() <= 5)
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].GetPerkList().Contains(16))
                        {
                            soundClickSelect.Play();

                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.crafting;

                            RefreshArmouryPanel();
                            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);


                        }
                        else
                        {
                            SetMessageCharacterRequiresGunExpertSkillToCraft();
                        }
                    }
                    else
                    {
                        SetMessageNoMoreSlotsAvailable();
                    }

                }


                // Melee weapons and, below, armor need no perk, only a free crafting slot.
                if (EncampmentArmouryPanel.activeSelf && auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().IsMelee())
                {
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() <= 5)
                    {
                        soundClickSelect.Play();

                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.crafting;

                        RefreshArmouryPanel();
                        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                    else
                    {
                        SetMessageNoMoreSlotsAvailable();
                    }
                }

                if (EncampmentArmouryPanel.activeSelf && auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().GetTypeOfItem() == Item.TypeOfItem.isArmor)
                {
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() <= 5)
                    {
                        soundClickSelect.Play();

                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.crafting;

                        RefreshArmouryPanel();
                        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                    else
                    {
                        SetMessageNoMoreSlotsAvailable();
                    }
                }



            }

            // Lab production for building 13, gated on the same EncampmentArmouryPanel object plus
            // a non-null med item. It uses the separate med crafting worker count, with the same
            // limit of at most 5.
            if (EncampmentArmouryPanel.activeSelf && auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted() != null && currentEncampmentBuildingOpen == 13)
            {
                if (EncampmentArmouryPanel.activeSelf && auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted().GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable)
                {

                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMedCraftingWorkersReal() <= 5)
                    {
                        // Med item 6011 needs perk 18 and shows the virologist message without it.
                        // Every other medical consumable needs perk 17 and shows the chemist
                        // message without it. A successful assignment sets the job to producing.
                        if (auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted().GetItemID() == 6011)
                        {
                            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].GetPerkList().Contains(18))
                            {
                                soundClickSelect.Play();

                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.producing;

                                RefreshLabPanel();
                                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                            }
                            else
                            {
                                SetMessageCharacterRequiresVirulogistToCraft();
                            }
                        }
                        else
                        {
                            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].GetPerkList().Contains(17))
                            {
                                soundClickSelect.Play();

                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].currentJob = CharacterStats.Job.producing;

                                RefreshLabPanel();
                                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                            }
                            else
                            {
                                SetMessageCharacterRequiresChemistExpertSkillToCraft();
                            }
                        }


                    }
                    else
                    {
                        SetMessageNoMoreSlotsAvailable();
                    }


                }
            }
        }
    }



    /// <summary>
    /// Toggles whether the character at indexPosition takes part in attacks. Disabling shows the
    /// card's child 18 marker with targetMouseSprites[1]. Enabling hides it and puts
    /// targetMouseSprites[0] back, so a visible marker always means the character is left out of
    /// attacks.
    /// </summary>
    public void SetDisableAttackThisCharCard(int indexPosition)
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].isEnableToAttack)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].isEnableToAttack = false;

            characterGroupListingList[indexPosition].transform.GetChild(18).gameObject.SetActive(true);
            characterGroupListingList[indexPosition].transform.GetChild(18).GetComponent<Image>().sprite = targetMouseSprites[1];
        }
        else
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].isEnableToAttack = true;

            characterGroupListingList[indexPosition].transform.GetChild(18).gameObject.SetActive(false);
            characterGroupListingList[indexPosition].transform.GetChild(18).GetComponent<Image>().sprite = targetMouseSprites[0];
        }





    }


    /// <summary>
    /// Turns off the selection highlight (child 6) on every card. Each entry of
    /// characterGroupListingList must be a live object for this loop to finish.
    /// </summary>
    void HideAllCharactersCardSelections()
    {
        for (int i = 0; i < characterGroupListingList.Length; i++)
        {
            characterGroupListingList[i].transform.GetChild(6).gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Closes the character sheet. It first clears the card hover flag and timer, so the card
    /// tooltip is not reopened by the hover logic, then hides the highlight, the sheet and both
    /// tooltips that may have been opened from it.
    /// </summary>
    public void OnClick_CloseCharacterCard()
    {
        mouseOverCardChar = false;
        timerMouseOnCards = 0.0f;
        TooltipCharCards.SetActive(false);

        soundClickSelect.Play();

        HideAllCharactersCardSelections();

        characterStatsPanel.SetActive(false);


        TooltipItemSlot.SetActive(false);
        TooltipOneLine.SetActive(false);
    }

    public void ShowBodyConditionOfCharacter()
    {

    }

    /// <summary>
    /// Shows the infection panel (child 52 of the sheet) and refreshes it, so only the body parts
    /// still free of infection offer a button.
    /// </summary>
    public void OpenInjectZVirusPanel()
    {
        characterStatsPanel.transform.GetChild(52).gameObject.SetActive(true);
        RefreshZVirusInfectPanel();
    }

    /// <summary>
    /// For the selected character, sets one button per body part (children 2 to 7 of the panel:
    /// head, torso, left arm, right arm, left leg, right leg) so a button shows only while that
    /// part is not yet infected. An infected torso, for example, hides child 3.
    /// currentSelectedCharacterIndex is used without a bounds check, so it must point at a
    /// character of the selected group.
    /// </summary>
    void RefreshZVirusInfectPanel()
    {
        if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheHead == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(2).gameObject.SetActive(true);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheTorso == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(3).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(3).gameObject.SetActive(true);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheLeftArm == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(4).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(4).gameObject.SetActive(true);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheRightArm == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(5).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(5).gameObject.SetActive(true);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheLeftLeg == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(6).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(6).gameObject.SetActive(true);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheRightLeg == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(7).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(7).gameObject.SetActive(true);
        }
    }

    public void CloseCheatsPanel()
    {
        CheatsPanel.SetActive(false);
    }
    /// <summary>
    /// Hides the infection panel without changing any character.
    /// </summary>
    public void CloseInjectZVirusPanel()
    {
        characterStatsPanel.transform.GetChild(52).gameObject.SetActive(false);
    }

    /// <summary>
    /// Infects the given body part of the selected character through the group. bodyPart is passed
    /// on unchanged to InfectCharacter. The call is skipped when the stored index is not below the
    /// group's character count, for example after the group shrank. The panel still closes and both
    /// the sheet and the group info are refreshed, so the cards reflect any new infection.
    /// </summary>
    public void PressInfectBodyPart(int bodyPart)
    {
        if (currentSelectedCharacterIndex < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InfectCharacter(currentSelectedCharacterIndex, bodyPart);
        }

        characterStatsPanel.transform.GetChild(52).gameObject.SetActive(false);
        RefreshCharacterStats();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }
}
