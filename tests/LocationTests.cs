using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Gamelogic.Grids;
using Xunit;

// Jobs 14 to 16: exploring a location, the temporary places and collecting wood.
public class LocationTests
{
    // Sets the group down on a cell, as a finished move does.
    static void PutGroupOn(CharacterGroup group, PointyHexPoint point)
    {
        var grid = Play.MapGenerator.GetGrid();
        grid[group.currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;
        group.currentPositionCell = point;
        grid[point].GetComponent<WalkableNodeCell>().IsOcupied = true;
        group.transform.position = grid[point].transform.position;
    }

    static Location EnterTheCity(GameManager manager, CharacterGroup group)
    {
        var city = Play.MapGenerator.GetListOfLocations().Select(l => l.GetComponent<Location>()).First(l => l.GetTypeOfLocation() == 0);
        PutGroupOn(group, city.myPointyHexPoint);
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

        manager.SelectLocationDropZone(2);
        manager.OnClick_CharacterCard(0);
        var survivor = group.GetListOfCharacters()[0];
        Assert.Equal(CharacterStats.Job.exploring, survivor.currentJob);
        var card = manager.LocationAreaType3.transform.GetChild(4).GetChild(0);
        Assert.True(card.gameObject.activeSelf);
        Assert.Equal(survivor.characterID, card.GetComponent<LocationZoneCard>().indexOfCharacterCard);

        int items = group.GetItemsInInventory().Count;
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
    public void AFullyExploredZoneGivesNothingAndItsCardCallsTheSurvivorBack()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        var city = EnterTheCity(manager, group);
        city.SetLocationArea2Explored(100f);
        manager.SelectLocationDropZone(1);
        manager.OnClick_CharacterCard(0);
        var survivor = group.GetListOfCharacters()[0];
        int items = group.GetItemsInInventory().Count;

        Assert.True(Play.NextTurn());
        Assert.Contains(survivor.CharacterName + "</color> has nothing more to explore", manager.ConsoleText.GetComponent<Text>().text);
        Assert.Equal(items, group.GetItemsInInventory().Count);

        var card = manager.LocationAreaType2.transform.GetChild(4).GetChild(0);
        card.GetComponent<LocationZoneCard>().PressCancelButton();
        Assert.Equal(CharacterStats.Job.none, survivor.currentJob);
        Assert.False(card.gameObject.activeSelf);
        Assert.Empty(Engine.Errors);
    }
}
