/*
 * Fights through the game's own inputs on a new game: right clicks on a target cell, the throwable
 * and mine buttons, and the confirmation and attack dialogs. Engine.Step then runs frames so the
 * action plays out. Hordes come from the map's spawn at a chosen distance. Results are read as
 * action points, zombie counts and summed health; a group starts with 2 action points and one
 * attack leaves 1.
 */
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Melee and its counter-attack, throwables, mines, firearms without ammo.
public class CombatTests
{
    // A horde of this size placed by the game's spawn at a free cell this far from the group.
    static CharacterGroup SpawnHorde(CharacterGroup player, int distance, int zombies)
    {
        var map = Play.MapGenerator;
        // Distance 1 reuses Game.FreeNeighbour. Any other distance takes the first grid point at
        // that distance that is normal ground, accessible and free of locations, and First throws
        // if there is none.
        var point = distance == 1 ? Game.FreeNeighbour(player) : map.GetGrid().First(p => p.DistanceFrom(player.currentPositionCell) == distance
            && Game.Cell(p).IsNormalGround() && map.IsCellAccessible(map.GetGrid()[p]) && !map.HasAnyLocation(p));
        map.SpawnZombieExplorerHorde(zombies, point);
        map.SetLineOfSightForPlayerGroups();
        return map.ReturnCharacterGroupIn(point).GetComponent<CharacterGroup>();
    }

    static int Health(CharacterGroup group) => group.GetListOfCharacters().Sum(c => c.currentHealth);

    [Fact]
    public void MeleeOnAnAdjacentHordeCostsAnActionPointKillsZombiesAndTheHordeStrikesBack()
    {
        Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var horde = SpawnHorde(player, 1, 40);
        int health = Health(player);

        Game.RightClick(horde.currentPositionCell);
        Engine.Step(100);

        Assert.Equal(1, player.actionPoints);
        // With 40 zombies the horde must end with between 1 and 39, so the attack hit without
        // wiping it out, and its list must match the new count.
        Assert.InRange(horde.numberOfZombies, 1, 39);
        Assert.Equal(horde.numberOfZombies, horde.GetListOfCharacters().Count);
        Assert.True(Health(player) < health, "the horde strikes back");
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WithAnExploringSurvivorTheAttackWaitsForTheQuestionAndYesRecallsHim()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var horde = SpawnHorde(player, 1, 40);
        player.GetListOfCharacters()[0].SetTypeOfLocationExploring(1);

        Game.RightClick(horde.currentPositionCell);
        // An exploring survivor makes the attack wait for the question, with nothing spent yet: 2
        // action points and 40 zombies.
        Assert.True(manager.QuestionConfirmationPanel.activeSelf);
        Assert.Equal((2, 40), (player.actionPoints, horde.numberOfZombies));

        manager.OnClick_QuestionPanelYes();
        Engine.Step(100);
        Assert.Equal(1, player.actionPoints);
        Assert.True(horde.numberOfZombies < 40);
        // Answering yes runs the attack and sets the survivor's exploring type back to -1.
        Assert.Equal(-1, player.GetListOfCharacters()[0].GetTypeOfLocationExploring());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AGrenadeHitsTheGroupOnTheTargetCell()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var target = SpawnHorde(player, 2, 60);
        var bystander = SpawnHorde(player, 1, 60);
        player.GiveItemToGroupAccordingToID(101);
        manager.ShowAndRefreshCharacterGroupInfo(player.gameObject);

        // The left button is held before the throwable is chosen and the target cell is clicked.
        Input.PressMouseButton(0);
        manager.OnClick_ThrowableItem();
        Assert.True(manager.isThrowableItem);
        Game.Cell(target.currentPositionCell).OnMouseUpAsButton();
        Engine.Step(100);

        Assert.Equal(0, player.GetNumberOfGrenades());
        Assert.Equal(1, player.actionPoints);
        Assert.InRange(target.numberOfZombies, 1, 59);
        // The bystander horde next to the group keeps all 60, so only the group on the clicked
        // cell is hit, and 60 zombies keep the target from being wiped out.
        Assert.Equal(60, bystander.numberOfZombies);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WithoutAmmoAFirearmGroupIsToldSoAndDoesNotShoot()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var horde = SpawnHorde(player, 2, 20);
        player.GetListOfCharacters()[0].EquipmentWeaponItem = new Item(3001);
        // Every item 100 is removed so that the firearm has no ammo.
        player.GetItemsInInventory().RemoveAll(i => i.GetItemID() == 100);

        Game.RightClick(horde.currentPositionCell);
        Engine.Step(10);

        // The refusal shows in the console text and spends neither an action point nor a zombie.
        Assert.EndsWith("No ammo</color>", manager.ConsoleText.GetComponent<Text>().text);
        Assert.Equal((2, 20), (player.actionPoints, horde.numberOfZombies));

        // Once item 100 is given back, the same attack at distance 2 goes through.
        player.GiveItemToGroupAccordingToID(100);
        Game.RightClick(horde.currentPositionCell);
        Engine.Step(100);
        Assert.Equal(1, player.actionPoints);
        Assert.True(horde.numberOfZombies < 20);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AProximityMineExplodesUnderTheHordeThatStepsOnIt()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var map = Play.MapGenerator;
        player.GiveItemToGroupAccordingToID(104);
        manager.ShowAndRefreshCharacterGroupInfo(player.gameObject);
        Assert.True(manager.ButtonProxMine.activeSelf);

        var mine = player.currentPositionCell;
        // The mine is laid on the group's own cell and leaves the group with none.
        manager.PressProximityMine();
        Assert.True(Game.Cell(mine).hasProxMine);
        Assert.False(player.HasAnyProxMine());

        var away = Game.FreeNeighbour(player);
        map.MovePlayerCharacterGroupTo(player.gameObject, away);
        Engine.Step(100);
        // The horde starts on a neighbour of the mine's cell other than the one the group moved
        // to, so its move onto the mine is a single cell.
        var start = map.GetGrid().GetNeighbors(mine).First(p => p != away && Game.Cell(p).IsNormalGround() && map.IsCellAccessible(map.GetGrid()[p]));
        map.SpawnZombieExplorerHorde(60, start);
        var horde = map.ReturnCharacterGroupIn(start).GetComponent<CharacterGroup>();
        horde.MoveZombieGroup(mine);
        Engine.Step(100);

        Assert.False(Game.Cell(mine).hasProxMine);
        Assert.InRange(horde.numberOfZombies, 1, 59);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AttackingAHostileSurvivorGroupMakesItHostileAndStrikeBack()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var map = Play.MapGenerator;
        var point = Game.FreeNeighbour(player);
        map.SpawnHostileGroup(Game.Cell(point).numberInGrid);
        var npc = map.ReturnCharacterGroupIn(point).GetComponent<CharacterGroup>();
        int health = Health(player), npcHealth = Health(npc);
        // Survivors made for the group have all their limbs and are fed.
        Assert.All(npc.GetListOfCharacters(), c => Assert.Equal((c.BaseStrength + c.BonusStrength, 400), (c.GetStrengh(), c.HungryLevel)));

        Game.RightClick(point);
        Assert.True(manager.AttackDialogPanelChoice.activeSelf);
        // A right click on survivors first opens a choice dialog, and the attack runs only after
        // PressAttackFromChoice.
        manager.PressAttackFromChoice();
        Engine.Step(100);

        Assert.Equal(1, player.actionPoints);
        // Being attacked sets the group's NPC behaviour to 1, and both sides lose health.
        Assert.Equal(1, npc.currentBehaviourNPC);
        Assert.True(Health(npc) < npcHealth);
        Assert.True(Health(player) < health);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void KillingABossBruteStopsTheMusicThatPlays()
    {
        var manager = Game.NewGame();
        Play.MapGenerator.SpawnZombieBossBrute();
        // The boss brute is the single group whose zombie type value is 5, and spawning it starts
        // the music that the manager reports as playing.
        var brute = Play.MapGenerator.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>()).Single(g => g.typeOfZombieGroupValue == 5);
        Assert.True(manager.CurrentMusicPlaying().isPlaying);

        // Emptying the brute's list and updating the group deactivates it and stops that music.
        brute.GetListOfCharacters().Clear();
        brute.UpdateCharacterGroup(0);
        Assert.False(brute.isCharacterGroupActive);
        Assert.False(manager.CurrentMusicPlaying().isPlaying);
    }
}
