/*
 * Builds a hexagon-shaped grid of hex cells and fills it with terrain, props, locations and
 * groups. There are two entry points: BuildGrid rolls a new random map, and BuildLoadGame rebuilds
 * the map from one saved string per cell. Both paths create the cells first, allocate
 * allMapCellsSaveFormat with one slot per cell, then run SetLayerOrder before painting tiles,
 * because that array's Length serves as the cell count. Every per-tile loop walks this object's
 * children by index and pairs child i with allMapCellsSaveFormat[i] and with the cell's
 * numberInGrid, so child order must match creation order.
 */
using UnityEngine;
using System.Collections.Generic;
using Gamelogic.Grids;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;

public partial class MapGenerator : MonoBehaviour
{
    
    /// <summary>
    /// Only SetTestForPlaneEvent writes this flag in the code shown.
    /// </summary>
    private bool isTestForPlaneEvent = false;

    public void SetTestForPlaneEvent(bool value)
    {
        this.isTestForPlaneEvent = value;
    }

    /// <summary>
    /// Only SetSeeAll writes this flag in the code shown.
    /// </summary>
    private bool seeAllActive = false;
    public void SetSeeAll(bool value)
    {
        this.seeAllActive = value;
    }

    public int GetTurnNumber()
    {
        return turnCounter;
    }

    public PointyHexGrid<SpriteCell> GetGrid()
    {
        return this.grid;
    }

    /// <summary>
    /// The map converts a grid point into a local 3D position. BuildGrid and BuildLoadGame use it
    /// to place each cell.
    /// </summary>
    public IMap3D<PointyHexPoint> GetMap()
    {
        return map;
    }

    /// <summary>
    /// Set in Awake, so any build method called before Awake runs would hit a null reference here.
    /// </summary>
    private GameManager gameManager;

    public SpriteCell cellPrefab;
    public GameObject characterGroupPrefab;
    public GameObject locationPrefab;
    public GameObject tempLocationPrefab;
    public GameObject root;

    public int width;
    public int height;

    /// <summary>
    /// These factors scale the cell prefab's dimensions per axis before the map is built. With 1.5
    /// and 0.9, a prefab of width w and height h is laid out on a 1.5w by 0.9h lattice.
    /// </summary>
    public float SpacingX = 1.5f;
    public float SpacingY = 0.9f;

    public Vector3 characterVecCompensator;

    private PointyHexGrid<SpriteCell> grid;
    private IMap3D<PointyHexPoint> map;

    private int currentSuppliesActive;

    public Sprite[] fogSprites;
    public Sprite[] vegetationSprites;
    public Sprite[] cracksSprites;
    public Sprite[] grassSprites;
    public Sprite[] pineTreeSprites;
    public Sprite[] encampmentSprites;
    public Sprite[] citySprites;
    public Sprite[] gasStationSprites;
    public Sprite[] townSprites;
    public Sprite researchCenterSprite;
    public Sprite militaryBaseSprite;
    public Sprite powerPlantSprite;
    public Sprite prisonSprite;
    public Sprite[] aiportSprite;
    public Sprite industrialFactorySprite;
    public Sprite[] stoneSprites;
    public Sprite[] ancientForestSprites;
    public Sprite[] wallSprites1;
    public Sprite[] wallSprites2;
    public Sprite[] housesSprites1;
    public Sprite[] housesSprites2;
    public Sprite[] roadsSprites;

    public bool HasSelectedPlayerCharacterGroup = false;
    public GameObject selectedCharacterGroup;

    public Color outOfSightValue;

    public GameObject mainCity;

    public int currentRainLevel;
    private int turnsUntilRain = 0;
    private int rainTurnsLeft = 0;
    private bool willRain = false;
    public bool hasFinishPlayerMove = false;

    private bool testForEvents = false;
    public bool alreadyPlaneEmergencyRadio = false;
    public bool alreadyPlaneCrashEvent = false;

    /// <summary>
    /// FindGameObjectWithTag returns null when no object carries the "manager" tag, and the
    /// GetComponent call then throws.
    /// </summary>
    private void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    private bool hasInstantBuilding = false;


    /// <summary>
    /// One entry per cell, indexed by the creation number stored in each cell's numberInGrid. The
    /// load path reads each entry through SetTileFromTheString.
    /// </summary>
    private string[] allMapCellsSaveFormat;

    public int GetMaxWoodInForests()
    {
        return maxWoodInForests;
    }

    public float GetMaxTurnsEvacuationFInal1()
    {
        return maxturnsEvacuationFinal1;
    }

    public float GetMaxTurnsEvacuationFInal2()
    {
        return maxturnsEvacuationFinal2;
    }

    /// <summary>
    /// Returns the list object itself rather than a copy, so callers that add or remove entries
    /// change this generator's state. The two getters below do the same.
    /// </summary>
    public List<GameObject> GetListOfCharactersGroup()
    {
        return this.listOfCharacterGroups;
    }

    public List<GameObject> GetListOfLocations()
    {
        return this.listOfLocations;
    }

    public List<GameObject> GetListOfTempLocations()
    {
        return this.listOfTempLocations;
    }


    /// <summary>
    /// Creates a new random map. The steps run in order: cells, draw order and edge lists, base
    /// terrain, fixed locations, scattered props, roads, tiny towns, the player's group at the
    /// centre cell, zombie hordes, then fade and line of sight. Roads are set after the locations
    /// and props but before the tiny towns.
    /// </summary>
    public void BuildGrid()
    {
        int gridPositionCounter = 0;

        // Hexagon(width) gives rows of width, width+1 … 2·width−1 … width cells. For width 3 that
        // is 3+4+5+4+3 = 19 cells, numbered 0 to 18.
        grid = PointyHexGrid<SpriteCell>.Hexagon(width);

        // AnchorCellCenter puts each cell's centre on the mapped point, and To3DXY lays the 2D map
        // out on the XY plane.
        map = new PointyHexMap(cellPrefab.Dimensions.HadamardMul(new Vector2(SpacingX, SpacingY))).AnchorCellCenter().To3DXY();

        // The counter gives each cell a running index. That index becomes its GameObject name, its
        // numberInGrid, and its slot in allMapCellsSaveFormat.
        foreach (PointyHexPoint p in grid)
        {
            var cell = Instantiate(cellPrefab);

            var pos = map[p];
            cell.transform.parent = root.transform;
            cell.transform.localPosition = pos;

            cell.name = gridPositionCounter.ToString();

            grid[p] = cell;

            cell.GetComponent<WalkableNodeCell>().myPointyHexPoint = p;

            cell.GetComponent<WalkableNodeCell>().numberInGrid = gridPositionCounter;

            gridPositionCounter++;

        }

        // Allocated only after the loop, so its Length equals the number of cells. SetLayerOrder
        // and GenerateBaseGrassland rely on it for that count.
        this.allMapCellsSaveFormat = new string[gridPositionCounter];

        Debug.Log("Number of Tiles:" + gridPositionCounter);

        // Must run before GenerateBaseGrassland, because the vegetation sprite chosen here is
        // overwritten there with a narrower random pick.
        this.SetLayerOrder();

        this.GenerateBaseGrassland();
        this.GenerateCities();

        this.GenerateTown(0);
        this.GenerateTown(1);
        this.GenerateTown(2);

        this.GenerateResearchCenter();

        this.GenerateMilitaryBase();

        this.GeneratePowerPlant();

        this.GeneratePrison();

        this.GenerateAiport();

        this.GenerateIndustrialFactory(0);
        this.GenerateIndustrialFactory(1);

        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();
        this.GenerateAbandonedCar();

        this.GenerateAbandonedShack();
        this.GenerateAbandonedShack();
        this.GenerateAbandonedShack();
        this.GenerateAbandonedShack();

        this.GenerateAbandonedArraySats();
        this.GenerateAbandonedArraySats();
        this.GenerateAbandonedArraySats();

        this.GenerateDestroyedMilitaryVehicle(0);
        this.GenerateDestroyedMilitaryVehicle(1);
        this.GenerateDestroyedMilitaryVehicle(2);

        this.SetRoadTiles();

        this.GenerateTinyTown();
        this.GenerateTinyTown();
        this.GenerateTinyTown();
        this.GenerateTinyTown();
        this.GenerateTinyTown();
        this.GenerateTinyTown();
        this.GenerateTinyTown();
        this.GenerateTinyTown();


        // Length / 2 is the middle creation index, which is the cell GenerateBaseGrassland keeps
        // free of stone. For 19 cells that index is 9.
        this.InsertFirstPlayerCharacterGroup(this.allMapCellsSaveFormat.Length / 2);

        this.SpawnZombieMigrationHorde();
        this.SpawnZombieMigrationHorde();
        this.SpawnZombieMigrationHorde();
        this.SpawnZombieMigrationHorde();
        this.SpawnZombieMigrationHorde();
        this.SpawnZombieMigrationHorde();
        this.SpawnZombieMigrationHorde();
        this.SpawnZombieMigrationHorde();
        this.SpawnZombieMigrationHorde();

        this.SpawnZombieExplorerHordeNew();
        this.SpawnZombieExplorerHordeNew();
        this.SpawnZombieExplorerHordeNew();
        this.SpawnZombieExplorerHordeNew();
        this.SpawnZombieExplorerHordeNew();
        this.SpawnZombieExplorerHordeNew();
        this.SpawnZombieExplorerHordeNew();
        this.SpawnZombieExplorerHordeNew();
        this.SpawnZombieExplorerHordeNew();

        this.SpawnZombiePatrolHordeNew();
        this.SpawnZombiePatrolHordeNew();
        this.SpawnZombiePatrolHordeNew();
        this.SpawnZombiePatrolHordeNew();
        this.SpawnZombiePatrolHordeNew();
        this.SpawnZombiePatrolHordeNew();
        this.SpawnZombiePatrolHordeNew();
        this.SpawnZombiePatrolHordeNew();
        this.SpawnZombiePatrolHordeNew();

        // Line of sight is computed only after the player's group and every horde have been
        // placed.
        this.gameManager.SetInitialBlackFade();

        this.SetLineOfSightForPlayerGroups();

        // Shows a countdown while no encampment exists, turnCounter is below 11, and the manager
        // forces a camp. For example, turnCounter 3 shows 8 turns. Language indexes 0, 1 and 2
        // select the text. Any other index still activates the label but leaves its text
        // unchanged.
        if (this.HasPlayerBuiltAnEncampment() == false && this.turnCounter < 11 && gameManager.GetForcePlayerSetCamp() == true)
        {
            gameManager.TurnsUntilAutoBuildCamp.SetActive(true);

            if (gameManager.GetLanguage() == 0)
            {
                gameManager.TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "The encampment will be built in: " + (11 - this.turnCounter) + " Turns";
            }

            if (gameManager.GetLanguage() == 1)
            {
                gameManager.TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "El campamento se construirá en: " + (11 - this.turnCounter) + " Turnos";
            }

            if (gameManager.GetLanguage() == 2)
            {
                gameManager.TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "O acampamento será construído em: " + (11 - this.turnCounter) + " Turnos";
            }
        }

    }

    /// <summary>
    /// Rebuilds a saved game. The cells are created exactly as in BuildGrid so that creation
    /// indexes line up with the saved per-cell strings. No random locations, props or hordes are
    /// generated on this path.
    /// </summary>
    public void BuildLoadGame()
    {
        int gridPositionCounter = 0;

        grid = PointyHexGrid<SpriteCell>.Hexagon(width);

        map = new PointyHexMap(cellPrefab.Dimensions.HadamardMul(new Vector2(SpacingX, SpacingY))).AnchorCellCenter().To3DXY();

        foreach (PointyHexPoint p in grid)
        {
            var cell = Instantiate(cellPrefab);

            var pos = map[p];
            cell.transform.parent = root.transform;
            cell.transform.localPosition = pos;

            cell.name = gridPositionCounter.ToString();

            grid[p] = cell;

            cell.GetComponent<WalkableNodeCell>().myPointyHexPoint = p;

            cell.GetComponent<WalkableNodeCell>().numberInGrid = gridPositionCounter;

            gridPositionCounter++;

        }

        // Allocated before LoadSavedGameInfo runs. GenerateBaseGrasslandWithLoadInfo later reads
        // allMapCellsSaveFormat[i] for every cell, so each slot must hold a string by then.
        this.allMapCellsSaveFormat = new string[gridPositionCounter];

        
        this.LoadSavedGameInfo();

        this.LoadQuests();

        // Runs before the saved tiles are applied. It marks every cell walkable, and
        // SetTileFromTheString then overwrites IsWalkable with the saved value.
        this.SetLayerOrder();


        this.GenerateBaseGrasslandWithLoadInfo();



        this.InsertListOfCharsWithLoadInfo();

        this.gameManager.SetInitialNotFirstTimeBlackFade();

        this.LoadAndCheckForRain();

        // Each evacuation countdown resumes only while its stored quest value is positive and
        // below its maximum turn count. Quest slot 4 goes to the military event and slot 7 to the
        // civilian event.
        if (gameManager.GetQuests()[4] > 0 && gameManager.GetQuests()[4] < GetMaxTurnsEvacuationFInal1())
        {
            gameManager.SetStartMilitaryEndingEvent(gameManager.GetQuests()[4]);
        }

        if (gameManager.GetQuests()[7] > 0 && gameManager.GetQuests()[7] < GetMaxTurnsEvacuationFInal2())
        {
            gameManager.SetStartCivilianEndingEvent(gameManager.GetQuests()[7]);
        }

        // The same encampment countdown label as in BuildGrid, using the turnCounter restored by
        // loading.
        if (this.HasPlayerBuiltAnEncampment() == false && this.turnCounter < 11 && gameManager.GetForcePlayerSetCamp() == true)
        {
            gameManager.TurnsUntilAutoBuildCamp.SetActive(true);

            if (gameManager.GetLanguage() == 0)
            {
                gameManager.TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "The encampment will be built in: " + (11 - this.turnCounter) + " Turns";
            }

            if (gameManager.GetLanguage() == 1)
            {
                gameManager.TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "El campamento se construirá en: " + (11 - this.turnCounter) + " Turnos";
            }

            if (gameManager.GetLanguage() == 2)
            {
                gameManager.TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "O acampamento será construído em: " + (11 - this.turnCounter) + " Turnos";
            }
        }
    }

    /// <summary>
    /// Walks the cells row by row in creation order and does three things. It randomises fog and
    /// vegetation sprites and assigns sorting orders that fall by 20 per row, so later rows draw
    /// behind earlier ones. It also marks every cell walkable. Finally, it sorts border cells into
    /// allEndPointsLocationNumbers and the six Part lists.
    /// </summary>
    private void SetLayerOrder()
    {
        int counterSpawnLocation = 0;
        bool goingUp = true;

        // The starting order is 20 per row of the widest possible count. For width 3, rows get 60,
        // 40, 20, 0 and −20.
        int currentLayerMax = width * 10 * 2;
        // The cell count of the current row. It grows from width to 2·width−1 and then shrinks
        // again.
        int rowCounter = width;

        // Counts completed rows. It decides which edge lists a row end feeds.
        int helpExtremes = 0;


        for (int i = 0; i < this.gameObject.transform.childCount; i++)
        {
            // Random.Range with ints excludes the upper bound. These calls pick indexes 0 to 3, so
            // fogSprites and vegetationSprites need at least four entries each.
            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().fog.GetComponent<SpriteRenderer>().sprite = fogSprites[Random.Range(0, 4)];

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().sprite = vegetationSprites[Random.Range(0, 4)];
            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().sortingOrder = Random.Range(-60, 60);

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().noiseGroundEffect.GetComponent<SpriteRenderer>().sortingOrder = 62;

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().IsWalkable = true;
            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder = currentLayerMax;

            // The loop starts at 1 because child 0 of hexObject gets currentLayerMax + 1 through
            // its Renderer just below. Each further child c sits c layers above the tile.
            for (int c = 1; c < this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexObject.transform.childCount; c++)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexObject.transform.GetChild(c).GetComponent<SpriteRenderer>().sortingOrder = currentLayerMax + c;
            }

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().stone.GetComponent<SpriteRenderer>().sortingOrder = currentLayerMax + 1;

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = currentLayerMax + 1;

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().grass1.GetComponent<SpriteRenderer>().sortingOrder = currentLayerMax + 1;
            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().grass2.GetComponent<SpriteRenderer>().sortingOrder = currentLayerMax + 1;
            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().grass3.GetComponent<SpriteRenderer>().sortingOrder = currentLayerMax + 1;
            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().grass4.GetComponent<SpriteRenderer>().sortingOrder = currentLayerMax + 1;

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().bloodPuddle.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = currentLayerMax - 1;

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().proxMine.GetComponent<SpriteRenderer>().sortingOrder = currentLayerMax + 5;

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().SupplyCrate.GetComponent<SpriteRenderer>().sortingOrder = currentLayerMax + 4;

            // Part1 gets the first row. Part2 gets indexes strictly above Length − width. For
            // width 3 and 19 cells, Part1 is {0, 1, 2} and Part2 is {17, 18}.
            if (i < width)
            {
                this.allEndPointsLocationNumbers.Add(i);

                this.allEndPointsLocationNumbersPart1.Add(i);
            }
            else if (i > this.allMapCellsSaveFormat.Length - width && i < this.allMapCellsSaveFormat.Length)
            {
                this.allEndPointsLocationNumbers.Add(i);

                this.allEndPointsLocationNumbersPart2.Add(i);
            }

            // Counts the cells seen in the current row. When it reaches rowCounter, the row is
            // finished and the next index i + 1 starts a new row.
            counterSpawnLocation++;

            //If we are going up
            if (goingUp)
            {
                //Upside-Regular
                if (counterSpawnLocation == rowCounter)
                {

                    // On the upper half, each row end adds the next row's first cell to Part4.
                    // After the first row, it also adds the row's last cell to Part3. For width 3
                    // this gives Part4 {3, 7, 12} and Part3 {6, 11}.
                    if (helpExtremes == 0)
                    {
                        this.allEndPointsLocationNumbers.Add(i + 1);

                        this.allEndPointsLocationNumbersPart4.Add(i + 1);
                    }
                    else
                    {
                        this.allEndPointsLocationNumbers.Add(i);

                        this.allEndPointsLocationNumbersPart3.Add(i);

                        this.allEndPointsLocationNumbers.Add(i + 1);

                        this.allEndPointsLocationNumbersPart4.Add(i + 1);
                    }

                    helpExtremes++;

                    currentLayerMax = currentLayerMax - 20;

                    counterSpawnLocation = 0;

                    //Start going down
                    if (rowCounter == (width * 2 - 1))
                    {
                        // The widest row ends the upper half, and the next row is one cell
                        // shorter.
                        goingUp = false;
                        rowCounter--;
                    }
                    else
                    {
                        rowCounter++;
                    }
                }
             

            }
            //Downside-Regular
            else if(counterSpawnLocation == rowCounter)
            {
                // On the lower half, each row end adds its last cell to Part5 and the next row's
                // first cell to Part6. The final row is skipped once helpExtremes reaches
                // 2·width−2. For width 3 this gives Part5 {15} and Part6 {16}.
                if (helpExtremes < width * 2 - 2)
                {
                    this.allEndPointsLocationNumbers.Add(i);

                    this.allEndPointsLocationNumbersPart5.Add(i);

                    this.allEndPointsLocationNumbers.Add(i + 1);

                    this.allEndPointsLocationNumbersPart6.Add(i + 1);

                }
                helpExtremes++;
                currentLayerMax = currentLayerMax - 20;

                counterSpawnLocation = 0;

                rowCounter--;
            }

            
        }
        
    }

    /// <summary>
    /// Randomises each tile for a new map. It sets vegetation sprite index 0 or 1 with a random
    /// horizontal flip. With a 1 in 6 chance it adds an overlay sprite, index 3 to 7. It then
    /// generates grass, and with a 1 in 4 chance a forest.
    /// </summary>
    private void GenerateBaseGrassland()
    {
        for (int i = 0; i < this.transform.childCount; i++)
        {
            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().sprite = vegetationSprites[Random.Range(0, 2)];

            if (Random.Range(0, 2) == 0)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().flipX = true;
            }
            else
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().flipX = false;
            }

            if (Random.Range(0, 6) == 0)
            {

                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexOnTile.SetActive(true);

                // Indexes 3 to 7 mean vegetationSprites needs at least eight entries.
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexOnTile.GetComponent<SpriteRenderer>().sprite = vegetationSprites[Random.Range(3, 8)];

                if (Random.Range(0, 2) == 0)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexOnTile.GetComponent<SpriteRenderer>().flipX = true;
                }
                else
                {
                    this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexOnTile.GetComponent<SpriteRenderer>().flipX = false;
                }
            }

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().GenerateGrass();


            // The stone roll happens only when the forest roll fails, so a tile becomes stone with
            // a chance of 3/4 × 1/40. The centre index Length / 2 is excluded because the first
            // player group is placed there.
            if (Random.Range(0, 4) == 0)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().GenerateForest();
            }
            else if (Random.Range(0,40) == 0 && i != (this.allMapCellsSaveFormat.Length)/2)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().GenerateStone(true);
            }
          

        }
        
    }


    /// <summary>
    /// Repeats the random cosmetic steps of GenerateBaseGrassland, then applies the saved string
    /// for each cell and rebuilds the visuals that its flags call for. Roads go into listOfRoads,
    /// and roads flagged as ends also go into listOfRoadsEnds. After the loop, SetRoadTiles runs on
    /// the complete road lists, and then the saved locations and temporary locations are restored
    /// in list order.
    /// </summary>
    private void GenerateBaseGrasslandWithLoadInfo()
    {
        for (int i = 0; i < this.transform.childCount; i++)
        {
            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().sprite = vegetationSprites[Random.Range(0, 2)];

            if (Random.Range(0, 2) == 0)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().flipX = true;
            }
            else
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().flipX = false;
            }

            if (Random.Range(0, 6) == 0)
            {

                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexOnTile.SetActive(true);

                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexOnTile.GetComponent<SpriteRenderer>().sprite = vegetationSprites[Random.Range(3, 8)];

                if (Random.Range(0, 2) == 0)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexOnTile.GetComponent<SpriteRenderer>().flipX = true;
                }
                else
                {
                    this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hexOnTile.GetComponent<SpriteRenderer>().flipX = false;
                }
            }

            this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().GenerateGrass();

            // Must come before the checks below, because they read the flags this call sets.
            this.SetTileFromTheString(this.gameObject.transform.GetChild(i).gameObject, allMapCellsSaveFormat[i]);

            if (this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().IsForest)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().GenerateForest();
            }

            if (this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().IsMountain)
            {
                // The load path calls GenerateStone with false, whereas new maps call it with
                // true.
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().GenerateStone(false);
            }

            if (this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().wasForest)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().GenerateAncientForest();
            }

            if (this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hasProxMine)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().proxMine.SetActive(true);
            }

            if (this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().IsRoad)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().road.SetActive(true);

                this.listOfRoads.Add(this.gameObject.transform.GetChild(i).gameObject);

                // Cracks are re-rolled on each load with a 1 in 6 chance, using cracksSprites
                // index 0 to 2, so they are not restored from the save.
                if (Random.Range(0,6) == 0)
                {
                    this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().roadCrack.SetActive(true);

                    this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().roadCrack.GetComponent<SpriteRenderer>().sprite = this.cracksSprites[Random.Range(0,3)];
                }

                if (this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().IsRoadEnd)
                {
                    this.listOfRoadsEnds.Add(this.gameObject.transform.GetChild(i).gameObject);
                }
            }

            if (this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().hasSupplyCrate)
            {
                this.gameObject.transform.GetChild(i).GetComponent<WalkableNodeCell>().SupplyCrate.SetActive(true);
            }

        }

        this.SetRoadTiles();


        for (int locationIndex = 0; locationIndex < allLocationsSaveFormat.Count; locationIndex++)
        {
            this.SetLocationObjectsFromTheString(allLocationsSaveFormat[locationIndex], locationIndex);
        }

        for (int tempLocationIndex = 0; tempLocationIndex < allTempLocationsSaveFormat.Count; tempLocationIndex++)
        {
            this.SetTempLocationObjectsFromTheString(allTempLocationsSaveFormat[tempLocationIndex], tempLocationIndex);
        }

        

    }

    /// <summary>
    /// Parses one semicolon-separated cell record into flags. Fields 0 to 4 are walkable, road,
    /// road end, location and temp location. Field 5 hides the fog when it is True. Field 6 is the
    /// terrain code. Field 7 is usefullValue, field 8 the proximity mine and field 9 the supply
    /// crate. A record with fewer than seven fields throws IndexOutOfRangeException.
    /// </summary>
    private void SetTileFromTheString(GameObject thisTile, string thisStringInfo)
    {
        string[] values = thisStringInfo.Split(';');

        // Matching is exact and case-sensitive against "True", which is what bool.ToString
        // produces. Any other text, including "true", reads as false.
        if (values[0].Equals("True"))
        {
            thisTile.GetComponent<WalkableNodeCell>().IsWalkable = true;
        }
        else
        {
            thisTile.GetComponent<WalkableNodeCell>().IsWalkable = false;
        }

        if (values[1].Equals("True"))
        {
            thisTile.GetComponent<WalkableNodeCell>().IsRoad = true;
        }
        else
        {
            thisTile.GetComponent<WalkableNodeCell>().IsRoad = false;
        }

        if (values[2].Equals("True"))
        {
            thisTile.GetComponent<WalkableNodeCell>().IsRoadEnd = true;
        }
        else
        {
            thisTile.GetComponent<WalkableNodeCell>().IsRoadEnd = false;
        }

        if (values[3].Equals("True"))
        {
            thisTile.GetComponent<WalkableNodeCell>().IsLocation = true;
        }
        else
        {
            thisTile.GetComponent<WalkableNodeCell>().IsLocation = false;
        }

        if (values[4].Equals("True"))
        {
            thisTile.GetComponent<WalkableNodeCell>().IsTempLocation = true;
        }
        else
        {
            thisTile.GetComponent<WalkableNodeCell>().IsTempLocation = false;
        }

        if (values[5].Equals("True"))
        {
            thisTile.GetComponent<WalkableNodeCell>().fogHex.SetActive(false);
        }
        else
        {
            thisTile.GetComponent<WalkableNodeCell>().fogHex.SetActive(true);
        }

        int parsedValue = 0;
        int terrainType = 0;

        // These four flags are cleared before the terrain code is applied, so at most one of them
        // ends up set. wasForest is not cleared here, and code 4 only sets it.
        thisTile.GetComponent<WalkableNodeCell>().IsForest = false;
        thisTile.GetComponent<WalkableNodeCell>().IsWater = false;
        thisTile.GetComponent<WalkableNodeCell>().IsMountain = false;
        thisTile.GetComponent<WalkableNodeCell>().IsHighGround = false;

        // An unparsable terrain value leaves terrainType at 0, so the switch marks the tile as forest.
        // Any number outside 0..4 sets no terrain flag.
        if (int.TryParse(values[6], out parsedValue))
        {
            terrainType = parsedValue;
        }
        else
        {
            parsedValue = -1;
        }

     
        switch (terrainType)
        {
         
            case 0:
                thisTile.GetComponent<WalkableNodeCell>().IsForest = true;
                break;

            case 1:
                thisTile.GetComponent<WalkableNodeCell>().IsWater = true;
                break;

            case 2:
                thisTile.GetComponent<WalkableNodeCell>().IsMountain = true;
                break;

            case 3:
                thisTile.GetComponent<WalkableNodeCell>().IsHighGround = true;
                break;

            case 4:
                thisTile.GetComponent<WalkableNodeCell>().wasForest = true;
                break;

        }

        // Fields 7 to 9 are optional. When one is absent, or field 7 is not a number, the cell
        // keeps its current value. For example, "True;False;False;False;False;True;2;5" gives a
        // walkable mountain with fog hidden and usefullValue 5, and leaves mine and crate as they
        // were.
        if (values.Length > 7 && int.TryParse(values[7],out parsedValue))
        {
            thisTile.GetComponent<WalkableNodeCell>().usefullValue = parsedValue;
        }

        if (values.Length > 8)
        {
            if (values[8].Equals("True"))
            {
                thisTile.GetComponent<WalkableNodeCell>().hasProxMine = true;
            }
            else
            {
                thisTile.GetComponent<WalkableNodeCell>().hasProxMine = false;
            }
        }

        if (values.Length > 9 )
        {
            if (values[9].Equals("True"))
            {
                thisTile.GetComponent<WalkableNodeCell>().hasSupplyCrate = true;
            }
            else
            {
                thisTile.GetComponent<WalkableNodeCell>().hasSupplyCrate = false;
            }
        }
    }
}
