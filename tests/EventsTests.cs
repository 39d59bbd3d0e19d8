using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Jobs 30 to 33 and 35 to 39: events and quests, endings, the objectives panel, the options,
// notifications, messages and sounds, tooltips, the tutorial and the cheats.
public class EventsTests
{
    [Fact]
    public void SafeOpenedByAnIntelligentSurvivorAndMilitaryCodesTaken()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var survivor = player.GetListOfCharacters()[0];
        while (survivor.GetIntelligence() < 10) survivor.IncrementIntelligence();
        int items = player.GetItemsInInventory().Count;

        manager.SetGameEvent(8, player.gameObject, 0);
        Assert.True(manager.EventPanel.activeSelf);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.False(manager.EventPanel.activeSelf);
        Assert.True(player.GetItemsInInventory().Count > items);

        manager.SetGameEvent(210, player.gameObject, 0);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Engine.Step(10);
        Assert.Equal(2, manager.GetQuests()[0]);
        Assert.Equal(2, ES2.Load<int>("savegame.txt?tag=quest0"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void SparedSoldierWaitsAtTheMilitaryBaseAsAPendingEvent()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        manager.SetGameEvent(210, player.gameObject, 0);
        manager.OnClick_ChooseCharacterEventAnswer(1);
        Assert.Equal(1, manager.GetQuests()[0]);

        var militaryBase = Play.MapGenerator.GetListOfLocations().Select(l => l.GetComponent<Location>()).Single(l => l.GetTypeOfLocation() == 4);
        player.currentPositionCell = militaryBase.myPointyHexPoint;
        manager.OnClick_EnterLocation();
        Assert.True(manager.LocationPendingEventsPanel.activeSelf);
        manager.SetEventByQuestLocation(manager.LocationButtonEvent);
        Assert.True(manager.EventPanel.activeSelf);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.Equal(2, manager.GetQuests()[0]);
        Assert.False(manager.LocationPendingEventsPanel.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void MilitaryEndingCountsDownThenThePlaneLeavesAndTheEndingShows()
    {
        var manager = Game.NewGame();
        var map = Play.MapGenerator;
        var player = Game.SelectFirstPlayerGroup();
        manager.SetGameEvent(230, player.gameObject, 0);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.Equal(1, manager.GetQuests()[4]);
        Assert.True(manager.RefuelPanel.activeSelf);
        Assert.True(Play.NextTurn());
        Assert.Equal(2, manager.GetQuests()[4]);

        // The plane is refuelled and the group waits at the airport.
        manager.GetQuests()[4] = (int)map.GetMaxTurnsEvacuationFInal1() - 1;
        player.currentPositionCell = map.GetAirportPoint();
        Assert.True(Play.NextTurn());
        Assert.True(manager.EventPanel.activeSelf);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.Equal(1, manager.GetQuests()[5]);
        Assert.True(Engine.RunUntil(() => manager.BlackFader.activeSelf && manager.BlackFader.transform.GetChild(7).gameObject.activeSelf, 2000));
        Assert.Same(manager.endingImageSprites[0], manager.BlackFader.transform.GetChild(5).GetComponent<Image>().sprite);

        manager.PressContinuePlayingAfterEnding();
        Assert.True(Engine.RunUntil(() => !manager.BlackFader.activeSelf && manager.EventPanel.activeSelf, 2000));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CivilianEndingWaitsForTheChopperAndBackToMenuDropsTheSave()
    {
        var manager = Game.NewGame();
        var map = Play.MapGenerator;
        var player = Game.SelectFirstPlayerGroup();
        manager.SetGameEvent(244, player.gameObject, 0);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.Equal((4, 1), (manager.GetQuests()[6], manager.GetQuests()[7]));
        Assert.False(manager.EventPanel.activeSelf);
        Engine.Step(5);
        Assert.True(manager.EventPanel.activeSelf, "event 245 follows a moment later");
        manager.OnClick_ChooseCharacterEventAnswer(0);

        manager.GetQuests()[7] = (int)map.GetMaxTurnsEvacuationFInal2() - 1;
        player.currentPositionCell = map.GetCityPoint();
        Assert.True(Play.NextTurn());
        Assert.True(Engine.RunUntil(() => manager.EventPanel.activeSelf, 2000));
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.Equal(6, manager.GetQuests()[6]);
        Assert.True(Engine.RunUntil(() => manager.BlackFader.activeSelf && manager.BlackFader.transform.GetChild(7).gameObject.activeSelf, 2000));
        Assert.Same(manager.endingImageSprites[1], manager.BlackFader.transform.GetChild(5).GetComponent<Image>().sprite);

        manager.PressBackToMenuFromEnding();
        Assert.True(Play.UntilMenu());
        Assert.False(ES2.Exists("savegame.txt"));
        Assert.False(ES2.Load<bool>("settings.txt?tag=hasSavedGame"));
        Assert.Empty(Engine.Errors);
    }
}
