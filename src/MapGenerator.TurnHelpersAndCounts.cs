/*
 * Turn-time helpers for the map. Most of them scan the shared listOfCharacterGroups and filter
 * groups by faction, IsControllable, activity or behavior, so they can count survivors and
 * crafters, find player groups, and check whether the player has lost. CheckForZombieSpawn uses
 * those counts, together with turnCounter and the GameManager spawn rate and difficulty, to decide
 * which hordes, NPC camps and boss events to create. Other members update enemy visibility from
 * player line of sight, toggle the grid and fog on every child cell, and send zombies toward a
 * point. The save methods write tiles, locations, active groups, quests, rain and camera state as
 * tagged entries in savegame.txt, and CheckForLoadGameCurrentEvent reads one event entry back and
 * reselects its group.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Gamelogic;
using Gamelogic.Grids;

public partial class MapGenerator : MonoBehaviour
{
    /// <summary>
    /// Yields one frame more than the number of active groups. With 3 active groups the loop sees
    /// counter as 3, 2, 1 and 0, so the caller waits 4 frames. With no active groups it still waits
    /// 1 frame.
    /// </summary>
    private IEnumerator WaitNumberOfFramesAccordingToGroupsAndTimeMove()
    {
        int counter = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
                counter++;
        while (counter >= 0)
        {
            counter--;
            yield return null;
        }

    }

    /// <summary>
    /// For each player group, looks at every cell within that group's line-of-sight range, where
    /// each step costs 1. A cell counts if the raycast between the two cells passes, or if the cell
    /// is adjacent to the group or is the group's own cell. Any non-controllable group in that cell
    /// that is not of the survivor faction is marked in sight. It is then set alarmed or not
    /// alarmed depending on a second line-of-sight or neighbour test against the player group
    /// itself.
    /// </summary>
    public void SetInSightGroupsOfPlayers(List<GameObject> listOfPlayerGroups)
    {
        for (int i = 0; i < listOfPlayerGroups.Count; i++)
        {
            foreach (PointyHexPoint p in grid.GetPointsInRange(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell, cp => true, (p1, p2) => 1, listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetPlayerLineOfSight()))
            {
                if (CheckIfCellCanBeTargetUsingRaycast(grid[listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell].gameObject, grid[p].gameObject) ||
                    p.DistanceFrom(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell) <= 1)
                {
                    if (HasAnyCharacterGroup(p))
                    {
                        GameObject charGroup = ReturnCharacterGroupIn(p);
                        // Player-controlled groups and survivor-faction groups are skipped, so
                        // only enemies and NPCs can be revealed or alarmed.
                        if (!charGroup.GetComponent<CharacterGroup>().IsControllable && charGroup.GetComponent<CharacterGroup>().SupportFaction != CharacterGroup.Faction.survivor)
                        {
                            charGroup.GetComponent<CharacterGroup>().InSight();
                            if (IsInLineOfSight(listOfPlayerGroups[i], charGroup) || PointIsNeighbour(listOfPlayerGroups[i], charGroup.GetComponent<CharacterGroup>().currentPositionCell))
                                charGroup.GetComponent<CharacterGroup>().ZombieAlarmed(true);
                            else
                                charGroup.GetComponent<CharacterGroup>().ZombieAlarmed(false);
                        }

                    }

                }
            }

        }
    }

    /// <summary>
    /// Counts characters whose job is crafting, across every group standing on thisPoint. A
    /// character with perk 12 adds 2 instead of 1. Example: two crafters, one of them with perk 12,
    /// give 3. Jobs other than crafting add nothing, even when the character has the perk.
    /// </summary>
    public int GetTotalCraftersWorkingHere(PointyHexPoint thisPoint)
    {
        int numbOfCraftersHere = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell.Equals(thisPoint))
            {
                List<CharacterStats> listOfCharStats = listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters();
                foreach (CharacterStats charStats in listOfCharStats)
                {
                    if (charStats.currentJob == CharacterStats.Job.crafting)
                    {
                        numbOfCraftersHere++;
                        if (charStats.GetPerkList().Contains(12))
                            numbOfCraftersHere++; //engineer perk extra bonus
                    }

                }


            }
        }

        return numbOfCraftersHere;
    }

    /// <summary>
    /// Same tally as GetTotalCraftersWorkingHere, but it counts the producing job instead of
    /// crafting. Perk 12 again doubles that character's contribution, so three producers with one
    /// perk holder give 4.
    /// </summary>
    public int GetTotalCraftersMedWorkingHere(PointyHexPoint thisPoint)
    {
        int numbOfCraftersHere = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionCell.Equals(thisPoint))
            {
                List<CharacterStats> listOfCharStats = listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters();
                foreach (CharacterStats charStats in listOfCharStats)
                {
                    if (charStats.currentJob == CharacterStats.Job.producing)
                    {
                        numbOfCraftersHere++;
                        if (charStats.GetPerkList().Contains(12))
                            numbOfCraftersHere++; //engineer perk extra bonus
                    }
                }


            }
        }

        return numbOfCraftersHere;
    }

    /// <summary>
    /// Sums the character list sizes of controllable survivor groups. Unlike
    /// GetTotalNumberOfPlayerGroups, it does not check the alive count, so a group whose list still
    /// holds characters adds them all.
    /// </summary>
    public int GetTotalNumberOfPlayerSurvivors()
    {
        int numbOfSurvs = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor && listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable)
            {
                numbOfSurvs += listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().Count;
            }
        }
        return numbOfSurvs;
    }

    /// <summary>
    /// Counts controllable survivor groups that have at least one living character. It uses the
    /// same filter as ReturnListOfPlayerCharacterGroups, so the two always agree on which groups
    /// count.
    /// </summary>
    public int GetTotalNumberOfPlayerGroups()
    {
        int numbOfSurvGroups = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor && listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable
                                && listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetNumberOfAliveCharacters() > 0)
            {
                numbOfSurvGroups++;
            }
        }
        return numbOfSurvGroups;
    }

    /// <summary>
    /// Counts locations whose type value is 9. CheckForZombieSpawn compares this count with the
    /// GameManager maximum before it generates another hostile survivor camp.
    /// </summary>
    public int GetNumberOfNPCCamps()
    {
        int numbOfNPCcamps = 0;
        for (int i = 0; i < listOfLocations.Count; i++)
        {
            if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == 9)
                numbOfNPCcamps++;
        }
        return numbOfNPCcamps;
    }

    /// <summary>
    /// Builds a new list on each call. Callers can change it without touching
    /// listOfCharacterGroups, but they still share the group objects themselves.
    /// </summary>
    public List<GameObject> ReturnListOfPlayerCharacterGroups()
    {
        List<GameObject> listOfPlayerGroups = new List<GameObject>();
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor && listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable
                && listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetNumberOfAliveCharacters() > 0)
            {
                listOfPlayerGroups.Add(listOfCharacterGroups[i]);
            }

        }

        return listOfPlayerGroups;
    }

    /// <summary>
    /// Matches by Unity instance ID, so it finds this exact object rather than one with equal data.
    /// It returns -1 when the group is not in listOfCharacterGroups.
    /// </summary>
    public int GetIndexOfCharacterGroup(GameObject thisCharacterGroup)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
            if (listOfCharacterGroups[i].GetInstanceID().Equals(thisCharacterGroup.GetInstanceID()))
                return i;
        return -1;
    }

    /// <summary>
    /// Only characters that are both on the building job and assigned to the given building number
    /// are released. Their job becomes none and their building is set to -1. Characters on other
    /// jobs that share that number are left alone.
    /// </summary>
    private void RemoveAnyCharacterFromThisJob(GameObject thisCharacterGroup, int thisJob)
    {
        //goes through all the list of chars of the given character group and checks if someone is working on the job being destroyed, destroys their job and status there
        for (int i = 0; i < thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentBuildingWorking() == thisJob &&
                thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.building)
            {
                thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob = CharacterStats.Job.none;
                thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetCurrentBuildingWorking(-1);
            }
        }
    }

    /// <summary>
    /// Runs only for controllable groups. For each one it refreshes stats for the new turn, then
    /// calls UpdateCharacterGroup(0), then clears the damage queued for each character.
    /// </summary>
    private void RefreshCharacterStats()
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable)
            {
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().RefreshCharacterStatsAfterNextTurn();
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().ClearDamageToTakeEachChar();
            }
        }
    }

    /// <summary>
    /// Spawn rate 0, 1 and 2 add 1, 4 and 8 to every horde cap below. Any other rate adds 0.
    /// </summary>
    private void CheckForZombieSpawn()
    {
        int extraRatePerDifficulty = 0;
        if (gameManager.GetZombieSpawnRate() == 0) extraRatePerDifficulty = 1;
        if (gameManager.GetZombieSpawnRate() == 1) extraRatePerDifficulty = 4;
        if (gameManager.GetZombieSpawnRate() == 2) extraRatePerDifficulty = 8;

        // All five counts are taken once, before any spawning, so hordes created later in this
        // call do not count toward the caps tested in the same call.
        int numbOfZombieMigrationGroups = GetNumberOfZombieMigrationGroups();
        int numbOfZombieAttackerGroups = GetNumberOfZombieAttackerGroups();
        int numbOfZombieExplorerGroups = GetNumberOfZombieExplorerGroups();
        int numbOfZombiePatrolGroups = GetNumberOfZombiePatrolGroups();
        int numbOfZombieCalledGroups = GetNumberOfZombieCalledGroups();


        // Spawning only happens for difficulty 0, 1 or 2. For any other difficulty the method does
        // nothing, boss brutes included.
        if (gameManager.GetGameDifficulty() == 0 || gameManager.GetGameDifficulty() == 1
            || gameManager.GetGameDifficulty() == 2)
        {

            //NPC
            if (turnCounter % 50 == 0 && GetNumberOfNPCCamps() < gameManager.GetMaxNPCCampsAllowed())
                GenerateHostileSurvivorCamp();

            //<-----early------>
            if (turnCounter > 50 && turnCounter < 100)
            {
                // Random.Range with int bounds excludes the upper bound, so Random.Range(0, 6) ==
                // 0 succeeds one time in six. Example at spawn rate 1 and turn 80: migration
                // spawns whenever there are 6 or fewer migration groups, and explorers spawn with
                // chance 1/6 while there are fewer than 6.
                if (numbOfZombieMigrationGroups <= 2 + extraRatePerDifficulty)
                    SpawnZombieMigrationHorde();
                if (numbOfZombieExplorerGroups < 2 + extraRatePerDifficulty && Random.Range(0, 6) == 0)
                    SpawnZombieExplorerHordeNew();
                if (numbOfZombiePatrolGroups < 2 + extraRatePerDifficulty && Random.Range(0, 10) == 0)
                    SpawnZombiePatrolHordeNew();
            }

            //<------normal------>
            if (turnCounter > 100 && turnCounter < 150)
            {
                // The caps rise with the turn band. Callers, zombie groups of type value 4, first
                // appear in this band.
                if (numbOfZombieMigrationGroups <= 3 + extraRatePerDifficulty)
                    SpawnZombieMigrationHorde();
                if (numbOfZombieExplorerGroups < 3 + extraRatePerDifficulty && Random.Range(0, 6) == 0)
                    SpawnZombieExplorerHordeNew();
                if (numbOfZombiePatrolGroups < 3 + extraRatePerDifficulty && Random.Range(0, 9) == 0)
                    SpawnZombiePatrolHordeNew();
                if (numbOfZombieCalledGroups < 1 + extraRatePerDifficulty && Random.Range(0, 5) == 0)
                    SpawnZombieCaller(); //spawn a zombie caller
            }

            //<------advanced------>
            if (turnCounter > 150 && turnCounter < 200)
            {
                // Attacker hordes need a player encampment and pass a 1-in-20 roll here. The other
                // caps and odds tighten from the previous band.
                if (numbOfZombieMigrationGroups <= 5 + extraRatePerDifficulty)
                    SpawnZombieMigrationHorde();
                if (numbOfZombieAttackerGroups < 1 + extraRatePerDifficulty && HasPlayerEncampment() && Random.Range(0, 20) == 0)
                    SpawnZombieAttackerHorde();
                if (numbOfZombieExplorerGroups < 3 + extraRatePerDifficulty && Random.Range(0, 5) == 0)
                    SpawnZombieExplorerHordeNew();
                if (numbOfZombiePatrolGroups < 3 + extraRatePerDifficulty && Random.Range(0, 8) == 0)
                    SpawnZombiePatrolHordeNew();
                if (numbOfZombieCalledGroups < 2 + extraRatePerDifficulty && Random.Range(0, 5) == 0)
                    SpawnZombieCaller(); //spawn a zombie caller
            }

            //<------expert------>
            if (turnCounter > 200 && turnCounter < 300)
            {
                // In this band, passing the migration cap spawns two hordes at once, so the count
                // can end up one or two above the cap.
                if (numbOfZombieMigrationGroups <= 5 + extraRatePerDifficulty)
                {
                    SpawnZombieMigrationHorde();
                    SpawnZombieMigrationHorde();
                }

                if (numbOfZombieAttackerGroups < 1 + extraRatePerDifficulty && HasPlayerEncampment() && Random.Range(0, 19) == 0)
                    SpawnZombieAttackerHorde();
                if (numbOfZombieExplorerGroups < 4 + extraRatePerDifficulty && Random.Range(0, 4) == 0)
                    SpawnZombieExplorerHordeNew();
                if (numbOfZombiePatrolGroups < 5 + extraRatePerDifficulty && Random.Range(0, 7) == 0)
                    SpawnZombiePatrolHordeNew();
                if (numbOfZombieCalledGroups < 2 + extraRatePerDifficulty && Random.Range(0, 5) == 0)
                    SpawnZombieCaller(); //spawn a zombie caller
            }

            //big kaboom, lots of zombies
            if (turnCounter >= 300)
            {
                // From turn 300 on, the migration cap is 10 plus the rate bonus and two hordes
                // spawn per pass. Attackers also come in pairs after a 1-in-15 roll.
                if (numbOfZombieMigrationGroups <= 10 + extraRatePerDifficulty)
                {
                    SpawnZombieMigrationHorde();
                    SpawnZombieMigrationHorde();
                }

                if (numbOfZombieAttackerGroups < 1 + extraRatePerDifficulty && HasPlayerEncampment() && Random.Range(0, 15) == 0)
                {
                    SpawnZombieAttackerHorde();
                    SpawnZombieAttackerHorde();
                }

                if (numbOfZombieExplorerGroups < 10 + extraRatePerDifficulty && Random.Range(0, 4) == 0)
                    SpawnZombieExplorerHordeNew();
                if (numbOfZombiePatrolGroups < 10 + extraRatePerDifficulty && Random.Range(0, 6) == 0)
                    SpawnZombiePatrolHordeNew();
                if (numbOfZombieCalledGroups < 3 + extraRatePerDifficulty && Random.Range(0, 5) == 0)
                    SpawnZombieCaller(); //spawn a zombie caller
            }

            //Boss Brutes

            if (gameManager.GetGameDifficulty() == 0)
            {
                // Each difficulty sets the boss brute interval by turn band. When the turn falls
                // in none of the bands, turnToSpawnBossBrute keeps whatever value it had from an
                // earlier call or from its initial value.
                if (turnCounter >= 800 && turnCounter <= 2000)
                    turnToSpawnBossBrute = 400; //spawn
                if (turnCounter > 2400 && turnCounter <= 3000)
                    turnToSpawnBossBrute = 300; //spawn
                if (turnCounter > 3000)
                    turnToSpawnBossBrute = 250; //spawn
            }
            if (gameManager.GetGameDifficulty() == 1)
            {
                if (turnCounter >= 700 && turnCounter <= 1300)
                    turnToSpawnBossBrute = 300; //spawn
                if (turnCounter > 1400 && turnCounter <= 2000)
                    turnToSpawnBossBrute = 250; //spawn
                if (turnCounter > 2000)
                    turnToSpawnBossBrute = 200; //spawn
            }
            if (gameManager.GetGameDifficulty() == 2)
            {
                if (turnCounter >= 600 && turnCounter <= 1200)
                    turnToSpawnBossBrute = 300;
                if (turnCounter > 1200 && turnCounter <= 1400)
                    turnToSpawnBossBrute = 200; //spawn
                if (turnCounter > 1400)
                    turnToSpawnBossBrute = 150; //spawn
            }


            // A boss brute event (event 19) fires on turns that are multiples of the interval.
            // Example: with an interval of 300, turns 900 and 1200 both qualify. The event is only
            // raised when ReturnFirstCharacterGroup finds a group to attach it to.
            if (turnCounter % turnToSpawnBossBrute == 0 && ReturnFirstCharacterGroup() != null)
                gameManager.SetGameEvent(19, ReturnFirstCharacterGroup(), 0);

        }

    }

    /// <summary>
    /// This and the next three counters only include zombie-faction groups that still have zombies.
    /// Each one filters on a different GroupBehavior.
    /// </summary>
    private int GetNumberOfZombieMigrationGroups()
    {
        int numbOfZombieGroups = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie && listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies > 0 &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.migration)
            {
                numbOfZombieGroups++;
            }
        }
        return numbOfZombieGroups;
    }

    private int GetNumberOfZombieAttackerGroups()
    {
        int numbOfZombieGroups = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie && listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies > 0 &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.attacker)
            {
                numbOfZombieGroups++;
            }
        }
        return numbOfZombieGroups;
    }

    private int GetNumberOfZombieExplorerGroups()
    {
        int numbOfZombieGroups = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie && listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies > 0 &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.explorer)
            {
                numbOfZombieGroups++;
            }
        }
        return numbOfZombieGroups;
    }

    private int GetNumberOfZombiePatrolGroups()
    {
        int numbOfZombieGroups = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie && listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies > 0 &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.patrol)
            {
                numbOfZombieGroups++;
            }
        }
        return numbOfZombieGroups;
    }

    /// <summary>
    /// Unlike the behavior-based counters, this one identifies caller groups by
    /// typeOfZombieGroupValue 4.
    /// </summary>
    private int GetNumberOfZombieCalledGroups()
    {
        int numbOfZombieGroups = 0;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie && listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies > 0 &&
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().typeOfZombieGroupValue == 4)
            {
                numbOfZombieGroups++;
            }
        }
        return numbOfZombieGroups;
    }

    /// <summary>
    /// Triggers the all-survivors-dead ending when no group is both controllable and active. It
    /// uses the same test as HasLose, but acts on the result instead of returning it. An empty
    /// group list also counts as a loss.
    /// </summary>
    public void CheckForLose()
    {
        bool stillNotLose = false;
        //Checks if theres any player character group left on the map, if not you have lost
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable
                && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                stillNotLose = true;
            }
        }

        if (!stillNotLose)
        {
            gameManager.SetEndingLoseBySurvivorsAllDeath();
        }
    }

    /// <summary>
    /// Side-effect-free version of the CheckForLose test. It returns true when no controllable
    /// group is active, including when the list is empty.
    /// </summary>
    public bool HasLose()
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable
                && listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// True as soon as any controllable group exists, whether or not it is active. This differs
    /// from HasLose, which also requires the group to be active.
    /// </summary>
    public bool HasPlayableCharacters()
    {
        bool hasPlayableChars = false;
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable)
            {
                hasPlayableChars = true;
            }
        }

        return hasPlayableChars;
    }


    /// <summary>
    /// Every child of this transform is expected to carry a WalkableNodeCell, because each one is
    /// dereferenced directly.
    /// </summary>
    public void EnableGrids() //shows all map cell grid displays
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).GetComponent<WalkableNodeCell>().gridDisplay.SetActive(true);
        }
    }

    public void DisableGrids() //required for large maps, hides all map cell grid displays
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).GetComponent<WalkableNodeCell>().gridDisplay.SetActive(false);
        }
    }

    /// <summary>
    /// The saved entry has three ';'-separated fields: event value, group index and distance
    /// traveled. A field that does not parse leaves its variable at 0.
    /// </summary>
    public void CheckForLoadGameCurrentEvent()
    {
        if (ES2.Exists("savegame.txt?tag=currentEventInfo"))
        {
            string[] eventInformation = ES2.Load<string>("savegame.txt?tag=currentEventInfo").Split(';');
            int numberChecker;
            int thisEventValue = 0;
            int groupNumber = 0;
            int eventDistanceTraveled = 0;

            if (int.TryParse(eventInformation[0], out numberChecker)) thisEventValue = numberChecker;
            else numberChecker = -1;
            if (int.TryParse(eventInformation[1], out numberChecker)) groupNumber = numberChecker;
            else numberChecker = -1;
            if (int.TryParse(eventInformation[2], out numberChecker)) eventDistanceTraveled = numberChecker;
            else numberChecker = -1;

            if (thisEventValue != -1 && groupNumber != -1 && eventDistanceTraveled != -1)
            {
                // The list of possible events is filled in first if it is empty, so the event
                // being restored can be resolved against it.
                if (possibleEventsToHappenExploring.Count == 0) SetPossibleEvents();
                // Event 203 needs an NPC group next to the saved group. If none is found, the
                // method returns before raising the event, and the group is not selected either.
                if (thisEventValue == 203)
                {
                    GameObject auxNPCgroup = GetNPCGroupNearThisGroup(listOfCharacterGroups[groupNumber]);
                    if (auxNPCgroup == null)
                        return;
                    gameManager.SetAuxNPCGroupInEvent(auxNPCgroup);
                }
                // groupNumber indexes listOfCharacterGroups directly, so the groups must already
                // be loaded in the same order they were saved in.
                gameManager.SetGameEvent(thisEventValue, listOfCharacterGroups[groupNumber], eventDistanceTraveled);
            }

            // The saved group becomes the selected player group. Attack markers are hidden and the
            // group info panel is refreshed, so the UI matches the event that was just restored.
            DeselectAnyCharacterGroup();
            GameObject characterGroup = listOfCharacterGroups[groupNumber];
            characterGroup.GetComponent<CharacterGroup>().SetSelectCharacter();
            characterGroup.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.SetActive(true);
            selectedCharacterGroup = characterGroup;
            HasSelectedPlayerCharacterGroup = true;
            gameManager.HideAllCharactersThatCanAttackSignal();
            gameManager.ShowAndRefreshCharacterGroupInfo(selectedCharacterGroup);
        }
    }


    /// <summary>
    /// Each child cell's fog holds a CloudScript in its children, and that script removes itself.
    /// Fog outside the map cells is not affected.
    /// </summary>
    public void RemoveFog()
    {
        for (int i = 0; i < transform.childCount; i++)
        {//only removes map fog, remove fog cloud around, the fog past the map then the player cannot see
            transform.GetChild(i).GetComponent<WalkableNodeCell>().fog.GetComponentInChildren<CloudScript>().RemoveMe();
        }
    }

    /// <summary>
    /// Turns on see-all, then marks every location, temporary location and character group as in
    /// sight. This reveals the whole map regardless of line of sight.
    /// </summary>
    public void ShowAllCharacterGroups()
    {
        SetSeeAll(true);
        for (int i = 0; i < listOfLocations.Count; i++)
            listOfLocations[i].GetComponent<Location>().LocationInSight();

        for (int i = 0; i < listOfTempLocations.Count; i++)
            listOfTempLocations[i].GetComponent<TempLocation>().LocationInSight();

        for (int i = 0; i < listOfCharacterGroups.Count; i++)
            listOfCharacterGroups[i].GetComponent<CharacterGroup>().InSight();
    }



    /// <summary>
    /// Every zombie-faction group except those of type value 5 is switched to the attacker
    /// behavior, with thisPoint as its target and type value 3. Groups with no zombies left are
    /// switched too.
    /// </summary>
    public void TurnAllZombiesToAttackPlayerEncampment(PointyHexPoint thisPoint)
    {
        for (int i = 0; i < listOfCharacterGroups.Count; i++)
        {
            if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie &&
                    listOfCharacterGroups[i].GetComponent<CharacterGroup>().typeOfZombieGroupValue != 5)
            {
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.attacker;
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentPositionToGo = thisPoint;
                listOfCharacterGroups[i].GetComponent<CharacterGroup>().typeOfZombieGroupValue = 3;
            }
        }
    }

    /// <summary>
    /// The number of zombies spawned at the call point grows with the turn count. For example, turn
    /// 500 spawns 1 and turn 1500 spawns 2.
    /// </summary>
    public void CheckForZombieSpawnAfterCalllAbility(PointyHexPoint thisPoint)
    {
        if (turnCounter < 1000)
            SpawnNumberOfZombies(1, thisPoint);
        if (turnCounter >= 1000 && turnCounter < 2000)
            SpawnNumberOfZombies(2, thisPoint);
        if (turnCounter >= 2000 && turnCounter < 3000)
            SpawnNumberOfZombies(3, thisPoint);
        if (turnCounter > 3000)
            SpawnNumberOfZombies(4, thisPoint);
    }

    /// <summary>
    /// Keeps only cells whose real distance from thisPoint is at least the given distance, which in
    /// practice is the outer ring of the range. Each accessible cell that zombies can enter then
    /// spawns an attacker horde aimed at thisPoint with chance 1/spawnProbability. For example,
    /// spawnProbability 3 gives one chance in three, and 1 spawns on every qualifying cell.
    /// </summary>
    public void SpawnZombiesAroundAndPointToAttackAndDistance(PointyHexPoint thisPoint, int distance, int spawnProbability)
    {
        IEnumerable<PointyHexPoint> pointsList = grid.GetPointsInRange(thisPoint, cp => true, (p1, p2) => 1, distance);
        List<PointyHexPoint> aux = new List<PointyHexPoint>();
        for (int i = 0; i < pointsList.ToPointList().Count; i++)
        {
            if (RealDistanceFromPoints(thisPoint, pointsList.ToPointList()[i]) >= distance)
            {
                aux.Add(pointsList.ToPointList()[i]);
            }
        }
        for (int i = 0; i < aux.Count; i++)
        {
            if (IsCellAccessible(grid[aux[i]]) && IsCellAcessibleForZombie(grid[aux[i]]) && Random.Range(0, spawnProbability) == 0)
                SpawnZombieAttackerHorde(aux[i], thisPoint);
        }


    }

    /// <summary>
    /// Writes one "tile" + i entry per slot of allMapCellsSaveFormat, taking child i of this
    /// transform for each slot. The array must not be longer than the child count. A null save
    /// string is stored as "" so every tile key exists, and writer.Save commits all of them
    /// together.
    /// </summary>
    public void SaveTileObjects()
    {
        using (ES2Writer writer = ES2Writer.Create("savegame.txt"))
        {

            for (int i = 0; i < allMapCellsSaveFormat.Length; i++)
            {
                allMapCellsSaveFormat[i] = transform.GetChild(i).GetComponent<WalkableNodeCell>().GetObjectInSaveFormat() ?? "";
                writer.Write(allMapCellsSaveFormat[i], "tile" + i);
            }
            writer.Save();
        }
    }

    /// <summary>
    /// Rewrites a single tile's cached string and its key. Use this when one cell changes, instead
    /// of resaving the whole map.
    /// </summary>
    public void SaveTileObject(int tileNumber)
    {
        using (ES2Writer writer = ES2Writer.Create("savegame.txt"))
        {
            allMapCellsSaveFormat[tileNumber] = transform.GetChild(tileNumber).GetComponent<WalkableNodeCell>().GetObjectInSaveFormat() ?? "";
            writer.Write(allMapCellsSaveFormat[tileNumber], "tile" + tileNumber);
            writer.Save();
        }

    }

    /// <summary>
    /// Each location is stored under "location" + i and each temporary location under
    /// "tempLocation" + i. Each string is also appended to allLocationsSaveFormat.
    /// </summary>
    public void SaveLocationsAndTempObjectsObjects()
    {
        using (ES2Writer writer = ES2Writer.Create("savegame.txt"))
        {
            for (int i = 0; i < listOfLocations.Count; i++)
            {
                string tempInfo = listOfLocations[i].GetComponent<Location>().GetObjectInSaveFormat() ?? ""; //?? says if null use ""
                allLocationsSaveFormat.Add(tempInfo);
                writer.Write(tempInfo, "location" + i);
                // Locations of type 5 also store six extra entries under their own index:
                // buildings, building condition, building in progress, build times, inventory and
                // workshop. The loader has to read those keys back for the same index.
                if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == 5)
                {
                    writer.Write(listOfLocations[i].GetComponent<Location>().GetLocationHasThisBuildingSaveInfo(), "locationHasThisBuilding" + i);
                    writer.Write(listOfLocations[i].GetComponent<Location>().GetLocationBuildingCurrentConditionSaveInfo(), "locationBuildingCurrentCondition" + i);
                    writer.Write(listOfLocations[i].GetComponent<Location>().GetLocationIsBuildingThisBuildingSaveInfo(), "locationIsBuildingThisBuilding" + i);
                    writer.Write(listOfLocations[i].GetComponent<Location>().GetLocationCurrentTimesBuildingsSaveInfo(), "locationCurrentTimesBuildings" + i);
                    writer.Write(listOfLocations[i].GetComponent<Location>().GetLocationInventorySaveInfo(), "locationInventory" + i);
                    writer.Write(listOfLocations[i].GetComponent<Location>().GetLocationWorkshopInfo(), "locationWorkshop" + i);
                }
            }

            for (int i = 0; i < listOfTempLocations.Count; i++)
            {
                string tempInfo = listOfTempLocations[i].GetComponent<TempLocation>().GetObjectInSaveFormat() ?? "";
                allLocationsSaveFormat.Add(tempInfo);
                writer.Write(tempInfo, "tempLocation" + i);
            }
            writer.Save();
        }



    }

    /// <summary>
    /// Deletes the old keys for every list index first, so leftovers from an earlier, larger save
    /// are cleared. Only active groups are then written, renumbered without gaps. Example: if
    /// groups 0 and 2 are active and group 1 is not, they are saved as characterGroup0 and
    /// characterGroup1.
    /// </summary>
    public void SaveListOfCharacters()
    {
        int charGroupsNotSkippedCountSaveCounter = 0;

        using (ES2Writer writer = ES2Writer.Create("savegame.txt"))
        {
            for (int i = 0; i < listOfCharacterGroups.Count; i++)
            {
                //Deletes are important so old stuff is replaced, ofr example if you have killed everyone from the group in question

                writer.Delete("characterGroup" + i);
                writer.Delete("characterGroupInventory" + i);




                writer.Delete("characterGroupListOfChars" + i);

                if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().isCharacterGroupActive)
                {
                    writer.Write(listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetGroupInfoInSaveFormat(), "characterGroup" + charGroupsNotSkippedCountSaveCounter);
                    // Only controllable survivor groups save an inventory. Their character list,
                    // like that of NPC survivor groups, goes under the same renumbered index.
                    if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor
                        && listOfCharacterGroups[i].GetComponent<CharacterGroup>().IsControllable)
                    {
                        writer.Write(listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetGroupInventoryInfoSaveFormat(), "characterGroupInventory" + charGroupsNotSkippedCountSaveCounter);
                        for (int j = 0; j < listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().Count; j++)
                            writer.Write(listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetGroupListOfCharsSaveFormat(),
                                "characterGroupListOfChars" + charGroupsNotSkippedCountSaveCounter);
                    }

                    if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor)
                    {
                        for (int j = 0; j < listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().Count; j++)
                            writer.Write(listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetGroupListOfCharsSaveFormat(),
                                         "characterGroupListOfChars" + charGroupsNotSkippedCountSaveCounter);
                    }

                    // Non-survivor groups of type value 5 store their zombie character data under
                    // the character-list key instead.
                    if (listOfCharacterGroups[i].GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5
                        && listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction != CharacterGroup.Faction.survivor)
                    {
                        writer.Write(listOfCharacterGroups[i].GetComponent<CharacterGroup>().GetGroupZombieCharSaveFormat(),
                                         "characterGroupListOfChars" + charGroupsNotSkippedCountSaveCounter);
                    }
                    charGroupsNotSkippedCountSaveCounter++;

                }
            }

            writer.Save();
        }
        // The saving text is hidden only after the writer has been disposed, which is when the
        // character data write has finished.
        gameManager.savingGameText.SetActive(false);
    }

    /// <summary>
    /// The camera position saved here is the SmoothFollow2D target's position, not the camera's own
    /// transform.
    /// </summary>
    public void SaveGameInfo()
    {
        ES2.Save<int>(turnCounter, "savegame.txt?tag=turnCounter");
        ES2.Save<float>(Camera.main.GetComponent<SmoothFollow2D>().target.transform.position.x, "savegame.txt?tag=cameraPositionX");
        ES2.Save<float>(Camera.main.GetComponent<SmoothFollow2D>().target.transform.position.y, "savegame.txt?tag=cameraPositionY");
    }

    public void SaveRainState()
    {

        ES2.Save<int>(currentRainLevel, "savegame.txt?tag=currentRainLevel");
        ES2.Save<int>(rainTurnsLeft, "savegame.txt?tag=rainTurnsLeft");
        ES2.Save<bool>(willRain, "savegame.txt?tag=willRain");
        ES2.Save<int>(turnsUntilRain, "savegame.txt?tag=turnsUntilRain");
    }

    /// <summary>
    /// Quests are stored by list index as "quest" + i. currentSuppliesActive is saved afterwards
    /// with its own separate call.
    /// </summary>
    public void SaveQuests()
    {

        using (ES2Writer writer = ES2Writer.Create("savegame.txt"))
        {
            for (int i = 0; i < gameManager.GetQuests().Count; i++)
            {
                writer.Write<int>(gameManager.GetQuests()[i], "quest" + i);
            }
            writer.Save();
        }

        ES2.Save<int>(currentSuppliesActive, "savegame.txt?tag=currentSuppliesActive");
    }

    /// <summary>
    /// Only the exact text "True" becomes true, so "true" or an empty field gives false. Example:
    /// "True;False;x" gives [true, false, false]. An empty input still yields a one-element array,
    /// because Split returns one empty field.
    /// </summary>
    private bool[] GetBoolListFromString(string stringList)
    {
        string[] splittedString = stringList.Split(';');
        bool[] boolArray = new bool[splittedString.Length];

        for (int i = 0; i < splittedString.Length; i++)
        {
            if (splittedString[i].Equals("True"))
                boolArray[i] = true;
            else
                boolArray[i] = false;


        }
        return boolArray;
    }
    /// <summary>
    /// Fields that do not parse stay 0, so "3;a;5" gives [3, 0, 5]. The array length always matches
    /// the number of fields.
    /// </summary>
    private int[] GetIntListFromString(string stringList)
    {
        string[] splittedString = stringList.Split(';');
        int[] intArray = new int[splittedString.Length];
        int numberChecker;

        for (int i = 0; i < splittedString.Length; i++)
        {
            if (int.TryParse(splittedString[i], out numberChecker))
                intArray[i] = numberChecker;

        }
        return intArray;
    }
}
