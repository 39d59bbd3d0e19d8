/*
 * Builds character groups on the hex map, either by rebuilding one from a saved
 * semicolon-separated string plus ES2 save entries, or by spawning a fresh player, survivor, NPC
 * or zombie group. Every path gets its object from CreateCharacterGroupOrReUseAndReturn,
 * configures its CharacterGroup, then places it on a cell. Placement sets currentPositionCell,
 * moves the transform to the cell position plus characterVecCompensator, and copies the cell
 * tile's sprite sorting order. Most paths then mark that cell's WalkableNodeCell as occupied.
 * Cells come either from a child index of this transform, translated through map, or from a
 * PointyHexPoint looked up in grid.
 */
using System.Collections.Generic;
using Gamelogic;
using Gamelogic.Grids;
using UnityEngine;

public partial class MapGenerator : MonoBehaviour
{
    //CharacterGroup
    void SetCharacterGroupsFromTheString( string thisStringInfo , int indexOfLocationInSave )
    {
        string[] result_1;
        result_1 = thisStringInfo.Split(';');
        
        int parsedValueTry;
        int currentPosition = 0;
        // Field 5 is the child index of the cell the group stands on; if it does not parse,
        // currentPosition stays 0 and the group lands on the first child.
        if (int.TryParse(result_1[5], out parsedValueTry))
        {
            currentPosition = parsedValueTry;
        }
        else
        {
            parsedValueTry = -1;
        }
        
        // Positional data is applied before the parsed stats so the group is already on its cell
        // when its setters run.
        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();
        _instantiate.transform.SetLocalRotationY(0);

        // The child's local position is turned into a grid point through map, so saved positions
        // depend on the child order of this transform.
        _instantiate.GetComponent<CharacterGroup> ().currentPositionCell = map[transform.GetChild(currentPosition).gameObject.transform.localPosition];

        transform.GetChild(currentPosition).gameObject.GetComponent<WalkableNodeCell>().IsOcupied = true;

        // characterVecCompensator offsets the sprite from the cell centre; every spawn path in
        // this file adds the same offset.
        _instantiate.transform.position = transform.GetChild(currentPosition).position + characterVecCompensator;

        // The group takes the sorting order of the tile sprite under it so it layers consistently
        // with that row of hexes.
        int sortingOrderLayer = transform.GetChild(currentPosition).gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

            _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

        if ( int.TryParse(result_1[0], out parsedValueTry) )
        {
            _instantiate.GetComponent<CharacterGroup>().SetSupportFactionByInt( parsedValueTry );
        }
        
        if ( int.TryParse(result_1[1], out parsedValueTry) )
        {
            _instantiate.GetComponent<CharacterGroup>().numberOfZombies = parsedValueTry;
        }

        if ( int.TryParse(result_1[2], out parsedValueTry) )
        {
            _instantiate.GetComponent<CharacterGroup>().SetCharacterGroupBehaviorByInt( parsedValueTry );
        }
        
        if ( int.TryParse(result_1[3], out parsedValueTry) )
        {
            _instantiate.GetComponent<CharacterGroup>().SetActionPoints( parsedValueTry );
        }

        // Only the exact, case-sensitive text "True" turns wood chopping on; any other value,
        // including "true", leaves it off.
        if (result_1[4].Equals("True"))
        {
            _instantiate.GetComponent<CharacterGroup>().isChoppingWood = true;
        }
        else
        {
            _instantiate.GetComponent<CharacterGroup>().isChoppingWood = false;
        }

        // Field 6 reuses currentPosition. From here on it holds the destination child index that
        // currentPositionToGo reads further down, not the standing cell.
        if (int.TryParse(result_1[6], out parsedValueTry))
        {
            currentPosition = parsedValueTry;
        }
        else
        {
            parsedValueTry = -1;
        }
        
        // Records longer than seven fields carry the optional extended state. Each further field
        // is read only when the array is long enough, so shorter records leave those members at
        // their defaults.
        if(result_1.Length > 7)
        {
            if (int.TryParse(result_1[7], out parsedValueTry))
            {
                _instantiate.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter = parsedValueTry;
            }

            if( result_1.Length > 8 )
                if (int.TryParse(result_1[8], out parsedValueTry))
                {
                    _instantiate.GetComponent<CharacterGroup>().currentBehaviourNPC = parsedValueTry;
                }

            if( result_1.Length > 9 )
                if (int.TryParse(result_1[9], out parsedValueTry))
                {
                    // Field 9 is another child index, converted to a grid point the same way as
                    // the position in field 5.
                    _instantiate.GetComponent<CharacterGroup>().currentHomePoint = map[transform.GetChild(parsedValueTry).gameObject.transform.localPosition];
                }

            if( result_1.Length > 10 )
                if (int.TryParse(result_1[10], out parsedValueTry))
                {
                    _instantiate.GetComponent<CharacterGroup>().SetGroupState( parsedValueTry );
                }

            if( result_1.Length > 11 )
                if (int.TryParse(result_1[11], out parsedValueTry))
                {
                    _instantiate.GetComponent<CharacterGroup>().SetBehaviourController( parsedValueTry );
                }

            if( result_1.Length > 12 )
                if (int.TryParse(result_1[12], out parsedValueTry))
                {
                    _instantiate.GetComponent<CharacterGroup>().SetMaxBehaviourController( parsedValueTry );
                }

            if( result_1.Length > 13 )
                if (int.TryParse(result_1[13], out parsedValueTry))
                {
                    _instantiate.GetComponent<CharacterGroup>().currentReputation = parsedValueTry ;
                }

            
            if( result_1.Length > 14 )
                if ( int.TryParse(result_1[14], out parsedValueTry) )
                {
                    _instantiate.GetComponent<CharacterGroup>().SetCounterUntilTurnAgressive( parsedValueTry );
                }

            if( result_1.Length > 15 )
                if ( int.TryParse(result_1[15], out parsedValueTry) )
                {
                    _instantiate.GetComponent<CharacterGroup>().SetTurnsUntilNewDeal( parsedValueTry );
                }

            // Field 16 is a ':'-separated list of trade deal ids appended to the existing trade
            // deal list. An empty field splits to one empty string, which fails to parse, so no
            // deal is added.
            if( result_1.Length > 16 )
            {
                string[] resultCurrentTradeDeals = result_1[16].Split(':');
                if( resultCurrentTradeDeals != null )
                {
                    for(int i = 0; i < resultCurrentTradeDeals.Length; i++)
                    {
                        if ( int.TryParse(resultCurrentTradeDeals[i], out parsedValueTry) )
                        {
                            _instantiate.GetComponent<CharacterGroup>().GetCurrentTradeDeals().Add( parsedValueTry );
                        }
                    }
                }                
            }            

        }



        // Destination comes from field 6 when it parsed, otherwise from field 5, because both
        // write currentPosition.
        _instantiate.GetComponent<CharacterGroup>().currentPositionToGo = map[transform.GetChild(currentPosition).gameObject.transform.localPosition];
        // Faction value 0 and npcSurvivor both take the survivor path. Inventory, however, is
        // loaded only for faction 0, while the character list is loaded for both.
        if ( _instantiate.GetComponent<CharacterGroup>().SupportFaction == 0 || _instantiate.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor )
        { //if survivor
                // Inventory entries are ';'-separated. Each is "id,quantity", "id,mod0,mod1,mod2",
                // or a bare id. Example: "12,3;7,1,2,0;5" yields item 12 with quantity 3, item 7
                // with mods 1, 2 and 0, and item 5. Entries with three or more than four comma
                // parts are skipped.
                if (ES2.Exists("savegame.txt?tag=characterGroupInventory" + indexOfLocationInSave) && _instantiate.GetComponent<CharacterGroup>().SupportFaction == 0)
                {
                    string[] resultFromES2Load = ES2.Load<string>("savegame.txt?tag=characterGroupInventory" + indexOfLocationInSave).Split(';');

                    for (int i = 0; i < resultFromES2Load.Length; i++)
                    {
                        int parsedValue;
                        int intToFillItem = 0;

                        if (resultFromES2Load[i].Split(',').Length >= 2)
                        {
                            string[] resultItem2 = resultFromES2Load[i].Split(',');

                            // A two-part item is added only when both the id and the quantity
                            // parse.
                            if (resultFromES2Load[i].Split(',').Length == 2)
                            {
                                if (int.TryParse(resultItem2[0], out parsedValue))
                                {
                                    intToFillItem = parsedValue;


                                    Item _item = new Item(intToFillItem);
                                    if (int.TryParse(resultItem2[1], out parsedValue))
                                    {
                                        intToFillItem = parsedValue;
                                        _item.NewQuantiy(intToFillItem);
                                        _instantiate.GetComponent<CharacterGroup>().GetItemsInInventory().Add(_item);
                                    }
                                }
                            }

                            // A four-part item is added whenever its id parses; any mod slot that
                            // fails to parse is just left unset.
                            if (resultFromES2Load[i].Split(',').Length == 4)
                            {
                                if (int.TryParse(resultItem2[0], out parsedValue))
                                {
                                    intToFillItem = parsedValue;

                                    Item _item = new Item(intToFillItem);
                                    if (int.TryParse(resultItem2[1], out parsedValue))
                                    {
                                        intToFillItem = parsedValue;
                                        _item.SetMod(parsedValue, 0);
                                    }
                                    if (int.TryParse(resultItem2[2], out parsedValue))
                                    {
                                        intToFillItem = parsedValue;
                                        _item.SetMod(parsedValue, 1);
                                    }

                                    if (int.TryParse(resultItem2[3], out parsedValue))
                                    {
                                        intToFillItem = parsedValue;
                                        _item.SetMod(parsedValue, 2);
                                    }
                                    _instantiate.GetComponent<CharacterGroup>().GetItemsInInventory().Add(_item);
                                }
                            }

                        }
                        else
                        {
                            // A bare id that fails to parse, or parses to 0, adds nothing, because
                            // intToFillItem starts at 0 for each entry.
                            if (int.TryParse(resultFromES2Load[i], out parsedValue))
                            {
                                intToFillItem = parsedValue;
                            }
                            if (intToFillItem != 0)
                            {
                                _instantiate.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(intToFillItem));
                            }

                        }
                    }
                }

                // Characters are separated by ':' and each character's stats by ';'. The whole
                // stats array goes to the CharacterStats constructor.
                if (ES2.Exists("savegame.txt?tag=characterGroupListOfChars" + indexOfLocationInSave))
                {
                    string[] resultFromES2Load = ES2.Load<string>("savegame.txt?tag=characterGroupListOfChars" + indexOfLocationInSave).Split(':');

                    foreach (string resultFromES2LoadItem in resultFromES2Load)
                    {
                        string[] resultFromES2LoadItemCharStats = resultFromES2LoadItem.Split(';');
                        CharacterStats _charStats = new CharacterStats(resultFromES2LoadItemCharStats);

                        _instantiate.GetComponent<CharacterGroup>().GetListOfCharacters().Add(_charStats);
                    }
                }
                

                // The sprite is refreshed after the character list is filled, since the list is
                // loaded first.
                _instantiate.GetComponent<CharacterGroup>().UpdateCharacterSprite();

                if( _instantiate.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor )
                {
                    _instantiate.GetComponent<CharacterGroup>().UpdateReputationVisual();
                }

                // The group's visual child objects are switched on only in this survivor branch.
                _instantiate.GetComponent<CharacterGroup>().characterBase.SetActive(true);
                _instantiate.GetComponent<CharacterGroup>().characterSprite.SetActive(true);
                _instantiate.GetComponent<CharacterGroup>().characterShadow.SetActive(true);
                _instantiate.GetComponent<CharacterGroup>().characterGroupSelection.SetActive(true);
        }

        // Group type value 5 loads its characters with only the first two stats fields of each
        // entry. It also switches music to the brute boss track, setting and playing it once per
        // loaded character entry.
        if (_instantiate.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
        {
            if (ES2.Exists("savegame.txt?tag=characterGroupListOfChars" + indexOfLocationInSave))
            {
                string[] resultFromES2Load = ES2.Load<string>("savegame.txt?tag=characterGroupListOfChars" + indexOfLocationInSave).Split(':');

                foreach (string resultFromES2LoadItem in resultFromES2Load)
                {
                    string[] resultFromES2LoadItemCharStats = resultFromES2LoadItem.Split(';');
                    CharacterStats _charStats = new CharacterStats( resultFromES2LoadItemCharStats[0], resultFromES2LoadItemCharStats[1] );

                    _instantiate.GetComponent<CharacterGroup>().GetListOfCharacters().Add(_charStats);

                    gameManager.SetCurrentMusicPlaying( gameManager.musicZombieBruteBoss );
                    gameManager.CurrentMusicPlaying().Play();
                }
            }
        }

        // Faction settings are applied after every field and list above is in place.
        _instantiate.GetComponent<CharacterGroup>().SetFactionSettings();

        // SetCollectWoodFromLoad runs last, so the group is fully positioned and configured when
        // wood collection resumes.
        if( _instantiate.GetComponent<CharacterGroup>().isChoppingWood == true )
        {
            _instantiate.GetComponent<CharacterGroup>().SetCollectWoodFromLoad();
        }
    }

    /// <summary>
    /// Creates the player's first survivor group on the child cell at index position. Its
    /// characters are generated before placement, and it receives line of sight and 2 action
    /// points. The cell is marked occupied and the group's visual objects are enabled.
    /// </summary>
    void InsertFirstPlayerCharacterGroup(int position)
    {

        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();
        _instantiate.GetComponent<CharacterGroup>().GenerateRandomListOfCharactersForFirstPlayerGroup();
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = map[transform.GetChild(position).gameObject.transform.localPosition];
        _instantiate.transform.position = transform.GetChild(position).position + characterVecCompensator;

        int sortingOrderLayer = transform.GetChild(position).gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

        _instantiate.GetComponent<CharacterGroup>().SetFirstSurvivorPlayerGroup();
        _instantiate.GetComponent<CharacterGroup>().SetLineOfSight();
        _instantiate.GetComponent<CharacterGroup>().SetActionPoints( 2 );

        transform.GetChild(position).gameObject.GetComponent<WalkableNodeCell>().IsOcupied = true;

        _instantiate.GetComponent<CharacterGroup>().characterBase.SetActive(true);
        _instantiate.GetComponent<CharacterGroup>().characterSprite.SetActive(true);
        _instantiate.GetComponent<CharacterGroup>().characterShadow.SetActive(true);
        _instantiate.GetComponent<CharacterGroup>().characterGroupSelection.SetActive(true);
    }
    /// <summary>
    /// Spawns a survivor group on the child cell numberInGrid, which also becomes its home point.
    /// It calls SetTypeOfSurvivorGroup(1, 7, false, 0); SpawnHostileGroup(int) differs only in
    /// passing 0 as the first argument. The cell is located through the child's myPointyHexPoint
    /// and then through grid, instead of through map.
    /// </summary>
    public void SpawnFriendlyGroup(int numberInGrid)
    {
        PointyHexPoint _point = transform.GetChild(numberInGrid).GetComponent<WalkableNodeCell>().myPointyHexPoint;

        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfSurvivorGroup( 1, 7, false, 0 );
        _instantiate.transform.SetLocalRotationY(0);
        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _point;
        _instantiate.GetComponent<CharacterGroup>().currentHomePoint = _point;
        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);


        transform.GetChild(numberInGrid).gameObject.GetComponent<WalkableNodeCell>().IsOcupied = true;
    }
    /// <summary>
    /// Same steps as SpawnFriendlyGroup with a first argument of 0 for SetTypeOfSurvivorGroup. The
    /// cell is still addressed by child index.
    /// </summary>
    public void SpawnHostileGroup(int numberInGrid)
    {
        PointyHexPoint _point = transform.GetChild(numberInGrid).GetComponent<WalkableNodeCell>().myPointyHexPoint;

        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfSurvivorGroup(0, 7, false, 0);
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _point;
        _instantiate.GetComponent<CharacterGroup>().currentHomePoint = _point;
        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);


        transform.GetChild(numberInGrid).gameObject.GetComponent<WalkableNodeCell>().IsOcupied = true;
    }
    /// <summary>
    /// Spawns a survivor group at a grid point, and the second argument scales with difficulty.
    /// Example: difficulty 2 gives 7 + 2 * 2 = 11. The point becomes both position and home point.
    /// </summary>
    public void SpawnHostileGroup(PointyHexPoint spawnPoint)
    {
        PointyHexPoint _point = spawnPoint;

        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfSurvivorGroup(0, 7 + gameManager.GetGameDifficulty() * 2, false, 0);
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _point;
        _instantiate.GetComponent<CharacterGroup>().currentHomePoint = _point;
        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

        grid[spawnPoint].GetComponent<WalkableNodeCell>().IsOcupied = true;

        // The Location at the spawn point receives the new group's numberOfZombies.
        // HasNPCSurvivorWithThisID matches on the same member, so it acts as the group id there.
        GetLocationWithThePoint( _point ).GetComponent<Location>().SetGroupNameAndFlagIDAssociated( _instantiate.GetComponent<CharacterGroup>().numberOfZombies );
    }

    /// <summary>
    /// Returns true as soon as one listed group is not controllable, is active, is an npcSurvivor,
    /// and has numberOfZombies equal to groupID. Returns false for an empty list or when none
    /// match.
    /// </summary>
    public bool HasNPCSurvivorWithThisID( int groupID )
    {
        for ( int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            // The empty if-block skips any group failing one of the four conditions; only a group
            // passing all four reaches the else branch.
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable ||
                !listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive ||
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction != CharacterGroup.Faction.npcSurvivor ||
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies != groupID
            )
            {
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Like SpawnHostileGroup(PointyHexPoint), but passes true and groupID to
    /// SetTypeOfSurvivorGroup. It does not update the Location at the point.
    /// </summary>
    public void SpawnNPCGroupAccordingToGroupID( PointyHexPoint spawnPoint, int groupID )
    {
        PointyHexPoint _point = spawnPoint;

        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfSurvivorGroup( 0, 7 + gameManager.GetGameDifficulty() * 2, true, groupID );
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _point;
        _instantiate.GetComponent<CharacterGroup>().currentHomePoint = _point;
        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

        grid[spawnPoint].GetComponent<WalkableNodeCell>().IsOcupied = true;
    }    

    /// <summary>
    /// Spawns a type 0 zombie group at a road end or a point next to one. Its destination is
    /// another road end excluding the start point. When the start cell is not accessible, the
    /// method returns without spawning.
    /// </summary>
    public void SpawnZombieMigrationHorde()
    {
        PointyHexPoint _pointer = GetRandomRoadEndAndNeighbourPoint();

        if (IsCellAccessible(grid[_pointer]))
        {
            GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

            _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(0, 0);
            _instantiate.transform.SetLocalRotationY(0);

            _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _pointer;

            _instantiate.GetComponent<CharacterGroup>().currentPositionToGo = GetRandomRoadEndPointExcluding(_pointer);

            _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
            int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

            _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

            grid[_pointer].GetComponent<WalkableNodeCell>().IsOcupied = true;
        }
    }

    /// <summary>
    /// Spawns a type 0-count explorer (type 1) at the attacker spawn point. No accessibility test
    /// is made and no destination is set.
    /// </summary>
    public void SpawnZombieExplorerHorde()
    {
        PointyHexPoint _pointer = GetZombieHordeAttackerSpawnPoint();

        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(1, 0);
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _pointer;

        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

        grid[_pointer].GetComponent<WalkableNodeCell>().IsOcupied = true;
    }

    /// <summary>
    /// Performs the same steps as SpawnZombieExplorerHorde without arguments.
    /// </summary>
    public void SpawnZombieExplorerHordeNew()
    {
        PointyHexPoint _pointer = GetZombieHordeAttackerSpawnPoint();

        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(1, 0);
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _pointer;

        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
        GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

        grid[_pointer].GetComponent<WalkableNodeCell>().IsOcupied = true;
    }

    /// <summary>
    /// Picks a patrol location, spawns the type 2 group at a point from
    /// GetPatrolLocationRandomPoint with 2 as its second argument, and sets the location as the
    /// destination. This version does not set IsOcupied on the spawn cell.
    /// </summary>
    public void SpawnZombiePatrolHorde()
    {
        PointyHexPoint _pointer = GetRandomLocationForZombiePatrol();
        PointyHexPoint _pointerToSpawn = GetPatrolLocationRandomPoint(_pointer, 2);
        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(2, 0);
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _pointerToSpawn;

        _instantiate.GetComponent<CharacterGroup>().currentPositionToGo = _pointer;

        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);
    }

    /// <summary>
    /// Same as SpawnZombiePatrolHorde, but the patrol centre comes from
    /// GetRandomHighScoreLocationPointForZombiePatrol and the spawn cell is marked occupied.
    /// </summary>
    public void SpawnZombiePatrolHordeNew()
    {
        PointyHexPoint _pointer = GetRandomHighScoreLocationPointForZombiePatrol();
        PointyHexPoint _pointerToSpawn = GetPatrolLocationRandomPoint(_pointer, 2);
        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(2, 0);
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _pointerToSpawn;

        _instantiate.GetComponent<CharacterGroup>().currentPositionToGo = _pointer;

        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

        grid[_pointerToSpawn].GetComponent<WalkableNodeCell>().IsOcupied = true;
    }

    /// <summary>
    /// Spawns a type 3 group at the attacker spawn point heading for the player encampment point,
    /// only when that start cell is accessible.
    /// </summary>
    public void SpawnZombieAttackerHorde()
    {
        PointyHexPoint _pointer = GetZombieHordeAttackerSpawnPoint();

        if (IsCellAccessible(grid[_pointer]))
        {
            GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

            _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(3, 0);
            _instantiate.transform.SetLocalRotationY(0);

            _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _pointer;

            _instantiate.GetComponent<CharacterGroup>().currentPositionToGo = GetPlayerEncampmentPoint();

            _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
            int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

            _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

            grid[_pointer].GetComponent<WalkableNodeCell>().IsOcupied = true;
        }
    }

    /// <summary>
    /// Type 3 attacker with caller-chosen start and target. There is no accessibility check, so the
    /// caller must pass a usable fromPoint.
    /// </summary>
    public void SpawnZombieAttackerHorde( PointyHexPoint fromPoint, PointyHexPoint attackPoint )
    {
        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(3, 0);
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = fromPoint;

        _instantiate.GetComponent<CharacterGroup>().currentPositionToGo = attackPoint;

        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
            GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

        grid[fromPoint].GetComponent<WalkableNodeCell>().IsOcupied = true;
    }

    /// <summary>
    /// Explorer spawn at a given point, with number passed as SetTypeOfZombieGroup's second
    /// argument. This is the overload SpawnNumberOfZombies uses, and it marks the cell occupied.
    /// </summary>
    public void SpawnZombieExplorerHorde( int number, PointyHexPoint spawnPoint )
    {
        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(1, number);
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = spawnPoint;

        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
            GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);

        grid[spawnPoint].GetComponent<WalkableNodeCell>().IsOcupied = true;
    }

    /// <summary>
    /// Spawns up to number explorer hordes on the neighbours of aroundThisPoint. Each horde gets
    /// Random.Range(10, 50), an int range whose upper bound is exclusive, so 10 to 49. Example:
    /// number 3 with five eligible neighbours gives three hordes; number 3 with one eligible
    /// neighbour gives at most as many as stay eligible after each spawn.
    /// </summary>
    public void SpawnNumberOfZombies(int number, PointyHexPoint aroundThisPoint)
    {
        int _counter = 0;
        List<PointyHexPoint> listOfPointyHexPoint = new List<PointyHexPoint>();

        // A neighbour qualifies only if it is normal ground and passes both IsCellAccessible and
        // IsCellAcessibleForZombie.
        foreach (var neighbor in grid.GetNeighbors(aroundThisPoint) )
        {
            if ( grid[neighbor].GetComponent<WalkableNodeCell>().IsNormalGround() )
            {
                if ( IsCellAccessible(grid[neighbor]) )
                {
                    if (IsCellAcessibleForZombie(grid[neighbor]))
                    {
                        listOfPointyHexPoint.Add(neighbor);
                    }
                }
            }
        }

        if (listOfPointyHexPoint.Count > 0)
        {
            // Stops when number hordes exist or no eligible neighbour is left, so it never loops
            // without a target.
            while (_counter < number && listOfPointyHexPoint.Count > 0)
            {
                SpawnZombieExplorerHorde(Random.Range(10, 50), listOfPointyHexPoint.RandomItem());
                _counter++;

                // The candidate list is rebuilt after each spawn so the three filters are re-run
                // after the chosen cell was marked occupied.
                listOfPointyHexPoint.Clear();
                foreach (var neighbor in grid.GetNeighbors(aroundThisPoint))
                {
                    if (grid[neighbor].GetComponent<WalkableNodeCell>().IsNormalGround())
                    {
                        if (IsCellAccessible(grid[neighbor]))
                        {
                            if (IsCellAcessibleForZombie(grid[neighbor]))
                            {
                                listOfPointyHexPoint.Add(neighbor);
                            }
                        }
                    }
                }
            }
        }
        // Line of sight for player groups is refreshed after spawning, and also when nothing was
        // spawned.
        SetLineOfSightForPlayerGroups();
    }

    /// <summary>
    /// Spawns a type 4 group on a road end like SpawnZombieMigrationHorde, heading to another road
    /// end. It does so only when the start cell is accessible, and it does not set IsOcupied.
    /// </summary>
    public void SpawnZombieCaller()
    {
        PointyHexPoint _pointer = GetRandomRoadEndAndNeighbourPoint();

        if (IsCellAccessible(grid[_pointer]))
        {
            GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

            _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(4, 0);
            _instantiate.transform.SetLocalRotationY(0);

            _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _pointer;

            _instantiate.GetComponent<CharacterGroup>().currentPositionToGo = GetRandomRoadEndPointExcluding(_pointer);

            _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
            int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

            _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);
        }
    }
    /// <summary>
    /// Spawns a type 5 group, the type SetCharacterGroupsFromTheString loads with two-field
    /// character stats. It starts at the attacker spawn point and heads for the player encampment,
    /// only when the start cell is accessible; the cell is not marked occupied.
    /// </summary>
    public void SpawnZombieBossBrute()
    {
        PointyHexPoint _pointer = GetZombieHordeAttackerSpawnPoint();

        if (IsCellAccessible(grid[_pointer]))
        {
            GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

            _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(5, 0);
            _instantiate.transform.SetLocalRotationY(0);

            _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _pointer;

            _instantiate.GetComponent<CharacterGroup>().currentPositionToGo = GetPlayerEncampmentPoint();

            _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
            int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
                GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

            _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);
        }
    }

    /// <summary>
    /// Type 5 group from the attacker spawn point with a caller-given target. It skips the
    /// accessibility check and marks the start cell occupied.
    /// </summary>
    public void SpawnZombieBossBrute( PointyHexPoint attackPoint )
    {
        PointyHexPoint _pointer = GetZombieHordeAttackerSpawnPoint();
                
        GameObject _instantiate = CreateCharacterGroupOrReUseAndReturn();

        _instantiate.GetComponent<CharacterGroup>().SetTypeOfZombieGroup(5, 0);
        _instantiate.transform.SetLocalRotationY(0);

        _instantiate.GetComponent<CharacterGroup>().currentPositionCell = _pointer;

        _instantiate.GetComponent<CharacterGroup>().currentPositionToGo = attackPoint;

        _instantiate.transform.position = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].transform.position + characterVecCompensator;
        int sortingOrderLayer = grid[_instantiate.GetComponent<CharacterGroup>().currentPositionCell].gameObject.
            GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;

        _instantiate.GetComponent<CharacterGroup>().SetSortingLayer(sortingOrderLayer);
        
        grid[_pointer].GetComponent<WalkableNodeCell>().IsOcupied = true;
    }
}
