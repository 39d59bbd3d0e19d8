// The start: `new [turns]` or `continue [turns]`. Runs loading -> menu -> game as a player would,
// presses Next Turn the given number of times and prints the game's log and a short summary.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Scenes.Register();
        Engine.LoadScene("loading");
        bool atMenu = Engine.RunUntil(() => Engine.ActiveScene == "menu", 2000);
        Console.WriteLine(atMenu ? "Scene: menu" : "The menu never loaded.");
        return atMenu ? 0 : 1;
    }
}
