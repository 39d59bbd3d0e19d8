// Waits, as a player does, for what the game shows: the menu, the generated world, the end of a
// turn. The host and the tests use the same steps.
using UnityEngine;

public static class Play
{
    public static MapGenerator MapGenerator => GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    public static GameManager GameManager => GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();

    public static bool UntilMenu() => Engine.RunUntil(() => Engine.ActiveScene == "menu" && GameObject.FindGameObjectWithTag("mainmenu"), 5000);

    // The world is ready once the game scene has built it and the black screen has faded away.
    public static bool UntilWorldIsReady() =>
        Engine.RunUntil(() => Engine.ActiveScene == Scenes.Game && MapGenerator.GetListOfCharactersGroup().Count > 0 && !GameManager.BlackFader.activeSelf, 5000);

    // Presses Next Turn and waits until the button is back and the zombies and NPC groups have
    // acted; false if the turn was refused (the button then never went away) or did not end.
    public static bool NextTurn()
    {
        int turn = MapGenerator.GetTurnNumber();
        MapGenerator.ClickOn_NextTurn();
        if (GameManager.Button_NextTurn.activeSelf) return false;
        return Engine.RunUntil(() => MapGenerator.GetTurnNumber() > turn && GameManager.Button_NextTurn.activeSelf
            && !Engine.IsRunning(MapGenerator, "CheckForNPCActions"), 20000);
    }
}
