/*
 * Moves NPC survivor groups across the pointy hex grid and answers the path, neighbour and
 * distance questions the movement code and its zombie counterparts need. Each movement method
 * reads its target from the CharacterGroup component, runs grid.AStar with an accessibility
 * predicate, and advances the group by a single cell, the path point at index 1. When a target
 * cell is blocked, a random passable neighbour of it becomes the goal instead. Distances here are
 * counts of A* path points from GetDistanceFromPoints, with 1000 meaning no path; the
 * nearest-point helpers also start their search for a minimum at 1000. The methods share the grid,
 * listOfRoads and listOfLocations state of the partial class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Gamelogic;
using Gamelogic.Grids;
using UnityEngine;
using TMPro;
using System.Linq;
using UnityEngine.SceneManagement;

public partial class MapGenerator : MonoBehaviour
{

    /// <summary>
    /// Makes one step per call toward the group's currentPositionToGo, which GenerateScavagingPoint
    /// sets; calling it repeatedly walks the group there cell by cell.
    /// </summary>
    public void MoveNPCSurvivorGroupToScavangePoint(GameObject thisCharacterNPC)
    {
        var currenCharacterPos = thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo;
        var destinationCell = thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo;
        IEnumerable<PointyHexPoint> newPoints;
        // If the destination is passable for the group, it paths straight to it, using hex
        // distance as both heuristic and step cost.
        if (IsCellAcessibleForNPCGroup(grid[destinationCell]))
        {
            newPoints = grid.AStar(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, destinationCell, (p, q) => p.DistanceFrom(q), IsCellAcessibleForNPCGroup, (p, q) => p.DistanceFrom(q));
            // A null path means no route was found, and a one-point path leaves no next cell, so
            // in both cases the group stays where it is.
            if (newPoints == null || newPoints.ToPointList().Count <= 1)
            {
            }
            else
            {
                // Index 1 is the first cell after the path's starting point, so the group advances
                // exactly one cell per call.
                thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(newPoints.ToPointList()[1]);
            }
        }
        else
        {
            // The destination is blocked for the group, so its passable direct neighbours are
            // collected as substitute goals.
            List<PointyHexPoint> listOfNeighbors = new List<PointyHexPoint>();
            foreach (var neighNumber in grid.GetNeighbors(destinationCell))
            {
                if (IsCellAcessibleForNPCGroup(grid[neighNumber]))
                {
                    listOfNeighbors.Add(neighNumber);
                }
            }
            // Fallback when every direct neighbour is blocked. The inner loop tests and adds
            // the second ring of cells around the destination.
            if (listOfNeighbors.Count == 0)
            {
                foreach (var neighNumber in grid.GetNeighbors(destinationCell))
                {
                    // Neighbouring cells share neighbours, so the same second-ring cell can be
                    // added more than once, which makes it more likely to be picked by RandomItem.
                    foreach (var neighNumber2 in grid.GetAllNeighbors(neighNumber))
                    {
                        if (IsCellAcessibleForNPCGroup(grid[neighNumber2]))
                        {
                            listOfNeighbors.Add(neighNumber2);
                        }
                    }
                }
            }
            // At least one candidate is required; with none the group stays idle this tick.
            if (listOfNeighbors.Count > 0)
            {
                // A fresh random candidate is drawn on every call, so successive calls can head
                // toward different substitute cells around the same destination.
                newPoints = grid.AStar(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, listOfNeighbors.RandomItem(), (p, q) => p.DistanceFrom(q), IsCellAcessibleForNPCGroup, (p, q) => p.DistanceFrom(q));
                if (newPoints != null && newPoints.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(newPoints.ToPointList()[1]);
                }
            }

        }

    }

    /// <summary>
    /// Takes one step toward the cell where the group heard a sound. The first check uses the
    /// general IsCellAccessible test, while the path search uses the group-specific predicate.
    /// </summary>
    private void MoveNPCSurvivorToHeardNoise(GameObject thisCharacterNPC)
    {
        var positionToGo = thisCharacterNPC.GetComponent<CharacterGroup>().pointWithSound;

        IEnumerable<PointyHexPoint> newPoints;
        if (IsCellAccessible(grid[positionToGo]))
        {
            newPoints = grid.AStar(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, positionToGo, (p, q) => p.DistanceFrom(q), IsCellAcessibleForNPCGroup, (p, q) => p.DistanceFrom(q));
            if (newPoints != null)
            {
                // A one-point path gives no step toward the sound. The group instead moves to a
                // random accessible neighbour of its own cell, or stays put if it has none,
                // because GetClearRandomPointForNPCGroup then returns the cell it was given.
                if (newPoints.ToPointList().Count == 1)
                {
                    UnityEngine.Debug.Log("Entou aqui 1");
                    PointyHexPoint randomCLearPointNearLocation = GetClearRandomPointForNPCGroup(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell);

                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(randomCLearPointNearLocation);

                }
                else if (newPoints.ToPointList().Count > 1)
                {
                    // Once the group stands on the sound cell, no further step is taken.
                    if (!thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell.Equals(positionToGo))
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(newPoints.ToPointList()[1]);
                    }

                }
            }
        }
        else
        {
            // The sound cell is blocked, so one of its group-passable neighbours is picked at
            // random as the goal. If there are none, the group does not move.
            List<PointyHexPoint> listToCheck = new List<PointyHexPoint>();
            foreach (var maybeClearPoint in grid.GetNeighbors(positionToGo))
            {
                if (IsCellAcessibleForNPCGroup(grid[maybeClearPoint]))
                {
                    listToCheck.Add(maybeClearPoint);
                }
            }
            if (listToCheck.Count != 0)
            {

                newPoints = grid.AStar(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, listToCheck.RandomItem(), (p, q) => p.DistanceFrom(q), IsCellAcessibleForNPCGroup, (p, q) => p.DistanceFrom(q));

                if (newPoints != null && newPoints.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(newPoints.ToPointList()[1]);

                }
            }



        }

        // The flag is cleared on every path through the method, moved or not, so each heard sound
        // is handled by a single call.
        thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound = false;
    }
    
    /// <summary>
    /// Targets a location picked by GetNearestPoIPoint relative to the group's home point, not its
    /// current cell, and sets currentBehaviourNPC to 1.
    /// </summary>
    public void GenerateScavagingPoint(GameObject thisCharacterNPC)
    {
        thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo = GetNearestPoIPoint(thisCharacterNPC.GetComponent<CharacterGroup>().currentHomePoint);
        thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
    }

    /// <summary>
    /// Steps toward a free cell next to the survivor in sight. If no neighbour of that survivor is
    /// reachable, the helper returns the chaser's own cell, and the Equals check below then
    /// prevents any move.
    /// </summary>
    private void MoveNPCSurvivorChaseSurvivor(GameObject thisCharacterNPC, GameObject survivorInSight)
    {
        var positionToGo = NPCSurvivorGetNearestPointFromTo(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, survivorInSight.GetComponent<CharacterGroup>().currentPositionCell);
        var newPoints = grid.AStar(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, positionToGo, (p, q) => p.DistanceFrom(q), IsCellAcessibleForNPCGroup, (p, q) => p.DistanceFrom(q));

        if (newPoints != null)
        {
            if (newPoints.ToPointList().Count > 1)
            {
                if (!thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell.Equals(positionToGo))
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(newPoints.ToPointList()[1]);
                    // hasHeardSound is cleared only when a chase step is actually taken.
                    thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound = false;
                }
            }

        }




    }

    /// <summary>
    /// Builds the candidates from the target's neighbours that are passable for zombies and
    /// reachable from fromPoint under the same predicate, then returns the closest one. With no
    /// candidates it returns fromPoint unchanged.
    /// </summary>
    private PointyHexPoint ZombieGetNearestPointFromTo(PointyHexPoint fromPoint, PointyHexPoint ToPoint)
    {
        PointyHexPoint pointToReturnn = fromPoint;

        List<PointyHexPoint> listToCheck = new List<PointyHexPoint>();
        foreach (var maybePoint in grid.GetNeighbors(ToPoint))
        {
            if (IsCellAcessibleForZombie(grid[maybePoint]))
            {
                if (grid.AStar(fromPoint, maybePoint, (p, q) => p.DistanceFrom(q), IsCellAcessibleForZombie, (p, q) => p.DistanceFrom(q)) != null)
                {
                    listToCheck.Add(maybePoint);
                }

            }


        }

        if (!listToCheck.IsEmpty<PointyHexPoint>())
        {
            // ReturnPointWithLessDistance keeps the first strictly shorter entry, so shuffling
            // first breaks ties at random. For example, two neighbours both at distance 3 each
            // have an even chance of being picked.
            listToCheck.Shuffle();
            pointToReturnn = ReturnPointWithLessDistance(fromPoint, listToCheck);

            pointToReturnn.Equals(fromPoint);
        }
        return pointToReturnn;

    }

    /// <summary>
    /// Same selection as the zombie version, but both the passability filter and the reachability
    /// check use the NPC group predicate.
    /// </summary>
    private PointyHexPoint NPCSurvivorGetNearestPointFromTo(PointyHexPoint fromPoint, PointyHexPoint ToPoint)
    {
        PointyHexPoint pointToReturnn = fromPoint;

        List<PointyHexPoint> listToCheck = new List<PointyHexPoint>();
        foreach (var maybePoint in grid.GetNeighbors(ToPoint))
        {
            if (IsCellAcessibleForNPCGroup(grid[maybePoint]))
            {
                if (grid.AStar(fromPoint, maybePoint, (p, q) => p.DistanceFrom(q), IsCellAcessibleForNPCGroup, (p, q) => p.DistanceFrom(q)) != null)
                {
                    listToCheck.Add(maybePoint);
                }

            }


        }

        if (!listToCheck.IsEmpty<PointyHexPoint>())
        {
            listToCheck.Shuffle();
            pointToReturnn = ReturnPointWithLessDistance(fromPoint, listToCheck);

            pointToReturnn.Equals(fromPoint);
        }
        return pointToReturnn;

    }

    /// <summary>
    /// Same selection again, filtered and checked with the general IsCellAccessible predicate.
    /// </summary>
    private PointyHexPoint GetNearestPointFromTo(PointyHexPoint fromPoint, PointyHexPoint ToPoint)
    {
        PointyHexPoint pointToReturnn = fromPoint;

        List<PointyHexPoint> listToCheck = new List<PointyHexPoint>();
        foreach (var maybePoint in grid.GetNeighbors(ToPoint))
        {
            if (IsCellAccessible(grid[maybePoint]))
            {
                if (grid.AStar(fromPoint, maybePoint, (p, q) => p.DistanceFrom(q), IsCellAccessible, (p, q) => p.DistanceFrom(q)) != null)
                {
                    listToCheck.Add(maybePoint);
                }

            }


        }

        if (!listToCheck.IsEmpty<PointyHexPoint>())
        {
            listToCheck.Shuffle();
            pointToReturnn = ReturnPointWithLessDistance(fromPoint, listToCheck);

            pointToReturnn.Equals(fromPoint);
        }
        return pointToReturnn;

    }
    /// <summary>
    /// Linear minimum over path-point distances, ties going to the earlier entry. For distances 4,
    /// 3, 3 it returns the first 3. An empty list, or one where every entry scores 1000
    /// (unreachable), yields fromPoint. Each improvement runs the A* distance a second time.
    /// </summary>
    private PointyHexPoint ReturnPointWithLessDistance(PointyHexPoint fromPoint, List<PointyHexPoint> listToCheck)
    {
        int shortestDistanceSoFar = 1000;
        PointyHexPoint returnPoint = fromPoint;
        foreach (var point in listToCheck)
        {


            if (GetDistanceFromPoints(fromPoint, point) < shortestDistanceSoFar)
            {
                shortestDistanceSoFar = GetDistanceFromPoints(fromPoint, point);
                returnPoint = point;
            }

        }

        return returnPoint;
    }

    /// <summary>
    /// Picks a random accessible neighbour for a zombie. A player encampment cell qualifies only
    /// while it has no wall built. With no qualifying neighbour it returns fromPoint, so the caller
    /// stays in place.
    /// </summary>
    private PointyHexPoint GetClearRandomPointForZombie(PointyHexPoint fromPoint)
    {
        List<PointyHexPoint> clearPointList = new List<PointyHexPoint>();
        var neighboursCell = grid.GetNeighbors(fromPoint);
        
        foreach (PointyHexPoint cell in neighboursCell)
        {

            if (IsCellAccessible(grid[cell]))
            {
                if(IsCurrentPositionPlayerEncampment(cell))
                {
                    if(!EncampmentHasAnyWall(GetLocationWithThePoint(cell)))
                    {
                        clearPointList.Add(cell);
                    }
                } else {
                    clearPointList.Add(cell);
                }
            }
        }
        if (clearPointList.Count == 0)
        {
            return fromPoint;
        }
        else
        {
            return clearPointList.RandomItem();
        }

    }

    /// <summary>
    /// Group version of the random neighbour pick. It applies only IsCellAccessible, with no
    /// encampment filter, and falls back to fromPoint.
    /// </summary>
    private PointyHexPoint GetClearRandomPointForNPCGroup(PointyHexPoint fromPoint)
    {
        List<PointyHexPoint> clearPointList = new List<PointyHexPoint>();
        var neighboursCell = grid.GetNeighbors(fromPoint);

        foreach (PointyHexPoint cell in neighboursCell)
        {

            if (IsCellAccessible(grid[cell]))
            {
                clearPointList.Add(cell);
            }
        }
        if (clearPointList.Count == 0)
        {
            
            return fromPoint;
        }
        else
        {
            return clearPointList.RandomItem();
        }

    }
    /// <summary>
    /// Indexes the location's building flags by the Buildings enum value and reports true if any of
    /// the wooden, metal or concrete wall entries is set.
    /// </summary>
    private bool EncampmentHasAnyWall(GameObject thisLocation) {
        if (thisLocation.GetComponent<Location>().GetHasThisBuildingList()[(int)Buildings.WOODENWALL] ||
            thisLocation.GetComponent<Location>().GetHasThisBuildingList()[(int)Buildings.METALWALL] ||
            thisLocation.GetComponent<Location>().GetHasThisBuildingList()[(int)Buildings.CONCRETEWALL])
        {
            return true;
        }
            return false;
    }
    /// <summary>
    /// Collects every cell reachable through accessible cells within patrolRange steps, each step
    /// costing 1, and returns one of them at random.
    /// </summary>
    private PointyHexPoint GetPatrolLocationRandomPoint(PointyHexPoint fromPoint, int patrolRange)
    {
        return grid.GetPointsInRange(fromPoint, IsCellAccessible, (p, q) => 1, patrolRange).ToPointList().RandomItem();
    }

    /// <summary>
    /// Returns the point of every road cell in listOfRoads order; no random choice is made here.
    /// </summary>
    private List<PointyHexPoint> GetRandomRoadPoint()
    {
        List<PointyHexPoint> listOfRoadPoints = new List<PointyHexPoint>();
        for (int i = 0; i < listOfRoads.Count; i++)
        {
            listOfRoadPoints.Add(listOfRoads[i].GetComponent<WalkableNodeCell>().myPointyHexPoint);
        }
        return listOfRoadPoints;
    }

    /// <summary>
    /// Chooses at random among accessible neighbours whose WalkableNodeCell is not marked as a
    /// location.
    /// </summary>
    public PointyHexPoint GetRandomPointNearClear(PointyHexPoint thisPoint)
    {
        List<PointyHexPoint> listOfClearPoints = new List<PointyHexPoint>();
        foreach (PointyHexPoint point in grid.GetNeighbors(thisPoint))
        {
            if (IsCellAccessible(grid[point]))
            {
                if (grid[point].gameObject.GetComponent<WalkableNodeCell>().IsLocation == false)
                {
                    listOfClearPoints.Add(point);
                }
            }
        }



        return listOfClearPoints.RandomItem();
    }
    /// <summary>
    /// Scans every road for the shortest path-point distance; ties keep the lower index. If every
    /// road is unreachable, no distance beats 1000 and the first road is returned.
    /// </summary>
    public PointyHexPoint GetNearestRoadPointOf(PointyHexPoint fromThisPoint)
    {
        
        int shortestDistanceSoFar = 1000;
        int indexOfLowerDistance = 0;

        for (int i = 0; i < listOfRoads.Count; i++)
        {
            int currentDistance = GetDistanceFromPoints(fromThisPoint, listOfRoads[i].GetComponent<WalkableNodeCell>().myPointyHexPoint);
            if (currentDistance < shortestDistanceSoFar)
            {
                shortestDistanceSoFar = currentDistance;
                indexOfLowerDistance = i;
            }
        }
        return listOfRoads[indexOfLowerDistance].GetComponent<WalkableNodeCell>().myPointyHexPoint;
    }
    /// <summary>
    /// No distance is consulted. Eligible locations are those other than fromThisPoint, wooden
    /// barricades and player encampments, and the result is a random one among them.
    /// </summary>
    public PointyHexPoint GetNearestPoIPoint(PointyHexPoint fromThisPoint)
    {
        List<PointyHexPoint> allLocationPoints = new List<PointyHexPoint>();
        List<PointyHexPoint> threeLocationPoints;
        for(int i = 0; i < listOfLocations.Count; i++) {
            if(!fromThisPoint.Equals(listOfLocations[i].GetComponent<Location>().myPointyHexPoint) && listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() != (int)Locations.WOODENBARRICADE &&
               listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() != (int)Locations.PLAYERENCAMPMENT) 
            {
                allLocationPoints.Add(listOfLocations[i].GetComponent<Location>().myPointyHexPoint);
            }
        }
        threeLocationPoints = new List<PointyHexPoint>();
        // Six random draws, each removing the drawn point, form a subset of eligible locations.
        // One member of that subset is then returned.
        for(int i = 0; i < 6; i++ ) {
            PointyHexPoint thisPoint = allLocationPoints.RandomItem();
            threeLocationPoints.Add(thisPoint);
            allLocationPoints.Remove(thisPoint);
        }


        return threeLocationPoints.RandomItem();
    }

    /// <summary>
    /// Distance is the number of points in the A* path through IsCellAccessible cells, not the raw
    /// hex distance. The value 1000 marks no path, and because the callers start their minimum at
    /// 1000, unreachable cells never win.
    /// </summary>
    public int GetDistanceFromPoints(PointyHexPoint pointA, PointyHexPoint pointB)
    {
        var thisPoints = GetGrid().AStar(pointA, pointB, (p, q) => p.DistanceFrom(q), IsCellAccessible, (p, q) => p.DistanceFrom(q));
        if (thisPoints == null)
        {
            return 1000;
        }
        else
        {
            return thisPoints.ToPointList().Count;
        }
    }

    /// <summary>
    /// Visibility is decided by a raycast between the scene objects of the character's cell and the
    /// target cell.
    /// </summary>
    public bool IsPointInSightOf(GameObject thisCharacter, PointyHexPoint thisPoint)
    {
        if (CheckIfCellCanBeTargetUsingRaycast(grid[(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell)].gameObject, grid[thisPoint].gameObject))
        { return true; }
        return false;
    }
    /// <summary>
    /// Calls the AStar overload without an accessibility predicate or cost functions, unlike
    /// GetDistanceFromPoints, and returns the path's point count.
    /// </summary>
    public int RealDistanceFromPoints(PointyHexPoint pointA, PointyHexPoint pointB)
    {

        var auxList = GetGrid().AStar(pointA, pointB).ToPointList();

        return auxList.Count;
    }
    /// <summary>
    /// Reports whether the cell passes IsCellAccessible.
    /// </summary>
    private bool NextPointOnTheRoadIsClear(PointyHexPoint checkThisPoint)
    {


        if (IsCellAccessible(grid[checkThisPoint]))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Looks for an accessible cell adjacent to both fromThisPoint and the road point and returns
    /// the first in neighbour order. On failure it outputs fromThisPoint and returns false. The
    /// road's neighbour list is rebuilt for every candidate.
    /// </summary>
    private bool GetPointNextToRoad(PointyHexPoint fromThisPoint, PointyHexPoint thisRoadPoint, out PointyHexPoint pointToReturn)
    {
        foreach (var possiblePoint in grid.GetNeighbors(fromThisPoint))
        {
            if (grid.GetNeighbors(thisRoadPoint).ToPointList().Contains(possiblePoint))
            {
                if (IsCellAccessible(grid[possiblePoint]))
                {
                    pointToReturn = possiblePoint;
                    return true;
                }
            }


        }
        pointToReturn = fromThisPoint;
        return false;

    }
    /// <summary>
    /// Examines every cell within two steps, with GiveAlwaysTrue so blocked cells still count, and
    /// returns true on the first cell that is both raycast-visible from the character's cell and
    /// part of a player encampment.
    /// </summary>
    private bool IsInRangeOfAnPlayerEncampment(GameObject thisCharacter)
    {
        PointyHexPoint nearCharacter = thisCharacter.GetComponent<CharacterGroup>().currentPositionCell;

        var possiblePoints = grid.GetPointsInRange(nearCharacter, GiveAlwaysTrue, (p,q) => 1, 2);
       
        foreach (var cell in possiblePoints) {
            if(CheckIfCellCanBeTargetUsingRaycast(grid[(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell)].gameObject, grid[cell].gameObject) && IsCurrentPositionPlayerEncampment(cell)) {
                return true;
            }
        }



            return false;
    }
}
