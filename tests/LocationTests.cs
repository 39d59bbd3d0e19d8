/*
 * Exercises locations through GameManager and map calls: entering the city, sending survivors to
 * explore its zones, looting temporary places, a farm built beside the camp, a quest cabin and
 * wood cutting. PutGroupOn teleports a group while keeping the cells' occupied flags consistent,
 * whereas Step runs a real one-cell move so arrival effects such as looting, events or the end of
 * wood cutting fire. Tests advance turns with Play.NextTurn and check inventory counts, console
 * text and survivor jobs, ending with no engine errors.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Gamelogic.Grids;
using Xunit;

// Exploring a location, the temporary places and collecting wood.
public class LocationTests
{
    // Sets the group down on a cell, as a finished move does.
    static void PutGroupOn(CharacterGroup group, PointyHexPoint point)
    {
        // The old cell is freed before the group's cell changes and the new one is marked after,
        // so the grid never shows the group on two cells; the transform is moved too so the view
        // matches. No move logic runs, so nothing tied to arriving happens.
        var grid = Play.MapGenerator.GetGrid();
        grid[group.currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;
        group.currentPositionCell = point;
        grid[point].GetComponent<WalkableNodeCell>().IsOcupied = true;
        group.transform.position = grid[point].transform.position;
    }

    // Walks the group one step onto a cell, as a right-click does, and waits until it has arrived.
    static void Step(CharacterGroup group, PointyHexPoint point)
    {
        Play.MapGenerator.MovePlayerCharacterGroupTo(group.gameObject, point);
        // Waits up to 500 engine steps for the sixth child of the next-turn button to hide,
        // treated here as the move being over, then checks the group really stands on the target.
        Assert.True(Engine.RunUntil(() => !Play.GameManager.Button_NextTurn.transform.GetChild(5).gameObject.activeSelf, 500));
        Assert.Equal(point, group.currentPositionCell);
    }

    // A free open cell next to the point.
    static PointyHexPoint FreeNeighbour(PointyHexPoint point)
    {
        var map = Play.MapGenerator;
        // Returns the first neighbour that is accessible and holds no group, temporary location or
        // location; First throws when none qualifies.
        return map.GetGrid().GetNeighbors(point).First(p => map.IsCellAccessible(map.GetGrid()[p]) && !map.HasAnyCharacterGroup(p)
            && !map.HasAnyTempLocation(p) && !map.HasAnyLocation(p));
    }

    /// <summary>
    /// Scans the whole grid for accessible forest cells without a temporary location and returns
    /// the one closest by hex distance; ties keep grid order because OrderBy is stable.
    /// </summary>
    static PointyHexPoint NearestForest(CharacterGroup group)
    {
        var map = Play.MapGenerator;
        return map.GetGrid().Where(p => map.GetGrid()[p].GetComponent<WalkableNodeCell>().IsForest && map.IsCellAccessible(map.GetGrid()[p])
            && !map.HasAnyTempLocation(p)).OrderBy(p => p.DistanceFrom(group.currentPositionCell)).First();
    }

    static Location EnterTheCity(GameManager manager, CharacterGroup group)
    {
        // Location type 0 is the one these tests call the city; First throws if the map has none.
        var city = Play.MapGenerator.GetListOfLocations().Select(l => l.GetComponent<Location>()).First(l => l.GetTypeOfLocation() == 0);
        PutGroupOn(group, city.myPointyHexPoint);
        // Entering works from the teleported position, as no move is made first.
        manager.OnClick_EnterLocation();
        return city;
    }

    [Fact]
    public void ASurvivorSentToAZoneExploresItUntilLootOrAnEventComes()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        var city = EnterTheCity(manager, group);
        Assert.True(manager.LocationPanel.activeSelf);

        // Selecting drop zone 2 and then clicking character card 0 sends the first survivor
        // exploring; their card then shows under LocationAreaType3.
        manager.SelectLocationDropZone(2);
        manager.OnClick_CharacterCard(0);
        var survivor = group.GetListOfCharacters()[0];
        Assert.Equal(CharacterStats.Job.exploring, survivor.currentJob);
        var card = manager.LocationAreaType3.transform.GetChild(4).GetChild(0);
        Assert.True(card.gameObject.activeSelf);
        // The card stores the survivor's characterID, not their position in the group list.
        Assert.Equal(survivor.characterID, card.GetComponent<LocationZoneCard>().indexOfCharacterCard);

        int items = group.GetItemsInInventory().Count;
        // At most 30 turns, stopping at the first new item or event; every turn must strictly
        // raise area 3's explored value, so exploring never stalls.
        for (int turn = 0; turn < 30 && group.GetItemsInInventory().Count == items && !manager.EventPanel.activeSelf; turn++)
        {
            float explored = city.GetLocation3ExploredValue();
            Assert.True(Play.NextTurn());
            Assert.True(city.GetLocation3ExploredValue() > explored);
        }
        Assert.True(group.GetItemsInInventory().Count > items || manager.EventPanel.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ASurvivorDraggedToAFullyExploredZoneFindsNothingAndItsCardCallsThemBack()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        var city = EnterTheCity(manager, group);
        // Area 2 is set to 100, the value this test treats as fully explored.
        city.SetLocationArea2Explored(100f);
        var survivor = group.GetListOfCharacters()[0];
        // Replays a drag in the order the UI raises it, begin on the first portrait, drop on area
        // 2, end on the portrait, with null event data.
        var portrait = manager.characterGroupListingList[0].GetComponent<CardListing>();
        portrait.OnBeginDrag(null);
        manager.LocationAreaType2.GetComponent<LocationDropCard>().OnDrop(null);
        portrait.OnEndDrag(null);
        Assert.Equal(CharacterStats.Job.exploring, survivor.currentJob);
        int items = group.GetItemsInInventory().Count;

        Assert.True(Play.NextTurn());
        // The console names the survivor, followed by the closing colour tag of the name's markup.
        Assert.Contains(survivor.CharacterName + "</color> has nothing more to explore", manager.ConsoleText.GetComponent<Text>().text);
        Assert.Equal(items, group.GetItemsInInventory().Count);

        var card = manager.LocationAreaType2.transform.GetChild(4).GetChild(0);
        // Cancel frees the survivor, whose job returns to none, and hides the card.
        card.GetComponent<LocationZoneCard>().PressCancelButton();
        Assert.Equal(CharacterStats.Job.none, survivor.currentJob);
        Assert.False(card.gameObject.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ACarIsLootedOnceAndAgainAfterTwoHundredTurns()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        // Takes the first temporary location of type below 4, the kind this test loots as a car.
        var car = Play.MapGenerator.GetListOfTempLocations().Select(t => t.GetComponent<TempLocation>()).First(t => t.GetTypeOfTempLocation() < 4);
        var beside = FreeNeighbour(car.myPointyHexPoint);
        PutGroupOn(group, beside);

        int items = group.GetItemsInInventory().Count;
        // Stepping on yields one new item, or an event instead of it.
        Step(group, car.myPointyHexPoint);
        Assert.True(group.GetItemsInInventory().Count == items + 1 || manager.EventPanel.activeSelf);
        // The event panel is hidden directly so the later checks do not see it from this visit.
        manager.EventPanel.SetActive(false);
        Step(group, beside);
        Assert.True(Play.NextTurn());
        // One turn after looting, the counter reads 1.
        Assert.Equal(1, car.GetReadyToBeLootedValue());

        items = group.GetItemsInInventory().Count;
        Step(group, car.myPointyHexPoint);
        Assert.Equal(items, group.GetItemsInInventory().Count);
        // A second visit before the counter is full gives nothing and logs this message.
        Assert.EndsWith("Nothing to loot, maybe next time</color>", manager.ConsoleText.GetComponent<Text>().text);

        Step(group, beside);
        // 199 plus the coming turn makes 200, enough for a second loot, after which the counter
        // drops back to 0.
        car.SetReadyToBeLooted(199);
        Assert.True(Play.NextTurn());
        items = group.GetItemsInInventory().Count;
        Step(group, car.myPointyHexPoint);
        Assert.True(group.GetItemsInInventory().Count == items + 1 || manager.EventPanel.activeSelf);
        Assert.Equal(0, car.GetReadyToBeLootedValue());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AFarmBesideTheCampGrowsAndHarvestsToTheGroupOnIt()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        manager.OnClick_SetEncampment();
        manager.OnClick_QuestionPanelYes();
        var camp = Play.MapGenerator.GetPlayerEncampment().GetComponent<Location>();
        // Stores are filled before buying extension 0 on the cell beside the camp.
        camp.SetWoodValue(20); camp.SetConstructionMaterialsValue(6); camp.SetToolsValue(3);
        Step(group, FreeNeighbour(camp.myPointyHexPoint));
        manager.PressBuyEncampmentExtension(0);
        var farm = Play.MapGenerator.GetTempLocationWithThePoint(group.currentPositionCell).GetComponent<TempLocation>();
        Assert.True(farm.IsFarm());

        Assert.True(Play.NextTurn());
        // After one turn the farm's counter equals its per-turn growth.
        Assert.Equal(farm.GetFarmRatePerTurnValue(), farm.GetReadyToBeLootedValue());

        // One below the ready value, so the next turn reaches it: the farm harvests and its
        // counter resets to 0.
        farm.SetReadyToBeLooted(farm.GetFarmReadyValue() - 1);
        // Counts items with IDs from 6006 to 6009 inclusive, the harvest the group on the farm
        // should gain by one.
        int farmed = group.GetItemsInInventory().Count(i => i.GetItemID() >= 6006 && i.GetItemID() <= 6009);
        Assert.True(Play.NextTurn());
        Assert.Equal(0, farm.GetReadyToBeLootedValue());
        Assert.Equal(farmed + 1, group.GetItemsInInventory().Count(i => i.GetItemID() >= 6006 && i.GetItemID() <= 6009));
        Assert.Contains("Farm harvested", manager.ConsoleText.GetComponent<Text>().text);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ACabinGivenAQuestByAnEventStartsItsEventWhenReached()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        // Event 20 for the group, answered with choice 0, gives a quest to a temporary location;
        // Single throws unless exactly one has a nonzero quest number.
        manager.SetGameEvent(20, group.gameObject, 0);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        var cabin = Play.MapGenerator.GetListOfTempLocations().Select(t => t.GetComponent<TempLocation>()).Single(t => t.GetQuestNumber() != 0);
        Assert.Equal((int)TempLocation.TempLocationType.HunterCabin, cabin.GetTypeOfTempLocation());
        Assert.True(cabin.warningIconQuest.activeSelf);

        PutGroupOn(group, FreeNeighbour(cabin.myPointyHexPoint));
        // Reaching the cabin opens the event panel, clears its quest number and hides its warning
        // icon.
        Step(group, cabin.myPointyHexPoint);
        Assert.True(manager.EventPanel.activeSelf);
        Assert.Equal(0, cabin.GetQuestNumber());
        Assert.False(cabin.warningIconQuest.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SurvivorsCutWoodInAForestUntilItIsUsedUp()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        var map = Play.MapGenerator;
        var forest = NearestForest(group);
        PutGroupOn(group, forest);

        // Collecting wood first asks for confirmation; yes sets the chopping flag, spends one
        // action point and makes every survivor a lumberer.
        manager.PressCollectWood();
        Assert.True(manager.QuestionConfirmationPanel.activeSelf);
        manager.OnClick_QuestionPanelYes();
        Assert.True(group.isChoppingWood);
        Assert.Equal(1, group.actionPoints);
        Assert.All(group.GetListOfCharacters(), c => Assert.Equal(CharacterStats.Job.lumberer, c.currentJob));

        int wood = group.GetItemsInInventory().Count(i => i.GetItemID() == 1001);
        var cell = map.GetGrid()[forest].GetComponent<WalkableNodeCell>();
        // Up to five turns until the first wood arrives.
        for (int turn = 0; turn < 5 && group.GetItemsInInventory().Count(i => i.GetItemID() == 1001) == wood; turn++) Assert.True(Play.NextTurn());
        int cut = group.GetItemsInInventory().Count(i => i.GetItemID() == 1001) - wood;
        Assert.True(cut > 0);
        // The forest cell's usefullValue counts the wood taken from it, so it equals the amount
        // cut.
        Assert.Equal(cut, cell.usefullValue);

        // One below the forest maximum, so the next cut uses it up: the cell stops being forest,
        // remembers it was one, and chopping ends for the whole group.
        cell.usefullValue = map.GetMaxWoodInForests() - 1;
        for (int turn = 0; turn < 5 && cell.IsForest; turn++) Assert.True(Play.NextTurn());
        Assert.False(cell.IsForest);
        Assert.True(cell.wasForest);
        Assert.False(group.isChoppingWood);
        Assert.All(group.GetListOfCharacters(), c => Assert.Equal(CharacterStats.Job.none, c.currentJob));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CuttingWoodIsRefusedWithoutActionPointsOrTwiceAndEndsWhenTheGroupMoves()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        var forest = NearestForest(group);
        PutGroupOn(group, forest);

        var console = manager.ConsoleText.GetComponent<Text>();
        // With no action points the request is refused with a console message and no question
        // panel.
        group.actionPoints = 0;
        manager.PressCollectWood();
        Assert.False(manager.QuestionConfirmationPanel.activeSelf);
        Assert.EndsWith("Not enough action points</color>", console.text);

        // Starting once succeeds; a second press is refused, and the one point spent by the first
        // stays spent, leaving one of two.
        group.actionPoints = 2;
        manager.PressCollectWood();
        manager.OnClick_QuestionPanelYes();
        manager.PressCollectWood();
        Assert.False(manager.QuestionConfirmationPanel.activeSelf);
        Assert.EndsWith("The group is already collecting wood</color>", console.text);
        Assert.Equal(1, group.actionPoints);

        // Stepping off the forest ends chopping and returns every survivor's job to none.
        Step(group, FreeNeighbour(forest));
        Assert.False(group.isChoppingWood);
        Assert.All(group.GetListOfCharacters(), c => Assert.Equal(CharacterStats.Job.none, c.currentJob));
        Assert.Empty(Engine.Errors);
    }
}
