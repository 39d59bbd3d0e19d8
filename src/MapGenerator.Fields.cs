using System.Collections.Generic;
using UnityEngine;
using Gamelogic.Grids;

/// <summary>
/// MapGenerator's state: the lists of the world's objects and points, the save strings read back
/// on a load, the event pools, and the counters and limits of the turn loop.
/// </summary>
public partial class MapGenerator
{
    // The world's objects
    public List<GameObject> listOfCharacterGroups = new List<GameObject>();
    List<GameObject> listOfLocations = new List<GameObject>();
    List<GameObject> listOfTempLocations = new List<GameObject>();
    List<GameObject> listOfRoads = new List<GameObject>();
    List<GameObject> listOfRoadsEnds = new List<GameObject>();

    // Cells used while the world is built and paths are shown
    List<PointyHexPoint> possiblePointsToSpawnCity = new List<PointyHexPoint>();
    public List<PointyHexPoint> possiblePointsToUse = new List<PointyHexPoint>();
    List<PointyHexPoint> listOfPointsOfThePath = new List<PointyHexPoint>();

    /// <summary>
    /// Child indices (cells) of the road ends where hordes spawn, in all and by part of the map.
    /// </summary>
    List<int> allEndPointsLocationNumbers = new List<int>();
    List<int> allEndPointsLocationNumbersPart1 = new List<int>();
    List<int> allEndPointsLocationNumbersPart2 = new List<int>();
    List<int> allEndPointsLocationNumbersPart3 = new List<int>();
    List<int> allEndPointsLocationNumbersPart4 = new List<int>();
    List<int> allEndPointsLocationNumbersPart5 = new List<int>();
    List<int> allEndPointsLocationNumbersPart6 = new List<int>();

    // Save strings read back when a game is loaded
    List<string> allListOfCharacters = new List<string>();
    List<string> allLocationsSaveFormat = new List<string>();
    List<string> allTempLocationsSaveFormat = new List<string>();

    // Event pools
    List<int> possibleEventsToHappenExploring = new List<int>();
    List<int> possibleEventsMaxCharLimitHappenExploring = new List<int>();
    List<int> possibleRadioShackEvents = new List<int>();
    /// <summary>
    /// "event;group index;location index" of the event waiting for an answer, or "".
    /// </summary>
    string infoOnEvent = "";

    int turnCounter;
    /// <summary>
    /// The boss brute comes on the turns that are multiples of this. CheckForZombieSpawn lowers it
    /// from turn 600, 700 or 800 on (by difficulty); until then no multiple falls earlier.
    /// </summary>
    int turnToSpawnBossBrute = 800;
    /// <summary>
    /// Turns until the crashing plane comes down after its emergency call; -1 when none is coming.
    /// </summary>
    public int planePlaneCrashTimer = -1;
    /// <summary>
    /// Hexes a patrol horde wanders from the point it guards.
    /// </summary>
    int patrolMaxRange = 3;
    /// <summary>
    /// Wood a forest cell gives before it is cleared.
    /// </summary>
    int maxWoodInForests = 30;
    /// <summary>
    /// Turns (48 to a day) to refuel the plane at the airport (quest slot 4) and to wait for the
    /// rescue chopper in the city (quest slot 7).
    /// </summary>
    float maxturnsEvacuationFinal1 = 48f;
    float maxturnsEvacuationFinal2 = 48f;
}
