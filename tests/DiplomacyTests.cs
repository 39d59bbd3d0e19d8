/*
 * Drives diplomacy through the same GameManager calls the UI buttons make: each test starts a
 * fresh seed-1 game, selects the first player group, spawns a hostile group on a free neighbouring
 * cell, then talks, offers, robs, trades or meets a raider. Private GameManager members, the
 * robbing chance and the trade tables, are reached by reflection, so renaming them breaks these
 * tests at run time rather than at compile time. Every test ends by requiring that the engine
 * logged no errors.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// NPC survivor groups and diplomacy: talks, offers, trades, robbing and raids.
public class DiplomacyTests
{
    // A hostile camp's group spawned by the game next to the selected player group.
    static CharacterGroup SpawnNeighbourGroup(CharacterGroup player)
    {
        // FreeNeighbour throws when no open cell touches the player, so a generation change that
        // crowds the start cell fails here rather than later.
        var point = Game.FreeNeighbour(player);
        // The spawn is addressed by the cell's flat grid index, while the lookup below uses the
        // hex point of the same cell.
        Play.MapGenerator.SpawnHostileGroup(Game.Cell(point).numberInGrid);
        return Play.MapGenerator.ReturnCharacterGroupIn(point).GetComponent<CharacterGroup>();
    }

    /// <summary>
    /// Calls the private ValueOfChanceOfRobbing with the two GameObjects in player, then NPC, order
    /// and unboxes an int; if the method is renamed, GetMethod returns null and the call throws.
    /// </summary>
    static int ChanceOfRobbing(GameManager manager, CharacterGroup player, CharacterGroup npc) =>
        (int)typeof(GameManager).GetMethod("ValueOfChanceOfRobbing", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(manager, new object[] { player.gameObject, npc.gameObject });

    /// <summary>
    /// Finds the chat body by child position, seventh child then its first child, so reordering the
    /// panel's hierarchy changes what this reads.
    /// </summary>
    static string ChatText(GameManager manager) => manager.DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text;

    [Fact]
    public void TalkingToANeutralGroupAndOfferingTwoItemsRaisesItsReputationByTwo()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var npc = SpawnNeighbourGroup(player);
        // Reputation is pinned at 50 so the result does not depend on what the spawn rolled; two
        // offered items should bring it to 52.
        npc.currentReputation = 50;

        Game.RightClick(npc.currentPositionCell);
        Assert.True(manager.AttackDialogPanelChoice.activeSelf);
        manager.PressDialogueFromChoice();
        Assert.True(manager.DiplomaticChatPanel.activeSelf);
        // Choosing dialogue spends an action point, leaving one.
        Assert.Equal(1, player.actionPoints);

        // Inventory snapshot taken before the offer, so the remaining items can be compared in
        // order afterwards.
        var items = player.GetItemsInInventory().ToList();
        manager.ChooseDiplomacyOption(1);
        Assert.True(manager.InventoryUI.activeSelf);
        // Slots 0 and 2 are picked, skipping slot 1, so the check below proves that only the
        // chosen positions leave and the rest keep their order.
        Game.Click(manager.InventoryContent.transform.GetChild(0).GetComponent<ItemSlotScript>());
        Game.Click(manager.InventoryContent.transform.GetChild(2).GetComponent<ItemSlotScript>());
        manager.PressOfferSelectedItems();

        Assert.Equal(52, npc.currentReputation);
        // Drops positions 0 and 2 from the snapshot: with items A, B, C, D, E the expected
        // inventory is B, D, E.
        Assert.Equal(items.Where((item, i) => i != 0 && i != 2), player.GetItemsInInventory());
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Each case is NPC size, player size and expected chance; equal groups of six give zero.
    /// </summary>
    [Theory]
    [InlineData(4, 8, 6)]
    [InlineData(4, 6, 3)]
    [InlineData(4, 12, 9)]
    [InlineData(6, 6, 0)]
    public void TheChanceOfRobbingGrowsWithHowFarThePlayerOutnumbersTheGroup(int npcSize, int playerSize, int chance)
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var npc = SpawnNeighbourGroup(player);
        // Trims the spawned group from the end down to npcSize; the spawn holds six, and a larger
        // npcSize would give RemoveRange a negative count and throw.
        npc.GetListOfCharacters().RemoveRange(npcSize, npc.GetListOfCharacters().Count - npcSize);
        while (player.GetListOfCharacters().Count < playerSize) player.AddNewCharacterBasedWithID(20 + player.GetListOfCharacters().Count);

        Assert.Equal(chance, ChanceOfRobbing(manager, player, npc));
    }

    [Fact]
    public void RobbingSucceedsSometimesWhenOutnumberingTheGroupAndNeverWhenNot()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var npc = SpawnNeighbourGroup(player);
        // Six against the player's six: by the robbing theory's equal case the chance is zero.
        Assert.Equal(6, npc.GetListOfCharacters().Count);

        // Runs twenty robbery attempts, resetting reputation to 50 before each and counting an
        // attempt as a success when reputation ends below 50; Continue closes the chat so the next
        // round reopens it from the same state.
        int Robberies()
        {
            int robbed = 0;
            for (int i = 0; i < 20; i++)
            {
                npc.currentReputation = 50;
                // Opens the chat directly, skipping the right-click and dialogue choice; the
                // arguments 4 and true are passed as they stand.
                manager.SetDiplomaticChat(npc.gameObject, player.gameObject, 4, true);
                // Option 2 is the robbing choice; its success is detected only through the lowered
                // reputation.
                manager.ChooseDiplomacyOption(2);
                if (npc.currentReputation < 50) robbed++;
                manager.PressContinueDiplomaticChat();
            }
            return robbed;
        }

        // With zero chance none of the twenty tries may succeed.
        Assert.Equal(0, Robberies());
        // Four NPCs against six survivors plus two makes eight against four, the theory case whose
        // chance is 6.
        npc.GetListOfCharacters().RemoveRange(4, npc.GetListOfCharacters().Count - 4);
        player.AddNewCharacterBasedWithID(20);
        player.AddNewCharacterBasedWithID(21);
        int items = player.GetItemsInInventory().Count;
        // Requires some successes and some failures; the fixed seed keeps the outcome repeatable.
        Assert.InRange(Robberies(), 1, 19);
        // Robbing fills the inventory exactly to the carry limit, which must be more than the
        // group held before.
        Assert.Equal(player.GetMaxCarryValue(), player.GetItemsInInventory().Count);
        Assert.True(player.GetItemsInInventory().Count > items);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AnAdjacentDefenderHailsThePlayerOnItsTurnAndTradesDealsAtTheirCost()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var npc = SpawnNeighbourGroup(player);

        // Ending the turn lets the adjacent NPC act: it opens the chat on its own and offers four
        // deals.
        Assert.True(Play.NextTurn());
        Assert.True(manager.DiplomaticChatPanel.activeSelf);
        Assert.Equal(4, npc.GetCurrentTradeDeals().Count);

        // Wood, building materials, tools, mechanic pieces, circuits and advanced tools: the six cost columns.
        int[] resources = { 1001, 1002, 1005, 1004, 1003, 1006 };
        // Thirty of each resource are given so any deal can be paid; the before counts are read
        // after this.
        foreach (int id in resources) for (int i = 0; i < 30; i++) player.GiveItemToGroupAccordingToID(id);
        int Count(int id) => player.GetItemsInInventory().Count(item => item.GetItemID() == id);
        int[] before = resources.Select(Count).ToArray();
        // Deal 0 and the current reputation are recorded before accepting.
        int deal = npc.GetCurrentTradeDeals()[0], reputation = npc.currentReputation;
        manager.ChooseDiplomacyOption(0);
        Assert.True(manager.DiplomaticTradePanel.activeSelf);
        manager.PressAcceptDeal(0);

        // tradeCosts is indexed [deal, column] with columns in the order of resources; tradeItemID
        // gives the item handed back for each deal.
        var costs = (int[,])typeof(GameManager).GetField("tradeCosts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
        var given = (int[])typeof(GameManager).GetField("tradeItemID", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
        // Each resource falls by exactly that deal's cost; for example, a cost of 3 in the wood
        // column leaves 30 − 3 = 27 wood.
        for (int column = 0; column < 6; column++) Assert.Equal(before[column] - costs[deal, column], Count(resources[column]));
        // The received item is appended, so it is the last inventory entry.
        Assert.Equal(given[deal], player.GetItemsInInventory().Last().GetItemID());
        // An accepted deal raises reputation by one.
        Assert.Equal(reputation + 1, npc.currentReputation);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ARaiderDemandsSuppliesAcceptingHandsThemOverRefusingTurnsItHostile()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var npc = SpawnNeighbourGroup(player);
        // Low reputation 20 and raider behaviour are set before talking.
        npc.currentReputation = 20;
        npc.CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;

        Game.RightClick(npc.currentPositionCell);
        manager.PressDialogueFromChoice();
        // Matched as a substring of the chat text in language 0, the language NewGame selects by
        // default.
        Assert.Contains("Hand over your supplies", ChatText(manager));
        manager.PressAcceptDiplomaticChat();
        // Five engine steps let the handover finish before the inventory is checked.
        Engine.Step(5);
        Assert.Empty(player.GetItemsInInventory());
        // The handover takes every item but no survivor: the group still has six.
        Assert.Equal(6, player.GetListOfCharacters().Count);
        // Value 2 is the behaviour the camp plunder test also expects from a raider that has taken
        // supplies.
        Assert.Equal(2, npc.currentBehaviourNPC);

        // Behaviour back to 0 and two action points restored so the raider can be talked to a
        // second time.
        npc.currentBehaviourNPC = 0;
        player.actionPoints = 2;
        Game.RightClick(npc.currentPositionCell);
        manager.PressDialogueFromChoice();
        manager.PressRefuseDiplomaticChat();
        // Refusing sets behaviour 1, which the test names hostile, and closes the chat at once.
        Assert.Equal(1, npc.currentBehaviourNPC);
        Assert.False(manager.DiplomaticChatPanel.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ARaiderEnteringThePlayersCampPlundersItsStoresAndHeadsHome()
    {
        // Sets up a camp holding 20 of each of two stores, moves the player away, then walks a
        // raider in from a neighbouring cell.
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var map = Play.MapGenerator;
        manager.OnClick_SetEncampment();
        manager.OnClick_QuestionPanelYes();
        var campPoint = player.currentPositionCell;
        var camp = map.GetLocationWithThePoint(campPoint).GetComponent<Location>();
        for (int i = 0; i < 20; i++) camp.AddResourceToLocation(new Item(1002));
        for (int i = 0; i < 20; i++) camp.AddResourceToLocation(new Item(1005));
        var away = Game.FreeNeighbour(player);
        map.MovePlayerCharacterGroupTo(player.gameObject, away);
        Engine.Step(100);

        // The raider's start is a free open neighbour of the camp other than the cell the player
        // moved to, so the two groups never share a cell.
        var start = map.GetGrid().GetNeighbors(campPoint).First(p => p != away && Game.Cell(p).IsNormalGround() && map.IsCellAccessible(map.GetGrid()[p]) && !map.HasAnyLocation(p));
        map.SpawnHostileGroup(Game.Cell(start).numberInGrid);
        var raider = map.ReturnCharacterGroupIn(start).GetComponent<CharacterGroup>();
        raider.CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
        raider.MoveNPCGroupTo(campPoint);
        Engine.Step(100);

        // Forty units were stored; any lower total shows the raider took some.
        Assert.True(camp.GetConstructionMaterialsNumber() + camp.GetToolsNumber() < 40);
        Assert.Equal(2, raider.currentBehaviourNPC);

        // A single raider takes at most five units, whatever the stores hold.
        int stored = camp.GetConstructionMaterialsNumber() + camp.GetToolsNumber();
        camp.GetRaided(1);
        Assert.True(stored - (camp.GetConstructionMaterialsNumber() + camp.GetToolsNumber()) <= 5);
        Assert.Empty(Engine.Errors);
    }
}
