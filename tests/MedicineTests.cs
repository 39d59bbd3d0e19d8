/*
 * Each test here gives an item to the first player group through `Use` and checks its effect on a
 * survivor whose sheet is open, since `OpenSheet` selects the survivor that consumption applies
 * to. The first test traces healing, an infection picked by limb and its cure. The second checks
 * that perk 23 blocks the injection. The others check food, adrenaline, a medic-only item and a
 * dead survivor. A used item is asserted to leave the inventory count unchanged, because `Use`
 * first adds one copy and consumption removes it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Consuming food and medicine from the inventory; the Z-virus injection and its cure.
public class MedicineTests
{
    // The group receives the item and the player clicks it in the inventory, the survivor's sheet open.
    static void Use(GameManager manager, CharacterGroup group, int itemID)
    {
        // The new item is assumed to be appended last and to fill the last slot of the inventory
        // grid, so the click targets child Count - 1.
        group.GiveItemToGroupAccordingToID(itemID);
        manager.OnClick_OpenInventory(false);
        Game.Click(manager.InventoryContent.transform.GetChild(group.GetItemsInInventory().Count - 1).GetComponent<ItemSlotScript>());
    }

    static CharacterStats OpenSheet(GameManager manager, CharacterGroup group, int index)
    {
        manager.OnClick_CharacterCard(index);
        return group.GetListOfCharacters()[index];
    }

    [Fact]
    public void APainkillerHealsTheZVirusInfectsTheChosenLimbAndTheCureClearsIt()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        // `OpenSheet` clicks the card before returning the survivor, so later item clicks apply to
        // survivor 1.
        var survivor = OpenSheet(manager, player, 1);
        // Damage is needed first so the heal has room to raise currentHealth.
        survivor.GetHit(6);
        int health = survivor.currentHealth, items = player.GetItemsInInventory().Count;

        Use(manager, player, 6003);
        Assert.True(survivor.currentHealth > health);
        Assert.Equal(items, player.GetItemsInInventory().Count);

        Use(manager, player, 6012);
        // Child 52 of the stats panel is asserted to appear after item 6012 and to close once a
        // body part is pressed.
        Assert.True(manager.characterStatsPanel.transform.GetChild(52).gameObject.activeSelf);
        manager.PressInfectBodyPart(2);
        Assert.True(survivor.InfectedInTheLeftArm);
        Assert.Equal(1, survivor.TurnsInfected);
        Assert.False(manager.characterStatsPanel.transform.GetChild(52).gameObject.activeSelf);

        Use(manager, player, 6011);
        Assert.False(survivor.IsCharacterInfected());
        // The cure leaves perk 23 behind, the same perk that the next test adds to make a survivor
        // immune.
        Assert.Contains(23, survivor.GetPerkList());
        Assert.Equal(items, player.GetItemsInInventory().Count);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AnImmuneSurvivorCannotBeInjected()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var survivor = OpenSheet(manager, player, 0);
        survivor.GetPerkList().Add(23);

        Use(manager, player, 6012);
        Assert.False(manager.characterStatsPanel.transform.GetChild(52).gameObject.activeSelf);
        Assert.False(survivor.IsCharacterInfected());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void FoodFeedsAdrenalineGivesAnActionPointAndOnlyAMedicOpensTheMedicBag()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var survivor = OpenSheet(manager, player, 0);
        while (survivor.HungryLevel > 100) survivor.IncreaseHunger(1);
        // Hunger is first lowered to 100 or below, so the food's exact +250 is checked from a
        // known starting range.
        int hunger = survivor.HungryLevel;

        Use(manager, player, 6000);
        Assert.Equal(hunger + 250, survivor.HungryLevel);

        Use(manager, player, 6002);
        // A new game starts the group at 2 action points, so item 6002 adding one gives 3.
        Assert.Equal(3, player.actionPoints);

        survivor.GetPerkList().Remove(51);
        Use(manager, player, 6010);
        // Without perk 51, item 6010 is not consumed and stays as the last inventory entry.
        Assert.Equal(6010, player.GetItemsInInventory().Last().GetItemID());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ADeadSurvivorConsumesNothing()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var survivor = OpenSheet(manager, player, 0);
        survivor.GetHit(100);

        Use(manager, player, 6001);
        // GetHit(100) leaves health at 0, and item 6001 neither heals nor leaves the inventory.
        Assert.Equal(0, survivor.currentHealth);
        Assert.Equal(6001, player.GetItemsInInventory().Last().GetItemID());
        Assert.Empty(Engine.Errors);
    }
}
