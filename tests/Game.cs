using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program as the host does, in an emptied save folder: the loading scene, the menu
// and, for most tests, a new game.
public static class Game
{
    public static void Start(int seed = 1)
    {
        ES2.Folder = Path.Combine(Path.GetTempPath(), "game-tests");
        if (Directory.Exists(ES2.Folder)) Directory.Delete(ES2.Folder, true);
        Engine.Reset();
        UnityEngine.Random.InitState(seed);
        UnityEngine.Debug.Output = TextWriter.Null;
        Scenes.Register();
        Engine.LoadScene("loading");
    }

    public static MainMenu ToMenu(int seed = 1)
    {
        Start(seed);
        Assert.True(Play.UntilMenu());
        return GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>();
    }

    public static GameManager NewGame(int difficulty = 0, int language = 0, int seed = 1)
    {
        var menu = ToMenu(seed);
        menu.PressLanguage(language);
        menu.PressGameDifficulty(difficulty);
        menu.PressNewGame();
        Assert.True(Play.UntilWorldIsReady());
        Assert.Empty(Engine.Errors);
        return Play.GameManager;
    }

    public static CharacterGroup SelectFirstPlayerGroup()
    {
        Play.GameManager.SelectNextPlayerGroup();
        return Play.MapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>();
    }

    public static WalkableNodeCell Cell(Gamelogic.Grids.PointyHexPoint point) => Play.MapGenerator.GetGrid()[point].GetComponent<WalkableNodeCell>();

    // A free cell of open ground next to the group.
    public static Gamelogic.Grids.PointyHexPoint FreeNeighbour(CharacterGroup group)
    {
        var map = Play.MapGenerator;
        foreach (var point in map.GetGrid().GetNeighbors(group.currentPositionCell))
            if (Cell(point).IsNormalGround() && map.IsCellAccessible(map.GetGrid()[point]) && !map.HasAnyLocation(point)) return point;
        throw new InvalidOperationException("no free neighbour");
    }

    // The player presses and releases the right button over a cell.
    public static void RightClick(Gamelogic.Grids.PointyHexPoint point)
    {
        Input.PressMouseButton(1);
        Input.ReleaseMouseButton(1);
        Cell(point).OnMouseOver();
    }

    // A click on an inventory slot as the player makes it: the button and keys held, pointer down,
    // then the slot's button.
    public static void Click(ItemSlotScript slot, int mouseButton = 0, params KeyCode[] keys)
    {
        Input.PressMouseButton(mouseButton);
        foreach (var key in keys) Input.PressKey(key);
        slot.OnPointerDown(null);
        slot.OnSelected();
        Engine.Step();
    }
}
