/*
 * Drives the split/join panel through its UI handlers and then checks the groups on the map. Each
 * test starts a new game and selects the first player group. OpenSplitPanel turns on split/join
 * mode and clicks a free neighbour cell, and the helpers move cards and items before the panel is
 * accepted. The tests cover a plain split, a split that is followed next turn by a move-and-join
 * back into the new group, and a split whose items exceed what the leaving survivor can carry,
 * which waits for a yes before the group appears.
 */
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using Xunit;

// Splitting a group onto a neighbour cell and joining groups again.
public class GroupTests
{
    // Split/join mode on, then a click on the free neighbour cell opens the panel for it.
    static PointyHexPoint OpenSplitPanel(GameManager manager, CharacterGroup player)
    {
        manager.OnPressSplitJoinGroup();
        var target = Game.FreeNeighbour(player);
        // The chosen cell must be among the map's usable points, or the click below would not be
        // testing a valid split target.
        Assert.Contains(target, Play.MapGenerator.possiblePointsToUse);
        Game.Cell(target).OnMouseUpAsButton();
        Assert.True(manager.SplitJoinGroupPanel.activeSelf);
        return target;
    }

    /// <summary>
    /// fromSelected picks the list of the current group's side; false picks the destination side,
    /// and card is the child index within that list.
    /// </summary>
    static void MoveSurvivor(GameManager manager, int card, bool fromSelected) =>
        (fromSelected ? manager.SplitJoinListOfCharactersSelected : manager.SplitJoinListOfCharactersDestiny)
            .transform.GetChild(card).GetComponent<CharacterCardSplitJoin>().OnPointerClick(null);

    // Drags a survivor's card from one side's list and drops it on a side's list.
    static void DragSurvivor(int card, GameObject fromList, GameObject ontoList)
    {
        var dragged = fromList.transform.GetChild(card).GetComponent<CharacterCardSplitJoin>();
        dragged.OnBeginDrag(null);
        // The drop zone is handed a pointer event whose pointerDrag is the dragged card, which is
        // how it learns which card arrived.
        ontoList.GetComponent<CharacterExchangeDropZone>().OnDrop(new UnityEngine.EventSystems.PointerEventData(null) { pointerDrag = dragged.gameObject });
        dragged.OnEndDrag(null);
    }

    static void MoveItem(GameManager manager, int slot) =>
        manager.SplitJoinItemsInCharacterSelected.transform.GetChild(slot).GetComponent<ItemSplitJoin>().OnPointerClick(null);

    [Fact]
    public void MovingOneSurvivorAndOneItemToAnEmptyNeighbourSplitsTheGroup()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        // Keeps only the first two survivors: with five, RemoveRange(2, 3) leaves indices 0 and 1,
        // so the later assertions can name each one.
        player.GetListOfCharacters().RemoveRange(2, player.GetListOfCharacters().Count - 2);
        // Likewise keeps the first three items, so index 2 is the last one and the one moved
        // below.
        player.GetItemsInInventory().RemoveRange(3, player.GetItemsInInventory().Count - 3);
        var (survivors, items) = (player.GetListOfCharacters().ToList(), player.GetItemsInInventory().ToList());

        var target = OpenSplitPanel(manager, player);
        // A card dropped back on its own side stays there; dropped on the other side it moves.
        DragSurvivor(0, manager.SplitJoinListOfCharactersSelected, manager.SplitJoinListOfCharactersSelected);
        DragSurvivor(1, manager.SplitJoinListOfCharactersSelected, manager.SplitJoinListOfCharactersDestiny);
        MoveItem(manager, 2);
        manager.PressAcceptSplitJoinPanel();
        // Runs ten engine steps so any work the accept spreads over frames has finished before the
        // checks.
        Engine.Step(10);

        var other = Play.MapGenerator.ReturnCharacterGroupIn(target).GetComponent<CharacterGroup>();
        Assert.Equal(new[] { survivors[0] }, player.GetListOfCharacters());
        Assert.Equal(new[] { survivors[1] }, other.GetListOfCharacters());
        // Item 2 went to the new group, so the player keeps items 0 and 1 in their original order.
        Assert.Equal(items.Take(2), player.GetItemsInInventory());
        Assert.Equal(new[] { items[2] }, other.GetItemsInInventory());
        // Both the splitting group and the new one are expected to end with zero action points.
        Assert.Equal((0, 0), (player.actionPoints, other.actionPoints));
        Assert.False(manager.SplitJoinGroupPanel.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void MoveAndJoinOnANeighbourGroupMergesEverySurvivorAndItemIntoIt()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var target = OpenSplitPanel(manager, player);
        MoveSurvivor(manager, 0, true);
        manager.PressAcceptSplitJoinPanel();
        var other = Play.MapGenerator.ReturnCharacterGroupIn(target).GetComponent<CharacterGroup>();
        // NextTurn has to succeed before the join is tried on the new turn.
        Assert.True(Play.NextTurn());

        var items = player.GetItemsInInventory().Concat(other.GetItemsInInventory()).ToList();
        // Clearing the selection makes SelectFirstPlayerGroup choose again, and it must return the
        // original group.
        Play.MapGenerator.selectedCharacterGroup = null;
        Assert.Same(player, Game.SelectFirstPlayerGroup());
        Game.RightClick(target);
        Assert.True(manager.ConfirmActionForDouble.activeSelf);
        manager.ConfirmAction_Movejoin();
        Engine.Step(10);

        Assert.False(player.isCharacterGroupActive);
        // Six is the count expected once every survivor is back in one group.
        Assert.Equal(6, other.GetListOfCharacters().Count);
        // Item IDs are compared after sorting, so the order the merge leaves them in does not
        // matter.
        Assert.Equal(items.OrderBy(i => i.GetItemID()).Select(i => i.GetItemID()), other.GetItemsInInventory().Select(i => i.GetItemID()).OrderBy(i => i));
        Assert.Equal(0, other.actionPoints);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ItemsBeyondWhatTheNewGroupCanCarryWaitForConfirmationAndAreThenDropped()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        int items = player.GetItemsInInventory().Count;
        var target = OpenSplitPanel(manager, player);
        MoveSurvivor(manager, 0, true);
        // The survivor now on the destination side, whose carry value limits what the new group
        // may take.
        var leaving = manager.aux_destinyListOfChars[0];
        // Slot 0 is clicked once per item, so the loop relies on each move leaving the next item
        // at index 0.
        for (int i = 0; i < items; i++) MoveItem(manager, 0);
        // The test needs more items than the survivor can carry; otherwise no confirmation would
        // be asked.
        Assert.True(items > leaving.GetCarryValueOfCharacter());

        manager.PressAcceptSplitJoinPanel();
        Assert.True(manager.SplitJoinQuestionConfirmation.activeSelf);
        // Until the question is answered, no group exists on the target and the player still holds
        // every item.
        Assert.False(Play.MapGenerator.HasAnyCharacterGroup(target));
        Assert.Equal(items, player.GetItemsInInventory().Count);

        manager.PressYesSplitJoinQuestionConfirmation();
        var other = Play.MapGenerator.ReturnCharacterGroupIn(target).GetComponent<CharacterGroup>();
        // With, say, 8 items and a carry value of 5, the new group gets 5, and the 3 left over are
        // in neither group.
        Assert.Equal(leaving.GetCarryValueOfCharacter(), other.GetItemsInInventory().Count);
        Assert.Empty(player.GetItemsInInventory());
        Assert.Empty(Engine.Errors);
    }
}
