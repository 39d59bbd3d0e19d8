/*
 * Opens a survivor's character sheet through a card click and checks that the sheet's controls
 * change that survivor: spending stat points, accepting perks, renaming, swapping weapons, and
 * toggling attack from the group card. Panel parts are found by child index, so these tests follow
 * the sheet's layout.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The character sheet opened from a survivor's card.
public class CharacterSheetTests
{
    // Opens the sheet of a survivor of the chosen level and stats, put first in the selected group.
    static CharacterStats OpenSheetOf(GameManager manager, CharacterStats survivor)
    {
        // The first group is selected before slot 0 is overwritten, so the card click reads the
        // test's survivor.
        var group = Game.SelectFirstPlayerGroup();
        group.GetListOfCharacters()[0] = survivor;
        manager.OnClick_CharacterCard(0);
        Assert.True(manager.characterStatsPanel.activeSelf);
        return survivor;
    }

    [Fact]
    public void AHealerPerkNeedsIntelligenceFiveAndAStatPointRaisesIt()
    {
        var manager = Game.NewGame();
        var kurt = OpenSheetOf(manager, new CharacterStats(3, "Kurt", 6, 3, 3, 2, 2, 4) { currentLevel = 12, unspendedLevelPoint = 2 });
        var acceptPerk = manager.characterStatsPanel.transform.GetChild(49).GetChild(3).gameObject;

        // With intelligence at 4, perk 17 is refused, which shows as the accept button staying
        // hidden.
        manager.SelectPerk(17);
        Assert.False(acceptPerk.activeSelf);

        // Stat index 4 is intelligence here: one point raises it from 4 to 5 and leaves 1 of the 2
        // points, and the sheet's text at child 16 follows.
        manager.IncreaseStatButton(4);
        Assert.Equal(5, kurt.GetIntelligence());
        Assert.Equal(1, kurt.unspendedLevelPoint);
        Assert.Equal("5", manager.characterStatsPanel.transform.GetChild(16).GetComponent<Text>().text);

        manager.SelectPerk(17);
        Assert.True(acceptPerk.activeSelf);
        // Accepting spends the last point and closes the perk panel at child 49.
        manager.PressAcceptPerk();
        Assert.Contains(17, kurt.GetPerkList());
        Assert.Equal(0, kurt.unspendedLevelPoint);
        Assert.False(manager.characterStatsPanel.transform.GetChild(49).gameObject.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void WithoutAPointNoStatRisesAndAChainedPerkNeedsTheOneBefore()
    {
        var manager = Game.NewGame();
        var kurt = OpenSheetOf(manager, new CharacterStats(3, "Kurt", 6, 3, 3, 2, 2, 4) { currentLevel = 3, unspendedLevelPoint = 0 });
        manager.IncreaseStatButton(0);
        Assert.Equal(3, kurt.GetStrengh());

        kurt.unspendedLevelPoint = 1;
        manager.RefreshCharacterStats();
        var acceptPerk = manager.characterStatsPanel.transform.GetChild(49).GetChild(3).gameObject;
        // Perk 1 is refused until perk 0 is held, while perk 0 itself can be taken with the one
        // point.
        manager.SelectPerk(1);
        Assert.False(acceptPerk.activeSelf);
        manager.SelectPerk(0);
        Assert.True(acceptPerk.activeSelf);
        manager.PressAcceptPerk();
        Assert.Contains(0, kurt.GetPerkList());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheSheetRenamesSwapsTheWeaponAndTheCardTogglesAttacking()
    {
        var manager = Game.NewGame();
        var kurt = OpenSheetOf(manager, new CharacterStats(3, "Kurt", 6, 3, 3, 2, 2, 4));
        // IsBeenEdited is called first; RenameCharacter then takes the input field's text and ends
        // editing.
        manager.IsBeenEdited();
        manager.characterStatsPanel.transform.GetChild(3).GetComponent<InputField>().text = "Ana";
        manager.RenameCharacter();
        Assert.Equal("Ana", kurt.CharacterName);
        Assert.False(manager.GetIsEditingName());

        var knife = new Item(2000);
        var gun = new Item(3001);
        kurt.EquipmentWeaponItem = knife;
        kurt.EquipmentWeaponSecondaryItem = gun;
        // Swapping slot 0 exchanges the primary and secondary weapons by reference, and the damage
        // range at child 22 is redrawn for the new weapon.
        manager.SwapToTheAlternativeWeapon(0);
        Assert.Same(gun, kurt.EquipmentWeaponItem);
        Assert.Same(knife, kurt.EquipmentWeaponSecondaryItem);
        Assert.Equal(kurt.GetMinDamage() + "-" + kurt.GetMaxDamage(), manager.characterStatsPanel.transform.GetChild(22).GetComponent<Text>().text);

        var second = Play.MapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[1];
        var card = manager.characterGroupListingList[1];
        // A right click on the second card toggles that survivor's attack flag, and child 18 of
        // the card shows while the survivor is kept out of attacks.
        var rightClick = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Right };
        card.GetComponent<CardListing>().OnPointerClick(rightClick);
        Assert.False(second.isEnableToAttack);
        Assert.True(card.transform.GetChild(18).gameObject.activeSelf);
        card.GetComponent<CardListing>().OnPointerClick(rightClick);
        Assert.True(second.isEnableToAttack);
        Assert.False(card.transform.GetChild(18).gameObject.activeSelf);
        Assert.Empty(Engine.Errors);
    }
}
