/*
 * Checks map behaviour end to end on the seed-1 map: group selection and portraits, movement
 * limited by action points, fog and sight with their save entries, the zombies' turn, hearing
 * noise, migration horde spawning across a save and reload, rain and the camera. Helpers build hex
 * points by offset, fetch the cell component and count active zombie migration hordes. Several
 * tests depend on this map's fixed layout, such as the city lying nine hexes east of the first
 * group, so a change to generation or the seed breaks them.
 */
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Selecting and moving groups, fog of war, the zombies' turn, noise and
// spawning, rain and the camera. Inputs are chosen on the map that seed 1 generates.
public class MapTests
{
    static PointyHexPoint Cell(int x, int y) => new PointyHexPoint(x, y);
    /// <summary>
    /// Adds steps times the direction to each coordinate: from (2, 3) with direction (1, 0) and 4
    /// steps it gives (6, 3).
    /// </summary>
    static PointyHexPoint Go(PointyHexPoint from, PointyHexPoint direction, int steps) =>
        new PointyHexPoint(from.X + steps * direction.X, from.Y + steps * direction.Y);
    static WalkableNodeCell At(PointyHexPoint p) => Play.MapGenerator.GetGrid()[p].GetComponent<WalkableNodeCell>();
    /// <summary>
    /// The most recently added group, read right after a spawn to get the new horde.
    /// </summary>
    static CharacterGroup LastGroup() => Play.MapGenerator.GetListOfCharactersGroup().Last().GetComponent<CharacterGroup>();

    /// <summary>
    /// Counts zombie groups that are active and have migration behaviour, so wiped-out hordes no
    /// longer count.
    /// </summary>
    static int MigrationHordes() => Play.MapGenerator.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>())
        .Count(g => g.isCharacterGroupActive && g.SupportFaction == CharacterGroup.Faction.zombie && g.CharacterGroupBehavior == CharacterGroup.GroupBehavior.migration);

    [Fact]
    public void SelectingGroupsShowsTheirCardsAndPortraitsCycle()
    {
        var manager = Game.NewGame();
        var map = Play.MapGenerator;
        var group = Game.SelectFirstPlayerGroup();
        // Two survivors split off to empty neighbour cells make three player groups.
        foreach (var cell in new[] { Cell(1, 0), Cell(-1, 0) })
        {
            // Each split restores two action points, opens the panel toward an empty neighbour
            // cell, moves card 0 across and accepts, leaving one survivor in a new group.
            group.actionPoints = 2;
            manager.OnPressSplitJoinGroup();
            manager.OpenSplitJoinGroupPanel(cell);
            manager.numberOfCharacterCardBeingDragged = 0;
            manager.MoveAuxCharacterToDestiny();
            manager.PressAcceptSplitJoinPanel();
        }
        // Six survivors minus the two split off leave four, matching four active listing slots and
        // a fifth hidden.
        Assert.Equal(4, group.GetListOfCharacters().Count);
        Assert.Equal(new[] { true, true, true, true, false }, manager.characterGroupListingList.Take(5).Select(c => c.activeSelf));
        Assert.StartsWith("4/", manager.CharacterSelectionUI.transform.GetChild(6).GetComponent<Text>().text);

        // Next wraps from index 3, the last of four survivors, to 0; previous wraps back to 3.
        group.currentIndexOfFrontCharacter = 3;
        manager.PressNextPortrait();
        Assert.Equal(0, group.currentIndexOfFrontCharacter);
        // The front sprite is looked up by characterID and must match both the map piece and the
        // corner portrait.
        var front = manager.survivorPiecesSprites[group.GetListOfCharacters()[0].characterID];
        Assert.Same(front, group.characterSprite.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(front, manager.CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite);
        manager.PressPreviousPortrait();
        Assert.Equal(3, group.currentIndexOfFrontCharacter);

        // Deselecting first makes cycling start from group 0.
        map.DeselectAnyCharacterGroup();
        var players = map.ReturnListOfPlayerCharacterGroups();
        Assert.Equal(3, players.Count);
        var camera = Camera.main.GetComponent<CameraRTS>();
        // The order 0, 1, 2, 0 shows the wrap; each selection moves the camera target to 60 units
        // above the group.
        foreach (int expected in new[] { 0, 1, 2, 0 })
        {
            manager.SelectNextPlayerGroup();
            Assert.Same(players[expected], map.selectedCharacterGroup);
            Assert.Equal(players[expected].transform.position + new Vector3(0, 60, 0), camera.target.transform.position);
        }
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void RightClickFourHexesAwayWalksTwoNowAndTheRestNextTurn()
    {
        Game.NewGame();
        var group = Game.SelectFirstPlayerGroup();
        var start = group.currentPositionCell;
        // Four hexes east with two action points: the group walks two, keeps the target as its
        // pending destination, and only its current cell stays occupied.
        var target = Go(start, PointyHexPoint.East, 4);

        Game.RightClick(target);
        Engine.Step(40);
        Assert.Equal(Go(start, PointyHexPoint.East, 2), group.currentPositionCell);
        Assert.Equal(0, group.actionPoints);
        Assert.True(group.HasPointToGo());
        Assert.Equal(target, group.currentPositionToGo);
        Assert.False(At(start).IsOcupied);
        Assert.False(At(start + PointyHexPoint.East).IsOcupied);
        Assert.True(At(group.currentPositionCell).IsOcupied);

        // With no points left the group waits; the next turn's points carry it to the target.
        Assert.True(Play.NextTurn());
        Assert.Equal(Go(start, PointyHexPoint.East, 2), group.currentPositionCell);
        Assert.True(Play.NextTurn());
        Assert.Equal(target, group.currentPositionCell);
        Assert.False(group.HasPointToGo());
        Assert.False(At(Go(start, PointyHexPoint.East, 2)).IsOcupied);
        Assert.True(At(target).IsOcupied);

        // Without action points a right-click moves nothing.
        group.actionPoints = 0;
        // Right-clicking one hex past the target with no points leaves the group where it is.
        Game.RightClick(target + PointyHexPoint.East);
        Engine.Step(40);
        Assert.Equal(target, group.currentPositionCell);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AForestBetweenHidesACellAndRevealedCellsAreSaved()
    {
        Game.NewGame();
        var map = Play.MapGenerator;
        var group = Game.SelectFirstPlayerGroup();
        // The cell two east of the stand lies behind a forest grown one east of it, while the
        // south-east line is checked to hold neither forest nor mountain.
        var stand = group.currentPositionCell + PointyHexPoint.East;
        var behindForest = Go(stand, PointyHexPoint.East, 2);
        var inOpenSight = Go(stand, PointyHexPoint.SouthEast, 2);
        Assert.True(At(behindForest).fogHex.activeSelf && At(inOpenSight).fogHex.activeSelf);
        At(stand + PointyHexPoint.East).GenerateForest();
        Assert.False(At(stand + PointyHexPoint.SouthEast).IsForest || At(stand + PointyHexPoint.SouthEast).IsMountain);

        map.MovePlayerCharacterGroupTo(group.gameObject, stand);
        Engine.Step(100);

        Assert.True(At(behindForest).fogHex.activeSelf);
        // Hidden cells keep fog and have vegetation tinted with outOfSightValue; visible ones show
        // plain white.
        Assert.Equal(map.outOfSightValue, At(behindForest).hexVegetation.GetComponent<SpriteRenderer>().color);
        Assert.False(At(inOpenSight).fogHex.activeSelf);
        Assert.Equal(new Color(1, 1, 1), At(inOpenSight).hexVegetation.GetComponent<SpriteRenderer>().color);
        // The forest itself, next to the group, is in sight.
        Assert.False(At(stand + PointyHexPoint.East).fogHex.activeSelf);

        // Reads the tile's save entry by grid number and returns its sixth semicolon field, the
        // one this test treats as revealed; a tile with no entry gives "not saved", which also
        // satisfies NotEqual.
        string Saved(PointyHexPoint p) => ES2.Exists("savegame.txt?tag=tile" + At(p).numberInGrid)
            ? ES2.Load<string>("savegame.txt?tag=tile" + At(p).numberInGrid).Split(';')[5] : "not saved";
        Assert.Equal("True", Saved(inOpenSight));
        Assert.NotEqual("True", Saved(behindForest));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WalkingWithinSightOfTheCityRevealsAndAnnouncesIt()
    {
        var manager = Game.NewGame();
        var map = Play.MapGenerator;
        var group = Game.SelectFirstPlayerGroup();
        var city = map.GetListOfLocations()[0].GetComponent<Location>();
        Assert.Equal(Go(group.currentPositionCell, PointyHexPoint.East, 9), city.myPointyHexPoint);

        // Two hexes west of the city; forty steps and four turns give the group time to get there.
        map.MovePlayerCharacterGroupTo(group.gameObject, Go(city.myPointyHexPoint, PointyHexPoint.West, 2));
        Engine.Step(40);
        for (int turn = 0; turn < 4; turn++) Assert.True(Play.NextTurn());

        Assert.Equal(Go(city.myPointyHexPoint, PointyHexPoint.West, 2), group.currentPositionCell);
        Assert.False(At(city.myPointyHexPoint).fogHex.activeSelf);
        // Exactly one notification is active: the city's announcement.
        Assert.Single(manager.NotificationArea.transform.Cast<Transform>(), n => n.gameObject.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AZombieNextToSurvivorsAttacksInPlaceAndAMigrationHordeFollowsItsRoad()
    {
        Game.NewGame();
        var map = Play.MapGenerator;
        var survivors = Game.SelectFirstPlayerGroup();
        var beside = survivors.currentPositionCell + PointyHexPoint.East;
        // A 20-zombie horde beside the survivors; line of sight is recomputed after the spawn.
        map.SpawnZombieExplorerHorde(20, beside);
        var horde = LastGroup();
        map.SetLineOfSightForPlayerGroups();
        // The first zombie migration horde standing on a road.
        var migrant = map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>())
            .First(g => g.CharacterGroupBehavior == CharacterGroup.GroupBehavior.migration && g.SupportFaction == CharacterGroup.Faction.zombie && At(g.currentPositionCell).IsRoad);
        var from = migrant.currentPositionCell;
        // Counts the nodes of a road-only A* path from a point to the horde's destination; one
        // step along the road lowers the count by exactly one.
        int RoadSteps(PointyHexPoint p) => Algorithms.AStar(map.GetGrid(), p, migrant.currentPositionToGo, Heuristics.Manhattan, c => c.GetComponent<WalkableNodeCell>().IsRoad, Costs.FlatTerrain).Count();
        int stepsBefore = RoadSteps(from);

        Assert.True(Play.NextTurn());

        Assert.Equal(beside, horde.currentPositionCell);
        Assert.True(horde.numberOfZombies < 20, "the survivors struck back at the attacking horde");
        Assert.Equal(1, migrant.currentPositionCell.DistanceFrom(from));
        Assert.True(At(migrant.currentPositionCell).IsRoad);
        Assert.Equal(stepsBefore - 1, RoadSteps(migrant.currentPositionCell));
        Assert.Empty(Engine.Errors);
    }

    // The hearing range counts the cells of the path from the noise to the horde, both ends included
    // (RealDistanceFromPoints): at most 4 + difficulty cells, so 3 + difficulty hexes away. A forest
    // in between stops the sound.
    [Theory]
    [InlineData(0)]
    [InlineData(2)]
    public void NoiseIsHeardUpToThreePlusDifficultyHexesAwayInTheOpen(int difficulty)
    {
        Game.NewGame(difficulty);
        var map = Play.MapGenerator;
        var noise = Game.SelectFirstPlayerGroup().currentPositionCell;
        // Forest is cleared on east cells 1 to range + 1 so only distance matters. With difficulty
        // 2 the range is 5: the near horde's path spans 6 cells, within 4 + 2, and the far one's
        // 7, beyond it.
        int range = 3 + difficulty;
        foreach (int i in Enumerable.Range(1, range + 1))
            At(Go(noise, PointyHexPoint.East, i)).IsForest = false;
        map.SpawnZombieExplorerHorde(20, Go(noise, PointyHexPoint.East, range));
        var near = LastGroup();
        map.SpawnZombieExplorerHorde(20, Go(noise, PointyHexPoint.East, range + 1));
        var far = LastGroup();
        // A forest grown on the west neighbour sits between the noise and the horde two hexes
        // west.
        At(noise + PointyHexPoint.West).GenerateForest();
        map.SpawnZombieExplorerHorde(20, Go(noise, PointyHexPoint.West, 2));
        var behindForest = LastGroup();

        map.SetZombiesHeardNoiseTo(noise);

        Assert.True(near.hasHeardSound);
        Assert.Equal(noise, near.pointWithSound);
        Assert.False(far.hasHeardSound);
        Assert.False(behindForest.hasHeardSound);
        Assert.Empty(Engine.Errors);
    }

    // From turn 51 to 99 a migration horde spawns each turn while there are at most 2 + 4 (spawn rate
    // 1) of them; migration hordes are the zombie groups whose behaviour is migration. The continued
    // game is past turn 11, so its first turn also founds the camp by force.
    [Fact]
    public void AContinuedGameInASpawningWindowSpawnsMigrationHordesOnlyUpToTheCap()
    {
        var manager = Game.NewGame();
        var map = Play.MapGenerator;
        Assert.Equal(1, manager.GetZombieSpawnRate());
        // A horde wiped out before the save leaves five, below the cap.
        var wiped = map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>())
            .First(g => g.SupportFaction == CharacterGroup.Faction.zombie && g.CharacterGroupBehavior == CharacterGroup.GroupBehavior.migration);
        // Emptying one migration horde and updating it with 0 members takes it out of the count,
        // leaving five.
        wiped.GetListOfCharacters().Clear();
        wiped.UpdateCharacterGroup(0);
        Assert.Equal(5, MigrationHordes());
        Assert.True(Play.NextTurn());
        // Leaving to the menu writes the save, whose turn counter is then overwritten with 60 so
        // the continued game starts inside the spawning window.
        manager.PressExitToMenu();
        manager.PressYesExitApplication();
        Assert.True(Play.UntilMenu());
        ES2.Save(60, "savegame.txt?tag=turnCounter");
        GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>().PressContinue();
        Assert.True(Play.UntilWorldIsReady());
        map = Play.MapGenerator;
        Assert.Equal((60, 5), (map.GetTurnNumber(), MigrationHordes()));

        // The first turn after continuing founds the camp and spawns one horde: five becomes six,
        // the cap for rate 1.
        Assert.True(Play.NextTurn());
        Assert.NotNull(map.GetPlayerEncampment());
        Assert.Equal(6, MigrationHordes());

        // Seven, above the cap: no more come.
        for (int i = 0; i < 10 && MigrationHordes() < 7; i++) map.SpawnZombieMigrationHorde();
        for (int turn = 0; turn < 3; turn++)
        {
            Assert.Equal(7, MigrationHordes());
            Assert.True(Play.NextTurn());
        }
        Assert.Equal(7, MigrationHordes());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void HeavyRainShortensSightWeakensBlowsAndIsKeptInTheSave()
    {
        var manager = Game.NewGame();
        var map = Play.MapGenerator;
        var group = Game.SelectFirstPlayerGroup();
        // One unarmed survivor of strength 6 kills a 6-health zombie with each blow in dry weather.
        group.GetListOfCharacters().Clear();
        // The group is replaced by one survivor built from the arguments as they stand.
        group.GetListOfCharacters().Add(new CharacterStats(3, "Kurt", 6, 6, 3, 2, 2, 2));
        var beside = group.currentPositionCell + PointyHexPoint.East;
        map.SpawnZombieExplorerHorde(3, beside);
        var horde = LastGroup();
        Assert.Equal(2, group.GetPlayerLineOfSight());

        // In dry weather one blow kills one of the three zombies, leaving two.
        map.AttackEnemyCharacterZombie(group.gameObject, beside);
        Assert.Equal(2, horde.GetListOfCharacters().Count);

        // Rain level 3 shows heavy rain after the steps and cuts sight from 2 to 1.
        map.SetRainingLevel(3);
        Engine.Step(100);
        Assert.True(manager.rainHeavy.activeSelf);
        Assert.Equal(1, group.GetPlayerLineOfSight());
        // In heavy rain the blow leaves the front zombie at 1 health instead of killing it, so two
        // remain.
        map.AttackEnemyCharacterZombie(group.gameObject, beside);
        Assert.Equal(2, horde.GetListOfCharacters().Count);
        Assert.Equal(1, horde.GetListOfCharacters()[0].currentHealth);

        Assert.True(Play.NextTurn());
        manager.PressExitToMenu();
        manager.PressYesExitApplication();
        Assert.True(Play.UntilMenu());
        var saved = (ES2.Load<int>("savegame.txt?tag=currentRainLevel"), ES2.Load<int>("savegame.txt?tag=rainTurnsLeft"),
            ES2.Load<bool>("savegame.txt?tag=willRain"), ES2.Load<int>("savegame.txt?tag=turnsUntilRain"));
        // After one rainy turn the save holds level 3, 39 turns left, no rain pending and 0 turns
        // until rain.
        Assert.Equal((3, 39, false, 0), saved);
        GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>().PressContinue();
        Assert.True(Play.UntilWorldIsReady());
        Engine.Step(100);
        Assert.Equal(3, Play.MapGenerator.GetCurrentRainLevel());
        Assert.True(Play.GameManager.rainHeavy.activeSelf);
        Assert.True(Play.NextTurn());
        // One turn after continuing, turns left drop from 39 to 38, so the countdown carries on
        // across the reload instead of restarting.
        Assert.Equal((3, 38), (ES2.Load<int>("savegame.txt?tag=currentRainLevel"), ES2.Load<int>("savegame.txt?tag=rainTurnsLeft")));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheCameraFollowsItsTargetWhichIsKeptInsideTheMap()
    {
        var manager = Game.NewGame();
        var map = Play.MapGenerator;
        var group = Game.SelectFirstPlayerGroup();
        var camera = Camera.main;
        var target = camera.GetComponent<CameraRTS>().target.transform;

        // The target is pushed far outside the map; after 200 steps it is clamped with x between
        // 70 and 75 times the map width and y at −66 times the width, and the camera has caught up
        // to one decimal place.
        target.position = new Vector3(10000, -10000, 0);
        Engine.Step(200);
        Assert.InRange(target.position.x, map.width * 70, map.width * 75);
        Assert.Equal(-map.width * 66, target.position.y, 1);
        Assert.Equal(target.position.x, camera.transform.position.x, 1);
        Assert.Equal(target.position.y, camera.transform.position.y, 1);

        // The pan keys move the target; the camera eases after it.
        float x = target.position.x;
        // A horizontal axis of −1 moves the target left within one step.
        Input.SetAxis("Horizontal", -1);
        Engine.Step();
        Assert.True(target.position.x < x);

        // Following the group puts the target on it; after 200 steps the camera sits over the
        // group.
        manager.CameraFollowsGroup();
        Engine.Step(200);
        Assert.Equal(group.transform.position.x, camera.transform.position.x, 1);
        Assert.Equal(group.transform.position.y, camera.transform.position.y, 1);
        Assert.Equal(group.transform.position, target.position);

        manager.CameraFollowsGroup();
        map.SetEncampment(group.currentPositionCell);
        target.position = Vector3.zero;
        // Selecting home sets the target 60 units above the camp's cell, where SetEncampment
        // placed the camp.
        manager.SelectHomePoint();
        Assert.Equal(map.GetGrid()[group.currentPositionCell].transform.position + new Vector3(0, 60, 0), target.position);
        Assert.Empty(Engine.Errors);
    }
}
