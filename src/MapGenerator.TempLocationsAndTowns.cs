/*
 * Places points of interest on the hex grid and restores saved game data. The kinds placed are
 * short-lived locations (abandoned cars, shacks, satellite arrays, tiny towns, destroyed military
 * vehicles), lasting locations (towns, research centers, military bases) and falling supply
 * crates. Each placer draws random candidates from a pool (road points, possiblePointsToSpawnCity,
 * or a ring or range around some point) and redraws while distance, terrain or occupancy checks
 * reject them, most of them under a retry cap. The chosen cell's grid point, grid index and sprite
 * sorting order are copied onto a new prefab instance, which is appended to listOfTempLocations or
 * listOfLocations. Lasting locations also turn their cell into a road cell and call PutRoadFromTo
 * toward the point GetNearestRoadPointOf returns, while LoadSavedGameInfo fills fields and string
 * lists from ES2 tags.
 */
using System;
using System.Collections.Generic;
using Gamelogic;
using Gamelogic.Grids;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class MapGenerator : MonoBehaviour {

    /// <summary>
    /// Picks a random neighbour of fromPoint whose cell is not marked as road, so the result is an
    /// off-road cell next to the origin.
    /// </summary>
    private PointyHexPoint GetPointNeighbourPointNotRoad(PointyHexPoint fromPoint) {
        List<PointyHexPoint> possiblePoints = new List<PointyHexPoint>();
        foreach (var point in grid.GetNeighbors(fromPoint)) {
            if (!grid[point].GetComponent<WalkableNodeCell>().IsRoad) {
                possiblePoints.Add(point);
            }
        }

        // When every neighbour is a road cell, or there are none, the origin itself comes back, so
        // a caller can get fromPoint rather than a neighbour.
        if (possiblePoints.Count == 0) {
            return fromPoint;
        }
        
        
        var chosenPoint = possiblePoints.RandomItem();
        return chosenPoint;
    }
    

    /// <summary>
    /// Gathers the points GetPointsInRange finds from fromPoint with a cost of 1 per step and a
    /// range of 3, so the pool reaches three steps out; destroyed military vehicles draw from it.
    /// </summary>
    private List<PointyHexPoint> GetPossiblePointsToSpawnMilitaryVehicle(PointyHexPoint fromPoint) {
        var listToReturn = new List<PointyHexPoint>();

        var pointsRange =
            grid.GetPointsInRange(fromPoint, GiveAlwaysTrue, (p, q) => 1, 3);

        // ToPointList is called again on every pass and for every index; the loop only copies the
        // range into a plain List so callers can use RandomItem on it.
        for (int i = 0; i < pointsRange.ToPointList().Count; i++) {
            listToReturn.Add(pointsRange.ToPointList()[i]);
        }

        return listToReturn;
    }
    
    
    /// <summary>
    /// Puts an abandoned car on a road cell that is not within 2 of a location, holds no temp
    /// location and is not a road end, trying up to 50 random road points.
    /// </summary>
    private void GenerateAbandonedCar() {

        var pointRoad = GetRandomRoadPoint().RandomItem();
        var endsList = GetListOfEndRoadPoints();
            var c = 0;
            var cc = 0;
            // c turns to 1 once a point passes all checks; cc counts attempts and caps the search
            // at 50.
            while (c != 1 && cc<50) {

                if (IsPointNearLocationLocations(pointRoad, 2)||HasAnyTempLocation(pointRoad)||endsList.Contains(pointRoad)) {
                    pointRoad = GetRandomRoadPoint().RandomItem();
                }
                else {
                    c = 1;
                }

                cc++;
            }

            // When the tries run out, cc has reached 50 and no car is placed, so this kind can
            // silently be skipped on a crowded map.
            if (cc < 50) {
                // ResetCellValues runs first, then the cell is flagged as both temp location and
                // road with its road sprite shown, so the car sits on a visible road cell.
                grid[pointRoad].GetComponent<WalkableNodeCell>().ResetCellValues();
                grid[pointRoad].GetComponent<WalkableNodeCell>().IsTempLocation = true;
                grid[pointRoad].GetComponent<WalkableNodeCell>().road.SetActive(true);
                grid[pointRoad].GetComponent<WalkableNodeCell>().IsRoad = true;
                var tempLoc = Instantiate(tempLocationPrefab,
                    grid[pointRoad].transform.localPosition + new Vector3(0f, 0f, 0f),
                    Quaternion.identity);
                tempLoc.GetComponent<TempLocation>().myPointyHexPoint = pointRoad;
                // The integer overload of Random.Range excludes its upper bound, so the car gets
                // one of the types 0, 1, 2 or 3.
                tempLoc.GetComponent<TempLocation>().SetTypeOfTempLocation(Random.Range(0, 4));
                // The object draws at the hex's own sorting order and its shadow one below it, so
                // the shadow renders under the object but still on top of lower hexes.
                tempLoc.GetComponent<TempLocation>().TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder =
                    grid[pointRoad].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>()
                        .sortingOrder;
                tempLoc.GetComponent<TempLocation>().TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder =
                    grid[pointRoad].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>()
                        .sortingOrder - 1;
                tempLoc.GetComponent<TempLocation>().locationPosition =
                    grid[pointRoad].GetComponent<WalkableNodeCell>().numberInGrid;
                listOfTempLocations.Add(tempLoc);
            }
    }

    /// <summary>
    /// Puts an abandoned shack on a city-spawn point at least 6 from any location and 3 from any
    /// temp location, off forest, mountain and road, with no temp location already there.
    /// </summary>
    private void GenerateAbandonedShack() {
        var point = possiblePointsToSpawnCity.RandomItem();
        var c = 0;
        var cc = 0;
        // Up to 2000 draws; on success cc is set to 2000, and the increment that follows ends the
        // loop.
        while (c != 1 && cc<2000) {
            if (IsPointInDistanceFromOtherLocation(point,6)||IsPointInDistanceFromOtherTempLocation(point,3)||grid[point].GetComponent<WalkableNodeCell>().IsForest||grid[point].GetComponent<WalkableNodeCell>().IsMountain||grid[point].GetComponent<WalkableNodeCell>().IsRoad||HasAnyTempLocation(point)) {
                point = possiblePointsToSpawnCity.RandomItem();
            }
            else {
                c = 1;
                cc = 2000;
            }
            cc++;
        }
        
        // Unlike the car, the shack is always created: if all 2000 draws fail, the last drawn
        // point is used even though it failed the checks.
        var tempLoc = Instantiate(tempLocationPrefab, grid[point].transform.localPosition + new Vector3(0f,0f,0f), Quaternion.identity);
        tempLoc.GetComponent<TempLocation>().myPointyHexPoint = point;
        // Type 4 is fixed for shacks, and unlike the road-based kinds the cell is not reset; only
        // IsTempLocation is set afterwards.
        tempLoc.GetComponent<TempLocation>().SetTypeOfTempLocation(4);
        tempLoc.GetComponent<TempLocation>().TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[point].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;
        tempLoc.GetComponent<TempLocation>().TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder = grid[point].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        tempLoc.GetComponent<TempLocation>().locationPosition = grid[point].GetComponent<WalkableNodeCell>().numberInGrid;
            listOfTempLocations.Add(tempLoc);
            grid[point].GetComponent<WalkableNodeCell>().IsTempLocation = true;
    }

    /// <summary>
    /// Drops a supply crate somewhere in a ring around the middle cell: the child at index Length/2
    /// is found through its localPosition in map, and the points within width-2 steps but not
    /// within 1 step are kept.
    /// </summary>
    private void GenerateSupplyCrate() {
        
       // The division is integer division before RoundToInt sees it, so 401 saved cells pick child
       // 200, the same as 400 cells do.
       var pointsRange =
                    grid.GetPointsInRange(map[transform.GetChild(Mathf.RoundToInt((allMapCellsSaveFormat.Length) / 2)).gameObject.transform.localPosition], GiveAlwaysTrue, (p, q) => 1, width-2);


           var pointsRange1 =
                    grid.GetPointsInRange(map[transform.GetChild(Mathf.RoundToInt((allMapCellsSaveFormat.Length) / 2)).gameObject.transform.localPosition], GiveAlwaysTrue, (p, q) => 1, 1);

            var pointsAround = new List<PointyHexPoint>();

            // Skipping everything in the radius-1 range removes the centre and its direct
            // neighbours, leaving only the ring as candidates.
            foreach (var p in pointsRange) {
                if (pointsRange1.ToPointList().Contains(p)) {
                    continue;
                }

                pointsAround.Add(p);
            }

            var c = 0;
            var cc = 0;
            var pointToSpawnSupplyCreateOn = pointsAround.RandomItem();
            // Road cells are allowed here, unlike for shacks; the distance limit is 2 from both
            // locations and temp locations, with up to 2000 draws.
            while (c != 1 && cc<2000) {
                if (IsPointInDistanceFromOtherLocation(pointToSpawnSupplyCreateOn,2)||IsPointInDistanceFromOtherTempLocation(pointToSpawnSupplyCreateOn,2)||grid[pointToSpawnSupplyCreateOn].GetComponent<WalkableNodeCell>().IsForest||grid[pointToSpawnSupplyCreateOn].GetComponent<WalkableNodeCell>().IsMountain||HasAnyTempLocation(pointToSpawnSupplyCreateOn)) {
                    pointToSpawnSupplyCreateOn = pointsAround.RandomItem();
                }
                else {
                    c = 1;
                    cc = 2000;
                }
                cc++;
            }

            // No TempLocation object is made and nothing is added to listOfTempLocations; the cell
            // itself is told to show the falling crate, on the last draw even if every draw
            // failed.
            grid[pointToSpawnSupplyCreateOn].GetComponent<WalkableNodeCell>().SetSupplyCrateFalling();
    }

    /// <summary>
    /// Places abandoned satellite arrays with the same rules as the shack, except that temp
    /// locations must be at least 6 away instead of 3.
    /// </summary>
    private void GenerateAbandonedArraySats() {
        var point = possiblePointsToSpawnCity.RandomItem();
        var c = 0;
        var cc = 0;
        while (c != 1 && cc<2000) {
            if (IsPointInDistanceFromOtherLocation(point,6)||IsPointInDistanceFromOtherTempLocation(point,6)||grid[point].GetComponent<WalkableNodeCell>().IsForest||grid[point].GetComponent<WalkableNodeCell>().IsMountain||grid[point].GetComponent<WalkableNodeCell>().IsRoad||HasAnyTempLocation(point)) {
                point = possiblePointsToSpawnCity.RandomItem();
            }
            else {
                c = 1;
                cc = 2000;
            }
            cc++;
        }
        
        var tempLoc = Instantiate(tempLocationPrefab, grid[point].transform.localPosition + new Vector3(0f,0f,0f), Quaternion.identity);
        tempLoc.GetComponent<TempLocation>().myPointyHexPoint = point;
        // The lootable state is set to 1 before the type is set to 7; the shack path never sets
        // it.
        tempLoc.GetComponent<TempLocation>().SetReadyToBeLooted(1);
        tempLoc.GetComponent<TempLocation>().SetTypeOfTempLocation(7);
        tempLoc.GetComponent<TempLocation>().TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[point].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;
        tempLoc.GetComponent<TempLocation>().TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder = grid[point].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        tempLoc.GetComponent<TempLocation>().locationPosition = grid[point].GetComponent<WalkableNodeCell>().numberInGrid;
            listOfTempLocations.Add(tempLoc);
            grid[point].GetComponent<WalkableNodeCell>().IsTempLocation = true;
    }

    /// <summary>
    /// Puts a tiny town on a road cell with the car's road-end and occupancy checks plus distance 3
    /// from locations, distance 2 from temp locations, and an IsRoadTempTinyTown test that must
    /// pass.
    /// </summary>
    private void GenerateTinyTown() {

        var pointRoad = GetRandomRoadPoint().RandomItem();
        var endsList = GetListOfEndRoadPoints();
            var c = 0;
            var cc = 0;
            while (c != 1 && cc<50) {

                if (IsPointInDistanceFromOtherLocation(pointRoad,3)||IsPointInDistanceFromOtherTempLocation(pointRoad,2)||HasAnyTempLocation(pointRoad)||endsList.Contains(pointRoad) || !IsRoadTempTinyTown(pointRoad))
                {
                    pointRoad = GetRandomRoadPoint().RandomItem();
                }
                else {
                    c = 1;
                }

                cc++;
            }

            // Same 50-try cap as the car: if the tries run out, no tiny town is placed.
            if (cc < 50) {
                grid[pointRoad].GetComponent<WalkableNodeCell>().ResetCellValues();
                grid[pointRoad].GetComponent<WalkableNodeCell>().IsTempLocation = true;
                grid[pointRoad].GetComponent<WalkableNodeCell>().road.SetActive(true);
                grid[pointRoad].GetComponent<WalkableNodeCell>().IsRoad = true;
                var tempLoc = Instantiate(tempLocationPrefab,
                    grid[pointRoad].transform.localPosition + new Vector3(0f, 0f, 0f),
                    Quaternion.identity);
                tempLoc.GetComponent<TempLocation>().myPointyHexPoint = pointRoad;
                tempLoc.GetComponent<TempLocation>().TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder =
                    grid[pointRoad].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>()
                        .sortingOrder;
                tempLoc.GetComponent<TempLocation>().TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder =
                    grid[pointRoad].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>()
                        .sortingOrder - 1;
                tempLoc.GetComponent<TempLocation>().locationPosition =
                    grid[pointRoad].GetComponent<WalkableNodeCell>().numberInGrid;
                // The type 10 is set after the sorting orders and position, while the car sets its
                // type before them.
                tempLoc.GetComponent<TempLocation>().SetTypeOfTempLocation(10);
                listOfTempLocations.Add(tempLoc);
            }
    }

    /// <summary>
    /// Places a destroyed military vehicle near a city, military base or research center, picked
    /// within three steps of that anchor.
    /// </summary>
    private void GenerateDestroyedMilitaryVehicle(int locationValue) {

        //type 0 means that the vehicle will be generate near a city point, 1 near a military base and 2 near research center
        
        
        PointyHexPoint point;
        // Any locationValue other than 0 or 1 falls through to the research center branch, so 2
        // and any larger or negative value behave the same.
        if (locationValue == 0) {
            point = GetCityPoint();
        }
        else if (locationValue == 1) {
            point = GetMilitaryBasePoint();
        }
        else {
            point = GetResearchCenterPoint();
        }

        var possiblePointsToSpawn = GetPossiblePointsToSpawnMilitaryVehicle(point);
        var chosenPoint = possiblePointsToSpawn.RandomItem();
        var c = 0;
        var cc = 0;
        // Up to 30 draws rejecting forest, mountain and cells with a temp location or location; no
        // distance check against other temp locations is made here.
        while (c != 1 && cc<30) {
            if (grid[chosenPoint].GetComponent<WalkableNodeCell>().IsForest||grid[chosenPoint].GetComponent<WalkableNodeCell>().IsMountain||HasAnyTempLocation(chosenPoint)||HasAnyLocation(chosenPoint)) {
                chosenPoint = possiblePointsToSpawn.RandomItem();
            }
            else {
                c = 1;
                cc = 30;
            }
            cc++;
        }
        
        // The vehicle is created even after 30 failed draws, on the last drawn point.
        var tempLoc = Instantiate(tempLocationPrefab, grid[chosenPoint].transform.localPosition + new Vector3(0f,0f,0f), Quaternion.identity);
        tempLoc.GetComponent<TempLocation>().myPointyHexPoint = chosenPoint;
        tempLoc.GetComponent<TempLocation>().SetTypeOfTempLocation(8);
        tempLoc.GetComponent<TempLocation>().SetReadyToBeLooted(1);
        tempLoc.GetComponent<TempLocation>().TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[chosenPoint].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;
        tempLoc.GetComponent<TempLocation>().TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder = grid[chosenPoint].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        tempLoc.GetComponent<TempLocation>().locationPosition = grid[chosenPoint].GetComponent<WalkableNodeCell>().numberInGrid;
            listOfTempLocations.Add(tempLoc);
            grid[chosenPoint].GetComponent<WalkableNodeCell>().IsTempLocation = true;
    }

    /// <summary>
    /// Public entry that places an encampment extension of the given type at exactly thisPoint,
    /// with no terrain, distance or occupancy checks.
    /// </summary>
    public void SetTempLocationType(int typeOfTempLocation, PointyHexPoint thisPoint) {
        var point = thisPoint;

        var tempLoc = Instantiate(tempLocationPrefab,
            grid[point].transform.localPosition + new Vector3(0f, 0f, 0f), Quaternion.identity);
        tempLoc.GetComponent<TempLocation>().myPointyHexPoint = point;
        tempLoc.GetComponent<TempLocation>().locationPosition = grid[point].GetComponent<WalkableNodeCell>().numberInGrid;
        // Lootable state 0 here, where satellite arrays and military vehicles use 1.
        tempLoc.GetComponent<TempLocation>().SetReadyToBeLooted(0);
        tempLoc.GetComponent<TempLocation>().SetTypeOfTempLocation(typeOfTempLocation);
        // SetSortingOrder receives the hex's order in one call instead of setting the object and
        // shadow layers separately as the other placers do.
        tempLoc.GetComponent<TempLocation>().SetSortingOrder(grid[point].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder);
        tempLoc.GetComponent<TempLocation>().SetIsEncampmentExtension(true);
        // The cell's IsTempLocation flag is not set on this path, only the list entry is added.
        listOfTempLocations.Add(tempLoc);

    }

    /// <summary>
    /// Turns listOfRoadsEnds game objects into their grid points so the road-based placers can test
    /// candidates with Contains.
    /// </summary>
    private List<PointyHexPoint> GetListOfEndRoadPoints() {
        List<PointyHexPoint> pointsToReturn = new List<PointyHexPoint>();
        for (int i = 0; i < listOfRoadsEnds.Count; i++) {
            pointsToReturn.Add(listOfRoadsEnds[i].GetComponent<WalkableNodeCell>().myPointyHexPoint);
        }

        return pointsToReturn;
    }

    /// <summary>
    /// Returns true if any neighbour of thisPoint other than previousPoint is a road cell; for a
    /// road cell whose only road neighbour is previousPoint it returns false.
    /// </summary>
    private bool thisPointHaveNeighboursRoadsOtherThanThePreviousPath(PointyHexPoint thisPoint,PointyHexPoint previousPoint) {
        foreach (PointyHexPoint point in grid.GetNeighbors(thisPoint)) {
            if (!point.Equals(previousPoint)) {
                if (grid[point].GetComponent<WalkableNodeCell>().IsRoad) {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Each tag is read only if it exists, so a missing tag leaves the field as it was, and missing
    /// camera tags put the follow target at 0,0.
    /// </summary>
    private void LoadSavedGameInfo() {
        float cameraPosX = 0f;
        float cameraPosY = 0f;
        if (ES2.Exists("savegame.txt?tag=alreadyPlaneEmergencyRadio")) {
            alreadyPlaneEmergencyRadio = ES2.Load<bool>("savegame.txt?tag=alreadyPlaneEmergencyRadio");
        }

        if (ES2.Exists("savegame.txt?tag=planePlaneCrashTimer")) {
            planePlaneCrashTimer = ES2.Load<int>("savegame.txt?tag=planePlaneCrashTimer");
        }

        if (ES2.Exists("savegame.txt?tag=alreadyPlaneCrashEvent")) {
            alreadyPlaneCrashEvent = ES2.Load<bool>("savegame.txt?tag=alreadyPlaneCrashEvent");
        }
        if (ES2.Exists("savegame.txt?tag=cameraPositionX")) {
            cameraPosX = ES2.Load<float>("savegame.txt?tag=cameraPositionX");
        }

        if (ES2.Exists("savegame.txt?tag=cameraPositionY")) {
            cameraPosY = ES2.Load<float>("savegame.txt?tag=cameraPositionY");
        }

        // The camera follow target moves, not the camera itself, so SmoothFollow2D is expected to
        // carry the view to the saved spot.
        Camera.main.GetComponent<SmoothFollow2D>().target.transform.position = new Vector3(cameraPosX, cameraPosY, 0f);
        if (ES2.Exists("savegame.txt?tag=turnCounter")) {
            turnCounter = ES2.Load<int>("savegame.txt?tag=turnCounter");
        }


        // Tile reads are bounded by allMapCellsSaveFormat.Length, so the array has to be sized
        // before this runs; missing tile tags keep their old entries.
        for (int i = 0; i < allMapCellsSaveFormat.Length; i++) {
            if (ES2.Exists("savegame.txt?tag=tile" + i)) {
                allMapCellsSaveFormat[i] = ES2.Load<string>("savegame.txt?tag=tile" + i);
            }
        }


        // The indexed lists are read from 0 upward and stop at the first missing index, so a gap
        // hides every later entry; results are appended without clearing the lists.
        int charCount = 0;
        bool charCountSearch = true;
        while (charCountSearch) {
            if (ES2.Exists("savegame.txt?tag=location" + charCount)) {
                allLocationsSaveFormat.Add(ES2.Load<string>("savegame.txt?tag=location" + charCount));
               
                charCount++;
            }
            else {
                charCountSearch = false;
            }
        }

        // charCount and charCountSearch are reset and reused for each list; without the reset the
        // next loop would start at the previous count.
        charCount = 0;
        charCountSearch = true;
        while (charCountSearch) {
            if (ES2.Exists("savegame.txt?tag=characterGroup" + charCount)) {
                allListOfCharacters.Add(ES2.Load<string>("savegame.txt?tag=characterGroup" + charCount));
                charCount++;
            }
            else {
                charCountSearch = false;
            }
        }

        charCount = 0;
        charCountSearch = true;
        while (charCountSearch) {
            if (ES2.Exists("savegame.txt?tag=tempLocation" + charCount)) {
                allTempLocationsSaveFormat.Add(ES2.Load<string>("savegame.txt?tag=tempLocation" + charCount));
                charCount++;
            }
            else {
                charCountSearch = false;
            }
        }
    }

    /// <summary>
    /// Creates a town on a city-spawn point at least 6 from every location; the loop has no try
    /// limit, so the pool must hold such a point or it never ends.
    /// </summary>
    private void GenerateTown(int townNumber) {
        // This is the same list object as possiblePointsToSpawnCity, not a copy, and only the
        // distance rule is checked; ResetCellValues then clears whatever the cell held.
        var possiblePointsToSpawn = possiblePointsToSpawnCity;
        var point = possiblePointsToSpawn.RandomItem();
        var c = 0;
        while (c != 1) {
            if (IsPointInDistanceFromOtherLocation(point, 6)) {
                point = possiblePointsToSpawn.RandomItem();
            }
            else {
                c = 1;
            }
        }

        grid[point].GetComponent<WalkableNodeCell>().ResetCellValues();
        grid[point].GetComponent<WalkableNodeCell>().IsLocation = true;
        grid[point].GetComponent<WalkableNodeCell>().road.SetActive(true);
        grid[point].GetComponent<WalkableNodeCell>().IsRoad = true;
        // Entry 23 of roadsSprites is the road piece put under every lasting location, whatever
        // road then joins it.
        grid[point].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];
        var loc = Instantiate(locationPrefab, grid[point].transform.localPosition, Quaternion.identity);
        loc.GetComponent<Location>().myPointyHexPoint = point;
        // townNumber sets the encampment level and indexes townSprites, so it must stay within
        // that array's range.
        loc.GetComponent<Location>().SetEncampmentLevel(townNumber);
        loc.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sprite = townSprites[townNumber];
        // Lasting locations draw one layer below their hex, while temp locations draw at the hex's
        // own order.
        loc.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder =
            grid[point].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        loc.GetComponent<Location>().SetTown();
        loc.GetComponent<Location>().locationPosition = grid[point].GetComponent<WalkableNodeCell>().numberInGrid;
        listOfLocations.Add(loc);

        // A road is then laid from the new town to the nearest road point so it joins the network.
        var pointRoad = GetNearestRoadPointOf(point);
        PutRoadFromTo(point, pointRoad);
    }

    /// <summary>
    /// Same placement and road-linking flow as a town, but with researchCenterSprite and
    /// SetResearchCenter and no encampment level.
    /// </summary>
    private void GenerateResearchCenter() {
        var possiblePointsToSpawn = possiblePointsToSpawnCity;
        var point = possiblePointsToSpawn.RandomItem();
        var c = 0;
        while (c != 1) {
            if (IsPointInDistanceFromOtherLocation(point, 6)) {
                point = possiblePointsToSpawn.RandomItem();
            }
            else {
                c = 1;
            }
        }

        grid[point].GetComponent<WalkableNodeCell>().ResetCellValues();
        grid[point].GetComponent<WalkableNodeCell>().IsLocation = true;
        grid[point].GetComponent<WalkableNodeCell>().road.SetActive(true);
        grid[point].GetComponent<WalkableNodeCell>().IsRoad = true;
        grid[point].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];
        var loc = Instantiate(locationPrefab, grid[point].transform.localPosition, Quaternion.identity);
        loc.GetComponent<Location>().myPointyHexPoint = point;
        loc.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sprite = researchCenterSprite;
        loc.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder =
            grid[point].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        loc.GetComponent<Location>().SetResearchCenter();
        loc.GetComponent<Location>().locationPosition = grid[point].GetComponent<WalkableNodeCell>().numberInGrid;
        listOfLocations.Add(loc);
        var pointRoad = GetNearestRoadPointOf(point);
        PutRoadFromTo(point, pointRoad);
    }

    /// <summary>
    /// Same placement and road-linking flow as a town, but with militaryBaseSprite and
    /// SetMilitaryBase and no encampment level.
    /// </summary>
    private void GenerateMilitaryBase() {
        var possiblePointsToSpawn = possiblePointsToSpawnCity;
        var point = possiblePointsToSpawn.RandomItem();
        var c = 0;
        while (c != 1) {
            if (IsPointInDistanceFromOtherLocation(point, 6)) {
                point = possiblePointsToSpawn.RandomItem();
            }
            else {
                c = 1;
            }
        }

        grid[point].GetComponent<WalkableNodeCell>().ResetCellValues();
        grid[point].GetComponent<WalkableNodeCell>().IsLocation = true;
        grid[point].GetComponent<WalkableNodeCell>().road.SetActive(true);
        grid[point].GetComponent<WalkableNodeCell>().IsRoad = true;
        grid[point].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];
        var loc = Instantiate(locationPrefab, grid[point].transform.localPosition, Quaternion.identity);
        loc.GetComponent<Location>().myPointyHexPoint = point;
        loc.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sprite = militaryBaseSprite;
        loc.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder =
            grid[point].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        loc.GetComponent<Location>().SetMilitaryBase();
        loc.GetComponent<Location>().locationPosition = grid[point].GetComponent<WalkableNodeCell>().numberInGrid;
        listOfLocations.Add(loc);
        var pointRoad = GetNearestRoadPointOf(point);
        PutRoadFromTo(point, pointRoad);
    }
}
