/*
 * Handles per-turn upkeep for the groups in listOfCharacterGroups. It spreads a noise to nearby
 * non-controllable groups, checks whether a survivor group's hex neighbours all hold zombies,
 * removes dead characters along with the inventory space they carried, clears jobs, and fills
 * shuffled lists of event ids. When characters die,
 * RemoveItemInInventoryOfDeathCharactersCarryWeight must run before RemoveDeadCharactersFromLists,
 * because it finds the dead by currentHealth <= 0 and would find none once they are removed. The
 * event pools, testForEvents, infoOnEvent and hasInstantBuilding are fields shared across this
 * partial class.
 */
using Gamelogic;

using Gamelogic.Grids;


using System.Collections.Generic;

using UnityEngine;

using UnityEngine.SceneManagement;

using UnityEngine.UI;

using TMPro;


using System;

public partial class MapGenerator : MonoBehaviour
{
    /// <summary>
    /// Marks the noisy tiles first, then tests each group in two steps: a raycast between the noise
    /// cell and the group's cell, then a distance of at most 4 plus the game difficulty. For
    /// example, at difficulty 2 the range is 6, so a group 6 cells away hears the noise and one 7
    /// cells away does not.
    /// </summary>
    public void SetZombiesHeardNoiseTo(PointyHexPoint thisPoint)
    {
        SetTilesWithNoiseHearded(thisPoint);

        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (CheckIfCellCanBeTargetUsingRaycast(grid[thisPoint].gameObject, grid[listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell].gameObject))
            {
                if (RealDistanceFromPoints(thisPoint, listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell) <= (4 + gameManager.GetGameDifficulty()))
                {
                    // Controllable groups can pass both checks but are left unchanged; only the
                    // others record the sound's cell and the heard flag.
                    if(listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable==false)
                    {
                        listOfCharacterGroups[i].GetComponent<CharacterGroup>().pointWithSound = thisPoint;
                        listOfCharacterGroups[i].GetComponent<CharacterGroup>().hasHeardSound = true;
                    }
                   
                }
            }
        }
    }

    /// <summary>
    /// Starts at true and drops to false as soon as any of the six neighbours inside the grid has
    /// no zombie. Neighbours off the grid are skipped, so a group at the map edge counts as
    /// surrounded when all of its in-grid neighbours hold zombies.
    /// </summary>
    public bool IsSurvivorGroupSurroundedWithZombies(GameObject survivorGroup)
    {
        PointyHexPoint pointOfSurvivorGroup = survivorGroup.GetComponent<CharacterGroup>().currentPositionCell;
       
        bool isSurrounded = true;

        if (grid.Contains(pointOfSurvivorGroup + PointyHexPoint.NorthWest))
        {
            if (HasZombieCharacter(pointOfSurvivorGroup + PointyHexPoint.NorthWest) == false)
            {
                isSurrounded = false;
            }
        }

        if (grid.Contains(pointOfSurvivorGroup + PointyHexPoint.NorthEast))
        {
            if (HasZombieCharacter(pointOfSurvivorGroup + PointyHexPoint.NorthEast) == false)
            {
                isSurrounded = false;
            }
        }

        if (grid.Contains(pointOfSurvivorGroup + PointyHexPoint.SouthEast))
        {
            if (HasZombieCharacter(pointOfSurvivorGroup + PointyHexPoint.SouthEast) == false)
            {
                isSurrounded = false;
            }
        }

        if (grid.Contains(pointOfSurvivorGroup + PointyHexPoint.SouthWest))
        {
            if (HasZombieCharacter(pointOfSurvivorGroup + PointyHexPoint.SouthWest) == false)
            {
                isSurrounded = false;
            }
        }

        if (grid.Contains(pointOfSurvivorGroup + PointyHexPoint.West))
        {
            if (HasZombieCharacter(pointOfSurvivorGroup + PointyHexPoint.West) == false)
            {
                isSurrounded = false;
            }
        }

        if (grid.Contains(pointOfSurvivorGroup + PointyHexPoint.East))
        {
            if (HasZombieCharacter(pointOfSurvivorGroup + PointyHexPoint.East) == false)
            {
                isSurrounded = false;
            }
        }

        return isSurrounded;
    }



    /// <summary>
    /// Removes every character whose health is zero or below from each group's list, changing that
    /// list in place.
    /// </summary>
    public void RemoveDeadCharactersFromLists()
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            for (int j = 0; j < listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().Count; j++)
            {

                if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth <= 0)
                {
                    listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(j);
                    // RemoveAt shifts the next character down into index j, and stepping back
                    // makes sure it gets checked. Without this, the second of two dead characters
                    // standing next to each other in the list would be skipped.
                    j--;
                }


            }
        }
    }

    /// <summary>
    /// For each group, adds up the carry value of its dead characters and passes that total on for
    /// inventory trimming. Groups with no dead, or whose dead carry nothing, are left alone.
    /// </summary>
    public void RemoveItemInInventoryOfDeathCharactersCarryWeight()
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            int numberOfSlotsThatWillBeTakenDown = 0;

            for (int j = 0; j < listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().Count; j++)
            {
                if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth <= 0)
                {
                    numberOfSlotsThatWillBeTakenDown += listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetCarryValueOfCharacter();
                }
            }

            if (numberOfSlotsThatWillBeTakenDown > 0)
            {
                RemoveInventoryItemInTheDeadList(listOfCharacterGroups[i], numberOfSlotsThatWillBeTakenDown);
            }
        }
    }

    /// <summary>
    /// Stops wood chopping, hides the axe, and resets every member's location type, location index,
    /// zone and building to -1, with the job set to none. LastIndexOfCurrentLocation is kept.
    /// </summary>
    public void RemoveAnyCharacterJob(GameObject thisCharacterGroup)
    {
        thisCharacterGroup.GetComponent<CharacterGroup>().isChoppingWood = false;

        thisCharacterGroup.GetComponent<CharacterGroup>().characterWoodAxe.SetActive(false);

        for (int k = 0; k < thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; k++)
        {
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].SetTypeOfLocationExploring(-1);
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].SetIndexOfCurrentLocation(-1);
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].SetCurrentLocationZoneExploring(-1);
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].currentJob = CharacterStats.Job.none;
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].SetCurrentBuildingWorking(-1);
        }

    }

    /// <summary>
    /// Same reset as RemoveAnyCharacterJob, but it also clears LastIndexOfCurrentLocation to -1.
    /// </summary>
    public void CompleteRemoveAnyCharacterJob(GameObject thisCharacterGroup)
    {
        thisCharacterGroup.GetComponent<CharacterGroup>().isChoppingWood = false;

        thisCharacterGroup.GetComponent<CharacterGroup>().characterWoodAxe.SetActive(false);

        for (int k = 0; k < thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; k++)
        {
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].SetTypeOfLocationExploring(-1);
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].SetIndexOfCurrentLocation(-1);
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].SetCurrentLocationZoneExploring(-1);
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].currentJob = CharacterStats.Job.none;
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].SetCurrentBuildingWorking(-1);
            thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[k].LastIndexOfCurrentLocation = -1;
        }

    }

    /// <summary>
    /// Items past the carry capacity that is left are removed from the end of the inventory, at
    /// most numberOfSlotsThatWillBeTakenDown of them. For example, with a max carry of 10 and 4
    /// slots lost, the limit is 6: an inventory of 8 items loses 2, and one of 5 items loses none.
    /// </summary>
    void RemoveInventoryItemInTheDeadList(GameObject character, int numberOfSlotsThatWillBeTakenDown)
    {
        int startIndexToRemove = character.GetComponent<CharacterGroup>().GetMaxCarryValue() - numberOfSlotsThatWillBeTakenDown;

        for (int i = 0; i < numberOfSlotsThatWillBeTakenDown; i++)
        {
            if (character.GetComponent<CharacterGroup>().GetItemsInInventory().Count > startIndexToRemove)
            {
                character.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(character.GetComponent<CharacterGroup>().GetItemsInInventory().Count - 1);
            }
        }

    }

    /// <summary>
    /// Returns true if at least one active, controllable survivor group still has action points
    /// above zero. It returns false when no group qualifies or the list is empty.
    /// </summary>
    public bool AllPLayerCharsWithActionPoints()
    {
        bool isWithActionPoints = false;

        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
           if(listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
            {
                if(listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive && listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable)
                {
                    if(listOfCharacterGroups[i].GetComponent<CharacterGroup>().actionPoints>0)
                    {
                        isWithActionPoints = true;
                    }
                }
            }
        }

        return isWithActionPoints;
    }

    public List<int> GetPossibleRadioShackEvents()
    {
        return possibleRadioShackEvents;
    }

    /// <summary>
    /// Appends the four radio shack ids to whatever the list already holds, then shuffles the whole
    /// list.
    /// </summary>
    public void SetPossibleRadioShackEvents()
    {
        possibleRadioShackEvents.Add(21);
        possibleRadioShackEvents.Add(22);
        possibleRadioShackEvents.Add(23);
        possibleRadioShackEvents.Add(24);

        possibleRadioShackEvents.Shuffle<int>();
    }

    /// <summary>
    /// Appends 13 fixed ids, plus id 10 when Random.Range(0, 3) returns 1 out of 0, 1 and 2, which
    /// is a one in three chance. The list is not cleared first, so each call adds to it.
    /// </summary>
    public void SetPossibleEvents()
    {
        possibleEventsToHappenExploring.Add(4);
        possibleEventsToHappenExploring.Add(5);
        possibleEventsToHappenExploring.Add(6);
        possibleEventsToHappenExploring.Add(7);
        possibleEventsToHappenExploring.Add(8);
        possibleEventsToHappenExploring.Add(9);

        // With the integer overload, Random.Range excludes its upper bound.
        if (UnityEngine.Random.Range(0, 3) == 1)
        {
            possibleEventsToHappenExploring.Add(10);
        }

        possibleEventsToHappenExploring.Add(11);
        possibleEventsToHappenExploring.Add(12);
        possibleEventsToHappenExploring.Add(15);

        possibleEventsToHappenExploring.Add(16);
        possibleEventsToHappenExploring.Add(17);
        possibleEventsToHappenExploring.Add(18);
        possibleEventsToHappenExploring.Add(28);



        // Shuffling after all the adds keeps the optional id 10 from always landing in one
        // position.
        possibleEventsToHappenExploring.Shuffle<int>();
    }

    /// <summary>
    /// Clears the list first, then adds 9 fixed ids, plus id 10 when Random.Range(0, 2) returns 1,
    /// which is a one in two chance. The list is then shuffled.
    /// </summary>
    public void SetPossibleEventsWithMaxCharLimit()
    {
        possibleEventsMaxCharLimitHappenExploring.Clear();

        possibleEventsMaxCharLimitHappenExploring.Add(8);
        possibleEventsMaxCharLimitHappenExploring.Add(9);
        possibleEventsMaxCharLimitHappenExploring.Add(11);
        possibleEventsMaxCharLimitHappenExploring.Add(12);
        possibleEventsMaxCharLimitHappenExploring.Add(15);

        possibleEventsMaxCharLimitHappenExploring.Add(16);

        if (UnityEngine.Random.Range(0, 2) == 1)
        {
            possibleEventsMaxCharLimitHappenExploring.Add(10);
        }
        possibleEventsMaxCharLimitHappenExploring.Add(17);
        possibleEventsMaxCharLimitHappenExploring.Add(18);
        possibleEventsMaxCharLimitHappenExploring.Add(28);



        possibleEventsMaxCharLimitHappenExploring.Shuffle<int>();
    }

    /// <summary>
    /// Plain accessors for the test-events flag, the event info text and the instant-building flag
    /// that the rest of the class reads.
    /// </summary>
    public void SetTestForEvents(bool value)
    {
        testForEvents = value;
    }

    public bool GetTestForEvents()
    {
        return testForEvents;
    }

    public string GetInfoOnEvent()
    {
        return infoOnEvent;
    }

    public void SetInfoOnevent(string info)
    {
        infoOnEvent = info;
    }

    public bool HasInstantBuilding()
    {
        return hasInstantBuilding;
    }

    public void SetInstantBuilding(bool value)
    {
        hasInstantBuilding = value;
    }



    /// <summary>
    /// Starts the coroutine by its name as a string, so Unity finds the OnNextTurnClick method on
    /// this component at run time. Renaming that method would break this call only when it runs,
    /// not at compile time.
    /// </summary>
    public void ClickOn_NextTurn()
    {
        StartCoroutine("OnNextTurnClick");
    }

}
