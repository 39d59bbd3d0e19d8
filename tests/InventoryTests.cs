/*
 * Exercises the inventory panel by calling slot and button handlers directly, as the UI's pointer
 * events would. OpenInventoryWith replaces the first player group's items with a given set and
 * opens the panel, so each test starts from a known inventory. Slot fetches slot components by
 * child index, and Drag plays a full drag-and-drop sequence. The tests check sorting and removing
 * selected items, ammo stacking and splitting, and equipping and unequipping a weapon.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The group's inventory and a survivor's equipment.
public class InventoryTests
{
    // Opens the inventory of the selected group holding just these items.
    static CharacterGroup OpenInventoryWith(GameManager manager, params Item[] items)
    {
        var group = Game.SelectFirstPlayerGroup();
        // Clearing first makes the inventory hold exactly the given items in the given order.
        group.GetItemsInInventory().Clear();
        group.GetItemsInInventory().AddRange(items);
        manager.OnClick_OpenInventory(true);
        Assert.True(manager.InventoryUI.activeSelf);
        return group;
    }

    /// <summary>
    /// Slots are the children of InventoryContent, so index matches the item's position in the
    /// inventory list.
    /// </summary>
    static ItemSlotScript Slot(GameManager manager, int index) => manager.InventoryContent.transform.GetChild(index).GetComponent<ItemSlotScript>();

    // Drags one slot onto another, the pointer resting over the target.
    static void Drag(ItemSlotScript from, ItemSlotScript to)
    {
        from.OnBeginDrag(null);
        from.OnDrag(null);
        // The target is marked as hovered before the drop, so the drop resolves onto it.
        to.OnMouseEnter_Button(to.gameObject);
        to.OnDrop(null);
        from.OnEndDrag(null);
        // Two engine steps let the UI settle before the caller asserts.
        Engine.Step(2);
    }

    [Fact]
    public void SortingPutsTheFirearmFirstAndTheSelectedItemsAreThrownAway()
    {
        var manager = Game.NewGame();
        var group = OpenInventoryWith(manager, new Item(6000), new Item(3001), new Item(1001));
        manager.SortInventoryItemsBy(1);
        // Sort mode 1 is expected to reorder the three items to 3001, 6000, 1001.
        Assert.Equal(new[] { 3001, 6000, 1001 }, group.GetItemsInInventory().Select(i => i.GetItemID()));

        // Control-clicks on slots 0 and 2 select 3001 and 1001 together, leaving 6000 unselected.
        Game.Click(Slot(manager, 0), 0, KeyCode.LeftControl);
        Game.Click(Slot(manager, 2), 0, KeyCode.LeftControl);
        manager.PressRemoveSelectedItems();
        // The test expects the panel's child at index 15 to become active before the throw is
        // confirmed.
        Assert.True(manager.InventoryUI.transform.GetChild(15).gameObject.activeSelf);
        manager.PressYesThrowItem();
        Assert.Equal(new[] { 6000 }, group.GetItemsInInventory().Select(i => i.GetItemID()));
        Assert.Empty(Engine.Errors);
    }

    static Item Ammo(int rounds)
    {
        var ammo = new Item(100);
        ammo.NewQuantiy(rounds);
        return ammo;
    }

    [Fact]
    public void AmmoDroppedOnAmmoStacksToAHundredAndShiftClickSplitsIt()
    {
        var manager = Game.NewGame();
        var group = OpenInventoryWith(manager, Ammo(50), Ammo(70));
        // Slot 1 (70) onto slot 0 (50): the target fills to 100 and the remaining 20 stays in slot
        // 1.
        Drag(Slot(manager, 1), Slot(manager, 0));
        Assert.Equal(new[] { 100, 20 }, group.GetItemsInInventory().Select(i => i.GetQuantity()));

        group.GetItemsInInventory()[0].NewQuantiy(30);
        // Now 20 onto 30 makes 50, which fits, so the source stack is gone and one stack remains.
        Drag(Slot(manager, 1), Slot(manager, 0));
        Assert.Equal(new[] { 50 }, group.GetItemsInInventory().Select(i => i.GetQuantity()));

        Game.Click(Slot(manager, 0), 0, KeyCode.LeftShift);
        // Shift-click halves the 50 into two stacks of 25.
        Assert.Equal(new[] { 25, 25 }, group.GetItemsInInventory().Select(i => i.GetQuantity()));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void AWeaponDraggedOntoTheWeaponSlotIsEquippedAndAClickTakesItOff()
    {
        var manager = Game.NewGame();
        var group = OpenInventoryWith(manager, new Item(6000), new Item(2001));
        manager.OnClick_CharacterCard(0);
        var survivor = group.GetListOfCharacters()[0];
        // Starts from an empty weapon slot, so the drag below is the only thing that can fill it.
        survivor.EquipmentWeaponItem = null;
        // The stats panel's child at index 18 is the slot this test treats as the weapon slot.
        var weaponSlot = manager.characterStatsPanel.transform.GetChild(18).GetComponent<ItemSlotScript>();

        // Slot 1 holds 2001. Equipping it removes it from the inventory.
        Drag(Slot(manager, 1), weaponSlot);
        Assert.Equal(2001, survivor.EquipmentWeaponItem.GetItemID());
        Assert.Equal(new[] { 6000 }, group.GetItemsInInventory().Select(i => i.GetItemID()));

        Game.Click(weaponSlot, 0);
        Assert.Null(survivor.EquipmentWeaponItem);
        // Taking the weapon off appends it to the end of the inventory.
        Assert.Equal(new[] { 6000, 2001 }, group.GetItemsInInventory().Select(i => i.GetItemID()));

        // Alt holds only for its own click: after an Alt+click eats the food, a plain click on the
        // weapon now in that slot equips it as the main weapon.
        Game.Click(Slot(manager, 0), 0, KeyCode.LeftAlt);
        // The Alt-click removed 6000, so 2001 has moved up into slot 0.
        Assert.Equal(new[] { 2001 }, group.GetItemsInInventory().Select(i => i.GetItemID()));
        Game.Click(Slot(manager, 0), 0);
        Assert.Equal(2001, survivor.EquipmentWeaponItem.GetItemID());
        Assert.Empty(Engine.Errors);
    }
}
