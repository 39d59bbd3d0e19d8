// The start: `new [turns]` or `continue [turns]`. Runs loading -> menu -> game as a player would:
// presses New Game (or Continue), lets the world generate, presses Next Turn the given number of
// times and prints the game's own log and a short summary read from the game's state.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string start = args.Length > 0 ? args[0] : "new";
        int turns = args.Length > 1 ? int.Parse(args[1]) : 1;
        if (start != "new" && start != "continue")
        {
            Console.Error.WriteLine("usage: dotnet run --project host -- new|continue [turns]");
            return 2;
        }

        Scenes.Register();
        Engine.LoadScene("loading");
        if (!Play.UntilMenu()) return Fail("The menu never loaded.");
        var menu = GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>();
        if (start == "new") menu.PressNewGame(); else menu.PressContinue();
        if (!Play.UntilWorldIsReady()) return Fail(start == "new" ? "The world was not generated." : "There is no saved game to continue.");

        Summary();
        for (int i = 0; i < turns; i++)
        {
            if (!Play.NextTurn()) return Fail("The turn did not end.");
            Summary();
        }
        return 0;
    }

    static void Summary()
    {
        var mapGenerator = Play.MapGenerator;
        var groups = mapGenerator.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>()).ToList();
        var player = groups.Where(g => g.SupportFaction == CharacterGroup.Faction.survivor && g.IsControllable).ToList();
        Console.WriteLine("== Turn " + mapGenerator.GetTurnNumber() + ": " + player.Count + " player groups, "
            + player.Sum(g => g.GetListOfCharacters().Count(c => c.currentHealth > 0)) + " survivors alive, "
            + groups.Count(g => g.SupportFaction == CharacterGroup.Faction.zombie) + " zombie groups, "
            + groups.Count(g => g.SupportFaction == CharacterGroup.Faction.npcSurvivor) + " NPC groups, "
            + mapGenerator.GetListOfLocations().Count + " locations, " + mapGenerator.GetListOfTempLocations().Count + " temporary places");
    }

    static int Fail(string message)
    {
        Console.Error.WriteLine(message);
        foreach (var e in Engine.Errors) Console.Error.WriteLine(e.Message);
        return 1;
    }
}
