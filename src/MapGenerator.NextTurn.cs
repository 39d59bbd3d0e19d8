/*
 * Ends a game turn as a coroutine. Once no blocking panel is open, it moves player groups that
 * have a destination and runs the NPC turn. It then advances quest counters and works through
 * every player group in shuffled order for hunger, exploring, loot, events, healing and
 * construction. After that it ticks NPC respawning and crafting at each location, advances
 * turnCounter, checks zombie spawns, writes the save through ES2, and finally gives the next-turn
 * button and group actions back. The flags hasToActivateEvent and hasLookedForASpecialItem and the
 * string infoOnEvent are shared by all groups within one call, so the first group to raise an
 * event suppresses several random checks for the groups after it.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using Gamelogic;
using Gamelogic.Grids;
using System.Collections;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public partial class MapGenerator : MonoBehaviour
{

    /// <summary>
    /// Gatekeeping comes first. An open event panel or a lost game only shows a
    /// deal-with-the-event-first message. With the next-turn button's sixth child active, nothing
    /// happens at all. An open question-confirmation or diplomatic-chat panel only shows a
    /// can't-next-turn message. Only when none of these apply does the turn run.
    /// hasFinishPlayerMove is cleared on every call, rejected ones included.
    /// </summary>
    IEnumerator OnNextTurnClick()
    {

        hasFinishPlayerMove = false;
        if (gameManager.EventPanel.activeSelf || HasLose())
        {
            gameManager.SetMessagaDealWithEventFirst();
        }
        else if (!gameManager.Button_NextTurn.transform.GetChild(5).gameObject.activeSelf && !HasLose())
        {
            if (gameManager.QuestionConfirmationPanel.activeSelf || gameManager.DiplomaticChatPanel.activeSelf)
            {
                gameManager.SetMessagaCantNextTurn();
            }
            else
            {
                gameManager.Button_NextTurn.GetComponent<NextTurnColor>().StopBlink();
                gameManager.soundClickSelect.Play();
               
                gameManager.RemoveAllNotifications();
                gameManager.NotificationInfoTooltip.SetActive(false);
                gameManager.AttackDialogPanelChoice.SetActive(false);
                // TakeOffNextTurnButton here is paired with PutOnNextTurnButton after the final
                // frame wait, so the whole turn, saves included, runs between the two calls.
                gameManager.TakeOffNextTurnButton();

                // Dead characters are cleaned up before the player groups are gathered, so every
                // later step of the turn works on the lists as they stand after
                // RemoveDeadCharactersFromLists.
                RemoveItemInInventoryOfDeathCharactersCarryWeight();
                RemoveDeadCharactersFromLists();

                List<GameObject> listOfPlayerGroups = GetListOfPlayerGroups();
                // The shuffle randomizes the order in which groups move and are processed. Because
                // the event flags below are shared across the turn, it also randomizes which group
                // gets the chance to raise the exploring event.
                listOfPlayerGroups.Shuffle();

                // Movement is awaited to completion and followed by a 0.75-second pause before the
                // NPC turn. When no group has a point to go, both are skipped.
                if (HasPlayerSurvivorGroupWithPointToGo(listOfPlayerGroups))
                {
                    yield return StartCoroutine(MovePlayerGroupsWithPointToGo(listOfPlayerGroups));

                    yield return new WaitForSeconds(.75f);
                }


              
                DoNPCTurn();

                // Both flags live for the whole call and are never reset between groups. Once any
                // character raises an event, the exploring event roll, the politician perk, the
                // random exploring message and the radio check are skipped for groups processed
                // afterwards. A found special item skips the perk and the message.
                bool hasToActivateEvent = false;

                bool hasLookedForASpecialItem = false;

                // infoOnEvent takes the form eventId;groupIndex;characterIndex. It is written to
                // the save only when hasToActivateEvent ends up true.
                infoOnEvent = "";

                // Quest slot 2 counts turns while slot 1 equals 2, and stops at 60. Counting from
                // 0, this takes 60 turns. Once the count is 60, a non-exploring character in the
                // player encampment triggers event 225 below.
                if (gameManager.GetQuests()[1] == 2 && gameManager.GetQuests()[2] < 60)
                {
                    gameManager.GetQuests()[2] += 1;
                }

                // Slot 4 counts up only after something else has made it positive, and it stops at
                // maxturnsEvacuationFinal1. The refuel bar shows it as a fraction of
                // GetMaxTurnsEvacuationFInal1(). The first spawn test reduces to a count of 2, and
                // the second to half the maximum. With a maximum of 10, zombies come at counts 2
                // and 5. With a maximum of 4 or 5, both tests hit 2, so the airport gets two
                // spawns in the same turn.
                if (gameManager.GetQuests()[4] > 0 && gameManager.GetQuests()[4] < maxturnsEvacuationFinal1)
                {
                    gameManager.GetQuests()[4]++;
                    gameManager.RefuelPanel.transform.GetChild(2).GetComponent<Image>().fillAmount = gameManager.GetQuests()[4] / GetMaxTurnsEvacuationFInal1();
                    if (gameManager.GetQuests()[4] == (int)GetMaxTurnsEvacuationFInal1() - (int)GetMaxTurnsEvacuationFInal1() + 2)
                    {
                        SpawnZombiesAroundAndPointToAttackAndDistance(GetAirportPoint(), 7, 3);
                    }

                    if (gameManager.GetQuests()[4] == (int)GetMaxTurnsEvacuationFInal1() / 2)
                    {
                        SpawnZombiesAroundAndPointToAttackAndDistance(GetAirportPoint(),7,3);
                    }
                }

                // This uses the same scheme as slot 4, but with slot 7, maxturnsEvacuationFinal2
                // and the city point. Both counters write the same refuel bar, so when both run in
                // one turn, this later write is the one shown.
                if (gameManager.GetQuests()[7] > 0 && gameManager.GetQuests()[7] < maxturnsEvacuationFinal2)
                {
                    gameManager.GetQuests()[7]++;
                    gameManager.RefuelPanel.transform.GetChild(2).GetComponent<Image>().fillAmount = gameManager.GetQuests()[7] / GetMaxTurnsEvacuationFInal2();
                    if (gameManager.GetQuests()[7] == (int)GetMaxTurnsEvacuationFInal2() - (int)GetMaxTurnsEvacuationFInal2() + 2)
                    {
                        SpawnZombiesAroundAndPointToAttackAndDistance(GetCityPoint(), 7, 3);
                    }

                    if (gameManager.GetQuests()[7] == (int)GetMaxTurnsEvacuationFInal2() / 2)
                    {
                        SpawnZombiesAroundAndPointToAttackAndDistance(GetCityPoint(), 7, 3);
                    }
                }
                for (int i = 0; i < listOfPlayerGroups.Count; i++)
                {
                    // alreadyShowSurroundedMessage is reset for each group and only guards the
                    // inventory-full message further down, so that message appears at most once
                    // per group per turn.
                    bool alreadyShowSurroundedMessage = false;

                    // The surrounded achievement is checked only for controllable survivor groups.
                    if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor && listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsControllable)
                    {
                        if (IsSurvivorGroupSurroundedWithZombies(listOfPlayerGroups[i]))
                        {
                            gameManager.GetComponent<SteamAchievements>().SetUnlockAchievement("surrounded");

                        }
                    }

                    // A chopping group collects wood only while its inventory is not full.
                    // Otherwise the player gets a message, and isChoppingWood is left unchanged.
                    if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().isChoppingWood && !listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().CollectWoodAccordingToNumberOfCharacters();
                    }
                    else if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().isChoppingWood && listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        gameManager.SetMessageCantCollectWoodInventoryIsFull();
                    }   
                    // Feeding, work XP and hunger are handled for every character before the
                    // exploring branch. Hunger rises only for living characters and is scaled by
                    // the game difficulty.
                    for (int j = 0; j < listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().Count; j++)
                    {
                        if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].hasAutoFeed)
                        {
                            listOfPlayerGroups[i].GetComponent<CharacterGroup>().CheckIfPersonNeedsToBeFeed(j);
                        }
                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].UpdateCharactersXPofWork();
                        if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth > 0)
                        {
                            listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].IncreaseHunger(gameManager.GetGameDifficulty());
                        }

                        // The exploring branch is taken only for a living character whose job is
                        // exploring, whose zone is not -1 and whose group stands on a location.
                        // Every other character goes to the quest checks in the else branch.
                        if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetCurrentLocationZoneExploring() != -1 && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentJob == CharacterStats.Job.exploring && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth > 0 && HasAnyLocation(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell))
                        {
                            // The explored count for the character's zone is raised before
                            // IsAlreadyExplored is asked, so that check sees the state including
                            // this turn's progress.
                            GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().IncreaseExploredAreas(listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetLocationZoneType());
                            if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].IsAExploringLocationArea())
                            {
                                bool location_zone_already_explored = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().IsAlreadyExplored(listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetLocationZoneType());
                                if (location_zone_already_explored)
                                {
                                    gameManager.SetMessageCharacterAlreadyExplored(listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j]);
                                    // This continue, like the one in the else of
                                    // IsAExploringLocationArea, skips the rest of this character's
                                    // iteration, including the politician perk check at the end of
                                    // the loop.
                                    continue;
                                }

                                // The loot chance is TotalLootingOdd plus 10 with perk 3. It is
                                // compared with Random.Range(0, 100), which returns 0 to 99. Since
                                // the test is <=, an odd of 20 succeeds on 21 of the 100 values,
                                // and an odd of 99 or more always succeeds, unless the inventory
                                // is full.
                                int extraOdd = listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].TotalLootingOdd();
                                if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetPerkList().Contains(3))
                                {
                                    extraOdd = extraOdd + 10;
                                }
                                if (UnityEngine.Random.Range(0, 100) <= extraOdd && !listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull() && !location_zone_already_explored)
                                {

                                    listOfPlayerGroups[i].GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(j);
                                    hasLookedForASpecialItem = true;

                                }


                                else
                                {

                                    // Range(0, 200) yields 0 to 199, so hitting one of the three
                                    // listed values is a 3-in-200 chance.
                                    int eventNumber = UnityEngine.Random.Range(0, 200);


                                    // The event also needs no event raised yet this turn, a
                                    // non-full inventory, and the character in a possible event
                                    // location. turnCounter + 1 must also not be a multiple of
                                    // turnToSpawnBossBrute: with 10, turns where turnCounter is 9,
                                    // 19 or 29 are excluded. Because || binds looser than &&,
                                    // testForEvents alone takes this branch regardless of all
                                    // those conditions.
                                    if ((eventNumber == 123 || eventNumber == 111 || eventNumber == 73) && !hasToActivateEvent && !listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull() && (((turnCounter + 1) % turnToSpawnBossBrute) != 0) && listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsCharacterInPossibleEventLocations(j) || testForEvents)
                                    {
                                        // At or above the survivor limit, the event comes from a
                                        // list rebuilt by SetPossibleEventsWithMaxCharLimit. Its
                                        // first entry is used and is not removed.
                                        if (GetTotalNumberOfPlayerSurvivors() >= gameManager.GetCharacterMaxLimit() && !hasToActivateEvent)
                                        {
                                            SetPossibleEventsWithMaxCharLimit();
                                            hasToActivateEvent = true;
                                            gameManager.SetGameEvent(possibleEventsMaxCharLimitHappenExploring[0], listOfPlayerGroups[i], j);
                                            infoOnEvent = possibleEventsMaxCharLimitHappenExploring[0]+";"+GetIndexOfCharacterGroup(listOfPlayerGroups[i]) + ";"+j;
                                            // The CameraRTS target is moved to 60 units above the
                                            // location's position. Every event raised in this
                                            // method uses the same offset.
                                            Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                                        }
                                        else
                                        {
                                            // Below the limit, exploring events are consumed in
                                            // order. The list is refilled only when empty, its
                                            // first entry is raised and then removed, so the next
                                            // exploring event comes from the following entry.
                                            hasToActivateEvent = true;
                                            if (possibleEventsToHappenExploring.Count == 0)
                                            {
                                                SetPossibleEvents();
                                            }
                                            gameManager.SetGameEvent(possibleEventsToHappenExploring[0], listOfPlayerGroups[i], j);
                                            infoOnEvent = possibleEventsToHappenExploring[0] + ";" + GetIndexOfCharacterGroup(listOfPlayerGroups[i]) + ";" + j;
                                            possibleEventsToHappenExploring.RemoveAt(0);
                                            Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                                        }
                                    }
                                    else if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull())
                                    {
                                        // A full inventory ends this character's roll with only
                                        // the message, shown once for the group.
                                        if (!alreadyShowSurroundedMessage)
                                        {
                                            alreadyShowSurroundedMessage = true;
                                            gameManager.SetMessageInventoryIsFull();
                                        }

                                    }
                                    else
                                    {
                                        // These quest events are independent checks, gated by
                                        // their quest slot being 0 and by the location's explored
                                        // values. The military base needs its two explored values
                                        // to sum to at least 15, for example 10 and 5. They do not
                                        // look at hasToActivateEvent, so across characters more
                                        // than one can fire in a turn, and the last match sets
                                        // infoOnEvent.
                                        if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsCharacterExploringMilitaryBase(j) && gameManager.GetQuests()[0] == 0 && GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetLocation1ExploredValue() + GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetLocation2ExploredValue() >= 15)
                                        {
                                            hasToActivateEvent = true;
                                            gameManager.SetGameEvent(210, listOfPlayerGroups[i], j);
                                            infoOnEvent = 210 + ";" + GetIndexOfCharacterGroup(listOfPlayerGroups[i]) + ";" + j;
                                            Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);

                                        }
                                        // The city event needs only the second explored value to
                                        // reach 5. It also shows the quest update.
                                        if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsCharacterExploringCity(j) && gameManager.GetQuests()[6] == 0 && GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetLocation2ExploredValue() >= 5)
                                        {
                                            hasToActivateEvent = true;
                                            gameManager.SetGameEvent(240, listOfPlayerGroups[i], j);
                                            infoOnEvent = 240 + ";" + GetIndexOfCharacterGroup(listOfPlayerGroups[i]) + ";" + j;
                                            Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                                            gameManager.ShowQuestUpdateInformation();
                                        }
                                        // The research centre event needs the first explored value
                                        // alone to reach 15.
                                        if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsCharacterExploringResearchCenter(j) && gameManager.GetQuests()[8] == 0 && GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetLocation1ExploredValue() >= 15)
                                        {
                                            hasToActivateEvent = true;
                                            gameManager.SetGameEvent(212, listOfPlayerGroups[i], j);
                                            infoOnEvent = 212 + ";" + GetIndexOfCharacterGroup(listOfPlayerGroups[i]) + ";" + j;
                                            Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);

                                        }
                                    }
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Non-exploring characters drive the quest endings. Event 225 fires in
                            // the encampment once slot 2 has reached 60. Event 232 fires at the
                            // airport once slot 4 reached maxturnsEvacuationFinal1 while slot 5 is
                            // still 0. The chopper arrives in the city once slot 7 reached
                            // maxturnsEvacuationFinal2 while slot 6 is 4. The chopper case raises
                            // no event and leaves hasToActivateEvent unchanged.
                            if (gameManager.GetQuests()[2] == 60 && IsInLocationPlayerEncampment(listOfPlayerGroups[i]))
                            {
                                hasToActivateEvent = true;
                                gameManager.SetGameEvent(225, listOfPlayerGroups[i], j);
                                infoOnEvent = 225 + ";" + GetIndexOfCharacterGroup(listOfPlayerGroups[i]) + ";" + j;
                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                            }

                            if (gameManager.GetQuests()[5] == 0 && gameManager.GetQuests()[4] >= maxturnsEvacuationFinal1 && IsInLocationAirport(listOfPlayerGroups[i]))
                            {
                                gameManager.RefuelPanel.SetActive(false);
                                hasToActivateEvent = true;
                                gameManager.SetGameEvent(232, listOfPlayerGroups[i], j);
                                infoOnEvent=232+";"+GetIndexOfCharacterGroup(listOfPlayerGroups[i])+";"+j;
                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                            }

                            if (gameManager.GetQuests()[6] == 4 && gameManager.GetQuests()[7] >= maxturnsEvacuationFinal2 && IsInLocationCity(listOfPlayerGroups[i]))
                            {
                                gameManager.ShowQuestUpdateInformation();
                                gameManager.RefuelPanel.SetActive(false);
                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                                GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().SetChopperArrive();
                            }
                        }

                        // Perk 61 ticks only for the currently selected group, on quiet turns with
                        // no event, no special item, no adjacent zombie and a living character.
                        // politicianAbility drops by one per such turn. At 0 the politician eats
                        // and the counter restarts at Random.Range(300, 350), which is 300 to 349.
                        if (!hasToActivateEvent && !hasLookedForASpecialItem && !HasAnyZombieCharacterNextTo(listOfPlayerGroups[i]) && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetPerkList().Contains(61) && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth > 0 && selectedCharacterGroup != null && selectedCharacterGroup.Equals(listOfPlayerGroups[i]))
                        {
                            if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].politicianAbility > 0)
                            {
                                listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].politicianAbility = listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].politicianAbility - 1;
                            }
                            else
                            {
                                listOfPlayerGroups[i].GetComponent<CharacterGroup>().MakePoliticianEat(j);
                                listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].politicianAbility = UnityEngine.Random.Range(300, 350);
                            }
                        }
                    }

                   



                    // Random.Range(0, 23) yields 0 to 22, so a quiet group with no adjacent zombie
                    // gets the exploring message with a 1-in-23 chance.
                    if (!hasToActivateEvent && !hasLookedForASpecialItem && !HasAnyZombieCharacterNextTo(listOfPlayerGroups[i]) && UnityEngine.Random.Range(0, 23) == 7)
                    {
                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().SetRandomExploringMessageEvent();

                    }

                    if (IsPointPlayerEncampment(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell))
                    {
                        // The radio roll needs the radio on, no event yet this turn and not the
                        // excluded boss turn described above; alternatively, isTestForPlaneEvent
                        // alone is enough. Values 2, 3 or 4 out of 0 to 99 give a 3% plane
                        // emergency, which can happen only once because alreadyPlaneEmergencyRadio
                        // then stays set. A value of 0 gives a 1% event 20, only while below the
                        // survivor limit. Neither event sets hasToActivateEvent or infoOnEvent.
                        if (GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().isRadioOn && !hasToActivateEvent && (((turnCounter + 1) % turnToSpawnBossBrute) != 0) || isTestForPlaneEvent)
                        {
                            int planeEvent = UnityEngine.Random.Range(0, 100);
                            if ((planeEvent == 2 || planeEvent == 3 || planeEvent == 4) && !alreadyPlaneEmergencyRadio || isTestForPlaneEvent)
                            {
                                alreadyPlaneEmergencyRadio = true;
                                gameManager.SetGameEvent(100, listOfPlayerGroups[i], 0);
                                // The timer starts at 5 and is already decremented in this same
                                // call further down, so the crash comes four turns later. It goes
                                // to 4 now, then 3, 2, 1 and 0 on the following turns, and
                                // SetPlaneCrash runs when it reaches 0.
                                planePlaneCrashTimer = 5;

                            }
                            else if ((planeEvent < 1 && GetTotalNumberOfPlayerSurvivors() < gameManager.GetCharacterMaxLimit()))
                            {
                                gameManager.SetGameEvent(20, listOfPlayerGroups[i], 0);

                            }
                        }
                    }

                    // Healing needs the player encampment, building 8 and a location not under
                    // attack, and applies only to living resting characters. At a recovering level
                    // of 1 or below, the character gains 1 HP and the level is reset. Above 1, the
                    // level is raised once, or twice with concrete houses.
                    if (IsInLocationPlayerEncampment(listOfPlayerGroups[i]))
                    {

                        if (!GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().isUnderAttack())
                        {
                            if (GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetHasThisBuilding(8))
                            {
                                for (int j = 0; j < listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().Count; j++)
                                {
                                    if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth > 0 && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetRecoveringLevel() <= 1 && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentJob == CharacterStats.Job.resting)
                                    {

                                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().RestoreHP(j, 1);
                                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].ResetRecoveryLevel();


                                    }
                                    else
                                    {
                                        if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth > 0 && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentJob == CharacterStats.Job.resting)
                                        {
                                            listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].IncreaseRecoveringLevel();
                                            if (GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetHasConcreteHouses())
                                            {
                                                listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].IncreaseRecoveringLevel();
                                            }

                                        }
                                    }

                                }
                            }
                        }
                    }

                    // Each encampment building index with builders in this group loses one unit of
                    // remaining work per builder per turn, or all of it with hasInstantBuilding.
                    // This happens only while the location marks that building as in progress with
                    // the value 1. For example, 100 work with 3 builders goes 97, 94 and so on,
                    // and finishes after 34 turns.
                    for (int j = 0; j < gameManager.EncampmentBuildings.Length; j++)
                    {
                        int charactersConstructing = listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetNumberOfCharactersBuildBuilding(j);
                        if (charactersConstructing > 0)
                        {
                            PointyHexPoint currentCharPos = listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell;
                            int workLeftToBuild = GetLocationWithThePoint(currentCharPos).GetComponent<Location>().GetCurrentTimesBuildings(j);
                            if (GetLocationWithThePoint(currentCharPos).GetComponent<Location>().GetIsBuildingThisBuilding(j) == 1)
                            {
                                if (hasInstantBuilding)
                                {
                                    GetLocationWithThePoint(currentCharPos).GetComponent<Location>().SetCurrentTimesBuildings(j, 0);

                                }
                                else
                                {
                                    GetLocationWithThePoint(currentCharPos).GetComponent<Location>().SetCurrentTimesBuildings(j, workLeftToBuild - charactersConstructing);
                                }
                            }

                            // Completion is checked even when the in-progress flag is not 1. On
                            // completion, the remaining work is set back to 100, the in-progress
                            // flag is cleared, the building is granted and
                            // RemoveAnyCharacterFromThisJob runs for the group. Index 14 also
                            // shows a quest update, and owning both buildings 3 and 4 unlocks the
                            // walled achievement.
                            if (GetLocationWithThePoint(currentCharPos).GetComponent<Location>().GetCurrentTimesBuildings(j) <= 0)
                            {
                                GetLocationWithThePoint(currentCharPos).GetComponent<Location>().SetCurrentTimesBuildings(j, 100);
                                GetLocationWithThePoint(currentCharPos).GetComponent<Location>().SetIsBuildingThisBuilding(j, 0);
                                GetLocationWithThePoint(currentCharPos).GetComponent<Location>().SetHasThisBuilding(j, true);
                                GetLocationWithThePoint(currentCharPos).GetComponent<Location>().RefreshEncampmentBuildings();
                                if (j == 14)
                                {
                                    gameManager.ShowQuestUpdateInformation();
                                }
                                RemoveAnyCharacterFromThisJob(listOfPlayerGroups[i], j);
                                gameManager.SetMessageBuildingCompleted(j);
                                gameManager.SetNotificationConstructionComplete(GetLocationWithThePoint(currentCharPos));

                                if (GetLocationWithThePoint(currentCharPos).GetComponent<Location>().GetHasThisBuilding(3) && GetLocationWithThePoint(currentCharPos).GetComponent<Location>().GetHasThisBuilding(4))
                                {
                                    gameManager.GetComponent<SteamAchievements>().SetUnlockAchievement("walled");
                                   
                                }
                                GetLocationWithThePoint(currentCharPos).GetComponent<Location>().constructionEffect.SetActive(true);

                            }
                        }
                    }

                    // Open encampment panels are refreshed after each group, so they show the
                    // construction progress made so far in this turn.
                    if (gameManager.EncampmentManagerPanel.activeSelf)
                    {
                        if (gameManager.EncampmentAssignWorkersBuild.activeSelf)
                        {
                            gameManager.RefreshEncampmentAssignToBuildPanel();
                        }
                        if (gameManager.EncampmentTrainStatPanel.activeSelf)
                        {
                            gameManager.RefreshEncampmentTrainStatPanel();
                        }
                        gameManager.RefreshEncampmentManager(true);
                    }
                }


                // This location pass runs after all groups. A type 9 location whose associated
                // group ID has no NPC survivor group counts turns. It respawns that group when the
                // counter is already 5: starting from 0, that means five increments and then a
                // spawn on the sixth qualifying turn, after which the counter restarts at 0.
                for (int j = 0; j < listOfLocations.Count; j++)
                {
                    if (listOfLocations[j].GetComponent<Location>().GetTypeOfLocation() == 9 && !HasNPCSurvivorWithThisID(listOfLocations[j].GetComponent<Location>().GetGroupNameAndFlagIDAssociated()))
                    {

                        if (listOfLocations[j].GetComponent<Location>().spawnNewGroupCounter >= 5)
                        {
                            listOfLocations[j].GetComponent<Location>().spawnNewGroupCounter = 0;

                            SpawnNPCGroupAccordingToGroupID(listOfLocations[j].GetComponent<Location>().myPointyHexPoint, listOfLocations[j].GetComponent<Location>().GetGroupNameAndFlagIDAssociated());
                        }
                        else
                        {
                            listOfLocations[j].GetComponent<Location>().spawnNewGroupCounter++;

                        }
                    }
                    // For type 5 locations, the crafter count at that point is passed to
                    // SetCurrentTimeToFinishCrafting, and a remaining time of 0 or less counts as
                    // finished. With auto-craft on and enough resources, the finished item is
                    // started again. Otherwise the item is cleared and the group there loses its
                    // crafting jobs, with a message when auto-craft stopped for lack of resources.
                    if (listOfLocations[j].GetComponent<Location>().GetTypeOfLocation() == 5)
                    {
                        if (listOfLocations[j].GetComponent<Location>().GetItemBeingCrafted() != null)
                        {
                            listOfLocations[j].GetComponent<Location>().SetCurrentTimeToFinishCrafting(GetTotalCraftersWorkingHere(listOfLocations[j].GetComponent<Location>().myPointyHexPoint));
                            if (listOfLocations[j].GetComponent<Location>().GetCurrentTimeToFinishCrafting() <= 0)
                            {
                                listOfLocations[j].GetComponent<Location>().AddToInventoryItemBeingCrafted();
                                gameManager.SetNotificationItemCraft(listOfLocations[j].GetComponent<Location>().GetItemBeingCrafted(), listOfLocations[j]);
                                bool hasResourcesToMake = gameManager.CanCraftItemWithCost(listOfLocations[j].GetComponent<Location>().GetItemBeingCrafted());


                                if (listOfLocations[j].GetComponent<Location>().isAutoCraftOn && hasResourcesToMake)
                                {
                                    gameManager.CraftPreviousItem(listOfLocations[j].GetComponent<Location>().GetItemBeingCrafted());
                                }
                                else
                                {
                                    if (listOfLocations[j].GetComponent<Location>().isAutoCraftOn && !hasResourcesToMake)
                                    {
                                        gameManager.SetMessageCantContinueCrafting();
                                    }
                                    listOfLocations[j].GetComponent<Location>().SetItemBeingCrafted(null);
                                    ReturnCharacterGroupIn(listOfLocations[j].GetComponent<Location>().myPointyHexPoint).GetComponent<CharacterGroup>().RemoveAllCraftingJob();

                                }
                            }
                            if (gameManager.EncampmentArmouryPanel.activeSelf && gameManager.EncampmentManagerPanel.activeSelf)
                            {
                                gameManager.RefreshArmouryPanel();
                            }
                        }
                        // Medicine has no auto-craft. A finished one is added straight to the
                        // location's inventory list, cleared, and the group's med-crafting jobs
                        // are removed. Item 6011 unlocks the craft_z achievement. The lab panel
                        // refresh is gated on the armoury and manager panels being open.
                        if (listOfLocations[j].GetComponent<Location>().GetMedBeingCrafted() != null)
                        {
                            listOfLocations[j].GetComponent<Location>().SetCurrentTimeToFinishCraftingMed(GetTotalCraftersMedWorkingHere(listOfLocations[j].GetComponent<Location>().myPointyHexPoint));
                            if (listOfLocations[j].GetComponent<Location>().GetCurrentTimeToFinishMed() <= 0)
                            {
                                if (listOfLocations[j].GetComponent<Location>().GetMedBeingCrafted().GetItemID() == 6011)
                                {
                                    gameManager.GetComponent<SteamAchievements>().SetUnlockAchievement("craft_z");

                                }
                                listOfLocations[j].GetComponent<Location>().GetItemsInInventory().Add(listOfLocations[j].GetComponent<Location>().GetMedBeingCrafted());
                                gameManager.SetNotificationItemCraft(listOfLocations[j].GetComponent<Location>().GetMedBeingCrafted(), listOfLocations[j]);
                                listOfLocations[j].GetComponent<Location>().SetMedBeingCrafted(null);
                                ReturnCharacterGroupIn(listOfLocations[j].GetComponent<Location>().myPointyHexPoint).GetComponent<CharacterGroup>().RemoveAllCraftingMedJob();

                            }
                            if (gameManager.EncampmentArmouryPanel.activeSelf && gameManager.EncampmentManagerPanel.activeSelf)
                            {
                                gameManager.RefreshLabPanel();
                            }
                        }
                    }
                }


                // Temp locations refresh once per turn, before the open panels are redrawn.
                for (int j = 0; j < listOfTempLocations.Count; j++)
                {
                    listOfTempLocations[j].GetComponent<TempLocation>().RefreshTempLocation();

                }

                if (gameManager.LocationPanel.activeSelf)
                {
                    gameManager.RefreshLocationPanel();
                }

                if (gameManager.InventoryUI.activeSelf)
                {
                    gameManager.OnClick_OpenInventory(false);

                }

                if (gameManager.EncampmentExtensionManager.activeSelf)
                {
                    gameManager.RefreshEncampmentExtensionManager();
                }
                if (gameManager.EncampmentManagerPanel.activeSelf && gameManager.EncampmentStorageStuffHolder.activeSelf)
                {
                    gameManager.RefreshEncampmentStorageHolder();
                }
                // Rain and character stats are updated before the turn counter advances.
                CheckForRain();
                RefreshCharacterStats();

                // The crash timer runs only after the plane emergency has happened. Setting it to
                // -1 after the crash stops the >= 0 decrement, so SetPlaneCrash runs a single
                // time.
                if(alreadyPlaneEmergencyRadio)
                {
                    if(planePlaneCrashTimer >=0)
                    {
                        planePlaneCrashTimer = planePlaneCrashTimer - 1;
                    }

                    if (planePlaneCrashTimer == 0)
                    {
                        planePlaneCrashTimer = -1;
                        SetPlaneCrash();
                        
                    }
                }

                // turnCounter is advanced before CheckForZombieSpawn and before the saves, so both
                // see the new turn number. The turnCounter + 1 tests above refer to this same new
                // value.
                turnCounter++;
                gameManager.RefreshTurnCounter(turnCounter);

                CheckForZombieSpawn();

                for (int i = 0; i < listOfPlayerGroups.Count; i++)
                {
                    // Action points are reset for every player group before the state is saved.
                    listOfPlayerGroups[i].GetComponent<CharacterGroup>().ResetActionPoints();
                }

                // The has-saved-game flag goes to settings.txt, and everything else goes to
                // savegame.txt under separate tags. The two plane flags are written only when
                // true, so this method never writes false to them, while the crash timer is
                // written on every processed turn.
                ES2.Save<bool>(true, "settings.txt?tag=hasSavedGame");
                
                if (alreadyPlaneEmergencyRadio)
                {
                    ES2.Save<bool>(alreadyPlaneEmergencyRadio, "savegame.txt?tag=alreadyPlaneEmergencyRadio");
                }

                if (alreadyPlaneCrashEvent)
                {
                    ES2.Save<bool>(alreadyPlaneCrashEvent, "savegame.txt?tag=alreadyPlaneCrashEvent");
                }

                ES2.Save<int>(planePlaneCrashTimer, "savegame.txt?tag=planePlaneCrashTimer");

                SaveRainState();
                SaveQuests();
                // Whole tiles are saved on the first two turns, so a save after the first turn already
                // holds every tile; later turns save only the tiles that change.
                if(turnCounter <= 2)
                {
                    SaveTileObjects();
                }
                
                SaveListOfCharacters();
                SaveLocationsAndTempObjectsObjects();
                SaveGameInfo();
                // A raised event stores its infoOnEvent string. A supply crate can appear only on
                // turns without an event, with a 1-in-150 chance (value 23 of 0 to 149), when
                // plane drops are allowed and fewer than 2 supplies are active.
                if (hasToActivateEvent)
                {

                    ES2.Save<string>(infoOnEvent, "savegame.txt?tag=currentEventInfo");

                }
                else
                {
                    if (UnityEngine.Random.Range(0, 150) == 23 && gameManager.CanPlaneDrops() && currentSuppliesActive < 2)
                    {
                        GenerateSupplyCrate();

                    }
                }
                // Waits a number of frames derived from the groups and move time before the button
                // and group actions come back.
                yield return WaitNumberOfFramesAccordingToGroupsAndTimeMove();

                gameManager.PutOnNextTurnButton();
                // AllowCanAction is given back to every group only after the saves and the wait.
                for (int i = 0; i < listOfPlayerGroups.Count; i++)
                {
                    listOfPlayerGroups[i].GetComponent<CharacterGroup>().AllowCanAction();

                }

                // Talk events use only the selected group, and only when it is a survivor group. A
                // philosopher in the encampment with no adjacent zombie speaks with a 1-in-40
                // chance and calls SetMorale(1). A politician speaks with a 1-in-60 chance
                // wherever no zombie is adjacent. Random talk in the encampment has a 1-in-50
                // chance. Each is rolled independently.
                if (selectedCharacterGroup != null && selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
                {
                    if (selectedCharacterGroup.GetComponent<CharacterGroup>().HasPhilosopher() && IsCurrentPositionPlayerEncampment(selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell) && !HasAnyZombieCharacterNextTo(selectedCharacterGroup) && UnityEngine.Random.Range(0, 40) == 0)
                    {
                        int philosopherPos = selectedCharacterGroup.GetComponent<CharacterGroup>().GetPhilosopherPos();
                        gameManager.SetPhilosoferSpeech(philosopherPos);
                        selectedCharacterGroup.GetComponent<CharacterGroup>().SetMorale(1);
                    }

                    if (selectedCharacterGroup.GetComponent<CharacterGroup>().HasPolitician() && !HasAnyZombieCharacterNextTo(selectedCharacterGroup) && UnityEngine.Random.Range(0, 60) == 0)
                    {
                        int politicianPos = selectedCharacterGroup.GetComponent<CharacterGroup>().GetPoliticianPos();
                        gameManager.SetPoliticianSpeech(politicianPos);
                    }

                    if (IsCurrentPositionPlayerEncampment(selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell) && !HasAnyZombieCharacterNextTo(selectedCharacterGroup) && UnityEngine.Random.Range(0, 50) == 0)
                    {
                        gameManager.SetCharacterRandomTalk();
                    }
                    // Portraits, group info and the stats panel are refreshed last, so they show
                    // the state after all of this turn's changes.
                    selectedCharacterGroup.GetComponent<CharacterGroup>().SetHitEffectOnPortraitsOfCharacters();
                    gameManager.ShowAndRefreshCharacterGroupInfo(selectedCharacterGroup);
                    if (gameManager.characterStatsPanel.activeSelf)
                    {
                        gameManager.RefreshCharacterStats();
                    }
                }
            }
        }
    }
}
