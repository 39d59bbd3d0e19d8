/*
 * Picks random hex points under different rules, builds point lists from the location,
 * temp-location and road lists, and supplies the cell predicates that the range query below and
 * other callers use. Each time SetLineOfSightForPlayerGroups runs it rebuilds fog of war from
 * scratch: every cell is dimmed first, then cells seen by player survivor groups are restored,
 * their fog is removed, and the revealed cell numbers are handed to a coroutine that saves them
 * one per frame. A turn-driven rain state machine in CheckForRain shares willRain, turnsUntilRain,
 * rainTurnsLeft and currentRainLevel with SetRainingLevel and LoadAndCheckForRain, and all three
 * start the rain coroutines by name. Quest progress and the active supply count are read from and
 * written to tagged entries in savegame.txt.
 */
using Gamelogic.Grids;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;
using System.Collections;
using System;
using Random = UnityEngine.Random;
using Gamelogic;

public partial class MapGenerator : MonoBehaviour
{
    /// <summary>
    /// Rejection sampling over the whole grid, capped at 200 attempts. functionBroke is 0 when a
    /// point passed every check and 1 when the cap was hit.
    /// </summary>
    PointyHexPoint GetRandomPointAwayFromPlayerEncampment(out int functionBroke)
    {
        functionBroke = 0;
        // The occupancy lists are built once before the loop, so anything placed while this method
        // runs is not seen by the checks.
        PointyHexPoint randomPoint = grid.ToPointList().RandomItem();        
        List<PointyHexPoint> allLocations = GetAllLocationPoints();
        List<PointyHexPoint> allTempLocationPoints = GetAllTempLocationPoints();
        List<PointyHexPoint> allRoadPoints = GetAllRoadPoints();        
        int shouldStopWhile = 0;
        int safeBreakWhile = 0;
        while (shouldStopWhile != 1)
        {
            // First filter: the cell must not already hold a location, temp location, road or road
            // end, and it must not be one of the ending border cells.
            if (allLocations.Contains(randomPoint) || allTempLocationPoints.Contains(randomPoint) || allRoadPoints.Contains(randomPoint) || !PointNotInEndingBorderPoint(randomPoint))
            {
                randomPoint = grid.ToPointList().RandomItem();
            }
            else
            {
                // Second filter: the cell must keep a distance of 4 from locations, 3 from temp
                // locations and 4 from roads, and it must not be forest or mountain. A rejection
                // in either filter simply draws a new point and retries.
                if (IsPointInDistanceFromOtherLocation(randomPoint, 4) || IsPointInDistanceFromOtherTempLocation(randomPoint, 3) || IsPointInDistanceFromRoadPoints(randomPoint, 4) || grid[randomPoint].GetComponent<WalkableNodeCell>().IsForest || grid[randomPoint].GetComponent<WalkableNodeCell>().IsMountain)
                {
                    randomPoint = grid.ToPointList().RandomItem();
                }
                else
                {                    
                    shouldStopWhile = 1;
                }
            }

            // Every pass counts as one attempt, whether it was accepted or not.
            safeBreakWhile++;
            // When the cap is reached, the point returned is the last one drawn, and that point
            // has not been through the checks.
            if(safeBreakWhile >= 200)
            {
                shouldStopWhile = 1;
                functionBroke = 1;
                Debug.Log("FORCE EXIT WHILE!");
            }
        }
      
        return randomPoint;
    }

    /// <summary>
    /// Candidates are every road end plus every location of type AbandonedVehicle, Encampment or
    /// Farm. One of them is drawn at random, and the draw repeats until it differs from
    /// pointToExclude, so the candidates must include at least one other point.
    /// </summary>
    PointyHexPoint GetRandomRoadEndPointExcluding(PointyHexPoint pointToExclude)
    {        
        List<PointyHexPoint> allRoadsAndLocationsEndPoints = new List<PointyHexPoint>();      

        for (int i = 0; i < listOfRoadsEnds.Count; i++)
        {
            // Road-end cells supply their point through WalkableNodeCell, while the locations
            // below supply theirs through Location.
            allRoadsAndLocationsEndPoints.Add(listOfRoadsEnds[i].GetComponent<WalkableNodeCell>().myPointyHexPoint);
        }  

        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.AbandonedVehicle || listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.Encampment || listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.Farm)
            {
                allRoadsAndLocationsEndPoints.Add(listOfLocations[i].GetComponent<Location>().myPointyHexPoint); ;
            }                                    
        }

        PointyHexPoint randomRoadEnd = allRoadsAndLocationsEndPoints.RandomItem();       

        // Redraws until the result differs from pointToExclude. If a point is listed twice, its
        // chance of being drawn grows to match.
        while (randomRoadEnd.Equals(pointToExclude))
        {
            randomRoadEnd = allRoadsAndLocationsEndPoints.RandomItem();
        }

        if(randomRoadEnd.Equals(pointToExclude))
        {
            Debug.Log("Sao iguais!");
        }

        return randomRoadEnd;
    }
    
    PointyHexPoint GetRandomLocationForZombiePatrol()
    {        
        // Uniform pick over every location of any type, player encampment included.
        return listOfLocations.RandomItem().GetComponent<Location>().myPointyHexPoint;
    }

    PointyHexPoint GetRandomHighScoreLocationPointForZombiePatrol()
    {
        // Collects only the locations that report IsHighScoreLocation, then picks one of them at
        // random.
        List<PointyHexPoint> probablyHighScoreLocationsPoints = new List<PointyHexPoint>();

        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().IsHighScoreLocation())
            {
                probablyHighScoreLocationsPoints.Add(listOfLocations[i].GetComponent<Location>().myPointyHexPoint);
            }
        }

        return probablyHighScoreLocationsPoints.RandomItem();
    }

    /// <summary>
    /// Keeps drawing from possiblePointsToSpawnCity until the cell is walkable and unoccupied
    /// according to IsCellAccessible. There is no attempt cap, so at least one such cell must
    /// exist.
    /// </summary>
    PointyHexPoint GetZombieExplorerRandomPoint()
    {
        PointyHexPoint randomPoint = possiblePointsToSpawnCity.RandomItem();

        bool hasFoundValidPoint = false;
        while (!hasFoundValidPoint)
        {
            if (IsCellAccessible(grid[randomPoint]))
            {
                hasFoundValidPoint = true;
            }
            else
            {
                randomPoint = possiblePointsToSpawnCity.RandomItem();
            }
        }

        return randomPoint;
    }

    //So retorna o ponto mesmo que nao esteja adicionado a lista de pontos caminho ainda, para ser usado durante a criacao do mapa
    PointyHexPoint GetRandomRoadEndAndNeighbourPoint()
    {        
        // Each road end adds itself and every one of its grid neighbours. A neighbour shared by
        // two road ends is added twice, which doubles its chance of being picked.
        List<PointyHexPoint> roadsEnds = new List<PointyHexPoint>();

        for (int i = 0; i < listOfRoadsEnds.Count; i++)
        {            
            roadsEnds.Add(listOfRoadsEnds[i].GetComponent<WalkableNodeCell>().myPointyHexPoint);

            foreach (PointyHexPoint item in grid.GetNeighbors(listOfRoadsEnds[i].GetComponent<WalkableNodeCell>().myPointyHexPoint))
            {
                roadsEnds.Add(item);
            }           
        }
     
        return roadsEnds.RandomItem();
    }

    /// <summary>
    /// Returns the point of the first PlayerEncampment location in listOfLocations.
    /// </summary>
    PointyHexPoint GetPlayerEncampmentPoint()
    {
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if(listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.PlayerEncampment)
            {
                return listOfLocations[i].GetComponent<Location>().myPointyHexPoint;
            }
        }

        // Without an encampment, falls back to the current cell of a random player character
        // group.
        return GetPlayerCharacterGroups().RandomItem().GetComponent<CharacterGroup>().currentPositionCell;
    }

    PointyHexPoint GetZombieHordeAttackerSpawnPoint()
    {
        // allEndPointsLocationNumbers is used here as a child index into this transform.
        // PointNotInEndingBorderPoint compares the same list against numberInGrid values.
        int theChildPointToSpawnZombieHorde = allEndPointsLocationNumbers.RandomItem();
        return transform.GetChild(theChildPointToSpawnZombieHorde).GetComponent<WalkableNodeCell>().myPointyHexPoint;
    }

    // retorna os pontyHexPoint cuja celula ja contem location, ou seja esse metodo so pode ser chamado quando a criacao da classe Location ja tiver terminado
    List<PointyHexPoint> GetAllLocationPoints()
    {
        // A new list is built on every call, so callers can change it without touching
        // listOfLocations.
        List<PointyHexPoint> allLocationsPointyHexPoints = new List<PointyHexPoint>();

        for (int i = 0; i < listOfLocations.Count; i++)
        {
            allLocationsPointyHexPoints.Add(listOfLocations[i].GetComponent<Location>().myPointyHexPoint);
        }

        return allLocationsPointyHexPoints;
    }

    //// retorna os pontyHexPoint cuja celula ja contem temp location, ou seja esse metodo so pode ser chamado quando a criacao da classe TempLocation ja tiver terminado
    List<PointyHexPoint> GetAllTempLocationPoints()
    {
        // A fresh list of the points of every entry in listOfTempLocations.
        List<PointyHexPoint> allTempLocationPointyHexPoints = new List<PointyHexPoint>();

        for (int i = 0; i < listOfTempLocations.Count; i++)
        {
            allTempLocationPointyHexPoints.Add(listOfTempLocations[i].GetComponent<TempLocation>().myPointyHexPoint);
        }

        return allTempLocationPointyHexPoints;
    }

    //// retorna os pontyHexPoint cuja celula ja contem road, ou seja esse metodo so pode ser chamado quando a criacao da classe WalkableNodeCell ja tiver terminado
    List<PointyHexPoint> GetAllRoadPoints()
    {
        // Road cells come first and road ends are appended after them, so a caller that needs road
        // occupancy gets both kinds in one list.
        List<PointyHexPoint> allRoadPointyHexPoints = new List<PointyHexPoint>();

        for (int i = 0; i < listOfRoads.Count; i++)
        {
            allRoadPointyHexPoints.Add(listOfRoads[i].GetComponent<WalkableNodeCell>().myPointyHexPoint);
        }

        for (int i = 0; i < listOfRoadsEnds.Count; i++)
        {
            allRoadPointyHexPoints.Add(listOfRoadsEnds[i].GetComponent<WalkableNodeCell>().myPointyHexPoint);
        }

        return allRoadPointyHexPoints;
    }

    /// <summary>
    /// Returns false when the cell's numberInGrid is in allEndPointsLocationNumbers, the same set
    /// GetZombieHordeAttackerSpawnPoint spawns from.
    /// </summary>
    bool PointNotInEndingBorderPoint(PointyHexPoint pointToCheck)
    {
        if (allEndPointsLocationNumbers.Contains(grid[pointToCheck].GetComponent<WalkableNodeCell>().numberInGrid))
        {
            return false;
        }

        return true;
    }
    
    public void DeselectCharacterGroup()
    {        
        // selectedCharacterGroup is dereferenced before it is cleared, so this must only run while
        // a group is selected.
        selectedCharacterGroup.GetComponent<CharacterGroup>().characterGroupSelection.SetActive(false);
        selectedCharacterGroup = null; // para garantir que so chama os metodos para desselecionar o character caso ja tiver selecionado algum
        HasSelectedPlayerCharacterGroup = false;
        // The info panel is hidden last, after the selection state has been reset.
        gameManager.SetHideCharacterGroupInfo();
    }

    public void SetLineOfSightForPlayerGroups()
    {
        // Collects the numberInGrid of every cell whose fog is lifted during this call, for
        // SaveTilesOfFogWithTime.
        List<int> allPointsToSaveThisTurn = new List<int>();
       
        // Step 1 dims every cell under this transform to outOfSightValue. Cells that the reveal
        // loop below does not restore stay dimmed, so visibility is rebuilt on every call and is
        // not cumulative.
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().color = outOfSightValue;
            transform.GetChild(i).GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().color = outOfSightValue;
            transform.GetChild(i).GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().color = outOfSightValue;
            transform.GetChild(i).GetComponent<WalkableNodeCell>().grass1.GetComponent<SpriteRenderer>().color = outOfSightValue;
            transform.GetChild(i).GetComponent<WalkableNodeCell>().grass2.GetComponent<SpriteRenderer>().color = outOfSightValue;
            transform.GetChild(i).GetComponent<WalkableNodeCell>().grass3.GetComponent<SpriteRenderer>().color = outOfSightValue;
            transform.GetChild(i).GetComponent<WalkableNodeCell>().grass4.GetComponent<SpriteRenderer>().color = outOfSightValue;
            transform.GetChild(i).GetComponent<WalkableNodeCell>().SupplyCrate.GetComponent<SpriteRenderer>().color = outOfSightValue;

            if (transform.GetChild(i).GetComponent<WalkableNodeCell>().IsForest)
            {
                transform.GetChild(i).GetComponent<WalkableNodeCell>().HideForest();
            }

            if (transform.GetChild(i).GetComponent<WalkableNodeCell>().IsMountain)
            {
                transform.GetChild(i).GetComponent<WalkableNodeCell>().HideMountain();
            }
        }

        // With seeAllActive set, locations, temp locations and hostile groups are not marked out
        // of sight, although the cell sprites above are still dimmed.
        if (!seeAllActive)
        {
            for (int i = 0; i < listOfLocations.Count; i++)
            {
                listOfLocations[i].GetComponent<Location>().LocationOutOfSight();
            }

            for (int i = 0; i < listOfTempLocations.Count; i++)
            {
                listOfTempLocations[i].GetComponent<TempLocation>().LocationOutOfSight();
            }

            for (int i = 0; i < listOfCharacterGroups.Count; i++)
            {
                // Hostile means not controllable and not in the survivor faction. Only those
                // groups are hidden, and the same test is applied when they are revealed below.
                if (!listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable && listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction != CharacterGroup.Faction.survivor)
                {
                    listOfCharacterGroups[i].GetComponent<CharacterGroup>().OutOfSight();
                }
            }
        }

        //invent FogOfWar.That puts the objects in sight(roads, forest, etc);
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            // se for do jogador 
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable && listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
            {
                // Only groups that are both controllable and survivor reveal cells. GiveAlwaysTrue
                // lets every cell into the range search, and the constant cost of 1 makes the
                // range a step count. For example, with a line of sight of 3, every cell up to 3
                // hexes away is tested.
                foreach (PointyHexPoint tp in grid.GetPointsInRange(listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell, GiveAlwaysTrue, (p, q) => 1, listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetPlayerLineOfSight()))
                {                    
                    // A cell is revealed if the raycast test passes or if it is adjacent to the
                    // group, so the group's own cell and its neighbours are always visible.
                    if (CheckIfCellCanBeTargetUsingRaycast(grid[listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell].gameObject, grid[tp].gameObject) || tp.DistanceFrom(listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell) <= 1)
                    {
                        if (HasAnyLocation(tp))
                        {
                            GetLocationWithThePoint(tp).GetComponent<Location>().LocationInSight();
                            // The new-location notification fires only while the cell's fog is
                            // still active at full alpha, which is checked before RemoveMe is
                            // called further down.
                            if (grid[tp].GetComponent<WalkableNodeCell>().fogHex.activeSelf && grid[tp].GetComponent<WalkableNodeCell>().fogHex.GetComponent<SpriteRenderer>().color.a == 1f)
                            {
                                gameManager.SetNotificationNewLocationFound(GetLocationWithThePoint(tp));  
                            }
                        }

                        if (HasAnyTempLocation(tp))
                        {
                            GetTempLocationWithThePoint(tp).GetComponent<TempLocation>().LocationInSight();
                        }

                        // Only cells that still had active fog are queued for saving, so cells
                        // that were already clear are not saved again.
                        if (grid[tp].GetComponent<WalkableNodeCell>().fogHex.activeSelf)
                        {
                            allPointsToSaveThisTurn.Add(grid[tp].GetComponent<WalkableNodeCell>().numberInGrid);
                            grid[tp].GetComponent<WalkableNodeCell>().fogHex.GetComponent<CloudScript>().RemoveMe();
                        }

                        // Pure white restores the sprites' own colours and undoes the
                        // outOfSightValue tint applied in step 1.
                        grid[tp].GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                        grid[tp].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);

                        if (grid[tp].GetComponent<WalkableNodeCell>().IsForest)
                        {
                            grid[tp].GetComponent<WalkableNodeCell>().ShowForest();
                        }

                        if (grid[tp].GetComponent<WalkableNodeCell>().IsMountain)
                        {
                            grid[tp].GetComponent<WalkableNodeCell>().ShowMountain();
                        }

                        grid[tp].GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                        grid[tp].GetComponent<WalkableNodeCell>().grass1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                        grid[tp].GetComponent<WalkableNodeCell>().grass2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                        grid[tp].GetComponent<WalkableNodeCell>().grass3.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                        grid[tp].GetComponent<WalkableNodeCell>().grass4.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                        grid[tp].GetComponent<WalkableNodeCell>().SupplyCrate.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);

                        //cjeckForCharacterGroup
                        if (HasAnyCharacterGroup(tp))
                        {
                            GameObject otherCharacterGroupDetected = ReturnCharacterGroupIn(tp);
                            // Check if has any non player character group in this hex
                            // Se for um grupo hostil
                            if (!otherCharacterGroupDetected.GetComponent<CharacterGroup>().IsControllable && otherCharacterGroupDetected.GetComponent<CharacterGroup>().SupportFaction != CharacterGroup.Faction.survivor)
                            {
                                otherCharacterGroupDetected.GetComponent<CharacterGroup>().InSight();
                                //confere se esse grupo disparou o alerta do outro                                
                                if (IsInLineOfSight(listOfCharacterGroups[i], otherCharacterGroupDetected) || PointIsNeighbour(listOfCharacterGroups[i], otherCharacterGroupDetected.GetComponent<CharacterGroup>().currentPositionCell))
                                {
                                    otherCharacterGroupDetected.GetComponent<CharacterGroup>().ZombieAlarmed(true);
                                }
                                else
                                {
                                    otherCharacterGroupDetected.GetComponent<CharacterGroup>().ZombieAlarmed(false);
                                }

                            }
                        }

                    }
                }
            }
        }

        if (allPointsToSaveThisTurn != null)
        {
            // A single coroutine saves everything revealed in this call.
            StartCoroutine(SaveTilesOfFogWithTime(allPointsToSaveThisTurn));
        }
    }

    IEnumerator SaveTilesOfFogWithTime(List<int> listOfPointsToSave)
    {
        // Waits 1 second, then saves one tile per frame. For example, 30 revealed cells finish 1
        // second plus 30 frames later.
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < listOfPointsToSave.Count; i++)
        {            
            SaveTileObject(listOfPointsToSave[i]);
            yield return null;
        }
    }

    /// <summary>
    /// Accept-all filter for GetPointsInRange, so range queries that use it ignore walkability and
    /// occupancy.
    /// </summary>
    bool GiveAlwaysTrue(SpriteCell cell)
    {
        return true;
    }

    public bool IsCellAccessible(SpriteCell cell)
    {
        // Accessible means walkable and not occupied. IsCellAcessibleForNPCGroup applies the same
        // two conditions.
        if (!cell.GetComponent<WalkableNodeCell>().IsWalkable || cell.GetComponent<WalkableNodeCell>().IsOcupied)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    // esse metodo verifica se o player ta no forte e to te la deixando mais de um grupo, permite que eles andem, mas so pode passar um por vez
    bool IsCellAcessibleForZombie(SpriteCell cell)
    {
        // Applies the same walkable and unoccupied test as IsCellAccessible, then adds a rule for
        // the player encampment.
        if (!cell.GetComponent<WalkableNodeCell>().IsWalkable || cell.GetComponent<WalkableNodeCell>().IsOcupied)
        {
            return false;
        }        
        else
        {
            // On a player encampment cell, the cell is blocked while that encampment has any wall
            // and open otherwise.
            if (IsPointPlayerEncampment(cell.GetComponent<WalkableNodeCell>().myPointyHexPoint))
            {
                if (EncampmentHasAnyWall(GetLocationWithThePoint(cell.GetComponent<WalkableNodeCell>().myPointyHexPoint)))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

        }
    }

    bool IsCellAcessibleForNPCGroup(SpriteCell cell)
    {
        // Identical test to IsCellAccessible: walkable and not occupied.
        if (!cell.GetComponent<WalkableNodeCell>().IsWalkable || cell.GetComponent<WalkableNodeCell>().IsOcupied)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Checks only walkability, so cells that hold a group are still accepted.
    /// </summary>
    bool IsCellAccessibleButCanBeOccupied(SpriteCell cell)
    {
        if (!cell.GetComponent<WalkableNodeCell>().IsWalkable)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    bool IsCellRoad(SpriteCell cell)
    {
        // Returns the cell's IsRoad flag.
        if (cell.GetComponent<WalkableNodeCell>().IsRoad)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    bool HasPlayerEncampment()
    {
        // A linear scan that stops at the first PlayerEncampment location.
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == (int)Location.LocationType.PlayerEncampment)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Retorna o nivel atual de chuva
    /// </summary>
    /// <returns></returns>
    public int GetCurrentRainLevel()
    {
        // 0 means no rain; 1 to 3 are light, medium and heavy, matching the coroutines that
        // CheckForRain and SetRainingLevel start.
        return currentRainLevel;
    }

    /// <summary>
    /// Concerta a variavel de rainLevel, incia ou desativa as particulas de chuva de acordo com o rain level
    /// </summary>
    /// <param name="levelRain"></param>
    public void SetRainingLevel(int levelRain)
    {
        // Resets the forecast before applying the level: any pending rain is cancelled and the
        // rain duration is set to 40 turns.
        willRain = false;
        turnsUntilRain = 0;
        rainTurnsLeft = 40;
        currentRainLevel = levelRain;

        // Level 0 zeroes the rain duration, sets turnsUntilRain to 50 and starts StopRain, which
        // turns off whichever effects are active.
        if (levelRain == 0)
        {
            turnsUntilRain = 50;
            rainTurnsLeft = 0;
            StartCoroutine("StopRain");

        }

        // The coroutines are started by name, and Unity resolves each name to the IEnumerator
        // method of that name on this component. A level outside 0 to 3 is stored but starts no
        // coroutine.
        if (levelRain == 1)
        {
            StartCoroutine("StartRainLight");
        }

        if (levelRain == 2)
        {
            StartCoroutine("StartRainMedium");

        }

        if (levelRain == 3)
        {
            StartCoroutine("StartRainHeavy");
        }
    }

    /// <summary>
    /// Inicia a rotina de particula e som da chuva pesada
    /// </summary>
    /// <returns></returns>
    IEnumerator StartRainHeavy()
    {
        // rainSprites index 2 is the heavy icon, and the light and medium coroutines use indices 0
        // and 1.
        gameManager.RainInfoIcon.SetActive(true);
        gameManager.RainInfoIcon.transform.GetChild(0).GetComponent<Image>().sprite = gameManager.rainSprites[2];

        // Heavy rain builds up in stages: light for 1.5 real-time seconds, then medium for 1.5
        // seconds, then heavy plus mist. WaitForSecondsRealtime keeps these steps running while
        // Time.timeScale is 0.
        gameManager.rainLight.gameObject.SetActive(true);
        StartCoroutine(gameManager.FadeInSound(gameManager.rainLightSound, 1.5f, 2));
        yield return new WaitForSecondsRealtime(1.5f);
        gameManager.rainLight.gameObject.SetActive(false);
        StartCoroutine(gameManager.FadeOutSound(gameManager.rainLightSound, 1.5f, 2));

        gameManager.rainMedium.gameObject.SetActive(true);
        StartCoroutine(gameManager.FadeInSound(gameManager.rainMediumSound, 1.5f, 2));
        yield return new WaitForSecondsRealtime(1.5f);
        gameManager.rainMedium.gameObject.SetActive(false);
        StartCoroutine(gameManager.FadeOutSound(gameManager.rainMediumSound, 1.5f, 2));

        gameManager.rainHeavy.gameObject.SetActive(true);
        gameManager.rainHeavyMist.gameObject.SetActive(true);
        StartCoroutine(gameManager.FadeInSound(gameManager.rainHeavySound, 1.5f, 2));
    }

    /// <summary>
    /// Inicia a rotina de particula e som da chuva media
    /// </summary>
    /// <returns></returns>
    IEnumerator StartRainMedium()
    {
        gameManager.RainInfoIcon.SetActive(true);
        gameManager.RainInfoIcon.transform.GetChild(0).GetComponent<Image>().sprite = gameManager.rainSprites[1];

        // Builds up like StartRainHeavy but stops at the medium stage, so only the medium
        // particles and sound stay on.
        gameManager.rainLight.gameObject.SetActive(true);
        StartCoroutine(gameManager.FadeInSound(gameManager.rainLightSound, 1.5f, 2));
        yield return new WaitForSecondsRealtime(1.5f);
        gameManager.rainLight.gameObject.SetActive(false);
        StartCoroutine(gameManager.FadeOutSound(gameManager.rainLightSound, 1.5f, 2));

        gameManager.rainMedium.gameObject.SetActive(true);
        StartCoroutine(gameManager.FadeInSound(gameManager.rainMediumSound, 1.5f, 2));
    }

    /// <summary>
    /// Inicia a rotina de particula e som da chuva leve
    /// </summary>
    /// <returns></returns>
    IEnumerator StartRainLight()
    {
        gameManager.RainInfoIcon.SetActive(true);
        gameManager.RainInfoIcon.transform.GetChild(0).GetComponent<Image>().sprite = gameManager.rainSprites[0];

        // Only the light particles and sound are turned on. The wait that follows does not lead to
        // any further step.
        gameManager.rainLight.gameObject.SetActive(true);
        StartCoroutine(gameManager.FadeInSound(gameManager.rainLightSound, 1.5f, 2));
        yield return new WaitForSecondsRealtime(1.5f);
    }

    /// <summary>
    /// Desativa as particulas caso esteja chovendo
    /// </summary>
    /// <returns></returns>
    IEnumerator StopRain()
    {
        // The icon is hidden at once, while the particle layers are switched off from heavy down
        // to light.
        gameManager.RainInfoIcon.SetActive(false);

        // Each layer that is active is turned off, its sound fades over 1 second, and the
        // coroutine waits 1.5 real-time seconds before the next layer. Inactive layers are skipped
        // without a wait.
        if (gameManager.rainHeavy.activeSelf)
        {
            gameManager.rainHeavy.gameObject.SetActive(false);
            gameManager.rainHeavyMist.gameObject.SetActive(false);
            StartCoroutine(gameManager.FadeOutSound(gameManager.rainHeavySound, 1f, 2));
            yield return new WaitForSecondsRealtime(1.5f);
        }

        if (gameManager.rainMedium.activeSelf)
        {
            gameManager.rainMedium.gameObject.SetActive(false);
            StartCoroutine(gameManager.FadeOutSound(gameManager.rainMediumSound, 1f, 2));
            yield return new WaitForSecondsRealtime(1.5f);
        }

        if (gameManager.rainLight.activeSelf)
        {
            gameManager.rainLight.gameObject.SetActive(false);
            StartCoroutine(gameManager.FadeOutSound(gameManager.rainLightSound, 1f, 2));
            yield return new WaitForSecondsRealtime(1.5f);
        }

        // After the fades, any rain sound that is still playing is stopped outright, including
        // sounds whose particle layer was already off.
        if (gameManager.rainLightSound.isPlaying)
        {
            gameManager.rainLightSound.Stop();
        }

        if (gameManager.rainMediumSound.isPlaying)
        {
            gameManager.rainMediumSound.Stop();
        }

        if (gameManager.rainHeavySound.isPlaying)
        {
            gameManager.rainHeavySound.Stop();
        }

        yield return null;
    }

    /// <summary>
    /// Inicia as rotinas de chuva caso sorteado
    /// </summary>
    private void CheckForRain()
    {
        // Every 200th turn, while no rain is running, there is a 50% chance of scheduling rain.
        // Range(0, 2) with int arguments returns 0 or 1. If the roll fails, nothing else happens
        // on that turn, because the else-if chain has already been entered.
        if (turnCounter % 200 == 0 && rainTurnsLeft <= 0)
        {
            //% de chance de comece a chover
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                willRain = true;
                // The int overload excludes the upper bound, so rain starts 5 to 29 turns later.
                // For example, a roll of 12 on turn 400 makes the rain start 12 turns later.
                turnsUntilRain = UnityEngine.Random.Range(5, 30);
                return;
            }
        }
        else if (willRain)
        {
            turnsUntilRain--;
            if (turnsUntilRain <= 0)
            {
                // Chooses level 1, 2 or 3 with equal chance, since the upper bound 4 is excluded.
                currentRainLevel = UnityEngine.Random.Range(1, 4);
                switch (currentRainLevel)
                {
                    case 1:
                        StartCoroutine("StartRainLight");
                        willRain = false;
                        turnsUntilRain = 0;
                        break;
                    case 2:
                        StartCoroutine("StartRainMedium");
                        willRain = false;
                        turnsUntilRain = 0;
                        break;
                    case 3:
                        StartCoroutine("StartRainHeavy");
                        willRain = false;
                        turnsUntilRain = 0;
                        break;
                }

                // The rain then lasts 20 to 49 turns, and the next branch counts that down.
                rainTurnsLeft = UnityEngine.Random.Range(20, 50);
                return;
            }
        }
        else if (rainTurnsLeft > 0)
        {
            // When the countdown reaches 0, the rain stops and the level returns to 0, which makes
            // the next 200-turn check eligible again.
            rainTurnsLeft--;
            if (rainTurnsLeft <= 0)
            {
                StartCoroutine("StopRain");
                rainTurnsLeft = 0;
                currentRainLevel = 0;
                return;
            }
        }
        else
        {
            // Reached on dry turns that are not multiples of 200, so StopRain is started on each
            // of those turns. It only switches off effects and sounds that are still active.
            StartCoroutine("StopRain");
            rainTurnsLeft = 0;
            currentRainLevel = 0;
        }

    }

    /// <summary>
    /// Carrega as informaçoes sobre o clima e carrega a chuva caso seja o caso
    /// </summary>
    private void LoadAndCheckForRain()
    {
        // Each weather value is loaded from its own tag, and a missing tag falls back to the
        // no-rain default.
        if (ES2.Exists("savegame.txt?tag=willRain"))
        {
            willRain = ES2.Load<bool>("savegame.txt?tag=willRain");
        }
        else
        {
            willRain = false;
        }

        if (ES2.Exists("savegame.txt?tag=turnsUntilRain"))
        {
            turnsUntilRain = ES2.Load<int>("savegame.txt?tag=turnsUntilRain");
        }
        else
        {
            turnsUntilRain = 0;
        }

        if (ES2.Exists("savegame.txt?tag=currentRainLevel"))
        {
            currentRainLevel = ES2.Load<int>("savegame.txt?tag=currentRainLevel");
        }
        else
        {
            currentRainLevel = 0;
        }

        if (ES2.Exists("savegame.txt?tag=rainTurnsLeft"))
        {
            rainTurnsLeft = ES2.Load<int>("savegame.txt?tag=rainTurnsLeft");
        }
        else
        {
            rainTurnsLeft = 0;
        }

        // Restarts the effects for a saved rain level. The counters themselves continue from their
        // saved values through CheckForRain.
        if (currentRainLevel != 0)
        {
            switch (currentRainLevel)
            {
                case 1:
                    StartCoroutine("StartRainLight");
                    break;
                case 2:
                    StartCoroutine("StartRainMedium");
                    break;
                case 3:
                    StartCoroutine("StartRainHeavy");
                    break;
            }
        }
    }


    /// <summary>
    /// Carrega as missoes feitas e o total das suppliesDropped
    /// </summary>
    void LoadQuests()
    {
        // Loads quest0, quest1 and so on into the quest array by index, stopping at the first
        // missing tag. The array must therefore be at least as long as the number of saved quests.
        int counter = 0;
        bool stillCreatingQuests = true;
        while (stillCreatingQuests)
        {
            if (ES2.Exists("savegame.txt?tag=quest" + counter))
            {
                gameManager.GetQuests()[counter] = ES2.Load<int>("savegame.txt?tag=quest" + counter);
                counter++;
            }
            else
            {
                stillCreatingQuests = false;
            }
        }
        if (ES2.Exists("savegame.txt?tag=currentSuppliesActive"))
        {
            currentSuppliesActive = ES2.Load<int>("savegame.txt?tag=currentSuppliesActive");
        }
        else
        {
            // A missing tag is written out with the current in-memory value, so later loads find
            // it.
            ES2.Save(currentSuppliesActive, "savegame.txt?tag=currentSuppliesActive");
        }
    }
    public void IncreaseSuppliesDropped()
    {
        // The count is clamped to the range 0 to 5 and saved on every change. For example, a sixth
        // increase leaves it at 5.
        currentSuppliesActive++;
        if(currentSuppliesActive > 5)
        {            
            currentSuppliesActive = 5;
        }

        ES2.Save(currentSuppliesActive, "savegame.txt?tag=currentSuppliesActive");
    }
    public void DecreaseSuppliesDropped()
    {
        // Clamped at 0 and then saved, so extra decreases never store a negative count.
        currentSuppliesActive--;
        if (currentSuppliesActive < 0)
        {
            currentSuppliesActive = 0;
        }
        ES2.Save(currentSuppliesActive, "savegame.txt?tag=currentSuppliesActive");
    }

    bool HasPlayerSurvivorGroupWithPointToGo(List<GameObject> listOfPlayerGroups)
    {
        // Returns true as soon as any group has both a destination and at least one action point
        // left. An empty list returns false.
        for (int i = 0; i < listOfPlayerGroups.Count; i++)
        {
            if(listOfPlayerGroups[i].GetComponent<CharacterGroup>().HasPointToGo())
            {
                if(listOfPlayerGroups[i].GetComponent<CharacterGroup>().actionPoints > 0)
                {
                    return true;
                }                
            }
        }

        return false;
    }
}
