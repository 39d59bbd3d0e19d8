/*
 * Drives the player's character groups across the hex grid with A* pathfinding, and answers
 * queries about what stands on a hex: character groups by faction, locations and temp locations,
 * plus range bands for spotting zombies and NPC survivors. It also highlights hexes that can be
 * chosen for split/join or for throwing, and draws and hides numbered path previews. It runs the
 * non-player turn, in which NPC survivors and then zombies act one at a time. Shared state is the
 * grid, listOfCharacterGroups, selectedCharacterGroup, possiblePointsToUse and
 * listOfPointsOfThePath. The highlight and preview methods fill these lists, and their
 * Disable/Hide counterparts clear them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Gamelogic.Grids;
using System;
using TMPro;

public partial class MapGenerator : MonoBehaviour
{
    /// <summary>
    /// Issues a path to every listed group that has a pending point to go, all in the same frame. A
    /// group whose A* search returns null is skipped without error. The coroutine yields once and
    /// then sets hasFinishPlayerMove, so the flag turns on one frame after the moves were started,
    /// without waiting for any movement to finish.
    /// </summary>
    IEnumerator MovePlayerGroupsWithPointToGo(List<GameObject> listOfPlayerGroups)
    {
        for (int i = 0; i < listOfPlayerGroups.Count; i++)
        {
            if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().HasPointToGo())
            {
                // IsCellAccessible decides whether the destination itself can be entered. The same
                // predicate is passed to AStar as the walkability test, so the search and this
                // check agree.
                if (IsCellAccessible(grid[listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionToGo]))
                {
                    var path = Algorithms.AStar(grid, listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell, listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionToGo, Heuristics.Manhattan, IsCellAccessible, Costs.FlatTerrain);
                    if (path != null)
                    {
                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().MoveCharacterGroup(path);
                    }
                }
                else
                {
                    // When the destination cannot be entered, the group heads for the neighbour of
                    // the destination that is nearest by hex distance to its current cell. On
                    // equal distances, the first neighbour in list order wins.
                    PointyHexPoint securePoint = ReturnPointWithLessDistance(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell, grid.GetAllNeighbors(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionToGo).ToPointList());
                    var path = Algorithms.AStar(grid, listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell, securePoint, Heuristics.Manhattan, IsCellAccessible, Costs.FlatTerrain);
                    if (path != null)
                    {
                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().MoveCharacterGroup(path);
                    }
                }
            }
        }

        yield return null;
        hasFinishPlayerMove = true;
    }

    /// <summary>
    /// Changing to a different destination first drops the pending point flag and hides the target
    /// marker on the old destination, so no stale marker remains. A path to thisPoint is requested
    /// either way, and nothing happens if A* finds none.
    /// </summary>
    public void MovePlayerCharacterGroupTo(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        if (thisCharacter.GetComponent<CharacterGroup>().currentPositionToGo != thisPoint)
        {
            thisCharacter.GetComponent<CharacterGroup>().SetHasPointToGo(false);
            grid[thisCharacter.GetComponent<CharacterGroup>().currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition.SetActive(false);
        }

        var path = Algorithms.AStar(grid, thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint, Heuristics.Manhattan, IsCellAccessible, Costs.FlatTerrain);
        if (path != null)
        {
            thisCharacter.GetComponent<CharacterGroup>().MoveCharacterGroup(path);
        }
    }

    /// <summary>
    /// True as soon as one group in the list is in guard mode and has more than zero action points.
    /// An empty list gives false.
    /// </summary>
    public bool HasPlayerGroupGuardModeAndReadyToAction(List<GameObject> listOfPlayerGroups)
    {
        for (int i = 0; i < listOfPlayerGroups.Count; i++)
        {
            if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().isGuardMode && listOfPlayerGroups[i].GetComponent<CharacterGroup>().actionPoints > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Linear minimum search by DistanceFrom. With distances 2, 1, 1 the second point is returned,
    /// because only a strictly smaller distance replaces the best. An empty list returns fromPoint
    /// unchanged.
    /// </summary>
    PointyHexPoint ReturnPointWithLessDistance(PointyHexPoint fromPoint, PointList<PointyHexPoint> listOfPoints)
    {
        PointyHexPoint bestNewDestination = fromPoint;
        // The placeholder 0 is never compared, because index 0 always overwrites it before any
        // comparison.
        int bestDistance = 0;

        for (int i = 0; i < listOfPoints.Count; i++)
        {
            if (i == 0)
            {
                bestNewDestination = listOfPoints[i];
                bestDistance = fromPoint.DistanceFrom(listOfPoints[i]);
            }
            else
            {
                if (fromPoint.DistanceFrom(listOfPoints[i]) < bestDistance)
                {
                    bestDistance = fromPoint.DistanceFrom(listOfPoints[i]);
                    bestNewDestination = listOfPoints[i];
                }
            }
        }

        return bestNewDestination;
    }

    /// <summary>
    /// Only active groups count, so an inactive group left on a cell does not occupy it for this
    /// check.
    /// </summary>
    public bool HasAnyCharacterGroup(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (thisPoint == listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                return true;
            }
        }
        return false;
    }

    public bool HasPlayerSurvivorGroup(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            // Requires survivor faction and an active group, but unlike the zombie and NPC checks
            // it does not test IsControllable.
            if (thisPoint == listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell && listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A zombie counts only if it has zombie faction, is not controllable and is active, so a
    /// controllable zombie-faction group is never reported here.
    /// </summary>
    public bool HasZombieCharacter(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (thisPoint == listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell && listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie && !listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True only when thisPoint is one of the hexes directly adjacent to the character's cell and
    /// an active, non-controllable zombie stands there.
    /// </summary>
    public bool HasZombieCharacterNextTo(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        foreach (var neighborPoint in grid.GetNeighbors(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell))
        {
            if (neighborPoint.Equals(thisPoint) && HasZombieCharacter(thisPoint))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans every adjacent hex of the character's cell and stops at the first one holding a
    /// zombie.
    /// </summary>
    public bool HasAnyZombieCharacterNextTo(GameObject thisCharacter)
    {
        foreach (var neighborPoint in grid.GetNeighbors(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell))
        {
            if (HasZombieCharacter(neighborPoint))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The accepted band, measured by RealDistanceFromPoints from the character's cell, depends on
    /// where the character stands. In a player encampment whose location has an observation post,
    /// distances 3 and 4 are accepted. Anywhere else, only 3 is accepted. For example, a zombie at
    /// distance 4 counts only with an observation post.
    /// </summary>
    public bool HasZombieAt2Range(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        if (IsInLocationPlayerEncampment(thisCharacter))
        {
            // The location is looked up by the character's current cell, and the observation post
            // widens the band by one step outward.
            if (GetLocationWithThePoint(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetHasThisBuilding(Location.PlaceTypeBuilding.placeTypeBuildingObservationPost))
            {
                if (HasZombieCharacter(thisPoint) && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) <= 4 && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) >= 3)
                {
                    return true;
                }
            }
            else
            {
                if (HasZombieCharacter(thisPoint) && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) == 3)
                {
                    return true;
                }
            }

        }
        else
        {
            if (HasZombieCharacter(thisPoint) && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) == 3)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Accepts distances 4 to 6 inclusive with no encampment adjustment. A zombie at distance 4
    /// beside an observation post therefore satisfies both this check and HasZombieAt2Range.
    /// </summary>
    public bool HasZombieMoreThan2DistanceAndLessThanMax(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        if (HasZombieCharacter(thisPoint) && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) >= 4 && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) <= 6)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// An NPC survivor group must have npcSurvivor faction, be non-controllable and be active. This
    /// mirrors HasZombieCharacter.
    /// </summary>
    public bool HasNPCSurvivorGroup(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (thisPoint == listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell && listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor && !listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same adjacency rule as HasZombieCharacterNextTo, applied to NPC survivor groups.
    /// </summary>
    public bool HasNPCSurvivorGroupNextTo(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        foreach (var neighborPoint in grid.GetNeighbors(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell))
        {
            if (neighborPoint.Equals(thisPoint) && HasNPCSurvivorGroup(thisPoint))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same distance bands as HasZombieAt2Range: 3 to 4 with an observation post in a player
    /// encampment, otherwise exactly 3.
    /// </summary>
    public bool HasNPCSurvivorAt2Range(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        if (IsInLocationPlayerEncampment(thisCharacter))
        {
            if (GetLocationWithThePoint(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetHasThisBuilding(Location.PlaceTypeBuilding.placeTypeBuildingObservationPost))
            {
                if (HasNPCSurvivorGroup(thisPoint) && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) <= 4 && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) >= 3)
                {
                    return true;
                }
            }
            else
            {
                if (HasNPCSurvivorGroup(thisPoint) && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) == 3)
                {
                    return true;
                }
            }

        }
        else
        {
            if (HasNPCSurvivorGroup(thisPoint) && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) == 3)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same 4 to 6 inclusive band as the zombie version, with no encampment adjustment.
    /// </summary>
    public bool HasNPCSurvivorMoreThan2DistanceAndLessThanMax(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        if (HasNPCSurvivorGroup(thisPoint) && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) >= 4 && RealDistanceFromPoints(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint) <= 6)
        {
            return true;
        }

        return false;
    }

    //This checks if NPC behavior is Hostile
    public bool HasNPCSurvivorGroupIsHostile(GameObject thisCharacter)
    {
        // Hostility first needs npcSurvivor faction and currentReputation below 40, so 39 can be
        // hostile and 40 never is. Then each behavior checks currentBehaviourNPC: defender needs 1
        // or 2, raider any value other than 0 or 2, and scavange 2 or 3. Any other behavior
        // returns false. For example, a raider at reputation 39 with behaviour 3 is hostile.
        switch (thisCharacter.GetComponent<CharacterGroup>().CharacterGroupBehavior)
        {
            case CharacterGroup.GroupBehavior.defender:
                if (thisCharacter.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor && thisCharacter.GetComponent<CharacterGroup>().currentReputation < 40)
                {
                    if (thisCharacter.GetComponent<CharacterGroup>().currentBehaviourNPC == 1 || thisCharacter.GetComponent<CharacterGroup>().currentBehaviourNPC == 2)
                    {
                        return true;
                    }
                }
                break;
            case CharacterGroup.GroupBehavior.raider:
                if (thisCharacter.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor && thisCharacter.GetComponent<CharacterGroup>().currentReputation < 40)
                {
                    if (thisCharacter.GetComponent<CharacterGroup>().currentBehaviourNPC != 0 && thisCharacter.GetComponent<CharacterGroup>().currentBehaviourNPC != 2)
                    {
                        return true;
                    }
                }
                break;
            case CharacterGroup.GroupBehavior.scavange:
                if (thisCharacter.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor && thisCharacter.GetComponent<CharacterGroup>().currentReputation < 40)
                {
                    if (thisCharacter.GetComponent<CharacterGroup>().currentBehaviourNPC == 2 || thisCharacter.GetComponent<CharacterGroup>().currentBehaviourNPC == 3)
                    {
                        return true;
                    }
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Plain adjacency test: true when thisPoint is among the neighbours the grid reports for the
    /// character's cell.
    /// </summary>
    public bool PointIsNeighbour(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        foreach (var neighborPoint in grid.GetNeighbors(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell))
        {
            if (neighborPoint.Equals(thisPoint))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Compares the point with each Location's stored myPointyHexPoint and stops at the first
    /// match.
    /// </summary>
    public bool HasAnyLocation(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (thisPoint.Equals(listOfLocations[i].GetComponent<Location>().myPointyHexPoint))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same test as HasAnyLocation, run against the temp location list instead.
    /// </summary>
    public bool HasAnyTempLocation(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfTempLocations.Count; i++)
        {
            if (thisPoint.Equals(listOfTempLocations[i].GetComponent<TempLocation>().myPointyHexPoint))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first active group on the point in list order, or null. The attack helpers below
    /// pass this result straight on, so an empty or inactive target cell reaches them as null.
    /// </summary>
    public GameObject ReturnCharacterGroupIn(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (thisPoint == listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                return listOfCharacterGroups[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first active, controllable survivor group in list order, or null when there is
    /// none.
    /// </summary>
    public GameObject ReturnFirstCharacterGroup()
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor && listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                return listOfCharacterGroups[i];
            }
        }
        return null;
    }

    /// <summary>
    /// False when nothing is selected. Otherwise the answer comes from the selected group's
    /// HasSnipperOnAWatchTower.
    /// </summary>
    public bool SelectedGroupHasASniperOnTower()
    {
        if (selectedCharacterGroup != null)
        {
            if (selectedCharacterGroup.GetComponent<CharacterGroup>().HasSnipperOnAWatchTower())
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Resolves the target group from the hex and lets the attacking group carry out the melee
    /// attack on it.
    /// </summary>
    public void AttackEnemyCharacterZombie(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        thisCharacter.GetComponent<CharacterGroup>().AttackCharacterGroupZombie(ReturnCharacterGroupIn(thisPoint));
    }
    public void AttackRangedEnemyCharacterZombie(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        thisCharacter.GetComponent<CharacterGroup>().AttackRangedCharacterGroupZombie(ReturnCharacterGroupIn(thisPoint));
    }

    /// <summary>
    /// Throwable attacks pass the hex itself and the onEnemy flag rather than a resolved group, so
    /// the target does not need to hold a group.
    /// </summary>
    public void AttackEnemyCharacterWithThrowable(GameObject thisCharacter, PointyHexPoint thisPoint, bool onEnemy)
    {
        thisCharacter.GetComponent<CharacterGroup>().AttackWithThrowableItemCharacterGroupZombie(thisPoint, onEnemy);
    }

    public void AttackEnemyNPCCharacterWithThrowable(GameObject thisCharacter, PointyHexPoint thisPoint, bool onEnemy)
    {
        thisCharacter.GetComponent<CharacterGroup>().AttackWithThrowableItemNPCGroup(thisPoint, onEnemy);
    }

    public void AttackEnemyNPCSurvivor(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        thisCharacter.GetComponent<CharacterGroup>().AttackCharacterNPCSurvivor(ReturnCharacterGroupIn(thisPoint));
    }
    public void AttackRangedEnemyNPCSurvivor(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        thisCharacter.GetComponent<CharacterGroup>().AttackRangedNPCSurvivorGroup(ReturnCharacterGroupIn(thisPoint));
    }

    /// <summary>
    /// Dereferences selectedCharacterGroup, so a group must be selected first. Every adjacent hex
    /// without a zombie is highlighted and appended to possiblePointsToUse. The list is not cleared
    /// here, so running this twice without DisablePossibleSplitJoinHexLocations stores points
    /// twice.
    /// </summary>
    public void SetPossibleSplitJoinHexLocations()
    {
        foreach (var point in grid.GetNeighbors(selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell))
        {
            if (!HasZombieCharacter(point))
            {
                grid[point].GetComponent<WalkableNodeCell>().SetSelectableForSplitJoin();
                possiblePointsToUse.Add(point);
            }
        }
    }

    public void SetPossibleThrowItemPoints()
    {
        List<PointyHexPoint> pointsAvailable = new List<PointyHexPoint>();
        // The always-true predicate and a cost of 1 per step collect every hex within two steps,
        // ignoring terrain.
        var points = Algorithms.GetPointsInRange(grid, selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell, GiveAlwaysTrue, (p, q) => 1, 2);
        for (int i = 0; i < points.ToPointList().Count; i++)
        {
            // A hex is selectable when the raycast check between the two cell objects passes.
            // Failing that, it still qualifies when it lies within hex distance 1, so hexes at
            // distance 2 depend on the raycast while nearer ones never do.
            if (CheckIfCellCanBeTargetUsingRaycast(grid[selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell].gameObject, grid[points.ToPointList()[i]].gameObject))
            {
                possiblePointsToUse.Add(points.ToPointList()[i]);
                grid[points.ToPointList()[i]].GetComponent<WalkableNodeCell>().SetSelectableForThrowItem();
            }
            else
            {
                if (points.ToPointList()[i].DistanceFrom(selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell) <= 1)
                {
                    possiblePointsToUse.Add(points.ToPointList()[i]);
                    grid[points.ToPointList()[i]].GetComponent<WalkableNodeCell>().SetSelectableForThrowItem();
                }
            }
        }
    }

    /// <summary>
    /// Turns off the split/join highlight on each stored point, then empties possiblePointsToUse
    /// for the next selection.
    /// </summary>
    public void DisablePossibleSplitJoinHexLocations()
    {
        foreach (var point in possiblePointsToUse)
        {
            grid[point].GetComponent<WalkableNodeCell>().DisableSelectableForSplitJoin();
        }
        possiblePointsToUse.Clear();
    }

    /// <summary>
    /// Returns every hex within the given number of steps, with unit step cost and no walkability
    /// filter.
    /// </summary>
    private List<PointyHexPoint> GetListOfPointFromDistanceFromPoint(PointyHexPoint fromThisPoint, int distance)
    {
        List<PointyHexPoint> listToReturn = new List<PointyHexPoint>();
        var points = Algorithms.GetPointsInRange(grid, fromThisPoint, GiveAlwaysTrue, (p, q) => 1, distance);
        for (int i = 0; i < points.ToPointList().Count; i++)
        {
            listToReturn.Add(points.ToPointList()[i]);
        }
        return listToReturn;
    }

    /// <summary>
    /// Unlike the movement methods, this uses the SmoothEuclidean heuristic. The tracked list is
    /// cleared without hiding the markers, so HideAllAvailableMovePoints should run first.
    /// Otherwise the old markers stay visible but are no longer tracked.
    /// </summary>
    public void ShowAvailableMovesTo(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        var path = Algorithms.AStar(grid, thisCharacter.GetComponent<CharacterGroup>().currentPositionCell, thisPoint, Heuristics.SmoothEuclidean, IsCellAccessible, Costs.FlatTerrain);
        listOfPointsOfThePath.Clear();
        if (path == null)
        {
            return;
        }
        // The path's first point is skipped, and each other cell shows its index. A three-point
        // path, for example, shows markers labelled 1 and 2.
        for (int i = 0; i < path.ToPointList().Count; i++)
        {
            if (i != 0)
            {
                listOfPointsOfThePath.Add(path.ToPointList()[i]);
                grid[path.ToPointList()[i]].GetComponent<WalkableNodeCell>().possibleWay.SetActive(true);
                grid[path.ToPointList()[i]].GetComponent<WalkableNodeCell>().possibleWay.transform.GetChild(0).GetComponent<TextMeshPro>().text = i.ToString();
            }
        }
    }

    /// <summary>
    /// Hides the marker on every tracked path cell, then clears the list so the next preview starts
    /// empty.
    /// </summary>
    public void HideAllAvailableMovePoints()
    {
        for (int i = 0; i < listOfPointsOfThePath.Count; i++)
        {
            grid[listOfPointsOfThePath[i]].GetComponent<WalkableNodeCell>().possibleWay.SetActive(false);
        }
        listOfPointsOfThePath.Clear();
    }

    /// <summary>
    /// The target marker is hidden at the selected group's currentPositionToGo before
    /// selectedCharacterGroup is set to null, because that lookup needs the group. After that, the
    /// preview, every group's selection and info UI, and the GameManager panels are hidden.
    /// </summary>
    public void DeselectAnyCharacterGroup()
    {
        if (selectedCharacterGroup != null)
        {
            grid[selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition.SetActive(false);
        }
        HideAllAvailableMovePoints();

        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            listOfCharacterGroups[i].GetComponent<CharacterGroup>().characterGroupSelection.SetActive(false);
            listOfCharacterGroups[i].GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.SetActive(false);
        }

        selectedCharacterGroup = null;
        HasSelectedPlayerCharacterGroup = false;
        gameManager.SetHideCharacterGroupInfo();
        gameManager.InventoryUI.SetActive(false);
        gameManager.characterStatsPanel.SetActive(false);
    }

    /// <summary>
    /// Requires a selected group that is active and has survivor faction. Controllability is not
    /// checked.
    /// </summary>
    public bool HasSelectedAPlayerGroup()
    {
        if (selectedCharacterGroup != null)
        {
            if (selectedCharacterGroup.GetComponent<CharacterGroup>().isCharacterGroupActive && selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Started by name, which lets Unity stop this coroutine later by the same string.
    /// </summary>
    public void DoNPCTurn()
    {
        StartCoroutine("CheckForNPCActions");
    }

    /// <summary>
    /// Sorts non-controllable active groups into zombies and NPC survivors, and every other group
    /// goes into the third list.
    /// </summary>
    IEnumerator CheckForNPCActions()
    {
        List<GameObject> zombieList = new List<GameObject>();
        List<GameObject> npcSurvivorList = new List<GameObject>();
        List<GameObject> nullList = new List<GameObject>();

        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (!listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive && listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie)
            {
                zombieList.Add(listOfCharacterGroups[i]);
            }
            else if (!listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive && listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor)
            {
                npcSurvivorList.Add(listOfCharacterGroups[i]);
            }
            else
            {
                nullList.Add(listOfCharacterGroups[i]);
            }
        }

        // Each NPC survivor loses canAction, then the loop waits for its behaviour coroutine to
        // finish before refreshing reputation visuals and trade deals. Survivors therefore act
        // strictly one after another.
        for (int j = 0; j < npcSurvivorList.Count; j++)
        {
            npcSurvivorList[j].GetComponent<CharacterGroup>().canAction = false;

            yield return StartCoroutine(NPCSurvivor_SetBehaviour(npcSurvivorList[j]));
            npcSurvivorList[j].GetComponent<CharacterGroup>().UpdateReputationVisual();
            npcSurvivorList[j].GetComponent<CharacterGroup>().UpdateTradeDeals();
        }

        // Zombies act only after every NPC survivor has finished, again one at a time.
        for (int j = 0; j < zombieList.Count; j++)
        {
            zombieList[j].GetComponent<CharacterGroup>().canAction = false;

            yield return StartCoroutine(Zombie_SetBehaviour(zombieList[j]));
        }
        // Line of sight for player groups is recomputed once, after all non-player groups have
        // acted.
        SetLineOfSightForPlayerGroups();
    }
}
