/*
 * Answers spatial questions about the hex map: whether one group can see another, what kind of
 * location a group stands on, which groups are nearby, and where key locations are. The sight
 * checks gather the cells within two steps of a group with Gamelogic's GetPointsInRange and cast a
 * 2D ray to each one through CheckIfCellCanBeTargetUsingRaycast; a forest or mountain along the
 * ray blocks sight. Location checks first test the cell's IsLocation flag and then find the
 * Location object by scanning listOfLocations in GetLocationWithThePoint. Every method reads the
 * MapGenerator's shared grid, listOfCharacterGroups, listOfLocations, listOfTempLocations and
 * selectedCharacterGroup. SetPlayerCampByForce builds a camp and SetTilesWithNoiseHearded marks
 * cells as having heard noise.
 */
using Gamelogic.Grids;
using System.Collections.Generic;
using UnityEngine;
using Gamelogic;
using System;

public partial class MapGenerator : MonoBehaviour
{
    #region CheckCellWithRaycast
    /// <summary>
    /// Finds a cell near the character that it can see and that is a player encampment. The cells
    /// come from a walk of range 2 with a cost of 1 per step, so only cells within two steps of the
    /// current cell are tried. The first visible encampment in the walk's order wins; if none is
    /// visible, any active player group's cell is the fallback target.
    /// </summary>
    PointyHexPoint GetEncampmentPointInRange(GameObject thisCharacter)
    {
        IEnumerable<PointyHexPoint> pointsInRange = Algorithms.GetPointsInRange(grid, thisCharacter.GetComponent<
            CharacterGroup>().currentPositionCell, GiveAlwaysTrue, (p, q) => 1, 2);

        foreach (PointyHexPoint thisPoint in pointsInRange)
        {
            if (CheckIfCellCanBeTargetUsingRaycast(grid[thisCharacter.GetComponent<CharacterGroup>().currentPositionCell].gameObject
                , grid[thisPoint].gameObject) && IsCurrentPositionPlayerEncampment(thisPoint))
            {
                return thisPoint;
            }
        }
        // This fallback never returns "nothing"; GetAnyPlayerCharPoint always yields some point.
        return GetAnyPlayerCharPoint();
    }

    /// <summary>
    /// Returns the cell of the first group in listOfCharacterGroups that is both survivor faction
    /// and active. Groups of other factions, and inactive survivors, are skipped.
    /// </summary>
    PointyHexPoint GetAnyPlayerCharPoint()
    {
        for(int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if(listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                return listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell;
            }
        }
        // With no active survivor group, it falls back to the cell recorded on this object's first
        // child transform. Child 0 must carry a WalkableNodeCell.
        return transform.GetChild(0).GetComponent<WalkableNodeCell>().myPointyHexPoint;
    }

    /// <summary>
    /// The IsLocation flag is tested first, and &amp;&amp; stops the check there when it is false.
    /// GetLocationWithThePoint is therefore only called for cells flagged as locations, where a
    /// matching Location entry is looked for.
    /// </summary>
    bool IsCurrentPositionPlayerEncampment(PointyHexPoint thisPoint)
    {
        if (grid[thisPoint].GetComponent<WalkableNodeCell>().IsLocation && GetLocationWithThePoint(thisPoint).GetComponent<Location>().GetTypeOfLocation()
            == (int)Location.LocationType.PlayerEncampment)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Decides whether toCell is visible from fromCell. It casts an unbounded 2D ray and collects
    /// every hit up to and including toCell. The first hit is exempt from the terrain test. Any
    /// later hit whose cell is forest or mountain blocks sight, and that includes toCell itself.
    /// Example: hits are [fromCell, plain cell, forest toCell], so index 2 is forest and the result
    /// is false. With hits [fromCell, plain toCell] the result is true. No hits at all gives false.
    /// </summary>
    public bool CheckIfCellCanBeTargetUsingRaycast(GameObject fromCell, GameObject toCell)
    {
        // The ray starts 12 units above fromCell and aims at a point 11.7 units above toCell. The
        // direction is only a vector; RaycastAll keeps going past the target, so the target is
        // found by matching colliders below.
        Vector3 direction = toCell.transform.position + new Vector3(0, 11.7f, 0) - (fromCell.transform.position + new Vector3(0, 12, 0));

        RaycastHit2D[] hits = Physics2D.RaycastAll(fromCell.transform.position + new Vector3(0, 12, 0), direction);

        if (!hits.IsEmpty())
        {
            List<RaycastHit2D> listOfHits = new List<RaycastHit2D>();
            // Hits are copied in the order RaycastAll returns them until toCell's collider
            // appears. That hit is added, and the loop then breaks so that cells beyond the target
            // cannot block. If toCell is never hit, every hit is kept and checked.
            for (int i = 0; i < hits.Length; i++)
            {
                if (hits[i].collider.gameObject.Equals(toCell))
                {
                    listOfHits.Add(hits[i]);
                    break;
                }
                listOfHits.Add(hits[i]);
            }

            for (int i = 0; i < listOfHits.Count; i++)
            {
                // Index 0 is skipped, so the first collider the ray meets never blocks, even if it
                // is forest or mountain.
                if (i != 0)
                {
                    // Every hit collider's object is read as a WalkableNodeCell here, so each hit
                    // must be a map cell carrying that component.
                    if (listOfHits[i].collider.gameObject.GetComponent<WalkableNodeCell>().IsForest || listOfHits[i].collider.gameObject.GetComponent<WalkableNodeCell>().IsMountain)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Runs the same two-step walk and raycast as the sight checks for every cell around the
    /// player. Each result is discarded, so only the ray casts happen.
    /// </summary>
    public void SetTestLineOfSight(GameObject player)
    {
        IEnumerable<PointyHexPoint> pointsInRange = Algorithms.GetPointsInRange(grid, player.GetComponent<
            CharacterGroup>().currentPositionCell, GiveAlwaysTrue, (p, q) => 1, 2);

        foreach (PointyHexPoint thisPoint in pointsInRange)
        {
            CheckIfCellCanBeTargetUsingRaycast(grid[player.GetComponent<CharacterGroup>().currentPositionCell].gameObject, grid[thisPoint].gameObject);
        }

    }

    /// <summary>
    /// Returns true for the first cell within two steps that is both visible and holds an active
    /// survivor or npcSurvivor group. That group is handed back through survivorInZombieSight. The
    /// &amp;&amp; runs the raycast first, so the group search only happens on visible cells.
    /// </summary>
    public bool IsPlayerInLineOfSightOfZombie(GameObject thisCharacter, out GameObject survivorInZombieSight)
    {
        IEnumerable<PointyHexPoint> pointsInRange = Algorithms.GetPointsInRange(grid, thisCharacter.
            GetComponent<CharacterGroup>().currentPositionCell, GiveAlwaysTrue, (p, q) => 1, 2);

        foreach (PointyHexPoint thisPoint in pointsInRange)
        {
            if (CheckIfCellCanBeTargetUsingRaycast(grid[thisCharacter.GetComponent<CharacterGroup>()
                .currentPositionCell].gameObject, grid[thisPoint].gameObject) && HasSurvivorInThisPoint(thisPoint, out survivorInZombieSight))
            {
                return true;
            }
        }
        // Reached only when no cell qualified, so the out value is cleared before returning false.
        survivorInZombieSight = null;
        return false;
    }

    /// <summary>
    /// Overload without the out value. It uses the one-argument HasSurvivorInThisPoint, which
    /// matches controllable survivor or npcSurvivor groups without checking isCharacterGroupActive.
    /// </summary>
    bool IsPlayerInLineOfSightOfZombie(GameObject thisCharacter)
    {
        IEnumerable<PointyHexPoint> pointsInRange = Algorithms.GetPointsInRange(grid, thisCharacter.
            GetComponent<CharacterGroup>().currentPositionCell, GiveAlwaysTrue, (p, q) => 1, 2);

        foreach (PointyHexPoint thisPoint in pointsInRange)
        {
            if (CheckIfCellCanBeTargetUsingRaycast(grid[thisCharacter.GetComponent<CharacterGroup>()
                .currentPositionCell].gameObject, grid[thisPoint].gameObject) && HasSurvivorInThisPoint(thisPoint))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same walk as the zombie check, but the target must also be controllable as well as active,
    /// through HasSurvivorPlayerInThisPoint. The first visible match is returned through the out
    /// value.
    /// </summary>
    public bool IsPlayerInLineOfSightOfNPCGroup(GameObject thisCharacter, out GameObject survivorInZombieSight)
    {
        IEnumerable<PointyHexPoint> pointsInRange = Algorithms.GetPointsInRange(grid, thisCharacter.
            GetComponent<CharacterGroup>().currentPositionCell, GiveAlwaysTrue, (p, q) => 1, 2);

        foreach (PointyHexPoint thisPoint in pointsInRange)
        {
            if (CheckIfCellCanBeTargetUsingRaycast(grid[thisCharacter.GetComponent<CharacterGroup>()
                .currentPositionCell].gameObject, grid[thisPoint].gameObject) && HasSurvivorPlayerInThisPoint(thisPoint, out survivorInZombieSight))
            {
                return true;
            }
        }
        survivorInZombieSight = null;
        return false;
    }

    /// <summary>
    /// The ray is cast from the target's cell toward this character's cell. Because the first hit
    /// is exempt and the two height offsets differ, swapping the two arguments can change the
    /// result.
    /// </summary>
    public bool IsInLineOfSight(GameObject thisCharacter, GameObject targetCharacter)
    {
        if (CheckIfCellCanBeTargetUsingRaycast(grid[targetCharacter.GetComponent<CharacterGroup>()
               .currentPositionCell].gameObject, grid[thisCharacter.GetComponent<CharacterGroup>()
               .currentPositionCell].gameObject))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Scans listOfCharacterGroups in order and returns the first active group standing on
    /// thisPoint whose faction is survivor or npcSurvivor. Controllability is not checked here.
    /// When nothing matches, the out value is null.
    /// </summary>
    bool HasSurvivorInThisPoint(PointyHexPoint thisPoint, out GameObject survivorInThePoint)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (thisPoint.Equals(listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell) && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor ||
                    listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor)
                {
                    survivorInThePoint = listOfCharacterGroups[i];
                    return true;
                }
            }
        }
        survivorInThePoint = null;
        return false;
    }

    /// <summary>
    /// Like HasSurvivorInThisPoint with an out value, but it also requires IsControllable. Active,
    /// controllable survivor or npcSurvivor groups on the point qualify, and the first in list
    /// order is returned.
    /// </summary>
    bool HasSurvivorPlayerInThisPoint(PointyHexPoint thisPoint, out GameObject survivorInThePoint)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (thisPoint.Equals(listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell) && listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor ||
                    listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor)
                {
                    survivorInThePoint = listOfCharacterGroups[i];
                    return true;
                }
            }
        }
        survivorInThePoint = null;
        return false;

    }

    /// <summary>
    /// Requires IsControllable but not isCharacterGroupActive. An inactive but controllable
    /// survivor on the point still counts here, while the out-value overload would skip it.
    /// </summary>
    bool HasSurvivorInThisPoint(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (thisPoint.Equals(listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell) && listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable)
            {
                if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor ||
                    listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor)
                {
                    return true;
                }
            }
        }
        return false;
    }

    #endregion

    #region NPC -SEARCH
    /// <summary>
    /// Out of range means the hex distance from the current cell to currentPositionToGo is strictly
    /// greater than patrolMaxRange. Example: if patrolMaxRange were 3, a distance of 3 is still in
    /// range and 4 is out.
    /// </summary>
    bool IsZombiePatrolOutOfLocationRange(GameObject thisCharacterNPC)
    {
        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell.DistanceFrom
            (thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo) > patrolMaxRange)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks only the cells adjacent to the group, as given by grid.GetNeighbors. The first
    /// neighbour holding an active survivor or npcSurvivor group wins, and that group comes back
    /// through the out value.
    /// </summary>
    bool IsSurvivorGroupNextToThisZombieGroup(GameObject thisCharacterNPC, out GameObject survivorInThePoint)
    {
        foreach (PointyHexPoint thisPoint in grid.GetNeighbors(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell))
        {
            if (HasSurvivorInThisPoint(thisPoint, out survivorInThePoint))
            {
                return true;
            }
        }
        survivorInThePoint = null;
        return false;
    }

    /// <summary>
    /// The adjacent-cell check for NPC groups. It accepts only groups that are controllable and
    /// active, through HasSurvivorPlayerInThisPoint, so uncontrolled npcSurvivor groups next to it
    /// are ignored.
    /// </summary>
    public bool IsSurvivorGroupNextToThisNPCGroup(GameObject thisCharacterNPC, out GameObject survivorInThePoint)
    {
        foreach (PointyHexPoint thisPoint in grid.GetNeighbors(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell))
        {
            if (HasSurvivorPlayerInThisPoint(thisPoint, out survivorInThePoint))
            {
                return true;
            }
        }
        survivorInThePoint = null;
        return false;
    }
    #endregion

    #region POINT - WHERE
    /// <summary>
    /// True when the group's cell is a location of any type other than the player encampment.
    /// Non-location cells give false. The Location lookup runs only after IsLocation passes.
    /// </summary>
    public bool IsCharacterInLocationButNotPlayerEncampment(GameObject thisCharacter)
    {
        if (grid[thisCharacter.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsLocation)
        {
            if (GetLocationWithThePoint(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetTypeOfLocation()
                == (int)Location.LocationType.PlayerEncampment)
            {
                return false;
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// Both encampment types are excluded. The location is looked up once per comparison, so a
    /// non-matching cell can cost two linear scans of listOfLocations.
    /// </summary>
    public bool IsCharacterInLocationButNotAnyEncampment(GameObject thisCharacter)
    {
        if (grid[thisCharacter.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsLocation)
        {
            if (GetLocationWithThePoint(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetTypeOfLocation()
                == (int)Location.LocationType.PlayerEncampment
                || GetLocationWithThePoint(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetTypeOfLocation()
                == (int)Location.LocationType.NPCEncampment)
            {
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// True only when the cell is a location whose type is NPCEncampment. Every other case,
    /// including non-location cells, returns false.
    /// </summary>
    public bool IsCharacterInNPCEncampment(GameObject thisCharacter)
    {
        if (grid[thisCharacter.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsLocation)
        {
            if (GetLocationWithThePoint(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetTypeOfLocation()
                == (int)Location.LocationType.NPCEncampment)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// The same gate as IsCharacterInNPCEncampment, but matching the PlayerEncampment type.
    /// </summary>
    public bool IsInLocationPlayerEncampment(GameObject thisCharacterGroup)
    {
        if (grid[thisCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsLocation)
        {
            if (GetLocationWithThePoint(thisCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetTypeOfLocation()
                == (int)Location.LocationType.PlayerEncampment)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// The same pattern, matching Location.LocationType.Airport.
    /// </summary>
    public bool IsInLocationAirport(GameObject thisCharacterGroup)
    {
        if (grid[thisCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsLocation)
        {
            if (GetLocationWithThePoint(thisCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.Airport)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// The same pattern, matching Location.LocationType.City.
    /// </summary>
    public bool IsInLocationCity(GameObject thisCharacterGroup)
    {
        if (grid[thisCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsLocation)
        {
            if (GetLocationWithThePoint(thisCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.City)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Besides the cell's IsLocation flag, HasAnyLocation(thisPoint) must also pass before the
    /// Location lookup runs. Only then is the encampment type compared.
    /// </summary>
    public bool IsPointPlayerEncampment(PointyHexPoint thisPoint)
    {
        if (grid[thisPoint].GetComponent<WalkableNodeCell>().IsLocation && HasAnyLocation(thisPoint))
        {
            if (GetLocationWithThePoint(thisPoint).GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.PlayerEncampment)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Gated only by the cell's IsLocation flag before the Location lookup, and then matched
    /// against NPCEncampment.
    /// </summary>
    public bool IsPointNPCEncampment(PointyHexPoint thisPoint)
    {
        if (grid[thisPoint].GetComponent<WalkableNodeCell>().IsLocation)
        {
            if (GetLocationWithThePoint(thisPoint).GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.NPCEncampment)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Passes through the cell's own IsNormalGround result for the group's current cell.
    /// </summary>
    public bool IsCurrentPositionNormalGround(GameObject thisCharacter)
    {
        if (grid[thisCharacter.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsNormalGround())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Passes through IsNormalGroundCanBeForest for the group's current cell.
    /// </summary>
    public bool IsCurrentPositionNormalGroundCanBeForest(GameObject thisCharacter)
    {
        if (grid[thisCharacter.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsNormalGroundCanBeForest())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True if any cell adjacent to the group is a player encampment. Each neighbour is tested for
    /// IsLocation before the fuller IsPointPlayerEncampment check.
    /// </summary>
    public bool PositionIsNearAPlayerEncampment(GameObject thisCharacter)
    {
        foreach (PointyHexPoint thisPoint in grid.GetNeighbors(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell))
        {
            if (grid[thisPoint].GetComponent<WalkableNodeCell>().IsLocation)
            {
                if (IsPointPlayerEncampment(thisPoint))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the Location object of the first adjacent player encampment, in GetNeighbors order.
    /// It returns null when no neighbour is one.
    /// </summary>
    public GameObject GetEncampmentNear(PointyHexPoint thisPoint)
    {
        foreach (PointyHexPoint point in grid.GetNeighbors(thisPoint))
        {
            if (grid[point].GetComponent<WalkableNodeCell>().IsLocation)
            {
                if (IsPointPlayerEncampment(point))
                {
                    return GetLocationWithThePoint(point);
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Reads the IsForest flag of the group's current cell.
    /// </summary>
    public bool IsCurrentPositionForest(GameObject thisCharacter)
    {
        if (grid[thisCharacter.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsForest)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Works on selectedCharacterGroup, not on an argument. It returns the type of the location at
    /// that group's cell as the int form of Location.LocationType.
    /// </summary>
    public int ReturnTypeOfLocation()
    {
        return GetLocationWithThePoint(selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetTypeOfLocation();
    }

    /// <summary>
    /// Returns the cell of the first airport in listOfLocations. With no airport, it returns the
    /// selected group's own cell, so callers receive a point either way.
    /// </summary>
    public PointyHexPoint GetAirportPoint()
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.Airport)
            {
                return listOfLocations[i].GetComponent<Location>().myPointyHexPoint;
            }
        }
        return selectedCharacterGroup.GetComponent<CharacterGroup>()
            .currentPositionCell;
    }

    /// <summary>
    /// Returns the first player encampment in listOfLocations, or null if none has been built.
    /// </summary>
    public GameObject GetPlayerEncampment()
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.PlayerEncampment)
            {
                return listOfLocations[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first city's cell. With no city, it falls back to the selected group's cell, the
    /// same way GetAirportPoint does.
    /// </summary>
    public PointyHexPoint GetCityPoint()
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.City)
            {
                return listOfLocations[i].GetComponent<Location>().myPointyHexPoint;
            }
        }
        return selectedCharacterGroup.GetComponent<CharacterGroup>()
            .currentPositionCell;
    }
    /// <summary>
    /// Returns the first military base's cell, or the selected group's cell when there is none.
    /// </summary>
    public PointyHexPoint GetMilitaryBasePoint()
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.Military_Base)
            {
                return listOfLocations[i].GetComponent<Location>().myPointyHexPoint;
            }
        }
        return selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell;
    }

    /// <summary>
    /// Returns the first research centre's cell, or the selected group's cell when there is none.
    /// </summary>
    public PointyHexPoint GetResearchCenterPoint()
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.ResearchCenter)
            {
                return listOfLocations[i].GetComponent<Location>().myPointyHexPoint;
            }
        }
        return selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell;
    }

    /// <summary>
    /// A character counts as exploring when GetTypeOfLocationExploring returns anything other than
    /// -1. One such character is enough to return true.
    /// </summary>
    public bool ThisCharacterGroupHasExploringChars(GameObject thisCharacter)
    {
        for (int i = 0; i < thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetTypeOfLocationExploring() != -1)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True as soon as any entry in listOfLocations has the PlayerEncampment type.
    /// </summary>
    public bool HasPlayerBuiltAnEncampment()
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.PlayerEncampment)
            {
                return true;
            }
        }
        return false;
    }

    public int GetNumberOfFarmsWorkingHere(GameObject FarmTempLocation)
    {
        int numberOfFarmers = 0;

        // Only a player group standing on the farm's own cell, where its farmers were assigned,
        // contributes farmers; otherwise the count is 0.
        if (HasPlayerSurvivorGroup(FarmTempLocation.GetComponent<TempLocation>().myPointyHexPoint))
        {
            // ReturnCharacterGroupIn fetches the group on the farm's cell, and that group reports
            // its own farmer count.
            numberOfFarmers = ReturnCharacterGroupIn(FarmTempLocation.
                GetComponent<TempLocation>().myPointyHexPoint).GetComponent<CharacterGroup>().GetNumberOfFarmers();
            return numberOfFarmers;
        }

        return numberOfFarmers;
    }

    /// <summary>
    /// Picks a random hunter cabin whose quest number is 0. The cabin list is a fresh copy from
    /// GetListOfTempLocationsCabins, so shuffling it leaves listOfTempLocations in its order. It
    /// returns null when every cabin already has a quest or there are no cabins.
    /// </summary>
    public GameObject GetTempLocationAvailableForQuest()
    {
        List<GameObject> tempLocations = GetListOfTempLocationsCabins();
        tempLocations.Shuffle();

        for (int i = 0; i < tempLocations.Count; i++)
        {
            if (tempLocations[i].GetComponent<TempLocation>().GetQuestNumber() == 0)
            {
                return tempLocations[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Builds a new list holding only the temp locations of type HunterCabin, in their original
    /// order.
    /// </summary>
    List<GameObject> GetListOfTempLocationsCabins()
    {
        List<GameObject> listOfCabins = new List<GameObject>();

        for (int i = 0; i < GetListOfTempLocations().Count; i++)
        {
            if (GetListOfTempLocations()[i].GetComponent<TempLocation>().GetTypeOfTempLocation() == (int)TempLocation.TempLocationType.HunterCabin)
            {
                listOfCabins.Add(GetListOfTempLocations()[i]);
            }
        }

        return listOfCabins;
    }

    /// <summary>
    /// Finds an active, uncontrolled npcSurvivor group whose cell is among the points that
    /// GetListOfPointFromDistanceFromPoint returns for distance 3. It returns the first one in
    /// listOfCharacterGroups order, or null.
    /// </summary>
    public GameObject GetNPCGroupNearThisGroup(GameObject thisGroup)
    {
        List<PointyHexPoint> pointsInDistance = GetListOfPointFromDistanceFromPoint(thisGroup.GetComponent<CharacterGroup>().currentPositionCell, 3);
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction ==
                CharacterGroup.Faction.npcSurvivor && listOfCharacterGroups[i].
                GetComponent<CharacterGroup>().IsControllable == false)
            {
                if (pointsInDistance.Contains(listOfCharacterGroups[i].GetComponent<CharacterGroup>().
                    currentPositionCell))
                {
                    return listOfCharacterGroups[i];
                }
            }
        }

        return null;
    }

    public int ReturnLocationIndex()
    {
        PointyHexPoint point = selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell;
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (point.Equals(listOfLocations[i].GetComponent<Location>().myPointyHexPoint))
            {
                return i;
            }
        }
        return 0;
    }

    public GameObject GetLocationWithThePoint(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().myPointyHexPoint.Equals(thisPoint))
            {
                return listOfLocations[i];
            }
        }
        return null;
    }

    public GameObject GetTempLocationWithThePoint(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfTempLocations.Count; i++)
        {
            if (listOfTempLocations[i].GetComponent<TempLocation>().myPointyHexPoint.Equals(thisPoint))
            {
                return listOfTempLocations[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Collects every survivor-faction group that is controllable, whether or not it is active.
    /// </summary>
    List<GameObject> GetPlayerCharacterGroups()
    {
        List<GameObject> playerGroup = new List<GameObject>();

        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable)
            {
                playerGroup.Add(listOfCharacterGroups[i]);
            }
        }
        return playerGroup;
    }

    /// <summary>
    /// Applies exactly the same filter as GetPlayerCharacterGroups and returns a new list of the
    /// same groups.
    /// </summary>
    List<GameObject> GetListOfPlayerGroups()
    {
        List<GameObject> playerGroup = new List<GameObject>();

        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable)
            {
                playerGroup.Add(listOfCharacterGroups[i]);
            }
        }
        return playerGroup;
    }

    /// <summary>
    /// Builds a camp for the first controllable survivor group that carries an encampment item. The
    /// group's cell must be plain ground: not forest, location, mountain or temp location. The item
    /// is removed before SetEncampment places the camp on that cell. The UI is refreshed only when
    /// that group is the selected one, and the group is then updated as after a move. Finally the
    /// auto-build countdown object is hidden. If no group has the item, or the cell is blocked,
    /// nothing changes.
    /// </summary>
    public void SetPlayerCampByForce()
    {
        GameObject playerGroup = GetPlayerGroupWithCampItem();
        if (playerGroup != null)
        {
            PointyHexPoint thisCell = playerGroup.GetComponent<CharacterGroup>().currentPositionCell;
            if (!grid[thisCell].GetComponent<WalkableNodeCell>().IsForest && !grid[thisCell].GetComponent<WalkableNodeCell>().IsLocation
                && !grid[thisCell].GetComponent<WalkableNodeCell>().IsMountain && !grid[thisCell].GetComponent<WalkableNodeCell>().IsTempLocation)
            {
                playerGroup.GetComponent<CharacterGroup>().RemoveEncampmentItemFromInventory();
                SetEncampment(playerGroup.GetComponent<CharacterGroup>().currentPositionCell);
                if (selectedCharacterGroup != null)
                {
                    if (selectedCharacterGroup.Equals(playerGroup))
                    {
                        gameManager.RefreshUICharacterSelected();
                    }
                }
                playerGroup.GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
                gameManager.TurnsUntilAutoBuildCamp.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Searches controllable survivor groups in list order and returns the first whose inventory
    /// contains an item with Encampment_ID. It returns null when none has one.
    /// </summary>
    public GameObject GetPlayerGroupWithCampItem()
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction ==
                CharacterGroup.Faction.survivor)
            {
                for (int j = 0; j < listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetItemsInInventory().Count; j++)
                {
                    if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetItemsInInventory()[j].GetItemID() == (int)ItemID.Encampment_ID)
                    {
                        return listOfCharacterGroups[i];
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Marks the cells that noise from thisPoint reaches. The range is 3 plus the game difficulty
    /// at one cost per step; for example, difficulty 2 gives range 5. A cell is marked only if it
    /// passes the same raycast as sight, so forest and mountain block noise too.
    /// </summary>
    public void SetTilesWithNoiseHearded(PointyHexPoint thisPoint)
    {
        IEnumerable<PointyHexPoint> pointsInRange = Algorithms.GetPointsInRange(grid, thisPoint, 
            GiveAlwaysTrue, (p, q) => 1, 3 + gameManager.GetGameDifficulty());

        // pointsInRange is converted with ToPointList on every step and at every index, so the
        // loop relies on each conversion giving the same order.
        for (int i = 0; i < pointsInRange.ToPointList().Count; i++)
        {
            if (CheckIfCellCanBeTargetUsingRaycast(grid[thisPoint].gameObject, grid[pointsInRange.ToPointList()[i]].gameObject))
            {
                grid[pointsInRange.ToPointList()[i]].GetComponent<WalkableNodeCell>().SetWasHeardFromNoise();
            }
        }
    }
    #endregion
}
