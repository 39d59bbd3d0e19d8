/*
 * Drives the encampment screens: the worker cards for a building, the armoury's crafting view, the
 * lab's medicine view, moving stored resources into the group's inventory, and opening or closing
 * the inventory. Every method reads the group in mapGenerator.selectedCharacterGroup, and most
 * also read the location in auxCurrentLocation. UI elements are found by fixed child indices under
 * the panel objects, so changing a prefab's hierarchy changes what these calls touch. Each card
 * list is rebuilt in two steps: every slot is hidden, then a Set…Cards helper fills the first
 * hidden slot for each matching character, so the hiding step has to come first.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Hides every encampment sub-panel so that only one building's view can be open at a time.
    /// </summary>
    void DeselectAllAcampmentBuildings()
    {
        EncampmentBuildingsInformation.SetActive(false);
        EncampmentBuildingsBuildPanel.SetActive(false);
        EncampmentAssignWorkersBuild.SetActive(false);
        EncampmentArmouryPanel.SetActive(false);
        EncampmentRepairPanel.SetActive(false);
        EncampmentTrainStatPanel.SetActive(false);
        EncampmentRadioPanel.SetActive(false);
        EncampmentElectricFencePanel.SetActive(false);
        EncampmentWatchTowerPanel.SetActive(false);
        EncampmentZombieKillsPanel.SetActive(false);
        EncampmentWoodHousesRecoverPanel.SetActive(false);
       

        // Turns off the first child of each building object as well as the panels; any building
        // added to EncampmentBuildings is reset here with no other change.
        for (int i = 0; i < EncampmentBuildings.Length; i++) 
        {
            EncampmentBuildings[i].transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds the worker cards for the building held in currentEncampmentBuildingOpen. A
    /// character gets a card only if their job is building, their health is above zero and their
    /// working building equals that value. After OnClick_OpenInventory sets the value to -1, a
    /// character only matches if their working building is also -1.
    /// </summary>
    public void RefreshEncampmentAssignToBuildPanel()
    {
        // Hides every slot first, because SetAssignToBuildCharacterCards fills the first inactive
        // slot. Without this step, cards from the last refresh would stay and new ones would pile
        // up after them.
        for(int i = 0; i<EncampmentAssignWorkersBuild.transform.GetChild(1).childCount; i++)
        {
            EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).gameObject.SetActive(false);
        }

        // The loop index is passed on as the card index, so it has to match the index of
        // characterGroupListingList. For example, a group of [A (building, 5 hp), B (building, 0
        // hp), C (crafting)] shows one card, for A, in the first slot.
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.building)
            {
                if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
                    { 
                    if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentBuildingWorking() == currentEncampmentBuildingOpen)
                    {
                        SetAssignToBuildCharacterCards(i);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Puts one character into the first inactive slot under child 1 of the assign panel. If every
    /// slot is already active, the method returns without showing that character.
    /// </summary>
    void SetAssignToBuildCharacterCards(int indexOfCharacterCard)
    {
        for(int i = 0; i< EncampmentAssignWorkersBuild.transform.GetChild(1).childCount; i++)
        {
            // An inactive slot means it is free, which only holds because the refresh hid every
            // slot before calling this method.
            if(!EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).gameObject.activeSelf)
            {
                // Copies the portrait sprite from the group listing entry at the same index. This
                // needs characterGroupListingList to be in the same order as the group's character
                // list.
                EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).gameObject.SetActive(true);
                // Stores the character's characterID, not the list index, in the card's
                // indexOfCharacterCard field. RemoveCharacterFromBuildingThis later compares this
                // value against characterID.
                EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("building");

                // Stops after filling one slot, so each call adds at most one card.
                return;
            }
        }
    }

    /// <summary>
    /// Returns true as soon as any character in the selected group has the given working building.
    /// Job and health are not checked, so a character at zero health who is still assigned counts.
    /// An empty group returns false.
    /// </summary>
    bool HasAtLeastOnePersonBuilding(int buildingNumber)
    {
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentBuildingWorking() == buildingNumber)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True if any character in the group has the crafting job, including a character at zero
    /// health. RefreshArmouryPanel uses this to choose between the "assign survivors" text and the
    /// turns-left text.
    /// </summary>
    bool HasAtLeastOnePersonCrafting()
    {
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.crafting)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The same check for the producing job, which RefreshLabPanel uses for its status text.
    /// </summary>
    bool HasAtLeastOnePersonCraftingMeds()
    {
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.producing)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Unassigns the character whose ID is stored on the clicked slot's card, then refreshes the
    /// views for whichever screen is open.
    /// </summary>
    public void RemoveCharacterFromBuildingThis(GameObject thisSlot)
    {
        // The value read here is the characterID written by a Set…Cards helper, despite the
        // field's name.
        int indexToRemove = thisSlot.GetComponent<LocationZoneCard>().indexOfCharacterCard;

        // The loop does not stop at the first match, so every character with that ID is reset. If
        // no ID matches, nothing changes, but the panels are still refreshed.
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].characterID == indexToRemove)
            {
                // Sets location type, location index, zone, job and working building to -1 or none
                // together, which takes the character off every assignment list that filters on
                // these fields.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetTypeOfLocationExploring(-1);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetIndexOfCurrentLocation(-1);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetCurrentLocationZoneExploring(-1);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob = CharacterStats.Job.none;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetCurrentBuildingWorking(-1);                
            }
        }

        // The extension manager being active decides which set of panels to redraw. Otherwise the
        // building-assign panel, the train-stat panel, the group info and the encampment manager
        // are refreshed.
        if (EncampmentExtensionManager.activeSelf)
        {
            RefreshEncampmentExtensionManagerWorkersPanel();
            RefreshEncampmentExtensionManager();
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
        else
        {
            RefreshEncampmentAssignToBuildPanel();
            RefreshEncampmentTrainStatPanel();
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            RefreshEncampmentManager(true);
        }
    }
    /// <summary>
    /// Switches the armoury section (child 1) between two layouts. When an item is being crafted,
    /// children 0–1 are hidden and 2–9 are shown with workers, status text, item image, worker
    /// count and the auto-craft buttons. When nothing is being crafted, only children 0–1 are
    /// shown.
    /// </summary>
    public void RefreshArmouryPanel()
    {
        // A null item from GetItemBeingCrafted is what marks the armoury as idle.
        if (auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted() != null)
        {
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(4).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(5).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(6).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).gameObject.SetActive(true);

            // The worker cards are rebuilt before the status text is chosen, though the text check
            // below reads the job list directly and not the cards.
            RefreshSurvivorsAssignToCraft();

            // The text is set only for language values 0, 1 and 2; any other value leaves child 3
            // with its previous text.
            if (!HasAtLeastOnePersonCrafting())
            {
                if (language == 0)
                {
                    EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = "Assign survivors to craft";
                }

                if (language == 1)
                {
                    EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = "Asignar personas para construir";
                }

                if (language == 2)
                {
                    EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = "Atribua pessoas para construir";
                }
            }
            else
            {
                if (language == 0)
                {
                    EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = "Crafting\nTurns Left: " + GetTurnsUntilCraftingIsCompleted();
                }

                if (language == 1)
                {
                    EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = "A construir\nTurnos restantes: " + GetTurnsUntilCraftingIsCompleted();
                }

                if (language == 2)
                {
                    EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = "Construindo\nTurnos restantes: " + GetTurnsUntilCraftingIsCompleted();
                }
            }

            SetCorrectItemImageAccordingToItem(EncampmentArmouryPanel.transform.GetChild(1).GetChild(4).GetChild(2).gameObject, auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted());
            // The worker count is shown against a fixed 6, for example "3/6", whatever the real
            // number of slots under child 2.
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(5).GetComponent<Text>().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() + "/6";
        
            // Applies the same colour pair as SetAutoCraft so that the two buttons match the
            // location's stored flag each time the panel opens. The active button gets a 0.25 grey
            // background with white text; the inactive one gets 0.125 grey with 0.25 grey text.
            if(auxCurrentLocation.GetComponent<Location>().isAutoCraftOn)
            {
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1.00f);
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetChild(1).GetComponent<Text>().color = new Color(1.00f, 1.00f, 1.00f, 1.00f);

                EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1.00f);
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1.00f);
            }
            else
            {
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1.00f);
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1.00f);

                EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1.00f);
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetChild(1).GetComponent<Text>().color = new Color(1.00f, 1.00f, 1.00f, 1.00f);
            }

        }
        else
        {
            // In the idle layout the worker slots and auto-craft buttons are hidden as well, so
            // their old contents are not seen until a new item is crafted.
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(4).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(5).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(6).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(7).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).gameObject.SetActive(false);
        }


    }

    /// <summary>
    /// Lists every crafting character in the group with health above zero. There is no building
    /// filter, because the group's crafting job is not tied to a building index here.
    /// </summary>
    void RefreshSurvivorsAssignToCraft()
    {
        // Hides all armoury slots so that SetAssignToCraftCharacterCards starts filling from the
        // first one.
        for (int i = 0; i < EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).childCount; i++)
        {
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.crafting)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
                {
                    SetAssignToCraftCharacterCards(i);
                }
            }
        }
    }

    /// <summary>
    /// Stores the auto-craft flag on the current location and repaints the two buttons (children 8
    /// and 9), so the selected one is lighter with white text. The same colours are used in
    /// RefreshArmouryPanel, so both places need to change together.
    /// </summary>
    public void SetAutoCraft(bool value)
    {
        if(value)
        {
            auxCurrentLocation.GetComponent<Location>().isAutoCraftOn = true;

            EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1.00f);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetChild(1).GetComponent<Text>().color = new Color(1.00f, 1.00f, 1.00f, 1.00f);

            EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1.00f);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1.00f);
        }
        else
        {
            auxCurrentLocation.GetComponent<Location>().isAutoCraftOn = false;

            EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1.00f);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1.00f);

            EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1.00f);
            EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetChild(1).GetComponent<Text>().color = new Color(1.00f, 1.00f, 1.00f, 1.00f);
        }
    }

    /// <summary>
    /// The lab version of RefreshSurvivorsAssignToCraft: it works under child 3 and picks
    /// characters with the producing job and health above zero.
    /// </summary>
    void RefreshSurvivorsAssignToProduceMeds()
    {
        for (int i = 0; i < EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).childCount; i++)
        {
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.producing)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
                {
                    SetAssignToCrafMedtCharacterCards(i);
                }
            }
        }
    }

    /// <summary>
    /// Fills the first inactive armoury slot with the character at this index. As with the building
    /// cards, the portrait comes from characterGroupListingList at the same index, and nothing is
    /// added when every slot is active.
    /// </summary>
    void SetAssignToCraftCharacterCards(int indexOfCharacterCard)
    {
        for (int i = 0; i < EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).childCount; i++)
        {
            if (!EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).gameObject.activeSelf)
            {
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).gameObject.SetActive(true);
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                return;
            }
        }
    }

    /// <summary>
    /// Fills the first inactive lab slot under child 3, using the same steps as the armoury helper.
    /// </summary>
    void SetAssignToCrafMedtCharacterCards(int indexOfCharacterCard)
    {
        for (int i = 0; i < EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).childCount; i++)
        {
            if (!EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).gameObject.activeSelf)
            {
                EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).gameObject.SetActive(true);
                EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                // The lab cards use the "crafting" localization key, so the label reads the same
                // as on the armoury cards.
                EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                return;
            }
        }
    }

    /// <summary>
    /// Switches the lab section (child 3) between idle and producing. Children 0–1 are shown when
    /// GetMedBeingCrafted returns null, and children 2–6 are shown otherwise. Unlike the armoury,
    /// the lab has no auto-craft buttons.
    /// </summary>
    public void RefreshLabPanel()
    {
        if (auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted() != null)
        {
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(0).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(1).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(4).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(5).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(6).gameObject.SetActive(true);

            // Rebuilds the lab worker cards before the status text below is set.
            RefreshSurvivorsAssignToProduceMeds();

            if (!HasAtLeastOnePersonCraftingMeds())
            {
                if (language == 0)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "Assign survivors to craft";
                }

                if (language == 1)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "Asignar personas para produzir";
                }

                if (language == 2)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "Atribua pessoas para produzir";
                }
            }
            else
            {
                if (language == 0)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "Crafting\nTurns Left: " + GetTurnsUntilCraftingMedIsCompleted();
                }

                if (language == 1)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "A produzir\nTurnos restantes: " + GetTurnsUntilCraftingMedIsCompleted();
                }

                if (language == 2)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "Produzindo\nTurnos restantes: " + GetTurnsUntilCraftingMedIsCompleted();
                }
            }

            SetCorrectItemImageAccordingToItem(EncampmentArmouryPanel.transform.GetChild(3).GetChild(4).GetChild(2).gameObject, auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted());
            // The count comes from GetNumberOfMedCraftingWorkersReal and is shown against a fixed
            // 6, like the armoury.
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMedCraftingWorkersReal() + "/6";
        }
        else
        {
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(0).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(1).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(4).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(5).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(6).gameObject.SetActive(false);
        }


    }

    /// <summary>
    /// Moves one unit of a stored resource from the current location into the selected group's
    /// inventory. resourceNumber picks the resource from 0 to 5.
    /// </summary>
    public void PressSendResourceToInventory(int resourceNumber)
    {
        // The click sound plays even when the inventory is full or the move does nothing.
        soundClickSelect.Play();

        // Fullness is checked once, before anything is added. A group that is not full gets the
        // item with no further capacity check.
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InventoryIsFull())
        {
            // Each case moves a unit only if the location's count is above zero: it adds one new
            // Item with that case's id and calls the matching Subtract method. A resourceNumber
            // outside 0–5 matches no case, but the labels below are still rewritten.
            switch (resourceNumber)
            {
                case 0:
                    if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1001));
                        auxCurrentLocation.GetComponent<Location>().SubtractWood();
                    }
                    break;

                case 1:
                    if (auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1002));
                        auxCurrentLocation.GetComponent<Location>().SubtractConstructionMaterials();
                    }
                    break;

                case 2:
                    if (auxCurrentLocation.GetComponent<Location>().GetToolsNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1005));
                        auxCurrentLocation.GetComponent<Location>().SubtractTools();
                    }

                    break;

                case 3:
                    if (auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1004));
                        auxCurrentLocation.GetComponent<Location>().SubtractMechanicPieces();
                    }

                    break;

                case 4:
                    if (auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1003));
                        auxCurrentLocation.GetComponent<Location>().SubtractCircuits();
                    }
                    break;

                case 5:
                    if (auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1006));
                        auxCurrentLocation.GetComponent<Location>().SubtractAdvancedTools();
                    }

                    break;
            }

            // The six counts are written to the odd-numbered children 1, 3, 5, 7, 9 and 11 of the
            // resources holder, in the same order as the switch cases. The even-numbered children
            // are not touched here.
            EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() + "";
            EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() + "";
            EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = auxCurrentLocation.GetComponent<Location>().GetToolsNumber() + "";
            EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() + "";
            EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() + "";
            EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() + "";
            // The storage view is redrawn after the counts change so that it shows the same
            // numbers as the labels.
            RefreshEncampmentStorageHolder();
        }
        else
        {
            // When the inventory is full, no item is added, no stock is subtracted and the labels
            // are not refreshed; only the message is shown.
            SetMessageInventoryIsFull();
        }



    }


    /// <summary>
    /// Opens the inventory, or closes it when the button is pressed while the inventory is already
    /// open. Other panels, split/join mode, tutorial tooltips and the attack dialog are closed
    /// first.
    /// </summary>
    public void OnClick_OpenInventory(bool openFromButton)
    {
        soundClickSelect.Play();
        // Clearing the open building means that a later building-card refresh only matches
        // characters whose working building is -1.
        currentEncampmentBuildingOpen = -1;

        EncampmentManagerPanel.SetActive(false);
        LocationPanel.SetActive(false);
        DisableSplitJoinMode();
        CloseSplitJoinGroupPanel();

        TooltipsTutorialLocation.SetActive(false);
        TooltipsTutorialEncampment.SetActive(false);
        TooltipsTutorialAssignJob.SetActive(false);
        AttackDialogPanelChoice.SetActive(false);

        // The inventory slot tooltip (child 15) is hidden only on a button press.
        if (openFromButton)
        {
            InventoryUI.transform.GetChild(15).gameObject.SetActive(false);//tooltip inventory slot close
        }

        // Toggling only happens on a button press. A call with openFromButton false while the
        // inventory is open falls through to the else branch, which redraws the inventory without
        // closing it.
        if (InventoryUI.activeSelf && openFromButton)
        {
            OnClick_CloseInventory();
        }
        else
        {
            // Moves the tutorial on only when it is not skipped, step 3 is completed and step 4 is
            // not.
            if(!skipedTutorial && completedTutorial3 && !completedTutorial4)
            {
                PressContinueTutorial(3);
            }

            // The panel is activated before the carry text and item slots are filled.
            InventoryUI.SetActive(true);
            InventoryUI.transform.GetChild(3).GetComponent<Text>().text = GetCurrentAndMaxCarryValue();

            RefreshInventoryOfSelectedCharacterGroup(mapGenerator.selectedCharacterGroup);
        }
    }
    /// <summary>
    /// Closes the inventory and its item tooltip. It also resets chooseDiplomacy to -1, so any
    /// pending diplomacy choice is dropped whenever the inventory closes, including the
    /// toggle-close in OnClick_OpenInventory.
    /// </summary>
    public void OnClick_CloseInventory()
    {
        chooseDiplomacy = -1;
        soundClickSelect.Play();
        InventoryUI.SetActive(false);
        TooltipItemSlot.SetActive(false);
    }

    /// <summary>
    /// Returns the selected group's carry text exactly as GetCarryValuesFormattedString builds it;
    /// the inventory header shows it at child 3.
    /// </summary>
    string GetCurrentAndMaxCarryValue()
    {
        return mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCarryValuesFormattedString();
    }
}
