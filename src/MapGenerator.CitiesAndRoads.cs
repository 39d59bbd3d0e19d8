/*
 * Rebuilds map locations and temporary locations from saved semicolon-separated strings, and for a
 * new map places a city and roads. When loading, each string is split into fields and a prefab is
 * instantiated at the transform child whose index is stored in field 1. The matching
 * WalkableNodeCell is flagged, and the new object is appended to listOfLocations or
 * listOfTempLocations. When generating, GenerateCities picks a point in a ring around the centre
 * cell, InsertCityAt places the city there, and GenerateRoadsFromCity then draws three A* roads
 * into it. Those roads can add gas stations. The city must exist before the roads are drawn,
 * because the roads are built toward its point and fill listOfRoads and listOfRoadsEnds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq;
using System;
using Gamelogic;
using Gamelogic.Grids;
using Random = UnityEngine.Random;

public partial class MapGenerator : MonoBehaviour
{
    /// <summary>
    /// Fields 0 to 13 are always indexed, so a string with fewer than 14 fields throws
    /// IndexOutOfRangeException. Fields 14 to 24 are applied only when the string is long enough,
    /// so shorter strings keep the prefab defaults for those fields. Integer fields that fail
    /// TryParse are skipped and leave the Location unchanged. Boolean fields are true only for the
    /// exact, case-sensitive text "True". indexOfLocationInSave is used only to build the ES2 tag
    /// names read in the city branch.
    /// </summary>
    void SetLocationObjectsFromTheString(string thisStringInfo, int indexOfLocationInSave)
    {
        // An empty field, such as the one after a trailing ';', comes through as an empty string,
        // and int.TryParse rejects it.
        string[] thisLocationInfo = thisStringInfo.Split(';');

        /* 0 - locationType 
           1 - locationPosition in cell position
           2 - isRadioOn
           3 - isEletricFenceOn */
        /* 4 - woodValue
         * 5 - constructionMaterialValue
         * 6 - toolsValue
         * 7 - mechanicPiecesValue
         * 8 - circuitsValue
         * 9 - advancedToolsValue */

        //##########1#########
        int parsedValue;
        int thisLocationPosition = 0;
        // If the position cannot be parsed, thisLocationPosition stays 0 and the location is
        // placed on child 0.
        if (int.TryParse(thisLocationInfo[1], out parsedValue))
        {
            thisLocationPosition = parsedValue;
        }
        else
        {
            parsedValue = -1;
        }

        //##############################
        GameObject newLocation = Instantiate(locationPrefab, transform.GetChild(thisLocationPosition).gameObject.transform.localPosition, Quaternion.identity);
        // The location takes its grid coordinate from the cell it sits on, so the grid lookups
        // elsewhere find it.
        newLocation.GetComponent<Location>().myPointyHexPoint = transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().myPointyHexPoint;

        //##########0#########
        int thisLocationType;
        // If the type cannot be parsed, SetLocationType is not called and the prefab's own type
        // remains.
        if (int.TryParse(thisLocationInfo[0], out parsedValue))
        {
            thisLocationType = parsedValue;
            newLocation.GetComponent<Location>().SetLocationType(thisLocationType);
        }
        else
        {
            parsedValue = -1;
        }

        //##########2#########
        if (thisLocationInfo[2].Equals("True"))
        {
            newLocation.GetComponent<Location>().isRadioOn = true;
        }
        else
        {
            newLocation.GetComponent<Location>().isRadioOn = false;
        }

        //##########3#########
        if (thisLocationInfo[3].Equals("True"))
        {
            newLocation.GetComponent<Location>().isEletricFenceOn = true;
        }
        else
        {
            newLocation.GetComponent<Location>().isEletricFenceOn = false;
        }

        //##########4#########
        int woodValue;
        if (int.TryParse(thisLocationInfo[4], out parsedValue))
        {
            woodValue = parsedValue;
            newLocation.GetComponent<Location>().SetWoodValue(woodValue);
        }
        else
        {
            parsedValue = -1;
        }

        //##########5#########
        int constructionMaterialValue;
        if (int.TryParse(thisLocationInfo[5], out parsedValue))
        {
            constructionMaterialValue = parsedValue;
            newLocation.GetComponent<Location>().SetConstructionMaterialsValue(constructionMaterialValue);
        }
        else
        {
            parsedValue = -1;
        }

        //##########6#########
        int toolsValue;
        if (int.TryParse(thisLocationInfo[6], out parsedValue))
        {
            toolsValue = parsedValue;
            newLocation.GetComponent<Location>().SetToolsValue(toolsValue);
        }
        else
        {
            parsedValue = -1;
        }

        //##########7#########
        int mechanicPiecesValue;
        if (int.TryParse(thisLocationInfo[7], out parsedValue))
        {
            mechanicPiecesValue = parsedValue;
            newLocation.GetComponent<Location>().SetMechanicPiecesValue(mechanicPiecesValue);
        }
        else
        {
            parsedValue = -1;
        }

        //##########8#########
        int circuitsValue;
        if (int.TryParse(thisLocationInfo[8], out parsedValue))
        {
            circuitsValue = parsedValue;
            newLocation.GetComponent<Location>().SetCircuitsValue(circuitsValue);
        }
        else
        {
            parsedValue = -1;
        }

        //##########9#########
        int advancedToolsValue;
        if (int.TryParse(thisLocationInfo[9], out parsedValue))
        {
            advancedToolsValue = parsedValue;
            newLocation.GetComponent<Location>().SetAdvancedToolsValue(advancedToolsValue);
        }
        else
        {
            parsedValue = -1;
        }

        // float.Parse uses the current culture and throws on bad text. An exploration value saved
        // as "0.5" can fail to load on a system that uses a comma as its decimal separator.
        newLocation.GetComponent<Location>().SetLocationArea1Explored(float.Parse(thisLocationInfo[10]));
        newLocation.GetComponent<Location>().SetLocationArea2Explored(float.Parse(thisLocationInfo[11]));
        newLocation.GetComponent<Location>().SetLocationArea3Explored(float.Parse(thisLocationInfo[12]));
        newLocation.GetComponent<Location>().SetLocationArea4Explored(float.Parse(thisLocationInfo[13]));

        // Each optional block checks Length > n before it reads index n. For example, a 16-field
        // string applies the camp name and encampment level but not the pillage counter.
        if (thisLocationInfo.Length > 14)
        {
            newLocation.GetComponent<Location>().SetCampName(thisLocationInfo[14]);
        }

        if(thisLocationInfo.Length > 15)
        {
            int thisEncampmentLevel;
            if (int.TryParse(thisLocationInfo[15], out parsedValue))
            {
                thisEncampmentLevel = parsedValue;
                newLocation.GetComponent<Location>().SetEncampmentLevel(thisEncampmentLevel);
            }
            else
            {
                parsedValue = -1;
            }
        }

        if (thisLocationInfo.Length > 16)
        {
            int pillageCounter;
            if (int.TryParse(thisLocationInfo[16], out parsedValue))
            {
                pillageCounter = parsedValue;
                newLocation.GetComponent<Location>().SetPillageCounter(pillageCounter);
            }
            else
            {
                parsedValue = -1;
            }
        }

        if (thisLocationInfo.Length > 17)
        {
            if (thisLocationInfo[17].Equals("True"))
            {
                newLocation.GetComponent<Location>().SetHasAdvancedRadioTower(true);
            }
            else
            {
                newLocation.GetComponent<Location>().SetHasAdvancedRadioTower(false);
            }
        }

        if(thisLocationInfo.Length > 18)
        {
            // Unlike the integer fields, this value has no TryParse fallback, so malformed text
            // here throws.
            newLocation.GetComponent<Location>().SetLocationActionPercentage(float.Parse(thisLocationInfo[18]));
        }

        if (thisLocationInfo.Length > 19)
        {
            if (int.TryParse(thisLocationInfo[19], out parsedValue))
            {
                int groupNameIndex = parsedValue;
                newLocation.GetComponent<Location>().SetGroupNameAndFlagIDAssociated(groupNameIndex);
            }
            else
            {
                parsedValue = -1;
            }
        }

        if (thisLocationInfo.Length > 20)
        {
            if (thisLocationInfo[20].Equals("True"))
            {
                newLocation.GetComponent<Location>().SetHasConcreteWall(true);
            }
            else
            {
                newLocation.GetComponent<Location>().SetHasConcreteWall(false);
            }
        }

        if (thisLocationInfo.Length > 21)
        {
            if (thisLocationInfo[21].Equals("True"))
            {
                newLocation.GetComponent<Location>().SetHasConcreteHouses(true);
            }
            else
            {
                newLocation.GetComponent<Location>().SetHasConcreteHouses(false);
            }
        }

        if (thisLocationInfo.Length > 22)
        {
            if (int.TryParse(thisLocationInfo[22], out parsedValue))
            {
                int spikedKills = parsedValue;
                newLocation.GetComponent<Location>().SetSpikedKills(spikedKills);
            }
            else
            {
                parsedValue = -1;
            }
        }

        if (thisLocationInfo.Length > 23)
        {
            if (int.TryParse(thisLocationInfo[23], out parsedValue))
            {
                int electricFenceKills = parsedValue;
                newLocation.GetComponent<Location>().SetElectricFenceKills(electricFenceKills);
            }
            else
            {
                parsedValue = -1;
            }
        }

        if (thisLocationInfo.Length > 24)
        {
            if (int.TryParse(thisLocationInfo[24], out parsedValue))
            {
                int trapKills = parsedValue;
                newLocation.GetComponent<Location>().SetTrapKills(trapKills);
            }
            else
            {
                parsedValue = -1;
            }
        }

        // The location sprite gets the hex sprite's order minus one and is drawn just beneath the
        // cell's hex. For example, a hex at order 10 puts the location at 9.
        newLocation.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder = transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;

        // This runs only after every field is applied, so it sees the loaded type and values.
        newLocation.GetComponent<Location>().SetTypeOfLocation();

        // The stored value is the child index the location was loaded at, so it round-trips if it
        // is saved the same way.
        newLocation.GetComponent<Location>().locationPosition = thisLocationPosition;

        // The type is read back through GetTypeOfLocation after SetTypeOfLocation, so this branch
        // reflects the final type.
        if (newLocation.GetComponent<Location>().GetTypeOfLocation() != 5)
        {
            //City Location encampment should not be displayed, otherwise all else...

            if (newLocation.GetComponent<Location>().GetTypeOfLocation() != 9)
            {
                //Not the encampment; that is displayed all the time

                transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().ResetCellValues();
                // ResetCellValues runs first, so these flags are not wiped. The cell becomes both
                // a location and a road, which lets roads connect to it.
                transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().IsLocation = true;
                transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().road.SetActive(true);
                transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().IsRoad = true;
                // Sprite 23 is the same road sprite that InsertCityAt and the gas-station code
                // give to location cells.
                transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];
            }

            else
            {
                //If the location is the encampment;

                transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().IsLocation = true;

                // The encampment cell is not reset and gets no road. Its sprites are set five
                // orders below the hex, deeper than the minus one used for the location sprite.
                newLocation.GetComponent<Location>().SetSortingLayerOnEncampment(transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 5);
            }
        }

        else
        {
            //If the location is the city; hide the LocationSprite because there is an CityLocationEncampment

            newLocation.GetComponent<Location>().LocationObject.SetActive(false);

            // The city keeps its cell's other values, because ResetCellValues is not called on
            // this path.
            transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().IsLocation = true;

            // Each building array is stored under its own tag, suffixed with the save index. For
            // index 3 the tag is "savegame.txt?tag=locationHasThisBuilding3". A missing tag leaves
            // that array at its defaults, and the other tags still load.
            if (ES2.Exists("savegame.txt?tag=locationHasThisBuilding" + indexOfLocationInSave))
            {
                // The stored string is converted to a bool array and passed whole to the Location
                // setter.
                bool[] thisArray = GetBoolListFromString(ES2.Load<string>("savegame.txt?tag=locationHasThisBuilding" + indexOfLocationInSave));
                newLocation.GetComponent<Location>().SetHasThisBuildingAll(thisArray);
            }

            if (ES2.Exists("savegame.txt?tag=locationBuildingCurrentCondition" + indexOfLocationInSave))
            {
                // Current building conditions load as an int array, in the same way as the flags
                // above.
                int[] thisArray = GetIntListFromString(ES2.Load<string>("savegame.txt?tag=locationBuildingCurrentCondition" + indexOfLocationInSave));
                newLocation.GetComponent<Location>().SetBuildingCurrentConditionAll(thisArray);
            }

            if (ES2.Exists("savegame.txt?tag=locationIsBuildingThisBuilding" + indexOfLocationInSave))
            {
                // The buildings currently under construction load as an int array.
                int[] thisArray = GetIntListFromString(ES2.Load<string>("savegame.txt?tag=locationIsBuildingThisBuilding" + indexOfLocationInSave));
                newLocation.GetComponent<Location>().SetBuildingIsBuildingThisBuildingAll(thisArray);
            }

            if (ES2.Exists("savegame.txt?tag=locationCurrentTimesBuildings" + indexOfLocationInSave))
            {
                // Building timers load as an int array.
                int[] thisArray = GetIntListFromString(ES2.Load<string>("savegame.txt?tag=locationCurrentTimesBuildings" + indexOfLocationInSave));
                newLocation.GetComponent<Location>().SetCurrentTimesBuildingsAll(thisArray);
            }

            // Workshop contents go through SetWorkshopItemByLoad rather than the inventory list.
            if (ES2.Exists("savegame.txt?tag=locationWorkshop" + indexOfLocationInSave))
            {
                int[] thisArray = GetIntListFromString(ES2.Load<string>("savegame.txt?tag=locationWorkshop" + indexOfLocationInSave));
                newLocation.GetComponent<Location>().SetWorkshopItemByLoad(thisArray);
            }

            // Inventory entries are separated by ';'. An entry is either "id", "id,quantity" or
            // "id,mod0,mod1,mod2". Entries with three fields, or with five or more, match no
            // branch and are dropped.
            if (ES2.Exists("savegame.txt?tag=locationInventory" + indexOfLocationInSave))
            {
                string[] items = ES2.Load<string>("savegame.txt?tag=locationInventory" + indexOfLocationInSave).Split(';');

                for (int i = 0; i < items.Length; i++)
                {
                    if(items[i].Split(',').Length >= 2)
                    {
                        string[] itemInfo = items[i].Split(',');
                        Item normalItem;
                        // For "12,3", this creates Item(12) with quantity 3. If either number
                        // fails to parse, the entry is not added.
                        if(items[i].Split(',').Length == 2)
                        {
                            if (int.TryParse(itemInfo[0], out parsedValue))
                            {
                                normalItem = new Item(parsedValue);

                                if (int.TryParse(itemInfo[1], out parsedValue))
                                {
                                    normalItem.NewQuantiy(parsedValue);
                                    newLocation.GetComponent<Location>().GetItemsInInventory().Add(normalItem);
                                }
                            }
                        }

                        // For "7,1,0,2", this creates Item(7) with mod slots 0, 1 and 2 set to 1,
                        // 0 and 2. A mod that fails to parse just leaves that slot untouched, and
                        // the item is still added.
                        if (items[i].Split(',').Length == 4)
                        {
                            if (int.TryParse(itemInfo[0], out parsedValue))
                            {
                                normalItem = new Item(parsedValue);

                                if (int.TryParse(itemInfo[1], out parsedValue))
                                {
                                    normalItem.SetMod(parsedValue, 0);
                                }
                                if (int.TryParse(itemInfo[2], out parsedValue))
                                {
                                    normalItem.SetMod(parsedValue, 1);
                                }
                                if (int.TryParse(itemInfo[3], out parsedValue))
                                {
                                    normalItem.SetMod(parsedValue, 2);
                                }
                                newLocation.GetComponent<Location>().GetItemsInInventory().Add(normalItem);
                            }
                        }
                    }
                    
                    else
                    {
                        // A bare id is added with the Item constructor's defaults. An id of 0, or
                        // text that does not parse, adds nothing.
                        if (int.TryParse(items[i], out parsedValue))
                        {
                            if(parsedValue != 0)
                                newLocation.GetComponent<Location>().GetItemsInInventory().Add(new Item(parsedValue));
                        }
                    }
                }
            }


            // The encampment is shown and refreshed only after all the building arrays are loaded,
            // so the refresh reads the restored state.
            newLocation.GetComponent<Location>().LocationEncampment.SetActive(true);
            newLocation.GetComponent<Location>().RefreshEncampmentBuildings();

            // The city uses the same minus-five offset as the standalone encampment.
            newLocation.GetComponent<Location>().SetSortingLayerOnEncampment(transform.GetChild(thisLocationPosition).GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 5);

        }


        // Every loaded location is listed, whatever its type or branch.
        listOfLocations.Add(newLocation);
    }

    /// <summary>
    /// Fields 0 to 2 are always indexed, so fewer than three fields throws. Field 3, the quest
    /// number, is optional and defaults to 0. An integer that fails to parse falls back to 0, which
    /// puts an unparsable position on child 0.
    /// </summary>
    void SetTempLocationObjectsFromTheString(string thisStringInfo, int indexOfTempLocationInSave)
    {
        string[] thisLocationInfo = thisStringInfo.Split(';');

        /* 0 - locationType */
        /* 1 - locationPosition in cell position */
        /* 2 - roomFull or cant spawn at all yet*/
        /* 3 - quest Number*/

        int parsedValue;
        int locationPosition = 0;
        if (int.TryParse(thisLocationInfo[1], out parsedValue))
        {
            locationPosition = parsedValue;
        }
        else
        {
            parsedValue = -1;
        }

        int thisLocationType = 0;
        if (int.TryParse(thisLocationInfo[0], out parsedValue))
        {
            thisLocationType = parsedValue;
        }
        else
        {
            parsedValue = -1;
        }

        // The temporary location is instantiated at the cell's local position, with no rotation.
        GameObject newLocation = Instantiate(tempLocationPrefab, transform.GetChild(locationPosition).gameObject.transform.localPosition + new Vector3(0, 0, 0), Quaternion.identity);
        // As with locations, the grid coordinate is copied from the cell.
        newLocation.GetComponent<TempLocation>().myPointyHexPoint = transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().myPointyHexPoint;

        newLocation.GetComponent<TempLocation>().locationPosition = locationPosition;

        // Unlike Location, this passes the hex order through unchanged. Any offset is left to
        // SetSortingOrder.
        newLocation.GetComponent<TempLocation>().SetSortingOrder(transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder);

        int readyToBeLooted = 0;
        // Field 2 is kept as an int and handed to SetReadyToBeLooted unchanged.
        if (int.TryParse(thisLocationInfo[2], out parsedValue))
        {
            readyToBeLooted = parsedValue;
        }
        else
        {
            parsedValue = -1;
        }

        //#########3#########
        int thisQuestNumber = 0;
        // Strings with only three fields skip this block, so thisQuestNumber stays 0.
        if (thisLocationInfo.Length > 3)
        {
            if (int.TryParse(thisLocationInfo[3], out parsedValue))
            {
                thisQuestNumber = parsedValue;
            }
            else
            {
                parsedValue = -1;
            }
        }


        // The three setters run after the object is placed and sorted. The type is applied last.
        newLocation.GetComponent<TempLocation>().SetReadyToBeLooted(readyToBeLooted);

        newLocation.GetComponent<TempLocation>().SetQuest(thisQuestNumber);

        newLocation.GetComponent<TempLocation>().SetTypeOfTempLocation(thisLocationType);

        // Only types 0 to 3 change the cell: it is reset, then marked as a temporary location and
        // as a road. Any other type still creates and lists the object but leaves the cell as it
        // was. No road sprite is assigned here.
        if (thisLocationType >= 0 && thisLocationType < 4) //ids that are TempLocations
        {
            transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().ResetCellValues();

            transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().IsTempLocation = true;

            transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().road.SetActive(true);

            transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().IsRoad = true;
        }

        // The list takes every temporary location, including those whose cell was left unchanged.
        listOfTempLocations.Add(newLocation);
    }

    /// <summary>
    /// The centre is the child at allMapCellsSaveFormat.Length / 2; with 400 cells it is child 200.
    /// map converts that child's local position into a grid point. Two ranges are measured from it
    /// through accessible cells, each step costing 1. Points within width - 5 steps but not within
    /// 5 steps form the candidate ring. With width 20, that is the points more than 5 and up to 15
    /// steps away.
    /// </summary>
    void GenerateCities()
    {
        IEnumerable<PointyHexPoint> pointsInRange = grid.GetPointsInRange(map[transform.GetChild(allMapCellsSaveFormat.Length / 2).gameObject.transform.localPosition], IsCellAccessible, (p, q) => 1, (width - 5));
        IEnumerable<PointyHexPoint> pointsTooClose = grid.GetPointsInRange(map[transform.GetChild(allMapCellsSaveFormat.Length / 2).gameObject.transform.localPosition], IsCellAccessible, (p, q) => 1, 5);

        foreach (PointyHexPoint point in pointsInRange)
        {
            // Points in the inner range are excluded, so the city is never chosen within 5 steps
            // of the centre.
            if (!pointsTooClose.ToPointList().Contains(point))
            {
                // possiblePointsToSpawnCity is a field, and this method only appends to it.
                possiblePointsToSpawnCity.Add(point);
            }
        }

        // One candidate is drawn at random to be the city point.
        PointyHexPoint newCityPoint = possiblePointsToSpawnCity.RandomItem();
       
        grid[newCityPoint].GetComponent<WalkableNodeCell>().IsLocation = true;

        // The city is inserted before the roads are drawn, so its cell is already a road and
        // location when the paths arrive.
        InsertCityAt(newCityPoint);

        GenerateRoadsFromCity(newCityPoint);

    }

    /// <summary>
    /// The cell is reset and turned into a road location with sprite 23. A location prefab is then
    /// instantiated on it and configured as the city. The new object is stored in mainCity and
    /// appended to listOfLocations.
    /// </summary>
    void InsertCityAt(PointyHexPoint cityPoint)
    {
        grid[cityPoint].GetComponent<WalkableNodeCell>().ResetCellValues();

        grid[cityPoint].GetComponent<WalkableNodeCell>().IsLocation = true;

        grid[cityPoint].GetComponent<WalkableNodeCell>().road.SetActive(true);

        grid[cityPoint].GetComponent<WalkableNodeCell>().IsRoad = true;

        grid[cityPoint].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];

        GameObject newLocation = Instantiate(locationPrefab, grid[cityPoint].transform.localPosition, Quaternion.identity);
        newLocation.GetComponent<Location>().myPointyHexPoint = cityPoint;

        //#0 City
        newLocation.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sprite = citySprites[0];

        // Uses the same minus-one sorting offset as loaded locations.
        newLocation.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[cityPoint].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;

        newLocation.GetComponent<Location>().SetCity();

        // Here locationPosition comes from the cell's numberInGrid, not from a child index as when
        // loading.
        newLocation.GetComponent<Location>().locationPosition = grid[cityPoint].GetComponent<WalkableNodeCell>().numberInGrid;

        // mainCity keeps a direct reference to the generated city.
        mainCity = newLocation;

        listOfLocations.Add(newLocation);
    }

    /// <summary>
    /// Random.Range(0, 6) returns an integer from 0 to 5. Even values draw roads from end-point
    /// pools 1, 5 and 6, and odd values from pools 2, 4 and 3, so each set has a one-in-two chance.
    /// Each pool entry is a child index that BuildRoadFromToAndInsertGasStation resolves to a grid
    /// point. The roads are drawn one after another, so a later road can stop where it meets an
    /// earlier one.
    /// </summary>
    void GenerateRoadsFromCity(PointyHexPoint cityPoint)
    {
        grid[cityPoint].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];

        grid[cityPoint].GetComponent<WalkableNodeCell>().road.SetActive(true);

        grid[cityPoint].GetComponent<WalkableNodeCell>().IsRoad = true;

        int randomCityRoadPriorityChance = Random.Range(0, 6);

        if (randomCityRoadPriorityChance == 0 || randomCityRoadPriorityChance == 2 || randomCityRoadPriorityChance == 4)
        {
            //First Throw
            BuildRoadFromToAndInsertGasStation(allEndPointsLocationNumbersPart1.RandomItem(), cityPoint);

            //Middle Throw
            BuildRoadFromToAndInsertGasStation(allEndPointsLocationNumbersPart5.RandomItem(), cityPoint);

            //LastThrow
            BuildRoadFromToAndInsertGasStation(allEndPointsLocationNumbersPart6.RandomItem(), cityPoint);
        }

        if (randomCityRoadPriorityChance == 1 || randomCityRoadPriorityChance == 3 || randomCityRoadPriorityChance == 5)
        {
            //First Throw
            BuildRoadFromToAndInsertGasStation(allEndPointsLocationNumbersPart2.RandomItem(), cityPoint);

            //Middle Throw
            BuildRoadFromToAndInsertGasStation(allEndPointsLocationNumbersPart4.RandomItem(), cityPoint);

            //LastThrow
            BuildRoadFromToAndInsertGasStation(allEndPointsLocationNumbersPart3.RandomItem(), cityPoint);
        }
    }

    /// <summary>
    /// The A* path runs through accessible cells only, with unit cost and a constant heuristic.
    /// Every cell painted turns into a road: its hex object is hidden, its forest flag is cleared,
    /// and it gets a random vegetation sprite.
    /// </summary>
    void PutRoadFromTo(PointyHexPoint fromPoint, PointyHexPoint toPoint)
    {
        IEnumerable<PointyHexPoint> road = grid.AStar(fromPoint, toPoint, (p, q) => 1, IsCellAccessible, (p, q) => 1);
        // The loop stops before the last path point, so the destination cell is never repainted.
        // For a 5-point path, at most indices 0 to 3 are painted.
        for (int pathCounter = 0; pathCounter < road.ToPointList().Count - 1; pathCounter++)
        {
            // Index 0 has no previous point, so the merge check begins at index 1.
            if(pathCounter > 0)
            {
                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().road.SetActive(true);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().IsRoad = true;

                listOfRoads.Add(grid[road.ToPointList()[pathCounter]].gameObject);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().hexObject.SetActive(false);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().IsForest = false;

                // Random.Range with int arguments excludes the upper bound, so this picks
                // vegetation sprite 0 or 1.
                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().sprite = vegetationSprites[Random.Range(0, 2)];

                // The check runs after the cell is painted. When it returns true, the current cell
                // is already road and drawing stops.
                if (thisPointHaveNeighboursRoadsOtherThanThePreviousPath(road.ToPointList()[pathCounter], road.ToPointList()[pathCounter - 1]))
                {
                    break;
                }
            }

            else
            {
                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().road.SetActive(true);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().IsRoad = true;

                listOfRoads.Add(grid[road.ToPointList()[pathCounter]].gameObject);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().hexObject.SetActive(false);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().IsForest = false;

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().sprite = vegetationSprites[Random.Range(0, 2)];
            }
            
        }
    }

    /// <summary>
    /// fromLocation is a transform child index. Its cell's hex point is the start of an A* path to
    /// toLocation, using a constant heuristic of 3. The path is painted the same way as in
    /// PutRoadFromTo. A long path also gets a gas station placed beside it.
    /// </summary>
    void BuildRoadFromToAndInsertGasStation(int fromLocation, PointyHexPoint toLocation)
    {
        IEnumerable<PointyHexPoint> road = grid.AStar(transform.GetChild(fromLocation).GetComponent<WalkableNodeCell>().myPointyHexPoint, toLocation, (p, q) => 3, IsCellAccessible, (p, q) => 1);

        // The path begins at the starting cell, so that cell is recorded as this road's end.
        listOfRoadsEnds.Add(grid[road.ToPointList()[0]].gameObject);

        grid[road.ToPointList()[0]].gameObject.GetComponent<WalkableNodeCell>().IsRoadEnd = true;

        // A gas station is added only when the path has more than 12 points. A 13-point path
        // qualifies, and a 12-point path does not.
        bool insertGasStation = (road.ToPointList().Count > 12) ? true : false;

        for (int pathCounter = 0; pathCounter < road.ToPointList().Count - 1; pathCounter++)
        {
            if (pathCounter > 0)
            {
                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().road.SetActive(true);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().IsRoad = true;

                listOfRoads.Add(grid[road.ToPointList()[pathCounter]].gameObject);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().hexObject.SetActive(false);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().IsForest = false;

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().sprite = vegetationSprites[Random.Range(0, 2)];

                // As in PutRoadFromTo, drawing stops at the first painted cell for which the
                // neighbour check returns true.
                if (thisPointHaveNeighboursRoadsOtherThanThePreviousPath(road.ToPointList()[pathCounter], road.ToPointList()[pathCounter - 1]))
                {
                    break;
                }
            }

            else
            {
                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().road.SetActive(true);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().IsRoad = true;

                listOfRoads.Add(grid[road.ToPointList()[pathCounter]].gameObject);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().hexObject.SetActive(false);

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().IsForest = false;

                grid[road.ToPointList()[pathCounter]].GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().sprite = vegetationSprites[Random.Range(0, 2)];
            }

        }


        if (insertGasStation)
        {
            // The index range is from 5 up to, but not including, half the path length. With 13
            // points this is Range(5, 6), which always gives 5. With 30 points the index is 5 to
            // 14. It indexes the full A* path, independent of where the drawing loop stopped.
            int randomGasStationLocation = Random.Range(5, road.ToPointList().Count / 2);

            // The gas station goes on the point that GetPointNeighbourPointNotRoad returns for the
            // chosen path point, not on the path point itself.
            PointyHexPoint pointNotRoad = GetPointNeighbourPointNotRoad(road.ToPointList()[randomGasStationLocation]);

            // The chosen cell is converted exactly like the city cell: reset, flagged as location
            // and road, and given road sprite 23.
            grid[pointNotRoad].GetComponent<WalkableNodeCell>().ResetCellValues();

            grid[pointNotRoad].GetComponent<WalkableNodeCell>().IsLocation = true;

            grid[pointNotRoad].GetComponent<WalkableNodeCell>().road.SetActive(true);

            grid[pointNotRoad].GetComponent<WalkableNodeCell>().IsRoad = true;

            grid[pointNotRoad].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite = roadsSprites[23];

            GameObject newGasStation = Instantiate(locationPrefab, grid[pointNotRoad].transform.localPosition, Quaternion.identity);
            newGasStation.GetComponent<Location>().myPointyHexPoint = pointNotRoad;

            //#4 GasStation
            newGasStation.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sprite = gasStationSprites[0];

            // The same minus-one sorting offset used for the city and loaded locations.
            newGasStation.GetComponent<Location>().LocationObject.GetComponent<SpriteRenderer>().sortingOrder = grid[pointNotRoad].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder - 1;

            // SetGasStation sets up the Location as a gas station, in the same way SetCity does
            // for the city.
            newGasStation.GetComponent<Location>().SetGasStation();

            // As for the city, the position is taken from the cell's numberInGrid.
            newGasStation.GetComponent<Location>().locationPosition = grid[pointNotRoad].GetComponent<WalkableNodeCell>().numberInGrid;

            // Gas stations join the same listOfLocations as the city.
            listOfLocations.Add(newGasStation);
        }
    }

}
