/*
 * These tests cover the autosave and reloading, using `Snapshot` to flatten the map into ordered
 * strings. The first run records a snapshot, exits to the menu, presses Continue and compares the
 * rebuilt world string for string. The second run kills every survivor and checks that the save is
 * removed and that retrying starts a new world at turn 0.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The autosave, exit to menu, Continue, game over and retry.
public class SaveTests
{
    /// <summary>
    /// Order matters, because Assert.Equal on lists compares element by element. The rebuilt world
    /// must therefore list its tiles, locations and groups in the same order as the saved one.
    /// </summary>
    static List<string> Snapshot()
    {
        var map = Play.MapGenerator;
        var state = new List<string> { "turn " + map.GetTurnNumber() };
        for (int i = 0; i < map.transform.childCount; i++)
            state.Add("tile " + map.transform.GetChild(i).GetComponent<WalkableNodeCell>().GetObjectInSaveFormat());
        state.AddRange(map.GetListOfLocations().Select(l => l.GetComponent<Location>())
            .Select(l => "location " + l.GetTypeOfLocation() + " " + l.myPointyHexPoint));
        state.AddRange(map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>())
            .Select(g => "group " + g.SupportFaction + " " + g.currentPositionCell + " " + g.numberOfZombies + " "
                + string.Join("|", g.GetListOfCharacters().Select(c => c.GetCharInfoInSaveFormat()))));
        return state;
    }

    [Fact]
    public void ExitToMenuSavesAndContinueRebuildsTheSameWorld()
    {
        var manager = Game.NewGame();
        Assert.True(Play.NextTurn());
        // The first NextTurn triggers the autosave, so the keys for the first tile, location and
        // quest must exist.
        Assert.True(ES2.Exists("savegame.txt?tag=tile0") && ES2.Exists("savegame.txt?tag=location0") && ES2.Exists("savegame.txt?tag=quest0"));
        Assert.True(Play.NextTurn());
        var before = Snapshot();

        manager.PressExitToMenu();
        // Exiting first opens a confirmation panel; only the yes button leaves the game.
        Assert.True(manager.QuitConfirmationPanel.activeSelf);
        manager.PressYesExitApplication();
        Assert.True(Play.UntilMenu());
        GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>().PressContinue();
        Assert.True(Play.UntilWorldIsReady());

        Assert.Equal(before, Snapshot());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AllSurvivorsDeadEndsTheGameDeletesTheSaveAndRetryStartsAgain()
    {
        var manager = Game.NewGame();
        Assert.True(Play.NextTurn());
        var player = Game.SelectFirstPlayerGroup();
        foreach (var survivor in player.GetListOfCharacters()) survivor.GetHit(100);
        // UpdateCharacterGroup is called after the hits so that the group notices its survivors
        // have died. The 100 frames that follow let the game-over sequence run.
        player.UpdateCharacterGroup(0);
        Engine.Step(100);

        Assert.False(ES2.Exists("savegame.txt"));
        Assert.False(ES2.Load<bool>("settings.txt?tag=hasSavedGame"));
        // Game over shows the black fader with its child 3 active.
        Assert.True(manager.BlackFader.activeSelf && manager.BlackFader.transform.GetChild(3).gameObject.activeSelf);

        manager.PressTryAgain();
        Assert.True(Play.UntilWorldIsReady());
        Assert.Equal(0, Play.MapGenerator.GetTurnNumber());
        Assert.Empty(Engine.Errors);
    }
}
