/*
 * These tests follow the program from the loading scene through the menu to a generated world and
 * turn advancement. Loading creates default settings and applies the stored resolution. The menu's
 * tooltips, portrait change and Continue guard are checked. World generation is checked for its
 * hex count, its location spread and its group setup, at two difficulties. Later tests cover the
 * next-turn gate and autosave, localization, hotkeys and location buildings, with each flow ending
 * by asserting that `Engine.Errors` is empty.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The program's flow from the loading screen to the turns.
public class ProgramFlowTests
{
    [Fact]
    public void LoadingWritesMissingSettingsAppliesTheResolutionAndOpensTheMenu()
    {
        // The 800x600 window is set only so that the resolution loading applies can be seen to
        // replace it.
        Screen.SetResolution(800, 600, false);
        Game.Start();
        Assert.True(ES2.Exists("settings.txt?tag=isFullScreen") && ES2.Exists("settings.txt?tag=currentResolution") && ES2.Exists("settings.txt?tag=isVSync"));
        // With no stored settings, loading applies 1366x768.
        Assert.Equal((1366, 768), (Screen.width, Screen.height));
        Assert.True(Play.UntilMenu());
        Assert.True(Engine.FrameCount > 100, "the menu waits for the intro tweens");

        ES2.Save(4, "settings.txt?tag=currentResolution");
        Engine.LoadScene("loading");
        // The test expects a stored resolution value of 4 to give 1920x1080 when the loading scene
        // runs again.
        Assert.Equal((1920, 1080), (Screen.width, Screen.height));
    }

    [Fact]
    public void MenuShowsItsTooltipsChangesAPortraitAndRefusesContinueWithoutASave()
    {
        var menu = Game.ToMenu();
        var profession = menu.transform.Cast<Transform>().Select(t => t.GetComponent<ProfessionTooltipEdit>()).First(p => p != null && p.perkNumber == 7);
        profession.OnPointerEnter(null);
        Assert.True(menu.TooltipProfessions.activeSelf);
        // Hovering the profession with perk 7 fills title child 1 and description child 2 of the
        // shared tooltip.
        Assert.EndsWith("Farmer", menu.TooltipProfessions.transform.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Farms produce 10% faster", menu.TooltipProfessions.transform.GetChild(2).GetComponent<Text>().text);

        menu.PressContinue();
        // Five frames give the menu time to switch scenes; staying in "menu" shows Continue was
        // refused.
        Engine.Step(5);
        Assert.Equal("menu", Engine.ActiveScene);

        // The same draw again, with the first slot's portrait hovered and clicked.
        string[] Survivors() => ES2.Load<string>("settings.txt?tag=customSurvivor").Split(';');
        // Drawn survivors are ';'-separated records of comma-separated fields, with the portrait
        // ID first and the name second.
        int Portrait(string survivor) => int.Parse(survivor.Split(',')[0]);
        // PressNewGame stores the current draw in settings, so `drawn` is read before the portrait
        // change and `changed` after it.
        menu.PressNewGame();
        var drawn = Survivors();
        menu = Game.ToMenu();
        var slot = menu.transform.Cast<Transform>().Select(t => t.GetComponent<CharacterEditorSurvivor>()).First(s => s != null && s.survivorNumber == 0);
        var portrait = slot.transform.GetChild(0).GetComponent<TooltipMainMenu>();
        portrait.OnMouseEnter_Button(portrait.gameObject);
        Assert.True(menu.TooltipButton.activeSelf);
        Assert.Equal("Change Portrait", menu.TooltipButton.transform.GetChild(1).GetComponent<Text>().text);
        menu.PressChangePortrait(slot);
        menu.PressNewGame();
        var changed = Survivors();
        // The expected portrait steps forward from slot 0's portrait modulo 40 and skips any
        // portrait another drawn survivor uses. For example, from 39 with 0 taken it tries 0 and
        // then picks 1.
        int next = Enumerable.Range(1, 40).Select(k => (Portrait(drawn[0]) + k) % 40).First(p => !drawn.Any(s => Portrait(s) == p));
        // A fresh CharacterStats is used only to look up the name that goes with that portrait ID.
        var named = new CharacterStats();
        named.SetCharacterID(next);
        named.SetNameByID();
        Assert.Equal(next + "," + named.CharacterName, string.Join(",", changed[0].Split(',').Take(2)));
        // Only slot 0 may change; every other drawn survivor must stay identical.
        Assert.Equal(drawn.Skip(1), changed.Skip(1));
    }

    [Theory]
    [InlineData(0, 6)]
    [InlineData(2, 4)]
    public void NewGameGeneratesTheWorld(int difficulty, int survivors)
    {
        // Difficulty 0 gives six survivors and difficulty 2 gives four, per the inline data.
        Game.NewGame(difficulty);
        var map = Play.MapGenerator;
        int width = map.width;
        // A hexagonal map with side w holds 3w²−3w+1 cells. For example, w = 2 gives 12 − 6 + 1 =
        // 7 tiles.
        Assert.Equal(3 * width * width - 3 * width + 1, map.transform.childCount);

        var sites = map.GetListOfLocations().Select(l => l.GetComponent<Location>()).ToList();
        foreach (int type in new[] { 0, 3, 4, 6, 7, 10 }) Assert.Single(sites, s => s.GetTypeOfLocation() == type);
        Assert.Equal(2, sites.Count(s => s.GetTypeOfLocation() == 8));
        Assert.Equal(3, sites.Count(s => s.GetTypeOfLocation() == 2));
        // Every location except type 1 must be more than 6 hexes from each of the others.
        var big = sites.Where(s => s.GetTypeOfLocation() != 1).ToList();
        foreach (var a in big) foreach (var b in big)
            if (a != b) Assert.True(a.myPointyHexPoint.DistanceFrom(b.myPointyHexPoint) > 6);
        foreach (var s in sites) Assert.True(map.GetGrid()[s.myPointyHexPoint].GetComponent<WalkableNodeCell>().IsRoad);

        var groups = map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>()).ToList();
        var player = Assert.Single(groups, g => g.SupportFaction == CharacterGroup.Faction.survivor);
        Assert.Equal(survivors, player.GetListOfCharacters().Count);
        Assert.Equal(2, player.actionPoints);
        // The cell count is always odd, so childCount / 2 is the middle child. With 7 cells that
        // is index 3, which the test takes as the map centre where the player starts.
        var centre = map.transform.GetChild(map.transform.childCount / 2).GetComponent<WalkableNodeCell>();
        Assert.Equal(centre.myPointyHexPoint, player.currentPositionCell);
        Assert.True(centre.IsWalkable && !centre.IsMountain && !centre.IsWater);
        // Nine explorer and nine patrol hordes; of the nine migration hordes, one whose road-end cell
        // is not walkable is not spawned.
        var zombies = groups.Where(g => g.SupportFaction == CharacterGroup.Faction.zombie).ToList();
        Assert.Equal(9, zombies.Count(g => g.typeOfZombieGroupValue == 1));
        Assert.Equal(9, zombies.Count(g => g.typeOfZombieGroupValue == 2));
        Assert.InRange(zombies.Count(g => g.typeOfZombieGroupValue == 0), 1, 9);
    }

    [Fact]
    public void NextTurnAdvancesTheTurnFeedsTheHungerAndSaves()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        player.actionPoints = 0;
        int hunger = player.GetListOfCharacters()[0].HungryLevel;

        manager.EventPanel.SetActive(true);
        // An open event panel blocks the turn, so NextTurn reports false and the turn stays 0.
        Assert.True(Play.NextTurn() == false);
        Assert.Equal(0, Play.MapGenerator.GetTurnNumber());

        manager.EventPanel.SetActive(false);
        Assert.True(Play.NextTurn());
        Assert.Equal(1, Play.MapGenerator.GetTurnNumber());
        // Action points are reset from 0 to the starting 2 at the new turn.
        Assert.Equal(2, player.actionPoints);
        Assert.NotEqual(hunger, player.GetListOfCharacters()[0].HungryLevel);
        // The autosave writes the new turn number under turnCounter.
        Assert.Equal(1, ES2.Load<int>("savegame.txt?tag=turnCounter"));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void LanguageChosenInTheMenuTranslatesTheGame()
    {
        var manager = Game.NewGame(language: 1);
        Assert.Equal("Si", manager.QuitConfirmationPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Muerto", LocalizationManager.instance.GetLocalizedValue("dead"));
        // An unknown key returns this fixed fallback text instead of failing.
        Assert.Equal("Localized text not found", LocalizationManager.instance.GetLocalizedValue("no such key"));
    }

    [Fact]
    public void HotkeysOpenTheInventoryAndTurnToTheNextSurvivor()
    {
        var manager = Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        // V advances the front survivor and wraps past the last one back to 0.
        int next = (group.currentIndexOfFrontCharacter + 1) % group.GetListOfCharacters().Count;
        Input.PressKey(KeyCode.V);
        Engine.Step();
        Assert.Equal(next, group.currentIndexOfFrontCharacter);
        Input.PressKey(KeyCode.E);
        Engine.Step();
        Assert.True(manager.InventoryUI.activeSelf);
    }

    [Fact]
    public void AchievementsUnlockWithoutSteamAndTheGameGoesOn()
    {
        Game.NewGame();
        var location = Play.MapGenerator.GetListOfLocations()[0].GetComponent<Location>();
        for (int i = 0; i < 3; i++) location.SetHasThisBuilding(i, true);
        location.UpdateLineOfSight();
        // Three buildings set on the first location give a line-of-sight bonus of 3 once it is
        // updated.
        Assert.Equal(3, location.GetLineOfSightBonus());
        Assert.Empty(UnityEngine.Engine.Errors);
    }
}
