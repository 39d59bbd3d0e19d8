/*
 * Places special sites on the hex grid. GeneratePowerPlant, GeneratePrison, GenerateAiport and
 * GenerateIndustrialFactory follow the same steps. Each draws a random candidate from
 * possiblePointsToSpawnCity until IsPointInDistanceFromOtherLocation(point, 6) returns false,
 * marks that cell as a location with a road, and instantiates locationPrefab there. It then
 * configures the new Location, appends it to listOfLocations, and links it to the road network
 * with GetNearestRoadPointOf and PutRoadFromTo. GenerateHostileSurvivorCamp places an
 * encampment-style location with no road, and only after gameManager and
 * GetRandomPointAwayFromPlayerEncampment both allow it; it then spawns a hostile group there.
 */
using TMPro;
using UnityEngine;
using Gamelogic;
using Gamelogic.Grids;
using Random = UnityEngine.Random;

public partial class MapGenerator : MonoBehaviour
{
    private void GeneratePowerPlant()
    {
        // The first candidate is drawn before the loop, so a point that already passes the
        // distance check is kept without any retry.
        var pointToGet = possiblePointsToSpawnCity.RandomItem();

        var isPossibleValueGet = 0;
        // Redraws uniformly from the whole candidate list on each pass, so the same rejected point
        // can come up again. The flag becomes 1 only once IsPointInDistanceFromOtherLocation with
        // distance 6 returns false.
        while (isPossibleValueGet != 1)
        {
            if (IsPointInDistanceFromOtherLocation(pointToGet, 6))
            {
                pointToGet = possiblePointsToSpawnCity.RandomItem();
            }
            else
            {
                isPossibleValueGet = 1;
            }
        }

        // ResetCellValues runs first, and the location and road flags are set after it on the
        // following lines.
        grid[pointToGet].GetComponent<WalkableNodeCell>().ResetCellValues();
        grid[pointToGet].GetComponent<WalkableNodeCell>().IsLocation = true;
        grid[pointToGet].GetComponent<WalkableNodeCell>().road.SetActive(true);
        grid[pointToGet].GetComponent<WalkableNodeCell>().IsRoad = true;
        // Index 23 of roadsSprites is the road sprite used on the cell of each of the four
        // road-bearing sites in this file.
        grid[pointToGet].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];

        var newPowerPlant = Instantiate(locationPrefab, grid[pointToGet].transform.localPosition, Quaternion.identity);
        newPowerPlant.GetComponent<Location>().myPointyHexPoint = pointToGet;
        newPowerPlant.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sprite = powerPlantSprite;
        // The site sprite's sorting order is one below the order of the cell's hex sprite. For
        // example, a hex order of 10 gives the site an order of 9.
        newPowerPlant.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[pointToGet].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        newPowerPlant.GetComponent<Location>().SetPowerPlant();
        // The cell's numberInGrid is copied into the Location so the site keeps the cell's grid
        // number alongside its hex point.
        newPowerPlant.GetComponent<Location>().locationPosition = grid[pointToGet].GetComponent<WalkableNodeCell>().numberInGrid;
        listOfLocations.Add(newPowerPlant);

        // The site cell is already flagged as a road when this lookup runs. PutRoadFromTo then
        // lays road from the site to the returned point.
        var roadPointToGet = GetNearestRoadPointOf(pointToGet);
        PutRoadFromTo(pointToGet, roadPointToGet);
    }
    /// <summary>
    /// Same placement steps as GeneratePowerPlant, using prisonSprite and SetPrison.
    /// </summary>
    private void GeneratePrison()
    {
        var pointToGet = possiblePointsToSpawnCity.RandomItem();

        var isPossibleValueGet = 0;
        while (isPossibleValueGet != 1)
        {
            if (IsPointInDistanceFromOtherLocation(pointToGet, 6))
            {
                pointToGet = possiblePointsToSpawnCity.RandomItem();
            }
            else
            {
                isPossibleValueGet = 1;
            }
        }

        grid[pointToGet].GetComponent<WalkableNodeCell>().ResetCellValues();
        grid[pointToGet].GetComponent<WalkableNodeCell>().IsLocation = true;
        grid[pointToGet].GetComponent<WalkableNodeCell>().road.SetActive(true);
        grid[pointToGet].GetComponent<WalkableNodeCell>().IsRoad = true;
        grid[pointToGet].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];

        var newPrison = Instantiate(locationPrefab, grid[pointToGet].transform.localPosition, Quaternion.identity);
        newPrison.GetComponent<Location>().myPointyHexPoint = pointToGet;
        newPrison.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sprite = prisonSprite;
        newPrison.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[pointToGet].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        newPrison.GetComponent<Location>().SetPrison();
        newPrison.GetComponent<Location>().locationPosition = grid[pointToGet].GetComponent<WalkableNodeCell>().numberInGrid;
        listOfLocations.Add(newPrison);

        var roadPointToGet = GetNearestRoadPointOf(pointToGet);
        PutRoadFromTo(pointToGet, roadPointToGet);
    }
    /// <summary>
    /// Same placement steps as GeneratePowerPlant, using the first entry of aiportSprite and
    /// SetAirport.
    /// </summary>
    private void GenerateAiport()
    {
        var pointToGet = possiblePointsToSpawnCity.RandomItem();

        var isPossibleValueGet = 0;
        while (isPossibleValueGet != 1)
        {
            if (IsPointInDistanceFromOtherLocation(pointToGet, 6))
            {
                pointToGet = possiblePointsToSpawnCity.RandomItem();
            }
            else
            {
                isPossibleValueGet = 1;
            }
        }

        grid[pointToGet].GetComponent<WalkableNodeCell>().ResetCellValues();
        grid[pointToGet].GetComponent<WalkableNodeCell>().IsLocation = true;
        grid[pointToGet].GetComponent<WalkableNodeCell>().road.SetActive(true);
        grid[pointToGet].GetComponent<WalkableNodeCell>().IsRoad = true;
        grid[pointToGet].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];

        var newAiport = Instantiate(locationPrefab, grid[pointToGet].transform.localPosition, Quaternion.identity);
        newAiport.GetComponent<Location>().myPointyHexPoint = pointToGet;
        newAiport.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sprite = aiportSprite[0];
        newAiport.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[pointToGet].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        newAiport.GetComponent<Location>().SetAirport();
        newAiport.GetComponent<Location>().locationPosition = grid[pointToGet].GetComponent<WalkableNodeCell>().numberInGrid;
        listOfLocations.Add(newAiport);

        var roadPointToGet = GetNearestRoadPointOf(pointToGet);
        PutRoadFromTo(pointToGet, roadPointToGet);
    }
    /// <summary>
    /// Same placement steps as the other sites, except that factoryNumber is passed on as the
    /// encampment level.
    /// </summary>
    private void GenerateIndustrialFactory(int factoryNumber)
    {
        var pointToGet = possiblePointsToSpawnCity.RandomItem();

        var isPossibleValueGet = 0;
        while (isPossibleValueGet != 1)
        {
            if (IsPointInDistanceFromOtherLocation(pointToGet, 6))
            {
                pointToGet = possiblePointsToSpawnCity.RandomItem();
            }
            else
            {
                isPossibleValueGet = 1;
            }
        }

        grid[pointToGet].GetComponent<WalkableNodeCell>().ResetCellValues();
        grid[pointToGet].GetComponent<WalkableNodeCell>().IsLocation = true;
        grid[pointToGet].GetComponent<WalkableNodeCell>().road.SetActive(true);
        grid[pointToGet].GetComponent<WalkableNodeCell>().IsRoad = true;
        grid[pointToGet].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];

        var newIndustrialFactory = Instantiate(locationPrefab, grid[pointToGet].transform.localPosition, Quaternion.identity);
        newIndustrialFactory.GetComponent<Location>().myPointyHexPoint = pointToGet;
        // The level is set from factoryNumber before the sprite and SetIndustrialFactory are
        // applied, which is the order the shown code uses.
        newIndustrialFactory.GetComponent<Location>().SetEncampmentLevel(factoryNumber);
        newIndustrialFactory.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sprite = industrialFactorySprite;
        newIndustrialFactory.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[pointToGet].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;
        newIndustrialFactory.GetComponent<Location>().SetIndustrialFactory();
        newIndustrialFactory.GetComponent<Location>().locationPosition = grid[pointToGet].GetComponent<WalkableNodeCell>().numberInGrid;
        listOfLocations.Add(newIndustrialFactory);

        var roadPointToGet = GetNearestRoadPointOf(pointToGet);
        PutRoadFromTo(pointToGet, roadPointToGet);
    }

    //enemy encampments
    public void GenerateHostileSurvivorCamp()
    {
        // Out flag filled by GetRandomPointAwayFromPlayerEncampment. A value of 1 means the
        // returned point must not be used.
        var getRandomPoint = 0;
        var passRandomNPCData = gameManager.GeneratePossibleNPCGroupNamesAndFlagID();
        // A result of -1 skips the camp entirely. Any other value is used here only as this gate.
        if (passRandomNPCData != -1)
        {
            var pointToGet = GetRandomPointAwayFromPlayerEncampment(out getRandomPoint);
            if (getRandomPoint != 1)
            {
                // Unlike the four sites above, this cell gets no road flag, no road sprite and no
                // PutRoadFromTo connection.
                grid[pointToGet].GetComponent<WalkableNodeCell>().ResetCellValues();
                grid[pointToGet].GetComponent<WalkableNodeCell>().IsLocation = true;

                var newSurvivorCamp = Instantiate(locationPrefab, grid[pointToGet].transform.localPosition, Quaternion.identity);
                newSurvivorCamp.GetComponent<Location>().myPointyHexPoint = pointToGet;
                // The plain site sprite is hidden and the encampment object is shown in its place.
                newSurvivorCamp.GetComponent<Location>().LocationObject.SetActive(false);
                newSurvivorCamp.GetComponent<Location>().LocationEncampment.SetActive(true);
                // Encampment sprites get a sorting order five below the cell's hex sprite. For
                // example, a hex order of 10 gives 5.
                newSurvivorCamp.GetComponent<Location>().SetSortingLayerOnEncampment(grid[pointToGet].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 5);
                // Encampment info is generated before SetNonPlayEncampment and SetEncampmentLevel,
                // the order the shown code uses.
                newSurvivorCamp.GetComponent<Location>().GenerateNonPlayEncampmentInfo();
                newSurvivorCamp.GetComponent<Location>().SetNonPlayEncampment();
                // Called without an argument here, whereas GenerateIndustrialFactory passes
                // factoryNumber.
                newSurvivorCamp.GetComponent<Location>().SetEncampmentLevel();
                newSurvivorCamp.GetComponent<Location>().locationPosition = grid[pointToGet].GetComponent<WalkableNodeCell>().numberInGrid;
                listOfLocations.Add(newSurvivorCamp);

                // The hostile group is spawned only after the camp has been added to
                // listOfLocations, and only for a placed camp.
                SpawnHostileGroup(pointToGet);
            }
        }
    }
}
