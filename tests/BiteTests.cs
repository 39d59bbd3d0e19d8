/*
 * Drives the bite and dismissal flows through the GameManager's click handlers on a new game with
 * the first player group selected, so survivor indices refer to that group's starting list. The
 * tests check the event panel's text, what each answer does to the survivor, and that a dismissed
 * survivor is gone from the list after the next turn.
 */
using System.Linq;
using UnityEngine.UI;
using UnityEngine;
using Xunit;

// The bitten survivor's windows and dismissing a survivor.
public class BiteTests
{
    /// <summary>
    /// The event's message is read from the panel's third child, so this depends on the panel
    /// keeping that child order.
    /// </summary>
    static string EventText(GameManager manager) => manager.EventPanel.transform.GetChild(2).GetComponent<Text>().text;

    [Fact]
    public void AmputatingABittenLimbRemovesItOrKillsAndADismissedSurvivorLeaves()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var bitten = player.GetListOfCharacters()[2];
        player.InfectCharacter(2, 4);

        manager.OnClick_CharacterCard(2);
        manager.OnClick_TakeActionCharacter();
        Assert.True(manager.EventPanel.activeSelf);
        Assert.Equal("I'VE BEEN BITTEN! DAMM!", EventText(manager));
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.False(manager.EventPanel.activeSelf);
        // The first answer may kill the survivor rather than remove the leg, so the check accepts
        // either outcome: dead, or without the left leg and no longer infected.
        Assert.True(bitten.currentHealth <= 0 || !bitten.HasLeftLeg && !bitten.IsCharacterInfected());

        var dismissed = player.GetListOfCharacters()[3];
        manager.OnClick_CharacterCard(3);
        manager.OnClick_DismissSurvivor();
        Assert.True(manager.QuestionConfirmationPanel.activeSelf);
        manager.OnClick_QuestionPanelYes();
        Assert.True(dismissed.isCharacterLeaving && dismissed.currentHealth <= 0);
        // Dismissing marks the survivor as leaving and dead, and the removal from the group is
        // checked after Play.NextTurn.
        Assert.True(Play.NextTurn());
        Assert.DoesNotContain(dismissed, player.GetListOfCharacters());
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ADismissedSurvivorsOwnEquipmentGoesBackToTheGroup()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var first = player.GetListOfCharacters()[0];
        var dismissed = player.GetListOfCharacters()[3];
        first.EquipmentWeaponItem = new Item(2001);
        dismissed.EquipmentWeaponItem = new Item(2003);

        manager.OnClick_CharacterCard(3);
        manager.OnClick_DismissSurvivor();
        manager.OnClick_QuestionPanelYes();

        // The dismissed survivor's own weapon goes to the end of the group inventory, while
        // another survivor's equipment stays where it is.
        Assert.Null(dismissed.EquipmentWeaponItem);
        Assert.Equal(2003, player.GetItemsInInventory().Last().GetItemID());
        Assert.Equal(2001, first.EquipmentWeaponItem.GetItemID());
    }

    [Fact]
    public void ANeckBiteAndALateInfectionOfferOnlyFarewellOrAMercyKill()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var neck = player.GetListOfCharacters()[1];
        player.InfectCharacter(1, 1);
        manager.OnClick_CharacterCard(1);
        manager.OnClick_TakeActionCharacter();
        Assert.StartsWith("Oh no, I've been bitten in the neck", EventText(manager));
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.True(neck.isCharacterLeaving && neck.currentHealth <= 0);

        var late = player.GetListOfCharacters()[2];
        player.InfectCharacter(2, 3);
        // TurnsInfected is set directly so that the second event opens with the late-infection
        // text.
        late.TurnsInfected = 3;
        manager.OnClick_CharacterCard(2);
        manager.OnClick_TakeActionCharacter();
        Assert.Equal("the infection has spread, I think it's too late.", EventText(manager));
        // The third answer kills the survivor without marking them as leaving, which tells the
        // mercy kill apart from the farewell given to the neck bite.
        manager.OnClick_ChooseCharacterEventAnswer(2);
        Assert.True(!late.isCharacterLeaving && late.currentHealth <= 0);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void NoSurvivorCanBeDismissedWhileAnEventIsOpen()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        player.InfectCharacter(0, 2);
        manager.OnClick_CharacterCard(0);
        manager.OnClick_TakeActionCharacter();

        // With the bite event still open, the dismiss click must neither raise the confirmation
        // panel nor mark anyone as leaving.
        manager.OnClick_DismissSurvivor();
        Assert.False(manager.QuestionConfirmationPanel.activeSelf);
        Assert.True(player.GetListOfCharacters().All(c => !c.isCharacterLeaving));
    }
}
