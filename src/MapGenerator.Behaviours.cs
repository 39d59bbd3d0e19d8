/*
 * Decides one turn for a group on the map by reading the group's CharacterGroup component and
 * running a priority chain that stops at the first action that fires. Zombie_SetBehaviour and
 * NpcBehaviour run the zombie chain: an adjacent survivor first, then a survivor in sight, then a
 * heard noise, then the movement routine for the group's GroupBehavior. NPCSurvivor_SetBehaviour
 * first places a survivor NPC in a reputation band, then applies rules that depend on the band,
 * the behaviour and the numeric state in currentBehaviourNPC. Within each method, a local executed
 * flag carries the choice down the chain. Survivor groups also keep a behaviour counter on the
 * component; when it reaches a randomly rolled limit, the group's behaviour and the limit are
 * rerolled according to game difficulty.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using Random = UnityEngine.Random;

public partial class MapGenerator : MonoBehaviour {

    //---------------------------  BEHAVIOURS  ------------------------------//

    private IEnumerator Zombie_SetBehaviour(GameObject thisCharacterNPC) {

        // Zombie turn as a coroutine. The whole decision runs on the first step, and the trailing
        // yield only ends it, so one StartCoroutine call plays one turn at once. The executed flag
        // makes each case a first-match chain: once one check fires, the later ones are skipped
        // even if their conditions also hold.
        bool executed = false;
        // Each detection call below writes this through out, so it holds the group found by
        // whichever check ran last.
        GameObject foundGroup;

        // A GroupBehavior with no case here, such as defender, raider or scavange, matches
        // nothing, and the zombie does nothing this turn.
        switch (thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior) {

            //let the zombie roam the map
            case CharacterGroup.GroupBehavior.migration:
                // Adjacency outranks everything else. A zombie next to a survivor group never
                // chases or follows noise on that turn.
                if (!executed && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    // Random.Range(0,3) returns 0, 1 or 2, so a type-4 zombie next to a
                    // controllable group uses its caller ability one time in three. The draw is
                    // evaluated first, so it happens on every adjacent turn whatever the zombie
                    // type. Any failed condition, including a target that is not controllable,
                    // falls through to a plain attack.
                    if (Random.Range(0,3) == 1 && thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 4 && foundGroup.GetComponent<CharacterGroup>().IsControllable)
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().ZombieCallerAbility();
                    }
                    else
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(foundGroup);
                    }
                                                      
                }
                // Reached only when no survivor is adjacent. foundGroup is overwritten with the
                // survivor that was seen and handed to the chase.
                if (!executed && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, foundGroup);
                }
                // This method only reads hasHeardSound and never resets it.
                if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound) {
                    executed = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }
                // Default action when nothing was detected this turn.
                if (!executed) {
                    executed = true;
                    MoveZombieMigrationFunction(thisCharacterNPC);
                }
                break;

            //let the zombie roam and scavage the map
            case CharacterGroup.GroupBehavior.explorer:
                // Same priority chain and caller-ability odds as migration; only the idle movement
                // at the end differs.
                if (!executed && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out foundGroup)) {
                    executed = true;

                    if (Random.Range(0,3) == 1 && thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 4 && foundGroup.GetComponent<CharacterGroup>().IsControllable) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().ZombieCallerAbility();
                    }
                    else {
                        thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(foundGroup);
                    }
                }
                if (!executed && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, foundGroup);
                }
                if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound) {
                    executed = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }
                if (!executed) {
                    executed = true;
                    MoveZombieExplorer(thisCharacterNPC);
                }
                break;

            //let the zombie going betwen two point
            case CharacterGroup.GroupBehavior.patrol:

                // Patrol zombies never use the caller ability, so adjacency always means a plain
                // attack.
                if (!executed && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(foundGroup);
                                        
                }                               
                if (!executed && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, foundGroup);
                                       
                }
                                           
                if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound) {
                    executed = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }

                if (!executed && IsZombiePatrolOutOfLocationRange(thisCharacterNPC)) {
                    executed = true;
                    MoveZombieToLocationPatrol(thisCharacterNPC);
                }
                if (!executed) {
                    executed = true;
                    MoveZombieToLocationPatrol(thisCharacterNPC);
                }
                break;

            //let the zombie go and destroy this location
            case CharacterGroup.GroupBehavior.attacker:

                // Attacker groups have their own adjacent rule: the special call belongs to type 5
                // rather than type 4.
                if (!executed && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out foundGroup)) {
                    executed = true;

                    // All four conditions must hold for the boss call: a type-5 zombie, a
                    // controllable target, a 1-in-7 draw (Random.Range(0,7) gives 0 to 6, and only
                    // 0 passes), and a target standing on a player encampment cell. Because &&
                    // stops early, the draw is made only after the first two pass.
                    if (thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5 && foundGroup.GetComponent<CharacterGroup>().IsControllable && Random.Range(0,7) == 0 && IsCurrentPositionPlayerEncampment(foundGroup.GetComponent<CharacterGroup>().currentPositionCell))
                    {
                        // The effect is aimed at the target's current cell, not at the target
                        // group itself.
                        thisCharacterNPC.GetComponent<CharacterGroup>().ZombieBossCallEffect(foundGroup.GetComponent<CharacterGroup>().currentPositionCell);
                    }
                    else
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(foundGroup);
                    }
                }

                // Attackers chase a seen survivor only while their own target point is at most 5
                // away by RealDistanceFromPoints. For example, a zombie 8 away from
                // currentPositionToGo keeps heading there even with a survivor in sight. The sight
                // check runs first, so foundGroup is refreshed even when the distance test then
                // fails.
                if (!executed && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out foundGroup) && RealDistanceFromPoints(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo) <= 5) {
                    executed = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, foundGroup);
                                        
                }
              
                if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound) {
                    executed = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }

                // Only type-5 attackers near a player encampment damage it. Other types in the
                // same spot fall through to plain attacker movement.
                if (!executed && PositionIsNearAPlayerEncampment(thisCharacterNPC) && thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5) {
                    executed = true;
                    // The damaged point comes from GetPlayerEncampmentPoint, not from the zombie's
                    // own cell.
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetDamageThisEncampment(GetPlayerEncampmentPoint());
                }

                if (!executed) {
                    executed = true;
                    MoveZombieAttackerFunction(thisCharacterNPC);
                }

                break;
        }

        
        // Single yield after all the work; nothing above waits across frames.
        yield return null;
    }


    /// <summary>
    /// Survivor NPC turn, also a coroutine that does all its work before one yield.
    /// currentReputation picks one of three bands: 0 to 40 (bandit), above 40 up to 80 (civilian),
    /// and above 80 up to 100 (lawmaker). A value outside 0 to 100 matches no band, and the call
    /// changes nothing. Each band runs a switch on GroupBehavior that picks at most one action,
    /// then checks the behaviour counter against its limit.
    /// </summary>
    public IEnumerator NPCSurvivor_SetBehaviour(GameObject thisCharacterNPC) {
                        
        // Shared by all three bands. The bands do not overlap, so only one of them ever reads it
        // in a given call.
        bool executed = false;
        // foundGroup is reused as the out target of every detection call and holds only the result of
        // the latest one.
        GameObject foundGroup = null;

        // Bandit band. Here currentBehaviourNPC is a numeric state that decides which reactions
        // are allowed. For example, in defender, state 0 opens a diplomatic chat and state 1
        // attacks.
        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentReputation >= 0 && thisCharacterNPC.GetComponent<CharacterGroup>().currentReputation <= 40) { //BANDIT

            switch (thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior) {

                //if this NPC is set to defend this point
                case CharacterGroup.GroupBehavior.defender:

                    if (!executed) {
                        if (IsSurvivorGroupNextToThisNPCGroup(thisCharacterNPC, out foundGroup)) {
                            // Only states 0 and 1 react to an adjacent survivor. In any other
                            // state the check falls through to the sight and noise steps.
                            if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1) {

                                // State 0 talks first, but only while the diplomatic chat panel is
                                // not already showing. If the panel is active, or the state is
                                // already 1, the group attacks at melee range instead, so state 0
                                // skips the talk while another chat is open.
                                if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0 && !gameManager.DiplomaticChatPanel.activeSelf) {
                                    executed = true;
                                    gameManager.SetDiplomaticChat(thisCharacterNPC, foundGroup, 0, false);
                                }
                                else {
                                    executed = true;
                                    // The state is set to 1 before the attack, so unless something
                                    // else changes currentBehaviourNPC, later turns skip the talk
                                    // and attack at once.
                                    thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                                    thisCharacterNPC.GetComponent<CharacterGroup>().NPCGroupAttackSurvivorGroupNear(foundGroup);
                                }
                            }
                        }
                    }                    


                    if (!executed) {
                        // Second tier: a survivor in sight and a group that holds firearms. The
                        // same talk-or-attack rule applies, but the attack is made at range.
                        if (IsPlayerInLineOfSightOfNPCGroup(thisCharacterNPC, out foundGroup) && thisCharacterNPC.GetComponent<CharacterGroup>().HasCharactersWithFirearms()) {

                            if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1) {

                                if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0 && !gameManager.DiplomaticChatPanel.activeSelf) {
                                    executed = true;
                                    gameManager.SetDiplomaticChat(thisCharacterNPC, foundGroup, 0, false);
                                }
                                else {
                                    executed = true;
                                    thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                                    thisCharacterNPC.GetComponent<CharacterGroup>().NPCGroupAttackSurvivorGroupAtRange(foundGroup);
                                }
                            }
                        }
                    }

                    if (!executed) {
                        // Third tier: the sight check is repeated for groups without firearms, and
                        // foundGroup is re-read. After the same talk-first rule they chase instead
                        // of attacking, so an unarmed bandit defender still closes in on a visible
                        // survivor.
                        if (IsPlayerInLineOfSightOfNPCGroup(thisCharacterNPC, out foundGroup)) {
                            if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1) {

                                if (!thisCharacterNPC.GetComponent<CharacterGroup>().HasCharactersWithFirearms()) {

                                    if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0 && !gameManager.DiplomaticChatPanel.activeSelf) {
                                        executed = true;
                                        gameManager.SetDiplomaticChat(thisCharacterNPC, foundGroup, 0, false);
                                    }
                                    else {
                                        executed = true;
                                        thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                                        MoveNPCSurvivorChaseSurvivor(thisCharacterNPC, foundGroup);
                                    }
                                }                                                                
                            }
                        }
                    }
                                        
                    // Noise is ignored in state 2.
                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound && thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC != 2)
                    {
                        executed = true;
                        MoveNPCSurvivorToHeardNoise(thisCharacterNPC);
                    }

                    // A defender away from currentHomePoint walks back before any idle step. The
                    // != comparison repeats the move every turn until the cells are equal.
                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell != thisCharacterNPC.GetComponent<CharacterGroup>().currentHomePoint) {
                        executed = true;
                        MoveNPCSurvivorGroupToHome(thisCharacterNPC);
                    }

                    // Idle regeneration: Random.Range(0,9)==0 gives a 1-in-9 chance per idle turn
                    // to call RestoreHP(i, 2) for every character index i. The loop re-reads
                    // GetListOfCharacters().Count on each pass.
                    if (Random.Range(0,9) == 0 && !executed) {
                        for(int i = 0; i < thisCharacterNPC.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++) {
                            thisCharacterNPC.GetComponent<CharacterGroup>().RestoreHP(i, 2);
                        }
                    }

                    // Advances the counter tested after the switch, but only on turns when this
                    // defender took no action. A group that moves or fights every turn does not
                    // advance it here.
                    if (!executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().IncrementBehaviourController();
                    }

                    // State 2 counts toward turning hostile, and every other state counts toward
                    // becoming a home defender. Both counters run only on idle turns.
                    if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 2 && !executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().CountToTurnHostile();
                    } else if (!executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().CountToTurnDefenderOfHome();
                    }

                    break;

                //let the NPC pick in map and get stuff 
                case CharacterGroup.GroupBehavior.raider:

                    // Raiders fight only in states 1 and 3. In other states an adjacent survivor
                    // is ignored, and the group keeps to its route.
                    if (!executed) {
                        if (IsSurvivorGroupNextToThisNPCGroup(thisCharacterNPC, out foundGroup)) {
                            if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 3) {
                                executed = true;
                                thisCharacterNPC.GetComponent<CharacterGroup>().NPCGroupAttackSurvivorGroupNear(foundGroup);
                            }
                        }
                    }                                        
                    // A ranged attack on a seen survivor needs firearms, and the next block
                    // handles the same sighting without them. So in states 1 and 3, a visible
                    // survivor always leads to either a ranged attack or a chase.
                    if (!executed) {
                        if (IsPlayerInLineOfSightOfNPCGroup(thisCharacterNPC, out foundGroup)) {
                            if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 3) {
                                if (thisCharacterNPC.GetComponent<CharacterGroup>().HasCharactersWithFirearms()) {
                                    executed = true;
                                    thisCharacterNPC.GetComponent<CharacterGroup>().NPCGroupAttackSurvivorGroupAtRange(foundGroup);
                                }
                            }
                        }
                    }
                    if (!executed) {
                        if (IsPlayerInLineOfSightOfNPCGroup(thisCharacterNPC, out foundGroup)) {
                            if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 3) {
                                if (!thisCharacterNPC.GetComponent<CharacterGroup>().HasCharactersWithFirearms()) {
                                    executed = true;
                                    MoveNPCSurvivorChaseSurvivor(thisCharacterNPC, foundGroup);
                                }
                            }
                        }
                    }

                    // With nobody in sight, a state-1 raider keeps raiding three times in four
                    // (Random.Range(0,4) gives 0 to 3, and 0 to 2 pass). Otherwise it switches to
                    // state 3 and heads home.
                    if (!executed && !IsPlayerInLineOfSightOfNPCGroup(thisCharacterNPC, out foundGroup)) {
                        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1) {
                            if (Random.Range(0, 4) <= 2) {
                                thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                                executed = true;
                                MoveNPCSurvivorGroupToRaid(thisCharacterNPC);
                            }
                            else {
                                // In state 3 the fallback below sends the group home on later
                                // quiet turns, and state 3 still lets it attack any survivor it
                                // meets.
                                thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC = 3;
                                executed = true;
                                MoveNPCSurvivorGroupToHome(thisCharacterNPC);
                            }
                        }
                    }

                    // Fallback for the remaining states: state 0 starts a raid, and states 2, 3
                    // and 4 head home. A state-1 raider never reaches this point because one of
                    // the blocks above always acts for it. Any other state number does nothing
                    // this turn.
                    if (!executed) {
                        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 2 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 3 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 4) {

                            if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0) {
                                executed = true;
                                MoveNPCSurvivorGroupToRaid(thisCharacterNPC);
                            }
                            else {
                                executed = true;
                                MoveNPCSurvivorGroupToHome(thisCharacterNPC);
                            }
                        }
                    }



                    break;

                //let the NPC go to a place far away from the player encampment to have fun
                case CharacterGroup.GroupBehavior.scavange:

                    // Bandit scavengers turn violent only in state 2, and even then only four
                    // times in five (Random.Range(0,5) < 4).
                    if (!executed) {
                        if (IsSurvivorGroupNextToThisNPCGroup(thisCharacterNPC, out foundGroup)) {
                            if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 2 && Random.Range(0, 5) < 4) {
                                executed = true;
                                thisCharacterNPC.GetComponent<CharacterGroup>().NPCGroupAttackSurvivorGroupNear(foundGroup);
                            }
                        }
                    }
                    if (!executed) {
                        // A ranged attack also needs state 2, firearms and its own 4-in-5 draw. A
                        // failed draw falls through to the state-based movement below, not to a
                        // chase.
                        if (IsPlayerInLineOfSightOfNPCGroup(thisCharacterNPC, out foundGroup) && thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 2) {
                            if (thisCharacterNPC.GetComponent<CharacterGroup>().HasCharactersWithFirearms() && Random.Range(0, 5) < 4) {
                                executed = true;
                                thisCharacterNPC.GetComponent<CharacterGroup>().NPCGroupAttackSurvivorGroupAtRange(foundGroup);
                            }
                        }
                    }

                    // State 0 picks a new scavenging point, but only when no survivor is in sight.
                    // A state-0 group that sees a survivor does nothing this turn.
                    if (!executed && !IsPlayerInLineOfSightOfNPCGroup(thisCharacterNPC, out foundGroup)) {
                        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0) {
                            executed = true;
                            // No state change is made here; this method leaves currentBehaviourNPC
                            // as it is in the scavange case.
                            GenerateScavagingPoint(thisCharacterNPC);
                        }
                    }                    
                    // State 1 walks toward the scavenging point, and states 2 and 3 (next block)
                    // return home.
                    if (!executed) {
                        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1) {
                            
                            executed = true;
                            MoveNPCSurvivorGroupToScavangePoint(thisCharacterNPC);                            
                            
                        }
                    }

                    if (!executed) {
                        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 2 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 3) {

                            executed = true;
                            MoveNPCSurvivorGroupToHome(thisCharacterNPC);
                            
                        }
                    }


                    break;

            }

            // Bandit counter check. A limit of 0 marks a group whose limit was never rolled: that
            // first pass only rolls a limit and zeroes the counter, without touching the
            // behaviour. Later, once the counter reaches the limit, the behaviour is rerolled, a
            // new limit is drawn and the counter restarts. Within this method the counter advances
            // only on idle defender turns.
            if (thisCharacterNPC.GetComponent<CharacterGroup>().GetMaxBehaviourControler() == 0 || thisCharacterNPC.GetComponent<CharacterGroup>().GetBehaviourController() >= thisCharacterNPC.GetComponent<CharacterGroup>().GetMaxBehaviourControler()) {

                if (thisCharacterNPC.GetComponent<CharacterGroup>().GetMaxBehaviourControler() != 0) { // check if is first time this controller reached the max to change behaviour (and didn't done it previously, on the first time, and only generate the max float)

                    int controler = 0;

                    // Easy: Random.Range(0,20) gives 0 to 19, and only 3, 6 and 9 make a raider,
                    // so 3 rolls in 20 become raiders and 17 become scavengers. A bandit leaving
                    // this check is never set back to defender.
                    if (gameManager.GetGameDifficulty() == 0) {  //easy 
                        controler = Random.Range(0, 20);

                        switch (controler) {


                            case (3):
                            case (6):
                            case (9):
                                thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                                break;

                            default:
                                thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.scavange;
                                break;


                        }

                    }
                    // Normal: 1 in 5 becomes a raider (only 0 out of 0 to 4), otherwise a
                    // scavenger. These are separate ifs, but the difficulty values differ, so at
                    // most one runs. Any difficulty other than 0, 1 or 2 leaves the behaviour
                    // unchanged.
                    if (gameManager.GetGameDifficulty() == 1) {     //normal     
                        controler = Random.Range(0, 5);

                        if (controler == 0) {
                            thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        }
                        else {
                            thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.scavange;
                        }


                    }

                    // Hard: 1 in 4 becomes a raider (only 0 out of 0 to 3).
                    if (gameManager.GetGameDifficulty() == 2) {  //hard          
                        controler = Random.Range(0, 4);

                        if (controler == 0) {
                            thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                        }
                        else {
                            thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.scavange;
                        }

                    }

                }
                // The upper bound is excluded, so limits are 250 to 349 on easy, 225 to 349 on
                // normal and 150 to 299 on hard. With an unknown difficulty no limit is set, so a
                // group still at 0 stays at 0 and enters this block every turn.
                if (gameManager.GetGameDifficulty() == 0) {
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetMaxBehaviourController(Random.Range(250, 350)); //easy (5:10min minimo 8:20 medio)
                }
                if (gameManager.GetGameDifficulty() == 1) {
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetMaxBehaviourController(Random.Range(225, 350)); //normal (4:10min minimo 8:20 medio)
                }

                if (gameManager.GetGameDifficulty() == 2) {
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetMaxBehaviourController(Random.Range(150, 300)); //hard  (3:10 minimo 7:20)
                }


                // Reset after both the first roll and every reroll, so the counter always counts
                // from 0 toward the current limit.
                thisCharacterNPC.GetComponent<CharacterGroup>().SetBehaviourController(0);
                
            }

        }

        // Civilian band. It has no attack or talk branches; only scavange and defender are
        // handled. Any other behaviour skips the switch and goes straight to the counter check.
        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentReputation > 40 && thisCharacterNPC.GetComponent<CharacterGroup>().currentReputation <= 80) { // CIVIIAN

            switch (thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior) {


                //let the NPC go to a place far away from the player encampment to have fun
                case CharacterGroup.GroupBehavior.scavange:

                    // Civilian scavenging is a plain state machine: state 0 generates a point,
                    // state 1 moves to it, and states 2 and 3 go home. No survivor detection is
                    // run.
                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0) {

                        executed = true;
                        GenerateScavagingPoint(thisCharacterNPC);
                    }


                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1) {

                        executed = true;
                        MoveNPCSurvivorGroupToScavangePoint(thisCharacterNPC);
                    }

                    if (!executed) {
                        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 2 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 3) {

                            executed = true;
                            MoveNPCSurvivorGroupToHome(thisCharacterNPC);

                        }
                    }


                    break;

            
                //if this NPC is set to defend this point
                case CharacterGroup.GroupBehavior.defender:       
                    // Mirrors the bandit defender without the survivor reactions: a heard noise
                    // (except in state 2), then the return home, then idle healing and the
                    // counters.
                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound && thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC != 2) {
                        executed = true;
                        MoveNPCSurvivorToHeardNoise(thisCharacterNPC);
                    }

                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell != thisCharacterNPC.GetComponent<CharacterGroup>().currentHomePoint) {
                        executed = true;
                        MoveNPCSurvivorGroupToHome(thisCharacterNPC);
                    }
                                    
                    // Same 1-in-9 idle healing of 2 per character as the bandit defender.
                    if (Random.Range(0,9) == 0 && !executed) {
                        for(int i = 0; i < thisCharacterNPC.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++) {
                            thisCharacterNPC.GetComponent<CharacterGroup>().RestoreHP(i, 2);
                        }
                    }

                    // CountToCanTalkAgain advances on idle civilian turns; the bandit defender
                    // never calls it.
                    if (!executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().IncrementBehaviourController();
                        thisCharacterNPC.GetComponent<CharacterGroup>().CountToCanTalkAgain();
                    }

                    if (!executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().IncrementBehaviourController();
                    }

                    if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 2 && !executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().CountToTurnHostile();
                    } else if (!executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().CountToTurnDefenderOfHome();
                    }

                    break;

            }

            // Civilian counter check. Unlike the bandit check, reaching the limit always sets
            // scavange, with no random choice. The first pass, with a limit of 0, only rolls the
            // limit, using the same ranges as the bandit check.
            if (thisCharacterNPC.GetComponent<CharacterGroup>().GetMaxBehaviourControler() == 0 || thisCharacterNPC.GetComponent<CharacterGroup>().GetBehaviourController() >= thisCharacterNPC.GetComponent<CharacterGroup>().GetMaxBehaviourControler()) {

                if (thisCharacterNPC.GetComponent<CharacterGroup>().GetMaxBehaviourControler() != 0) { // check if is first time this controller reached the max to change behaviour (and didn't done it previously, on the first time, and only generate the max float)
                    thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.scavange;
                }
                if (gameManager.GetGameDifficulty() == 0) {
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetMaxBehaviourController(Random.Range(250, 350)); //easy (5:10min minimo 8:20 medio)
                }
                if (gameManager.GetGameDifficulty() == 1) {
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetMaxBehaviourController(Random.Range(225, 350)); //normal (4:10min minimo 8:20 medio)
                }

                if (gameManager.GetGameDifficulty() == 2) {
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetMaxBehaviourController(Random.Range(150, 300)); //hard  (3:10 minimo 7:20)
                }
                          


                thisCharacterNPC.GetComponent<CharacterGroup>().SetBehaviourController(0);
                
                
            }

        }

        // Lawmaker band. Its rules match the civilian band case for case, including the counter
        // check and the limit ranges.
        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentReputation > 80 && thisCharacterNPC.GetComponent<CharacterGroup>().currentReputation <= 100) { // LAWMAKER

            switch (thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior) { // if the NPC survivor is set as scavange for some reason...



                //let the NPC go to a place far away from the player encampment to have fun
                case CharacterGroup.GroupBehavior.scavange:

                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 0) {

                        executed = true;
                        GenerateScavagingPoint(thisCharacterNPC);
                    }


                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 1) {

                        executed = true;
                        MoveNPCSurvivorGroupToScavangePoint(thisCharacterNPC);
                    }

                    if (!executed) {
                        if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 2 || thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 3) {

                            executed = true;
                            MoveNPCSurvivorGroupToHome(thisCharacterNPC);

                        }
                    }


                    break;


                //if this NPC is set to defend this point
                case CharacterGroup.GroupBehavior.defender:

                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound && thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC != 2) {
                        executed = true;
                        MoveNPCSurvivorToHeardNoise(thisCharacterNPC);
                    }

                    if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell != thisCharacterNPC.GetComponent<CharacterGroup>().currentHomePoint) {
                        executed = true;
                        MoveNPCSurvivorGroupToHome(thisCharacterNPC);
                    }

                    if (Random.Range(0, 9) == 0 && !executed) {
                        for (int i = 0; i < thisCharacterNPC.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++) {
                            thisCharacterNPC.GetComponent<CharacterGroup>().RestoreHP(i, 2);
                        }
                    }

                    if (!executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().IncrementBehaviourController();
                        thisCharacterNPC.GetComponent<CharacterGroup>().CountToCanTalkAgain();
                    }

                    if (!executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().IncrementBehaviourController();
                    }

                    if (thisCharacterNPC.GetComponent<CharacterGroup>().currentBehaviourNPC == 2 && !executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().CountToTurnHostile();
                    } else if (!executed) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().CountToTurnDefenderOfHome();
                    }

                    break;


            }

            // Reaching the limit sends lawmakers back to scavange, and the first pass only rolls
            // the limit.
            if (thisCharacterNPC.GetComponent<CharacterGroup>().GetMaxBehaviourControler() == 0 || thisCharacterNPC.GetComponent<CharacterGroup>().GetBehaviourController() >= thisCharacterNPC.GetComponent<CharacterGroup>().GetMaxBehaviourControler()) {

                if (thisCharacterNPC.GetComponent<CharacterGroup>().GetMaxBehaviourControler() != 0) { // check if is first time this controller reached the max to change behaviour (and didn't done it previously, on the first time, and only generate the max float)
                    thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.scavange;
                }
                if (gameManager.GetGameDifficulty() == 0) {
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetMaxBehaviourController(Random.Range(250, 350)); //easy (5:10min minimo 8:20 medio)
                }
                if (gameManager.GetGameDifficulty() == 1) {
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetMaxBehaviourController(Random.Range(225, 350)); //normal (4:10min minimo 8:20 medio)
                }

                if (gameManager.GetGameDifficulty() == 2) {
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetMaxBehaviourController(Random.Range(150, 300)); //hard  (3:10 minimo 7:20)
                }



                thisCharacterNPC.GetComponent<CharacterGroup>().SetBehaviourController(0);
            }

        }

        // As in the zombie coroutine, this single yield follows all the work.
        yield return null;
    }



    /// <summary>
    /// Synchronous zombie turn with the same priority chain as Zombie_SetBehaviour but fewer
    /// conditions. The type-4 caller ability needs no controllable target. Attackers always
    /// plain-attack an adjacent survivor and chase any survivor in sight, whatever their distance
    /// to their target point. They never damage an encampment.
    /// </summary>
    private void NpcBehaviour(GameObject thisCharacterNPC) {

        bool executed = false;
        GameObject foundGroup;

        switch (thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior) {

            //let the zombie roam the map
            case CharacterGroup.GroupBehavior.migration:
                if (!executed && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    // A 1-in-3 draw on Random.Range(0,3) for type-4 zombies, without checking the
                    // target's IsControllable.
                    if (Random.Range(0, 3) == 1 && thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 4) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().ZombieCallerAbility();
                    } else {
                        thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(foundGroup);
                    }

                }
                // Reached only with no adjacent survivor; foundGroup now holds the survivor that
                // was seen.
                if (!executed && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, foundGroup);
                }
                if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound) {
                    executed = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }
                if (!executed) {
                    executed = true;
                    MoveZombieMigrationFunction(thisCharacterNPC);
                    break;
                }
                break;

            //let the zombie roam and scavage the map
            case CharacterGroup.GroupBehavior.explorer:
                if (!executed && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out foundGroup)) {
                    executed = true;

                    if (Random.Range(0, 3) == 1 && thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 4) {
                        thisCharacterNPC.GetComponent<CharacterGroup>().ZombieCallerAbility();
                    } else {
                        thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(foundGroup);
                    }
                }
                if (!executed && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, foundGroup);
                }
                if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound) {
                    executed = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }
                if (!executed) {
                    executed = true;
                    MoveZombieExplorer(thisCharacterNPC);
                    break;
                }
                break;

            //let the zombie going betwen two point
            case CharacterGroup.GroupBehavior.patrol:

                // Patrol rules here match the coroutine exactly, including the two
                // MoveZombieToLocationPatrol steps.
                if (!executed && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(foundGroup);

                }
                if (!executed && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, foundGroup);

                }

                if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound) {
                    executed = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }

                if (!executed && IsZombiePatrolOutOfLocationRange(thisCharacterNPC)) {
                    executed = true;
                    MoveZombieToLocationPatrol(thisCharacterNPC);
                }
                if (!executed) {
                    executed = true;
                    MoveZombieToLocationPatrol(thisCharacterNPC);
                    break;
                }
                break;

            //let the zombie go and destroy this location
            case CharacterGroup.GroupBehavior.attacker:

                // No boss call in this method; adjacency always means
                // AttackCharacterSurvivorGroup.
                if (!executed && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(foundGroup);
                }

                // Unlike the coroutine, this chase has no distance limit tied to
                // currentPositionToGo.
                if (!executed && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out foundGroup)) {
                    executed = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, foundGroup);

                }

                if (!executed && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound) {
                    executed = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }

                // There is no encampment step, so an attacker that detected nothing always goes to
                // MoveZombieAttackerFunction.
                if (!executed) {
                    executed = true;
                    MoveZombieAttackerFunction(thisCharacterNPC);
                }

                break;
        }

    }
    

}
