/*
 * Applies the result of the option a player picks on an event panel. The click handler branches
 * first on the event number in currentEventNumber, then on the answer index. It then changes
 * character groups, map zombies, temp locations, quest progress slots and inventories to match. It
 * relies on state prepared before the panel opened: characterGroupInEvent with
 * currentCharacterIndexInEvent for events 1 to 3, auxCharacterInEvent with auxCharacterStats for
 * most later events, and auxNPCGroupInEvent for the raider encounters. Chance outcomes roll
 * UnityEngine.Random.Range with an exclusive upper bound and compare the roll to a stat or a fixed
 * threshold, and some answers chain into later events through coroutines. After any branch, the
 * method refreshes open panels, updates both event groups, hides the event panel and starts the
 * save coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using System;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// answerNumber is the index of the chosen option, and every branch below tests values 0 to 2.
    /// An index a case does not test, such as 1 for event 1 or 8, changes nothing inside the switch
    /// but still reaches the shared closing steps, so the panel still closes and the game still
    /// saves. currentEventNumber and the group fields the chosen case reads must be set before this
    /// runs, because the cases dereference them directly.
    /// </summary>
    public void OnClick_ChooseCharacterEventAnswer(int answerNumber)
    {
        // Plays before any branching, so every answer gets the same click feedback, including
        // answers that change nothing.
        soundClickSelect.Play();
        // Event numbers with no matching case fall to the default branch. For example, 223 and
        // 224, which events 221 and 220 schedule, change nothing here and only get the closing
        // refresh and save.
        switch (currentEventNumber)
        {
            // Event 1 acts on a member of the player's own group, chosen through
            // characterGroupInEvent and currentCharacterIndexInEvent, not on a stranger. Answer 1
            // has no branch and leaves that character untouched.
            case 1://Found a injured survior with amputation
                {
                    if (answerNumber == 0)//Amputate
                    {
                        // doSurvive starts false, but the roll below always overwrites it.
                        // randomValue is the exclusive upper bound of that roll and starts at 5.
                        bool doSurvive = false;
                        int randomValue = 5;

                        // The skills widen the roll range while the losing values stay fixed at 0
                        // and 1, so each bonus lowers the death chance. The base chance is 2 in 5
                        // (40%); the butcher perk gives 2 in 7 (about 29%), a doctor gives 2 in 8
                        // (25%), and both together give 2 in 10 (20%).
                        if (characterGroupInEvent.GetComponent<CharacterGroup>().HasButcherPerkSomeone())
                        {
                            randomValue = randomValue + 2;

                        }
                        if (characterGroupInEvent.GetComponent<CharacterGroup>().HasDoctor())
                        {

                            randomValue = randomValue + 3;
                        }


                        // Rolls 0 and 1 mean death and every higher roll means survival. With both
                        // bonuses randomValue is 10, so a roll of 1 dies and a roll of 7 survives.
                        if (UnityEngine.Random.Range(0, randomValue) < 2)
                        {
                            doSurvive = false;
                        }
                        else
                        {
                            doSurvive = true;
                        }


                        if (doSurvive)
                        {

                            // On survival, the limb is removed through the character's own method,
                            // and the success message reads the same list entry. The morale loss
                            // that follows uses the overload that also takes
                            // currentCharacterIndexInEvent.
                            characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].AmputateInfectedLimb();
                            SetMessageCharacterDidSurviveAmputation(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                            characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-10, currentCharacterIndexInEvent);


                            // The tutorial panel shows only when tooltips are enabled and the
                            // post-amputation tutorial has not been closed. Otherwise it is
                            // explicitly deactivated, so a panel left active earlier does not stay
                            // on screen.
                            if (hasShowTooltips && !hasClosedTooltipsTutorialAfterAmputation)
                            {
                                TooltipsTutorialAfterAmputation.SetActive(true);
                            }
                            else
                            {

                                TooltipsTutorialAfterAmputation.SetActive(false);
                            }



                        }
                        else
                        {

                            // The failed amputation starts the death sequence that the later fatal
                            // answers repeat. It deals 100 damage, sends equipped items to the
                            // group inventory when auto-unequip is on, and plays a death sound
                            // chosen by the character's sex plus the sad song. It then gives a
                            // farewell line and lowers morale by 10.
                            characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                            if (GetHasAutoUnequip())
                            {
                                characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);

                            }
                            SetMessageCharacterDidNotSurviveAmputation(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                            if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetIsFemale())
                            {

                                GetRandomFemaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            else
                            {

                                GetRandomMaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            // The farewell line goes to a random living member of the group
                            // currently selected on the map, which need not be the event's group.
                            // When no group is selected, no line is set. The line is drawn
                            // uniformly from the whole rest-in-peace array.
                            if (mapGenerator.selectedCharacterGroup != null)
                            {
                                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                            }
                            // This morale drop uses the single-argument overload, while the
                            // survival branch above passes the character index.
                            characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                        }
                    }

                    // Leave in event 1 applies the same 100 damage, sounds, farewell line and
                    // morale drop as a failed amputation. It makes no message call, so only the
                    // sounds and the farewell line report the outcome.
                    if (answerNumber == 2)//Leave
                    {
                        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                        if (GetHasAutoUnequip())
                        {
                            characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);

                        }
                        if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetIsFemale())
                        {

                            GetRandomFemaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        else
                        {

                            GetRandomMaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                        }
                        characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-10);

                    }



                }
                break;
            // Events 2 and 3 offer the same pair of answers. Answer 0 flags the character as
            // leaving, and answer 2 runs the full death sequence. Both cost 5 morale instead of
            // the 10 that event 1 costs.
            case 2://Found a injured survior that is dying
                {
                    if (answerNumber == 0)//Leave
                    {
                        // Leave still deals the same 100 damage as a death. It then also sets
                        // isCharacterLeaving and plays the leaving song instead of a death sound;
                        // that flag and the different song are the only state differences from
                        // answer 2.
                        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                        if (GetHasAutoUnequip())
                        {
                            characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);

                        }
                        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].isCharacterLeaving = true;
                        PlaySurvivorLeavingSadSong();
                        characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);

                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            // Leaving uses entry 1 of the rest-in-peace array instead of a random
                            // entry, so that array needs at least two entries for this line to
                            // work.
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[1]);
                        }



                    }



                    if (answerNumber == 2)//Put Down
                    {
                        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                        if (GetHasAutoUnequip())
                        {
                            characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);


                        }

                        if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetIsFemale())
                        {

                            GetRandomFemaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        else
                        {

                            GetRandomMaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                        }

                        // Here the morale drop comes after the farewell line, while event 3 lowers
                        // morale first. Nothing in this method reads the result of either call, so
                        // the order does not change the outcome.
                        characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                    }

                }
                break;
            // Event 3 has the same effects as event 2, answer for answer; only the placement of
            // the morale call differs.
            case 3://Found a uninjured lone survivor
                {
                    if (answerNumber == 0)//Leave
                    {
                        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                        if (GetHasAutoUnequip())
                        {
                            characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                        }
                        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].isCharacterLeaving = true;
                        PlaySurvivorLeavingSadSong();


                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[1]);
                        }

                        characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);

                    }

                    if (answerNumber == 2)//Put Down
                    {
                        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                        if (GetHasAutoUnequip())
                        {
                            characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);

                        }
                        if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetIsFemale())
                        {

                            GetRandomFemaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        else
                        {

                            GetRandomMaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                        }


                    }



                }
                break;
            // Events 4 to 7 involve an outside survivor. survivorID_Found chooses who joins,
            // survivorNumberInEvent is passed to the loot calls, and every effect lands on
            // auxCharacterInEvent.
            case 4://Encounter at a camp with survivors
                {
                    // Joining adds the found survivor by ID and raises morale by 10. This branch
                    // makes no message call.
                    if (answerNumber == 0)//Join
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(10);
                    }
                    if (answerNumber == 1)//Leave
                    {
                        SetMessageSurvivorLeft();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-1);
                    }
                    if (answerNumber == 2)//Confront
                    {

                        // Confront first rolls a value from 0 to 3. Values 0, 2 and 3 (3 in 4)
                        // lead to the loot sub-roll; value 1 (1 in 4) leads to the escape
                        // sub-roll.
                        int randomizer = UnityEngine.Random.Range(0, 4);
                        if (randomizer == 0 || randomizer == 2 || randomizer == 3)
                        {
                            // The sub-roll picks one of four equally likely results: nothing,
                            // loot, damage only, or loot plus damage. Loot therefore comes with
                            // probability 3/4 × 2/4 = 3/8, and so does group damage from this
                            // path.
                            int randomizer2 = UnityEngine.Random.Range(0, 4);
                            if (randomizer2 == 0)
                            {
                                SetMessageNoLootFromSurvivor();
                            }
                            if (randomizer2 == 1)
                            {
                                SetMessageLootFromSurvivor();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                            }
                            if (randomizer2 == 2)
                            {
                                SetMessageNoLootFromSurvivorDamaging();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                            }
                            if (randomizer2 == 3)
                            {
                                SetMessageLootFromSurvivorDamaging();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                                auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                            }

                        }

                        if (randomizer == 1)
                        {
                            // The escape splits 50/50 between a clean escape and one that damages
                            // the group. Combined with the 1-in-4 outer roll, the damaging escape
                            // happens 1 time in 8.
                            int randomizer2 = UnityEngine.Random.Range(0, 2);
                            if (randomizer2 == 0)
                            {
                                SetMessageLoneSurvivorEscaped();
                            }
                            if (randomizer2 == 1)
                            {
                                SetMessageLoneSurvivorEscapedDamaging();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                            }

                        }

                    }

                }
                break;
            // Event 5 differs from event 4 in three ways. Joining also spends a medical item, the
            // morale gain is 7, and confronting has no damaging loot outcomes.
            case 5://at a camp w/injuried survior 
                {
                    if (answerNumber == 0)//Cure and Join
                    {

                        // The survivor is added before any medical item is spent. A first aid kit
                        // is preferred, and a medic bag is taken only when HasFirstAidKit reports
                        // none. The matching message names survivorID_Found either way.
                        auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                        if (auxCharacterInEvent.GetComponent<CharacterGroup>().HasFirstAidKit())
                        {
                            auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveFirstAidKit();
                            SetMessageFirstKitUsedForCharacter(survivorID_Found);
                        }
                        else
                        {
                            auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveAMedicBag();
                            SetMessageMedicBagUsedForCharacter(survivorID_Found);
                        }
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(7);
                    }
                    if (answerNumber == 1)//Leave
                    {
                        SetMessageYouLeftTheSurvivor();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-1);
                    }

                    if (answerNumber == 2)//Confront
                    {

                        // Confront rolls a value from 0 to 4, sending 4 in 5 to a 50/50 loot
                        // sub-roll with no damage and 1 in 5 to the same escape sub-roll as event
                        // 4. Group damage therefore happens only 1 time in 10.
                        int randomizer = UnityEngine.Random.Range(0, 5);
                        if (randomizer == 0 || randomizer == 2 || randomizer == 3 || randomizer == 4)
                        {
                            int randomizer2 = UnityEngine.Random.Range(0, 2);
                            if (randomizer2 == 0)
                            {
                                SetMessageNoLootFromSurvivor();
                            }
                            if (randomizer2 == 1)
                            {
                                SetMessageLootFromSurvivor();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                            }
                        }

                        if (randomizer == 1)
                        {

                            int randomizer2 = UnityEngine.Random.Range(0, 2);
                            if (randomizer2 == 0)
                            {
                                SetMessageLoneSurvivorEscaped();
                            }
                            if (randomizer2 == 1)
                            {
                                SetMessageLoneSurvivorEscapedDamaging();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                            }

                        }

                    }

                }
                break;
            // Event 6 uses the same amputation odds as event 1, but based on auxCharacterInEvent's
            // skills, and the risk falls on the stranger. Failure costs only 3 morale; success
            // adds the survivor through the amputated variant and gives 5 morale.
            case 6://At a camp w/ amputated survivor
                {

                    if (answerNumber == 0)//Cure
                    {
                        bool doSurvive = false;
                        int randomValue = 5;

                        if (auxCharacterInEvent.GetComponent<CharacterGroup>().HasButcherPerkSomeone())
                        {
                            randomValue = randomValue + 2;

                        }
                        if (auxCharacterInEvent.GetComponent<CharacterGroup>().HasDoctor())
                        {

                            randomValue = randomValue + 3;
                        }


                        if (UnityEngine.Random.Range(0, randomValue) < 2)
                        {
                            doSurvive = false;
                        }
                        else
                        {
                            doSurvive = true;
                        }

                        // These two separate ifs on doSurvive behave as an if-else, because
                        // exactly one of them holds after the roll.
                        if (!doSurvive)
                        {
                            SetMessageSurvivorDidNotSurviveAmputation();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-3);

                        }
                        if (doSurvive)
                        {

                            SetMessageSurvivorDidSurviveAmputationAndJoinYou();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewAmputatedCharacterBasedWithID(survivorID_Found);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                        }
                    }

                    // Leaving here changes no morale, unlike the Leave answers of events 4 and 5,
                    // which each cost 1.
                    if (answerNumber == 1)//Leave
                    {
                        SetMessageYouLeftTheSurvivor();
                    }

                    // Confront is a plain 50/50 between stolen items and none, with no damage or
                    // escape outcome. Events 7 and 13 repeat this block.
                    if (answerNumber == 2)//Confront
                    {
                        int randomizer = UnityEngine.Random.Range(0, 2);
                        if (randomizer == 0)
                        {
                            SetMessageSurvivorHadItemsToSteal();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                        }
                        if (randomizer == 1)
                        {
                            SetMessageSurvivorHadNoItemsToSteal();
                        }
                    }

                }
                break;
            // In event 7, investigating never harms the group. It ends in a thank-you, with or
            // without an item, or in the survivor joining.
            case 7://at a camp w/ Desertor
                {
                    if (answerNumber == 0)//Investigate more
                    {

                        // The first roll runs from 0 to 3: values 0, 1 and 3 lead to a thank-you,
                        // and 2 leads to the survivor joining. randomizer is reused for the inner
                        // roll, which yields only 0 or 1, so the later test for 2 cannot also fire
                        // on the same click. That keeps joining at exactly 1 in 4; widening the
                        // inner range to include 2 would let both branches run.
                        int randomizer = UnityEngine.Random.Range(0, 4);
                        if (randomizer == 0 || randomizer == 1 || randomizer == 3)
                        {
                            randomizer = UnityEngine.Random.Range(0, 2);
                            if (randomizer == 0)
                            {

                                auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                                SetMessageSurvivorThankYouAndLeft();
                                // The thank-you with an item adds 2 morale, and the one without an
                                // item adds 1, so this path alone can give a survivor both 2
                                // morale and loot.
                                auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);

                            }
                            else
                            {

                                SetMessageSurvivorThankYouAndLeftNoItem();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(1);
                            }
                        }

                        if (randomizer == 2)
                        {
                            SetMessageSurvivorThankYouAndLeftAndDecideToJoin();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                        }

                    }

                    if (answerNumber == 1)//Leave
                    {
                        SetMessageYouLeftTheSurvivor();
                    }

                    if (answerNumber == 2)//Confront
                    {
                        int randomizer = UnityEngine.Random.Range(0, 2);
                        if (randomizer == 0)
                        {
                            SetMessageSurvivorHadItemsToSteal();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                        }
                        if (randomizer == 1)
                        {
                            SetMessageSurvivorHadNoItemsToSteal();
                        }
                    }
                }
                break;

            // Event 8 offers two ways into the safe; answer 1 has no branch and does nothing.
            case 8://found a safe
                {
                    if (answerNumber == 0)//crack safe
                    {

                        // Cracking succeeds when a roll from 0 to 9 is below intelligence, so the
                        // chance is intelligence/10. For example, intelligence 4 succeeds on rolls
                        // 0–3 (40%); 10 or more always succeeds, and 0 or less never does.
                        int randomizer = UnityEngine.Random.Range(0, 10);



                        if (randomizer < auxCharacterStats.GetIntelligence())
                        {
                            SetMessageSafeSuccessfulOpen(auxCharacterStats);
                            // The survivorNumberInEvent overload is used for the safe's loot.
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                        }
                        else
                        {
                            SetMessageCouldNotOpenSafe(auxCharacterStats);
                        }

                    }

                    // Forcing uses an 11-value roll from 0 to 10. A 0 opens the safe (1 in 11),
                    // 1–6 spawn one zombie on the group's cell (6 in 11), and 7–10 spawn two (4 in
                    // 11). Both failure paths play the vault alarm.
                    if (answerNumber == 2)//open safe
                    {
                        int randomizer = UnityEngine.Random.Range(0, 11);
                        if (randomizer == 0)
                        {
                            SetMessageSafeOpenByForce(auxCharacterStats);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                        }
                        if (randomizer == 1 || randomizer == 2 || randomizer == 3 || randomizer == 4 || randomizer == 5 || randomizer == 6)
                        {
                            SetMessageNoiseSafeAtractZombieKilled(auxCharacterStats);
                            mapGenerator.SpawnNumberOfZombies(1, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                            sound_alarmVault.Play();



                        }
                        if (randomizer == 8 || randomizer == 9 || randomizer == 10 || randomizer == 7)
                        {
                            SetMessageAlarmOnSafe();
                            mapGenerator.SpawnNumberOfZombies(2, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                            sound_alarmVault.Play();
                        }


                    }

                }
                break;
            // Each answer in event 9 tests a different stat with the same stat/10 rule as the
            // safe. A failure spawns zombies on the group's cell: two for speed or focus, four for
            // intelligence.
            case 9://Found a trap
                {
                    if (answerNumber == 0)//outrun car
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);



                        if (randomizer < auxCharacterStats.GetSpeed())
                        {
                            SetMessageSurvivorSucessEscapeAreaWithCarAlarm(auxCharacterStats);
                        }
                        else
                        {
                            SetMessageSurvivorFailedToEscapeAreaWithCarAlarm(auxCharacterStats);
                            mapGenerator.SpawnNumberOfZombies(2, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                        }

                    }

                    if (answerNumber == 1)//disable alarm with intelligence
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);



                        if (randomizer < auxCharacterStats.GetIntelligence())
                        {
                            SetMessageDisableAlarmCarSucessful(auxCharacterStats);
                        }
                        else
                        {
                            SetMessageFailedToDisableCarAlarm(auxCharacterStats);
                            mapGenerator.SpawnNumberOfZombies(4, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                        }

                    }

                    if (answerNumber == 2)//hide from car with focus
                    {


                        int randomizer = UnityEngine.Random.Range(0, 10);



                        if (randomizer < auxCharacterStats.GetFocus())
                        {

                            SetMessageHideSucessFromAlarmCar(auxCharacterStats);
                        }
                        else
                        {

                            SetMessageHideFailFromAlarmCar(auxCharacterStats);
                            mapGenerator.SpawnNumberOfZombies(2, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                        }
                    }



                }
                break;
            // Event 10 acts on auxCharacterStats. Two of its answers can end in the same death
            // sequence as event 1, with the message shown first and the morale drop last.
            case 10://trap with escape and no heroics
                {
                    // Answer 0 is a certain death. It gives the message, 100 damage, sounds, the
                    // farewell line, optional unequip and a 10-point morale drop through the
                    // single-argument overload.
                    if (answerNumber == 0)//drown in zombies
                    {
                        SetMessageCharacterWasNoHopeWasEaten(auxCharacterStats);
                        auxCharacterStats.GetHit(100);
                        if (auxCharacterStats.GetIsFemale())
                        {

                            GetRandomFemaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        else
                        {
                            GetRandomMaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                        }


                        if (GetHasAutoUnequip())
                        {
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(auxCharacterStats);


                        }


                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10);

                    }

                    if (answerNumber == 1)//fight way out
                    {
                        // Fighting succeeds on a roll from 0 to 19 below 5 (25%), but only while
                        // the character has more than 2 health. At 2 health or less, this answer
                        // always takes the death branch.
                        int randomizer = UnityEngine.Random.Range(0, 20);


                        if (randomizer < 5 && auxCharacterStats.currentHealth > 2)
                        {
                            SetMessageSurvivorMiraclousKilledAllZombies(auxCharacterStats);
                            // The damage is current health minus one; for example, health 6 gives
                            // GetHit(5). Because of the health > 2 guard, at least 2 damage is
                            // dealt here.
                            auxCharacterStats.GetHit(auxCharacterStats.currentHealth - 1);
                            // The morale gains here and in the vent escape pass
                            // survivorNumberInEvent as the character index, not
                            // currentCharacterIndexInEvent.
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(20, survivorNumberInEvent);
                        }
                        else
                        {
                            SetMessageSurvivorDiedFightingToTheDead(auxCharacterStats);
                            auxCharacterStats.GetHit(100);
                            if (auxCharacterStats.GetIsFemale())
                            {

                                GetRandomFemaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            else
                            {
                                GetRandomMaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            if (mapGenerator.selectedCharacterGroup != null)
                            {
                                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                            }

                            if (GetHasAutoUnequip())
                            {
                                auxCharacterInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(auxCharacterStats);


                            }

                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                        }

                    }

                    // The vent escape succeeds with probability speed/10 and gives 20 morale to
                    // that character. A failure runs the full death sequence.
                    if (answerNumber == 2)//escape through vents with speed
                    {
                        int randomizer = UnityEngine.Random.Range(0, 10);
                        if (randomizer < auxCharacterStats.GetSpeed())
                        {
                            SetMessageSurvivorEscapedThroughVents(auxCharacterStats);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(20, survivorNumberInEvent);
                        }
                        else
                        {

                            SetMessageSurvivorCouldNotReachVent(auxCharacterStats);
                            auxCharacterStats.GetHit(100);
                            if (auxCharacterStats.GetIsFemale())
                            {

                                GetRandomFemaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            else
                            {
                                GetRandomMaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            if (mapGenerator.selectedCharacterGroup != null)
                            {
                                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                            }

                            if (GetHasAutoUnequip())
                            {
                                auxCharacterInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(auxCharacterStats);


                            }

                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                        }


                    }



                }
                break;
            // Killing the zombie costs one character 20 morale if done brutally or 10 if done
            // humanely. Hugging it runs the death sequence and costs 10 morale through the
            // single-argument overload.
            case 11://trap with romantic

                {
                    if (answerNumber == 0)//brutally kill zombie
                    {
                        SetMessageBrutallyKilledBelovedOne(auxCharacterStats);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-20, survivorNumberInEvent);

                    }

                    if (answerNumber == 1)//kill zombie peacelly
                    {
                        SetMessageZombieHumaneDeath(auxCharacterStats);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10, survivorNumberInEvent);
                    }

                    if (answerNumber == 2)//hug survivor and let him kill you
                    {
                        SetMessageSurvivorHugedZombie(auxCharacterStats);
                        auxCharacterStats.GetHit(100);
                        if (auxCharacterStats.GetIsFemale())
                        {

                            GetRandomFemaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        else
                        {
                            GetRandomMaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                        }
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                        if (GetHasAutoUnequip())
                        {
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(auxCharacterStats);


                        }

                    }



                }
                break;
            // Event 12 gives all three answers the same result: one message and 3 morale.
            case 12://celebrity signed
                {
                    if (answerNumber == 0 || answerNumber == 1 || answerNumber == 2)
                    {
                        SetMessageKilledCelebrity();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(3);

                    }




                }
                break;
            case 13://Event found a murderer

                {
                    // Leaving him alone is a 50/50 between him running off and him joining with 5
                    // morale. Kicking him out only shows a message.
                    if (answerNumber == 0)//leave him alone
                    {
                        int randomizer = UnityEngine.Random.Range(0, 2);
                        if (randomizer == 0)
                        {
                            SetMessageSurvivorRunOffLikeCrazy();
                        }
                        if (randomizer == 1)
                        {
                            SetMessageTheCharacterJoinYou();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                        }

                    }

                    if (answerNumber == 1)//kick him out
                    {

                        SetMessageSurvivorLeft();



                    }

                    if (answerNumber == 2)//rob stuff
                    {
                        int randomizer = UnityEngine.Random.Range(0, 2);
                        if (randomizer == 0)
                        {
                            SetMessageSurvivorHadItemsToSteal();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                        }
                        if (randomizer == 1)
                        {
                            SetMessageSurvivorHadNoItemsToSteal();
                        }
                    }

                }
                break;
            // Event 14 gives a random item on success through GiveRandomItem, not location-based
            // loot. Answer 1 has no branch.
            case 14://car crash
                {
                    // Hot-wiring succeeds with probability intelligence/10. A failure spawns three
                    // zombies and plays the car alarm.
                    if (answerNumber == 0)//hot wire car
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);



                        if (randomizer < auxCharacterStats.GetIntelligence())
                        {
                            SetMessageSuccessfulOpenCarAddItems();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();

                        }
                        else
                        {
                            SetMessageCouldNotOpenTheCar();
                            mapGenerator.SpawnNumberOfZombies(3, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                            sound_alarmCar.Play();
                        }

                    }

                    // Smashing the windows always gives an item, but it always spawns four zombies
                    // and sets off the car alarm.
                    if (answerNumber == 2)//smash windows
                    {

                        SetMessageWindowsSmashCarItems();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();
                        mapGenerator.SpawnNumberOfZombies(4, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                        sound_alarmCar.Play();
                    }



                }
                break;
            // Event 15 offers a speed test (answer 0) and a focus test (answer 1), both using the
            // stat/10 rule. They give the same rewards and the same damage on failure; answer 2
            // has no effect.
            case 15://attacking zombies
                {
                    if (answerNumber == 0)//fast run
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);
                        if (randomizer < auxCharacterStats.GetSpeed())
                        {
                            SetMessageRunAndRetrieveItemSuccessful(auxCharacterStats);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();

                        }
                        else
                        {
                            // Damage stays 0 unless health is above 1. Easy difficulty draws from
                            // Range(1, health − 1), and normal and hard from Range(1, health),
                            // with exclusive upper bounds, so the rolled damage is below current
                            // health. For example, health 6 gives 1–4 on easy and 1–5 otherwise;
                            // any other difficulty value leaves the damage at 0.
                            int differenceOfDamage = 0;

                            if (auxCharacterStats.currentHealth > 1)
                            {
                                if (gameDifficulty == 0)
                                {
                                    differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                                }
                                if (gameDifficulty == 1)
                                {
                                    differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                                }
                                if (gameDifficulty == 2)
                                {
                                    differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                                }
                                if (auxCharacterStats.currentHealth <= 0)
                                {

                                    if (auxCharacterStats.GetIsFemale())
                                    {
                                        GetRandomFemaleDeathSound();
                                        PlaySurvivorDeadSadSong();

                                    }
                                    else
                                    {
                                        GetRandomMaleDeathSound();
                                        PlaySurvivorDeadSadSong();
                                    }


                                    if (mapGenerator.selectedCharacterGroup != null)
                                    {
                                        SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                                    }
                                }

                            }

                            // GetHit and the message both receive the rolled amount, which is 0
                            // when health was 1 or less.
                            auxCharacterStats.GetHit(differenceOfDamage);
                            SetMessageRunFailedZombiesDidDamage(auxCharacterStats, differenceOfDamage);
                        }

                    }

                    // This is the same as answer 0, except that focus replaces speed as the stat
                    // for the roll.
                    if (answerNumber == 1)//take your time
                    {
                        int randomizer = UnityEngine.Random.Range(0, 10);

                        if (randomizer < auxCharacterStats.GetFocus())
                        {
                            SetMessageRunAndRetrieveItemSuccessful(auxCharacterStats);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();

                        }
                        else
                        {
                            int differenceOfDamage = 0;

                            if (auxCharacterStats.currentHealth > 1)
                            {
                                if (gameDifficulty == 0)
                                {
                                    differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                                }
                                if (gameDifficulty == 1)
                                {
                                    differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                                }
                                if (gameDifficulty == 2)
                                {
                                    differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                                }
                                if (auxCharacterStats.currentHealth <= 0)
                                {

                                    if (auxCharacterStats.GetIsFemale())
                                    {
                                        GetRandomFemaleDeathSound();
                                        PlaySurvivorDeadSadSong();

                                    }
                                    else
                                    {
                                        GetRandomMaleDeathSound();
                                        PlaySurvivorDeadSadSong();
                                    }


                                    if (mapGenerator.selectedCharacterGroup != null)
                                    {
                                        SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                                    }
                                }

                            }

                            auxCharacterStats.GetHit(differenceOfDamage);
                            SetMessageRunFailedZombiesDidDamage(auxCharacterStats, differenceOfDamage);
                        }



                    }

                    // Answer 2 has no effect here, just like the matching answers of events 16 and
                    // 17.
                    if (answerNumber == 2)//tough through
                    {


                    }



                }
                break;
            // In event 16, the group either rescues a survivor under attack or watches them flee.
            // No answer here damages the group.
            case 16://zombies are attacking a camp event
                {
                    if (answerNumber == 0)//go and fight
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);



                        // The threshold is the integer average of focus and strength. For example,
                        // focus 5 and strength 6 give 11 / 2 = 5, so rolls 0–4 win (50%).
                        if (randomizer < (auxCharacterStats.GetFocus() + auxCharacterStats.GetStrengh()) / 2)
                        {
                            // On success, the survivor joins with 5 morale 1 time in 3; otherwise
                            // the group gets an item. A failure only shows a message.
                            if (UnityEngine.Random.Range(0, 3) == 0)
                            {
                                SetMessageSurvivorRescuedZombiesKilledJoin();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                                auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                            }
                            else
                            {
                                SetMessageSurvivorRescuedZombiesKilledItem();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();
                            }


                        }
                        else
                        {
                            SetMessageSurvivorsKilledZombiesSurvivorFleed();
                        }

                    }

                    if (answerNumber == 1)//inteligence mode
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);



                        // This uses the same success split as the fight option, but the threshold
                        // is GetGroupIntelligence for the whole group instead of one character's
                        // stats.
                        if (randomizer < auxCharacterInEvent.GetComponent<CharacterGroup>().GetGroupIntelligence())
                        {
                            if (UnityEngine.Random.Range(0, 3) == 0)
                            {
                                SetMessageZombiesAttractedElsewhereJoin();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                                auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                            }
                            else
                            {
                                SetMessageZombiesAttractedElsewhereItem();
                                auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();
                            }

                        }
                        else
                        {
                            SetMessageZombiesFailedToBeAttractedSurvivorFleed();
                        }

                    }

                    if (answerNumber == 2)//tough through
                    {


                    }




                }
                break;

            // In event 17, the character in auxCharacterStats is attacked. Both active answers
            // roll the same difficulty-based damage on failure, then check health after the hit.
            case 17://zombies are attacking the character, character leaving event
                {
                    if (answerNumber == 0)//escape zombies
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);



                        // Escape succeeds with probability speed/10 and grants 1 XP, plus 2 morale
                        // for the character at survivorNumberInEvent.
                        if (randomizer < auxCharacterStats.GetSpeed())
                        {
                            SetMessageSurvivorEscapedSuccessful(auxCharacterStats);
                            auxCharacterStats.IncreaseXP(1);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2, survivorNumberInEvent);
                        }
                        else
                        {
                            // The damage is rolled from the difficulty exactly as in event 15 and
                            // applied at once, so the check that follows reads health after the
                            // hit. At 0 or below, the death sounds, a death message and the
                            // farewell line run; otherwise the survivor gets a damage message and
                            // still gains 1 XP.
                            int differenceOfDamage = 0;
                            if (gameDifficulty == 0)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                            }
                            if (gameDifficulty == 1)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            if (gameDifficulty == 2)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            auxCharacterStats.GetHit(differenceOfDamage);
                            if (auxCharacterStats.currentHealth <= 0)
                            {

                                if (auxCharacterStats.GetIsFemale())
                                {
                                    GetRandomFemaleDeathSound();
                                    PlaySurvivorDeadSadSong();

                                }
                                else
                                {
                                    GetRandomMaleDeathSound();
                                    PlaySurvivorDeadSadSong();
                                }
                                SetMessageSurvivorTookDamageWhileTryingToEscapeAndDied(auxCharacterStats, differenceOfDamage);
                                if (mapGenerator.selectedCharacterGroup != null)
                                {
                                    SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                                }


                            }
                            else
                            {
                                SetMessageSurvivorTookDamageWhileTryingToEscape(auxCharacterStats, differenceOfDamage);
                                auxCharacterStats.IncreaseXP(1);
                            }
                        }

                    }

                    if (answerNumber == 1)//fight back
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);



                        // The threshold is whatever GetRandomAttackDamage returns on this call,
                        // computed once per click. The comparison uses the same 0–9 roll as the
                        // stat checks.
                        if (randomizer < auxCharacterStats.GetRandomAttackDamage())
                        {
                            SetMessageSurvivorKilledAllTheZombiesNoDamage(auxCharacterStats);
                            auxCharacterStats.IncreaseXP(5);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2, survivorNumberInEvent);

                        }
                        else
                        {
                            int differenceOfDamage = 0;
                            if (gameDifficulty == 0)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                            }
                            if (gameDifficulty == 1)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            if (gameDifficulty == 2)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            auxCharacterStats.GetHit(differenceOfDamage);

                            if (auxCharacterStats.currentHealth <= 0)
                            {

                                if (auxCharacterStats.GetIsFemale())
                                {
                                    GetRandomFemaleDeathSound();
                                    PlaySurvivorDeadSadSong();

                                }
                                else
                                {
                                    GetRandomMaleDeathSound();
                                    PlaySurvivorDeadSadSong();
                                }
                                SetMessageSurvivorDiedFightingZombies(auxCharacterStats, differenceOfDamage);
                                if (mapGenerator.selectedCharacterGroup != null)
                                {
                                    SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                                }
                            }
                            else
                            {
                                SetMessageSurvivorKilledAllZombies(auxCharacterStats, differenceOfDamage);
                                // Surviving a failed fight still grants the full 5 XP, the same as
                                // a clean win, but without the 2 morale gain.
                                auxCharacterStats.IncreaseXP(5);
                            }

                        }



                    }

                    if (answerNumber == 2)//tough through
                    {


                    }



                }
                break;
            // Event 18 gives three ways past a trap. The intelligence and focus answers reward
            // success with item ID 101 and 4 XP, while outrunning it gives 4 XP and no item.
            case 18://traps location event 2
                {
                    if (answerNumber == 0)//disable trap with intelligence
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);



                        if (randomizer < auxCharacterStats.GetIntelligence())
                        {
                            SetMessageSurvivorSuccessfulDisableTrap(auxCharacterStats);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(101);
                            auxCharacterStats.IncreaseXP(4);
                        }
                        else
                        {
                            // The explosion sound plays before the damage on each failure path.
                            // The outrun answer also plays it on success, since the trap goes off
                            // either way.
                            grenadeExplosionSound.Play();
                            int differenceOfDamage = 0;
                            if (gameDifficulty == 0)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                            }
                            if (gameDifficulty == 1)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            if (gameDifficulty == 2)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            auxCharacterStats.GetHit(differenceOfDamage);

                            if (auxCharacterStats.currentHealth <= 0)
                            {

                                if (auxCharacterStats.GetIsFemale())
                                {
                                    GetRandomFemaleDeathSound();
                                    PlaySurvivorDeadSadSong();

                                }
                                else
                                {
                                    GetRandomMaleDeathSound();
                                    PlaySurvivorDeadSadSong();
                                }
                                SetMessageSurvivorDiedInTheTrap(auxCharacterStats, differenceOfDamage);
                                if (mapGenerator.selectedCharacterGroup != null)
                                {
                                    SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                                }


                            }
                            else
                            {
                                SetMessageSurvivorFailedDisableTrapGrenadeExplode(auxCharacterStats, differenceOfDamage);
                            }
                        }

                    }

                    if (answerNumber == 1)//disable trap with focus
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);



                        if (randomizer < auxCharacterStats.GetFocus())
                        {

                            SetMessageSurvivorSuccessfulDisableTrap(auxCharacterStats);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(101);
                            auxCharacterStats.IncreaseXP(4);

                        }
                        else
                        {
                            grenadeExplosionSound.Play();
                            int differenceOfDamage = 0;
                            if (gameDifficulty == 0)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                            }
                            if (gameDifficulty == 1)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            if (gameDifficulty == 2)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            auxCharacterStats.GetHit(differenceOfDamage);

                            if (auxCharacterStats.currentHealth <= 0)
                            {

                                if (auxCharacterStats.GetIsFemale())
                                {
                                    GetRandomFemaleDeathSound();
                                    PlaySurvivorDeadSadSong();

                                }
                                else
                                {
                                    GetRandomMaleDeathSound();
                                    PlaySurvivorDeadSadSong();
                                }
                                SetMessageSurvivorDiedInTheTrap(auxCharacterStats, differenceOfDamage);
                                if (mapGenerator.selectedCharacterGroup != null)
                                {
                                    SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                                }
                            }
                            else
                            {

                                SetMessageSurvivorFailedDisableTrapGrenadeExplode(auxCharacterStats, differenceOfDamage);
                            }

                        }



                    }

                    if (answerNumber == 2)//outrun the trap
                    {

                        int randomizer = UnityEngine.Random.Range(0, 10);

                        if (randomizer < auxCharacterStats.GetSpeed())
                        {
                            // A successful outrun plays the explosion but deals no damage. A
                            // failure rolls damage from the difficulty the same way as the other
                            // trap answers.
                            grenadeExplosionSound.Play();
                            SetMessageSurvivorSuccessfulRunBeforeTrapExploded(auxCharacterStats);
                            auxCharacterStats.IncreaseXP(4);

                        }
                        else
                        {
                            grenadeExplosionSound.Play();
                            int differenceOfDamage = 0;
                            if (gameDifficulty == 0)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                            }
                            if (gameDifficulty == 1)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            if (gameDifficulty == 2)
                            {
                                differenceOfDamage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            auxCharacterStats.GetHit(differenceOfDamage);

                            if (auxCharacterStats.currentHealth <= 0)
                            {

                                if (auxCharacterStats.GetIsFemale())
                                {
                                    GetRandomFemaleDeathSound();
                                    PlaySurvivorDeadSadSong();

                                }
                                else
                                {
                                    GetRandomMaleDeathSound();
                                    PlaySurvivorDeadSadSong();
                                }
                                SetMessageSurvivorDiedInTheTrap(auxCharacterStats, differenceOfDamage);
                                if (mapGenerator.selectedCharacterGroup != null)
                                {
                                    SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                                }
                            }
                            else
                            {
                                SetMessageSurvivorFailedToOutRunGrenadeExplode(auxCharacterStats, differenceOfDamage);
                            }
                        }


                    }




                }
                break;
            // Event 19 changes nothing, whatever the answer.
            case 19: { if (answerNumber == 0) { } } break;
            // Answer 0 asks the map for a temp location that can take a quest, and nothing happens
            // when none is returned.
            case 20:
                {
                    if (answerNumber == 0)
                    {
                        GameObject auxTemp = mapGenerator.GetTempLocationAvailableForQuest();
                        if (auxTemp != null)
                        {

                            // Range(1, 5) has an exclusive upper bound, so the quest value is 1,
                            // 2, 3 or 4, and the notification names the same location.
                            auxTemp.GetComponent<TempLocation>().SetQuest(UnityEngine.Random.Range(1, 5));
                            SetNotificationNewTempLocationQuest(auxTemp);
                        }
                    }
                }
                break;
            // In event 21, joining adds the survivor with 5 morale, raiding is a three-way roll,
            // and ignoring does nothing.
            case 21:
                {
                    if (answerNumber == 0)//Join
                    {

                        SetMessageSurvivorJoinedGroup();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                    }
                    if (answerNumber == 1)//Raid them
                    {

                        // The raid gives an accessory 1 time in 3. The other 2 in 3 damage the
                        // group, with two different messages.
                        int randomizer = UnityEngine.Random.Range(0, 3);
                        if (randomizer == 0)
                        {
                            SetMessageSurvivorSurrenderedItems();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomAcessory();
                        }
                        if (randomizer == 1)
                        {
                            SetMessageSurvivorFoughtForItems();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                        }
                        if (randomizer == 2)
                        {
                            SetMessageLoneSurvivorEscapedDamaging();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                        }


                    }
                    if (answerNumber == 2)//Ignore
                    {


                    }


                }
                break;
            // This ignores answerNumber: any choice spawns four zombies on the group's cell. Event
            // 27 does the same and also costs 1 morale.
            case 22:
                {
                    mapGenerator.SpawnNumberOfZombies(4, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                }
                break;
            // This grants up to two items and checks inventory fullness before each one. If the
            // accessory fills the inventory, the food is skipped.
            case 23:
                {
                    if (!auxCharacterInEvent.GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomAcessory();
                        if (!auxCharacterInEvent.GetComponent<CharacterGroup>().InventoryIsFull())
                        {

                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomFarmedFood();
                        }


                    }

                }
                break;
            case 24:
                {
                }
                break;
            case 25:
                {
                }
                break;
            case 26:
                {
                }
                break;
            case 27:
                {
                    mapGenerator.SpawnNumberOfZombies(4, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-1);
                }
                break;
            // Both answers share the same outcomes but with different odds. Trying the door fails
            // 1 time in 5, and forcing entry fails 1 time in 2. A failure spawns three zombies and
            // plays the vault alarm; a success gives a police armory weapon and 2 morale.
            case 28:
                {

                    if (answerNumber == 0)//Try E
                    {
                        int randomizer = UnityEngine.Random.Range(0, 5);
                        if (randomizer == 0)
                        {

                            SetMessageCouldNotOpenCopArmory();
                            mapGenerator.SpawnNumberOfZombies(3, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                            sound_alarmVault.Play();
                        }
                        else
                        {
                            SetMessageSuccessfulOpenCopArmory();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GivePoliceArmoryWeapon();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                        }



                    }
                    if (answerNumber == 1)//Force Entry
                    {
                        int randomizer = UnityEngine.Random.Range(0, 2);
                        if (randomizer == 0)
                        {
                            SetMessageCouldNotOpenCopArmory();
                            mapGenerator.SpawnNumberOfZombies(3, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                            sound_alarmVault.Play();
                        }
                        else
                        {
                            SetMessageSuccessfulOpenCopArmory();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GivePoliceArmoryWeapon();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                        }
                    }



                }
                break;
            case 29:
                {
                }
                break;
            // Answers 0 and 1 act the same: they give a military-grade weapon, add 2 morale, and
            // call SetReadyToBeLooted(0) on the temp location at the group's cell. GetComponent is
            // called straight on the lookup result, so a temp location must exist at that cell.
            case 30:
                {


                    if (answerNumber == 0 || answerNumber == 1)//stay and fight
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveMilitaryGradeWeapon();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                        mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);

                    }







                }
                break;
            case 100:
                {
                }
                break;
            // Answer 0 gives an advanced radio transmitter and calls SetReadyToBeLooted(0) on the
            // temp location at the group's cell. Event 104 repeats this, and answer 1 does nothing
            // in either.
            case 101:
                {
                    if (answerNumber == 0)//Try E
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveAdvancedRadioTransmitter();
                        mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                    }
                    if (answerNumber == 1)
                    {



                    }
                }
                break;
            // This marks the location looted, then looks it up a second time at the same cell to
            // update the satellite tower. Both calls use the group's current cell, so they reach
            // the same location only while the group has not moved in between.
            case 102:
                {
                    if (answerNumber == 0)//Try E
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveSatelliteDish();
                        mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                        mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().UpdateSateliteTower();
                    }
                    if (answerNumber == 1)
                    {



                    }
                }
                break;
            // Both answers call SetReadyToBeLooted(3) on the location and schedule event 104 for
            // the same group, so the follow-up arrives whether or not the survivor joins. Helping
            // also adds the survivor, with the extra argument 1, and 5 morale.
            case 103:
                {
                    if (answerNumber == 0)//help rescue
                    {

                        SetMessageSurvivorJoinedGroup();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found, 1);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                        mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(3);
                        StartCoroutine(SetEventDelayed(104, auxCharacterInEvent));

                    }
                    if (answerNumber == 1)//Decline help
                    {

                        mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(3);
                        StartCoroutine(SetEventDelayed(104, auxCharacterInEvent));

                    }
                }
                break;
            case 104:
                {
                    if (answerNumber == 0)//Try E
                    {

                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveAdvancedRadioTransmitter();
                        mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                    }
                    if (answerNumber == 1)
                    {



                    }
                }
                break;
            // This ignores the answer and starts the crash-survivor coroutine for event 106 with
            // the group found at the airport point. Event 107 does the same for event 108 at the
            // city point with the chopper variant.
            case 105:
                {
                    StartCoroutine(SetDelayedCrashSurvivors(106, mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetAirportPoint())));
                }
                break;
            case 106:
                {
                }
                break;
            case 107:
                {
                    StartCoroutine(SetDelayedChopperCrashSurvivors(108, mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetCityPoint())));
                }
                break;
            case 108:
                {
                }
                break;
            case 200:
                {


                    if (answerNumber == 0)//Fight
                    {
                        // Fight loses a random member, while Fight, Choose loses the member at
                        // currentSelectedCharacterIndex. In both answers, the raiders' action
                        // points drop to 0, currentBehaviourNPC becomes 2, their behaviour is set
                        // to raider with group state 3, and they gain a new CharacterStats built
                        // for the current difficulty.
                        auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveRandomCharacter();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                        PlaySurvivorLeavingSadSong();
                        Debug.Log("Raid was sucessful on characer group");
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().actionPoints = 0;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                        // Only the random-loss answer also calls AddNewNPCSurvivor, so that path
                        // adds one more member to the raiders than the chosen-loss path does.
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().AddNewNPCSurvivor();
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().SetGroupState(3);
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(), true));

                        // The character card is closed after the roster change, so it is not left
                        // open for the group that has just lost a member.
                        OnClick_CloseCharacterCard();
                    }

                    if (answerNumber == 1)//Fight, Choose
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveCharacterAt(currentSelectedCharacterIndex);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                        PlaySurvivorLeavingSadSong();
                        Debug.Log("Raid was sucessful on characer group");
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().actionPoints = 0;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().SetGroupState(3);
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(), true));

                        OnClick_CloseCharacterCard();

                    }
                    // Not fighting takes nothing from the player. It sets the raiders to behaviour
                    // 1 with the raider group behaviour.
                    if (answerNumber == 2)//Dont Fight
                    {
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        Debug.Log("Raider turned hostile and will engage!");
                    }
                }
                break;
            // Event 201 is identical to event 200, answer for answer.
            case 201:

                {

                    if (answerNumber == 0)//Fight
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveRandomCharacter();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                        PlaySurvivorLeavingSadSong();
                        Debug.Log("Raid was sucessful on characer group");
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().actionPoints = 0;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().AddNewNPCSurvivor();
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().SetGroupState(3);
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(), true));
                        OnClick_CloseCharacterCard();

                    }

                    if (answerNumber == 1)//Fight, Choose
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveCharacterAt(currentSelectedCharacterIndex);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                        PlaySurvivorLeavingSadSong();
                        Debug.Log("Raid was sucessful on characer group");
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().actionPoints = 0;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().SetGroupState(3);
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(), true));
                        OnClick_CloseCharacterCard();
                    }
                    if (answerNumber == 2)//Dont Fight
                    {
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        Debug.Log("Raider turned hostile and will engage!");
                    }
                }
                break;
            // Fighting costs the whole inventory and 2 morale. The inventory UI, when open, is
            // refreshed for mapGenerator.selectedCharacterGroup, not for auxCharacterInEvent.
            case 202:

                {

                    if (answerNumber == 0)//Fight
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().ClearInventory();
                        if (InventoryUI.activeSelf)
                        {
                            RefreshInventoryOfSelectedCharacterGroup(mapGenerator.selectedCharacterGroup);
                        }
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-2);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                        Debug.Log("Raid was sucessful on characer group");
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().actionPoints = 0;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().SetGroupState(3);
                    }

                    if (answerNumber == 1)//Dont Fight
                    {
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        Debug.Log("Raider turned hostile and will engage!");
                    }
                }
                break;
            // Giving meds grants up to two random medical items, each only while the inventory is
            // not full. It then sets the NPC behaviour to 4 for raiders or 3 for scavengers and
            // leaves any other behaviour unchanged. Starting a fight does nothing here.
            case 203:

                {

                    if (answerNumber == 0)//Give Meds
                    {
                        if (InventoryUI.activeSelf)
                        {
                            RefreshInventoryOfSelectedCharacterGroup(mapGenerator.selectedCharacterGroup);
                        }
                        if (!auxCharacterInEvent.GetComponent<CharacterGroup>().InventoryIsFull())
                        {
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomMedical();
                        }
                        if (!auxCharacterInEvent.GetComponent<CharacterGroup>().InventoryIsFull())
                        {
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomMedical();
                        }


                        if (auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.raider)
                        {
                            auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 4;
                        }
                        if (auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.scavange)
                        {
                            auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 3;
                        }



                    }

                    if (answerNumber == 1)//Start a Fight
                    {
                    }
                }
                break;


            // Fighting sets quest slot 0 to 2, gives military codes, plays the item sound and
            // hides the pending events panel; sparing sets slot 0 to 1. Event 211 repeats this
            // exactly.
            case 210:
                {



                    if (answerNumber == 0)//Fight
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveMilitaryCodes();
                        itemFoundSound.Play();
                        GetQuests()[0] = 2;
                        LocationPendingEventsPanel.SetActive(false);
                    }

                    if (answerNumber == 1)//Spare
                    {

                        GetQuests()[0] = 1;



                    }
                }
                break;
            case 211:
                {


                    if (answerNumber == 0)//Fight
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveMilitaryCodes();
                        itemFoundSound.Play();
                        GetQuests()[0] = 2;
                        LocationPendingEventsPanel.SetActive(false);
                    }

                    if (answerNumber == 1)//Spare
                    {
                        GetQuests()[0] = 1;


                    }
                }
                break;
            // This has the same shape as event 210, but it works on quest slot 8, gives research
            // information and also shows the quest update. Event 213 repeats it.
            case 212:
                {

                    if (answerNumber == 0)//Fight
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveZResearchInformation();
                        itemFoundSound.Play();
                        GetQuests()[8] = 2;
                        LocationPendingEventsPanel.SetActive(false);
                        ShowQuestUpdateInformation();
                    }

                    if (answerNumber == 1)//Spare
                    {

                        GetQuests()[8] = 1;



                    }
                }
                break;
            case 213:
                {

                    if (answerNumber == 0)//Fight
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveZResearchInformation();
                        itemFoundSound.Play();
                        GetQuests()[8] = 2;
                        LocationPendingEventsPanel.SetActive(false);
                        ShowQuestUpdateInformation();
                    }

                    if (answerNumber == 1)//Spare
                    {

                        GetQuests()[8] = 1;


                    }
                }
                break;
            case 214:
                {



                }
                break;
            case 215:
                {



                }
                break;
            case 216:
                {


                }
                break;
            case 217:
                {


                }
                break;
            case 218:
                {


                }
                break;
            case 219:
                {


                }
                break;
            // Quest slot 1 becomes 1 either way. Fighting schedules event 221, and sparing
            // schedules event 224.
            case 220:
                {


                    if (answerNumber == 0)//Fight
                    {

                        GetQuests()[1] = 1;
                        StartCoroutine(SetEventDelayed(221));


                    }

                    if (answerNumber == 1)//Spare
                    {

                        GetQuests()[1] = 1;
                        StartCoroutine(SetEventDelayed(224));



                    }
                }
                break;
            // Both answers are labelled Fight, but answer 0 schedules event 222 and answer 1
            // schedules event 223.
            case 221:
                {

                    if (answerNumber == 0)//Fight
                    {
                        StartCoroutine(SetEventDelayed(222));
                    }
                    if (answerNumber == 1)//Fight
                    {
                        StartCoroutine(SetEventDelayed(223));
                    }
                }
                break;
            // This ignores the answer. It reads mapGenerator.selectedCharacterGroup directly, so a
            // group must be selected when this event resolves. It sets slot 1 to 2 and spawns
            // zombies around the airport point with the arguments 7 and 5.
            case 222:
                {
                    GetQuests()[1] = 2;
                    StartCoroutine(FirstTimeZombieAllIn(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell));
                    mapGenerator.SpawnZombiesAroundAndPointToAttackAndDistance(mapGenerator.GetAirportPoint(), 7, 5);
                    ShowQuestUpdateInformation();
                }
                break;

            // This sets slot 2 to 100 and slot 1 to 3 without checking the answer.
            case 225:
                {
                    GetQuests()[2] = 100;
                    GetQuests()[1] = 3;
                }
                break;
            case 226:
                {



                }
                break;
            case 227:
                {



                }
                break;
            case 228:
                {



                }
                break;
            case 229:
                {



                }
                break;
            // Both answers send every zombie to the airport point. Fighting also sets slot 3 to 3
            // and starts the military ending event with 1; sparing sets slot 3 to 2.
            case 230:
                {

                    if (answerNumber == 0)//Fight
                    {

                        GetQuests()[3] = 3;
                        SetStartMilitaryEndingEvent(1);
                        SetAllZombiesGoTo(mapGenerator.GetAirportPoint());
                    }

                    if (answerNumber == 1)//Spare
                    {
                        GetQuests()[3] = 2;
                        SetAllZombiesGoTo(mapGenerator.GetAirportPoint());



                    }
                }
                break;
            // Investigating matches event 230's fight answer and also spawns a boss brute at the
            // airport. Standing down sets slot 3 to 2 but, unlike event 230's spare answer, leaves
            // the zombies where they are.
            case 231:
                {

                    if (answerNumber == 0)//Investigate Closer
                    {
                        mapGenerator.SpawnZombieBossBrute(mapGenerator.GetAirportPoint());
                        GetQuests()[3] = 3;
                        SetStartMilitaryEndingEvent(1);
                        SetAllZombiesGoTo(mapGenerator.GetAirportPoint());
                    }
                    if (answerNumber == 1)//Stand Down
                    {

                        GetQuests()[3] = 2;


                    }
                }
                break;
            // Opening the doors sets slot 5 to 1 and starts the plane evacuation at the airport
            // location. Standing down sets slot 3 to 4.
            case 232:
                {

                    if (answerNumber == 0)//Open doors
                    {

                        GetQuests()[5] = 1;
                        mapGenerator.GetLocationWithThePoint(mapGenerator.GetAirportPoint()).GetComponent<Location>().SetPlaneEvacuationDeparture();
                        ShowQuestUpdateInformation();
                    }
                    if (answerNumber == 1)//Stand down
                    {

                        GetQuests()[3] = 4;


                    }
                }
                break;
            case 233:
                {



                }
                break;
            case 234:
                {



                }
                break;
            case 235:
                {



                }
                break;
            case 236:
                {



                }
                break;
            case 237:
                {



                }
                break;
            case 238:
                {



                }
                break;
            case 239:
                {



                }
                break;
            // Fighting sets slot 6 to 2 and calls SpendResources with the same six arguments as
            // event 241's payment; sparing sets slot 6 to 1.
            case 240:
            {

                if (answerNumber == 0)//Fight
                {

                    GetQuests()[6] = 2;
                       auxCharacterInEvent.GetComponent<CharacterGroup>().SpendResources(0,5,0,0,5,0);
                       ShowQuestUpdateInformation();

                   }

                   if (answerNumber == 1)//Spare
                   {

                    GetQuests()[6] = 1;



                   }
               }
               break;
            // Paying matches event 240's fight answer, and changing his mind does nothing.
            case 241:
            {

                if (answerNumber == 0)//Pay Him
                {

                    GetQuests()[6] = 2;
                    
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SpendResources(0,5,0,0,5,0);
                    ShowQuestUpdateInformation();



                }
            

                if (answerNumber == 1)//Change his mind
                {

                }
             }
             break;
            // Paying only schedules event 243, which sets slot 6 to 3 when continued; answer 1
            // does nothing.
            case 242:
             {

                if (answerNumber == 0)//Yes Pay
                {

                    StartCoroutine(SetEventDelayed(243));

                }
            

                if (answerNumber == 1)//you have time to think about it
                {

                }
             }
             break;
            case 243:
             {

                if (answerNumber == 0)//continue
                {

                    GetQuests()[6] = 3;
                    ShowQuestUpdateInformation();

                }
             }
             break;
        
            // Continuing sets slot 6 to 4 and slot 7 to 1, starts the civilian ending event with
            // 1, and schedules event 245, whose continue answer does nothing.
            case 244:
             {

                if (answerNumber == 0)//continue
                {
                    GetQuests()[6] = 4;
                    StartCoroutine(SetEventDelayed(245));

                    GetQuests()[7] = 1;
                    SetStartCivilianEndingEvent(1);
                    ShowQuestUpdateInformation();

                }
                if (answerNumber == 1)//change your mind
                {

                }
             }
             break;
             case 245:
             {

                if (answerNumber == 0)//continue
                {

                }
            
             }
             break;
             // Continuing sets slot 6 to 6, starts the chopper departure at the city location and
             // removes the items with ID 1010. Changing your mind sets slot 6 to 5.
             case 246:
            {

                if (answerNumber == 0)//continue
                {

                    GetQuests()[6] = 6;
                    mapGenerator.GetLocationWithThePoint(mapGenerator.GetCityPoint()).GetComponent<Location>().SetChopperDeparture();
                    auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveItemsWithId(1010);
                    ShowQuestUpdateInformation();

                }
                if (answerNumber == 1)//change your mind
                {
                    GetQuests()[6] = 5;
                }
             }
             break;
            default:
                break;

        }
        // The closing steps run for every event number and answer, including those that changed
        // nothing. The location panel is rebuilt only while it is visible.
        if(LocationPanel.activeSelf)
        {
            RefreshLocationExploreAreasAndQuests();
        }
        // Either event group field may be null, so each update is guarded, and both groups are
        // refreshed when both are set.
        if (characterGroupInEvent != null)
        {
            characterGroupInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        }

        if (auxCharacterInEvent != null)
        {
            auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        }
        // The event panel hides only after every effect above has been applied.
        EventPanel.SetActive(false);
        RefreshUICharacterSelected();
        // The save coroutine is started by its string name, so that string must match the
        // coroutine method's name exactly. Because it starts last, the save sees every change made
        // above.
        StartCoroutine("SaveLateGame");
    }
}
