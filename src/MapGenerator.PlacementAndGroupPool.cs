/*
 * Places map features on the hex grid and keeps a pool of character group objects. The proximity
 * checks compare hex distances, inclusively, against the placed locations, temp locations and road
 * points. Encampments and crash sites add themselves to the shared location lists, so each
 * placement pushes later random placements further away. The rescue crash methods pick a free cell
 * in a ring around the map centre, drop a crash site there, and move the character group found at
 * the airport or city point onto it. Character groups are reused from `listOfCharacterGroups` when
 * an idle, unspawned one exists; otherwise a new hidden one is instantiated off screen.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Gamelogic;
using Gamelogic.Grids;
using Random = UnityEngine.Random;
using UnityEngine.UI;
using TMPro;

public partial class MapGenerator : MonoBehaviour
{
    /// <summary>
    /// Returns true on the first placed location within `distance` hex steps, counting equality, so
    /// a point exactly 4 away fails a distance-4 test. An empty `listOfLocations` gives false.
    /// </summary>
    private bool IsPointInDistanceFromOtherLocation(PointyHexPoint thisPoint, int distance)
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (thisPoint.DistanceFrom(listOfLocations[i].GetComponent<Location>().myPointyHexPoint) <= distance)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Same inclusive test against every road point; it gives false when `GetAllRoadPoints()`
    /// returns no points. That method is called for both the bound and each element, so every call
    /// must yield the same points in the same order.
    /// </summary>
    private bool IsPointInDistanceFromRoadPoints(PointyHexPoint thisPoint, int distance)
    {
        for (int i = 0; i < GetAllRoadPoints().Count; i++)
        {
            if (thisPoint.DistanceFrom(GetAllRoadPoints()[i]) <= distance)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Inclusive distance test against temp locations such as crash sites; false when
    /// `listOfTempLocations` is empty.
    /// </summary>
    private bool IsPointInDistanceFromOtherTempLocation(PointyHexPoint thisPoint, int distance)
    {
        for (int i = 0; i < listOfTempLocations.Count; i++)
        {
            if (thisPoint.DistanceFrom(listOfTempLocations[i].GetComponent<TempLocation>().myPointyHexPoint) <= distance)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Gives the same result as `IsPointInDistanceFromOtherLocation` for the same arguments.
    /// </summary>
    private bool IsPointNearLocationLocations(PointyHexPoint point, int distanceFromElements)
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (point.DistanceFrom(listOfLocations[i].GetComponent<Location>().myPointyHexPoint) <= distanceFromElements)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// True only when the cell's road sprite is one of `roadsSprites` entries 0, 1 or 2. The cell
    /// must carry a `WalkableNodeCell` whose road has a `SpriteRenderer`.
    /// </summary>
    private bool IsRoadTempTinyTown(PointyHexPoint point)
    {
        if (grid[point].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite == roadsSprites[0] || grid[point].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite == roadsSprites[1] || grid[point].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite == roadsSprites[2])
        {
            return true;
        }
        return false;
    }
    public void SetEncampment(PointyHexPoint thisPoint)
    {
        // The cell is flagged as a location before the object exists, so any grid code reading the
        // flag sees the cell as taken.
        grid[thisPoint].GetComponent<WalkableNodeCell>().IsLocation = true;

        var locationObject = Instantiate(locationPrefab, grid[thisPoint].transform.localPosition, Quaternion.identity);
        locationObject.GetComponent<Location>().myPointyHexPoint = thisPoint;
        // The encampment visual is shown in place of the regular location object.
        locationObject.GetComponent<Location>().LocationObject.SetActive(false);
        locationObject.GetComponent<Location>().LocationEncampment.SetActive(true);
        // Draws the encampment five orders below its hex; for example, a hex at sortingOrder 30
        // puts the encampment at 25.
        locationObject.GetComponent<Location>().SetSortingLayerOnEncampment(grid[thisPoint].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 5);
        locationObject.GetComponent<Location>().SetPlayerEncampment();
        locationObject.GetComponent<Location>().SetDefensePoints(0);
        locationObject.GetComponent<Location>().locationPosition = grid[thisPoint].GetComponent<WalkableNodeCell>().numberInGrid;
        // Once listed, the encampment counts in `IsPointInDistanceFromOtherLocation`, so later
        // crash sites keep their distance from it.
        listOfLocations.Add(locationObject);
        // Saves the tile by its `numberInGrid` index, the same value stored in `locationPosition`
        // just above.
        SaveTileObject(grid[thisPoint].GetComponent<WalkableNodeCell>().numberInGrid);
    }
    /// <summary>
    /// Picks a random free cell for a lootable plane crash, spawns it, raises the notification and
    /// plays the crash sound.
    /// </summary>
    public void SetPlaneCrash()
    {
        var listOfAvailablePoints = new List<PointyHexPoint>();
        // The centre cell is found by taking the middle child of this transform, index
        // `allMapCellsSaveFormat.Length / 2`, and looking up its local position in `map`. Every
        // step costs 1, so ranges are plain hex distances.
        var shortRange = Algorithms.GetPointsInRange<SpriteCell, PointyHexPoint>(grid, map[transform.GetChild(allMapCellsSaveFormat.Length / 2).gameObject.transform.localPosition],
            x => true, (p, q) => 1, width - 5);
        var shortRangeCentre = Algorithms.GetPointsInRange<SpriteCell, PointyHexPoint>(grid, map[transform.GetChild(allMapCellsSaveFormat.Length / 2).gameObject.transform.localPosition],
            x => true, (p, q) => 1, 5);
        // Keeps points more than 5 steps from the centre but within `width - 5`. With a width of
        // 20, that is the ring of points 6 to 15 steps out.
        foreach (var x in shortRange)
        {
            if (!shortRangeCentre.ToPointList().Contains(x))
            {
                listOfAvailablePoints.Add(x);
            }
        }
        var randomValue = listOfAvailablePoints.RandomItem();
        int tryAgain = 0;
        // Keeps redrawing from the ring until a point is more than 4 steps from every location and
        // more than 1 from every temp location, and is not forest, mountain or road. At least one
        // ring point must meet all of this for the loop to end.
        while (tryAgain != 1)
        {
            if (!IsPointInDistanceFromOtherLocation(randomValue, 4) && IsPointInDistanceFromOtherTempLocation(randomValue, 1) == false && !grid[randomValue].GetComponent<WalkableNodeCell>().IsForest && !grid[randomValue].GetComponent<WalkableNodeCell>().IsMountain && !grid[randomValue].GetComponent<WalkableNodeCell>().IsRoad)
            {
                tryAgain = 1;

            }
            else
            {
                randomValue = listOfAvailablePoints.RandomItem();
            }
        }
        // Adds no offset to the cell's local position, unlike the rescue crash methods, which
        // raise the site 20 units.
        var tTown = Instantiate(tempLocationPrefab, grid[randomValue].transform.localPosition + new Vector3(0f, 0f, 0f), Quaternion.identity);
        tTown.GetComponent<TempLocation>().myPointyHexPoint = randomValue;
        // The site matches its hex's sorting order, and its shadow draws one order below it.
        tTown.GetComponent<TempLocation>().TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[randomValue].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;
        tTown.GetComponent<TempLocation>().TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder = grid[randomValue].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        // `Random.Range` with integers excludes the maximum, so the value is 1 or 2.
        tTown.GetComponent<TempLocation>().SetReadyToBeLooted(Random.Range(1, 3));
        tTown.GetComponent<TempLocation>().SetTypeOfTempLocation(6); // plane crash
        tTown.GetComponent<TempLocation>().locationPosition = grid[randomValue].GetComponent<WalkableNodeCell>().numberInGrid;
        // Listing the site makes later crash placements stay more than 1 or 2 steps from it.
        listOfTempLocations.Add(tTown);

        gameManager.SetNotificationOnPlaneCrash(tTown);
        gameManager.planeCrashAudio.Play();
    }

    /// <summary>
    /// Spawns an unlootable plane crash site and moves the group at the airport point onto it with
    /// two action points.
    /// </summary>
    public void GeneratePlaneCrashForSurvivorsInRescuePlane()
    {
        var listOfAvailablePoints = new List<PointyHexPoint>();
        // Uses a wider ring than `SetPlaneCrash`. With a width of 20, candidates run from 2 to 17
        // steps from the centre.
        var shortRange = Algorithms.GetPointsInRange<SpriteCell, PointyHexPoint>(grid, map[transform.GetChild(allMapCellsSaveFormat.Length / 2).gameObject.transform.localPosition],
            x => true, (p, q) => 1, width - 3);
        var shortRangeCentre = Algorithms.GetPointsInRange<SpriteCell, PointyHexPoint>(grid, map[transform.GetChild(allMapCellsSaveFormat.Length / 2).gameObject.transform.localPosition],
            x => true, (p, q) => 1, 1);
        foreach (var x in shortRange)
        {
            if (!shortRangeCentre.ToPointList().Contains(x))
            {
                listOfAvailablePoints.Add(x);
            }
        }
        var randomValue = listOfAvailablePoints.RandomItem();
        int tryAgain = 0;
        while (tryAgain != 1)
        {
            // Stricter spacing from temp sites than `SetPlaneCrash` (more than 2 steps), but
            // looser from locations (more than 3).
            if (!IsPointInDistanceFromOtherLocation(randomValue, 3) && IsPointInDistanceFromOtherTempLocation(randomValue, 2) == false && !grid[randomValue].GetComponent<WalkableNodeCell>().IsForest && !grid[randomValue].GetComponent<WalkableNodeCell>().IsMountain && !grid[randomValue].GetComponent<WalkableNodeCell>().IsRoad)
            {
                tryAgain = 1;
            }
            else
            {
                randomValue = listOfAvailablePoints.RandomItem();
            }
        }
        var tTown = Instantiate(tempLocationPrefab, grid[randomValue].transform.localPosition + new Vector3(0f, 20f, 0f), Quaternion.identity);
        tTown.GetComponent<TempLocation>().myPointyHexPoint = randomValue;
        tTown.GetComponent<TempLocation>().TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[randomValue].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;
        tTown.GetComponent<TempLocation>().TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder = grid[randomValue].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        // Zero is passed here, where `SetPlaneCrash` passes 1 or 2.
        tTown.GetComponent<TempLocation>().SetReadyToBeLooted(0);
        tTown.GetComponent<TempLocation>().SetTypeOfTempLocation(6); // plane crash
        tTown.GetComponent<TempLocation>().locationPosition = grid[randomValue].GetComponent<WalkableNodeCell>().numberInGrid;
        listOfTempLocations.Add(tTown);

        gameManager.SetNotificationOnPlaneCrash(tTown);

        // The result is used without a null check, so a character group must stand on the airport
        // point when this runs.
        GameObject characterGroup = ReturnCharacterGroupIn(GetAirportPoint());
        characterGroup.GetComponent<CharacterGroup>().actionPoints = 2; // two action points left
        // Writes the new count straight into the corner UI text, then also runs the group's own
        // action point refresh.
        gameManager.CharacterUI_ContainerCorner.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = characterGroup.GetComponent<CharacterGroup>().actionPoints + "";
        characterGroup.GetComponent<CharacterGroup>().RefreshActionPointsUI();

        // Must run before `currentPositionCell` is overwritten below, or the old cell would stay
        // flagged as occupied.
        GetGrid()[characterGroup.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false; // We set the previous cell as not occupied
        characterGroup.GetComponent<CharacterGroup>().currentPositionCell = randomValue;
        SpriteCell cell = GetGrid()[randomValue];
        cell.GetComponent<WalkableNodeCell>().IsOcupied = true;
        // Uses the cell's world position plus `characterVecCompensator`, whereas the crash site
        // was placed from the cell's local position.
        Vector3 cellPosition = cell.transform.position + characterVecCompensator;
        characterGroup.transform.position = cellPosition;

        // The group's sorting is taken from the destination hex so it draws with its new
        // surroundings.
        characterGroup.GetComponent<CharacterGroup>().SetSortingLayer(cell.GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder);
        characterGroup.GetComponent<CharacterGroup>().SetLineOfSight();
        characterGroup.GetComponent<CharacterGroup>().ShowGroup();
        characterGroup.GetComponent<CharacterGroup>().MakeGroupAppear();
        characterGroup.GetComponent<CharacterGroup>().GetHitAfterPlaneCrash();
        // Points the RTS camera target 60 units above the group so the view jumps to the crash.
        Camera.main.GetComponent<CameraRTS>().target.transform.position = characterGroup.transform.position + new Vector3(0, 60, 0);
        characterGroup.GetComponent<CharacterGroup>().characterBase.SetActive(true);
        characterGroup.GetComponent<CharacterGroup>().characterSprite.SetActive(true);
        characterGroup.GetComponent<CharacterGroup>().characterShadow.SetActive(true);
        characterGroup.GetComponent<CharacterGroup>().characterGroupSelection.SetActive(true);
    }

    
    /// <summary>
    /// Repeats the rescue plane crash flow with a chopper crash, type 9. The group comes from the
    /// city point, and the camera moves only after the group's visuals are enabled.
    /// </summary>
    public void GenerateChopperCrashForSurvivorsInRescuePlane()
    {
        var listOfAvailablePoints = new List<PointyHexPoint>();
        var shortRange = Algorithms.GetPointsInRange<SpriteCell, PointyHexPoint>(grid, map[transform.GetChild(allMapCellsSaveFormat.Length / 2).gameObject.transform.localPosition],
            x => true, (p, q) => 1, width - 3);
        var shortRangeCentre = Algorithms.GetPointsInRange<SpriteCell, PointyHexPoint>(grid, map[transform.GetChild(allMapCellsSaveFormat.Length / 2).gameObject.transform.localPosition],
            x => true, (p, q) => 1, 1);
        foreach (var x in shortRange)
        {
            if (!shortRangeCentre.ToPointList().Contains(x))
            {
                listOfAvailablePoints.Add(x);
            }
        }
        var randomValue = listOfAvailablePoints.RandomItem();
        int tryAgain = 0;
        while (tryAgain != 1)
        {
            if (!IsPointInDistanceFromOtherLocation(randomValue, 3) && IsPointInDistanceFromOtherTempLocation(randomValue, 2) == false && !grid[randomValue].GetComponent<WalkableNodeCell>().IsForest && !grid[randomValue].GetComponent<WalkableNodeCell>().IsMountain && !grid[randomValue].GetComponent<WalkableNodeCell>().IsRoad)
            {
                tryAgain = 1;
            }
            else
            {
                randomValue = listOfAvailablePoints.RandomItem();
            }
        }
        var tTown = Instantiate(tempLocationPrefab, grid[randomValue].transform.localPosition + new Vector3(0f, 20f, 0f), Quaternion.identity);
        tTown.GetComponent<TempLocation>().myPointyHexPoint = randomValue;
        tTown.GetComponent<TempLocation>().TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[randomValue].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;
        tTown.GetComponent<TempLocation>().TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder = grid[randomValue].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        tTown.GetComponent<TempLocation>().SetReadyToBeLooted(0);
        tTown.GetComponent<TempLocation>().SetTypeOfTempLocation(9); //chopper crash
        tTown.GetComponent<TempLocation>().locationPosition = grid[randomValue].GetComponent<WalkableNodeCell>().numberInGrid;
        listOfTempLocations.Add(tTown);

        gameManager.SetNotificationOnChopperCrash(tTown);

        // As with the airport case, a group must already be on the city point, because the result
        // is dereferenced at once.
        GameObject characterGroup = ReturnCharacterGroupIn(GetCityPoint());
        characterGroup.GetComponent<CharacterGroup>().actionPoints = 2; // two action points left
        gameManager.CharacterUI_ContainerCorner.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = characterGroup.GetComponent<CharacterGroup>().actionPoints + "";
        characterGroup.GetComponent<CharacterGroup>().RefreshActionPointsUI();

        GetGrid()[characterGroup.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false; // We set the previous cell as not occupied
        characterGroup.GetComponent<CharacterGroup>().currentPositionCell = randomValue;
        SpriteCell cell = GetGrid()[randomValue];
        cell.GetComponent<WalkableNodeCell>().IsOcupied = true;
        Vector3 cellPosition = cell.transform.position + characterVecCompensator;
        characterGroup.transform.position = cellPosition;

        characterGroup.GetComponent<CharacterGroup>().SetSortingLayer(cell.GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder);
        characterGroup.GetComponent<CharacterGroup>().SetLineOfSight();
        characterGroup.GetComponent<CharacterGroup>().ShowGroup();
        characterGroup.GetComponent<CharacterGroup>().MakeGroupAppear();
        // The same hit routine as the plane crash is applied here.
        characterGroup.GetComponent<CharacterGroup>().GetHitAfterPlaneCrash();
        characterGroup.GetComponent<CharacterGroup>().characterBase.SetActive(true);
        characterGroup.GetComponent<CharacterGroup>().characterSprite.SetActive(true);
        characterGroup.GetComponent<CharacterGroup>().characterShadow.SetActive(true);
        characterGroup.GetComponent<CharacterGroup>().characterGroupSelection.SetActive(true);
        Camera.main.GetComponent<CameraRTS>().target.transform.position = characterGroup.transform.position + new Vector3(0, 60, 0);

    }

    /// <summary>
    /// Hands out a character group object, reusing a pooled one when possible. The check and the
    /// fetch scan for the same condition, so the reuse branch never returns null.
    /// </summary>
    public GameObject CreateCharacterGroupOrReUseAndReturn()
    {
        if (NoActivatedCharacterGroups() == true)
        {
            return ReturnNoActivatedCharacterGroups();
        }
        else
        {
            // New groups start far off screen with every visual child hidden. The caller is left
            // to position and reveal them.
            GameObject characterGroup = Instantiate(characterGroupPrefab, new Vector3(-2000, 0, 0), Quaternion.identity);
            characterGroup.GetComponent<CharacterGroup>().characterBase.SetActive(false);
            characterGroup.GetComponent<CharacterGroup>().characterSprite.SetActive(false);
            characterGroup.GetComponent<CharacterGroup>().characterShadow.SetActive(false);
            characterGroup.GetComponent<CharacterGroup>().characterGroupSelection.SetActive(false);
            // Added to the pool so later calls can find it once it is inactive and unspawned.
            listOfCharacterGroups.Add(characterGroup);

            return characterGroup;
        }
    }

    /// <summary>
    /// Returns the first group in list order that is neither active nor spawned, or null when none
    /// qualifies.
    /// </summary>
    private GameObject ReturnNoActivatedCharacterGroups()
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive == false && listOfCharacterGroups[i].GetComponent<CharacterGroup>().hasSpawned == false)
            {
                // Setting `hasSpawned` removes the group from both pool scans, so the same object
                // is not handed out twice.
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().hasSpawned = true;
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().hasHeardSound = false;
                // Clears weapon, hit, axe and blood visuals that may linger from the group's
                // previous use.
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().characterWeapon.GetComponent<SpriteRenderer>().enabled = false;
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().meleeHitEffect.SetActive(false);
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().firearmHitEffectSingle.SetActive(false);
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().firearmHitEffectMultiShots.SetActive(false);
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().firearmHitEffectRapidMultiShots.SetActive(false);
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().characterWoodAxe.SetActive(false);

                listOfCharacterGroups[i].GetComponent<CharacterGroup>().bloodEffect1.SetActive(false);
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().bloodEffect2.SetActive(false);

                listOfCharacterGroups[i].GetComponent<CharacterGroup>().characterBase.SetActive(false);
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().characterSprite.SetActive(false);
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().characterShadow.SetActive(false);
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().characterGroupSelection.SetActive(false);
                // The root object is activated, but its base, sprite, shadow and selection stay
                // hidden until the caller shows them.
                listOfCharacterGroups[i].SetActive(true);
                return listOfCharacterGroups[i];
            }
        }
        return null;
    }
    /// <summary>
    /// True when at least one pooled group is both inactive and unspawned, the same test
    /// `ReturnNoActivatedCharacterGroups` applies.
    /// </summary>
    private bool NoActivatedCharacterGroups()
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive == false && listOfCharacterGroups[i].GetComponent<CharacterGroup>().hasSpawned == false)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Restores saved groups by feeding each saved entry and its list index to
    /// `SetCharacterGroupsFromTheString`.
    /// </summary>
    private void InsertListOfCharsWithLoadInfo()
    {
        for (int i = 0; i < allListOfCharacters.Count; i++)
        {
            SetCharacterGroupsFromTheString(allListOfCharacters[i], i);
        }
        // The saved event names its group by index, so it is restored once every group is loaded.
        CheckForLoadGameCurrentEvent();
        // Runs only after every group and the current event are restored, so line of sight is
        // computed from the final positions.
        SetLineOfSightForPlayerGroups();
    }
}
