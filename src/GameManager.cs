/*
 * Writes the fixed captions, tooltips, tutorial steps and survivor speech lines of the in-game UI
 * for one of three languages. SetLanguage first sets one inventory label through
 * LocalizationManager. It then switches on the integer language field, and each branch walks child
 * indices under panel references to reach legacy UnityEngine.UI.Text components and overwrite
 * their text. The same branches refill the speech arrays in place, slot by slot. All three
 * branches use largely the same child paths and array slots, so the scene hierarchy and the array
 * sizes must match what every branch expects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using System.Xml.Serialization;
using System.Linq;
using System;

public partial class GameManager : MonoBehaviour
{

    /// <summary>
    /// Takes no parameters and returns nothing; its whole effect lands on UI Text components and on
    /// speech arrays held by the GameManager. It reads language each time it runs, so calling it
    /// again after language has changed to 0, 1 or 2 overwrites the earlier texts. Nothing is
    /// cached: every label is looked up again through Transform.GetChild on each call. If an index
    /// is past a transform's child count, GetChild throws. If a reached object has no
    /// UnityEngine.UI.Text (for example a TextMeshPro label), setting text fails. Either way the
    /// labels after that point are not written.
    /// </summary>
    private void SetLanguage()
    {

        // Runs before the switch, so it runs for every language value, including values that no
        // case handles. This is the only label here whose text comes from
        // LocalizationManager.instance, looked up by the key "removeItems", rather than from a
        // literal. Its wording therefore follows whatever that manager has loaded, not the
        // language field. The path is child 2 of child 16 of InventoryUI. If InventoryUI has fewer
        // than 17 children, GetChild throws here and none of the switch below runs.
        InventoryUI.transform.GetChild(16).GetChild(2).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("removeItems");

        // Chooses the literal set: 0 is English, 1 Spanish and 2 Portuguese. There is no default
        // branch, so any other value, for example 3 or -1, skips every assignment below. All those
        // labels and speech arrays then keep whatever they held before: the texts typed into the
        // scene, or those written by an earlier call.
        switch (language)
        {
            case 0: //ENGLISH

                // Child 1 of the quit dialog holds the question. Children 2 and 3 are its two
                // buttons, and each button's caption is its own child 1. The same three paths are
                // written in every branch, so a change to this dialog's hierarchy must be mirrored
                // in all three cases. Otherwise one language writes into the wrong object or
                // throws.
                QuitConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Are you sure you want to exit to the main menu? The game will be saved.";
                QuitConfirmationPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Yes";
                QuitConfirmationPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "No";

                // The location tooltip's texts sit at children 0, 2 and 9, and its close button is
                // child 10. The skipped indices are other objects under the panel that this method
                // leaves alone. Inserting or removing a child before index 10 in the scene shifts
                // these numbers, so every GetChild index here must be updated together with the
                // hierarchy, in all three branches.
                TooltipsTutorialLocation.transform.GetChild(0).GetComponent<Text>().text = "Information";
                TooltipsTutorialLocation.transform.GetChild(2).GetComponent<Text>().text = "Start by selecting an area to explore. Next, assign survivors to explore by clicking on any survivor portrait.";
                TooltipsTutorialLocation.transform.GetChild(9).GetComponent<Text>().text = "Alternatively, you can drag and drop a survivor portrait on the area you wish to explore.";
                TooltipsTutorialLocation.transform.GetChild(10).GetChild(1).GetComponent<Text>().text = "Close";

                // The job tooltip has a shorter layout: heading at child 0, message at child 2 and
                // close button at child 7, whose label is its child 1. The close button's index
                // differs from the location tooltip's (7 against 10). These paths therefore cannot
                // be shared between tooltips, even though the words match.
                TooltipsTutorialAssignJob.transform.GetChild(0).GetComponent<Text>().text = "Information";
                TooltipsTutorialAssignJob.transform.GetChild(2).GetComponent<Text>().text = "Select the survivor portrait to assign the job.";
                TooltipsTutorialAssignJob.transform.GetChild(7).GetChild(1).GetComponent<Text>().text = "Close";

                // Heading at child 0, two message paragraphs at children 2 and 5, and the close
                // button at child 6. The second paragraph is its own Text object rather than a
                // line break inside the first. Each paragraph must therefore be translated and
                // kept in its own slot.
                TooltipsTutorialEncampment.transform.GetChild(0).GetComponent<Text>().text = "Information";
                TooltipsTutorialEncampment.transform.GetChild(2).GetComponent<Text>().text = "Resources are automatically stored at the encampment storage. You can change this action on the Settings Panel.";
                TooltipsTutorialEncampment.transform.GetChild(5).GetComponent<Text>().text = "Access the storage by clicking the Storage button on the left side of the Encampment panel.";
                TooltipsTutorialEncampment.transform.GetChild(6).GetChild(1).GetComponent<Text>().text = "Close";

                // The amputation tooltip puts its second paragraph at child 11 and its close
                // button at child 12, the highest indices of the four tooltips. Each tooltip sets
                // its heading word at child 0 separately, because each panel owns its own Text
                // component.
                TooltipsTutorialAfterAmputation.transform.GetChild(0).GetComponent<Text>().text = "Information";
                TooltipsTutorialAfterAmputation.transform.GetChild(2).GetComponent<Text>().text = "An arm amputated survivor has a permanent negative bonus of Strength. A leg amputated survivor has a permanent negative bonus of Speed, plus will slow down the group with -1 action point.";
                TooltipsTutorialAfterAmputation.transform.GetChild(11).GetComponent<Text>().text = "Arm and leg prosthetic removes the negative bonus of amputation.";
                TooltipsTutorialAfterAmputation.transform.GetChild(12).GetChild(1).GetComponent<Text>().text = "Close";

                // Fills slots 0 to 7 of philosopherSpeeches, so the array must already exist with
                // at least eight elements. A shorter array throws IndexOutOfRangeException at the
                // first missing slot, and a null array throws NullReferenceException. Slots beyond
                // 7 are not touched. Every branch writes the same eight slots, so code that picks
                // a line by index finds a line in the same slot in each language.
                philosopherSpeeches[0] = "There's nothing left to lose. Only to win.";
                philosopherSpeeches[1] = "We may have lost someone but we found a new family.";
                philosopherSpeeches[2] = "We are the survivors, we gonna reclaim the infested land!";
                philosopherSpeeches[3] = "We're gonna cancel this apocalypse, because we are the cure.";
                philosopherSpeeches[4] = "No ammo? Throw it the axe, no axe? Use the fist, no fist? Run!";
                philosopherSpeeches[5] = "Together we can survive. Together we are strong!";
                philosopherSpeeches[6] = "Moving forward is the only way to survive.";
                philosopherSpeeches[7] = "Step by step, we will make it through the day.";

                // Writes slots 0 to 4, so lowHpTalk needs at least five elements. As with every
                // speech array here, the strings are replaced inside the existing array rather
                // than by assigning a new one. Any other variable that refers to the same array
                // therefore sees the new language at once.
                lowHpTalk[0] = "I don't feel so good...";
                lowHpTalk[1] = "I feel weak...";
                lowHpTalk[2] = "I'm hurt...";
                lowHpTalk[3] = "I think I need a medic...";
                lowHpTalk[4] = "I don't know if I'm gonna make it...";

                // afterBuildingAWall, afterBuildingSpiked and afterBuildingHouse each receive only
                // slot 0, so one element is enough for each. Any further elements keep their old
                // text, whatever the language.
                afterBuildingAWall[0] = "Now I feel a little more secure.";
                afterBuildingSpiked[0] = "Now I feel safer.";
                afterBuildingHouse[0] = "Finally, a good place to lay low.";

                // Three slots, 0 to 2, are filled here and in the other two branches. The Spanish
                // and Portuguese lines mark both genders inside one string with endings such as
                // "amig(a)" and "amigo(a)", because a single fixed line serves every survivor.
                restInPeace[0] = "Rest in peace friend...";
                restInPeace[1] = "We're gonna miss you...";
                restInPeace[2] = "May your soul find comfort...";

                // killBossSpeech has a single line in slot 0 in each language, so an array of
                // length one is enough.
                killBossSpeech[0] = "Can't believe! That beast is gone!";

                // foundGunSpeech gets slots 0 and 1. Nothing here checks array lengths. The number
                // of lines per array is fixed only by the literal indices, and it is the same in
                // all three branches.
                foundGunSpeech[0] = "Nice, useful to chop zombie heads!";
                foundGunSpeech[1] = "Nice gun!";

                // hungerLowSpeech takes four lines, slots 0 to 3, so it needs four or more
                // elements. The Spanish and Portuguese branches write the same four slots.
                hungerLowSpeech[0] = "Can't hold this hunger...";
                hungerLowSpeech[1] = "I could eat an entire cow by now.";
                hungerLowSpeech[2] = "My stomach hurts...";
                hungerLowSpeech[3] = "I need food.";

                // foundWeapon receives four lines, slots 0 to 3. As with every speech array, a
                // slot number carries no meaning in this method except that it must match across
                // languages.
                foundWeapon[0] = "Look what I've found!";
                foundWeapon[1] = "Sweet mother! I'm ready to hit them hard.";
                foundWeapon[2] = "Hey beauty, have you been waiting for me ?";
                foundWeapon[3] = "Ready to aim for the heads!";

                // explosionBoom[0] holds the same word in all three branches. It is still written
                // in each one, so the slot is filled whichever language runs.
                explosionBoom[0] = "Boom!";

                // politicianTalk takes three lines, slots 0 to 2, in every language.
                politicianTalk[0] = "In this world, I am useful, in the other, I was a politician.";
                politicianTalk[1] = "So delicious, so good to have a full belly.";
                politicianTalk[2] = "So good, a good belly is a full belly.";

                // Entries 0 and 2 begin with a comma and a space, and entry 1 ends with a space
                // after "it's". They are sentence fragments that only read correctly when other
                // text is joined before or after them. Each translation keeps the leading comma or
                // trailing space in the same slot, and any edit to these strings must keep that.
                // The escaped \" sequences put literal quotation marks around the word inside the
                // string.
                randomChat[0] = ", have you thought of taking a bath? I'm sure it wouldn't hurt.";
                randomChat[1] = "Whoa, what an awful smell, oh, it's ";
                randomChat[2] = ", would you help me \"repopulate\"?";
                randomChat[3] = "I'm ready to repopulate!";
                randomChat[4] = "Guys, we should look for supplies.";

                // BlackFader carries the end-of-game texts: the message at child 3 and three
                // buttons at children 4, 7 and 8, each captioned through its child 1. Children 5
                // and 6 are not written by this method.
                BlackFader.transform.GetChild(3).GetComponent<Text>().text = "The survivors died";
                BlackFader.transform.GetChild(4).GetChild(1).GetComponent<Text>().text = "Retry";
                BlackFader.transform.GetChild(7).GetChild(1).GetComponent<Text>().text = "Back to Main Menu";
                BlackFader.transform.GetChild(8).GetChild(1).GetComponent<Text>().text = "Continue Playing...";

                // The Next Turn caption is child 2 of the button itself, not child 1 as on most
                // buttons here, so this path follows that button's own hierarchy.
                Button_NextTurn.transform.GetChild(2).GetComponent<Text>().text = "Next Turn";
                // The settings labels are at children 0, 3, 6 and 9 of OptionsSettingsHolder,
                // three apart. The two children between each pair of labels are not touched.
                // Adding an object next to one label shifts every later index in this list.
                OptionsPanel.transform.GetChild(2).GetComponent<Text>().text = "SETTINGS";
                OptionsSettingsHolder.transform.GetChild(0).GetComponent<Text>().text = "FAST ANIMATIONS";
                OptionsSettingsHolder.transform.GetChild(3).GetComponent<Text>().text = "DISPLAY GRID";
                OptionsSettingsHolder.transform.GetChild(6).GetComponent<Text>().text = "Auto Store Resources";
                OptionsSettingsHolder.transform.GetChild(9).GetComponent<Text>().text = "Auto unequip on death";
                // The video holder's labels are at children 0, 1 and 12, and the children between
                // 1 and 12 are not written here. Changes under this holder only matter to this
                // method if they move children 0, 1 or 12.
                OptionsVideoHolder.transform.GetChild(0).GetComponent<Text>().text = "FULL SCREEN";
                OptionsVideoHolder.transform.GetChild(1).GetComponent<Text>().text = "Display resolution";
                OptionsVideoHolder.transform.GetChild(12).GetComponent<Text>().text = "Grain Effect";
                // The three sound labels are the holder's first three children, 0 to 2, in the
                // order sound effects, ambient, music.
                OptionsSoundHolder.transform.GetChild(0).GetComponent<Text>().text = "SOUND FX";
                OptionsSoundHolder.transform.GetChild(1).GetComponent<Text>().text = "AMBIENT FX";
                OptionsSoundHolder.transform.GetChild(2).GetComponent<Text>().text = "MUSIC";
                // The save button takes its caption from child 2, while the exit and continue
                // buttons use child 1. The save button therefore has one more object ahead of its
                // label, and copying one button's path to another would write into the wrong
                // child.
                OptionsPanel.transform.GetChild(10).GetChild(2).GetComponent<Text>().text = "Save game";
                OptionsPanel.transform.GetChild(11).GetChild(1).GetComponent<Text>().text = "Exit to Menu";
                OptionsPanel.transform.GetChild(12).GetChild(1).GetComponent<Text>().text = "Continue Game";

                // Tut1 to Tut15 are tutorial step panels, and each one's body text is its child 0.
                // A \n\n sequence shows as a blank line in the Text component, separating a
                // greeting or remark from the instruction after it. Each assignment targets a
                // separate object, so their order has no effect.
                Tut1.transform.GetChild(0).GetComponent<Text>().text = "Welcome to Z Dawn\n\nA small tutorial will go through the basics to make sure you are ready to survive.";
                Tut2.transform.GetChild(0).GetComponent<Text>().text = "You can move the camera by holding the left mouse button and move it. Alternatively you can use A/W/S/D\n\nStart by selecting your survivor group.";
                Tut3.transform.GetChild(0).GetComponent<Text>().text = "These are the survivors that belong to the group. Each turn a survivor group has 2 action points. When out of actions points you can press Next Turn button.";
                Tut4.transform.GetChild(0).GetComponent<Text>().text = "With the group selected, press the Inventory Button or 'E' key";
                Tut5.transform.GetChild(0).GetComponent<Text>().text = "The inventory contains all items of the group. With the inventory open, press any portrait card to open a survivor information.";
                Tut6.transform.GetChild(0).GetComponent<Text>().text = "Good, now equip all of the survivors with weapons. Put the mouse over the item and just left click or drag the item to the weapon slot. ";
                Tut7.transform.GetChild(0).GetComponent<Text>().text = "Excellent! Now close both inventory and the survivor information tab and move your group to any place. Right click on any tile to move.\n\nWhen out of Action Points, just hit Next Turn.";
                Tut8.transform.GetChild(0).GetComponent<Text>().text = "Now it's time to build an encampment, it must be built on a non forest tile, it's recommended to build a encampment far from roads and with the best possible line of sight.";
                Tut9.transform.GetChild(0).GetComponent<Text>().text = "Excellent! Your encampment is built. Now let's check it out! Press the manage encampment button.";
                Tut10.transform.GetChild(0).GetComponent<Text>().text = "These are the available buildings to build. You can store and scrap items in the encampment storage.\n\nSince you don't have any resource to build anything, it's better to collect wood first.";
                Tut11.transform.GetChild(0).GetComponent<Text>().text = "With your group selected, move them to a forest tile. Then press the Collect Wood Button.\n\nAlternatively you can explore and search for another resources and items.";
                Tut12.transform.GetChild(0).GetComponent<Text>().text = "You found a location, press Enter Location button.";
                Tut13.transform.GetChild(0).GetComponent<Text>().text = "Good, you can see the small icons indicating what type of items you can find in the area. Select the Area you wish to explore and click in a survivor portrait to assign or you can drag and drop the survivor portrait in the area to explore.\n\nEach turn your survivors may found items.";
                Tut14.transform.GetChild(0).GetComponent<Text>().text = "Now that you are in a Forest Tile, press the Collect Wood Button.\nRemember, when out of Action Points, just hit Next Turn.";
                Tut15.transform.GetChild(0).GetComponent<Text>().text = "This group is assigned to collect wood, each turn some wood will be collected, more members in a group means more wood.\n\nThat concludes this small tutorial, you need to start exploring to find another resources and items.";

                // Only Tut1, Tut3, Tut10, Tut11, Tut13 and Tut15 get button captions, each on
                // child 1 of the button. Tut1 has a second button at child 2, used for skipping.
                // The other steps receive no button text from this method.
                Tut1.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continue";
                Tut1.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Skip Tutorial";
                Tut3.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continue";
                Tut10.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continue";
                Tut11.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continue";
                Tut13.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continue";
                Tut15.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "End Tutorial";

                // The diplomacy panel's labels are at children 7 and 9 to 18, with the continue
                // button at child 21; children 8, 19 and 20 are not written. The words at 9 and 10
                // repeat at 14 and 15 because those are separate Text objects, each of which needs
                // its own assignment.
                DiplomaticChatPanel.transform.GetChild(7).GetComponent<Text>().text = "Your group";
                DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().text = "Trade";
                DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().text = "Offer";
                DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().text = "Demand Resources";
                DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().text = "Demand Supplies";
                DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().text = "Demand Survivor";
                DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().text = "Trade";
                DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().text = "Offer";
                DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().text = "Demanding Items";
                DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().text = "Demanding Supplies";
                DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().text = "Demanding Survivor";
                DiplomaticChatPanel.transform.GetChild(21).GetChild(1).GetComponent<Text>().text = "Continue";
                // Labels the building buttons by their position in EncampmentBuildings: element c
                // gets the name from case c, written to its child 1. Only positions 0 to 15 have a
                // case. An array longer than 16 leaves the extra buttons untouched, and a shorter
                // one never reaches the later cases. Reordering the array changes which name each
                // button shows.
                for (int c = 0; c < EncampmentBuildings.Length; c++)
                {
                    // Switching on the loop counter ties each name to a fixed index. For example,
                    // c = 3 captions the fourth button as the wall, and c = 15 captions the
                    // sixteenth as the water tower. The Spanish and Portuguese loops use the same
                    // numbering.
                    switch (c)
                    {
                        case 0:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Can and Wire";
                            break;
                        case 1:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Watch Tower";
                            break;
                        case 2:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Motion Sensors";
                            break;
                        case 3:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Wall";
                            break;
                        case 4:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Spiked Wall";
                            break;
                        case 5:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Wire Fence";
                            break;
                        case 6:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Electric Fence";
                            break;
                        case 7:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Ground Traps";
                            break;
                        case 8:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Houses";
                            break;
                        case 9:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Solar Panels";
                            break;
                        case 10:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Gym";
                            break;
                        case 11:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Library";
                            break;
                        case 12:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Workshop";
                            break;
                        case 13:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Laboratory";
                            break;
                        case 14:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Radio Tower";
                            break;
                        case 15:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Water Tower";
                            break;
                    }
                }

                // Child 3 of EncampmentBuildingsInformation is the upgrade button, captioned
                // through its child 1.
                EncampmentBuildingsInformation.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Upgrade";

                // Heading of the panel that lists the buildable extensions, at child 2.
                EncampmentExtensionBuildPanel.transform.GetChild(2).GetComponent<Text>().text = "AVAILABLE ENCAMPMENT EXTENSIONS";

                
                // Visits every extension card, but only a card whose shifted key is 0 receives
                // text. Each card uses child 0 for its title, child 3 for its description, child 1
                // of child 5 for the build caption and child 7 for its requirement note. The \n in
                // the note puts the required building on its own line.
                for (int c = 0; c < EncampmentExtensionBuildBuildings.Length; c++)
                {
                    // a is the case key for card c. It equals c below 9 and is one higher from 9
                    // upward. Traced: c = 8 gives a = 8, c = 9 gives a = 10, and c = 10 gives a =
                    // 11. No card ever maps to 9, so a case 9 label could never match. A case for
                    // a card at index 9 or above must use that index plus one.
                    var a = c;
                    if (a >= 9)
                        a += 1;
                    // Only case 0 exists, so only card 0 is captioned. For every other value of a
                    // the switch does nothing, and those cards keep their scene text.
                    switch (a)
                    {
                        case 0:
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(0).GetComponent<Text>().text = "FARM";
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(3).GetComponent<Text>().text = "Produces food.";
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "Build";
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(7).GetComponent<Text>().text = "Requires\nWater Tower";
                            break;
                    }
                }


                // Child 2 is the extension manager's heading. The worker prompt is three levels
                // down: child 12, then its child 4, then that child's child 0.
                EncampmentExtensionManager.transform.GetChild(2).GetComponent<Text>().text = "Encampment extension";
                EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(0).GetComponent<Text>().text = "assign survivors to work";


                // The build panel's cost heading is child 0, and its build button is child 5 with
                // the caption at child 1. The repair panel follows the same pattern, with its
                // button at child 3.
                EncampmentBuildingsBuildPanel.transform.GetChild(0).GetComponent<Text>().text = "COST";
                EncampmentBuildingsBuildPanel.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "BUILD";
                EncampmentRepairPanel.transform.GetChild(0).GetComponent<Text>().text = "REPAIR COST";
                EncampmentRepairPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "REPAIR";
                // The training panel's heading is child 0. Children 1 to 5 are stat entries whose
                // label is each entry's own child 0, in the order strength, speed, focus,
                // endurance, intelligence. The prompt for build workers sits at child 0 of its own
                // panel.
                EncampmentAssignWorkersBuild.transform.GetChild(0).GetComponent<Text>().text = "assign survivors to build (click)";
                EncampmentTrainStatPanel.transform.GetChild(0).GetComponent<Text>().text = "assign survivors to train stats";
                EncampmentTrainStatPanel.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "STRENGTH";
                EncampmentTrainStatPanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = "Speed";
                EncampmentTrainStatPanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "FOCUS";
                EncampmentTrainStatPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Endurance";
                EncampmentTrainStatPanel.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "Intelligence";
                // The radio panel has two nested groups. Child 7 holds a label at child 0 and an
                // upgrade button at child 7, captioned at child 1. Child 8 holds a label at child
                // 0 and a button at child 4, captioned at child 1.
                EncampmentRadioPanel.transform.GetChild(0).GetComponent<Text>().text = "Radio transmission";
                EncampmentRadioPanel.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = "Upgrade";
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetChild(1).GetComponent<Text>().text = "Upgrade";
                EncampmentRadioPanel.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = "Advanced Radio Installed";
                EncampmentRadioPanel.transform.GetChild(8).GetChild(4).GetChild(1).GetComponent<Text>().text = "Contact the Military";

                // The electric fence panel's heading is child 0. In the storage holder, children 0
                // and 1 head the group inventory side and the encampment storage side.
                EncampmentElectricFencePanel.transform.GetChild(0).GetComponent<Text>().text = "Electric Fence";
                EncampmentStorageStuffHolder.transform.GetChild(0).GetComponent<Text>().text = "Character group inventory";
                EncampmentStorageStuffHolder.transform.GetChild(1).GetComponent<Text>().text = "ENCAMPMENT STORAGE";
                // The pending events heading is child 0 of its panel. Inventory headings are at
                // children 2 and 13, and the yes/no buttons belong to the group at child 15. The
                // label at child 16 was set before the switch through LocalizationManager and is
                // not written again here.
                LocationPendingEventsPanel.transform.GetChild(0).GetComponent<Text>().text = "Pending Events";
                InventoryUI.transform.GetChild(2).GetComponent<Text>().text = "Group Inventory";
                InventoryUI.transform.GetChild(13).GetComponent<Text>().text = "Sort by";
                InventoryUI.transform.GetChild(15).GetChild(2).GetChild(1).GetComponent<Text>().text = "Yes";
                InventoryUI.transform.GetChild(15).GetChild(3).GetChild(1).GetComponent<Text>().text = "No";
                // The health and hunger labels are each child 2 of children 4 and 5. The stat
                // names sit at the odd children 7 to 15; the even children between them are not
                // written here.
                characterStatsPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "Health";
                characterStatsPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "Hunger Level";
                characterStatsPanel.transform.GetChild(6).GetComponent<Text>().text = "Stats";
                characterStatsPanel.transform.GetChild(7).GetComponent<Text>().text = "STRENGTH";
                characterStatsPanel.transform.GetChild(9).GetComponent<Text>().text = "SPEED";
                characterStatsPanel.transform.GetChild(11).GetComponent<Text>().text = "FOCUS";
                characterStatsPanel.transform.GetChild(13).GetComponent<Text>().text = "ENDURANCE";
                characterStatsPanel.transform.GetChild(15).GetComponent<Text>().text = "INTELLIGENCE";
                characterStatsPanel.transform.GetChild(17).GetComponent<Text>().text = "Equipment";
                characterStatsPanel.transform.GetChild(23).GetComponent<Text>().text = "Perks";
                // Child 24 is the action button. Child 49 is the perk selection group: its title
                // is its child 1, and its accept button is child 3 with the caption at child 1.
                // These lines come before the slot labels at 37 to 40, but each writes a different
                // object, so the order has no effect.
                characterStatsPanel.transform.GetChild(24).GetChild(1).GetComponent<Text>().text = "TAKE ACTION";
                characterStatsPanel.transform.GetChild(49).GetChild(1).GetComponent<Text>().text = "AVAILABLE PERKS";
                characterStatsPanel.transform.GetChild(49).GetChild(3).GetChild(1).GetComponent<Text>().text = "ACCEPT";
                // Equipment slot captions are at children 37 to 40. Children 38 and 39 are two
                // slots of the same kind and receive the same word.
                characterStatsPanel.transform.GetChild(37).GetComponent<Text>().text = "Clothing";
                characterStatsPanel.transform.GetChild(38).GetComponent<Text>().text = "Acessory";
                characterStatsPanel.transform.GetChild(39).GetComponent<Text>().text = "Acessory";
                characterStatsPanel.transform.GetChild(40).GetComponent<Text>().text = "Weapon";
                // The split/join panel's headings are at children 2 to 4. Child 14 is a
                // confirmation group, with its question at child 1 and yes/no buttons at children
                // 2 and 3, each captioned at child 1.
                SplitJoinGroupPanel.transform.GetChild(2).GetComponent<Text>().text = "SPLIT / JOIN GROUP";
                SplitJoinGroupPanel.transform.GetChild(3).GetComponent<Text>().text = "Current Selected Survivor Group";
                SplitJoinGroupPanel.transform.GetChild(4).GetComponent<Text>().text = "Destiny Survivor Group";
                SplitJoinGroupPanel.transform.GetChild(14).GetChild(1).GetComponent<Text>().text = "Items are marked to be removed, do you want to continue anyway?";
                SplitJoinGroupPanel.transform.GetChild(14).GetChild(2).GetChild(1).GetComponent<Text>().text = "Yes";
                SplitJoinGroupPanel.transform.GetChild(14).GetChild(3).GetChild(1).GetComponent<Text>().text = "No";
                // ConfirmActionForDouble offers three choices. Its prompt is child 1, and its
                // buttons are children 2 to 4, each captioned at its own child 1.
                ConfirmActionForDouble.transform.GetChild(1).GetComponent<Text>().text = "Action to take";
                ConfirmActionForDouble.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "JOIN / SPLIT GROUP";
                ConfirmActionForDouble.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "MOVE AND JOIN";
                ConfirmActionForDouble.transform.GetChild(4).GetChild(1).GetComponent<Text>().text = "CANCEL";

                // savingGameText is reached directly rather than through a child path. It is the
                // one label here that is unaffected by changes to its parent's child order.
                savingGameText.GetComponent<Text>().text = "Game is saving, please wait...";

                // Only the two button captions of QuestionConfirmationPanel are set; its child 1
                // is not written by this method.
                QuestionConfirmationPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Yes";
                QuestionConfirmationPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "No";

                // The scrap confirmation buttons at children 7 and 8 keep their caption at child
                // 0, unlike the child 1 used by most buttons elsewhere. A path copied from another
                // button would target the wrong object here.
                EncampmentStorageStuffHolder.transform.GetChild(6).GetComponent<Text>().text = "Confirm to scrap";
                EncampmentStorageStuffHolder.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = "Yes";
                EncampmentStorageStuffHolder.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = "No";

                // Ends the English branch. C# does not allow falling through into the Spanish
                // case, so each branch needs its own break.
                break;
            // Spanish branch: Spanish literals written through the English branch's child paths
            // and array slots. With the paths identical, a later call for another language
            // overwrites each of these texts in place.
            case 1: //SPANISH

                QuitConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "¿Seguro que quieres salir al menú principal? El juego se guardará.";
                QuitConfirmationPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Si";
                QuitConfirmationPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "No";

                TooltipsTutorialLocation.transform.GetChild(0).GetComponent<Text>().text = "Información";
                TooltipsTutorialLocation.transform.GetChild(2).GetComponent<Text>().text = "Seleccione la área que desea explorar y luego haga clic en el retrato de un sobreviviente para asignarlo. Cuando solo hay una área, puede solo hacer clic en un retrato para asignar.";
                TooltipsTutorialLocation.transform.GetChild(9).GetComponent<Text>().text = "Como alternativa, puede arrastrar y soltar el retrato de un personaje en el área que desea que el sobreviviente explore.";
                TooltipsTutorialLocation.transform.GetChild(10).GetChild(1).GetComponent<Text>().text = "Cerrar";

                TooltipsTutorialAssignJob.transform.GetChild(0).GetComponent<Text>().text = "Información";
                TooltipsTutorialAssignJob.transform.GetChild(2).GetComponent<Text>().text = "Seleccione el retrato de un sobreviviente para asignar al trabajo.";
                TooltipsTutorialAssignJob.transform.GetChild(7).GetChild(1).GetComponent<Text>().text = "Cerrar";

                TooltipsTutorialEncampment.transform.GetChild(0).GetComponent<Text>().text = "Información";
                TooltipsTutorialEncampment.transform.GetChild(2).GetComponent<Text>().text = "Los recursos recolectados se almacenan automáticamente en el almacenamiento del Campamento. Puede cambiar esta opción en el Panel de Opciones.";
                TooltipsTutorialEncampment.transform.GetChild(5).GetComponent<Text>().text = "Puede acceder al Almacenamiento haciendo clic en el botón Almacenamiento en el lado izquierdo del panel Campamento.";
                TooltipsTutorialEncampment.transform.GetChild(6).GetChild(1).GetComponent<Text>().text = "Cerrar";

                TooltipsTutorialAfterAmputation.transform.GetChild(0).GetComponent<Text>().text = "Información";
                TooltipsTutorialAfterAmputation.transform.GetChild(2).GetComponent<Text>().text = "Un sobreviviente con un brazo amputado tendrá una bonificación negativa permanente de Fuerza. Un sobreviviente con una pierna amputada tendrá una bonificación negativa permanente de Velocidad y -1 punto de acción para el grupo.";
                TooltipsTutorialAfterAmputation.transform.GetChild(11).GetComponent<Text>().text = "La prótesis de brazo y pierna elimina el bonus negativo de la amputación.";
                TooltipsTutorialAfterAmputation.transform.GetChild(12).GetChild(1).GetComponent<Text>().text = "Cerrar";

                philosopherSpeeches[0] = "No hay nada que perder. Sólo para ganar.";
                philosopherSpeeches[1] = "Puede que hayamos perdido a alguien pero encontramos una nueva familia.";
                philosopherSpeeches[2] = "¡Somos los sobrevivientes, vamos a recuperar la tierra infestada!";
                philosopherSpeeches[3] = "Vamos a cancelar este apocalipsis, porque somos la cura.";
                philosopherSpeeches[4] = "¿Sin munición? Tirarlo el hacha, sin hacha? Usa el puño, sin puño? ¡Corre";
                philosopherSpeeches[5] = "Juntos podemos sobrevivir. ¡Juntos somos fuertes!";
                philosopherSpeeches[6] = "Avanzar es la única manera de sobrevivir.";
                philosopherSpeeches[7] = "Paso a paso, lo superaremos a lo largo del día.";

                lowHpTalk[0] = "No me siento bien ...";
                lowHpTalk[1] = "Me siento debil...";
                lowHpTalk[2] = "Estoy herido...";
                lowHpTalk[3] = "Creo que necesito un médico ...";
                lowHpTalk[4] = "No sé si voy a sobrevivir ...";

                afterBuildingAWall[0] = "Ahora me siento un poco más seguro(a).";
                afterBuildingSpiked[0] = "Ahora me siento más seguro(a).";
                afterBuildingHouse[0] = "Por fin, un buen lugar para recostarse.";

                restInPeace[0] = "Descansa en paz amig(a)...";
                restInPeace[1] = "Te vamos a extrañar...";
                restInPeace[2] = "Que tu alma encuentre consuelo...";

                killBossSpeech[0] = "¡No puedo creer! ¡Esa bestia esta muerta!";

                foundGunSpeech[0] = "Agradable, útil para cortar cabezas de zombies!";
                foundGunSpeech[1] = "Bonita pistola!";

                hungerLowSpeech[0] = "No puedo aguantar este hambre...";
                hungerLowSpeech[1] = "Ya podría comerme una vaca entera.";
                hungerLowSpeech[2] = "Me duele el estómago...";
                hungerLowSpeech[3] = "Necesito comida";

                foundWeapon[0] = "Mira lo que he encontrado!";
                foundWeapon[1] = "Sweet mother! I'm ready to hit them hard.";
                foundWeapon[2] = "Hola bella, ¿me has estado esperando?";
                foundWeapon[3] = "Listo para apuntar a las cabezas!";

                explosionBoom[0] = "Boom!";

                politicianTalk[0] = "En este mundo soy útil, en el otro fui político.";
                politicianTalk[1] = "Tan delicioso, tan bueno tener el estómago lleno.";
                politicianTalk[2] = "Tan bueno, un buen estómago es un estómago lleno.";

                // The Spanish fragments keep the leading ", " in slots 0 and 2 and the trailing
                // space after "es" in slot 1, the same layout as the English entries.
                randomChat[0] = ", ¿has pensado en bañarte? No dolería.";
                randomChat[1] = "Vaya, qué olor tan horrible, oh, es ";
                randomChat[2] = ", ¿me ayudarías a \"repoblar\"?";
                randomChat[3] = "Estoy listo para repoblar!";
                randomChat[4] = "Chicos, deberíamos buscar suministros.";

                BlackFader.transform.GetChild(3).GetComponent<Text>().text = "Los sobrevivientes han muerto";
                BlackFader.transform.GetChild(4).GetChild(1).GetComponent<Text>().text = "Jugar de nuevo";
                BlackFader.transform.GetChild(7).GetChild(1).GetComponent<Text>().text = "Volver al menú principal";
                BlackFader.transform.GetChild(8).GetChild(1).GetComponent<Text>().text = "Seguir jugando...";
                Button_NextTurn.transform.GetChild(2).GetComponent<Text>().text = "Siguiente Turno";
                OptionsPanel.transform.GetChild(2).GetComponent<Text>().text = "OPCIONES";
                OptionsSettingsHolder.transform.GetChild(0).GetComponent<Text>().text = "ANIMACIONES RÁPIDAS";
                OptionsSettingsHolder.transform.GetChild(3).GetComponent<Text>().text = "Mostrar cuadrículas";
                OptionsSettingsHolder.transform.GetChild(6).GetComponent<Text>().text = "Auto-Almacena Recursos";
                OptionsSettingsHolder.transform.GetChild(9).GetComponent<Text>().text = "Auto-Desequipar los muertos";
                OptionsVideoHolder.transform.GetChild(0).GetComponent<Text>().text = "PANTALLA COMPLETA";
                OptionsVideoHolder.transform.GetChild(1).GetComponent<Text>().text = "Resolución de pantalla";
                OptionsVideoHolder.transform.GetChild(12).GetComponent<Text>().text = "Efecto Granulado";
                OptionsSoundHolder.transform.GetChild(0).GetComponent<Text>().text = "SONIDOS FX";
                OptionsSoundHolder.transform.GetChild(1).GetComponent<Text>().text = "AMBIENTE FX";
                OptionsSoundHolder.transform.GetChild(2).GetComponent<Text>().text = "MUSICA";
                OptionsPanel.transform.GetChild(10).GetChild(2).GetComponent<Text>().text = "Guardar partida";
                OptionsPanel.transform.GetChild(11).GetChild(1).GetComponent<Text>().text = "Salir la Menu";
                OptionsPanel.transform.GetChild(12).GetChild(1).GetComponent<Text>().text = "Continuar jugando";
                Tut1.transform.GetChild(0).GetComponent<Text>().text = "Bienvenido a Z Dawn\n\nUn pequeño tutorial irá a lo básico para asegurarte de que estás listo para sobrevivir.";
                Tut2.transform.GetChild(0).GetComponent<Text>().text = "Puede mover la cámara manteniendo presionado el botón izquierdo del mouse y moverlo. Alternativamente, puede usar A/W/S/D\n\nComience seleccionando su grupo de sobrevivientes.";
                Tut3.transform.GetChild(0).GetComponent<Text>().text = "Estos son los sobrevivientes que pertenecen al grupo. A cada turno, un grupo de supervivientes tiene 2 Puntos de Acción. Cuando esté fuera de los puntos de acción, puede presionar el botón SIGUINTE TURNO.";
                Tut4.transform.GetChild(0).GetComponent<Text>().text = "Con el grupo seleccionado, presione el botón Inventario o la tecla 'E'";

                // Tut6 is written before Tut5 in this branch. Each line targets its own panel, so
                // the order does not change the result.
                Tut6.transform.GetChild(0).GetComponent<Text>().text = "Bien, ahora equipa a todos los sobrevivientes con armas. Coloque el cursor sobre el artículo y simplemente haga clic izquierdo o arrastre el artículo a la ranura de la arma.";
                Tut5.transform.GetChild(0).GetComponent<Text>().text = "El inventario contiene todos los objetos del grupo. Con el inventario abierto, presione cualquier tarjeta de retrato para abrir la información de un sobreviviente.";
                Tut7.transform.GetChild(0).GetComponent<Text>().text = "¡Excelente! Ahora cierre el inventario y la información del sobreviviente y mueva su grupo a cualquier lugar. Haga clic derecho en cualquier lugar para moverse.\n\nSi no tiene Puntos de Accion, pressiona Seguiente Turno.";
                Tut8.transform.GetChild(0).GetComponent<Text>().text = "Ahora es el momento de construir un Campamento, debe construirse sobre un lugar no forestal, se recomienda construir un campamento lejos de las carreteras y con la mejor línea de visión posible.";
                Tut9.transform.GetChild(0).GetComponent<Text>().text = "¡Excelente! Tu campamento fue construido. ¡Ahora vamos a verlo! Presione el botón Administrar Campamento.";
                Tut10.transform.GetChild(0).GetComponent<Text>().text = "Estos son los edificios disponibles para construir. Puede almacenar y desguazar objetos en el almacenamiento.\n\nComo no tienes ningún recurso para construir nada, es mejor recolectar madera primero.";
                Tut11.transform.GetChild(0).GetComponent<Text>().text = "Con tu grupo seleccionado, muévelos a un lugar de bosque. Presione el botón Recoger madera.\n\nAlternativamente, puede comenzar a explorar y buscar otros recursos y objetos.";
                Tut12.transform.GetChild(0).GetComponent<Text>().text = "Encontraste una ubicación, presiona el botón Explore la Ubicación.";
                Tut13.transform.GetChild(0).GetComponent<Text>().text = "Bien, los iconos pequeños indican qué tipo de objetos puedes encontrar en la área. Puedes selecionar la área que deseas explorar e pressiona las tarjetas de retrato para explorar, alternativamente puedes arrastrar y soltar el retrato de personage en la área a explorar.\n\nA cada turno tus sobrevivientes pueden encontrar artículos.";
                Tut14.transform.GetChild(0).GetComponent<Text>().text = "Ahora que está en un lugar de Bosque, presione el botón Recolectar Madera.\nRecuerde, cuando sin Puntos de Acción, presione Siguiente Turno.";
                Tut15.transform.GetChild(0).GetComponent<Text>().text = "Este grupo está asignado a recolectar madera, cada turno se recolectará madera, más miembros en un grupo significa más madera.\n\nCon esto concluye este pequeño tutorial, para obtener otros recursos e artículos necesita comenzar a explorar.";

                Tut1.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut1.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Saltar Tutorial";
                Tut3.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut10.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut11.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut13.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut15.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Fin del Tutorial";

                DiplomaticChatPanel.transform.GetChild(7).GetComponent<Text>().text = "Tu grupo";
                DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().text = "Comercio";
                DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().text = "Oferta";
                DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().text = "Exigir Recursos";
                DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().text = "Exigir Suministros";
                DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().text = "Exigir Sobreviviente";
                DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().text = "Comercio";
                DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().text = "Oferta";
                DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().text = "Exigiendo Artículos";
                DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().text = "Exigiendo Suministros";
                DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().text = "Exigiendo Sobreviviente";
                DiplomaticChatPanel.transform.GetChild(21).GetChild(1).GetComponent<Text>().text = "Continuar";
                // Same index-to-name mapping as the English loop: element c gets case c's Spanish
                // name, for c from 0 to 15.
                for (int c = 0; c < EncampmentBuildings.Length; c++)
                {
                    switch (c)
                    {
                        case 0:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Latas y alambres";
                            break;
                        case 1:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Torre de vigilancia";
                            break;
                        case 2:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Sensores de movimiento";
                            break;
                        case 3:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Muros";
                            break;
                        case 4:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Muro de espetos";
                            break;
                        case 5:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Cerca de alambre";
                            break;
                        case 6:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Cerca electrica";
                            break;
                        case 7:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Trampas de tierra";
                            break;
                        case 8:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Casas";
                            break;
                        case 9:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Paneles solares";
                            break;
                        case 10:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Gimnasio";
                            break;
                        case 11:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Biblioteca";
                            break;
                        case 12:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Taller";
                            break;
                        case 13:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Laboratorio";
                            break;
                        case 14:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Torre de radio";
                            break;
                        case 15:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Torre de Agua";
                            break;
                    }
                }

                EncampmentBuildingsInformation.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Mejorar";

                EncampmentExtensionBuildPanel.transform.GetChild(2).GetComponent<Text>().text = "EXTENSIONES DE ENCAMPAMENTO DISPONIBLES";

                // Same shifted key as in the English loop: from c = 9 upward a is c + 1, and only
                // card 0 receives text.
                for (int c = 0; c < EncampmentExtensionBuildBuildings.Length; c++)
                {
                    var a = c;
                    if (a >= 9)
                        a += 1;
                    switch (a)
                    {
                        case 0:
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(0).GetComponent<Text>().text = "Campos de cultivo";
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(3).GetComponent<Text>().text = "Produce comida.";
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "Construir";
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(7).GetComponent<Text>().text = "Requiere\nTorre de Agua";
                            break;
                    }
                }

                EncampmentExtensionManager.transform.GetChild(2).GetComponent<Text>().text = "extensión de campamento";
                EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(0).GetComponent<Text>().text = "designar supervivientes para trabajar";


                EncampmentBuildingsBuildPanel.transform.GetChild(0).GetComponent<Text>().text = "COSTO";
                EncampmentBuildingsBuildPanel.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "CONSTRUIR";
                EncampmentRepairPanel.transform.GetChild(0).GetComponent<Text>().text = "COSTE DE REPARO";
                EncampmentRepairPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "REPARAR";
                EncampmentAssignWorkersBuild.transform.GetChild(0).GetComponent<Text>().text = "designar supervivientes para construir";
                EncampmentTrainStatPanel.transform.GetChild(0).GetComponent<Text>().text = "designar supervivientes para entrenar las estadísticas";
                EncampmentTrainStatPanel.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "FUERZA";
                EncampmentTrainStatPanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = "Velocidad";
                EncampmentTrainStatPanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Atención";
                EncampmentTrainStatPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Resistencia";
                EncampmentTrainStatPanel.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "Inteligencia";
                EncampmentRadioPanel.transform.GetChild(0).GetComponent<Text>().text = "Transmision de radio";
                EncampmentRadioPanel.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = "Mejoria";
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetChild(1).GetComponent<Text>().text = "Mejoria";
                EncampmentRadioPanel.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = "Radio Avanzada Instalada";
                EncampmentRadioPanel.transform.GetChild(8).GetChild(4).GetChild(1).GetComponent<Text>().text = "Contacta a los Militares";

                EncampmentElectricFencePanel.transform.GetChild(0).GetComponent<Text>().text = "Cerca eléctrica";
                EncampmentStorageStuffHolder.transform.GetChild(0).GetComponent<Text>().text = "inventario del grupo de sobrevivientes";
                EncampmentStorageStuffHolder.transform.GetChild(1).GetComponent<Text>().text = "ALMACENAMIENTO DE Campamento";
                LocationPendingEventsPanel.transform.GetChild(0).GetComponent<Text>().text = "Eventos Pendientes";
                InventoryUI.transform.GetChild(2).GetComponent<Text>().text = "Inventario del grupo";
                InventoryUI.transform.GetChild(13).GetComponent<Text>().text = "Ordenar por";
                InventoryUI.transform.GetChild(15).GetChild(2).GetChild(1).GetComponent<Text>().text = "Sí";
                InventoryUI.transform.GetChild(15).GetChild(3).GetChild(1).GetComponent<Text>().text = "No";
                characterStatsPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "Salud";
                characterStatsPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "Nivel de Hambre";
                characterStatsPanel.transform.GetChild(6).GetComponent<Text>().text = "Estadísticas";
                characterStatsPanel.transform.GetChild(7).GetComponent<Text>().text = "FUERZA";
                characterStatsPanel.transform.GetChild(9).GetComponent<Text>().text = "VELOCIDAD";
                characterStatsPanel.transform.GetChild(11).GetComponent<Text>().text = "ATENCIÓN";
                characterStatsPanel.transform.GetChild(13).GetComponent<Text>().text = "RESISTENCIA";
                characterStatsPanel.transform.GetChild(15).GetComponent<Text>().text = "INTELIGENCIA";
                characterStatsPanel.transform.GetChild(17).GetComponent<Text>().text = "Equipo";
                characterStatsPanel.transform.GetChild(23).GetComponent<Text>().text = "Habilidades";
                characterStatsPanel.transform.GetChild(24).GetChild(1).GetComponent<Text>().text = "Tomar acción";
                characterStatsPanel.transform.GetChild(49).GetChild(1).GetComponent<Text>().text = "Habilidades DISPONIBLES";
                characterStatsPanel.transform.GetChild(49).GetChild(3).GetChild(1).GetComponent<Text>().text = "ACEPTAR";
                characterStatsPanel.transform.GetChild(37).GetComponent<Text>().text = "Ropa";
                characterStatsPanel.transform.GetChild(38).GetComponent<Text>().text = "Accesorio";
                characterStatsPanel.transform.GetChild(39).GetComponent<Text>().text = "Accesorio";
                characterStatsPanel.transform.GetChild(40).GetComponent<Text>().text = "Arma";
                SplitJoinGroupPanel.transform.GetChild(2).GetComponent<Text>().text = "Dividir / Agregar Grupo";
                SplitJoinGroupPanel.transform.GetChild(3).GetComponent<Text>().text = "Grupo actual de sobrevivientes seleccionados";
                SplitJoinGroupPanel.transform.GetChild(4).GetComponent<Text>().text = "Grupo sobreviviente destino";
                SplitJoinGroupPanel.transform.GetChild(14).GetChild(1).GetComponent<Text>().text = "Hay objetos marcados para ser eliminados, ¿quieres continuar de todo modo?";
                SplitJoinGroupPanel.transform.GetChild(14).GetChild(2).GetChild(1).GetComponent<Text>().text = "Sí";
                SplitJoinGroupPanel.transform.GetChild(14).GetChild(3).GetChild(1).GetComponent<Text>().text = "No";
                ConfirmActionForDouble.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Dividir / Agregar Grupo";
                ConfirmActionForDouble.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Mover e agregar";
                ConfirmActionForDouble.transform.GetChild(4).GetChild(1).GetComponent<Text>().text = "Cancelar";

                savingGameText.GetComponent<Text>().text = "El juego está salvando, por favor espera...";

                QuestionConfirmationPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Sí";
                QuestionConfirmationPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "No";

                EncampmentStorageStuffHolder.transform.GetChild(6).GetComponent<Text>().text = "Confirmar para desguazar";
                EncampmentStorageStuffHolder.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = "Sí";
                EncampmentStorageStuffHolder.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = "No";

                // Ends the Spanish branch.
                break;
            // Portuguese branch: Portuguese literals written to the English branch's targets and
            // array slots.
            case 2: //PORTUGUESE

                QuitConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "Tem certeza de que deseja sair para o menu principal? O jogo será salvo.";
                QuitConfirmationPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Sim";
                QuitConfirmationPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Não";

                TooltipsTutorialLocation.transform.GetChild(0).GetComponent<Text>().text = "Informação";
                TooltipsTutorialLocation.transform.GetChild(2).GetComponent<Text>().text = "Selecione a área que você deseja explorar, em seguida, basta clicar em um retrato de sobrevivente para atribuir. Quando há apenas uma área, basta clicar em um retrato para atribuir.";
                TooltipsTutorialLocation.transform.GetChild(9).GetComponent<Text>().text = "Em Alternativa, você pode arrastar e soltar um retrato na área que deseja que o sobrevivente explore.";
                TooltipsTutorialLocation.transform.GetChild(10).GetChild(1).GetComponent<Text>().text = "Fechar";

                TooltipsTutorialAssignJob.transform.GetChild(0).GetComponent<Text>().text = "Informação";
                TooltipsTutorialAssignJob.transform.GetChild(2).GetComponent<Text>().text = "Selecione o retrato do sobrevivente para atribuir ao trabalho.";
                TooltipsTutorialAssignJob.transform.GetChild(7).GetChild(1).GetComponent<Text>().text = "Fechar";

                TooltipsTutorialEncampment.transform.GetChild(0).GetComponent<Text>().text = "Informação";
                TooltipsTutorialEncampment.transform.GetChild(2).GetComponent<Text>().text = "Os recursos coletados são armazenados automaticamente no Armazenamento do acampamento. Você pode alterar essa opção no Painel de Opções.";
                TooltipsTutorialEncampment.transform.GetChild(5).GetComponent<Text>().text = "Você pode acessar o Armazenamento clicando no botão Armazenamento no lado esquerdo do painel Acampamento.";
                TooltipsTutorialEncampment.transform.GetChild(6).GetChild(1).GetComponent<Text>().text = "Fechar";

                TooltipsTutorialAfterAmputation.transform.GetChild(0).GetComponent<Text>().text = "Informação";
                TooltipsTutorialAfterAmputation.transform.GetChild(2).GetComponent<Text>().text = "Um sobrevivente com um braço amputado terá um bônus negativo permanente de Força. Um sobrevivente com uma perna amputada terá um bônus negativo permanente de Velocidade e retardará o grupo com -1 ponto de ação.";
                TooltipsTutorialAfterAmputation.transform.GetChild(11).GetComponent<Text>().text = "A prótese de braço e perna elimina o bônus negativo de amputação.";
                TooltipsTutorialAfterAmputation.transform.GetChild(12).GetChild(1).GetComponent<Text>().text = "Fechar";

                philosopherSpeeches[0] = "Não há mais nada a perder. Apenas para vencer.";
                philosopherSpeeches[1] = "Podemos ter perdido alguém, mas encontramos uma nova família.";
                philosopherSpeeches[2] = "Nós somos os sobreviventes, nós vamos recuperar a terra infestada!";
                philosopherSpeeches[3] = "Nós vamos cancelar este apocalipse, porque nós somos a cura.";
                philosopherSpeeches[4] = "Sem munição? Jogue o machado, sem machado? Use o punho, sem punho? Corre!";
                philosopherSpeeches[5] = "Juntos podemos sobreviver. Juntos somos Fortes!";
                philosopherSpeeches[6] = "Seguir em frente é a única maneira de sobreviver.";
                philosopherSpeeches[7] = "Passo a passo, vamos superar o dia.";

                lowHpTalk[0] = "Não me sinto bem...";
                lowHpTalk[1] = "Sinto-me fraco(a)...";
                lowHpTalk[2] = "Estou ferido(a)...";
                lowHpTalk[3] = "Acho que preciso de um médico...";
                lowHpTalk[4] = "Não sei se vou conseguir...";

                afterBuildingAWall[0] = "Agora me sinto um pouco mais seguro(a).";
                afterBuildingSpiked[0] = "Agora me sinto mais segura(o).";
                afterBuildingHouse[0] = "Finalmente, um bom lugar para descansar.";

                restInPeace[0] = "Descanse em paz amigo(a)...";
                restInPeace[1] = "Vamos sentir sua falta...";
                restInPeace[2] = "Que sua alma encontre conforto...";

                killBossSpeech[0] = "Não posso acreditar! Essa besta esta morto!";

                foundGunSpeech[0] = "Bom, útil para cortar cabeças de zumbis!";
                foundGunSpeech[1] = "Bela arma!";

                hungerLowSpeech[0] = "Não aguento essa fome...";
                hungerLowSpeech[1] = "Eu poderia comer uma vaca inteira agora.";
                hungerLowSpeech[2] = "Meu estômago dói...";
                hungerLowSpeech[3] = "Eu preciso de comida.";

                foundWeapon[0] = "Olha o que eu achei!";
                foundWeapon[1] = "Sim! Estou pronto para bater neles com força.";
                foundWeapon[2] = "Ei beleza, você estava esperando por mim?";
                foundWeapon[3] = "Pronto para apontar para as cabeças!";

                explosionBoom[0] = "Boom!";

                politicianTalk[0] = "Neste mundo eu sou útil, no outro eu era um político.";
                politicianTalk[1] = "Tão delicioso, tão bom ter uma barriga cheia.";
                politicianTalk[2] = "Tão bom, uma boa barriga é uma barriga cheia.";

                // The Portuguese fragments keep the leading ", " in slots 0 and 2 and the trailing
                // space after "é" in slot 1, the same layout as the other two languages.
                randomChat[0] = ", você já pensou em tomar um banho? Tenho certeza que não faria mal.";
                randomChat[1] = "Que cheiro horrível, oh, é ";
                randomChat[2] = ", você me ajudaria a \"repovoar\"?";
                randomChat[3] = "Estou pronto para repovoar!";
                randomChat[4] = "Pessoal, devemos procurar suprimentos.";

                BlackFader.transform.GetChild(3).GetComponent<Text>().text = "Os sobreviventes morreram";
                BlackFader.transform.GetChild(4).GetChild(1).GetComponent<Text>().text = "Jogar de novo";
                BlackFader.transform.GetChild(7).GetChild(1).GetComponent<Text>().text = "Voltar ao Menu Principal";
                BlackFader.transform.GetChild(8).GetChild(1).GetComponent<Text>().text = "Continue Jogando...";
                Button_NextTurn.transform.GetChild(2).GetComponent<Text>().text = "Próximo Turno";
                OptionsPanel.transform.GetChild(2).GetComponent<Text>().text = "OPÇÕES";
                OptionsSettingsHolder.transform.GetChild(0).GetComponent<Text>().text = "ANIMAÇÕES RÁPIDAS";
                OptionsSettingsHolder.transform.GetChild(3).GetComponent<Text>().text = "mostrar as grades";
                OptionsSettingsHolder.transform.GetChild(6).GetComponent<Text>().text = "Auto-Armazena Recursos";
                OptionsSettingsHolder.transform.GetChild(9).GetComponent<Text>().text = "Auto-Desequipar na morte";
                OptionsVideoHolder.transform.GetChild(0).GetComponent<Text>().text = "TELA CHEIA";
                OptionsVideoHolder.transform.GetChild(1).GetComponent<Text>().text = "Resolução de TELA";
                OptionsVideoHolder.transform.GetChild(12).GetComponent<Text>().text = "Efeito Granulado";
                OptionsSoundHolder.transform.GetChild(0).GetComponent<Text>().text = "SONS FX";
                OptionsSoundHolder.transform.GetChild(1).GetComponent<Text>().text = "AMBIENTE FX";
                OptionsSoundHolder.transform.GetChild(2).GetComponent<Text>().text = "MUSICA";
                OptionsPanel.transform.GetChild(10).GetChild(2).GetComponent<Text>().text = "Salvar jogo";
                OptionsPanel.transform.GetChild(11).GetChild(1).GetComponent<Text>().text = "Sair para o Menu";
                OptionsPanel.transform.GetChild(12).GetChild(1).GetComponent<Text>().text = "Continuar o jogo";
                Tut1.transform.GetChild(0).GetComponent<Text>().text = "Bem-vindo ao Z Dawn\n\nUm pequeno tutorial vai passar pelo básico para garantir que você esteja pronto para sobreviver.";
                Tut2.transform.GetChild(0).GetComponent<Text>().text = "Você pode mover a câmera segurando o botão esquerdo do mouse e movê-lo. Alternativamente, você pode usar A/W/S/D\n\nComece selecionando seu grupo de sobreviventes.";
                Tut3.transform.GetChild(0).GetComponent<Text>().text = "Estes são os sobreviventes que pertencem ao grupo. A cada turno, um grupo de sobreviventes tem 2 Pontos de Ação. Quando estiver sem Pontos de Ação, você pode pressionar o botão PRÓXIMO TURNO.";
                Tut4.transform.GetChild(0).GetComponent<Text>().text = "Com o grupo selecionado, pressione o botão Inventário de grupo ou a tecla 'E'";

                // Tut6 again comes before Tut5. The two write different panels, so the order has
                // no effect.
                Tut6.transform.GetChild(0).GetComponent<Text>().text = "Bom, agora equipe os sobreviventes com as armas. Coloque o mouse sobre o item e apenas clique com o botão esquerdo ou arraste o item para o slot da arma. ";
                Tut5.transform.GetChild(0).GetComponent<Text>().text = "O inventário contém todos os itens do grupo. Com o inventário aberto, pressione qualquer cartão de retrato para abrir a informação de um sobrevivente.";
                Tut7.transform.GetChild(0).GetComponent<Text>().text = "Excelente! Agora feche o inventário e a Informação do sobrevivente e mova seu grupo para qualquer lugar. Clique com o botão direito do mouse em qualquer bloco para mover. Se náo tiver Pontos de Ação, pressiona Próximo Turno.";
                Tut8.transform.GetChild(0).GetComponent<Text>().text = "Agora é hora de construir um Acampamento, ele deve ser construído em um lugar não florestal, é recomendado construir um acampamento longe das estradas e com a melhor linha de visão possível.";
                Tut9.transform.GetChild(0).GetComponent<Text>().text = "Excelente! Seu acampamento foi montado. Agora vamos dar uma olhada! Pressione o botão Gerenciar Acampamento.";
                Tut10.transform.GetChild(0).GetComponent<Text>().text = "Estes são os edifícios disponíveis para construir. Você pode armazenar e reciclar itens no Armazenamento.\n\nComo você não tem nenhum recurso para construir algo, é melhor coletar madeira primeiro.";
                Tut11.transform.GetChild(0).GetComponent<Text>().text = "Com o grupo selecionado, mova-os para um lugar de floresta. Em seguida, pressione o botão Coletar Madeira.\n\nEm alternativa, pode começar a explorar e procurar outros recursos e itens.";
                Tut12.transform.GetChild(0).GetComponent<Text>().text = "Você encontrou um local, pressione o botão Explorar Localização.";
                Tut13.transform.GetChild(0).GetComponent<Text>().text = "Bom, você pode ver os pequenos ícones indicando que tipo de itens você pode encontrar na área. Selecione a Area para explorar em seguida o cartão de retrato para explorar ou arraste e solte os cartões de retrato na área desejada.\n\nA cada turno, seus sobreviventes podem encontrar itens.";
                Tut14.transform.GetChild(0).GetComponent<Text>().text = "Agora que você está em uma Floresta, pressione o botão Coletar Madeira.\nLembre-se, quando não tiver Pontos de Ação, clique em Próximo Turno.";
                Tut15.transform.GetChild(0).GetComponent<Text>().text = "Este grupo está designado para coletar madeira, a cada turno alguma madeira será coletada, mais membros em um grupo significa mais madeira.\n\nAssim se conclui este pequeno tutorial, para obter outros recursos e items precisa começar a explorar.";

                Tut1.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut1.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Pular Tuturial";
                Tut3.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut10.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut11.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut13.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Continuar";
                Tut15.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Fim do Tutorial";

                DiplomaticChatPanel.transform.GetChild(7).GetComponent<Text>().text = "Seu grupo";
                DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().text = "Comercio";
                DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().text = "Oferta";
                DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().text = "Exigir Recursos";
                DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().text = "Exigir Suprimentos";
                DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().text = "Exigir Sobrevivente";
                DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().text = "Comercio";
                DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().text = "Oferta";
                DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().text = "Exigindo Items";
                DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().text = "Exigindo Suprimentos";
                DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().text = "Exigindo Sobrevivente";
                DiplomaticChatPanel.transform.GetChild(21).GetChild(1).GetComponent<Text>().text = "Continuar";
                // Same mapping as the other loops: element c of EncampmentBuildings gets case c's
                // Portuguese name, for c from 0 to 15.
                for (int c = 0; c < EncampmentBuildings.Length; c++)
                {
                    switch (c)
                    {
                        case 0:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Latas e Fio";
                            break;
                        case 1:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Torre de vigia";
                            break;
                        case 2:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Sensores de movimento";
                            break;
                        case 3:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "muros";
                            break;
                        case 4:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "muros de espetos";
                            break;
                        case 5:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "cerca de arame";
                            break;
                        case 6:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "cerca electrica";
                            break;
                        case 7:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "armadilhas terrestres";
                            break;
                        case 8:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "casas";
                            break;
                        case 9:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "paineis solares";
                            break;
                        case 10:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "academia";
                            break;
                        case 11:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "biblioteca";
                            break;
                        case 12:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Oficina";
                            break;
                        case 13:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "laboratorio";
                            break;
                        case 14:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "torre de radio";
                            break;
                        case 15:
                            EncampmentBuildings[c].transform.GetChild(1).GetComponent<Text>().text = "Torre de Água";
                            break;
                    }
                }

                EncampmentBuildingsInformation.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Atualizar";

                EncampmentExtensionBuildPanel.transform.GetChild(2).GetComponent<Text>().text = "Extensões de acampamente disponíveis";

                // Same shifted key as the other two extension loops, so only card 0 is captioned.
                for (int c = 0; c < EncampmentExtensionBuildBuildings.Length; c++)
                {
                    var a = c;
                    if (a >= 9)
                        a += 1;
                    switch (a)
                    {
                        case 0:
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(0).GetComponent<Text>().text = "Campos de cultivo";
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(3).GetComponent<Text>().text = "Produz comida.";
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "Construir";
                            EncampmentExtensionBuildBuildings[c].transform.GetChild(7).GetComponent<Text>().text = "Requer\nTorre de Água";
                            break;
                    }
                }

                EncampmentExtensionManager.transform.GetChild(2).GetComponent<Text>().text = "Extensão do Acampamento";
                EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(0).GetComponent<Text>().text = "atribuir sobreviventes para trabalhar";


                EncampmentBuildingsBuildPanel.transform.GetChild(0).GetComponent<Text>().text = "CUSTO";
                EncampmentBuildingsBuildPanel.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "CONSTRUIR";
                EncampmentRepairPanel.transform.GetChild(0).GetComponent<Text>().text = "CUSTO REPAROS";
                EncampmentRepairPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "REPARAR";
                EncampmentAssignWorkersBuild.transform.GetChild(0).GetComponent<Text>().text = "atribuir sobreviventes para construir";
                EncampmentTrainStatPanel.transform.GetChild(0).GetComponent<Text>().text = "atribuir sobreviventes para treinar as Estatísticas";
                EncampmentTrainStatPanel.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "FORÇA";
                EncampmentTrainStatPanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().text = "VELOCIDADE";
                EncampmentTrainStatPanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "FOCO";
                EncampmentTrainStatPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "RESISTENCIA";
                EncampmentTrainStatPanel.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "INTELIGENCIA";
                EncampmentRadioPanel.transform.GetChild(0).GetComponent<Text>().text = "Transmissão de rádio";
                EncampmentRadioPanel.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = "Aprimorar";
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetChild(1).GetComponent<Text>().text = "Aprimorar";
                EncampmentRadioPanel.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = "Rádio Avançado Instalado";
                EncampmentRadioPanel.transform.GetChild(8).GetChild(4).GetChild(1).GetComponent<Text>().text = "Contatar os Militares";

                EncampmentElectricFencePanel.transform.GetChild(0).GetComponent<Text>().text = "Cerca Electrica";
                EncampmentStorageStuffHolder.transform.GetChild(0).GetComponent<Text>().text = "Inventário do grupo de sobreviventes";
                EncampmentStorageStuffHolder.transform.GetChild(1).GetComponent<Text>().text = "ARMAZENAMENTO Do Acampamento";
                LocationPendingEventsPanel.transform.GetChild(0).GetComponent<Text>().text = "Eventos Pendentes";
                InventoryUI.transform.GetChild(2).GetComponent<Text>().text = "inventário do grupo";
                InventoryUI.transform.GetChild(13).GetComponent<Text>().text = "Ordenar por";
                InventoryUI.transform.GetChild(15).GetChild(2).GetChild(1).GetComponent<Text>().text = "Sim";
                InventoryUI.transform.GetChild(15).GetChild(3).GetChild(1).GetComponent<Text>().text = "Não";
                // The Portuguese character stat labels use the same children as the other
                // branches: 4 and 5 for health and hunger, the odd children 7 to 15 for stats.
                characterStatsPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "Vida";
                characterStatsPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "Nível de Fome";
                characterStatsPanel.transform.GetChild(6).GetComponent<Text>().text = "Estatísticas";
                characterStatsPanel.transform.GetChild(7).GetComponent<Text>().text = "FORÇA";
                characterStatsPanel.transform.GetChild(9).GetComponent<Text>().text = "RAPIDEZ";
                characterStatsPanel.transform.GetChild(11).GetComponent<Text>().text = "FOCO";
                characterStatsPanel.transform.GetChild(13).GetComponent<Text>().text = "RESISTÊNCIA";
                characterStatsPanel.transform.GetChild(15).GetComponent<Text>().text = "INTELIGÊNCIA";
                characterStatsPanel.transform.GetChild(17).GetComponent<Text>().text = "Equipamento";
                characterStatsPanel.transform.GetChild(23).GetComponent<Text>().text = "Habilidades";
                characterStatsPanel.transform.GetChild(24).GetChild(1).GetComponent<Text>().text = "TOME AÇÃO";
                characterStatsPanel.transform.GetChild(49).GetChild(1).GetComponent<Text>().text = "Habilidades DISPONÍVEIS";
                characterStatsPanel.transform.GetChild(49).GetChild(3).GetChild(1).GetComponent<Text>().text = "ACEITAR";
                characterStatsPanel.transform.GetChild(37).GetComponent<Text>().text = "Roupa";
                characterStatsPanel.transform.GetChild(38).GetComponent<Text>().text = "Acessório";
                characterStatsPanel.transform.GetChild(39).GetComponent<Text>().text = "Acessório";
                characterStatsPanel.transform.GetChild(40).GetComponent<Text>().text = "Arma";
                SplitJoinGroupPanel.transform.GetChild(2).GetComponent<Text>().text = "Dividir / Juntar Grupo";
                SplitJoinGroupPanel.transform.GetChild(3).GetComponent<Text>().text = "Actual Grupo de Sobreviventes Selecionado";
                SplitJoinGroupPanel.transform.GetChild(4).GetComponent<Text>().text = "Grupo sobrevivente destino";
                SplitJoinGroupPanel.transform.GetChild(14).GetChild(1).GetComponent<Text>().text = "Itens estão marcados para serem removidos, você quer continuar mesmo assim ? ";
                SplitJoinGroupPanel.transform.GetChild(14).GetChild(2).GetChild(1).GetComponent<Text>().text = "Sim";
                SplitJoinGroupPanel.transform.GetChild(14).GetChild(3).GetChild(1).GetComponent<Text>().text = "Não";
                ConfirmActionForDouble.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Dividir / Juntar Grupo";
                ConfirmActionForDouble.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Mover e Juntar";
                ConfirmActionForDouble.transform.GetChild(4).GetChild(1).GetComponent<Text>().text = "Cancelar";

                savingGameText.GetComponent<Text>().text = "O jogo está salvando, por favor aguarde...";

                QuestionConfirmationPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "Sim";
                QuestionConfirmationPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Não";

                EncampmentStorageStuffHolder.transform.GetChild(6).GetComponent<Text>().text = "Confirmar para reciclar";
                EncampmentStorageStuffHolder.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = "Sim";
                EncampmentStorageStuffHolder.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = "Não";

                // Ends the last branch. With no default, the method returns having written exactly
                // one language's literals, or none when language is outside 0 to 2.
                break;
        }
    }



}
