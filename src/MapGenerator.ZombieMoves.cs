/*
 * Decides one movement step per call for zombie and survivor NPC groups on a pointy-hex grid. Each
 * routine takes a target cell from the group's CharacterGroup state (its stored goal, a heard
 * sound, a survivor's cell, its home or the player encampment). It runs A* from the group's
 * current cell using an accessibility predicate, then passes route index 1, the step after the
 * starting cell, to MoveZombieGroup or MoveNPCGroupTo. When the target itself is blocked, most
 * routines fall back to a random accessible cell one or two rings around it. Routes are rebuilt on
 * every call and never cached, so a changed map is picked up on the next turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gamelogic;
using Gamelogic.Grids;
using TMPro;
using UnityEngine;

public partial class MapGenerator : MonoBehaviour
{
    #region Zombie Migration Functions

    /// <summary>
    /// Keeps a migrating group on the road network toward its stored road goal
    /// (currentPositionToGo). It first tries a road-only A* route. If none exists, it instead uses
    /// a route over any cell accessible to NPC groups, aimed at the nearest road point or at a free
    /// cell beside it.
    /// </summary>
    private void MoveZombieMigrationFunction(GameObject thisCharacterNPC)
    {
        #region Road Preservation

        // Set only when no road-only route exists, which sends control to the off-road recovery
        // block below.
        bool CurrentPositionIsNotOnTheRoad = false;

        //Goal: If NPC is outside of road, it should go back towards it

        var currentPosition = thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo;

        // Cells are passable here only if IsCellRoad accepts them. A null result therefore means
        // the group is off the road or the goal cannot be reached along it.
        var routeToRoadOut = Algorithms.AStar(grid,
            thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, currentPosition,
            Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
            (x => IsCellRoad(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

        // A null route skips the road-step branches entirely and defers to the off-road recovery
        // after the region.
        if (routeToRoadOut == null)
        {
            CurrentPositionIsNotOnTheRoad = true;
        }
        else if (routeToRoadOut.ToPointList().Count == 1) // We are running next to the point we cant go towards (road unreachable)
        {
            // A one-point route means the start already equals the goal. Choosing a different road
            // end point, with the current one excluded, keeps the group from stalling on the goal
            // it just reached.
            thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo = GetRandomRoadEndPointExcluding(currentPosition); // find new road point as target (avoid this one)
        }
        else if (routeToRoadOut.ToPointList().Count > 1 && NextPointOnTheRoadIsClear(routeToRoadOut.ToPointList()[1])) // We are one cell from the road (road unreachable at this stage)
        {
            // Takes a single road step. The destination goal is left unchanged, so the next call
            // continues along the same road route.
            thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(
                routeToRoadOut.ToPointList()[1]); // outside road, not visited, went next to road -- and saw that road is not accessible, move closer to the road
        }
        else if (!NextPointOnTheRoadIsClear(routeToRoadOut.ToPointList()[1]))
        {
            // The next road cell is occupied. GetPointNextToRoad looks for a substitute cell and
            // reports success through its return value; when it fails, the group does not move
            // this call.
            if (GetPointNextToRoad(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell,
                routeToRoadOut.ToPointList()[1], out PointyHexPoint currentPositionToGo))
                thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(currentPositionToGo);
        }

        #endregion

        // Recovery path for a group with no road-only route: head for the nearest road point
        // through any cell accessible to NPC groups.
        if (CurrentPositionIsNotOnTheRoad)
        {
            // Nearest road point measured from the group's current cell, not from the stored goal.
            var nearestRoadPoint = GetNearestRoadPointOf(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell);
            // A road point that is already occupied or blocked cannot be an A* goal under this
            // predicate, so the else branch aims beside it instead.
            if (IsCellAcessibleForNPCGroup(grid[nearestRoadPoint]))
            {
                // Reuses routeToRoadOut for a route over cells accessible to NPC groups, so the
                // group can cross off-road terrain.
                routeToRoadOut = Algorithms.AStar(grid,
                    thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell,
                    nearestRoadPoint,
                    Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                    (x => IsCellAcessibleForNPCGroup(x)),
                    Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid)
                );

                // Count > 1 guarantees index 1 exists and differs from the start. The early return
                // ends the turn after exactly one step.
                if (!(routeToRoadOut is null) && routeToRoadOut.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>()
                        .MoveNPCGroupTo(routeToRoadOut.ToPointList()[1]); // outside road, not visted, went in strait line (its still outside)
                    return;
                }
            }
            else
            {
                // Candidate goals are the accessible cells in the first ring of hex neighbours
                // around the blocked road point.
                List<PointyHexPoint> pointsAvailable = new List<PointyHexPoint>();
                foreach (var point in grid.GetNeighbors(nearestRoadPoint))
                {
                    if (IsCellAcessibleForNPCGroup(grid[point]))
                    {
                        pointsAvailable.Add(point);
                    }
                }

                // If the whole first ring is blocked, the second ring is gathered through
                // neighbours of neighbours. A cell shared by two first-ring cells is added twice,
                // which doubles its weight in the random pick.
                if (pointsAvailable.Count == 0)
                {
                    foreach (var point in grid.GetNeighbors(nearestRoadPoint))
                    {
                        foreach (var neighbourPoint in grid.GetNeighbors(point))
                        {
                            if (IsCellAcessibleForNPCGroup(grid[neighbourPoint]))
                            {
                                pointsAvailable.Add(neighbourPoint);
                            }
                        }
                    }
                }

                // A route is attempted only when more than one candidate was collected; with zero
                // or one candidate the group does not move this call.
                if (pointsAvailable.Count > 1)
                {
                    routeToRoadOut = Algorithms.AStar(grid,
                        thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell,
                        pointsAvailable.RandomItem(),
                        Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                        (x => IsCellAcessibleForNPCGroup(x)),
                        Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid)
                    );

                    if (!(routeToRoadOut is null) && routeToRoadOut.ToPointList().Count > 1)
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>()
                            .MoveNPCGroupTo(routeToRoadOut.ToPointList()[1]); // outside road, not visted, went in strait line (its still outside)
                    }
                }
            }
        }
    }


#endregion

    #region Zombie Chase (Survivor Sure)

    /// <summary>
    /// Moves a zombie one step toward a point derived from its own cell and the survivor's cell by
    /// ZombieGetNearestPointFromTo. There is no fallback: if that point cannot be reached, the
    /// zombie stays put.
    /// </summary>
    private void MoveZombieChaseSurvivor(GameObject thisCharacterNPC, GameObject survivorInZombieSight)
    {
        PointyHexPoint nearestRoadPointFromZombie =
            ZombieGetNearestPointFromTo(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell,
                survivorInZombieSight.GetComponent<CharacterGroup>().currentPositionCell);

        var zombieRouteToRoadPoint = Algorithms.AStar(grid,
            thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, nearestRoadPointFromZombie,
            Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
            (x => IsCellAcessibleForZombie(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

        if (!(zombieRouteToRoadPoint is null) && zombieRouteToRoadPoint.ToPointList().Count > 1)
        {
            // Steps only when the zombie is not already on the chosen point.
            if (!(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell.Equals(
                nearestRoadPointFromZombie)))
            {
                thisCharacterNPC.GetComponent<CharacterGroup>()
                    .MoveZombieGroup(zombieRouteToRoadPoint.ToPointList()[1]);

                // The heard-sound flag is cleared only after an actual chase step. When no step is
                // taken, any pending sound stays set.
                thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound = false;
            }
        }
    }

    #endregion

    /// <summary>
    /// Walks a zombie one step toward the recorded pointWithSound. If that cell is blocked, it aims
    /// at a random accessible cell around it instead.
    /// </summary>
    private void MoveZombieToHeardNoise(GameObject thisCharacterNPC)
    {
        PointyHexPoint nearestRoadPointFromZombie =
            thisCharacterNPC.GetComponent<CharacterGroup>()
                .pointWithSound;

        // Aiming straight at an inaccessible cell could never produce a route under this
        // predicate, hence the split between the direct route and the nearby-cell fallback.
        if (IsCellAcessibleForZombie(grid[nearestRoadPointFromZombie]))
        {
            var zombieRouteToRoadPoint = Algorithms.AStar(grid,
                thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, nearestRoadPointFromZombie,
                Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                (x => IsCellAcessibleForZombie(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

            if (!(zombieRouteToRoadPoint is null) && zombieRouteToRoadPoint.ToPointList().Count > 1)
            {
                thisCharacterNPC.GetComponent<CharacterGroup>()
                    .MoveZombieGroup(zombieRouteToRoadPoint.ToPointList()[1]);
            }
        }
        else
        {
            // Same two-ring candidate search as the other routines, but filtered by zombie
            // accessibility instead of group accessibility.
            List<PointyHexPoint> pointsAvailable = new List<PointyHexPoint>();
            foreach (var point in grid.GetNeighbors(nearestRoadPointFromZombie))
            {
                if (IsCellAcessibleForZombie(grid[point]))
                {
                    pointsAvailable.Add(point);
                }
            }

            if (pointsAvailable.Count == 0)
            {
                foreach (var point in grid.GetNeighbors(nearestRoadPointFromZombie))
                {
                    foreach (var neighbourPoint in grid.GetNeighbors(point))
                    {
                        if (IsCellAcessibleForZombie(grid[neighbourPoint]))
                        {
                            pointsAvailable.Add(neighbourPoint);
                        }
                    }
                }
            }

            // One or zero candidates means no move. The random pick is redone on every call, so
            // the goal cell can change from turn to turn while the sound cell stays blocked.
            if (pointsAvailable.Count > 1)
            {
                var zombieRouteToRoadPoint = Algorithms.AStar(grid,
                    thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell,
                    pointsAvailable.RandomItem(), Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                    (x => IsCellAcessibleForZombie(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

                if (!(zombieRouteToRoadPoint is null) && zombieRouteToRoadPoint.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>()
                        .MoveZombieGroup(zombieRouteToRoadPoint.ToPointList()[1]);
                }
            }
        }
    }

    #region Zombie Explorer Function

    /// <summary>
    /// Moves straight to a cell from GetClearRandomPointForZombie without running A*. That cell is
    /// assumed to be a valid single move from the current cell.
    /// </summary>
    private void MoveZombieExplorer(GameObject thisCharacterNPC)
    {
        PointyHexPoint pointTo = GetClearRandomPointForZombie(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell);

        thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(pointTo);
    }

    #endregion

    /// <summary>
    /// Picks a fresh random point within patrolMaxRange of the stored goal on each call and takes
    /// one A* step toward it. currentPositionToGo stays fixed as the patrol centre, while the
    /// heading may change every turn.
    /// </summary>
    private void MoveZombieToLocationPatrol(GameObject thisCharacterNPC)
    {
        var pointToMove = GetPatrolLocationRandomPoint(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo, patrolMaxRange);
        
        var zombieRouteToRoadPoint = Algorithms.AStar(grid,
            thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, pointToMove,
            Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
            (x => IsCellAcessibleForZombie(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

        // An unreachable random point costs the zombie its move this turn; no second point is
        // tried.
        if (!(zombieRouteToRoadPoint is null) && zombieRouteToRoadPoint.ToPointList().Count > 1)
        {
            thisCharacterNPC.GetComponent<CharacterGroup>()
                .MoveZombieGroup(zombieRouteToRoadPoint.ToPointList()[1]);
        }

    }

    /// <summary>
    /// Pursues the cell stored in currentPositionToGo one step at a time. That cell is often
    /// occupied by whatever is under attack, so the blocked-target fallback is the usual case.
    /// </summary>
    private void MoveZombieAttackerFunction(GameObject thisCharacterNPC)
    {
        var currentlyAttackedTarget = thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo;

        // Test the target itself first. An attacked cell that is occupied fails this check and
        // leads to approaching a free cell next to it.
        if (IsCellAcessibleForZombie(grid[currentlyAttackedTarget]))
        {
            var zombieRouteToRoadPoint = Algorithms.AStar(grid,
                thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, currentlyAttackedTarget,
                Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                (x => IsCellAcessibleForZombie(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

            if (!(zombieRouteToRoadPoint is null) && zombieRouteToRoadPoint.ToPointList().Count > 1)
            {
                thisCharacterNPC.GetComponent<CharacterGroup>()
                    .MoveZombieGroup(zombieRouteToRoadPoint.ToPointList()[1]);
            }
        }
        else
        {
            List<PointyHexPoint> pointsAvailable = new List<PointyHexPoint>();
            foreach (var point in grid.GetNeighbors(currentlyAttackedTarget))
            {
                if (IsCellAcessibleForZombie(grid[point]))
                {
                    pointsAvailable.Add(point);
                }
            }

            // Falls back to the second ring only when every first-ring neighbour of the target is
            // blocked.
            if (pointsAvailable.Count == 0)
            {
                foreach (var point in grid.GetNeighbors(currentlyAttackedTarget))
                {
                    foreach (var neighbourPoint in grid.GetNeighbors(point))
                    {
                        if (IsCellAcessibleForZombie(grid[neighbourPoint]))
                        {
                            pointsAvailable.Add(neighbourPoint);
                        }
                    }
                }
            }

            // As elsewhere, a single surviving candidate does not trigger a move.
            if (pointsAvailable.Count > 1)
            {
                var zombieRouteToRoadPoint = Algorithms.AStar(grid,
                    thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell,
                    pointsAvailable.RandomItem(), Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                    (x => IsCellAcessibleForZombie(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

                if (!(zombieRouteToRoadPoint is null) && zombieRouteToRoadPoint.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>()
                        .MoveZombieGroup(zombieRouteToRoadPoint.ToPointList()[1]);
                }
            }
        }
    }

    #region Survivor Explorer Function

    /// <summary>
    /// Points a survivor group at the player encampment and takes one step toward it.
    /// currentPositionToGo is overwritten on every call, so any earlier goal is lost.
    /// </summary>
    public void MoveNPCSurvivorGroupToRaid(GameObject thisCharacterNPC)
    {
        thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo =
            GetPlayerEncampmentPoint();

        // Reads back the encampment point just stored. Later callers can find the same goal in
        // currentPositionToGo.
        var currentlyAttackedTarget = thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo;

        // Survivor routing uses IsCellAcessibleForNPCGroup and MoveNPCGroupTo rather than the
        // zombie predicate and mover.
        if (IsCellAcessibleForNPCGroup(grid[currentlyAttackedTarget]))
        {
            var routeToNeighbour = Algorithms.AStar(grid,
                thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, currentlyAttackedTarget,
                Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                (x => IsCellAcessibleForNPCGroup(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

            if (!(routeToNeighbour is null) && routeToNeighbour.ToPointList().Count > 1)
            {
                thisCharacterNPC.GetComponent<CharacterGroup>()
                    .MoveNPCGroupTo(routeToNeighbour.ToPointList()[1]);
            }
        }
        else
        {
            // The encampment cell is blocked, so the group aims for a random accessible cell one
            // or two rings around it.
            List<PointyHexPoint> pointsAvailable = new List<PointyHexPoint>();
            foreach (var point in grid.GetNeighbors(currentlyAttackedTarget))
            {
                if (IsCellAcessibleForNPCGroup(grid[point]))
                {
                    pointsAvailable.Add(point);
                }
            }

            if (pointsAvailable.Count == 0)
            {
                foreach (var point in grid.GetNeighbors(currentlyAttackedTarget))
                {
                    foreach (var neighbourPoint in grid.GetNeighbors(point))
                    {
                        if (IsCellAcessibleForNPCGroup(grid[neighbourPoint]))
                        {
                            pointsAvailable.Add(neighbourPoint);
                        }
                    }
                }
            }

            if (pointsAvailable.Count > 1)
            {
                var routeToNeighbour = Algorithms.AStar(grid,
                    thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell,
                    pointsAvailable.RandomItem(), Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                    (x => IsCellAcessibleForNPCGroup(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

                if (!(routeToNeighbour is null) && routeToNeighbour.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>()
                        .MoveNPCGroupTo(routeToNeighbour.ToPointList()[1]);
                }
            }
        }
    }

    #endregion
    
    /// <summary>
    /// Sends a survivor group one step toward currentHomePoint. Unlike the raid routine it never
    /// writes currentPositionToGo, so the stored goal survives the trip home.
    /// </summary>
    public void MoveNPCSurvivorGroupToHome(GameObject thisCharacterNPC)
    {
        var currentlyAttackedTarget = thisCharacterNPC.GetComponent<CharacterGroup>().currentHomePoint;

        // A home cell that is occupied, for example by the group itself or another group, is not
        // accessible. The group then heads for a neighbouring cell.
        if (IsCellAcessibleForNPCGroup(grid[currentlyAttackedTarget]))
        {
            var routeToNeighbour = Algorithms.AStar(grid,
                thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, currentlyAttackedTarget,
                Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                (x => IsCellAcessibleForNPCGroup(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

            if (!(routeToNeighbour is null) && routeToNeighbour.ToPointList().Count > 1)
            {
                thisCharacterNPC.GetComponent<CharacterGroup>()
                    .MoveNPCGroupTo(routeToNeighbour.ToPointList()[1]);
            }
        }
        else
        {
            List<PointyHexPoint> pointsAvailable = new List<PointyHexPoint>();
            foreach (var point in grid.GetNeighbors(currentlyAttackedTarget))
            {
                if (IsCellAcessibleForNPCGroup(grid[point]))
                {
                    pointsAvailable.Add(point);
                }
            }

            // Second-ring candidates may repeat, which skews the random choice toward cells
            // reachable from several first-ring neighbours.
            if (pointsAvailable.Count == 0)
            {
                foreach (var point in grid.GetNeighbors(currentlyAttackedTarget))
                {
                    foreach (var neighbourPoint in grid.GetNeighbors(point))
                    {
                        if (IsCellAcessibleForNPCGroup(grid[neighbourPoint]))
                        {
                            pointsAvailable.Add(neighbourPoint);
                        }
                    }
                }
            }

            // No move when at most one candidate is found. A null or one-point route likewise
            // leaves the group where it is.
            if (pointsAvailable.Count > 1)
            {
                var routeToNeighbour = Algorithms.AStar(grid,
                    thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell,
                    pointsAvailable.RandomItem(), Heuristics.Euclidean<SpriteCell, PointyHexPoint>(grid),
                    (x => IsCellAcessibleForNPCGroup(x)), Heuristics.Manhattan<SpriteCell, PointyHexPoint>(grid));

                if (!(routeToNeighbour is null) && routeToNeighbour.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>()
                        .MoveNPCGroupTo(routeToNeighbour.ToPointList()[1]);
                }
            }
        }
    }
}
