/*
 * Runs the panel that splits a player character group or merges it with the group on a clicked
 * hex, moving characters and inventory items between two sides before anything is committed.
 * RefreshSplitJoinGroupPanel copies the selected group's roster and items, and those of a player
 * group on the clicked cell, into shared aux lists and draws them. The Move methods then edit only
 * those lists, and RefreshSplitJoinCharactersPortraits redraws them and records in
 * hasItemsToRemove whether either side holds more items than it can carry.
 * PressAcceptSplitJoinPanel writes the aux lists back into the real groups, creating a group on
 * the destination cell when none is there, and trims the selected group's and any new group's
 * inventory to capacity. When overflow is flagged, accept stops at a confirmation dialog whose Yes
 * button clears the flag and runs the accept again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Gamelogic;
using Gamelogic.Grids;
using UnityEngine.SceneManagement;
using TMPro;

public partial class GameManager : MonoBehaviour
{
    //split join listener on panel
    public void PressAcceptSplitJoinPanel()
    {
        // When the selected group stands in a location, including the player's encampment, that
        // location hides the group inside it; this runs before the overflow check, so it also
        // happens when the confirmation dialog stops the accept.
        if (mapGenerator.IsCharacterInLocationButNotPlayerEncampment(mapGenerator.selectedCharacterGroup) || mapGenerator.IsInLocationPlayerEncampment(mapGenerator.selectedCharacterGroup))
        {
            //we hide the character inside the location and we dont set it as null, so if this players jumps between another groups the effect is hide between them
            mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).
                GetComponent<Location>().HideGroupInsideIn();
        }

        // hasItemsToRemove is set by RefreshSplitJoinCharactersPortraits when either side has an
        // item at or past its capacity; the accept then shows the dialog and changes no group
        // until Yes clears the flag and calls back in here.
        if(hasItemsToRemove)
        {
            //inventory cant have more items than max value allows...
            SplitJoinQuestionConfirmation.SetActive(true);
            return;
        }

        // The selected group is left with zero action points once the split or join is accepted,
        // whether or not anything was moved.
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetActionPoints(0);
        //refresh this selected group of chars
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Clear();
        // The roster is cleared and refilled in place, so the group keeps its own list object
        // while its contents become whatever the player left on the selected side of the panel.
        for(int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Add(aux_currentListOfSelectedChars[i]);
        }

        // An emptied selected side means the group is gone: the reference is kept in a local
        // because DeselectAnyCharacterGroup runs before the group is disabled.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count == 0)
        {
            //selected group of chars doesnt have any character
            GameObject shouldDisable = mapGenerator.selectedCharacterGroup;
            mapGenerator.DeselectAnyCharacterGroup();

            shouldDisable.GetComponent<CharacterGroup>().DisableCharacterGroup();
        }
        else
        {
            // A group that still has characters gets its info display redrawn from the new roster.
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
        
        //also refresh inventory on current character group
        if(mapGenerator.selectedCharacterGroup != null)
        {
            // The inventory is rebuilt from the panel's item list, keeping only as many leading
            // items as the living characters can carry; anything at or past that index is dropped.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();
            // Capacity is the summed carry value of every character minus that of characters with
            // health at or below zero. Example: carry values 4, 3 and 2 with the 3 dead give 9 - 3
            // = 6, so of 8 listed items indices 0 to 5 are kept and 6 and 7 are lost.
            int deadCharsDeduction = 0;
            for(int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
            {
                if(aux_currentListOfSelectedChars[i].currentHealth <= 0)
                {
                    deadCharsDeduction += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
                }
            }
            for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++)
            {
                if(i < (GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - deadCharsDeduction))
                {
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(aux_itemOnListOfSelectedChars[i]);
                }
            }
        }

        //then, we handle the destination group of chars
        if (mapGenerator.HasPlayerSurvivorGroup(aux_pointClicked))
        {
            //there is already a group there...
            GameObject groupOnDestination = mapGenerator.ReturnCharacterGroupIn(aux_pointClicked);
            //refresh location with the aux destiny list of chars, only if some char has been added
            for(int i = 0; i < (aux_destinyListOfChars.Count); i++)
            {
                // A character is new to the group only when no member has the same characterID.
                bool shouldAdd = true;
                // This scan runs against the destination roster before it is replaced by the clear
                // below, so it compares the panel's list with the group as it stood before the
                // accept.
                for(int k = 0; k < groupOnDestination.GetComponent<CharacterGroup>().GetListOfCharacters().Count; k++)
                {
                    if(aux_destinyListOfChars[i].characterID == groupOnDestination.GetComponent<CharacterGroup>().GetListOfCharacters()[k].characterID)
                    {
                        shouldAdd = false;
                        break;
                    }
                }
                if(shouldAdd)
                {
                    // A new character is cleared of location, zone, job and building, with -1 or
                    // none meaning "not set". The roster itself is replaced below.
                    aux_destinyListOfChars[i].SetTypeOfLocationExploring(-1);
                    aux_destinyListOfChars[i].SetTypeOfLocationExploring(-1);
                    aux_destinyListOfChars[i].SetIndexOfCurrentLocation(-1);
                    aux_destinyListOfChars[i].SetCurrentLocationZoneExploring(-1);
                    aux_destinyListOfChars[i].currentJob = CharacterStats.Job.none;
                    aux_destinyListOfChars[i].SetCurrentBuildingWorking(-1);
                }
            }

            // The destination roster is replaced wholesale by the panel's destination list, which
            // also removes any of its own characters the player dragged to the selected side.
            groupOnDestination.GetComponent<CharacterGroup>().GetListOfCharacters().Clear();
            foreach (CharacterStats charStats in aux_destinyListOfChars)
            {
                groupOnDestination.GetComponent<CharacterGroup>().GetListOfCharacters().Add(charStats);
            }

            //if there is nothing then there, we disable the discount destination group and handle
            if (groupOnDestination.GetComponent<CharacterGroup>().GetListOfCharacters().Count == 0 || aux_destinyListOfChars.Count == 0)
            {
                // An emptied destination group is disabled; its inventory is still overwritten
                // just after from the panel's destination item list.
                groupOnDestination.GetComponent<CharacterGroup>().DisableCharacterGroup();
            }

            //also destination group of chars
            if (groupOnDestination != null)
            {
                // Unlike the selected side, an existing destination group takes every item in the
                // destination item list, in order, with no capacity trim in this branch.
                groupOnDestination.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();
                foreach (Item itemRef in aux_itemsOnDestinyListOfChars)
                {
                    groupOnDestination.GetComponent<CharacterGroup>().GetItemsInInventory().Add(itemRef);
                }
            }
        }
        else
        {
            //no group was there, so we create a new one, only if there are characters to generate
            if (aux_destinyListOfChars.Count > 0)
            {
                // With no player group on the clicked cell, a group object is obtained from the
                // map generator and built from the destination list; an empty destination list
                // creates nothing.
                GameObject groupOnDestination = mapGenerator.CreateCharacterGroupOrReUseAndReturn();
                groupOnDestination.GetComponent<CharacterGroup>().CreateCharacterGroup(aux_destinyListOfChars);
                //we also make sure the rotation is 0 0 
                groupOnDestination.transform.SetLocalRotationY(0);
                // The cell is set here, before the line-of-sight call, so that call works from the
                // clicked hex; the world position is that cell's transform position plus
                // characterVecCompensator.
                groupOnDestination.GetComponent<CharacterGroup>().currentPositionCell = aux_pointClicked;
                groupOnDestination.transform.position = mapGenerator.GetGrid()[aux_pointClicked].transform.position +
                         mapGenerator.characterVecCompensator;
                //sorting order taken from the hex at the destination
                int orderLayer = mapGenerator.GetGrid()[aux_pointClicked].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().
                sortingOrder;
                // The new group takes the sorting order of the hex sprite on the destination cell.
                groupOnDestination.GetComponent<CharacterGroup>().SetSortingLayer(orderLayer);

                //try to do the same of a moving cg but only with LOS
                //SetLineOfSight needs the cellIndex changed
                groupOnDestination.GetComponent<CharacterGroup>().SetLineOfSight();
                // Like the selected group, the new group starts with zero action points, and
                // UpdateCharacterAfterMove then runs for it.
                groupOnDestination.GetComponent<CharacterGroup>().SetActionPoints(0);
                groupOnDestination.GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
                // The inventory is cleared before the capacity-trimmed copy further down, so only
                // items from the destination item list end up in it.
                groupOnDestination.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();
                //pull out the places on where it should be
                groupOnDestination.GetComponent<CharacterGroup>().characterBase.SetActive(true);
                groupOnDestination.GetComponent<CharacterGroup>().characterSprite.SetActive(true);
                groupOnDestination.GetComponent<CharacterGroup>().characterShadow.SetActive(true);
                groupOnDestination.GetComponent<CharacterGroup>().characterGroupSelection.SetActive(true);

                // Same capacity rule as the selected side: carry of all destination characters
                // minus carry of those at zero or less health, with items at that index and beyond
                // discarded.
                int deadCharsDeduction = 0;
                for (int i = 0; i < aux_destinyListOfChars.Count; i++)
                {
                    if (aux_destinyListOfChars[i].currentHealth <= 0)
                    {
                        deadCharsDeduction += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
                    }
                }
                for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++)
                {
                    if (i < (GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - deadCharsDeduction))
                    {
                        groupOnDestination.GetComponent<CharacterGroup>().GetItemsInInventory().Add(aux_itemsOnDestinyListOfChars[i]);
                    }
                }

                // Jobs of the new group's characters are cleared through the map generator.
                mapGenerator.RemoveAnyCharacterJob(groupOnDestination);
            }
        }

        // Line of sight is recomputed for the player groups after both sides have changed, then
        // the panel closes.
        mapGenerator.SetLineOfSightForPlayerGroups();
        CloseSplitJoinGroupPanel();
    }

    /// <summary>
    /// Yes clears the overflow flag so the guard in PressAcceptSplitJoinPanel passes; the trim
    /// loops there then discard items past capacity on the selected side and on a newly created
    /// group.
    /// </summary>
    public void PressYesSplitJoinQuestionConfirmation()
    {
        SplitJoinQuestionConfirmation.SetActive(false);
        hasItemsToRemove = false;
        //do all the action forward, since there is a limit in the inventory
        PressAcceptSplitJoinPanel();
        CloseSplitJoinGroupPanel();
    }

    /// <summary>
    /// No only hides the dialog; the aux lists keep the player's edits and hasItemsToRemove stays
    /// set, so accepting again shows the dialog until a portrait refresh finds no overflow.
    /// </summary>
    public void PressNoSplitJoinQuestionConfirmation()
    {
        SplitJoinQuestionConfirmation.SetActive(false);
        //do nothing, original list is keept
    }
    //--------------

    private void RefreshSplitJoinGroupPanel(PointyHexPoint pointClicked)
    {
        // The clicked cell is stored because accept needs it to find or create the destination
        // group.
        aux_pointClicked = pointClicked;
        // The aux lists are refilled with references to the groups' own CharacterStats and Item
        // objects; the panel edits only list membership, so the real rosters stay as they are
        // until accept.
        aux_currentListOfSelectedChars.Clear();
        aux_destinyListOfChars.Clear();

        //lists of chars
        foreach (CharacterStats stats in mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters())
        {
            aux_currentListOfSelectedChars.Add(stats);
        }
        // Destination characters are loaded only when the group on the cell is a player survivor
        // group; any other group leaves the destination side empty.
        if (mapGenerator.HasAnyCharacterGroup(pointClicked))
        { 
            if (mapGenerator.HasPlayerSurvivorGroup(pointClicked))
            {
                foreach (CharacterStats stats in mapGenerator.ReturnCharacterGroupIn(pointClicked).GetComponent<CharacterGroup>().GetListOfCharacters())
                {
                    aux_destinyListOfChars.Add(stats);
                }
            }
        }

        //check how many squares should be activated
        for (int i = 0; i < SplitJoinListOfCharactersSelected.transform.childCount; i++)
        {
            // Portrait slots are fixed children of the list object: for N characters the first N
            // are shown with the portrait put in child 1 of each, and the rest are hidden;
            // characters beyond the child count get no slot.
            if (i < aux_currentListOfSelectedChars.Count)
            {
                SplitJoinListOfCharactersSelected.transform.GetChild(i).gameObject.SetActive(true);
                //set asoocciated image with card
                SetCorrectPortrait(aux_currentListOfSelectedChars[i].characterID,
                    SplitJoinListOfCharactersSelected.transform.GetChild(i).GetChild(1).gameObject);
            }
            else
            {
                SplitJoinListOfCharactersSelected.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        //do the same with the second group of chars
        for (int i = 0; i < SplitJoinListOfCharactersDestiny.transform.childCount; i++)
        {
            if (i < aux_destinyListOfChars.Count)
            {
                SplitJoinListOfCharactersDestiny.transform.GetChild(i).gameObject.SetActive(true);
                //set asoocciated image with card
                SetCorrectPortrait(aux_destinyListOfChars[i].characterID,
                    SplitJoinListOfCharactersDestiny.transform.GetChild(i).GetChild(1).gameObject);
            }
            else
            {
                SplitJoinListOfCharactersDestiny.transform.GetChild(i).gameObject.SetActive(false);
            }
        }


        //lists of items
        aux_itemOnListOfSelectedChars.Clear();
        aux_itemsOnDestinyListOfChars.Clear();

        int deadCharsDeduction;
        foreach (Item item in mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory())
        {
            aux_itemOnListOfSelectedChars.Add(item);
        }
        //check how many squares should be activated
        
        deadCharsDeduction = 0;
        // deadCharsDeduction feeds the over-capacity markers below and uses the same rule as
        // accept: carry of all selected characters minus carry of those at zero or less health.
        for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            if (aux_currentListOfSelectedChars[i].currentHealth <= 0)
            {
                deadCharsDeduction += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
            }
        }
        for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++)
        {
            // Item slots are pooled: currentSlotsCreatedSplitJoin counts prefabs created under the
            // selected container, and a new one is made only when the list is longer than that.
            // Because i equals that count when this branch runs and SetParent appends, the new
            // instance is child i, which the GetChild(i) calls below rely on.
            if (i >= currentSlotsCreatedSplitJoin)
            {
                //if there are less squares created then there are to refresh, then we create 1 more item on the squares
                GameObject instantiatedObject = Instantiate(InventoryItemSplitJoinPrefab,
                new Vector3(0, 0, 0), Quaternion.identity);
                instantiatedObject.transform.SetParent(SplitJoinItemsInCharacterSelected.transform);
                // localScale is reset to 1 after parenting, since SetParent keeps world scale and
                // so can change the local scale under a scaled UI parent.
                instantiatedObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                instantiatedObject.GetComponent<ItemSplitJoin>().indexInTheInventory = i;
                instantiatedObject.GetComponent<ItemSplitJoin>().isCurrentSelectedCharacterGroupItem = true;
                
                // Child 3 of a slot holds the item image.
                SetCorrectItemImageAccordingToItem(instantiatedObject.transform.GetChild(3).gameObject, aux_itemOnListOfSelectedChars[i]);
                currentSlotsCreatedSplitJoin++;
                // Children 4 and 5 are shown on every slot at or past capacity. Example: capacity
                // 6 with 8 items marks slots 6 and 7, the items accept would drop.
                if (i >= (GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - deadCharsDeduction))
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
            else
            {
                //we just change the items
                SetCorrectItemImageAccordingToItem(SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject,
                    aux_itemOnListOfSelectedChars[i]);

                if (i >= (GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - deadCharsDeduction))
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
        }

        // Slots past the item count are hidden rather than destroyed, so the pool only grows;
        // child 0 of each slot is switched off either way.
        for (int i = 0; i < SplitJoinItemsInCharacterSelected.transform.childCount; i++)
        {
            if (i >= aux_itemOnListOfSelectedChars.Count)
            {
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.SetActive(false);
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.SetActive(true);
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
        }

        //lists of items
        if (mapGenerator.HasPlayerSurvivorGroup(aux_pointClicked))
        {
            // Destination items are loaded under the same player survivor group check as
            // destination characters.
            foreach (Item item in mapGenerator.ReturnCharacterGroupIn(aux_pointClicked).GetComponent<CharacterGroup>().GetItemsInInventory())
            {
                aux_itemsOnDestinyListOfChars.Add(item);
            }
        }
        //check how many squares should be activated
        deadCharsDeduction = 0;
        for (int i = 0; i < aux_destinyListOfChars.Count; i++)
        {
            if (aux_destinyListOfChars[i].currentHealth <= 0)
            {
                deadCharsDeduction += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
            }
        }
        // The destination container uses the same pooled scheme, counted separately by
        // currentSlotsCreatedSplitJoin2, with new slots tagged as destination items.
        for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++)
        {
            if (i >= currentSlotsCreatedSplitJoin2)
            {
                //if there are less squares created then there are to refresh, then we create 1 more item on the squares
                GameObject instantiatedObject = Instantiate(InventoryItemSplitJoinPrefab,
                new Vector3(0, 0, 0), Quaternion.identity);
                instantiatedObject.transform.SetParent(SplitJoinItemsInCharacterDestiny.transform);
                instantiatedObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                instantiatedObject.GetComponent<ItemSplitJoin>().indexInTheInventory = i;
                instantiatedObject.GetComponent<ItemSplitJoin>().isDestinyCharacterGroupItem = true;
                SetCorrectItemImageAccordingToItem(instantiatedObject.transform.GetChild(3).gameObject, aux_itemsOnDestinyListOfChars[i]);
                currentSlotsCreatedSplitJoin2++;
                if (i >= (GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - deadCharsDeduction))
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
            else
            {
                //we just change the items
                SetCorrectItemImageAccordingToItem(SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject,
                    aux_itemsOnDestinyListOfChars[i]);
                if (i >= (GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - deadCharsDeduction))
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
        }

        for (int i = 0; i < SplitJoinItemsInCharacterDestiny.transform.childCount; i++)
        {
            if (i >= aux_itemsOnDestinyListOfChars.Count)
            {
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.SetActive(false);
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.SetActive(true);
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
        }

        //also refresh counters on the top
        int maxCarryValue = 0;
        // The header counters show item count over the summed carry value of all characters, dead
        // included, while the markers above use the reduced capacity. Example: 7 items with carry
        // 4, 3 and 2 and the 3 dead reads 7/9 while slot 6 is already marked.
        for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            maxCarryValue += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
        }
        CurrentSelectedMaxInventory.GetComponent<Text>().text = aux_itemOnListOfSelectedChars.Count + "/" + maxCarryValue;
        maxCarryValue = 0;
        for (int i = 0; i < aux_destinyListOfChars.Count; i++)
        {
            maxCarryValue += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
        }
        DestinySelectedMaxInventory.GetComponent<Text>().text = aux_itemsOnDestinyListOfChars.Count + "/" + maxCarryValue;
    }

    /// <summary>
    /// Redraws both sides from the aux lists alone, without rereading the groups, so it reflects
    /// edits made by the Move methods.
    /// </summary>
    public void RefreshSplitJoinCharactersPortraits()
    {
        // The flag starts false on each redraw, so moving items back under capacity lets accept
        // proceed.
        hasItemsToRemove = false;
        //we ref current group on the preview panel
        SplitJoinGroupPanel.transform.GetChild(11).gameObject.SetActive(true);

        // Portraits follow the same slot rule as in RefreshSplitJoinGroupPanel.
        for (int i = 0; i < SplitJoinListOfCharactersSelected.transform.childCount; i++)
        {
            if (i < aux_currentListOfSelectedChars.Count)
            {
                SplitJoinListOfCharactersSelected.transform.GetChild(i).gameObject.SetActive(true);
                //set asoocciated image with card
                SetCorrectPortrait(aux_currentListOfSelectedChars[i].characterID,
                    SplitJoinListOfCharactersSelected.transform.GetChild(i).GetChild(1).gameObject);
            }
            else
            {
                SplitJoinListOfCharactersSelected.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        //do the same with the second group of chars
        for (int i = 0; i < SplitJoinListOfCharactersDestiny.transform.childCount; i++)
        {
            if (i < aux_destinyListOfChars.Count)
            {
                SplitJoinListOfCharactersDestiny.transform.GetChild(i).gameObject.SetActive(true);
                //set asoocciated image with card
                SetCorrectPortrait(aux_destinyListOfChars[i].characterID,
                    SplitJoinListOfCharactersDestiny.transform.GetChild(i).GetChild(1).gameObject);
            }
            else
            {
                SplitJoinListOfCharactersDestiny.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        //do stuct for first list of items
        //check how many squares should be activated
        int deadCharsDeduction = 0;
        for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            if (aux_currentListOfSelectedChars[i].currentHealth <= 0)
            {
                deadCharsDeduction += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
            }
        }
        for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++)
        {
            if (i >= currentSlotsCreatedSplitJoin)
            {
                //if there are less squares created then there are to refresh, then we create 1 more item on the squares
                GameObject instantiatedObject = Instantiate(InventoryItemSplitJoinPrefab,
                new Vector3(0, 0, 0), Quaternion.identity);
                instantiatedObject.transform.SetParent(SplitJoinItemsInCharacterSelected.transform);
                instantiatedObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                instantiatedObject.GetComponent<ItemSplitJoin>().indexInTheInventory = i;
                instantiatedObject.GetComponent<ItemSplitJoin>().isCurrentSelectedCharacterGroupItem = true;
                
                SetCorrectItemImageAccordingToItem(instantiatedObject.transform.GetChild(3).gameObject, aux_itemOnListOfSelectedChars[i]);
                currentSlotsCreatedSplitJoin++;
                if (i >= (GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - deadCharsDeduction))
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    // Any slot at or past capacity on either side sets the flag; nothing in this
                    // pass clears it again, so one overflow is enough to make accept ask for
                    // confirmation.
                    hasItemsToRemove = true;
                }
                else
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
            else
            {
                //we just change the items
                SetCorrectItemImageAccordingToItem(SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject,
                    aux_itemOnListOfSelectedChars[i]);

                if (i >= (GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - deadCharsDeduction))
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    hasItemsToRemove = true;
                }
                else
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
        }

        // Unlike RefreshSplitJoinGroupPanel, this pass leaves child 0 of each slot as it is.
        for (int i = 0; i < SplitJoinItemsInCharacterSelected.transform.childCount; i++)
        {
            if (i >= aux_itemOnListOfSelectedChars.Count)
            {
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.SetActive(true);
            }
        }

        //do the same for the second list of items
        //check how many squares should be activated
        deadCharsDeduction = 0;
        for (int i = 0; i < aux_destinyListOfChars.Count; i++)
        {
            if (aux_destinyListOfChars[i].currentHealth <= 0)
            {
                deadCharsDeduction += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
            }
        }
        for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++)
        {
            if (i >= currentSlotsCreatedSplitJoin2)
            {
                //if there are less squares created then there are to refresh, then we create 1 more item on the squares
                GameObject instantiatedObject = Instantiate(InventoryItemSplitJoinPrefab,
                new Vector3(0, 0, 0), Quaternion.identity);
                instantiatedObject.transform.SetParent(SplitJoinItemsInCharacterDestiny.transform);
                instantiatedObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                instantiatedObject.GetComponent<ItemSplitJoin>().indexInTheInventory = i;
                instantiatedObject.GetComponent<ItemSplitJoin>().isDestinyCharacterGroupItem = true;
                SetCorrectItemImageAccordingToItem(instantiatedObject.transform.GetChild(3).gameObject, aux_itemsOnDestinyListOfChars[i]);
                currentSlotsCreatedSplitJoin2++;
                if (i >= (GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - deadCharsDeduction))
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    hasItemsToRemove = true;
                }
                else
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
            else
            {
                //we just change the items
                SetCorrectItemImageAccordingToItem(SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject,
                    aux_itemsOnDestinyListOfChars[i]);
                if (i >= (GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - deadCharsDeduction))
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    hasItemsToRemove = true;
                }
                else
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
        }

        for (int i = 0; i < SplitJoinItemsInCharacterDestiny.transform.childCount; i++)
        {
            if (i >= aux_itemsOnDestinyListOfChars.Count)
            {
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.SetActive(true);
            }
        }

        //also refresh counters on the top
        int maxCarryValue = 0;
        // The counters use the same totals without the dead deduction as in
        // RefreshSplitJoinGroupPanel.
        for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            maxCarryValue += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
        }
        CurrentSelectedMaxInventory.GetComponent<Text>().text = aux_itemOnListOfSelectedChars.Count + "/" + maxCarryValue;
        maxCarryValue = 0;
        for (int i = 0; i < aux_destinyListOfChars.Count; i++)
        {
            maxCarryValue += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
        }
        DestinySelectedMaxInventory.GetComponent<Text>().text = aux_itemsOnDestinyListOfChars.Count + "/" + maxCarryValue;
    }

    /// <summary>
    /// Sums carry values over the list; an empty list gives 0, so a side with no characters has
    /// capacity 0 and every item on it is marked as overflow.
    /// </summary>
    private int GetMaxCarryValueFromListOfStats(List<CharacterStats> listOfStats)
    {
        int result = 0;
        for(int i = 0; i < listOfStats.Count; i++)
        {
            result += listOfStats[i].GetCarryValueOfCharacter();
        }
        return result;
    }

    /// <summary>
    /// Moves the dragged character, indexed by numberOfCharacterCardBeingDragged into the selected
    /// list, to the end of the destination list. Example: selected [A, B, C] with index 1 leaves
    /// the destination ending in B and selected as [A, C]. The field gets a new list object, and
    /// the old one is emptied by the Clear.
    /// </summary>
    public void MoveAuxCharacterToDestiny()
    {
        aux_destinyListOfChars.Add(aux_currentListOfSelectedChars[numberOfCharacterCardBeingDragged]);
        List<CharacterStats> aux_newCharStats = new List<CharacterStats>();
        for(int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            if(i != numberOfCharacterCardBeingDragged)
            {
                aux_newCharStats.Add(aux_currentListOfSelectedChars[i]);
            }
        }
        aux_currentListOfSelectedChars.Clear();
        aux_currentListOfSelectedChars = aux_newCharStats;
    }

    /// <summary>
    /// Mirror of MoveAuxCharacterToDestiny: the same field indexes the destination list, and the
    /// character is appended to the end of the selected list.
    /// </summary>
    public void MoveAuxCharacterToCurrentGroup()
    {
        aux_currentListOfSelectedChars.Add(aux_destinyListOfChars[numberOfCharacterCardBeingDragged]);
        List<CharacterStats> aux_newCharStats = new List<CharacterStats>();
        for (int i = 0; i < aux_destinyListOfChars.Count; i++)
        {
            if (i != numberOfCharacterCardBeingDragged)
            {
                aux_newCharStats.Add(aux_destinyListOfChars[i]);
            }
        }
        aux_destinyListOfChars.Clear();
        aux_destinyListOfChars = aux_newCharStats;
    }

    /// <summary>
    /// The item goes to the end of the destination list and the remaining selected items close up,
    /// so the item after the moved one takes its index.
    /// </summary>
    public void MoveAuxItemToDestiny(int indexToMove)
    {
        aux_itemsOnDestinyListOfChars.Add(aux_itemOnListOfSelectedChars[indexToMove]);
        List<Item> aux_newItemStats = new List<Item>();
        for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++)
        {
            if (i != indexToMove)
            {
                aux_newItemStats.Add(aux_itemOnListOfSelectedChars[i]);
            }
        }
        aux_itemOnListOfSelectedChars.Clear();
        aux_itemOnListOfSelectedChars = aux_newItemStats;
    }

    /// <summary>
    /// Mirror of MoveAuxItemToDestiny, taking the index into the destination item list and
    /// appending to the selected items.
    /// </summary>
    public void MoveAuxItemToCurrentGroup(int indexToMove)
    {
        aux_itemOnListOfSelectedChars.Add(aux_itemsOnDestinyListOfChars[indexToMove]);
        List<Item> aux_newItemStats = new List<Item>();
        for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++)
        {
            if (i != indexToMove)
            {
                aux_newItemStats.Add(aux_itemsOnDestinyListOfChars[i]);
            }
        }
        aux_itemsOnDestinyListOfChars.Clear();
        aux_itemsOnDestinyListOfChars = aux_newItemStats;
    }

    //logic to move all the characters to the other side
    public void MoveAllAuxCharactersToDestiny()
    {
        //first clear the destiny list
        aux_destinyListOfChars.Clear();
        // The destination list is rebuilt from the selected group's actual roster, not from the
        // aux selected list, and the aux selected list is not emptied here.
        for(int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            aux_destinyListOfChars.Add(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
        }
    }

    public void MoveAllItemToDestiny()
    {
        //first clear the destiny list
        aux_itemsOnDestinyListOfChars.Clear();
        // Destination items become the selected group's real inventory, replacing anything already
        // on that side, and the aux selected item list is left as it is.
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count; i++)
        {
            aux_itemsOnDestinyListOfChars.Add(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
        }
    }
}
