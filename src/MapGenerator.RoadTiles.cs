/*
 * Gives every road cell on the hex grid a road sprite chosen from which of its six neighbours are
 * road, and randomly switches on crack overlays. The first pass covers the cells in
 * listOfRoadsEnds and pairs one road neighbour with two directions that lie outside the grid. The
 * second pass appends the rest of listOfRoads to the same point list and sorts each cell into
 * tiers: location, six road neighbours, then five, four, three and two. grid, both road lists and
 * every cell's IsRoad flag are read as they stand when the method runs. Only the road and
 * roadCrack children of the listed cells are written. Within each pass the first matching else-if
 * wins, so the order of the rules decides which sprite a cell gets.
 */
using UnityEngine;
using Gamelogic.Grids;
using System.Collections.Generic;
using System.Linq;
using System;
using TMPro;

public partial class MapGenerator : MonoBehaviour
{

    /// <summary>
    /// Takes no arguments and returns nothing. It works only from grid, listOfRoadsEnds,
    /// listOfRoads, roadsSprites and cracksSprites. roadsSprites must hold at least 51 entries
    /// because index 50 is the highest one used, and cracksSprites must hold at least 3. A cell
    /// that matches no rule keeps whatever road sprite it already had. Crack overlays are switched
    /// on here and never switched off.
    /// </summary>
    private void SetRoadTiles()
    {
        // i only carries the chosen index from a branch to the assignment right after it, and
        // nothing reads it once the loops end. The location branch in the second pass indexes
        // roadsSprites directly and leaves i untouched.
        int i = 0;
        // The list stores grid points rather than cell objects, so a neighbour is found by adding
        // a direction offset such as PointyHexPoint.East. Both passes share this one list: it
        // first holds the ends, and the second pass appends the other road cells without clearing
        // it.
        List<PointyHexPoint> list = new List<PointyHexPoint>();
        // Turns each end object into its grid point through WalkableNodeCell.myPointyHexPoint and
        // keeps the order of listOfRoadsEnds.
        for (int j = 0; j < listOfRoadsEnds.Count; j++)
        {
            list.Add(listOfRoadsEnds[j].GetComponent<WalkableNodeCell>().myPointyHexPoint);
        }
        // First pass, over the ends. Each of the 24 rules below needs one road neighbour inside
        // the grid plus two adjacent directions that fall outside the grid altogether. A non-road
        // cell does not count as outside, so these rules can match only on the map's border. The
        // rules come in six groups of four, one group for each off-grid pair, in this order: NE
        // and NW, NE and E, E and SE, W and SW, W and NW, SW and SE.
        for (int k = 0; k < list.Count; k++)
        {
            // Random.Range with integer bounds leaves out the upper bound, so the roll is 0 to 5
            // and a crack appears one time in six. Ends are rolled again in the second pass, so an
            // end's overall chance of a crack is 1 - (5/6)^2 = 11/36.
            if (UnityEngine.Random.Range(0, 6) == 0)
            {
                // The overlay is only activated here. If a later roll hits the same cell, the
                // crack stays on and only its sprite is replaced.
                grid[list[k]].GetComponent<WalkableNodeCell>().roadCrack.SetActive(value: true);
                // Range(0, 3) returns 0, 1 or 2, so only the first three entries of cracksSprites
                // are ever used.
                grid[list[k]].GetComponent<WalkableNodeCell>().roadCrack.GetComponent<SpriteRenderer>().sprite = cracksSprites[UnityEngine.Random.Range(0, 3)];
            }
            // Contains is tested before each indexer, and && stops at the first false, so
            // grid[...] is only reached for a point inside the grid. Example: an end on the top
            // border with NE and NW both outside the grid and a road cell to the East takes index
            // 6.
            if (grid.Contains(list[k] + PointyHexPoint.East) && !grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.NorthWest) && grid[list[k] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // In every end rule, the chosen index is the one the second pass uses for the pair
                // made of the road neighbour and one of the two off-grid directions. The same
                // two-arm piece is reused with one arm pointing out of the grid; here that arm is
                // NW, and 6 is the NW plus E piece.
                i = 6;
                // Only the SpriteRenderer's sprite changes; whether the road object is active is
                // left as it was.
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.SouthEast) && !grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.NorthWest) && grid[list[k] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at SE with the off-grid arm at NW, so the NW and SE straight piece is used.
                i = 0;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.SouthWest) && !grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.NorthWest) && grid[list[k] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at SW with the arm toward the off-grid NE, giving the NE and SW straight
                // piece.
                i = 1;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.NorthWest) && grid[list[k] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at W with the arm toward NE. The three earlier rules share the same
                // off-grid pair, so this rule is reached only when none of E, SE and SW is an
                // in-grid road cell.
                i = 4;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.NorthWest) && !grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.East) && grid[list[k] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Second group, where NE and E lie outside the grid. Road at NW with the arm
                // toward E gives index 6, the same piece as the first rule.
                i = 6;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.East) && grid[list[k] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at W with the arm toward the off-grid E gives the W and E straight piece.
                // If NW is also outside the grid, the first group's W rule has already claimed the
                // cell with index 4.
                i = 2;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.SouthWest) && !grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.East) && grid[list[k] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at SW with the arm toward NE, the same index 1 as the first group's SW
                // rule.
                i = 1;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.SouthEast) && !grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.East) && grid[list[k] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at SE with the arm toward NE gives the NE and SE piece.
                i = 7;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.East) && !grid.Contains(list[k] + PointyHexPoint.SouthEast) && grid[list[k] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Third group, where E and SE lie outside the grid. Road at NE with the arm toward
                // SE gives index 7 again.
                i = 7;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.NorthWest) && !grid.Contains(list[k] + PointyHexPoint.East) && !grid.Contains(list[k] + PointyHexPoint.SouthEast) && grid[list[k] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at NW with the arm toward E. If NE is also outside the grid, the second
                // group's NW rule has already matched, and it gives the same index 6.
                i = 6;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.East) && !grid.Contains(list[k] + PointyHexPoint.SouthEast) && grid[list[k] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at W with the arm toward E gives the W and E straight piece.
                i = 2;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.SouthWest) && !grid.Contains(list[k] + PointyHexPoint.East) && !grid.Contains(list[k] + PointyHexPoint.SouthEast) && grid[list[k] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at SW with the arm toward E gives the SW and E piece.
                i = 5;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.NorthWest) && !grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.SouthWest) && grid[list[k] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Fourth group, where W and SW lie outside the grid. Road at NW with the arm
                // toward SW gives the NW and SW piece.
                i = 8;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.SouthWest) && grid[list[k] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at NE with the arm toward SW gives the NE and SW straight piece.
                i = 1;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.East) && !grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.SouthWest) && grid[list[k] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at E with the arm toward W gives the W and E straight piece.
                i = 2;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.SouthEast) && !grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.SouthWest) && grid[list[k] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at SE with the arm toward W gives the W and SE piece.
                i = 3;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.NorthWest) && grid[list[k] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Fifth group, where W and NW lie outside the grid. Road at NE with the arm toward
                // W gives the W and NE piece.
                i = 4;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.East) && !grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.NorthWest) && grid[list[k] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at E with the arm toward W. If SW is also outside the grid, the fourth
                // group's E rule has already given the same index 2.
                i = 2;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.SouthEast) && !grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.NorthWest) && grid[list[k] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at SE with the arm toward W, the same index 3 as the fourth group's SE
                // rule.
                i = 3;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.SouthWest) && !grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.NorthWest) && grid[list[k] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at SW with the arm toward NW gives the NW and SW piece.
                i = 8;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.West) && !grid.Contains(list[k] + PointyHexPoint.SouthWest) && !grid.Contains(list[k] + PointyHexPoint.SouthEast) && grid[list[k] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Sixth group, where SW and SE lie outside the grid. Road at W with the arm toward
                // SE gives the W and SE piece.
                i = 3;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.NorthWest) && !grid.Contains(list[k] + PointyHexPoint.SouthWest) && !grid.Contains(list[k] + PointyHexPoint.SouthEast) && grid[list[k] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at NW with the arm toward SE gives the NW and SE straight piece.
                i = 0;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.NorthEast) && !grid.Contains(list[k] + PointyHexPoint.SouthWest) && !grid.Contains(list[k] + PointyHexPoint.SouthEast) && grid[list[k] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at NE with the arm toward SW gives the NE and SW straight piece.
                i = 1;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[k] + PointyHexPoint.East) && !grid.Contains(list[k] + PointyHexPoint.SouthWest) && !grid.Contains(list[k] + PointyHexPoint.SouthEast) && grid[list[k] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road at E with the arm toward SW gives the SW and E piece. An end that fits none
                // of the 24 rules keeps the sprite it already had; an end whose six neighbours are
                // all inside the grid is one such case.
                i = 5;
                grid[list[k]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
        }
        // Sets up the second pass. Every road cell that is not an end is appended, so list now
        // holds the ends first and then the other road cells.
        for (int l = 0; l < listOfRoads.Count; l++)
        {
            // A road already in listOfRoadsEnds is skipped because its point is already in list
            // from the first pass. An object listed twice in listOfRoads would be appended twice.
            if (!listOfRoadsEnds.Contains(listOfRoads[l]))
            {
                list.Add(listOfRoads[l].GetComponent<WalkableNodeCell>().myPointyHexPoint);
            }
        }
        // list was never cleared, so this loop visits the ends again. Each end gets a second crack
        // roll, and an end that is a location or matches a rule below has its first-pass sprite
        // overwritten. An end with fewer than two road neighbours matches no neighbour rule and
        // keeps its first-pass sprite.
        for (int m = 0; m < list.Count; m++)
        {
            // Uses the same one-in-six crack roll and three-sprite choice as the first pass.
            if (UnityEngine.Random.Range(0, 6) == 0)
            {
                grid[list[m]].GetComponent<WalkableNodeCell>().roadCrack.SetActive(value: true);
                grid[list[m]].GetComponent<WalkableNodeCell>().roadCrack.GetComponent<SpriteRenderer>().sprite = cracksSprites[UnityEngine.Random.Range(0, 3)];
            }
            // Locations are checked before any neighbour rule, so a location cell always takes
            // index 23 whatever roads surround it.
            if (grid[list[m]].GetComponent<WalkableNodeCell>().IsLocation)
            {
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // All six neighbours are inside the grid and are road. The tiers below go from
                // five road neighbours down to two. Each rule requires only the directions it
                // names and says nothing about the others, so the descending order is what sends a
                // cell to the rule for its full set. Contains is again tested before each indexer.
                i = 45;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Five-neighbour tier. Each of its six rules leaves out one direction: 39 leaves
                // out NW, 40 NE, 41 E, 42 SE, 43 SW and 44 W. A cell with exactly five road
                // neighbours meets only the rule that leaves out its missing side, because every
                // other rule requires that side. Example: road everywhere except NW fails the
                // six-neighbour rule and lands here on 39.
                i = 39;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road on every side except NE. Example: NW is road and NE is not, so the rule
                // above fails on NE and this one gives 40.
                i = 40;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road on every side except E.
                i = 41;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road on every side except SE.
                i = 42;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road on every side except SW.
                i = 43;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Road on every side except W; this closes the five-neighbour tier.
                i = 44;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Four-neighbour tier, made of fourteen rules that each name four road directions.
                // A cell with exactly four road neighbours can match only the rule naming exactly
                // those four. This rule needs NW, NE, SE and SW and leaves out E and W. Example:
                // road only at NW, W, SE and E fails here and the next rule on NE, then matches
                // 26.
                i = 24;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.West) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs NW, NE, SE and W; E and SW are left out.
                i = 25;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs NW, W, SE and E; NE and SW are left out.
                i = 26;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs NW, W, SE and SW; NE and E are left out.
                i = 27;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs NW, E, SE and SW; NE and W are left out.
                i = 28;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs NW, NE, W and E; SW and SE are left out.
                i = 29;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs W, E, SW and SE; NW and NE are left out.
                i = 30;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs W, E, NE and SE; NW and SW are left out.
                i = 31;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs W, E, NW and SW; NE and SE are left out.
                i = 32;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs NE, E, NW and SW; W and SE are left out.
                i = 33;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs NE, W, SE and SW; NW and E are left out.
                i = 34;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs W, E, NE and SW; NW and SE are left out.
                i = 35;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs W, NW, NE and SW; E and SE are left out.
                i = 36;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The last four-neighbour rule needs NE, E, SE and SW and leaves out NW and W. Its
                // index 50 is the highest in the method, which is why roadsSprites needs 51
                // entries.
                i = 50;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Three-neighbour tier, with twenty rules, one for each way to choose three of the
                // six directions. Any cell that reaches this tier with three or more road
                // neighbours therefore matches one of them. A cell with exactly three matches only
                // the rule for its trio. This rule needs W, NW and NE. Example: add a fourth road
                // at SE and the four-neighbour tier gives 25 first.
                i = 46;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs E, NW and NE.
                i = 47;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs W, SW and SE.
                i = 48;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs E, SW and SE.
                i = 49;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs W, NE and SE, three directions with one free direction between each pair.
                i = 9;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs NW, SW and E, the other trio that alternates around the hex.
                i = 10;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The straight W and E line with a branch to NW. The next three rules keep the
                // same line and branch to NE, SW and SE instead.
                i = 11;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The W and E line with a branch to NE.
                i = 12;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The W and E line with a branch to SW.
                i = 13;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The W and E line with a branch to SE.
                i = 14;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.West) && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The straight SW and NE line with a branch to W. The next three rules keep that
                // line and branch to NW, E and SE.
                i = 15;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The SW and NE line with a branch to NW.
                i = 16;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The SW and NE line with a branch to E.
                i = 17;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The SW and NE line with a branch to SE.
                i = 18;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The straight SE and NW line with a branch to NE. The following three rules
                // branch to W, E and SW.
                i = 19;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.West) && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The SE and NW line with a branch to W.
                i = 20;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The SE and NW line with a branch to E.
                i = 21;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The SE and NW line with a branch to SW.
                i = 22;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs W, NW and SW, three neighbours side by side on the west.
                i = 37;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.East) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Needs E, NE and SE on the east side; this is the last three-neighbour rule.
                i = 38;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // Two-neighbour tier, reached only by cells with at most two road neighbours,
                // because the tier above covers every trio. It has nine rules: the three straight
                // lines first, then the six pairs with one direction between them. Two road
                // neighbours in adjacent directions, such as NW and NE, match nothing here. Such a
                // cell keeps its existing sprite, as does a cell with one road neighbour or none.
                // This rule is the NE and SW line.
                i = 1;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The NW and SE straight line.
                i = 0;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // The W and E straight line.
                i = 2;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // W and SE, with SW between them. Example: road only at W and SE passes every rule
                // above, fails the three straight lines and takes index 3.
                i = 3;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.West) && grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid[list[m] + PointyHexPoint.West].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // W and NE, with NW between them.
                i = 4;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // SW and E, with SE between them.
                i = 5;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.East) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.East].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // NW and E, with NE between them.
                i = 6;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthEast) && grid.Contains(list[m] + PointyHexPoint.SouthEast) && grid[list[m] + PointyHexPoint.NorthEast].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthEast].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // NE and SE, with E between them.
                i = 7;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
            else if (grid.Contains(list[m] + PointyHexPoint.NorthWest) && grid.Contains(list[m] + PointyHexPoint.SouthWest) && grid[list[m] + PointyHexPoint.NorthWest].GetComponent<WalkableNodeCell>().IsRoad && grid[list[m] + PointyHexPoint.SouthWest].GetComponent<WalkableNodeCell>().IsRoad)
            {
                // NW and SW, with W between them. This is the last rule; a cell that gets past it
                // keeps its current sprite.
                i = 8;
                grid[list[m]].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[i];
            }
        }
    }
}
