/*
 * Xunit tests that play a whole game through the GameManager's click handlers and panels, using
 * the Game, Play and Engine helpers to start a game, advance turns and step frames, then check
 * camp stock, survivor jobs, buildings and Engine.Errors. Most tests begin with NewCamp and fill
 * the camp with Stock before pressing a building's buttons. Buildings, panel children and resource
 * slots are picked by index, so these tests depend on the scene's layout. Resources reads the six
 * stock counts in one fixed order, which every array assertion here follows.
 */
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The encampment, its buildings and work, crafting, weapon mods, storage, radio and
// electric fence.
public class EncampmentTests
{
    // A new game whose first group founds its camp where it starts and opens the camp manager. The
    // group has no architect, so the costs are the tables' own.
    static (GameManager, CharacterGroup, Location) NewCamp()
    {
        // The order matters: the question panel opened by founding must be confirmed before the
        // manager can be opened, and the camp is read from auxCurrentLocation only once the
        // manager is open.
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        Assert.False(group.HasArchitect());
        manager.OnClick_SetEncampment();
        manager.OnClick_QuestionPanelYes();
        manager.OnClick_ManageEncampment();
        return (manager, group, manager.auxCurrentLocation.GetComponent<Location>());
    }

    // Puts resource items (1001 wood, 1002 materials, 1003 circuits, 1004 mechanic pieces, 1005
    // tools, 1006 advanced tools) into the camp's stock.
    static void Stock(Location camp, int id, int amount)
    {
        // Each unit of stock is one item, so the count is reached by adding items one at a time.
        for (int i = 0; i < amount; i++) camp.AddResourceToLocation(new Item(id));
    }

    /// <summary>
    /// The order is wood, materials, tools, mechanic pieces, circuits, advanced tools, which is not
    /// item-id order: stocking 5 of 1001 and 1 of 1005 reads as {5, 0, 1, 0, 0, 0}.
    /// </summary>
    static int[] Resources(Location camp) => new[] { camp.GetWoodInNumber(), camp.GetConstructionMaterialsNumber(), camp.GetToolsNumber(),
        camp.GetMechanicPiecesNumber(), camp.GetCircuitsNumber(), camp.GetAdvancedToolsNumber() };

    /// <summary>
    /// Imitates a drag with no pointer: the card at this index begins the drag, then the drop
    /// zone's IDropHandler receives the drop, both with null event data.
    /// </summary>
    static void DragCard(GameManager manager, int card, GameObject dropZone)
    {
        manager.characterGroupListingList[card].GetComponent<CardListing>().OnBeginDrag(null);
        dropZone.GetComponent<UnityEngine.EventSystems.IDropHandler>().OnDrop(null);
    }

    // A move is over once the cover over Next Turn (child 5) is gone.
    static bool Moved() => !Play.GameManager.Button_NextTurn.transform.GetChild(5).gameObject.activeSelf;

    /// <summary>
    /// First throws if no neighbour is open ground, so the test fails there instead of moving onto
    /// a forest, mountain, water or location cell.
    /// </summary>
    static WalkableNodeCell OpenGroundNextTo(PointyHexPoint point)
    {
        var map = Play.MapGenerator;
        return map.GetGrid().GetNeighbors(point).Select(p => map.GetGrid()[p].GetComponent<WalkableNodeCell>())
            .First(c => c.IsWalkable && !c.IsForest && !c.IsMountain && !c.IsWater && !c.IsLocation);
    }

    [Fact]
    public void CampIsFoundedWithTheCampItemRenamedAndPackedUp()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        var map = Play.MapGenerator;
        var cell = map.GetGrid()[group.currentPositionCell].GetComponent<WalkableNodeCell>();
        int locations = map.GetListOfLocations().Count;

        // With no action points, founding is refused before the confirmation panel appears.
        group.SetActionPoints(0);
        manager.OnClick_SetEncampment();
        Assert.False(manager.QuestionConfirmationPanel.activeSelf);

        group.SetActionPoints(2);
        Assert.True(manager.ButtonBuildEncampment.activeSelf);
        manager.OnClick_SetEncampment();
        manager.OnClick_QuestionPanelYes();
        // Founding costs one of the two action points.
        Assert.Equal(1, group.actionPoints);
        // The camp item (1000) is used up when the camp is founded, and the location count grows
        // by one.
        Assert.DoesNotContain(group.GetItemsInInventory(), i => i.GetItemID() == 1000);
        Assert.Equal(locations + 1, map.GetListOfLocations().Count);
        Assert.True(cell.IsLocation && map.IsPointPlayerEncampment(group.currentPositionCell));

        manager.OnClick_ManageEncampment();
        // Child 2 of the manager panel is the name field that RenameEncampment reads.
        manager.EncampmentManagerPanel.transform.GetChild(2).GetComponent<InputField>().text = "Haven";
        manager.RenameEncampment();
        Assert.Equal("Haven", manager.auxCurrentLocation.GetComponent<Location>().GetCampName());

        // A full inventory has no room for the camp item: packing up is refused.
        var inventory = group.GetItemsInInventory();
        // Filled with knives (2000) up to capacity, and later trimmed back from the carried count,
        // so the inventory ends as it started.
        int carried = inventory.Count;
        while (!group.InventoryIsFull()) inventory.Add(new Item(2000));
        manager.OnClick_PackUp();
        Assert.False(manager.QuestionConfirmationPanel.activeSelf);
        inventory.RemoveRange(carried, inventory.Count - carried);

        Assert.True(manager.EncampmentButtonPackUp.activeSelf);
        manager.OnClick_PackUp();
        manager.OnClick_QuestionPanelYes();
        // The pack-up results are checked only after one engine frame has run.
        Engine.Step();
        Assert.Equal(locations, map.GetListOfLocations().Count);
        Assert.False(cell.IsLocation);
        // Packing up gives the camp item back, exactly once.
        Assert.Single(group.GetItemsInInventory(), i => i.GetItemID() == 1000);
        Assert.False(manager.EncampmentManagerPanel.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WithoutACampTheCampIsBuiltByForceOnTurnEleven()
    {
        Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        var map = Play.MapGenerator;
        // Ten turns pass with no camp, and none is built by then.
        for (int turn = 1; turn <= 10; turn++) Assert.True(Play.NextTurn());
        Assert.False(map.HasPlayerBuiltAnEncampment());

        // The eleventh turn founds the camp at the group's cell and uses up its camp item.
        Assert.True(Play.NextTurn());
        Assert.True(map.IsPointPlayerEncampment(group.currentPositionCell));
        Assert.DoesNotContain(group.GetItemsInInventory(), i => i.GetItemID() == 1000);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void BuildingSpendsItsCostAndIsFinishedByItsBuilders()
    {
        var (manager, group, camp) = NewCamp();
        // Can and wire costs 6 wood and 1 tool; one wood short, nothing is spent or started.
        Stock(camp, 1001, 5);
        Stock(camp, 1005, 1);
        // Building 0 is the can and wire.
        manager.OnMouseClick_PressEncampmentBuilding(0);
        manager.PressBuildOnEncampment();
        // The stock is unchanged: 5 wood and 1 tool remain.
        Assert.Equal(new[] { 5, 0, 1, 0, 0, 0 }, Resources(camp));
        Assert.Equal(0, camp.GetIsBuildingThisBuilding(0));

        Stock(camp, 1001, 1);
        manager.PressBuildOnEncampment();
        // With 6 wood the whole cost is spent and the stock is empty.
        Assert.Equal(new int[6], Resources(camp));
        Assert.Equal(1, camp.GetIsBuildingThisBuilding(0));
        Assert.True(manager.EncampmentAssignWorkersBuild.activeSelf);

        // Builders come by a click on their card or by dragging it onto the panel.
        manager.OnClick_CharacterCard(0);
        DragCard(manager, 1, manager.EncampmentAssignWorkersBuild);
        // Both routes give the same job: building, on building 0.
        Assert.All(group.GetListOfCharacters().Take(2), c => Assert.Equal((CharacterStats.Job.building, 0), (c.currentJob, c.currentBuildingWorking)));

        int builders = group.GetNumberOfCharactersBuildBuilding(0);
        // Ceiling division: with 5 work left and 2 builders, (5 + 2 - 1) / 2 = 3 turns.
        int turns = (camp.GetTimesToFinishBuilding(0) + builders - 1) / builders;
        for (int turn = 1; turn < turns; turn++) Assert.True(Play.NextTurn());
        // One turn before the last, the building is still unfinished.
        Assert.False(camp.GetHasThisBuilding(0));
        Assert.True(Play.NextTurn());
        Assert.True(camp.GetHasThisBuilding(0));
        Assert.Equal(0, camp.GetIsBuildingThisBuilding(0));
        // Finishing frees every survivor in the group, not only the builders.
        Assert.All(group.GetListOfCharacters(), c => Assert.Equal(CharacterStats.Job.none, c.currentJob));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ElectricFenceNeedsTheWireFenceFirst()
    {
        var (manager, _, camp) = NewCamp();
        // The electric fence costs 6 materials, 4 tools, 4 mechanic pieces and 4 circuits.
        Stock(camp, 1002, 6);
        Stock(camp, 1005, 4);
        Stock(camp, 1004, 4);
        Stock(camp, 1003, 4);
        // Building 6 is the electric fence; the full cost is in stock but the wire fence (5) is
        // not built.
        manager.OnMouseClick_PressEncampmentBuilding(6);
        manager.PressBuildOnEncampment();
        // Refused for the missing fence, and nothing is spent.
        Assert.Equal(new[] { 0, 6, 4, 4, 4, 0 }, Resources(camp));
        Assert.Equal(0, camp.GetIsBuildingThisBuilding(6));

        // Only the wire fence changes between the two presses.
        camp.SetHasThisBuilding(5, true);
        manager.PressBuildOnEncampment();
        Assert.Equal(new int[6], Resources(camp));
        Assert.Equal(1, camp.GetIsBuildingThisBuilding(6));
    }

    [Fact]
    public void DamagedWallIsRepairedAndUpgradedToConcrete()
    {
        var (manager, _, camp) = NewCamp();
        camp.SetHasThisBuilding(3, true);
        // Three quarters of full condition, for example 100 down to 75, so the repair panel opens.
        camp.SetCurrentBuildingCondition(3, camp.GetBuildingCondition(3) * 3 / 4);
        Stock(camp, 1001, 10);
        Stock(camp, 1005, 2);
        manager.OnMouseClick_PressEncampmentBuilding(3);
        Assert.True(manager.EncampmentRepairPanel.activeSelf);
        // The repair spends exactly the 10 wood and 2 tools stocked.
        manager.PressRepairOnEncampment();
        Assert.Equal(camp.GetBuildingCondition(3), camp.GetCurrentBuildingCondition(3));
        Assert.Equal(new int[6], Resources(camp));

        // The concrete wall costs 30 materials, 6 tools and 4 mechanic pieces.
        manager.OnMouseClick_PressEncampmentBuilding(3);
        // Child 3 of the information panel is the upgrade control, shown for the repaired wall.
        Assert.True(manager.EncampmentBuildingsInformation.transform.GetChild(3).gameObject.activeSelf);
        manager.PressUpgradeBuilding();
        Stock(camp, 1002, 30);
        Stock(camp, 1005, 6);
        // One mechanic piece short, so the first press builds nothing.
        Stock(camp, 1004, 3);
        manager.PressUpgradeBuildingButton();
        Assert.False(camp.GetHasConcreteWall());
        // With the fourth piece the upgrade goes through and empties the stock.
        Stock(camp, 1004, 1);
        manager.PressUpgradeBuildingButton();
        Assert.True(camp.GetHasConcreteWall());
        Assert.Equal(new int[6], Resources(camp));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void GymTrainsAStatAndTakesThreeSurvivorsPerStat()
    {
        var (manager, group, camp) = NewCamp();
        var survivors = group.GetListOfCharacters();
        // The first survivor is one turn short of its next strength point.
        var saved = survivors[0].GetCharInfoInSaveFormat().Split(';');
        // The survivor is rebuilt from its save fields with field 31 changed; the later asserts
        // rely on the group seeing the rebuilt survivor through this same list.
        saved[31] = "1";
        survivors[0] = new CharacterStats(saved);
        var strength = survivors.Select(c => c.BaseStrength).ToList();
        // Building 10 is the gym; child 1 of its panel is the strength row.
        camp.SetHasThisBuilding(10, true);
        manager.OnMouseClick_PressEncampmentBuilding(10);
        var strengthRow = manager.EncampmentTrainStatPanel.transform.GetChild(1).gameObject;

        // Four cards are dropped on the row, but only three take the training job.
        for (int card = 0; card < 4; card++) DragCard(manager, card, strengthRow);
        Assert.All(survivors.Take(3), c => Assert.Equal((CharacterStats.Job.training, 0), (c.currentJob, c.currentBuildingWorking)));
        Assert.Equal(CharacterStats.Job.none, survivors[3].currentJob);

        Assert.True(Play.NextTurn());
        // After one turn only the first survivor, the one near its next point, gains strength.
        Assert.Equal(strength[0] + 1, survivors[0].BaseStrength);
        Assert.Equal(strength[1], survivors[1].BaseStrength);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WatchTowerTakesThreeGuardsAndHousesHealTheResting()
    {
        var (manager, group, camp) = NewCamp();
        var survivors = group.GetListOfCharacters();
        // Building 1 is the watch tower; four card clicks make three guards.
        camp.SetHasThisBuilding(1, true);
        manager.OnMouseClick_PressEncampmentBuilding(1);
        for (int card = 0; card < 4; card++) manager.OnClick_CharacterCard(card);
        Assert.Equal(3, group.GetNumberOfWatcherTower());
        Assert.Equal(CharacterStats.Job.none, survivors[3].currentJob);

        // A hurt survivor whose rest is almost over.
        var saved = survivors[4].GetCharInfoInSaveFormat().Split(';');
        // Field 44 of the save is set to 1, and the survivor then takes 2 damage so it has health
        // to regain.
        saved[44] = "1";
        survivors[4] = new CharacterStats(saved);
        survivors[4].GetHit(2);
        int health = survivors[4].currentHealth;
        // Building 8 is the wood houses, whose recover panel gives the resting job.
        camp.SetHasThisBuilding(8, true);
        manager.OnMouseClick_PressEncampmentBuilding(8);
        DragCard(manager, 4, manager.EncampmentWoodHousesRecoverPanel);
        Assert.Equal(CharacterStats.Job.resting, survivors[4].currentJob);

        Assert.True(Play.NextTurn());
        // One turn of rest heals exactly one point.
        Assert.Equal(health + 1, survivors[4].currentHealth);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void FarmIsBoughtNextToTheCampAndTakesFarmers()
    {
        var (manager, group, camp) = NewCamp();
        var map = Play.MapGenerator;
        // The manager is closed and the group moved onto the open neighbour, waiting until it
        // stands there and the move is over.
        manager.OnClick_CloseManageEncampment();
        var field = OpenGroundNextTo(group.currentPositionCell);
        map.MovePlayerCharacterGroupTo(group.gameObject, field.myPointyHexPoint);
        Assert.True(Engine.RunUntil(() => group.currentPositionCell.Equals(field.myPointyHexPoint) && Moved(), 500));
        manager.ShowAndRefreshCharacterGroupInfo(group.gameObject);
        // Standing next to the camp offers the build button.
        Assert.True(manager.ButtonBuildStuff.activeSelf);

        // The farm costs 20 wood, 6 materials and 3 tools, and needs the water tower.
        Stock(camp, 1001, 20);
        Stock(camp, 1002, 6);
        Stock(camp, 1005, 3);
        manager.OnClick_BuildStuff();
        // Child 5 of extension 0 is its buy button, hidden while the water tower (15) is missing.
        var buy = manager.EncampmentExtensionBuildBuildings[0].transform.GetChild(5).gameObject;
        Assert.False(buy.activeSelf);
        camp.SetHasThisBuilding(15, true);
        // The build panel is closed and reopened so the buy button is checked again after the
        // water tower is added.
        manager.PressClose_BuildStuff();
        manager.OnClick_BuildStuff();
        Assert.True(buy.activeSelf);
        manager.PressBuyEncampmentExtension(0);
        // Buying turns the field into a farm and spends exactly 20 wood, 6 materials and 3 tools.
        Assert.True(map.GetTempLocationWithThePoint(field.myPointyHexPoint).GetComponent<TempLocation>().IsFarm());
        Assert.Equal(new int[6], Resources(camp));

        manager.ShowAndRefreshCharacterGroupInfo(group.gameObject);
        Assert.True(manager.ButtonManageEncampmentExtension.activeSelf);
        manager.OnClick_ManageEncampmentExtension();
        // The farmers slot is activated by hand before a card is dropped on it.
        var farmers = manager.EncampmentExtensionManager.transform.GetChild(12).GetChild(4).gameObject;
        farmers.SetActive(true);
        DragCard(manager, 0, farmers);
        Assert.Equal(CharacterStats.Job.farming, group.GetListOfCharacters()[0].currentJob);

        // Each farmer standing on the farm adds one to its growth per turn.
        var farm = map.GetTempLocationWithThePoint(field.myPointyHexPoint).GetComponent<TempLocation>();
        DragCard(manager, 1, farmers);
        int grown = farm.GetReadyToBeLootedValue();
        farm.IncrementReadyToBeLooted();
        // With two farmers, a growth of 10 and a rate of 3 become 10 + 3 + 2 = 15.
        Assert.Equal(grown + farm.GetFarmRatePerTurnValue() + 2, farm.GetReadyToBeLootedValue());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WorkshopCraftsAHandgunWithGunExpertsAndCancelRefunds()
    {
        var (manager, group, camp) = NewCamp();
        var survivors = group.GetListOfCharacters();
        // Building 12 is the workshop.
        camp.SetHasThisBuilding(12, true);
        // The handgun (3000) costs 6 materials, 4 tools and 4 mechanic pieces.
        Stock(camp, 1002, 6);
        Stock(camp, 1005, 4);
        Stock(camp, 1004, 3);
        manager.OnMouseClick_PressEncampmentBuilding(12);
        manager.PressCraftEquipment();
        // Child 1 of the workshop list is the handgun.
        var handgun = manager.EncampmentArmouryWorkshopList.transform.GetChild(1).GetComponent<ArmouryItem>();
        Assert.Equal(3000, handgun.item.GetItemID());
        var craft = manager.EncampmentArmouryPanel.transform.GetChild(4).GetChild(8).gameObject;
        handgun.SelectMe();
        // With 3 mechanic pieces the craft button stays hidden.
        Assert.False(craft.activeSelf);

        Stock(camp, 1004, 1);
        // The tab is reopened so the handgun is checked again against the new stock.
        manager.SelectEquipmentTab(0);
        handgun.SelectMe();
        Assert.True(craft.activeSelf);
        manager.PressAcceptCraftItem();
        // Accepting starts the craft and spends the whole cost.
        Assert.Equal(3000, camp.GetItemBeingCrafted().GetItemID());
        Assert.Equal(new int[6], Resources(camp));

        // Only survivors with the gun expert skill (16) may craft firearms.
        survivors[0].GetPerkList().Remove(16);
        manager.OnClick_CharacterCard(0);
        Assert.Equal(CharacterStats.Job.none, survivors[0].currentJob);
        foreach (var survivor in survivors.Skip(1)) if (!survivor.GetPerkList().Contains(16)) survivor.GetPerkList().Add(16);
        for (int card = 1; card < survivors.Count; card++) manager.OnClick_CharacterCard(card);
        Assert.All(survivors.Skip(1), c => Assert.Equal(CharacterStats.Job.crafting, c.currentJob));

        int stored = camp.GetItemsInInventory().Count;
        // At most ten turns are run, stopping as soon as the craft is done.
        for (int turn = 0; turn < 10 && camp.GetItemBeingCrafted() != null; turn++) Assert.True(Play.NextTurn());
        Assert.Null(camp.GetItemBeingCrafted());
        // The finished handgun is added at the end of camp storage, one item more than before.
        Assert.Equal(3000, camp.GetItemsInInventory().Last().GetItemID());
        Assert.Equal(stored + 1, camp.GetItemsInInventory().Count);

        Stock(camp, 1002, 6);
        Stock(camp, 1005, 4);
        Stock(camp, 1004, 4);
        manager.OnMouseClick_PressEncampmentBuilding(12);
        manager.PressCraftEquipment();
        handgun.SelectMe();
        manager.PressAcceptCraftItem();
        // Cancelling right after accepting refunds the full cost: 6 materials, 4 tools, 4 mechanic
        // pieces.
        manager.PressCancelCraftItem();
        Assert.Null(camp.GetItemBeingCrafted());
        Assert.Equal(new[] { 0, 6, 4, 4, 0, 0 }, Resources(camp));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SightIsFittedOnAnEquippedSubmachineGunOnlyWhenTheCampCanPay()
    {
        var (manager, group, camp) = NewCamp();
        var gun = new Item(3001);
        // The submachine gun (3001) is equipped by the first survivor.
        group.GetListOfCharacters()[0].EquipmentWeaponItem = gun;
        camp.SetHasThisBuilding(12, true);
        // The sight for the submachine gun costs 7 materials, 3 tools and 1 mechanic piece.
        Stock(camp, 1002, 7);
        // Only 2 of the 3 tools are stocked.
        Stock(camp, 1005, 2);
        Stock(camp, 1004, 1);
        manager.OnMouseClick_PressEncampmentBuilding(12);
        manager.PressUpgradeEquipment();
        // Child 3 of the first upgrade-list entry is the sight, shown for the equipped gun.
        var sight = manager.EncampmentArmouryWorkshopUpgradeList.transform.GetChild(0).GetChild(3).gameObject;
        var accept = manager.EncampmentArmouryPanel.transform.GetChild(5).GetChild(3).gameObject;
        Assert.True(sight.activeSelf);
        manager.PressUpgradeMod1(sight);
        // Pressing the sight with too few tools leaves the accept button hidden.
        Assert.False(accept.activeSelf);

        Stock(camp, 1005, 1);
        manager.PressUpgradeMod1(sight);
        Assert.True(accept.activeSelf);
        manager.PressAcceptUpgradeModToItem();
        // The sight takes the first of the gun's three mod slots, and the cost is spent.
        Assert.Equal(new[] { 1, 0, 0 }, gun.GetMods());
        Assert.Equal(new int[6], Resources(camp));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void StorageTakesItemsScrapsThemAndHandsOutResources()
    {
        var (manager, group, camp) = NewCamp();
        var inventory = group.GetItemsInInventory();
        inventory.Clear();
        inventory.Add(new Item(2000));
        inventory.Add(new Item(3001));
        manager.PressButtonSetStorage();
        // A left click (button 0) on the group's first slot moves the knife into storage.
        Game.Click(manager.EncampmentGroupInventoryContent.transform.GetChild(0).GetComponent<ItemSlotScript>(), 0);
        Assert.Equal(new[] { 3001 }, inventory.Select(i => i.GetItemID()));
        Assert.Equal(new[] { 2000 }, camp.GetItemsInInventory().Select(i => i.GetItemID()));

        // Scrapping the knife (2000) gives a construction material and a tool.
        Game.Click(manager.EncampmentStorageInventoryContent.transform.GetChild(0).GetComponent<ItemSlotScript>(), 1);
        Assert.Empty(camp.GetItemsInInventory());
        Assert.Equal(new[] { 0, 1, 1, 0, 0, 0 }, Resources(camp));

        // With the confirmation on, the group's submachine gun is scrapped only on Yes.
        manager.PressConfirmToScrap(0);
        Game.Click(manager.EncampmentGroupInventoryContent.transform.GetChild(0).GetComponent<ItemSlotScript>(), 1);
        Assert.True(manager.EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.activeSelf);
        Assert.Single(inventory);
        manager.PressConfirmScrapYes();
        Assert.Empty(inventory);
        // The camp had 1 material, so scrapping the submachine gun gave 2 more.
        Assert.Equal(3, camp.GetConstructionMaterialsNumber());

        // Slot 1 is materials: one 1002 item goes to the group and the camp's count drops from 3
        // to 2.
        manager.PressSendResourceToInventory(1);
        Assert.Equal(new[] { 1002 }, inventory.Select(i => i.GetItemID()));
        Assert.Equal(2, camp.GetConstructionMaterialsNumber());

        // Ctrl+click marks a knife and an alarm clock (junk) in storage for Transfer and scraps neither.
        camp.GetItemsInInventory().AddRange(new[] { new Item(2000), new Item(1100), new Item(4001) });
        manager.PressButtonSetStorage();
        var resources = Resources(camp);
        // Ctrl+click on the first two storage slots, the knife and alarm clock, only marks them,
        // so all three items stay.
        for (int i = 0; i < 2; i++) Game.Click(manager.EncampmentStorageInventoryContent.transform.GetChild(i).GetComponent<ItemSlotScript>(), 0, KeyCode.LeftControl);
        Assert.Equal(3, camp.GetItemsInInventory().Count);
        manager.PressTransferItems();
        // Transfer appends the marked items to the group and leaves the rest, with no resources
        // gained.
        Assert.Equal(new[] { 1002, 2000, 1100 }, inventory.Select(i => i.GetItemID()));
        Assert.Equal(new[] { 4001 }, camp.GetItemsInInventory().Select(i => i.GetItemID()));
        Assert.Equal(resources, Resources(camp));

        // A gun stored behind another item keeps its fitted sight in the save.
        var gun = new Item(3001);
        // Mod slot 1 is set to 0, giving mods {1, 0, 0}.
        gun.SetMod(1, 0);
        camp.GetItemsInInventory().Add(gun);
        // Exiting to the menu and continuing reloads the game from its save.
        manager.PressExitToMenu();
        manager.PressYesExitApplication();
        Assert.True(Play.UntilMenu());
        GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>().PressContinue();
        Assert.True(Play.UntilWorldIsReady());
        // The reloaded camp is found by its map point, and the gun is at index 1 behind 4001.
        var loaded = Play.MapGenerator.GetListOfLocations().Select(l => l.GetComponent<Location>()).Single(l => l.myPointyHexPoint.Equals(camp.myPointyHexPoint));
        Assert.Equal(new[] { 1, 0, 0 }, loaded.GetItemsInInventory()[1].GetMods());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ResourcesAreStoredWhenTheGroupComesBackToCamp()
    {
        var (manager, group, camp) = NewCamp();
        var map = Play.MapGenerator;
        var campCell = group.currentPositionCell;
        manager.OnClick_CloseManageEncampment();
        map.MovePlayerCharacterGroupTo(group.gameObject, OpenGroundNextTo(campCell).myPointyHexPoint);
        // The group leaves the camp cell and a turn passes before it picks up the wood.
        Assert.True(Engine.RunUntil(() => !group.currentPositionCell.Equals(campCell) && Moved(), 500));
        Assert.True(Play.NextTurn());
        group.GetItemsInInventory().Add(new Item(1001));

        // Auto store is on without any setting change.
        Assert.True(manager.GetHasAutoStore());
        map.MovePlayerCharacterGroupTo(group.gameObject, campCell);
        Assert.True(Engine.RunUntil(() => group.currentPositionCell.Equals(campCell) && Moved(), 500));
        // Coming back to camp moves the wood from the group into camp stock.
        Assert.Equal(1, camp.GetWoodInNumber());
        Assert.DoesNotContain(group.GetItemsInInventory(), i => i.GetItemID() == 1001);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ElectricFenceNeedsPower()
    {
        var (manager, _, camp) = NewCamp();
        // The wire fence (5) and electric fence (6) are built, but building 9 is not.
        camp.SetHasThisBuilding(5, true);
        camp.SetHasThisBuilding(6, true);
        manager.OnMouseClick_PressEncampmentBuilding(6);
        Assert.True(manager.EncampmentElectricFencePanel.activeSelf);
        manager.PressElectricFenceButton(true);
        // Turning the fence on is refused until building 9 exists.
        Assert.False(camp.isEletricFenceOn);

        camp.SetHasThisBuilding(9, true);
        manager.PressElectricFenceButton(true);
        Assert.True(camp.isEletricFenceOn);
        // Turning it off needs nothing.
        manager.PressElectricFenceButton(false);
        Assert.False(camp.isEletricFenceOn);
    }

    [Fact]
    public void RadioBroadcastsComeWhileTheRadioIsOn()
    {
        var (manager, _, camp) = NewCamp();
        var map = Play.MapGenerator;
        // Building 14 is the radio.
        camp.SetHasThisBuilding(14, true);
        manager.OnMouseClick_PressEncampmentBuilding(14);
        Assert.True(manager.EncampmentRadioPanel.activeSelf);
        manager.PressRadioButton(true);
        manager.OnClick_CloseManageEncampment();
        // Each turn a radio that is on has a 3% chance of the emergency broadcast.
        for (int turn = 0; turn < 300 && !map.alreadyPlaneEmergencyRadio; turn++)
        {
            // Hiding the event panel each turn means the panel seen at the end belongs to the
            // broadcast, not an earlier event.
            manager.EventPanel.SetActive(false);
            Assert.True(Play.NextTurn());
        }
        Assert.True(map.alreadyPlaneEmergencyRadio);
        Assert.True(manager.EventPanel.activeSelf);
        Assert.Empty(Engine.Errors);
    }
}
