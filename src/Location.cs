using System.Collections;
using System.Collections.Generic;
using Gamelogic.Grids;
using UnityEngine;
using Gamelogic;
using TMPro;
using Random = UnityEngine.Random;

/// <summary>
/// All state is held in instance fields, so every hex with this component keeps its own stock,
/// buildings, inventory and workshop jobs; only the nested enum and constant holders are shared.
/// </summary>
public class Location : MonoBehaviour
{
    /// <summary>
    /// The location type numbers that GetTypeOfLocation gives (SetCorrectInfoForUI). No location of
    /// this map is an abandoned vehicle, a plain encampment or a farm (vehicles and farms are
    /// temporary places), so those three match none.
    /// </summary>
    public enum LocationType
    {
        /// <summary>
        /// The values match the numbers stored in typeOfLocation: 0 is the city branch of
        /// SetTypeOfLocation, 3 and 4 the research center and military base, 5 and 9 the player and
        /// non-player encampments, 10 the airport. Types 1, 2, 6, 7 and 8 have no member here, so
        /// the code that handles them compares bare numbers.
        /// </summary>
        City = 0,
        ResearchCenter = 3,
        Military_Base = 4,
        PlayerEncampment = 5,
        NPCEncampment = 9,
        Airport = 10,
        AbandonedVehicle = 11,
        Encampment = 12,
        Farm = 13
    }

    /// <summary>
    /// Location types of the exploration dropdowns, in the order of the dropdown children 2 to 9.
    /// </summary>
    public static class TypeOfLocation
    {
        /// <summary>
        /// These numbers are a separate scale from typeOfLocation: street is 3 here, while 3 in
        /// typeOfLocation is the research center, so the two must not be mixed.
        /// </summary>
        public const int city = 0;
        public const int subway = 1;
        public const int industry = 2;
        public const int street = 3;
        public const int mall = 4;
        public const int office = 5;
        public const int hospital = 6;
        public const int school = 7;
    }

    /// <summary>
    /// Encampment building numbers, as GetHasThisBuilding takes them.
    /// </summary>
    public static class PlaceTypeBuilding
    {
        /// <summary>
        /// Index 1 of hasThisBuilding: UpdateLineOfSight counts it as one of the three sight
        /// buildings (0, 1 and 2), and RefreshEncampmentBuildings shows LocationEncampment child 5
        /// for it.
        /// </summary>
        public const int placeTypeBuildingObservationPost = 1; // Watch Tower
    }

    public GameObject characterGroupBelongs;
    /// <summary>
    /// Label object above the hex, whose children are reached by index: 4 is the type icon
    /// SpriteRenderer, 5 the name TextMeshPro, 7 the defense-points TextMeshPro and 8 the marker
    /// for a group inside. Children 1, 3, 6 and 7 are shown only for encampments (types 5 and 9).
    /// Reordering these children in the prefab breaks every GetChild call below.
    /// </summary>
    public GameObject informationUI;
    /// <summary>
    /// Main sprite of the hex: SetTypeOfLocation swaps its sprite by type and hides it for
    /// non-player encampments, and its child 0 is the extra layer shown only for power plants.
    /// </summary>
    public GameObject LocationObject;
    /// <summary>
    /// Root of the encampment visuals; children 0 to 18 stand for buildings and houses.
    /// RefreshEncampmentBuildings and the parameterless SetEncampmentLevel switch them on,
    /// SetSortingLayerOnEncampment orders them and the sight methods tint them. Children 14 and 15
    /// each carry two sub-objects that the electric fence methods toggle.
    /// </summary>
    public GameObject LocationEncampment;
    /// <summary>
    /// The three hit effects are switched on one after another, 0.1 s apart, by
    /// SetHitEffectsRunning.
    /// </summary>
    public GameObject HitEffect1;
    public GameObject HitEffect2;
    public GameObject HitEffect3;
    /// <summary>
    /// Their active state doubles as a raid flag: GetRaided, DamageRandomBuildings and
    /// RaidAnNPCEncampment switch all of them on. CheckIfItWasRaided treats any active one as a
    /// pending raid and then switches all of them off.
    /// </summary>
    public GameObject[] RaidedEffects;
    public GameObject constructionEffect;
    public GameObject CallEffect;
    /// <summary>
    /// The rescue plane's parked pose is local (0.1, 9.2) at scale 0.5 with child 0 at (0, -5, 0).
    /// The arrival coroutine ends in that pose, and SetTypeOfLocation restores it when the airport
    /// is set up again.
    /// </summary>
    public GameObject PlaneRescue;
    /// <summary>
    /// The rescue chopper's parked pose is local (-21, 90, 0). SetTypeOfLocation uses it,
    /// ChopperArriveAnimation ends there and ChopperEvacuationDeparture starts from it.
    /// </summary>
    public GameObject ChopperRescue;
    /// <summary>
    /// Grid coordinate of this location. It is used to look up the character group standing here
    /// and the neighbouring hexes that isUnderAttack checks.
    /// </summary>
    public PointyHexPoint myPointyHexPoint;
    public Sprite[] typeOfLocationSprites; //0-City,1-Gas Station,2-Town,3-Research Center,4-Military Base,5-Player Encampment
    public Sprite[] typeOfPopulationSprites;
    /// <summary>
    /// Doubles as a variant index: for towns (type 2) it picks townSprites and one of three names
    /// (0 to 2), and for factories (type 8) one of two names (0 or 1). For encampments it sets how
    /// many buildings the parameterless SetEncampmentLevel shows. IncreaseEncampmentLevel caps it
    /// at 5.
    /// </summary>
    private int encampmentLevel;
    /// <summary>
    /// Starts empty. SetCorrectInfoForUI fills it with the localized default the first time a
    /// player encampment is set up, and that stored text is what GetObjectInSaveFormat writes.
    /// </summary>
    private string campName="";
    private int pillageCounter;
    /// <summary>
    /// Starts at -1 and is only stored, returned and saved by this class;
    /// UpdateReputationOfGroupOwner takes its own index argument instead of reading this field.
    /// </summary>
    private int groupNameAndFlagAssociatedWithEncampment= -1;
    private int questNumber;
    public int spawnNewGroupCounter;
    /// <summary>
    /// The six stock counters. AddResourceToLocation, AddScrappedItem, SetFullStock and the
    /// Return...Cost methods raise them. SpendResources and GetRaided lower them with a floor of 0,
    /// while the Subtract... methods decrement by one with no lower bound.
    /// </summary>
    private int currentWoodStored;
    private int currentConstructionMaterialsStored;
    private int currentToolsStored;
    private int currentMechanicPiecesStored;
    private int currentCircuitsStored;
    private int currentAdvancedToolsStored;
    
    //Exploring
    private float locationArea1Explored;
    /// <summary>
    /// Together with locationArea1Explored above, these are per-area progress values used by
    /// IsAlreadyExplored, IncreaseExploredAreas and GetPercentageOfExploredLocation. The city uses
    /// four of them, the town three, the gas station one and every other explorable type two.
    /// </summary>
    private float locationArea2Explored;
    private float locationArea3Explored;
    private float locationArea4Explored;
    /// <summary>
    /// Progress of the airport action, area 19, which IncreaseExploredAreas raises by 0.2 per call.
    /// CheckForEvacuationPlaneEventEnding clamps it to 100, and from 100 on SetTypeOfLocation shows
    /// the second airport sprite.
    /// </summary>
    private float locationActionPercentage;
    
    //Encampment private vars
    private bool[] hasThisBuilding=new bool[16];
    /// <summary>
    /// The 16-slot arrays here are parallel and indexed by building number, the same index as
    /// hasThisBuilding. This one is the live condition and starts equal to the maximum in
    /// buildingCondition; SetCurrentBuildingCondition keeps it between 0 and that maximum.
    /// </summary>
    private int[] buildingCurrentCondition=new int[16]{100,80,600,200,150,300,80,50,150,100,100,100,100,100,100,100};
    /// <summary>
    /// Maximum condition per building. Slot 3 is the only one changed at run time:
    /// UpdateEncampmentDefense raises it to 500 once hasConcreteWall is set.
    /// </summary>
    private int[] buildingCondition=new int[16]{100,80,600,200,150,300,80,50,150,100,100,100,100,100,100,100};
    /// <summary>
    /// One int per building, stored, returned and saved exactly as callers give it.
    /// </summary>
    private int[] isBuildingThisBuilding=new int[16];
    /// <summary>
    /// Full build time per building. currentTimesBuildings below starts at the same values and
    /// holds the remaining time that callers set and that the save string keeps.
    /// </summary>
    private int[] timesToFinishBuilding=new int[16]{24,44,70,50,84,120,80,36,150,96,120,120,120,120,120,84};
    private int[] currentTimesBuildings=new int[16]{24,44,70,50,84,120,80,36,150,96,120,120,120,120,120,84};
    /// <summary>
    /// Cached sum of the conditions of buildings 3, 4 and 5. UpdateEncampmentDefense and
    /// GetEncampmentDefense recompute it, and SetDefensePoints overwrites it until the next
    /// recompute.
    /// </summary>
    private int currentDefensePoints;
    private int currentPopulation;
    /// <summary>
    /// Number of sight buildings 0, 1 and 2 present, from 0 to 3.
    /// </summary>
    private int currentLineOfSigh;
    /// <summary>
    /// Three workshop slots for crafting, upgrading and medicine. Null means the slot is empty,
    /// which GetLocationWorkshopInfo writes as ID 0.
    /// </summary>
    private Item currentItemBeingCrafted;
    private Item currentItemBeingUpgrade;
    private Item currentMedBeingCrafted;
    /// <summary>
    /// Full job length, copied from the item's GetTimeToMake when a job starts or is loaded; the
    /// currentTimeToFinish fields below hold the remaining time.
    /// </summary>
    private int timesToFinishItemBeingCrafted;
    private int timesToFinishItemBeingUpgrad;
    private int timesToFinishMedBeingCrafted;
    private int currentTimeToFinishCrafting;
    private int currentTimeToFinishUpgrade;
    private int currentTimeToFinishMedCraft;
    /// <summary>
    /// Items stored at this location. SortInventoryBy and RemoveAdvancedRadioTowerItems assign a
    /// new list object, so a reference taken earlier from GetItemsInInventory no longer tracks the
    /// inventory after those calls.
    /// </summary>
    private List<Item> itemsInInventory=new List<Item>();
    /// <summary>
    /// Both managers are found by tag in Awake and are needed by nearly every method that touches
    /// visuals, quests or the grid.
    /// </summary>
    private MapGenerator mapGenerator;
    private GameManager gameManager;
    //Location Taxonomy
    private int typeOfLocation;

    /// <summary>
    /// isEletricFenceOn decides whether RefreshEncampmentBuildings turns the fence sub-objects on
    /// or off. isRadioOn and isEletricFenceOn are the third and fourth fields of the save string.
    /// </summary>
    public bool isRadioOn;
    public bool isEletricFenceOn;
    public bool isPowered;
    public bool isAutoCraftOn;
    /// <summary>
    /// Upgrade flags. The advanced radio tower picks the second radio tower sprite. The concrete
    /// wall switches the wall sprites and raises the wall's maximum condition. The concrete houses
    /// switch the house sprites. All three are saved.
    /// </summary>
    private bool hasAdvancedRadioTower;
    private bool hasConcreteWall;
    private bool hasConcreteHouses;
    /// <summary>
    /// Only stores the level. The parameterless SetEncampmentLevel is what shows the matching
    /// buildings, and SetTypeOfLocation reads the level for town sprites, so set it before those
    /// calls.
    /// </summary>
    public void SetEncampmentLevel(int newValue)
    {
        encampmentLevel = newValue;
    }
    public int GetEncampmentLevel()
    {
        return encampmentLevel;
    }
    public int GetPillageCounter()
    {
        return pillageCounter;
    }

    public void SetPillageCounter(int value)
    {
        pillageCounter = value;
    }
    /// <summary>
    /// Set by each per-type Set method: false only for the player encampment and true for every
    /// other type.
    /// </summary>
    public bool IsLootable { get; set; }
    /// <summary>
    /// Written as the second field of the save string and otherwise only carried by this class.
    /// </summary>
    public int locationPosition { get; set; }

    public void SetQuest(int questNumberNew)
    {
        questNumber = questNumberNew;
    }

    public int GetQuestNumber()
    {
        return questNumber;
    }

    /// <summary>
    /// The label is updated at once only for a player encampment (type 5). For other types the name
    /// is just stored; case 5 of SetCorrectInfoForUI later shows a non-empty campName instead of
    /// the default.
    /// </summary>
    public void SetCampName(string newName)
    {
        campName = newName;

        if (typeOfLocation == 5)
        {
            informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = campName;
        }
    }

    public string GetCampName()
    {
        return campName;
    }

    public int GetGroupNameAndFlagIDAssociated()
    {
        return this.groupNameAndFlagAssociatedWithEncampment;
    }

    public void SetGroupNameAndFlagIDAssociated(int value)
    {
        this.groupNameAndFlagAssociatedWithEncampment = value;
    }

    public void SetWoodValue(int value)
    {
        currentWoodStored = value;
    }

    /// <summary>
    /// Decrements by one with no lower bound, unlike SpendResources, which stops each stock at 0.
    /// </summary>
    public void SubtractWood()
    {
        currentWoodStored--;
    }

    public void SetConstructionMaterialsValue(int value)
    {
        currentConstructionMaterialsStored = value;
    }
    public void SubtractConstructionMaterials()
    {
        currentConstructionMaterialsStored--;
    }
    public void SetToolsValue(int value)
    {
        currentToolsStored = value;
    }
    public void SubtractTools()
    {
        currentToolsStored--;
    }
    public void SetMechanicPiecesValue(int value)
    {
        currentMechanicPiecesStored = value;
    }
    public void SubtractMechanicPieces()
    {
        currentMechanicPiecesStored--;
    }
    public void SetCircuitsValue(int value)
    {
        currentCircuitsStored = value;
    }
    public void SubtractCircuits()
    {
        currentCircuitsStored--;
    }
    public void SetAdvancedToolsValue(int value)
    {
        currentAdvancedToolsStored = value;
    }
    public void SubtractAdvancedTools()
    {
        currentAdvancedToolsStored--;
    }

    //Exploring
    public float GetLocation1ExploredValue()
    {
        return locationArea1Explored;
    }

    public void SetLocationArea1Explored(float value)
    {
        locationArea1Explored = value;
    }
    public float GetLocation2ExploredValue()
    {
        return locationArea2Explored;
    }

    public void SetLocationArea2Explored(float value)
    {
        locationArea2Explored = value;
    }
    public float GetLocation3ExploredValue()
    {
        return locationArea3Explored;
    }

    public void SetLocationArea3Explored(float value)
    {
        locationArea3Explored = value;
    }
    public float GetLocation4ExploredValue()
    {
        return locationArea4Explored;
    }

    public void SetLocationArea4Explored(float value)
    {
        locationArea4Explored = value;
    }
    public float GetLocationActionPercentage()
    {
        return locationActionPercentage;
    }

    public void SetLocationActionPercentage(float value)
    {
        locationActionPercentage = value;
    }

    //Encampment get set info 
    public void SetDefensePoints(int newValue)
    {
        currentDefensePoints = newValue;
    }

    public int GetDefensePoints()
    {
        return currentDefensePoints;
    }

    /// <summary>
    /// The index must be 0 to 15. This only flips the flag, so RefreshEncampmentBuildings has to
    /// run afterwards to show the sprite and recompute sight and defense.
    /// </summary>
    public void SetHasThisBuilding(int indexToGet, bool value)
    {
        hasThisBuilding[indexToGet] = value;
    }
    
    public bool GetHasThisBuilding(int indexToGet)
    {
        return hasThisBuilding[indexToGet];
    }
    /// <summary>
    /// Returns the array itself, not a copy, so writes made by the caller change this location's
    /// buildings directly.
    /// </summary>
    public bool[] GetHasThisBuildingList()
    {
        return hasThisBuilding;
    }
    public int GetCurrentBuildingCondition(int indexToGet)
    {
        return buildingCurrentCondition[indexToGet];
    }

    /// <summary>
    /// Despite the setter name, the argument is subtracted: a positive value damages and a negative
    /// value repairs. The result is clamped to 0 and to buildingCondition. For example, slot 3 at
    /// 150 with -80 gives 230, which is clamped to its maximum of 200.
    /// </summary>
    public void SetCurrentBuildingCondition(int indexToGet, int damageToTake)
    {
        buildingCurrentCondition[indexToGet] = buildingCurrentCondition[indexToGet] - damageToTake;
        if (buildingCurrentCondition[indexToGet] < 0)
        {
            buildingCurrentCondition[indexToGet] = 0;
        }

        if (buildingCurrentCondition[indexToGet] > buildingCondition[indexToGet])
        {
            buildingCurrentCondition[indexToGet] = buildingCondition[indexToGet];
        }
    }
    
    public int GetBuildingCondition(int indexToGet)
    {
        return buildingCondition[indexToGet];
    }

    public void SetIsBuildingThisBuilding(int indexToGet, int newValue)
    {
        isBuildingThisBuilding[indexToGet] = newValue;
    }
    public int GetIsBuildingThisBuilding(int index)
    {
        return isBuildingThisBuilding[index];
    }
    public int GetTimesToFinishBuilding(int indexToGet)
    {
        return timesToFinishBuilding[indexToGet];
    }
    
    public int GetCurrentTimesBuildings(int indexToGet)
    {
        return currentTimesBuildings[indexToGet];
    }

    /// <summary>
    /// Overwrites the remaining build time; in this class only this method and
    /// SetCurrentTimesBuildingsAll change it.
    /// </summary>
    public void SetCurrentTimesBuildings(int indexToGet, int newValue)
    {
        currentTimesBuildings[indexToGet] = newValue;
    }

    public Item GetItemBeingCrafted()
    {
        return currentItemBeingCrafted;
    }

    /// <summary>
    /// Only stores the item. SetCraftTimesAccordingToItem must follow to start its timers from the
    /// item's GetTimeToMake.
    /// </summary>
    public void SetItemBeingCrafted(Item newItem)
    {
        currentItemBeingCrafted = newItem;
    }
    
    public Item GetItemBeingUpgrade()
    {
        return currentItemBeingUpgrade;
    }

    public void SetItemBeingUpgrade(Item newItem)
    {
        currentItemBeingUpgrade = newItem;
    }
    
    public Item GetMedBeingCrafted()
    {
        return currentMedBeingCrafted;
    }

    public void SetMedBeingCrafted(Item newItem)
    {
        currentMedBeingCrafted = newItem;
    }
    public int GetCurrentTimeToFinishCrafting()
    {
        return currentTimeToFinishCrafting;
    }
    /// <summary>
    /// Counts the crafting timer down by toSubtract and floors it at 0; for example, 5 remaining
    /// minus 8 gives 0, not -3.
    /// </summary>
    public void SetCurrentTimeToFinishCrafting(int toSubtract)
    {
        currentTimeToFinishCrafting -= toSubtract;
        if (currentTimeToFinishCrafting<0)
        {
            currentTimeToFinishCrafting = 0;
        }
    }
    public int GetCurrentTimeToFinishUpgrade()
    {
        return currentTimeToFinishUpgrade;
    }
    public int GetCurrentTimeToFinishMed()
    {
        return currentTimeToFinishMedCraft;
    }
    /// <summary>
    /// Same countdown as crafting, applied to the medicine timer.
    /// </summary>
    public void SetCurrentTimeToFinishCraftingMed(int toSubtract)
    {
        currentTimeToFinishMedCraft -= toSubtract;
        if (currentTimeToFinishMedCraft<0)
        {
            currentTimeToFinishMedCraft = 0;
        }
    }

    /// <summary>
    /// Stores the type only. SetTypeOfLocation must follow to build the sprite, label and
    /// population for it.
    /// </summary>
    public void SetLocationType(int value)
    {
        typeOfLocation = value;
    }
    public bool GetHasAdvancedRadioTower()
    {
        return hasAdvancedRadioTower;
    }

    public void SetHasAdvancedRadioTower(bool value)
    {
        hasAdvancedRadioTower = value;
    }

    public bool GetHasConcreteWall()
    {
        return hasConcreteWall;
    }

    public void SetHasConcreteWall(bool value)
    {
        hasConcreteWall = value;
    }

    public bool GetHasConcreteHouses()
    {
        return hasConcreteHouses;
    }

    public void SetHasConcreteHouses(bool value)
    {
        hasConcreteHouses = value;
    }

    private int spikedWallKills;
    private int trapsKills;
    private int electricFenceKills;
    public void SetSpikedKills(int newValue)
    {
        spikedWallKills = newValue;
    }
    public int GetSpikedWallKills()
    {
        return spikedWallKills;
    }
    
    public void SetTrapKills(int newValue)
    {
        trapsKills = newValue;
    }
    public int GetTrapKills()
    {
        return trapsKills;
    }
    public void SetElectricFenceKills(int newValue)
    {
        electricFenceKills = newValue;
    }
    public int GetElectricFenceKills()
    {
        return electricFenceKills;
    }

    /// <summary>
    /// Checks building slot 9 only; the public isPowered field plays no part in the answer.
    /// </summary>
    public bool GetIsPoweredEncampment()
    {
        if (GetHasThisBuilding(9))
        {
            return true; //9 is power plant
        }

        return false;
    }

    public List<Item> GetItemsInInventory()
    {
        return itemsInInventory;
    }
    
    /// <summary>
    /// Caches the two managers by tag when the component awakes. Everything that touches
    /// mapGenerator or gameManager, including the type setup, needs objects tagged "generator" and
    /// "manager" to exist by then.
    /// </summary>
    public void Awake()
    {
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    /// <summary>
    /// Building 15 is the water tower slot, shown as LocationEncampment child 18, and 14 the radio
    /// tower slot, shown as child 6.
    /// </summary>
    public bool HasWaterTower()
    {
        return hasThisBuilding[15];
    }
    public bool HasRadioTower()
    {
        return hasThisBuilding[14];
    }
    public int GetTypeOfLocation()
    {
        return typeOfLocation;
    }

    /// <summary>
    /// Every per-type Set method follows the same pattern: set IsLootable, then call
    /// SetCorrectInfoForUI with the type number, which also stores that number in typeOfLocation.
    /// </summary>
    public void SetCity()
    {
        IsLootable = true;
        SetCorrectInfoForUI(0);
    }
    
    public void SetGasStation()
    {
        IsLootable = true;
        SetCorrectInfoForUI(1);
    }
    public void SetTown()
    {
        IsLootable = true;
        SetCorrectInfoForUI(2);
    }
    public void SetResearchCenter()
    {
        IsLootable = true;
        SetCorrectInfoForUI(3);
    }
    public void SetMilitaryBase()
    {
        IsLootable = true;
        SetCorrectInfoForUI(4);
    }

    /// <summary>
    /// Besides the label, this shows LocationObject child 0 and draws it and its own child one
    /// sorting step above the main sprite so they are not covered by it. LocationOutOfSight and
    /// LocationInSight hide and show this child again for type 6.
    /// </summary>
    public void SetPowerPlant()
    {
        IsLootable = true;
        SetCorrectInfoForUI(6);
        LocationObject.transform.GetChild(0).gameObject.SetActive(true);
        LocationObject.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = LocationObject.GetComponent<SpriteRenderer>().sortingOrder+1;
        LocationObject.transform.GetChild(0).GetChild(0).GetComponent<Renderer>().sortingOrder = LocationObject.GetComponent<SpriteRenderer>().sortingOrder+1;
    }
    public void SetPrison()
    {
        IsLootable = true;
        SetCorrectInfoForUI(7);
    }
    public void SetIndustrialFactory()
    {
        IsLootable = true;
        SetCorrectInfoForUI(8);
    }

    public void SetAirport()
    {
        IsLootable = true;
        SetCorrectInfoForUI(10);
    }
    
    public void SetPlayerEncampment()
    {
        IsLootable = false;
        SetCorrectInfoForUI(5);
    }

    /// <summary>
    /// Calls the parameterless SetEncampmentLevel, so encampmentLevel must already hold the right
    /// level for the matching set of buildings to appear.
    /// </summary>
    public void SetNonPlayEncampment()
    {
        IsLootable = true;
        SetCorrectInfoForUI(9);
        SetEncampmentLevel();
    }
    /// <summary>
    /// True for city, town, research center, military base, power plant and airport (0, 2, 3, 4, 6,
    /// 10). Gas station, prison, factory and both encampments return false.
    /// </summary>
    public bool IsHighScoreLocation()
    {
        if (typeOfLocation == 0 || typeOfLocation == 2 || typeOfLocation == 3 || typeOfLocation == 4 || typeOfLocation == 6 ||
            typeOfLocation == 10)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The parameter shadows the field, so the first line is what stores the new type, and the
    /// switch then reads the parameter. Each case writes the name for language 0, 1 or 2 into
    /// informationUI child 5; any other language leaves the text as it was. It also sets the child
    /// 4 icon from typeOfLocationSprites at the type index. A number outside 0 to 10 matches no
    /// case, and only the encampment children are hidden.
    /// </summary>
    private void SetCorrectInfoForUI(int typeOfLocation)
    {
        this.typeOfLocation = typeOfLocation;
        
        switch (typeOfLocation)
        {
            case 0:
                if (gameManager.GetLanguage() == 0)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "New Hope City";
                }

                if (gameManager.GetLanguage() == 1)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Nueva Esperanza Ciudad ";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Nova Esperança Cidade";
                }
                
                // Only types 0 to 4 set a population; the city gets a fixed number and the others
                // keep whatever value was there.
                currentPopulation = 1250646;
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                
                break;
            case 1:
                if (gameManager.GetLanguage() == 0)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Gas Station";
                }

                if (gameManager.GetLanguage() == 1)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Gasolinera";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Posto de Gasolina";
                }
                
                // The int overload of Random.Range excludes its upper bound, so this gives 20 to
                // 39; the 666 and 1337 calls below give 666 to 1336.
                currentPopulation = Random.Range(20, 40); 
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                break;
            case 2:
                // The town name depends on encampmentLevel: 0, 1 or 2 picks one of three names,
                // and any other level leaves the label unchanged while still setting icon and
                // population.
                if (encampmentLevel == 0)
                {
                    if (gameManager.GetLanguage() == 0)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Mercy Town";
                    }

                    if (gameManager.GetLanguage() == 1)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Pueblo de Misericordia";
                    }
                    if (gameManager.GetLanguage() == 2)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Vila da Misericordiosa";
                    }
                }

                if (encampmentLevel == 1)
                {
                    if (gameManager.GetLanguage() == 0)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Goodwinds";
                    }

                    if (gameManager.GetLanguage() == 1)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Goodwinds";
                    }
                    if (gameManager.GetLanguage() == 2)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Goodwinds";
                    }
                }

                if (encampmentLevel == 2)
                {
                    if (gameManager.GetLanguage() == 0)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Fairhaven Town";
                    }

                    if (gameManager.GetLanguage() == 1)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Pueblo de Fairhaven";
                    }
                    if (gameManager.GetLanguage() == 2)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Vila de Fairhaven";
                    }
                }
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                
                currentPopulation = Random.Range(666, 1337);
                
                break;
            case 3:
                if (gameManager.GetLanguage() == 0)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Research Center";
                }

                if (gameManager.GetLanguage() == 1)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Centro de Investigación";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Centro de Pesquisa";
                }
                currentPopulation = Random.Range(666, 1337);
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                break;
            case 4:
                if (gameManager.GetLanguage() == 0)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Military Base";
                }

                if (gameManager.GetLanguage() == 1)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Base Militar";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Base Militar";
                }
                currentPopulation = Random.Range(666, 1337);
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                break;
            case 5:
                // Enables the find-home button on the game manager whenever a player encampment is
                // set up.
                gameManager.ButtonFindHome.SetActive(true);
                // An empty name is replaced by the localized default and stored in campName, so
                // later calls and the save keep that text. A name set earlier through SetCampName
                // is shown unchanged.
                if (campName == "")
                {
                    if (gameManager.GetLanguage() == 0)
                    {
                        campName = "Encampment";
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text =
                            campName;
                    }

                    if (gameManager.GetLanguage() == 1)
                    {
                        campName = "Campamento";
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text =
                            campName;
                    }
                    if (gameManager.GetLanguage() == 2)
                    {
                        campName = "Acampamento";
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text =
                            campName;
                    }
                }
                else
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = campName;
                }
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                
                
                break;
            case 6:

                if (gameManager.GetLanguage() == 0)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Power Plant";
                }

                if (gameManager.GetLanguage() == 1)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Usina de Energía";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Usina Elétrica";
                }
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                break;
            case 7:

                if (gameManager.GetLanguage() == 0)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Prison";
                }

                if (gameManager.GetLanguage() == 1)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Prisión";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Prisão";
                }
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                break;
            case 8:
                // The factory name depends on encampmentLevel 0 or 1; other levels leave the label
                // as it was.
                if (encampmentLevel == 0)
                {
                    if (gameManager.GetLanguage() == 0)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Starline Works";
                    }

                    if (gameManager.GetLanguage() == 1)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Starline Works";
                    }
                    if (gameManager.GetLanguage() == 2)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Starline Works";
                    }
                }

                if (encampmentLevel == 1)
                {
                    if (gameManager.GetLanguage() == 0)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Manufacturing Corp";
                    }

                    if (gameManager.GetLanguage() == 1)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Manufacturing Corp";
                    }
                    if (gameManager.GetLanguage() == 2)
                    {
                        this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Manufacturing Corp";
                    }
                }

                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                
                break;
            case 9:
                // Non-player encampments get the generic localized name and reuse the player
                // encampment icon at index 5 instead of an icon of their own.
                GenerateNonPlayEncampmentInfo();
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite = typeOfLocationSprites[5];
                break;
            
            case 10:
                if (gameManager.GetLanguage() == 0)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "New Hope Airport";
                }

                if (gameManager.GetLanguage() == 1)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Aeropuerto de Nueva Esperanza";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    this.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Aeroporto da Nova Esperança";
                }
                this.informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite =
                    typeOfLocationSprites[typeOfLocation];
                break;
        }

        // Children 1, 3, 6 and 7 belong to encampments. For type 9 the else branch hides them
        // first and the next if shows them again, so the net result is shown for 5 and 9 and
        // hidden for every other type. Child 7 gets the cached defense points, which stay 0 until
        // UpdateEncampmentDefense or SetDefensePoints runs.
        if (typeOfLocation == 5)
        {
            informationUI.transform.GetChild(1).gameObject.SetActive(true);
            informationUI.transform.GetChild(3).gameObject.SetActive(true);
            informationUI.transform.GetChild(6).gameObject.SetActive(true);
            informationUI.transform.GetChild(7).gameObject.SetActive(true);
            informationUI.transform.GetChild(7).GetComponent<TextMeshPro>().text =
                currentDefensePoints.ToString();
        }
        else
        {
            informationUI.transform.GetChild(1).gameObject.SetActive(false);
            informationUI.transform.GetChild(3).gameObject.SetActive(false);
            informationUI.transform.GetChild(6).gameObject.SetActive(false);
            informationUI.transform.GetChild(7).gameObject.SetActive(false);
        }

        if (typeOfLocation == 9)
        {
            informationUI.transform.GetChild(1).gameObject.SetActive(true);
            informationUI.transform.GetChild(3).gameObject.SetActive(true);
            informationUI.transform.GetChild(6).gameObject.SetActive(true);
            informationUI.transform.GetChild(7).gameObject.SetActive(true);
            informationUI.transform.GetChild(7).GetComponent<TextMeshPro>().text =
                currentDefensePoints.ToString();
        }
    }

    /// <summary>
    /// Writes only the localized generic name. UpdateReputationOfGroupOwner later replaces it with
    /// the owning group's name from GetEncampmentNames.
    /// </summary>
    public void GenerateNonPlayEncampmentInfo()
    {
        if (gameManager.GetLanguage() == 0)
        {
            informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text =
                "Encampment";
        }
        if (gameManager.GetLanguage() == 1)
        {
            informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Campamento";
        }
        if (gameManager.GetLanguage() == 2)
        {
            informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "Acampamento";
            
        }
    }

    /// <summary>
    /// Rebuilds the visuals from the stored typeOfLocation, as set by SetLocationType or a load.
    /// Each branch calls the matching per-type Set method and then picks the LocationObject sprite
    /// from mapGenerator. Player encampments keep the current sprite, and non-player encampments
    /// hide LocationObject and show LocationEncampment instead.
    /// </summary>
    public void SetTypeOfLocation()
    {
        if (typeOfLocation == 0)
        {
            SetCity();
            LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.citySprites[0];
            // Restores the parked chopper when quest 7 is above 0 and quest 6 equals 5, using the
            // same pose that ChopperArriveAnimation ends in.
            if (gameManager.GetQuests()[7] > 0 && gameManager.GetQuests()[6] == 5) //chopper
            {
                ChopperRescue.transform.localPosition = new Vector3(-21, 90 , 0);
                ChopperRescue.SetActive(true);
            }
        }

        if (typeOfLocation == 1)
        {
            SetGasStation();
            LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.gasStationSprites[0];
        }
        if (typeOfLocation == 2)
        {
            SetTown();
            // encampmentLevel is the index into townSprites here, so it must be a valid index of
            // that array.
            LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.townSprites[encampmentLevel];
        }
        if (typeOfLocation == 3)
        {
            SetResearchCenter();
            LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.researchCenterSprite;
        }
        if (typeOfLocation == 4)
        {
            SetMilitaryBase();
            LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.militaryBaseSprite;

        }
        // No LocationObject sprite is chosen for the player encampment; its buildings come from
        // RefreshEncampmentBuildings.
        if (typeOfLocation == 5)
        {
            SetPlayerEncampment();

        }
        if (typeOfLocation == 6)
        {
            SetPowerPlant();
            LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.powerPlantSprite;

        }
        if (typeOfLocation == 7)
        {
            SetPrison();
            LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.prisonSprite;

        }
        if (typeOfLocation == 8)
        {
            SetIndustrialFactory();
            LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.industrialFactorySprite;

        }
        if (typeOfLocation == 9)
        {
            // LocationObject is hidden first. SetNonPlayEncampment then activates
            // LocationEncampment through SetEncampmentLevel, so the encampment sprites take the
            // place of the main sprite.
            LocationObject.SetActive(false);
            SetNonPlayEncampment();
        }
        if (typeOfLocation == 10)
        {
            SetAirport();
            
            // An airport whose action reached 100 shows the second airport sprite. The plane is
            // parked in its landed pose when quest 3 is above 0 and quest 5 is 0. Below 100 the
            // first sprite is used and the plane is left untouched.
            if (locationActionPercentage >= 100)
            {
                LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.aiportSprite[1];
                if (gameManager.GetQuests()[3] > 0 && gameManager.GetQuests()[5] == 0) //plane
                {
                    PlaneRescue.transform.localPosition = new Vector3(0.1f, 9.2f);
                    PlaneRescue.transform.GetChild(0).localPosition = new Vector3(0, -5, 0);
                    PlaneRescue.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

                    PlaneRescue.SetActive(true);
                }
            }
            else
            {
                LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.aiportSprite[0];
            }
        }
    }

    /// <summary>
    /// Gives each encampment child a fixed offset above sortingNumber, from +0 (child 16 and the
    /// fence sub-objects of 14) to +10 (child 17, the sub-objects of 15 and the effects). This
    /// keeps the pieces overlapping in the same order at any base value. For example, with 100 the
    /// wall children 12 and 13 get 102 and 108, and child 15 gets 109.
    /// </summary>
    public void SetSortingLayerOnEncampment(int sortingNumber)
    {
        LocationEncampment.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+5;
        LocationEncampment.transform.GetChild(0).GetChild(0).GetComponent<Renderer>().sortingOrder = sortingNumber+6;
        LocationEncampment.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+4;
        LocationEncampment.transform.GetChild(2).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+4;
        LocationEncampment.transform.GetChild(3).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+6;
        LocationEncampment.transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+6;
        LocationEncampment.transform.GetChild(5).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+3;
        LocationEncampment.transform.GetChild(6).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+5;
        LocationEncampment.transform.GetChild(7).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+7;
        LocationEncampment.transform.GetChild(8).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+4;
        LocationEncampment.transform.GetChild(9).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+4;
        LocationEncampment.transform.GetChild(10).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+6;
        LocationEncampment.transform.GetChild(11).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+6;
        LocationEncampment.transform.GetChild(12).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+2;
        LocationEncampment.transform.GetChild(13).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+8;
        LocationEncampment.transform.GetChild(14).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+1;
        LocationEncampment.transform.GetChild(14).GetChild(0).GetComponent<Renderer>().sortingOrder = sortingNumber+0;
        LocationEncampment.transform.GetChild(14).GetChild(1).GetComponent<Renderer>().sortingOrder = sortingNumber+0;
        LocationEncampment.transform.GetChild(15).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+9;
        LocationEncampment.transform.GetChild(15).GetChild(0).GetComponent<Renderer>().sortingOrder = sortingNumber+10;
        LocationEncampment.transform.GetChild(15).GetChild(1).GetComponent<Renderer>().sortingOrder = sortingNumber+10;
        LocationEncampment.transform.GetChild(16).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+0;
        LocationEncampment.transform.GetChild(17).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+10;
        LocationEncampment.transform.GetChild(18).GetComponent<SpriteRenderer>().sortingOrder = sortingNumber+5;
        // Raid and construction effects sit on the top offset so they draw over every building
        // sprite.
        for (int i = 0; i < RaidedEffects.Length; i++)
        {
            RaidedEffects[i].GetComponent<Renderer>().sortingOrder = sortingNumber+10;
        }

        constructionEffect.GetComponent<Renderer>().sortingOrder = sortingNumber+10;
    }

    /// <summary>
    /// Toggles only the two sub-objects under children 14 and 15. The parents themselves are shown
    /// by RefreshEncampmentBuildings when building 5 exists, or by SetEncampmentLevel at level 4
    /// and up.
    /// </summary>
    public void ActivateElectricFence()
    {
        LocationEncampment.transform.GetChild(14).GetChild(0).gameObject.SetActive(true);
        LocationEncampment.transform.GetChild(14).GetChild(1).gameObject.SetActive(true);
        LocationEncampment.transform.GetChild(15).GetChild(0).gameObject.SetActive(true);
        LocationEncampment.transform.GetChild(15).GetChild(1).gameObject.SetActive(true);
    }

    public void DeactivateElectricFence()
    {
        LocationEncampment.transform.GetChild(14).GetChild(0).gameObject.SetActive(false);
        LocationEncampment.transform.GetChild(14).GetChild(1).gameObject.SetActive(false);
        LocationEncampment.transform.GetChild(15).GetChild(0).gameObject.SetActive(false);
        LocationEncampment.transform.GetChild(15).GetChild(1).gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Maps a global area number to the field used by this type: city 0 to 3, gas station 4, town
    /// 5, 6 and 3, research center 9 and 10, military base 7 and 8, power plant 11 and 12, prison
    /// 13 and 14, factory 15 and 16, airport 17 and 18. An area counts as explored at 100 or more.
    /// An area number that does not belong to the type, or any encampment type, returns false.
    /// </summary>
    public bool IsAlreadyExplored(int exploreThisArea)
    {
        switch (typeOfLocation)
        {
            case 0:
                if (exploreThisArea == 0)
                {
                    return locationArea1Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 1)
                {
                    return locationArea2Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 2)
                {
                    return locationArea3Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 3)
                {
                    return locationArea4Explored >= 100f ? true : false;
                }

                break;
            case 1:
                if (exploreThisArea == 4)
                {
                    return locationArea1Explored >= 100f ? true : false;
                }

                break;
            case 2:
                if (exploreThisArea == 5)
                {
                    return locationArea1Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 6)
                {
                    return locationArea2Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 3)
                {
                    return locationArea3Explored >= 100f ? true : false;
                }
                break;
            case 3:
                if (exploreThisArea == 9)
                {
                    return locationArea1Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 10)
                {
                    return locationArea2Explored >= 100f ? true : false;
                }
                break;
            case 4:
                if (exploreThisArea == 7)
                {
                    return locationArea1Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 8)
                {
                    return locationArea2Explored >= 100f ? true : false;
                }
                break;
            case 6:
                if (exploreThisArea == 11)
                {
                    return locationArea1Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 12)
                {
                    return locationArea2Explored >= 100f ? true : false;
                }
                break;
            case 7:
                if (exploreThisArea == 13)
                {
                    return locationArea1Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 14)
                {
                    return locationArea2Explored >= 100f ? true : false;
                }
                break;
            case 8:
                if (exploreThisArea == 15)
                {
                    return locationArea1Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 16)
                {
                    return locationArea2Explored >= 100f ? true : false;
                }
                break;
            case 10:
                if (exploreThisArea == 17)
                {
                    return locationArea1Explored >= 100f ? true : false;
                }

                if (exploreThisArea == 18)
                {
                    return locationArea2Explored >= 100f ? true : false;
                }
                break;
        }

        return false;
    }
    /// <summary>
    /// Adds a fixed step per call to the area field chosen by the same mapping as
    /// IsAlreadyExplored, with no cap at 100. The step depends on the type and on
    /// GetItemQuantityRate: rate 0 gives the largest steps, rate 2 the smallest, and any other rate
    /// keeps the defaults set first. Area numbers that do not belong to the type change nothing.
    /// </summary>
    public void IncreaseExploredAreas(int exploreThisArea)
    {
        float qtdIncrease = 0.005f;
        float qtdIncrease4 = 0.05f;
        float qtdIncrease6 = 0.01f;
        float qtdIncrease2 = 0.01f;
        float qtdIncrease7 = 0.07f;
        float qtdIncrease11 = 0.01f;
        float qtdIncrease13 = 0.02f;
        float qtdIncrease15 = 0.02f;
        float qtdIncrease17 = 0.01f;
        float qtdIncrease18 = 0.01f;

        // For example, at rate 1 a city area gains 0.005 per call, so going from 0 to 100 takes
        // about 20000 calls. A gas station at rate 0 gains 0.07 per call and needs about 1429.
        if (gameManager.GetItemQuantityRate() == 0)
        {
            qtdIncrease = 0.008f;
            qtdIncrease4 = 0.07f;
            qtdIncrease6 = 0.04f;
            qtdIncrease2 = 0.05f;
            qtdIncrease7 = 0.08f;
            qtdIncrease11 = 0.04f;
            qtdIncrease13 = 0.05f;
            qtdIncrease15 = 0.04f;
            qtdIncrease17 = 0.04f;
            qtdIncrease18 = 0.04f;
        }
        if (gameManager.GetItemQuantityRate() == 1)
        {
            qtdIncrease = 0.005f;
            qtdIncrease4 = 0.05f;
            qtdIncrease6 = 0.02f;
            qtdIncrease2 = 0.02f;
            qtdIncrease7 = 0.07f;
            qtdIncrease11 = 0.02f;
            qtdIncrease13 = 0.025f;
            qtdIncrease15 = 0.025f;
            qtdIncrease17 = 0.02f;
            qtdIncrease18 = 0.02f;
        }
        if (gameManager.GetItemQuantityRate() == 2)
        {
            qtdIncrease = 0.003f;
            qtdIncrease4 = 0.03f;
            qtdIncrease6 = 0.01f;
            qtdIncrease2 = 0.01f;
            qtdIncrease7 = 0.04f;
            qtdIncrease11 = 0.01f;
            qtdIncrease13 = 0.015f;
            qtdIncrease15 = 0.015f;
            qtdIncrease17 = 0.01f;
            qtdIncrease18 = 0.01f;
        }
        // The airport action step does not depend on the rate: 0.2 per call, so about 500 calls
        // take it from 0 to 100.
        float qtdIncrease19 = 0.2f;

        switch (typeOfLocation)
        {
            case 0: //city
                switch (exploreThisArea)
                {
                    case 0:
                        locationArea1Explored += qtdIncrease;
                        break;
                    case 1:
                        locationArea2Explored += qtdIncrease;
                        break;
                    case 2:
                        locationArea3Explored += qtdIncrease;
                        break;
                    case 3:
                        locationArea4Explored += qtdIncrease;
                        break;
                }

                break;
            case 1: //Gas Station
                switch (exploreThisArea)
                {
                    case 4:
                        locationArea1Explored += qtdIncrease4;
                        break;
                }

                break;
            case 2: //Town
                switch (exploreThisArea)
                {
                    case 5:
                        locationArea1Explored += qtdIncrease6;
                        break;
                    case 6:
                        locationArea2Explored += qtdIncrease6;
                        break;
                    case 3:
                        locationArea3Explored += qtdIncrease6;
                        break;
                }

                break;
            case 3: //Research Center
                switch (exploreThisArea)
                {
                    case 9:
                        locationArea1Explored += qtdIncrease2;
                        break;
                    case 10:
                        locationArea2Explored += qtdIncrease2;
                        break;
                }

                break;
            case 4: //Military Base
                switch (exploreThisArea)
                {
                    case 7:
                        locationArea1Explored += qtdIncrease7;
                        break;
                    case 8:
                        locationArea2Explored += qtdIncrease7;
                        break;
                }

                break;
            case 6: //Power Plant
                switch (exploreThisArea)
                {
                    case 11:
                        locationArea1Explored += qtdIncrease11;
                        break;
                    case 12:
                        locationArea2Explored += qtdIncrease11;
                        break;
                }

                break;
            case 7: //Prison
                switch (exploreThisArea)
                {
                    case 13:
                        locationArea1Explored += qtdIncrease13;
                        break;
                    case 14:
                        locationArea2Explored += qtdIncrease13;
                        break;
                }

                break;
            case 8: //Industrial Facility
                switch (exploreThisArea)
                {
                    case 15:
                        locationArea1Explored += qtdIncrease15;
                        break;
                    case 16:
                        locationArea2Explored += qtdIncrease15;
                        break;
                }

                break;
            case 10: //Airport
                switch (exploreThisArea)
                {
                    case 17:
                        locationArea1Explored += qtdIncrease17;
                        break;
                    case 18:
                        locationArea2Explored += qtdIncrease18;
                        break;
                    // Area 19 is the airport action. After each step the evacuation check runs,
                    // and it acts once the value reaches 100 and quest 3 is still 0.
                    case 19:
                        locationActionPercentage += qtdIncrease19;
                        CheckForEvacuationPlaneEventEnding();
                        break;
                }

                break;
        }
    }
    
    /// <summary>
    /// Shows the LocationEncampment children for each building present: 1 child 5, 3 children 12
    /// and 13, 4 children 16 and 17, 5 children 14 and 15, 8 children 8 to 11 in place of 1 to 4, 9
    /// child 7, 14 child 6, 15 child 18. It only switches children on, apart from the houses
    /// replacing 1 to 4 and the fence sub-objects. Afterwards it recomputes sight and defense.
    /// </summary>
    public void RefreshEncampmentBuildings()
    {
        for (int i = 0; i < GetHasThisBuildingList().Length; i++)
        {
            if (GetHasThisBuildingList()[i])
            {
                if (i == 1)
                {
                    LocationEncampment.transform.GetChild(5).gameObject.SetActive(true);
                }
                if (i == 3)
                {
                    LocationEncampment.transform.GetChild(12).gameObject.SetActive(true);
                    LocationEncampment.transform.GetChild(13).gameObject.SetActive(true);
                    // The concrete wall swaps both wall halves to the second sprite of each wall
                    // array. Without the flag, whatever sprite the children already have is kept.
                    if (hasConcreteWall)
                    {
                        LocationEncampment.transform.GetChild(12).gameObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.wallSprites1[1];
                        LocationEncampment.transform.GetChild(13).gameObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.wallSprites2[1];
                    }
                }

                if (i == 4)
                {
                    LocationEncampment.transform.GetChild(16).gameObject.SetActive(true);
                    LocationEncampment.transform.GetChild(17).gameObject.SetActive(true); //sabot barricade
                }

                if (i == 5)
                {
                    LocationEncampment.transform.GetChild(14).gameObject.SetActive(true);
                    LocationEncampment.transform.GetChild(15).gameObject.SetActive(true);
                    // The fence sub-objects follow isEletricFenceOn both ways, so calling this
                    // after changing the flag updates the visuals.
                    if (isEletricFenceOn)
                    {
                        ActivateElectricFence();
                    }
                    else
                    {
                        DeactivateElectricFence();
                    }
                }

                if (i == 8)
                {
                    LocationEncampment.transform.GetChild(8).gameObject.SetActive(true);
                    LocationEncampment.transform.GetChild(9).gameObject.SetActive(true);
                    LocationEncampment.transform.GetChild(10).gameObject.SetActive(true);
                    LocationEncampment.transform.GetChild(11).gameObject.SetActive(true);
                    LocationEncampment.transform.GetChild(1).gameObject.SetActive(false);
                    LocationEncampment.transform.GetChild(2).gameObject.SetActive(false);
                    LocationEncampment.transform.GetChild(3).gameObject.SetActive(false);
                    LocationEncampment.transform.GetChild(4).gameObject.SetActive(false);
                    // Concrete houses use the second sprite of each house array, with children 8
                    // and 9 taking housesSprites1 and 10 and 11 taking housesSprites2.
                    if (hasConcreteHouses)
                    {
                        LocationEncampment.transform.GetChild(8).gameObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.housesSprites1[1];
                        LocationEncampment.transform.GetChild(9).gameObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.housesSprites1[1];
                        LocationEncampment.transform.GetChild(10).gameObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.housesSprites2[1];
                        LocationEncampment.transform.GetChild(11).gameObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.housesSprites2[1];
                    }
                }
                if (i == 9)
                {
                    LocationEncampment.transform.GetChild(7).gameObject.SetActive(true); //power lines
                }

                if (i == 14)
                {
                    LocationEncampment.transform.GetChild(6).gameObject.SetActive(true);
                    // Both branches set a sprite, so the tower follows hasAdvancedRadioTower in
                    // either direction.
                    if (hasAdvancedRadioTower)
                    {
                        LocationEncampment.transform.GetChild(6).gameObject.GetComponent<SpriteRenderer>().sprite = gameManager.radioTowerSprites[1];
                    }
                    else
                    {
                        LocationEncampment.transform.GetChild(6).gameObject.GetComponent<SpriteRenderer>().sprite = gameManager.radioTowerSprites[0];
                    }
                }
                if (i == 15)
                {
                    LocationEncampment.transform.GetChild(18).gameObject.SetActive(true); //water tower
                }
            }
        }
        

        // Both recomputes run after the loop so their counts include every building just shown.
        UpdateLineOfSight();
        UpdateEncampmentDefense();
    }

    /// <summary>
    /// Sums the current condition of the wall (3), barricades (4) and trap (5) into
    /// currentDefensePoints and writes it on informationUI child 7. With all three built and at
    /// full condition the sum is 200 + 150 + 300 = 650.
    /// </summary>
    public void UpdateEncampmentDefense()
    {
        currentDefensePoints = 0;
        if (GetHasThisBuilding(3))
        {
            // With the concrete wall, the wall maximum becomes 500 and the repair costs are
            // refreshed on every call. The current condition is not raised, so the extra capacity
            // only fills through repairs, that is negative damage passed to
            // SetCurrentBuildingCondition.
            if (hasConcreteWall)
            {
                gameManager.RefreshRepairCostsWithConcreteWall();
                buildingCondition[3] = 500;
            }
            currentDefensePoints += buildingCurrentCondition[3];
        }

        if (GetHasThisBuilding(4))
        {
            currentDefensePoints += buildingCurrentCondition[4];
        }

        if (GetHasThisBuilding(5))
        {
            currentDefensePoints += buildingCurrentCondition[5];
        }

        if (currentDefensePoints < 0)
        {
            currentDefensePoints = 0;
        }
        informationUI.transform.GetChild(7).GetComponent<TextMeshPro>().text = currentDefensePoints.ToString();
    }

    /// <summary>
    /// Same sum as UpdateEncampmentDefense, and it also overwrites currentDefensePoints. It leaves
    /// the label, the wall maximum and the repair costs untouched.
    /// </summary>
    public int GetEncampmentDefense()
    {
        currentDefensePoints = 0;
        if (GetHasThisBuilding(3))
        {
            currentDefensePoints += buildingCurrentCondition[3];
        }

        if (GetHasThisBuilding(4))
        {
            currentDefensePoints += buildingCurrentCondition[4];
        }

        if (GetHasThisBuilding(5))
        {
            currentDefensePoints += buildingCurrentCondition[5];
        }

        if (currentDefensePoints < 0)
        {
            currentDefensePoints = 0;
        }
        
        return currentDefensePoints;
    }

    /// <summary>
    /// Counts how many of buildings 0, 1 and 2 exist, from 0 to 3. Owning all three also unlocks
    /// the "see_all" achievement through the achievement component on the game manager object, on
    /// every call that finds them.
    /// </summary>
    public void UpdateLineOfSight()
    {
        currentLineOfSigh = 0;
        if (GetHasThisBuilding(0))
        {
            currentLineOfSigh+=1;
        }

        if (GetHasThisBuilding(1))
        {
            currentLineOfSigh+=1;
        }

        if (GetHasThisBuilding(2))
        {
            currentLineOfSigh+=1;
        }

        if (GetHasThisBuilding(0) && GetHasThisBuilding(1) && GetHasThisBuilding(2))
        {
            gameManager.gameObject.GetComponent<SteamAchievements>().SetUnlockAchievement("see_all");
        }
    }

    /// <summary>
    /// Same count as UpdateLineOfSight, returned to the caller without touching the achievement.
    /// </summary>
    public int GetLineOfSightBonus()
    {
        currentLineOfSigh = 0;
        if (GetHasThisBuilding(0))
        {
            currentLineOfSigh+=1;
        }

        if (GetHasThisBuilding(1))
        {
            currentLineOfSigh+=1;
        }

        if (GetHasThisBuilding(2))
        {
            currentLineOfSigh+=1;
        }

        return currentLineOfSigh;
    }

    /// <summary>
    /// A raid takes stored resources, sets some buildings to condition 0 and switches on the raid
    /// effects that CheckIfItWasRaided later reports. Difficulty sets the amounts. For example,
    /// with 2 raiders on difficulty 1: 6 to 8 buildings and 6 or 7 resource draws. Any other
    /// difficulty keeps 2 buildings and draws between numberOfRaiders and numberOfRaiders + 1
    /// exclusive, which is exactly numberOfRaiders.
    /// </summary>
    public void GetRaided(int numberOfRaiders)
    {
        int numberOfBuildingsToDamage = 2;
        int numberOfRawToDamage = numberOfRaiders + 1;
        int numberRecoursesToDamage = numberOfRaiders;

        int raiderDifficult = gameManager.GetGameDifficulty();
        switch (raiderDifficult)
        {
            case 0:
                numberOfBuildingsToDamage = Random.Range(3, 6);
                numberOfRawToDamage = numberOfRaiders * 3;
                numberRecoursesToDamage = numberOfRaiders * 2;
                break;
            case 1:
                numberOfBuildingsToDamage = Random.Range(6, 9);
                numberOfRawToDamage = numberOfRaiders * 4;
                numberRecoursesToDamage = numberOfRaiders * 3;
                break;
            case 2:
                numberOfBuildingsToDamage = Random.Range(9, 12);
                numberOfRawToDamage = numberOfRaiders * 6;
                numberRecoursesToDamage = numberOfRaiders * 4;
                break;
        }
        
        
        // The draw count lies between the two values with the upper bound excluded, because this
        // is the int overload of Random.Range.
        int numberOfResourcesRaided = Random.Range(numberRecoursesToDamage, numberOfRawToDamage);
        
        // This loop makes one draw per unit of budget. Each draw picks one of five stored
        // resources and takes one unit only if some is left. An empty stock therefore stays at
        // zero and never goes negative.
        while (numberOfResourcesRaided > 0)
        {
            // The five choices are construction materials, tools, mechanic pieces, advanced tools
            // and circuits; wood is not among them, so a raid leaves wood untouched.
            int resourceToTake = Random.Range(0, 5);
            
            switch (resourceToTake)
            {
                case 0:
                    if (currentConstructionMaterialsStored > 0)
                    {
                        currentConstructionMaterialsStored--;
                    }
                    // The budget counts down on every draw, even when nothing was taken. The loop
                    // stops once it reaches zero, so it limits how many draws are made.
                    numberOfResourcesRaided--;

                    break;
                case 1:
                    if (currentToolsStored > 0)
                    {
                        
                        currentToolsStored--;
                    }
                    numberOfResourcesRaided--;

                    break;
                case 2:
                    if (currentMechanicPiecesStored > 0)
                    {
                        
                        currentMechanicPiecesStored--;
                    }
                    numberOfResourcesRaided--;

                    break;
                case 3:
                    if (currentAdvancedToolsStored > 0)
                    {
                        currentAdvancedToolsStored--;
                    }
                    numberOfResourcesRaided--;

                    break;
                case 4:
                    if (currentCircuitsStored > 0)
                    {
                        
                        currentCircuitsStored--;
                    }
                    numberOfResourcesRaided--;

                    break;
            }
        }
        
        // Only buildings the location has can be hit. The count is cut to that number, so with no
        // buildings the loop below does nothing.
        List<int> avaliableIndex = new List<int>();

        for (int i = 0; i < hasThisBuilding.Length; i++)
        {
            if (hasThisBuilding[i])
            {
                avaliableIndex.Add(i);
            }
        }

        if (numberOfBuildingsToDamage > avaliableIndex.Count)
        {
            numberOfBuildingsToDamage = avaliableIndex.Count;
        }
        

        // The loop then sets the first numberOfBuildingsToDamage entries of the list after Shuffle
        // straight to 0, rather than lowering them by an amount.
        avaliableIndex.Shuffle();
        
        for (int i = 0; i < numberOfBuildingsToDamage; i++)
        {
            buildingCurrentCondition[avaliableIndex[i]] = 0;
        }

        for (int i = 0; i < RaidedEffects.Length; i++)
        {
            RaidedEffects[i].SetActive(true);
        }
    }

    /// <summary>
    /// Hits at most one building present for a difficulty-based amount: 25 to 49, 35 to 59 or 45 to
    /// 79, and 1 on any other difficulty. The result is floored at 0, and the raid effects are
    /// switched on. For example, building 4 at 150 hit for 40 drops to 110.
    /// </summary>
    public void DamageRandomBuildings()
    {
        int damageDone = 1;

        if (gameManager.GetGameDifficulty() == 0)
        {
            damageDone = Random.Range(25, 50);
        }
        if (gameManager.GetGameDifficulty() == 1)
        {
            damageDone = Random.Range(35, 60);
        }
        if (gameManager.GetGameDifficulty() == 2)
        {
            damageDone = Random.Range(45, 80);
        }

        int numberOfBuildingsToDamage = 1;
        List<int> avaliableIndex = new List<int>();

        for (int i = 0; i < hasThisBuilding.Length; i++)
        {
            if (hasThisBuilding[i])
            {
                avaliableIndex.Add(i);
            }
        }

        if (numberOfBuildingsToDamage > avaliableIndex.Count)
        {
            numberOfBuildingsToDamage = avaliableIndex.Count;
        }
        

        avaliableIndex.Shuffle();
        
        for (int i = 0; i < numberOfBuildingsToDamage; i++)
        {
            buildingCurrentCondition[avaliableIndex[i]] =
                buildingCurrentCondition[avaliableIndex[i]] - damageDone;
            if (buildingCurrentCondition[avaliableIndex[i]] <= 0)
            {
                buildingCurrentCondition[avaliableIndex[i]] = 0;
            }
        }
        
        for (int i = 0; i < RaidedEffects.Length; i++)
        {
            RaidedEffects[i].SetActive(true);
        }
    }

    /// <summary>
    /// Only marks the raid through the effects; no stock or building of this location changes.
    /// </summary>
    public void RaidAnNPCEncampment()
    {
        for (int i = 0; i < RaidedEffects.Length; i++)
        {
            RaidedEffects[i].SetActive(true);
        }
    }

    /// <summary>
    /// Consumes the raid flag. If any effect is active, all are switched off, and for the player
    /// encampment the game manager gets a notification with this object plus the pillage message.
    /// Calling it again without a new raid does nothing.
    /// </summary>
    public void CheckIfItWasRaided()
    {
        bool getsRaided = false;
        
        for (int i = 0; i < RaidedEffects.Length; i++)
        {
            if (RaidedEffects[i].activeSelf)
            {
                getsRaided = true;
                break;
            }
        }

        if (getsRaided)
        {
            for (int i = 0; i < RaidedEffects.Length; i++)
            {
                RaidedEffects[i].SetActive(false);
            }

            if (typeOfLocation == 5)
            {
                gameManager.SetNotificationEncampmentRaided(gameObject);

                gameManager.SetMessageYourEncampmentPillage();
            }
        }
    }

    /// <summary>
    /// Levels are cumulative: 1 shows the walls (12, 13), 2 adds houses 8 to 11 replacing 1 to 4, 3
    /// adds 16 and 17, 4 adds 14 and 15, and 5 adds child 5. Level 0 or any other value shows only
    /// the root. It only switches children on, so lowering the level afterwards hides nothing.
    /// </summary>
    public void SetEncampmentLevel()
    {
        LocationEncampment.SetActive(true);
        switch (encampmentLevel)
        {
            case 1:
                LocationEncampment.transform.GetChild(12).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(13).gameObject.SetActive(true);
                break;
            case 2:
                LocationEncampment.transform.GetChild(12).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(13).gameObject.SetActive(true);

                LocationEncampment.transform.GetChild(8).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(9).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(10).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(11).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(1).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(2).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(3).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(4).gameObject.SetActive(false);
                break;
            case 3:
                LocationEncampment.transform.GetChild(12).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(13).gameObject.SetActive(true);

                LocationEncampment.transform.GetChild(8).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(9).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(10).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(11).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(1).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(2).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(3).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(4).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(16).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(17).gameObject.SetActive(true);
                break;
            case 4:
                LocationEncampment.transform.GetChild(12).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(13).gameObject.SetActive(true);

                LocationEncampment.transform.GetChild(8).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(9).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(10).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(11).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(1).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(2).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(3).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(4).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(16).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(17).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(14).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(15).gameObject.SetActive(true);
                break;
            case 5:
LocationEncampment.transform.GetChild(12).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(13).gameObject.SetActive(true);

                LocationEncampment.transform.GetChild(8).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(9).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(10).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(11).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(1).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(2).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(3).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(4).gameObject.SetActive(false);
                LocationEncampment.transform.GetChild(16).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(17).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(14).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(15).gameObject.SetActive(true);
                LocationEncampment.transform.GetChild(5).gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// The cap of 5 matches the highest case of SetEncampmentLevel.
    /// </summary>
    public void IncreaseEncampmentLevel()
    {
        encampmentLevel++;

        if (encampmentLevel > 5)
        {
            encampmentLevel = 5;
        }
    }

    /// <summary>
    /// Runs after every airport action step but acts only once. When the action reaches 100 and
    /// quest 3 is still 0, it clamps the value to 100 and sets quest 3 to 1 before anything else,
    /// so later calls skip. It then switches to the landed airport sprite, starts the arrival
    /// animation, completes the job of the group on this hex and hides the area-action panel.
    /// </summary>
    public void CheckForEvacuationPlaneEventEnding()
    {
        if (locationActionPercentage >= 100 && gameManager.GetQuests()[3] == 0)
        {
            locationActionPercentage = 100;
            
            gameManager.GetQuests()[3] = 1;
            LocationObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.aiportSprite[1];
            
            SetPlaneEvacuationArrive();
            mapGenerator.CompleteRemoveAnyCharacterJob(
                mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint));
            gameManager.LocationAreaAction.SetActive(false);
        }
    }

    public void SetPlaneEvacuationArrive()
    {
        // StartCoroutine by name must match the IEnumerator method name exactly, so renaming
        // PlaneEvacuationArrive without this string stops the animation from starting.
        StartCoroutine("PlaneEvacuationArrive");
    }

    /// <summary>
    /// Uses real-time waits, so it keeps running even with the time scale at 0. It focuses the
    /// camera target 60 units above the hex, closes panels and selection and hides the canvas. The
    /// plane then flies in from (500, -130) at full scale to (24.7, -4.1) at half scale in 5 s and
    /// taxis for 3 s to the parked pose. Finally the canvas returns and game event 230 is raised
    /// for the group here. A full run takes at least about 9.85 s.
    /// </summary>
    IEnumerator PlaneEvacuationArrive()
    {
        yield return new WaitForSecondsRealtime(0.1f);
        Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
        gameManager.OnClick_CloseManageEncampment();
        gameManager.OnClick_CloseEnterLocation();
        mapGenerator.DeselectAnyCharacterGroup();
        gameManager.canvas.SetActive(false);
        yield return new WaitForSecondsRealtime(0.5f);
        gameManager.planeArriveSound.Play();
        PlaneRescue.transform.localPosition = new Vector3(500, -130);
        PlaneRescue.transform.GetChild(0).localPosition = new Vector3(0, -150, 0);
        PlaneRescue.transform.localScale = new Vector3(1, 1, 1);

        PlaneRescue.SetActive(true);
        LeanTween.moveLocal(PlaneRescue, new Vector3(24.7f, -4.1f, 0), 5).setEaseOutCubic();
        LeanTween.scale(PlaneRescue, new Vector3(0.5f, 0.5f, 0.5f), 5);
        LeanTween.moveLocal(PlaneRescue.transform.GetChild(0).gameObject, new Vector3(0, -5, 0), 5);
        // WaitUntil polls every frame until no tween runs on PlaneRescue, which keeps the taxi
        // tween from starting before the landing tween ends.
        yield return new WaitUntil(() => !LeanTween.isTweening(PlaneRescue));
        LeanTween.moveLocal(PlaneRescue, new Vector3(0.1f, 9.2f, 0), 3);
        yield return new WaitUntil(() => !LeanTween.isTweening(PlaneRescue));
        
        
        yield return new WaitForSecondsRealtime(1);
        
        gameManager.canvas.SetActive(true);
        yield return new WaitForSecondsRealtime(0.25f);

        // Quest 3 was already set by CheckForEvacuationPlaneEventEnding. Writing 1 again keeps it
        // set when this coroutine is started directly through SetPlaneEvacuationArrive.
        gameManager.GetQuests()[3] = 1;
		    gameManager.SetGameEvent(230, mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint),0);
		    // The event record is the string "230;" plus the group's index plus ";0", carrying the
		    // same three values passed to SetGameEvent.
		    mapGenerator.SetInfoOnevent(230 +";"+mapGenerator.GetIndexOfCharacterGroup(mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint))+";"+0);

        
        Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
        // The camera target is set again after the canvas returns, so it ends on the airport even
        // if it was moved during the animation.
        gameManager.ShowQuestUpdateInformation();
    }

    public void SetPlaneEvacuationDeparture()
    {
        // The string must match the PlaneEvacuationDeparture method name for the coroutine to
        // start.
        StartCoroutine("PlaneEvacuationDeparture");
    }
    /// <summary>
    /// Hides the group at the airport point, shows the plane in its parked pose and flies it out in
    /// two legs. First 6 s to (-302, 346) while growing to full scale, then 5 s to (-657.8, 590.8)
    /// while fading out over 0.2 s after a 3 s delay. The canvas returns and SetFinal1Ending runs 2
    /// s into the second leg, before the plane is gone; the plane is deactivated only when its
    /// tweens end.
    /// </summary>
    IEnumerator PlaneEvacuationDeparture()
    {
        gameManager.OnClick_CloseManageEncampment();
        gameManager.OnClick_CloseEnterLocation();
        mapGenerator.DeselectAnyCharacterGroup();
        mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetAirportPoint()).GetComponent<CharacterGroup>()
            .HideGroup();

        gameManager.canvas.SetActive(false);
        PlaneRescue.transform.localPosition = new Vector3(0.1f, 9.2f);
        PlaneRescue.transform.GetChild(0).localPosition = new Vector3(0, -5, 0);
        PlaneRescue.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        PlaneRescue.SetActive(true);
        yield return new WaitForSecondsRealtime(0.1f);
        gameManager.planeDepartureSound.Play();
        Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
        
        yield return new WaitForSecondsRealtime(0.5f);
        LeanTween.moveLocal(PlaneRescue, new Vector3(-302, 346, 0), 6);
        LeanTween.scale(PlaneRescue, new Vector3(1, 1, 1), 6);
        LeanTween.moveLocal(PlaneRescue.transform.GetChild(0).gameObject, new Vector3(0, -150, 0), 7);
        yield return new WaitUntil(() => !LeanTween.isTweening(PlaneRescue));

        LeanTween.moveLocal(PlaneRescue, new Vector3(-657.8f, 590.8f, 0), 5);
        LeanTween.alpha(PlaneRescue, 0f, 0.2f).setDelay(3f);

        yield return new WaitForSecondsRealtime(2);
        
        
        gameManager.canvas.SetActive(true);
        gameManager.SetFinal1Ending();
        yield return new WaitUntil(() => !LeanTween.isTweening(PlaneRescue));
        PlaneRescue.SetActive(false);
        
    }
    
    /// <summary>
    /// Tints the name and icon by colorToSet: 0 dark red, 1 light grey, 2 teal; any other value
    /// keeps the current tint. The name is always replaced by GetEncampmentNames at
    /// NPCGroupNamesAndFlagID, which must be a valid index.
    /// </summary>
    public void UpdateReputationOfGroupOwner(int colorToSet, int NPCGroupNamesAndFlagID)
    {
        if (colorToSet==0)
        {
            informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().color = new Color(0.5f,0,0);
            informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(0.5f, 0, 0);
            
        }
        if (colorToSet==1)
        {
            informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().color = new Color(0.75f,0.75f,0.75f);
            informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f);
        }
        if (colorToSet==2)
        {
            informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().color = new Color(0,0.75f,0.75f);
            informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(0, 0.75f, 0.75f);
        }
        
        informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = gameManager.GetEncampmentNames()[NPCGroupNamesAndFlagID];
    }

    /// <summary>
    /// Averages the areas the type uses: four for the city, three for towns, two for types 3, 4, 6,
    /// 7, 8 and 10, and the single area for the gas station. Encampments and unknown types return
    /// 0. For example, a city at 100, 50, 0 and 0 gives 37.5.
    /// </summary>
    public float GetPercentageOfExploredLocation()
    {
        float returnValue = 0;
        if (this.typeOfLocation == 0)
        {
            returnValue = (this.locationArea1Explored + this.locationArea2Explored + this.locationArea3Explored + this.locationArea4Explored)/4;
        }

        if (this.typeOfLocation == 1)
        {
            returnValue = this.locationArea1Explored;
        }

        if (this.typeOfLocation == 2)
        {
            returnValue = (this.locationArea1Explored + this.locationArea2Explored + this.locationArea3Explored) / 3;
        }

        if (this.typeOfLocation == 3)
        {
            returnValue = (this.locationArea1Explored + this.locationArea2Explored) / 2;
        }

        if (this.typeOfLocation == 4)
        {
            returnValue = (this.locationArea1Explored + this.locationArea2Explored) / 2;
        }

        if (this.typeOfLocation == 6)
        {
            returnValue = (this.locationArea1Explored + this.locationArea2Explored) / 2;
        }

        if (this.typeOfLocation == 7)
        {
            returnValue = (this.locationArea1Explored + this.locationArea2Explored) / 2;
        }

        if (this.typeOfLocation == 8)
        {
            returnValue = (this.locationArea1Explored + this.locationArea2Explored) / 2;
        }

        if (this.typeOfLocation == 10)
        {
            returnValue = (this.locationArea1Explored + this.locationArea2Explored) / 2;
        }

        return returnValue;
    }

    public void SetChopperArrive()
    {
        // The string must match the ChopperArriveAnimation method name for the coroutine to start.
        StartCoroutine("ChopperArriveAnimation");
    }

    /// <summary>
    /// Same pattern as the plane arrival, with real-time waits. The chopper drops from (-21, 210,
    /// 0) to its parked pose (-21, 90, 0) in 5 s with ease-out. After 1.25 s more, event 246 is
    /// raised for the group on this hex and the camera target is centred again.
    /// </summary>
    IEnumerator ChopperArriveAnimation()
    {
        yield return new WaitForSecondsRealtime(0.1f);
        Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
        gameManager.OnClick_CloseManageEncampment();
        gameManager.OnClick_CloseEnterLocation();
        mapGenerator.DeselectAnyCharacterGroup();
        gameManager.canvas.SetActive(false);
        yield return new WaitForSecondsRealtime(0.5f);
        gameManager.chopperSound.Play();
        ChopperRescue.transform.localPosition = new Vector3(-21, 210, 0);
        ChopperRescue.SetActive(true);
        LeanTween.moveLocal(ChopperRescue, new Vector3(-21, 90, 0), 5).setEaseOutCubic();
        yield return new WaitUntil(() => !LeanTween.isTweening(ChopperRescue));
        yield return new WaitForSecondsRealtime(1);
        
        gameManager.canvas.SetActive(true);
        yield return new WaitForSecondsRealtime(0.25f);

        gameManager.SetGameEvent(246, mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint),0);
        // The event record is "246;" plus the group's index plus ";0", matching the SetGameEvent
        // call above.
        mapGenerator.SetInfoOnevent(246 +";"+mapGenerator.GetIndexOfCharacterGroup(mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint))+";"+0);

        
        Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
    }

    public void SetChopperDeparture()
    {
        // The string must match the ChopperEvacuationDeparture method name for the coroutine to
        // start.
        StartCoroutine("ChopperEvacuationDeparture");
    }
    /// <summary>
    /// Hides the group at the city point and lifts the chopper from its parked pose back to (-21,
    /// 210, 0) over 6 s. It then restores the canvas and runs SetFinal2Ending before deactivating
    /// the chopper.
    /// </summary>
    IEnumerator ChopperEvacuationDeparture()
    {
        gameManager.OnClick_CloseManageEncampment();
        gameManager.OnClick_CloseEnterLocation();
        mapGenerator.DeselectAnyCharacterGroup();
        mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetCityPoint()).GetComponent<CharacterGroup>()
            .HideGroup();

        gameManager.canvas.SetActive(false);
        ChopperRescue.transform.localPosition = new Vector3(-21, 90 , 0);


        yield return new WaitForSecondsRealtime(0.1f);
        gameManager.chopperSound.Play();
        Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0, 60, 0);
        yield return new WaitForSecondsRealtime(0.5f);
        LeanTween.moveLocal(ChopperRescue, new Vector3(-21, 210, 0), 6);
        yield return new WaitUntil(() => !LeanTween.isTweening(ChopperRescue));
        
        gameManager.canvas.SetActive(true);
        gameManager.SetFinal2Ending();
        
        ChopperRescue.SetActive(false);
        
        
    }

    public int GetWoodInNumber()
    {
        return currentWoodStored;
    }
    
    public int GetConstructionMaterialsNumber()
    {
        return currentConstructionMaterialsStored;
    }
    
    public int GetToolsNumber()
    {
        return currentToolsStored;
    }
    
    public int GetMechanicPiecesNumber()
    {
        return currentMechanicPiecesStored;
    }
    
    public int GetCircuitsNumber()
    {
        return currentCircuitsStored;
    }
    
    public int GetAdvancedToolsNumber()
    {
        return currentAdvancedToolsStored;
    }

    /// <summary>
    /// Counts inventory entries with item ID 1009, one per entry whatever its quantity. The two
    /// methods below count 1008 and 1007 the same way, and RemoveAdvancedRadioTowerItems removes
    /// all three IDs.
    /// </summary>
    public int GetNumberOfSatDishes()
    {
        int howManySatDish = 0;
        for (int i = 0; i < GetItemsInInventory().Count; i++)
        {
            if (GetItemsInInventory()[i].GetItemID() == 1009)
            {
                howManySatDish++;
            }
        }

        return howManySatDish;
    }
    
    public int GetNumberOfMilitaryCodes()
    {
        int howManyCodes = 0;
        for (int i = 0; i < GetItemsInInventory().Count; i++)
        {
            if (GetItemsInInventory()[i].GetItemID() == 1008)
            {
                howManyCodes++;
            }
        }

        return howManyCodes;
    }
    
    public int GetNumberOfTransmissor()
    {
        int howManyTransmissor = 0;
        for (int i = 0; i < GetItemsInInventory().Count; i++)
        {
            if (GetItemsInInventory()[i].GetItemID() == 1007)
            {
                howManyTransmissor++;
            }
        }

        return howManyTransmissor;
    }

    /// <summary>
    /// Builds a new list without IDs 1007, 1008 and 1009 and keeps the other items in their order.
    /// Clear runs on the old list before the swap, so a reference taken earlier from
    /// GetItemsInInventory ends up empty rather than holding the kept items.
    /// </summary>
    public void RemoveAdvancedRadioTowerItems()
    {
        List<Item> itemsToKeep = new List<Item>();
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].GetItemID() != 1007 && itemsInInventory[i].GetItemID() != 1008 && itemsInInventory[i].GetItemID() != 1009)
            {
                itemsToKeep.Add(GetItemsInInventory()[i]);
            }
        }
        itemsInInventory.Clear();
        itemsInInventory = itemsToKeep;
    }

    /// <summary>
    /// Stops at the first item whose IsFood is true; an empty inventory gives false.
    /// </summary>
    public bool HasAnyFood()
    {
        for (int i = 0; i < GetItemsInInventory().Count; i++)
        {
            if (GetItemsInInventory()[i].IsFood())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Removes the first food item in list order and returns its ID. With no food nothing is
    /// removed and 0 is returned, so 0 stands for none.
    /// </summary>
    public int ConsumeFirstFood()
    {
        int foodID = 0;
        for (int i = 0; i < GetItemsInInventory().Count; i++)
        {
            if (GetItemsInInventory()[i].IsFood())
            {
                foodID = GetItemsInInventory()[i].GetItemID();

                // Removing inside the loop is harmless here because the method returns right
                // after.
                GetItemsInInventory().RemoveAt(i);

                return foodID;
            }
        }

        return foodID;
    }
    /// <summary>
    /// Each stock is handled on its own and floored at 0. For example, 3 wood with woodToTake 5
    /// leaves 0 wood, while the other five subtractions still happen.
    /// </summary>
    public void SpendResources(int woodToTake, int materialsToTake, int toolsToTake, int mechanicPiecesToTake,
        int circuitsToTake, int advancedToolsToTake)
    {
        currentWoodStored -= woodToTake;
        if (currentWoodStored < 0)
        {
            currentWoodStored = 0;
        }

        currentConstructionMaterialsStored -= materialsToTake;
        if (currentConstructionMaterialsStored < 0)
        {
            currentConstructionMaterialsStored = 0;
        }

        currentToolsStored -= toolsToTake;
        if (currentToolsStored < 0)
        {
            currentToolsStored = 0;
        }

        currentMechanicPiecesStored -= mechanicPiecesToTake;
        if (currentMechanicPiecesStored < 0)
        {
            currentMechanicPiecesStored = 0;
        }

        currentCircuitsStored -= circuitsToTake;
        if (currentCircuitsStored < 0)
        {
            currentCircuitsStored = 0;
        }

        currentAdvancedToolsStored -= advancedToolsToTake;
        if (currentAdvancedToolsStored < 0)
        {
            currentAdvancedToolsStored = 0;
        }
    }

    /// <summary>
    /// Adds one unit per call for resource IDs 1001 to 1006. 1003 maps to circuits, 1004 to
    /// mechanic pieces and 1005 to tools, which differs from the order of the stock fields. Other
    /// IDs add nothing.
    /// </summary>
    public void AddResourceToLocation(Item itemToAdd)
    {
        switch (itemToAdd.GetItemID())
        {
            case 1001:
                currentWoodStored++;
                break;
            case 1002:
                currentConstructionMaterialsStored++;
                break;
            case 1003:
                currentCircuitsStored++;
                break;
            case 1004:
                currentMechanicPiecesStored++;
                break;
            case 1005:
                currentToolsStored++;
                break;
            case 1006:
                currentAdvancedToolsStored++;
                break;
        }
    }

    /// <summary>
    /// Refunds the cost of the item in the craft slot, reading GetCost indices 0 to 5 as wood,
    /// construction materials, tools, mechanic pieces, circuits and advanced tools. The slot itself
    /// stays set, and an empty slot refunds nothing.
    /// </summary>
    public void ReturnCraftCost()
    {
        if (currentItemBeingCrafted != null)
        {
            currentWoodStored += currentItemBeingCrafted.GetCost()[0];
            currentConstructionMaterialsStored += currentItemBeingCrafted.GetCost()[1];
            currentToolsStored += currentItemBeingCrafted.GetCost()[2];
            currentMechanicPiecesStored += currentItemBeingCrafted.GetCost()[3];
            currentCircuitsStored += currentItemBeingCrafted.GetCost()[4];
            currentAdvancedToolsStored += currentItemBeingCrafted.GetCost()[5];
        }
    }
    
    /// <summary>
    /// Same refund as ReturnCraftCost, applied to the medicine slot.
    /// </summary>
    public void ReturnCraftMedCost()
    {
        if (currentMedBeingCrafted != null)
        {
            currentWoodStored += currentMedBeingCrafted.GetCost()[0];
            currentConstructionMaterialsStored += currentMedBeingCrafted.GetCost()[1];
            currentToolsStored += currentMedBeingCrafted.GetCost()[2];
            currentMechanicPiecesStored += currentMedBeingCrafted.GetCost()[3];
            currentCircuitsStored += currentMedBeingCrafted.GetCost()[4];
            currentAdvancedToolsStored += currentMedBeingCrafted.GetCost()[5];
        }
    }
    /// <summary>
    /// This send a command to all sprites in the object so they can hide when out of sight of the player
    /// </summary>
    public void LocationOutOfSight()
    {
        // Tints the main sprite and each encampment child with the map's out-of-sight colour and
        // hides the label; child 0 and the fence sub-objects are not tinted. LocationInSight below
        // undoes exactly this set.
        LocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        informationUI.SetActive(false);
        LocationEncampment.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(12).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(13).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(16).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(17).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(18).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;

        LocationEncampment.transform.GetChild(14).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(15).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(8).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(9).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(10).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(11).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(2).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(3).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(4).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(7).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
        LocationEncampment.transform.GetChild(6).gameObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;

        // The power plant's extra layer is hidden outright rather than tinted.
        if (typeOfLocation == 6)
        {
            LocationObject.transform.GetChild(0).gameObject.SetActive(false);
        }
    }
    
    public void LocationInSight()
    {
        // White restores each sprite's own colours, because a SpriteRenderer multiplies its sprite
        // by this tint.
        LocationObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        informationUI.SetActive(true);
        LocationEncampment.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(12).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(13).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(16).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(17).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(18).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);

        LocationEncampment.transform.GetChild(14).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(15).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(8).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(9).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(10).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(11).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(2).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(3).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(4).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(7).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        LocationEncampment.transform.GetChild(6).gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
        if (typeOfLocation == 6)
        {
            LocationObject.transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows informationUI child 8 with the sprite of the group's front character, indexed into
    /// survivorPiecesSprites by that character's ID. The marker sits slightly lower on player
    /// encampments: (2, -85) against (0, -80).
    /// </summary>
    public void ShowGroupInsideIn(GameObject thisCharacterGroup)
    {
        if (typeOfLocation == 5)
        {
            informationUI.transform.GetChild(8).localPosition = new Vector3(2, -85);
        }
        else
        {
            informationUI.transform.GetChild(8).localPosition = new Vector3(0, -80);
        }
        
        int frontCharacterID = thisCharacterGroup.GetComponent<CharacterGroup>().GetIDOfFrontCharacter();
        informationUI.transform.GetChild(8).gameObject.SetActive(true);
        informationUI.transform.GetChild(8).GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite =
            gameManager.survivorPiecesSprites[frontCharacterID];
    }

    public void HideGroupInsideIn()
    {
        informationUI.transform.GetChild(8).gameObject.SetActive(false);
    }

    public void GetHitByZombies()
    {
        StartCoroutine("SetHitEffectsRunning");
    }
    /// <summary>
    /// Switches the three hit effects on in sequence, 0.1 s apart in real time; this coroutine only
    /// turns them on.
    /// </summary>
    IEnumerator SetHitEffectsRunning()
    {
        HitEffect1.SetActive(true);
        yield return new WaitForSecondsRealtime(0.1f);
        HitEffect2.SetActive(true);
        yield return new WaitForSecondsRealtime(0.1f);
        HitEffect3.SetActive(true);
    } 

    /// <summary>
    /// First scales the zombie count by difficulty, with integer truncation: difficulty 0 divides
    /// by 3 from 3 zombies up, difficulty 1 halves from 4 up, difficulty 2 divides by 1.5 from 5
    /// up. Smaller groups keep their full count. For example, 9 zombies on difficulty 0 become 3,
    /// and 7 on difficulty 2 become 4.
    /// </summary>
    public void DamageDefences(int numberOfZombies)
    {
        if (gameManager.GetGameDifficulty() == 0)
        {
            if (numberOfZombies >= 3)
            {
                numberOfZombies /= 3;
            }
        }
        
        if (gameManager.GetGameDifficulty() == 1)
        {
            if (numberOfZombies >= 4)
            {
                numberOfZombies /= 2;
            }
        }
        
        if (gameManager.GetGameDifficulty() == 2)
        {
            if (numberOfZombies >= 5)
            {
                numberOfZombies = (int) (numberOfZombies / 1.5f);
            }
        }
        
        // Counts the defenses still standing (present and above 0) before any damage, so every
        // standing defense takes the same integer share. For example, 4 damage over two defenses
        // costs each 2, while 2 damage over three costs each 0.
        int buildingsToDamage = 0;
        if (GetHasThisBuilding(3) && buildingCurrentCondition[3] > 0)  //wall
        {
            buildingsToDamage += 1;
        }

        if (GetHasThisBuilding(4) && buildingCurrentCondition[4] > 0)  //Barricades
        {
            buildingsToDamage += 1;
        }

        if (GetHasThisBuilding(5) && buildingCurrentCondition[5] > 0)  //Trap
        {
            buildingsToDamage += 1;
        }
        
        if (GetHasThisBuilding(3) && buildingCurrentCondition[3] > 0)  //wall
        {
            buildingCurrentCondition[3] -= numberOfZombies / buildingsToDamage;
        }

        if (GetHasThisBuilding(4) && buildingCurrentCondition[4] > 0)  //Barricades
        {
            buildingCurrentCondition[4] -= numberOfZombies / buildingsToDamage;
        }

        if (GetHasThisBuilding(5)&& buildingCurrentCondition[5] > 0)  //Trap
        {
            buildingCurrentCondition[5] -= numberOfZombies / buildingsToDamage;
        }

        // Recomputes the total and the label after the damage.
        UpdateEncampmentDefense();
    }

    /// <summary>
    /// On difficulties 0 to 2 the damageDone argument is replaced by a roll of 25 to 49, 35 to 59
    /// or 45 to 79; only another difficulty uses the passed value. The amount is split across
    /// standing defenses as in DamageDefences, so a roll of 40 over two defenses costs each 20.
    /// </summary>
    public void DamageDefencesZombieBrute(int damageDone)
    {
        if (gameManager.GetGameDifficulty() == 0)
        {
            damageDone = Random.Range(25, 50);
        }
        if (gameManager.GetGameDifficulty() == 1)
        {
            damageDone = Random.Range(35, 60);
        }
        if (gameManager.GetGameDifficulty() == 2)
        {
            damageDone = Random.Range(45, 80);
        }

        int buildingsToDamage = 0;
        if (GetHasThisBuilding(3) && buildingCurrentCondition[3] > 0) 
        {
            buildingsToDamage += 1;
        }

        if (GetHasThisBuilding(4) && buildingCurrentCondition[4] > 0) 
        {
            buildingsToDamage += 1;
        }

        if (GetHasThisBuilding(5) && buildingCurrentCondition[5] > 0)
        {
            buildingsToDamage += 1;
        }
        
        if (GetHasThisBuilding(3) && buildingCurrentCondition[3] > 0) 
        {
            buildingCurrentCondition[3] -= damageDone/buildingsToDamage;
        }

        if (GetHasThisBuilding(4) && buildingCurrentCondition[4] > 0)
        {
            buildingCurrentCondition[4] -= damageDone/buildingsToDamage;
        }

        if (GetHasThisBuilding(5)&& buildingCurrentCondition[5] > 0)  //Trap
        {
            buildingCurrentCondition[5] -= damageDone/buildingsToDamage;
        }

        UpdateEncampmentDefense();
    }

    /// <summary>
    /// True as soon as any neighbouring hex of myPointyHexPoint holds a zombie; the hex itself is
    /// not checked.
    /// </summary>
    public bool isUnderAttack()
    {
        foreach (var point in mapGenerator.GetGrid().GetNeighbors(myPointyHexPoint))
        {
            if (mapGenerator.HasZombieCharacter(point))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Adds the salvage of one scrapped item to the stock by its ID. Amounts range from a single
    /// construction material (e.g. 4000) up to 3 mechanic pieces and 13 materials for 3007. IDs
    /// whose salvage includes mechanic pieces set hasMechanic, and unknown IDs add nothing.
    /// </summary>
    public void AddScrappedItem(int itemID)
    {
        bool hasMechanic = false;
        switch (itemID)
        {
            case 1100:
                currentConstructionMaterialsStored++;

                currentMechanicPiecesStored++;

                hasMechanic = true;

                break;
            case 1101:
                currentCircuitsStored++;
                currentCircuitsStored++;
                currentCircuitsStored++;
                break;
            case 1102:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                break;
            case 1103:
                currentConstructionMaterialsStored++;
                currentWoodStored++;
                break;
            case 1104:
                currentCircuitsStored++;
                currentCircuitsStored++;
                break;
            case 1105:
                currentConstructionMaterialsStored++;
                currentWoodStored++;
                break;
            case 1106:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                break;
            case 1107:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentMechanicPiecesStored++;
                hasMechanic = true;
                break;
            case 1108:
                currentConstructionMaterialsStored++;
                currentCircuitsStored++;
                currentMechanicPiecesStored++;
                hasMechanic = true;
                break;
            case 2000:
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 2001:
                currentWoodStored++;
                currentWoodStored++;
                break;
            case 2002:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                currentToolsStored++;
                break;
            case 2003:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 2004:
                currentWoodStored++;
                currentWoodStored++;
                currentConstructionMaterialsStored++;
                break;
            case 2005:
                currentToolsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                break;
            case 2006:
                currentToolsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentWoodStored++;
                break;
            case 3000:
                currentMechanicPiecesStored++;
                currentConstructionMaterialsStored++;
                hasMechanic = true;
                break;
            case 3001:
                currentMechanicPiecesStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                hasMechanic = true;
                break;
            case 3002:
                currentMechanicPiecesStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                hasMechanic = true;
                break;
            case 3003:
                currentMechanicPiecesStored++;
                currentMechanicPiecesStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                hasMechanic = true;
                break;
            case 3004:
                currentMechanicPiecesStored++;
                currentMechanicPiecesStored++;
                currentWoodStored++;
                currentWoodStored++;
                currentConstructionMaterialsStored++;
                hasMechanic = true;
                break;
            case 3005:
                currentMechanicPiecesStored++;
                currentMechanicPiecesStored++;
                currentMechanicPiecesStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                hasMechanic = true;
                break;
            case 3006:
                currentMechanicPiecesStored++;
                currentMechanicPiecesStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;

                // Together with the lines above, 3006 yields 3 mechanic pieces and 8 construction
                // materials in total.
                currentMechanicPiecesStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;

                hasMechanic = true;
                break;
            case 3007:
                currentMechanicPiecesStored++;
                currentMechanicPiecesStored++;
                currentMechanicPiecesStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                hasMechanic = true;
                break;
            case 4000:
                currentConstructionMaterialsStored++;
                break;
            case 4001:
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 4002:
                currentConstructionMaterialsStored++;
                break;
            case 4003:
                currentConstructionMaterialsStored++;
                break;
            case 4004:
                currentConstructionMaterialsStored++;
                break;
            case 4005:
                currentConstructionMaterialsStored++;
                break;
            case 4006:
                currentConstructionMaterialsStored++;
                break;
            case 4007:
                currentConstructionMaterialsStored++;
                break;
            case 4008:
                currentConstructionMaterialsStored++;
                break;
            case 4009:
                currentConstructionMaterialsStored++;
                break;
            case 4010:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 5000:
                currentConstructionMaterialsStored++;
                currentMechanicPiecesStored++;
                hasMechanic = true;
                break;
            case 5001:
                currentConstructionMaterialsStored++;
                break;
            case 5002:
                currentConstructionMaterialsStored++;
                break;
            case 5003:
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 5004:
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 5005:
                currentConstructionMaterialsStored++;
                break;
            case 5006:
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 5007:
                currentConstructionMaterialsStored++;
                break;
            case 5008:
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 5009:
                currentConstructionMaterialsStored++;
                break;
            case 5010:
                currentConstructionMaterialsStored++;
                currentMechanicPiecesStored++;
                currentToolsStored++;
                hasMechanic = true;
                break;
            case 5011:
                currentConstructionMaterialsStored++;
                break;
            case 5012:
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 5013:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                currentToolsStored++;
                currentToolsStored++;
                currentMechanicPiecesStored++;
                currentMechanicPiecesStored++;
                hasMechanic = true;
                break;
            case 5014:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                currentToolsStored++;
                currentToolsStored++;
                currentMechanicPiecesStored++;
                currentMechanicPiecesStored++;
                hasMechanic = true;
                break;
            case 5015:
                currentWoodStored++;
                break;
            case 5016:
                currentWoodStored++;
                currentConstructionMaterialsStored++;
                break;
            case 5017:
                currentConstructionMaterialsStored++;
                break;
            case 5018:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 5019:
                currentWoodStored++;
                break;
            case 5020:
                currentWoodStored++;
                break;
            case 5021:
                currentWoodStored++;
                break;
            case 5022:
                currentMechanicPiecesStored++;
                currentToolsStored++;
                currentCircuitsStored++;
                hasMechanic = true;
                break;
            case 5023:
                currentConstructionMaterialsStored++;
                currentWoodStored++;
                currentWoodStored++;
                break;
            case 5024:
                currentWoodStored++;
                break;
            case 5025:
                currentWoodStored++;
                break;
            case 5026:
                currentWoodStored++;
                currentMechanicPiecesStored++;
                hasMechanic = true;
                break;
            case 5027:
                currentConstructionMaterialsStored++;
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                break;
            case 5028:
                currentConstructionMaterialsStored++;
                currentToolsStored++;
                currentToolsStored++;
                break;
        }

        // The bonus reads the CharacterGroup on this location's hex for every ID, so a group must
        // stand here when this runs. For example, 3005 with a mechanic in the group gives 4
        // mechanic pieces instead of 3.
        if (mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().HasMechanic())
        {
            if (hasMechanic)
            {
                currentMechanicPiecesStored++;
            }
        }
    }

    /// <summary>
    /// Splits the items into nine buckets by type, keeping their relative order inside each bucket.
    /// It then joins the buckets in the order picked by typeOfORder (0 to 6) and replaces
    /// itemsInInventory with the new list. Melee items go into the bucket named consumableItems,
    /// and firearms and ammo share weaponItems.
    /// </summary>
    public void SortInventoryBy(int typeOfORder)
    {
        List<Item> consumableItems = new List<Item>();
        List<Item> weaponItems = new List<Item>();
        List<Item> armorItem = new List<Item>();
        List<Item> accessoryItems = new List<Item>();
        List<Item> medicalItems = new List<Item>();
        List<Item> foodItems = new List<Item>();
        List<Item> junkItems = new List<Item>();
        List<Item> resourceItems = new List<Item>();
        List<Item> helmetItems = new List<Item>();
        
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isMelee)
            {
                consumableItems.Add(itemsInInventory[i]);
            }

            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isFireArm || itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAmmo)
            {
                weaponItems.Add(itemsInInventory[i]);
            }

            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isArmor)
            {
                armorItem.Add(itemsInInventory[i]);
            }

            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAccessory)
            {
                accessoryItems.Add(itemsInInventory[i]);
            }  
            
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isHelmet)
            {
                helmetItems.Add(itemsInInventory[i]);
            }

            // The last four types form one else-if chain; since each item has a single type, each
            // item still goes into at most one bucket.
            if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable)
            {
                medicalItems.Add(itemsInInventory[i]);
            }
            else if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isFood)
            {
                foodItems.Add(itemsInInventory[i]);
            }
            else if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isResource)
            {
                resourceItems.Add(itemsInInventory[i]);
            }
            else if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isJunk)
            {
                junkItems.Add(itemsInInventory[i]);
            }
        }

        List<Item> sortedInvetory = new List<Item>();
        //order 0
        if (typeOfORder == 0)
        {
            // Order 0: melee, weapons, armor, helmets, accessories, medical, food, resources,
            // junk.
            for (int i = 0; i < consumableItems.Count; i++)
            {
                sortedInvetory.Add(consumableItems[i]);
            }
            for (int i = 0; i < weaponItems.Count; i++)
            {
                sortedInvetory.Add(weaponItems[i]);
            }
            for (int i = 0; i < armorItem.Count; i++)
            {
                sortedInvetory.Add(armorItem[i]);
            }
            for (int i = 0; i < helmetItems.Count; i++)
            {
                sortedInvetory.Add(helmetItems[i]);
            }
            for (int i = 0; i < accessoryItems.Count; i++)
            {
                sortedInvetory.Add(accessoryItems[i]);
            }
            for (int i = 0; i < medicalItems.Count; i++)
            {
                sortedInvetory.Add(medicalItems[i]);
            }
            for (int i = 0; i < foodItems.Count; i++)
            {
                sortedInvetory.Add(foodItems[i]);
            }
            for (int i = 0; i < resourceItems.Count; i++)
            {
                sortedInvetory.Add(resourceItems[i]);
            }
            for (int i = 0; i < junkItems.Count; i++)
            {
                sortedInvetory.Add(junkItems[i]);
            }
        }

        //order 1
        if (typeOfORder == 1)
        {
            // Order 1: weapons first, then melee, then the order-0 sequence from armor on.
            for (int i = 0; i < weaponItems.Count; i++)
            {
                sortedInvetory.Add(weaponItems[i]);
            }
            for (int i = 0; i < consumableItems.Count; i++)
            {
                sortedInvetory.Add(consumableItems[i]);
            }
            for (int i = 0; i < armorItem.Count; i++)
            {
                sortedInvetory.Add(armorItem[i]);
            }
            for (int i = 0; i < helmetItems.Count; i++)
            {
                sortedInvetory.Add(helmetItems[i]);
            }
            for (int i = 0; i < accessoryItems.Count; i++)
            {
                sortedInvetory.Add(accessoryItems[i]);
            }          
            for (int i = 0; i < medicalItems.Count; i++)
            {
                sortedInvetory.Add(medicalItems[i]);
            }
            for (int i = 0; i < foodItems.Count; i++)
            {
                sortedInvetory.Add(foodItems[i]);
            }
            for (int i = 0; i < resourceItems.Count; i++)
            {
                sortedInvetory.Add(resourceItems[i]);
            }
            for (int i = 0; i < junkItems.Count; i++)
            {
                sortedInvetory.Add(junkItems[i]);
            }
        }

        //order 2
        if (typeOfORder == 2)
        {
            // Order 2: armor, helmets, accessories, melee, weapons, medical, food, resources,
            // junk.
            for (int i = 0; i < armorItem.Count; i++)
            {
                sortedInvetory.Add(armorItem[i]);
            }
            for (int i = 0; i < helmetItems.Count; i++)
            {
                sortedInvetory.Add(helmetItems[i]);
            }
            for (int i = 0; i < accessoryItems.Count; i++)
            {
                sortedInvetory.Add(accessoryItems[i]);
            }
            for (int i = 0; i < consumableItems.Count; i++)
            {
                sortedInvetory.Add(consumableItems[i]);
            }
            for (int i = 0; i < weaponItems.Count; i++)
            {
                sortedInvetory.Add(weaponItems[i]);
            }                       
            for (int i = 0; i < medicalItems.Count; i++)
            {
                sortedInvetory.Add(medicalItems[i]);
            }
            for (int i = 0; i < foodItems.Count; i++)
            {
                sortedInvetory.Add(foodItems[i]);
            }
            for (int i = 0; i < resourceItems.Count; i++)
            {
                sortedInvetory.Add(resourceItems[i]);
            }
            for (int i = 0; i < junkItems.Count; i++)
            {
                sortedInvetory.Add(junkItems[i]);
            }
        }
 
        //order 3
        if (typeOfORder == 3)
        {
            // Order 3: helmets, accessories, armor, melee, weapons, medical, food, resources,
            // junk.
            for (int i = 0; i < helmetItems.Count; i++)
            {
                sortedInvetory.Add(helmetItems[i]);
            }           
            for (int i = 0; i < accessoryItems.Count; i++)
            {
                sortedInvetory.Add(accessoryItems[i]);
            }             
            for (int i = 0; i < armorItem.Count; i++)
            {
                sortedInvetory.Add(armorItem[i]);
            }
            for (int i = 0; i < consumableItems.Count; i++)
            {
                sortedInvetory.Add(consumableItems[i]);
            }
            for (int i = 0; i < weaponItems.Count; i++)
            {
                sortedInvetory.Add(weaponItems[i]);
            }                       
            for (int i = 0; i < medicalItems.Count; i++)
            {
                sortedInvetory.Add(medicalItems[i]);
            }
            for (int i = 0; i < foodItems.Count; i++)
            {
                sortedInvetory.Add(foodItems[i]);
            }
            for (int i = 0; i < resourceItems.Count; i++)
            {
                sortedInvetory.Add(resourceItems[i]);
            }
            for (int i = 0; i < junkItems.Count; i++)
            {
                sortedInvetory.Add(junkItems[i]);
            }
        }
        //order 4
        if (typeOfORder == 4)
        {
            // Order 4: medical first, then helmets, accessories, armor, melee, weapons, food,
            // resources, junk.
            for (int i = 0; i < medicalItems.Count; i++)
            {
                sortedInvetory.Add(medicalItems[i]);
            }            
            for (int i = 0; i < helmetItems.Count; i++)
            {
                sortedInvetory.Add(helmetItems[i]);
            }           
            for (int i = 0; i < accessoryItems.Count; i++)
            {
                sortedInvetory.Add(accessoryItems[i]);
            }             
            for (int i = 0; i < armorItem.Count; i++)
            {
                sortedInvetory.Add(armorItem[i]);
            }
            for (int i = 0; i < consumableItems.Count; i++)
            {
                sortedInvetory.Add(consumableItems[i]);
            }
            for (int i = 0; i < weaponItems.Count; i++)
            {
                sortedInvetory.Add(weaponItems[i]);
            }
            for (int i = 0; i < foodItems.Count; i++)
            {
                sortedInvetory.Add(foodItems[i]);
            }
            for (int i = 0; i < resourceItems.Count; i++)
            {
                sortedInvetory.Add(resourceItems[i]);
            }
            for (int i = 0; i < junkItems.Count; i++)
            {
                sortedInvetory.Add(junkItems[i]);
            }
        }

        //order 5
        if (typeOfORder == 5)
        {
            // Order 5: food, medical, helmets, accessories, armor, melee, weapons, resources,
            // junk.
            for (int i = 0; i < foodItems.Count; i++)
            {
                sortedInvetory.Add(foodItems[i]);
            }
            for (int i = 0; i < medicalItems.Count; i++)
            {
                sortedInvetory.Add(medicalItems[i]);
            }            
            for (int i = 0; i < helmetItems.Count; i++)
            {
                sortedInvetory.Add(helmetItems[i]);
            }           
            for (int i = 0; i < accessoryItems.Count; i++)
            {
                sortedInvetory.Add(accessoryItems[i]);
            }             
            for (int i = 0; i < armorItem.Count; i++)
            {
                sortedInvetory.Add(armorItem[i]);
            }
            for (int i = 0; i < consumableItems.Count; i++)
            {
                sortedInvetory.Add(consumableItems[i]);
            }
            for (int i = 0; i < weaponItems.Count; i++)
            {
                sortedInvetory.Add(weaponItems[i]);
            }
     
            for (int i = 0; i < resourceItems.Count; i++)
            {
                sortedInvetory.Add(resourceItems[i]);
            }
            for (int i = 0; i < junkItems.Count; i++)
            {
                sortedInvetory.Add(junkItems[i]);
            }
        }
             
        //order 6
        if (typeOfORder == 6)
        {
            // Order 6: resources, junk, food, medical, helmets, accessories, armor, melee,
            // weapons.
            for (int i = 0; i < resourceItems.Count; i++)
            {
                sortedInvetory.Add(resourceItems[i]);
            }
            for (int i = 0; i < junkItems.Count; i++)
            {
                sortedInvetory.Add(junkItems[i]);
            }
            for (int i = 0; i < foodItems.Count; i++)
            {
                sortedInvetory.Add(foodItems[i]);
            }
            for (int i = 0; i < medicalItems.Count; i++)
            {
                sortedInvetory.Add(medicalItems[i]);
            }            
            for (int i = 0; i < helmetItems.Count; i++)
            {
                sortedInvetory.Add(helmetItems[i]);
            }           
            for (int i = 0; i < accessoryItems.Count; i++)
            {
                sortedInvetory.Add(accessoryItems[i]);
            }             
            for (int i = 0; i < armorItem.Count; i++)
            {
                sortedInvetory.Add(armorItem[i]);
            }
            for (int i = 0; i < consumableItems.Count; i++)
            {
                sortedInvetory.Add(consumableItems[i]);
            }
            for (int i = 0; i < weaponItems.Count; i++)
            {
                sortedInvetory.Add(weaponItems[i]);
            }
        }
        // Assigns a new list object, so earlier references from GetItemsInInventory keep the old
        // order.
        itemsInInventory = sortedInvetory;
    }

    /// <summary>
    /// Must follow SetItemBeingCrafted with a non-null item; it starts both the full and the
    /// remaining crafting time at the item's GetTimeToMake.
    /// </summary>
    public void SetCraftTimesAccordingToItem()
    {
        timesToFinishItemBeingCrafted = currentItemBeingCrafted.GetTimeToMake();
        currentTimeToFinishCrafting = currentItemBeingCrafted.GetTimeToMake();
    }
    
    /// <summary>
    /// Same as SetCraftTimesAccordingToItem for the medicine slot, which must hold an item.
    /// </summary>
    public void SetCraftMedTimesAccordingToItem()
    {
        timesToFinishMedBeingCrafted = currentMedBeingCrafted.GetTimeToMake();
        currentTimeToFinishMedCraft = currentMedBeingCrafted.GetTimeToMake();
    }

    /// <summary>
    /// Adds a fresh item built from the crafted ID and leaves the craft slot set. Nothing happens
    /// when the slot is empty.
    /// </summary>
    public void AddToInventoryItemBeingCrafted()
    {
        if (GetItemBeingCrafted()!=null)
        {
            if (GetItemBeingCrafted().GetItemID() == 100) //ammo
            {
                // The crafted ammo is added as a new item with quantity 20 rather than as the
                // crafted object itself.
                Item newItem2 = new Item(100);
                newItem2.NewQuantiy(20);
                itemsInInventory.Add(newItem2);
            }
            else
            {
                itemsInInventory.Add(new Item(GetItemBeingCrafted().GetItemID()));
            }
        }
    }

    /// <summary>
    /// Writes 25 fields joined by ';' in a fixed order that a reader must follow: type, position,
    /// radio and fence flags, then the six stocks (wood, materials, tools, mechanic pieces,
    /// circuits, advanced tools). Next come the four areas, camp name, level, pillage counter,
    /// advanced radio flag, action percentage, group ID and the concrete wall and houses flags. The
    /// kills come last, in the order spiked wall, electric fence, trap. Booleans print as True or
    /// False, and floats use the current culture's format.
    /// </summary>
    public string GetObjectInSaveFormat()
    {
        string valueReturn = typeOfLocation + ";" + locationPosition + ";" + isRadioOn + ";" + isEletricFenceOn
                             + ";" +
                             currentWoodStored + ";" + currentConstructionMaterialsStored + ";" +
                             currentToolsStored + ";" +
                             currentMechanicPiecesStored + ";" + currentCircuitsStored + ";" +
                             currentAdvancedToolsStored + ";" +
                             locationArea1Explored.ToString() + ";" + locationArea2Explored.ToString() + ";" +
                             locationArea3Explored.ToString() + ";" + locationArea4Explored.ToString() + ";" +
                             campName + ";" + encampmentLevel + ";" + pillageCounter + ";" +
                             hasAdvancedRadioTower.ToString() + ";" +
                             locationActionPercentage.ToString() + ";" + groupNameAndFlagAssociatedWithEncampment + ";" +
                             hasConcreteWall.ToString() + ";" + hasConcreteHouses.ToString()
                             + ";" + spikedWallKills + ";" + electricFenceKills + ";" + trapsKills;
        

        // No field is escaped, so the positions only line up while campName contains no ';'.
        return valueReturn;
    }

    /// <summary>
    /// Joins the 16 building flags with ';', e.g. "True;False;..." with 15 separators. The three
    /// methods below write the condition, is-building and remaining-time arrays the same way, and
    /// the matching Set...All methods take them back as arrays.
    /// </summary>
    public string GetLocationHasThisBuildingSaveInfo()
    {
        string infoToReturn = "";
        for (int i = 0; i < hasThisBuilding.Length; i++)
        {
            if (i==0)
            {
                infoToReturn += hasThisBuilding[i];
            }
            else
            {
                infoToReturn = infoToReturn + ";" + hasThisBuilding[i];
            }
        }

        return infoToReturn;
    }
    
    public string GetLocationBuildingCurrentConditionSaveInfo()
    {
        string infoToReturn = "";
        for (int i = 0; i < buildingCurrentCondition.Length; i++)
        {
            if (i==0)
            {
                infoToReturn += buildingCurrentCondition[i];
            }
            else
            {
                infoToReturn = infoToReturn + ";" + buildingCurrentCondition[i];
            }
        }

        return infoToReturn;
    }
    
    public string GetLocationIsBuildingThisBuildingSaveInfo()
    {
        string infoToReturn = "";
        for (int i = 0; i < isBuildingThisBuilding.Length; i++)
        {
            if (i==0)
            {
                infoToReturn += isBuildingThisBuilding[i];
            }
            else
            {
                infoToReturn = infoToReturn + ";" + isBuildingThisBuilding[i];
            }
        }

        return infoToReturn;
    }
    
    public string GetLocationCurrentTimesBuildingsSaveInfo()
    {
        string infoToReturn = "";
        for (int i = 0; i < currentTimesBuildings.Length; i++)
        {
            if (i==0)
            {
                infoToReturn += currentTimesBuildings[i];
            }
            else
            {
                infoToReturn = infoToReturn + ";" + currentTimesBuildings[i];
            }
        }

        return infoToReturn;
    }
    
    /// <summary>
    /// Entries are separated by ';' and the fields inside an entry by ','. Ammo stores its quantity
    /// after the ID, and a firearm its three mods; any other entry saves just the ID.
    /// </summary>
    public string GetLocationInventorySaveInfo()
    {
        // The first entry is written without a leading ';' and later ones with one. For example,
        // ammo ID 100 with quantity 20 followed by item 5 gives "100,20;5", and an empty inventory
        // gives an empty string.
        string infoToReturn = "";
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (i == 0) //first one
            {
                if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAmmo ||
                    itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isFireArm)
                {
                    if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAmmo)
                    {
                        infoToReturn += itemsInInventory[i].GetItemID() + "," + itemsInInventory[i].GetQuantity();
                    }
                    else
                    {
                        infoToReturn += itemsInInventory[i].GetItemID() + "," + itemsInInventory[i].GetMods()[0] + "," +
                                        itemsInInventory[i].GetMods()[1] + "," + itemsInInventory[i].GetMods()[2];
                    }
                }
                else
                {
                    infoToReturn += itemsInInventory[i].GetItemID();
                }
            }
            else
            {
                if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isAmmo)
                {
                    infoToReturn = infoToReturn + ";" + itemsInInventory[i].GetItemID() + "," +
                                   itemsInInventory[i].GetQuantity();
                }
                else if (itemsInInventory[i].GetTypeOfItem() == Item.TypeOfItem.isFireArm)
                {
                    infoToReturn = infoToReturn + ";" + itemsInInventory[i].GetItemID() + "," + itemsInInventory[i].GetMods()[0] + "," +
                                   itemsInInventory[i].GetMods()[1] + "," + itemsInInventory[i].GetMods()[2];
                }
                else
                {
                    infoToReturn = infoToReturn + ";" + itemsInInventory[i].GetItemID();
                }
            }
        }

        return infoToReturn;
    }
    
    /// <summary>
    /// Always six ';'-separated values: ID then remaining time for the craft, upgrade and medicine
    /// slots, with 0;0 for an empty slot and no trailing ';'. An idle workshop gives "0;0;0;0;0;0",
    /// which SetWorkshopItemByLoad reads back in the same order.
    /// </summary>
    public string GetLocationWorkshopInfo()
    {
        string infoToReturn = "";
        
        if (currentItemBeingCrafted != null)
        {
            infoToReturn += currentItemBeingCrafted.GetItemID() + ";";
            infoToReturn += currentTimeToFinishCrafting + ";";
        }
        else
        {
            infoToReturn += 0 + ";";
            infoToReturn += 0 + ";";
        }
        
        if (currentItemBeingUpgrade != null)
        {
            infoToReturn += currentItemBeingUpgrade.GetItemID() + ";";
            infoToReturn += currentTimeToFinishUpgrade + ";";
        }
        else
        {
            infoToReturn += 0 + ";";
            infoToReturn += 0 + ";";
        }
        
        if (currentMedBeingCrafted != null)
        {
            infoToReturn += currentMedBeingCrafted.GetItemID() + ";";
            infoToReturn += currentTimeToFinishMedCraft;
        }
        else
        {
            infoToReturn += 0 + ";";
            infoToReturn += 0;
        }

        return infoToReturn;
    }
    
    /// <summary>
    /// Copies entries by position. A shorter list leaves the remaining slots unchanged, and the
    /// list must hold at most 16 entries; the three methods below follow the same rule for their
    /// arrays.
    /// </summary>
    public void SetHasThisBuildingAll(bool[] boolList)
    {
        for (int i = 0; i < boolList.Length; i++)
        {
            hasThisBuilding[i] = boolList[i];
        }
    }
    
    public void SetBuildingCurrentConditionAll(int[] intList)
    {
        for (int i = 0; i < intList.Length; i++)
        {
            buildingCurrentCondition[i] = intList[i];
        }
    }
    
    public void SetBuildingIsBuildingThisBuildingAll(int[] intList)
    {
        for (int i = 0; i < intList.Length; i++)
        {
            isBuildingThisBuilding[i] = intList[i];
        }
    }

    public void SetCurrentTimesBuildingsAll(int[] intList)
    {
        for (int i = 0; i < intList.Length; i++)
        {
            currentTimesBuildings[i] = intList[i];
        }
    }

    /// <summary>
    /// IDs of 0 are empty spaces and dropped. Quantities and mods from the save string are not
    /// restored here, so each item is rebuilt from its ID alone.
    /// </summary>
    public void SetInventoryAll(int[] listWithIDs)
    {
        //Remove empty spaces
        for (int i = 0; i < listWithIDs.Length; i++)
        {
            // Items are appended to the current list rather than replacing it, so loading into a
            // non-empty inventory keeps what was already there.
            if (listWithIDs[i] != 0)
            {
                itemsInInventory.Add(new Item(listWithIDs[i]));
            }
        }
    }

    /// <summary>
    /// Reads six values in GetLocationWorkshopInfo order. An ID of 0 empties the slot; otherwise a
    /// fresh item is built and its full time taken from GetTimeToMake.
    /// </summary>
    public void SetWorkshopItemByLoad(int[] intList)
    {
        //item currently being craft
        if (intList[0] != 0)
        {
            currentItemBeingCrafted = new Item(intList[0]);
            timesToFinishItemBeingCrafted = currentItemBeingCrafted.GetTimeToMake();
        }
        else
        {
            currentItemBeingCrafted = null;
        }

        // The remaining time is restored from the list even when the slot was left empty.
        currentTimeToFinishCrafting = intList[1];
        
        //item being upgrade
        if (intList[2] != 0)
        {
            currentItemBeingUpgrade = new Item(intList[2]);
            timesToFinishItemBeingUpgrad = currentItemBeingUpgrade.GetTimeToMake();
        }
        else
        {
            currentItemBeingUpgrade = null;
        }
        
        currentTimeToFinishUpgrade = intList[3];

        //med item currenly being craft
        if (intList[4] != 0)
        {
            currentMedBeingCrafted = new Item(intList[4]);
            timesToFinishMedBeingCrafted = currentMedBeingCrafted.GetTimeToMake();
        }
        else
        {
            currentMedBeingCrafted = null;
        }
        
        currentTimeToFinishMedCraft = intList[5];
    }
    
    /// <summary>
    /// Adds 999 to each of the six stocks on top of what is already there.
    /// </summary>
    public void SetFullStock()
    {
        currentWoodStored += 999;
        currentToolsStored += 999;
        currentConstructionMaterialsStored += 999;
        currentMechanicPiecesStored += 999;
        currentAdvancedToolsStored += 999;
        currentCircuitsStored += 999;
    }

    /// <summary>
    /// Zeroes all six stocks; inventory items and buildings are left as they are.
    /// </summary>
    public void SetEmptyStock()
    {
        currentWoodStored = 0;
        currentToolsStored = 0;
        currentConstructionMaterialsStored = 0;
        currentMechanicPiecesStored = 0;
        currentAdvancedToolsStored = 0;
        currentCircuitsStored = 0;
    }
}
