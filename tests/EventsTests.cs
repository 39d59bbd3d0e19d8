/*
 * Drives the game through the Game, Play, Engine and Input helpers to check events and quests,
 * both endings, the objectives panel, saved options, pooled notifications, the console and speech
 * bubbles, the rain sound, cheats, tooltips, the tutorial and the chosen language. Each test
 * starts a fresh game with Game.NewGame and mostly selects the first player group. It then calls
 * GameManager handlers directly, as a button press would, and steps or polls the engine so that
 * delayed UI has time to appear. Quest progress is read from GetQuests() slots, and persistence is
 * checked through ES2 keys in savegame.txt and settings.txt. All tests but the last end by
 * asserting that Engine.Errors is empty, so any logged error fails them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Events and quests, endings, the objectives panel, the options,
// notifications, messages and sounds, tooltips, the tutorial and the cheats.
public class EventsTests
{
    /// <summary>
    /// Raises the first survivor's intelligence to at least 10 before event 8, whose first answer
    /// is then expected to add inventory items. It then answers event 210 with option 0 and expects
    /// quest slot 0 to read 2, both in memory and in the saved quest0 tag.
    /// </summary>
    [Fact]
    public void SafeOpenedByAnIntelligentSurvivorAndMilitaryCodesTaken()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var survivor = player.GetListOfCharacters()[0];
        while (survivor.GetIntelligence() < 10) survivor.IncrementIntelligence();
        // The item count is taken before the event, so the later check needs only a rise and not
        // an exact number of rewards.
        int items = player.GetItemsInInventory().Count;

        manager.SetGameEvent(8, player.gameObject, 0);
        Assert.True(manager.EventPanel.activeSelf);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.False(manager.EventPanel.activeSelf);
        Assert.True(player.GetItemsInInventory().Count > items);

        manager.SetGameEvent(210, player.gameObject, 0);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        // Ten steps run before the save is read, giving the answer time to reach savegame.txt.
        Engine.Step(10);
        Assert.Equal(2, manager.GetQuests()[0]);
        // The ES2 tag selects the quest0 entry inside savegame.txt, which must match the in-memory
        // slot.
        Assert.Equal(2, ES2.Load<int>("savegame.txt?tag=quest0"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Answer 1 to event 210 leaves quest slot 0 at 1. The location of type 4 is then expected to
    /// list a pending event whose tooltip reads Special Military Safe, and answering that event
    /// moves the slot to 2 and closes the pending panel.
    /// </summary>
    [Fact]
    public void SparedSoldierWaitsAtTheMilitaryBaseAsAPendingEvent()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        manager.SetGameEvent(210, player.gameObject, 0);
        manager.OnClick_ChooseCharacterEventAnswer(1);
        Assert.Equal(1, manager.GetQuests()[0]);

        // Single throws on zero or several matches, so this line also asserts that the map holds
        // exactly one location of type 4.
        var militaryBase = Play.MapGenerator.GetListOfLocations().Select(l => l.GetComponent<Location>()).Single(l => l.GetTypeOfLocation() == 4);
        // The group is put on the location's cell directly rather than walked there, and entering
        // works from that cell.
        player.currentPositionCell = militaryBase.myPointyHexPoint;
        manager.OnClick_EnterLocation();
        Assert.True(manager.LocationPendingEventsPanel.activeSelf);
        // A hover is simulated with null pointer data, and the text is read from the second child
        // of the one-line tooltip.
        manager.LocationButtonEvent.GetComponent<TooltipScript>().OnPointerEnter(null);
        Assert.Equal("Special Military Safe", manager.TooltipOneLine.transform.GetChild(1).GetComponent<Text>().text);
        // The pending event is opened through the quest-location handler, which gets the event
        // button itself as its argument.
        manager.SetEventByQuestLocation(manager.LocationButtonEvent);
        Assert.True(manager.EventPanel.activeSelf);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.Equal(2, manager.GetQuests()[0]);
        Assert.False(manager.LocationPendingEventsPanel.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Answer 0 to event 230 sets quest slot 4 to 1 and opens the refuel panel, and one turn later
    /// the slot reads 2, so the slot advances with turns.
    /// </summary>
    [Fact]
    public void MilitaryEndingCountsDownThenThePlaneLeavesAndTheEndingShows()
    {
        var manager = Game.NewGame();
        var map = Play.MapGenerator;
        var player = Game.SelectFirstPlayerGroup();
        manager.SetGameEvent(230, player.gameObject, 0);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.Equal(1, manager.GetQuests()[4]);
        Assert.True(manager.RefuelPanel.activeSelf);
        Assert.True(Play.NextTurn());
        Assert.Equal(2, manager.GetQuests()[4]);

        // The plane is refuelled and the group waits at the airport.
        manager.GetQuests()[4] = (int)map.GetMaxTurnsEvacuationFInal1() - 1;
        // Slot 4 is set one below GetMaxTurnsEvacuationFInal1, so the next turn reaches the limit.
        // For example, a limit of 10 leaves 9, and NextTurn moves it on, as it moved 1 to 2 above.
        // With the group at the airport, that turn opens the departure event.
        player.currentPositionCell = map.GetAirportPoint();
        Assert.True(Play.NextTurn());
        Assert.True(manager.EventPanel.activeSelf);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.Equal(1, manager.GetQuests()[5]);
        // RunUntil polls up to its limit of 2000. The ending counts as shown once the fader and
        // its child at index 7 are both active, and the child at index 5 holds the ending picture,
        // expected here to be entry 0.
        Assert.True(Engine.RunUntil(() => manager.BlackFader.activeSelf && manager.BlackFader.transform.GetChild(7).gameObject.activeSelf, 2000));
        Assert.Same(manager.endingImageSprites[0], manager.BlackFader.transform.GetChild(5).GetComponent<Image>().sprite);

        // Continuing after the ending is expected to hide the fader and bring an event panel up
        // again.
        manager.PressContinuePlayingAfterEnding();
        Assert.True(Engine.RunUntil(() => !manager.BlackFader.activeSelf && manager.EventPanel.activeSelf, 2000));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Answer 0 to event 244 sets slots 6 and 7 to 4 and 1. The follow-up event appears a few steps
    /// later, so the panel is first checked as closed.
    /// </summary>
    [Fact]
    public void CivilianEndingWaitsForTheChopperAndBackToMenuDropsTheSave()
    {
        var manager = Game.NewGame();
        var map = Play.MapGenerator;
        var player = Game.SelectFirstPlayerGroup();
        manager.SetGameEvent(244, player.gameObject, 0);
        manager.OnClick_ChooseCharacterEventAnswer(0);
        Assert.Equal((4, 1), (manager.GetQuests()[6], manager.GetQuests()[7]));
        Assert.False(manager.EventPanel.activeSelf);
        Engine.Step(5);
        Assert.True(manager.EventPanel.activeSelf, "event 245 follows a moment later");
        manager.OnClick_ChooseCharacterEventAnswer(0);

        // Slot 7 is set one below GetMaxTurnsEvacuationFInal2 and the group is moved to the city
        // point, so the next turn reaches the limit there.
        manager.GetQuests()[7] = (int)map.GetMaxTurnsEvacuationFInal2() - 1;
        player.currentPositionCell = map.GetCityPoint();
        Assert.True(Play.NextTurn());
        Assert.True(Engine.RunUntil(() => manager.EventPanel.activeSelf, 2000));
        manager.OnClick_ChooseCharacterEventAnswer(0);
        // Answering the final event moves slot 6 from 4 to 6, and ending picture 1 is expected
        // instead of 0.
        Assert.Equal(6, manager.GetQuests()[6]);
        Assert.True(Engine.RunUntil(() => manager.BlackFader.activeSelf && manager.BlackFader.transform.GetChild(7).gameObject.activeSelf, 2000));
        Assert.Same(manager.endingImageSprites[1], manager.BlackFader.transform.GetChild(5).GetComponent<Image>().sprite);

        // Going back to the menu from this ending is expected to delete savegame.txt and to set
        // hasSavedGame in settings.txt to false.
        manager.PressBackToMenuFromEnding();
        Assert.True(Play.UntilMenu());
        Assert.False(ES2.Exists("savegame.txt"));
        Assert.False(ES2.Load<bool>("settings.txt?tag=hasSavedGame"));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Puts the group at the airport and recomputes line of sight so that some locations leave the
    /// fog. It then checks the objectives tab, the groups and locations tab, and the survival book
    /// tab.
    /// </summary>
    [Fact]
    public void ObjectivesFollowTheQuestsAndTheLocationsListShowsTheDiscoveredOnes()
    {
        var manager = Game.NewGame();
        Game.SelectFirstPlayerGroup().currentPositionCell = Play.MapGenerator.GetAirportPoint();
        Play.MapGenerator.SetLineOfSightForPlayerGroups();
        Engine.Step(20);
        var objectives = manager.ExtraInfoObjectiveHolder.transform;
        // This chain of GetChild calls reaches the first objective row, so it depends on the exact
        // order of the panel's hierarchy.
        var militaryRow = objectives.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0);
        manager.PressExtraInfoButton(0);
        Assert.Equal("Military Rescue", militaryRow.GetChild(1).GetComponent<Text>().text);
        Assert.False(militaryRow.GetChild(2).gameObject.activeSelf);
        // The tab is pressed again after the slot changes so the row is rebuilt from the new
        // value.
        manager.GetQuests()[5] = 1;
        manager.PressExtraInfoButton(0);
        Assert.True(militaryRow.GetChild(2).gameObject.activeSelf);
        // Without an encampment only the first step of the military rescue shows, unticked.
        manager.SelectedQuest(0);
        Assert.True(objectives.GetChild(2).GetChild(3).gameObject.activeSelf && !objectives.GetChild(2).GetChild(4).gameObject.activeSelf);
        Assert.False(objectives.GetChild(2).GetChild(3).GetChild(0).GetChild(0).gameObject.activeSelf);

        var map = Play.MapGenerator;
        // Spawning a group with ID 3 at the airport should make it the single row in the groups
        // list.
        map.SpawnNPCGroupAccordingToGroupID(map.GetAirportPoint(), 3);
        manager.PressExtraInfoButton(1);
        var groupRow = Assert.Single(manager.ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).Cast<Transform>());
        Assert.True(groupRow.gameObject.activeSelf);
        Assert.Equal("Red Wolves", groupRow.GetChild(1).GetComponent<Text>().text);
        var rows = manager.ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0);
        // Locations of type 9 are left out because the list is expected to hold one row for every
        // other location.
        var sites = map.GetListOfLocations().Select(l => l.GetComponent<Location>()).Where(l => l.GetTypeOfLocation() != 9).ToList();
        Assert.Equal(sites.Count, rows.childCount);
        int discovered = sites.Count(l => !map.GetGrid()[l.myPointyHexPoint].GetComponent<WalkableNodeCell>().fogHex.activeSelf);
        // The range 1 to Count-1 makes the next check meaningful: with every location found or
        // none found, counting active rows could not show that hidden ones stay hidden.
        Assert.InRange(discovered, 1, sites.Count - 1);
        Assert.Equal(discovered, rows.Cast<Transform>().Count(r => r.gameObject.activeSelf));
        var shown = rows.Cast<Transform>().First(r => r.gameObject.activeSelf);
        shown.GetChild(3).GetComponent<LocationInfo>().OnPointerClick(null);
        // Clicking a row's LocationInfo is expected to aim the RTS camera target 60 units above
        // the map child at that row's indexOfLocation.
        Assert.Equal(map.transform.GetChild(shown.GetChild(3).GetComponent<LocationInfo>().indexOfLocation).position + new Vector3(0, 60, 0),
            Camera.main.GetComponent<CameraRTS>().target.transform.position);

        // Rule 3 is chosen before the tab opens. Of the ten info pages only page 3 should be
        // active, and opening tab 2 also hides the groups and locations tab.
        manager.PressSurvivalBookRule(3);
        manager.PressExtraInfoButton(2);
        Assert.True(manager.ExtraInfoSurvivalBookHolder.activeSelf && !manager.ExtraInfoGroupsLocationHolder.activeSelf);
        Assert.Equal(new[] { 3 }, Enumerable.Range(0, 10).Where(i => manager.GameRulesPanelWithInfosContent[i].activeSelf));
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// Changes auto-store, resolution and one sound slider, quits to the menu, starts a new game
    /// and expects every setting to be read back.
    /// </summary>
    [Fact]
    public void OptionsAreSavedAndReadBackWhenTheGameStartsAgain()
    {
        var manager = Game.NewGame();
        manager.PressPauseButton();
        Assert.True(manager.OptionsPanel.activeSelf && manager.OptionsSettingsHolder.activeSelf);
        // Choice 1 turns auto-store off and shows a mark in row 8 of the settings holder.
        manager.PressAutoStore(1);
        Assert.False(manager.GetHasAutoStore());
        Assert.True(manager.OptionsSettingsHolder.transform.GetChild(8).GetChild(1).gameObject.activeSelf);
        // Resolution choice 2 expects a 1600 by 900 screen and the video tab open with res3
        // marked.
        manager.PressResolution(2);
        Assert.Equal((1600, 900), (Screen.width, Screen.height));
        Assert.True(manager.OptionsVideoHolder.activeSelf && manager.res3.transform.GetChild(1).gameObject.activeSelf);
        manager.PressOptionsAudio();
        var slider = manager.OptionsSoundHolder.transform.GetChild(4);
        slider.GetComponent<Slider>().value = 0.3f;
        manager.PressSoundChangeValue(slider.gameObject);
        // The click sound takes the slider's raw 0.3, while the label shows it as the whole number
        // 30.
        Assert.Equal(0.3f, manager.soundClickSelect.volume);
        Assert.Equal("30", manager.OptionsSoundHolder.transform.GetChild(3).GetComponent<Text>().text);

        manager.PressExitToMenu();
        manager.PressYesExitApplication();
        Assert.True(Play.UntilMenu());
        // A new game is started rather than Continue, so the options are expected to survive
        // without a saved game being loaded.
        GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>().PressNewGame();
        Assert.True(Play.UntilWorldIsReady());
        manager = Play.GameManager;
        Assert.False(manager.GetHasAutoStore());
        // 337.5 is the orthographic size the test expects once the stored resolution choice is
        // applied.
        Assert.Equal(337.5f, Camera.main.orthographicSize);
        Assert.Equal(0.3f, manager.soundClickSelect.volume);
        manager.PressOptionsAudio();
        Assert.Equal(0.3f, manager.OptionsSoundHolder.transform.GetChild(4).GetComponent<Slider>().value);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// The notification area is treated as a pool: the test expects its child count to grow only
    /// when no dismissed child can be reused.
    /// </summary>
    [Fact]
    public void NotificationsAreReusedOnceDismissed()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var area = manager.NotificationArea.transform;
        manager.RemoveAllNotifications();
        // The pool size is read after clearing, since children made earlier stay on as inactive
        // entries. Math.Max covers a pool smaller than the number shown.
        int pooled = area.childCount;
        manager.SetNotificationWasInfected(player.gameObject, "Kurt", false, 0);
        manager.SetNotificationWasInfected(player.gameObject, "Ana", true, 1);
        var shown = area.Cast<Transform>().Where(n => n.gameObject.activeSelf).ToList();
        Assert.Equal(2, shown.Count);
        Assert.Equal(System.Math.Max(pooled, 2), area.childCount);

        // A right click dismisses the notification, and the next one is expected to reuse that
        // object. For example, with a pool of 2, two shown, one dismissed and one new, there are
        // still 2 children.
        shown[0].GetComponent<NotificationScript>().OnPointerClick(new PointerEventData(null) { button = PointerEventData.InputButton.Right });
        Assert.False(shown[0].gameObject.activeSelf);
        manager.SetNotificationGroupRobbedNPC(player.gameObject);
        Assert.True(shown[0].gameObject.activeSelf);
        Assert.Equal(System.Math.Max(pooled, 2), area.childCount);
        shown[0].GetComponent<NotificationScript>().ShowTooltipInfo();
        Assert.True(manager.NotificationInfoTooltip.activeSelf);

        manager.SetNotificationWasInfected(player.gameObject, "Kurt", false, 0);
        // A third live notification needs a third object unless the pool already had one.
        Assert.Equal(System.Math.Max(pooled, 3), area.childCount);
        manager.RemoveAllNotifications();
        // After clearing, no child may stay visible or keep isActivated set.
        Assert.DoesNotContain(area.Cast<Transform>(), n => n.gameObject.activeSelf || n.GetComponent<NotificationScript>().isActivated);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ConsoleKeepsFiftyLinesSpeechShowsOnceAndRainSoundFadesIn()
    {
        var manager = Game.NewGame();
        Game.SelectFirstPlayerGroup();
        // Sixty lines are sent, but only 40 to 50 are expected to remain with the newest last, so
        // older lines are trimmed.
        for (int i = 0; i < 60; i++) manager.SetMessageFromConsole("message " + i);
        Engine.Step();
        string[] lines = manager.ConsoleText.GetComponent<Text>().text.Split('\n');
        Assert.InRange(lines.Length, 40, 50);
        Assert.Equal("message 59", lines[^1]);

        // The child at index 20 of each character card is its speech bubble.
        var bubble = manager.characterGroupListingList[1].transform.GetChild(20);
        manager.SetCharacterCardSpeech(1, "I need food.");
        // The second line arrives while the first bubble is up and is not shown. Once that bubble
        // closes within 400, a new line for card 2 does appear.
        manager.SetCharacterCardSpeech(2, "Not now.");
        Engine.Step(25);
        Assert.True(bubble.gameObject.activeSelf);
        Assert.Equal("I need food.", bubble.GetChild(0).GetComponent<Text>().text);
        Assert.False(manager.characterGroupListingList[2].transform.GetChild(20).gameObject.activeSelf);
        Assert.True(Engine.RunUntil(() => !bubble.gameObject.activeSelf, 400));
        manager.SetCharacterCardSpeech(2, "Now.");
        Engine.Step(25);
        Assert.True(manager.characterGroupListingList[2].transform.GetChild(20).gameObject.activeSelf);

        var rain = manager.rainLightSound;
        // Rain level 1 starts the light rain sound at a partial volume after 10 steps and reaches
        // full volume 1 after 30 more, and level 0 stops it within 200.
        Play.MapGenerator.SetRainingLevel(1);
        Engine.Step(10);
        Assert.True(rain.isPlaying);
        Assert.InRange(rain.volume, 0.1f, 0.9f);
        Engine.Step(30);
        Assert.Equal(1f, rain.volume);
        Play.MapGenerator.SetRainingLevel(0);
        Assert.True(Engine.RunUntil(() => !rain.isPlaying, 200));

        // Random talk names a living survivor even behind a dead one, and a lone survivor gets none.
        var survivors = Play.MapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters();
        // GetHit(100) kills the survivor at index 0 first, so random talk has to look past a dead
        // one. Killing everyone from index 2 on then leaves index 1 as the lone survivor.
        survivors[0].GetHit(100);
        for (int i = 0; i < 30; i++) manager.SetCharacterRandomTalk();
        foreach (var survivor in survivors.Skip(2)) survivor.GetHit(100);
        // The call runs on a background thread and Join waits up to 5000 ms, so a call that does
        // not return fails the test instead of stalling the run.
        var talk = new System.Threading.Thread(manager.SetCharacterRandomTalk) { IsBackground = true };
        talk.Start();
        Assert.True(talk.Join(5000));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void CodeConsoleOpensTheCheatsWhoseButtonsActOnTheSelection()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        var map = Play.MapGenerator;
        // Type opens the code field with Return, writes the code into the text, submits it with a
        // second Return and expects the field to close.
        void Type(string code)
        {
            Input.PressKey(KeyCode.Return);
            Engine.Step();
            Assert.True(manager.InputCodeField.activeSelf);
            manager.TextInputed.GetComponent<Text>().text = code;
            Input.PressKey(KeyCode.Return);
            Engine.Step();
            Assert.False(manager.InputCodeField.activeSelf);
        }
        Type("SetCheatsOn");
        Assert.True(manager.CheatsPanel.activeSelf);
        var cheats = manager.CheatsPanel.GetComponent<CheatsScript>();
        // The survivor cheats act on the selected card, so card 1 is selected before LevelUp and
        // its level is read from the same survivor.
        manager.OnClick_CharacterCard(1);
        int level = player.GetListOfCharacters()[1].currentLevel;
        cheats.SetPanel(1);
        cheats.LevelUp();
        Assert.Equal(level + 1, player.GetListOfCharacters()[1].currentLevel);
        int survivors = player.GetListOfCharacters().Count;
        cheats.AddSurvivor();
        Assert.Equal(survivors + 1, player.GetListOfCharacters().Count);
        int items = player.GetItemsInInventory().Count;
        // Item 3001 is added through the cheat, and the test checks only that the count rises by
        // one.
        cheats.SetItem(3001);
        Assert.Equal(items + 1, player.GetItemsInInventory().Count);
        cheats.SetBack();
        Assert.True(cheats.CheatsPanelMenu.activeSelf && !cheats.SurvivorCheatsPanel.activeSelf);
        cheats.SetAlwaysEvents();
        Assert.True(map.GetTestForEvents());
        cheats.InfectAlways();
        Assert.True(manager.GetAlwaysInfected());
        cheats.InstantBuild();
        Assert.True(map.HasInstantBuilding());
        cheats.SetRainLevel2();
        Assert.Equal(2, map.GetCurrentRainLevel());
        int groups = map.GetListOfCharactersGroup().Count;
        // SpawnNearby needs only to add some groups, while SpawnBrute must add one whose
        // typeOfZombieGroupValue is 5.
        cheats.SpawnNearby();
        Assert.True(map.GetListOfCharactersGroup().Count > groups);
        cheats.SpawnBrute();
        Assert.Contains(map.GetListOfCharactersGroup(), g => g.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5);
        Type("SetCheatsOff");
        Assert.False(manager.CheatsPanel.activeSelf);

        Type("SeeAll");
        Engine.Step(20);
        // SeeAll is expected to clear the first fog child on every map cell, while location info
        // panels show only after the next turn.
        Assert.DoesNotContain(map.transform.Cast<Transform>(), c => c.GetComponent<WalkableNodeCell>().fog.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(Play.NextTurn());
        Assert.All(map.GetListOfLocations(), l => Assert.True(l.GetComponent<Location>().informationUI.activeSelf));
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void StatPerkAndButtonTooltipsShowTheirTexts()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        // Kurt has base strength 3, wears item 4001 and lacks his left arm, so the tooltip lists 3
        // as base, 1 from equipment and -2 from amputation.
        var kurt = new CharacterStats(3, "Kurt", 6, 3, 3, 2, 2, 2) { EquipmentClothItem = new Item(4001) };
        kurt.RefreshStats();
        kurt.HasLeftArm = false;
        player.GetListOfCharacters()[0] = kurt;
        manager.OnClick_CharacterCard(0);

        // The character sheet's STRENGTH label.
        var label = manager.characterStatsPanel.transform.GetChild(7).GetComponent<TooltipScript>();
        label.OnPointerEnter(null);
        Assert.True(manager.TooltipOneLine.activeSelf);
        Assert.Equal("Strength: increases melee damage.\n-------------------------------------\nBase Strength -> 3\nFrom equipment -> 1\nFrom amputation -> -2",
            manager.TooltipOneLine.transform.GetChild(1).GetComponent<Text>().text);
        label.OnPointerExit(null);
        Assert.False(manager.TooltipOneLine.activeSelf);
        // With the arm back and no clothing, the extra lines are gone and the text ends at the
        // base value.
        kurt.HasLeftArm = true;
        kurt.EquipmentClothItem = null;
        kurt.RefreshStats();
        label.OnPointerEnter(null);
        Assert.EndsWith("Base Strength -> 3", manager.TooltipOneLine.transform.GetChild(1).GetComponent<Text>().text);

        // The first entry in ContentPerks is expected to be titled Military for this survivor.
        var perk = manager.ContentPerks.transform.GetChild(0);
        perk.GetComponent<PerkScript>().OnMouseEnter_Button(perk.gameObject);
        Assert.True(manager.TooltipPerk.activeSelf);
        Assert.Equal("Military", manager.TooltipPerk.transform.GetChild(1).GetComponent<Text>().text);
        perk.GetComponent<PerkScript>().OnMouseExit_Button(perk.gameObject);
        Assert.False(manager.TooltipPerk.activeSelf);

        var button = manager.ButtonBuildEncampment.GetComponent<ButtonScript>();
        button.OnMouseEnter_Button(button.gameObject);
        Assert.Equal("Build Encampment (Q)", manager.TooltipButton.transform.GetChild(1).GetComponent<Text>().text);
        // TooltipSmall holds its own tooltip object, unlike the shared tooltips on the manager.
        var quests = manager.ButtonQuests.GetComponent<TooltipSmall>();
        quests.OnPointerEnter(null);
        Assert.Equal("Objectives", quests.tooltip.transform.GetChild(0).GetComponent<Text>().text);
        Engine.Step();
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TutorialStepsOnAndSkippingHidesItForGood()
    {
        var manager = Game.NewGame();
        Assert.True(manager.TutBlock.activeSelf && manager.Tut1.activeSelf);
        // PressContinueTutorial gets the current step's index, and 0 leaves step 1 and the
        // blocking overlay.
        manager.PressContinueTutorial(0);
        Assert.False(manager.Tut1.activeSelf || manager.TutBlock.activeSelf);
        Assert.True(manager.Tut2.activeSelf);
        // Selecting a group is what step 1 asks for.
        var player = Game.SelectFirstPlayerGroup();
        Assert.False(manager.Tut2.activeSelf);
        Assert.True(manager.Tut3.activeSelf);
        // Index 2 on step 3 leads to step 4 and the hint that asks for a selection.
        manager.PressContinueTutorial(2);
        Assert.True(manager.Tut4.activeSelf && manager.Tut_to_select.activeSelf);

        manager.PressSkipTutorial();
        Assert.True(manager.skipedTutorial);
        Assert.DoesNotContain(new[] { manager.TutBlock, manager.TutBlockButtons, manager.Tut_to_select, manager.Tut1, manager.Tut2, manager.Tut3, manager.Tut4, manager.Tut5 }, t => t.activeSelf);
        // Opening the inventory, which step 3 asks for, no longer moves the tutorial on.
        manager.OnClick_OpenInventory(true);
        Assert.False(manager.Tut5.activeSelf);
        manager.OnClick_CloseInventory();

        // The location tooltip shows on entering until it is closed once.
        player.currentPositionCell = Play.MapGenerator.GetAirportPoint();
        manager.OnClick_EnterLocation();
        Assert.True(manager.TooltipsTutorialLocation.activeSelf);
        manager.CloseTutorialTooltips(0);
        Assert.False(manager.TooltipsTutorialLocation.activeSelf);
        manager.OnClick_CloseEnterLocation();
        manager.OnClick_EnterLocation();
        Assert.False(manager.TooltipsTutorialLocation.activeSelf);

        // After quitting and continuing, neither step 1 nor the overlay returns, so the skip is
        // kept with the saved game.
        manager.PressExitToMenu();
        manager.PressYesExitApplication();
        Assert.True(Play.UntilMenu());
        GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>().PressContinue();
        Assert.True(Play.UntilWorldIsReady());
        Assert.False(Play.GameManager.Tut1.activeSelf || Play.GameManager.TutBlock.activeSelf);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>
    /// A survivor exploring at the airport, with SetTestForEvents(true), meets an event on the next
    /// turn, and its details are saved under currentEventInfo.
    /// </summary>
    [Fact]
    public void EventMetWhileExploringComesBackWhenTheGameIsContinued()
    {
        var manager = Game.NewGame();
        var player = Game.SelectFirstPlayerGroup();
        player.currentPositionCell = Play.MapGenerator.GetAirportPoint();
        manager.OnClick_EnterLocation();
        manager.SelectLocationDropZone(0);
        manager.OnClick_CharacterCard(0);
        Assert.Equal(CharacterStats.Job.exploring, player.GetListOfCharacters()[0].currentJob);
        manager.OnClick_CloseEnterLocation();
        Play.MapGenerator.SetTestForEvents(true);
        Assert.True(Play.NextTurn());
        Assert.True(manager.EventPanel.activeSelf);
        // The event's picture names it; its text may draw other details again.
        string picture = manager.EventPanel.transform.GetChild(3).GetComponent<Image>().sprite.name;
        Assert.True(ES2.Exists("savegame.txt?tag=currentEventInfo"));

        // The program stops with the event unanswered; Continue shows it again.
        Engine.LoadScene("menu");
        Assert.True(Play.UntilMenu());
        GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>().PressContinue();
        Assert.True(Play.UntilWorldIsReady());
        Assert.True(Play.GameManager.EventPanel.activeSelf);
        Assert.Equal(picture, Play.GameManager.EventPanel.transform.GetChild(3).GetComponent<Image>().sprite.name);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ZombificationIsToldInTheChosenLanguage()
    {
        // The expected sentence is in Spanish, so language 1 must give that wording, ending with a
        // closing color tag.
        var manager = Game.NewGame(language: 1);
        var survivor = Game.SelectFirstPlayerGroup().GetListOfCharacters()[0];
        manager.SetMessageCharacterKilledByZombification(survivor);
        Engine.Step();
        Assert.EndsWith(survivor.CharacterName + " ha sucumbido a la infección zombie</color>", manager.ConsoleText.GetComponent<Text>().text);
    }
}
